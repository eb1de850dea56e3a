namespace Server
{
    // The test rig: its own port, message ids and parameter kinds.
    public class AteAPI
    {
        public enum AteMessageId
        {
            API_ATE_ID_MOWING_MOTORS = 1,
            API_ATE_ID_COES = 2
        }

        public enum AteMotorMessageId
        {
            API_ATE_ID_GET_MOTOR_PARAMETERS = 1,
            API_ATE_ID_OPEN_CLOSE_PISTON = 2
        }

        public enum GardenType
        {
        }

        public enum GardenLength
        {
        }

        public enum WireThickness
        {
        }

        public enum PneumaticPistons
        {
        }

        public enum MotorDirection
        {
        }
    }
}
