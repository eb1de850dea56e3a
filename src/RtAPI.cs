namespace Server
{
    public class RtAPI : RobotAPI
    {
        private static volatile RtAPI instance;

        // The one shared instance, as RkAPI.Instance keeps it.
        public static RtAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        instance = new RtAPI(connection_type, com_port);
                    }
                }
            }
            else
            {
                instance.Set_Connection_Type(connection_type, com_port);
            }

            return instance;
        }

        public RtAPI(GlobalVariables.ConnectionType connection_type, string com_port = null) : base(connection_type, GlobalVariables.DeviceType.Robot, GlobalVariables.RobotType.RT_robot, com_port)
        {
            instance = this;
        }
    }
}
