/*
 * Represents the test rig as a device on a serial port of its own. Its ComPort shares Manager's
 * incoming-byte event and hands every framed packet back to this object.
 */
using static Server.GlobalVariables;

namespace Server
{
    // The test rig, on a port of its own: it acknowledges each command with the command's id.
    public class AteAPI : DeviceTypeAPI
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

        public AteAPI(ConnectionType connection_type)
        {
            Connection_type = connection_type;
            Device_type = DeviceType.Ate;
            Communication_device = new ComPort(Manager.Incoming_byte_auto_reset_event) { Owner = this };
        }

        public override void Analyze_incoming_packet(byte[] incoming_packet)
        {
            // The first data byte of the long packet is taken as the id of the acknowledged
            // command and passed to Response_received.
            Response_received(incoming_packet[COM_LONG_PACKET_INDEX_START_DATA]);
        }
    }
}
