namespace Server
{
    public class RxAPI : RobotAPI
    {
        private static volatile RxAPI instance;

        // The one shared instance, as RkAPI.Instance keeps it.
        public static RxAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        instance = new RxAPI(connection_type, com_port);
                    }
                }
            }
            else
            {
                instance.Set_Connection_Type(connection_type, com_port);
            }

            return instance;
        }

        public RxAPI(GlobalVariables.ConnectionType connection_type, string com_port = null) : base(connection_type, GlobalVariables.DeviceType.Robot, GlobalVariables.RobotType.RX_robot, com_port)
        {
            instance = this;
        }
    }
}
