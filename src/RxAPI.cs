/*
 * RX robot family. Instance returns the single RxAPI kept by Shared_instance, and because the
 * constructor stores every new object there, a direct construction becomes the shared one.
 */
namespace Server
{
    public class RxAPI : RobotAPI
    {
        private static RxAPI instance;

        public static RxAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            return Shared_instance(ref instance, connection_type, com_port, () => new RxAPI(connection_type, com_port));
        }

        public RxAPI(GlobalVariables.ConnectionType connection_type, string com_port = null) : base(connection_type, GlobalVariables.DeviceType.Robot, GlobalVariables.RobotType.RX_robot, com_port)
        {
            instance = this;
        }
    }
}
