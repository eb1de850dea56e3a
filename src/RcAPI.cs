namespace Server
{
    public class RcAPI : RobotAPI
    {
        private static volatile RcAPI instance;

        // The one shared instance, as RkAPI.Instance keeps it.
        public static RcAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        instance = new RcAPI(connection_type, com_port);
                    }
                }
            }
            else
            {
                instance.Set_Connection_Type(connection_type, com_port);
            }

            return instance;
        }

        public RcAPI(GlobalVariables.ConnectionType connection_type, string com_port = null) : base(connection_type, GlobalVariables.DeviceType.Robot, GlobalVariables.RobotType.RC_robot, com_port)
        {
            instance = this;
        }
    }
}
