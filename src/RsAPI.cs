/*
 * RS robot family. Instance returns one shared RsAPI through Shared_instance, and the constructor
 * also stores each new object there, so a direct construction replaces the shared one.
 */
namespace Server
{
    public class RsAPI : RobotAPI
    {
        private static RsAPI instance;

        public static RsAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            return Shared_instance(ref instance, connection_type, com_port, () => new RsAPI(connection_type, com_port));
        }

        public RsAPI(GlobalVariables.ConnectionType connection_type, string com_port = null) : base(connection_type, GlobalVariables.DeviceType.Robot, GlobalVariables.RobotType.RS_robot, com_port)
        {
            instance = this;
        }
    }
}
