/*
 * RT robot family. Instance hands out one shared RtAPI via Shared_instance; since the constructor
 * also records each new object as that instance, constructing one directly replaces it.
 */
namespace Server
{
    public class RtAPI : RobotAPI
    {
        private static RtAPI instance;

        public static RtAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            return Shared_instance(ref instance, connection_type, com_port, () => new RtAPI(connection_type, com_port));
        }

        public RtAPI(GlobalVariables.ConnectionType connection_type, string com_port = null) : base(connection_type, GlobalVariables.DeviceType.Robot, GlobalVariables.RobotType.RT_robot, com_port)
        {
            instance = this;
        }
    }
}
