namespace Server
{
    public class RsAPI : RobotAPI
    {
        private static volatile RsAPI instance;

        // The one shared instance, as RkAPI.Instance keeps it.
        public static RsAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        instance = new RsAPI(connection_type, com_port);
                    }
                }
            }
            else
            {
                instance.Set_Connection_Type(connection_type, com_port);
            }

            return instance;
        }

        public RsAPI(GlobalVariables.ConnectionType connection_type, string com_port = null) : base(connection_type, GlobalVariables.DeviceType.Robot, GlobalVariables.RobotType.RS_robot, com_port)
        {
            instance = this;
        }
    }
}
