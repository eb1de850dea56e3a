/*
 * A RobotAPI for the RC robot type: Instance hands out the shared object through Shared_instance,
 * and each constructor call records itself as that shared instance.
 */
namespace Server
{
    public class RcAPI : RobotAPI
    {
        private static RcAPI instance;

        public static RcAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            return Shared_instance(ref instance, connection_type, com_port, () => new RcAPI(connection_type, com_port));
        }

        public RcAPI(GlobalVariables.ConnectionType connection_type, string com_port = null) : base(connection_type, GlobalVariables.DeviceType.Robot, GlobalVariables.RobotType.RC_robot, com_port)
        {
            instance = this;
        }
    }
}
