using System;
using System.Collections.Generic;
using static Server.GlobalVariables;

namespace Server
{
    public class RobotAPI : DeviceTypeAPI
    {
        public enum FactoryDefaultType
        {
        }

        protected static object lockObj = new object();
        public List<ResponseInfoType> Response_info = new List<ResponseInfoType>();
        public ComPort Communication_device;
        public RobotType Robot_type;

        public RobotAPI(ConnectionType connection_type, DeviceType device_type, RobotType robot_type, string com_port)
        {
            Connection_type = connection_type;
            Device_type = device_type;
            Robot_type = robot_type;
        }

        public virtual string[] Operation_events_log_table_columns
        {
            get { return new string[0]; }
        }

        public virtual string[] Battery_run_time_log_table_columns
        {
            get { return new string[0]; }
        }

        public virtual void Analyze_incoming_a2d_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            throw new NotImplementedException("Robot API: DeviceTypeAPI, RobotAPI, RkAPI's message tables and parsers, the other robot families");
        }

        public void Set_Connection_Type(ConnectionType connection_type, string com_port)
        {
            throw new NotImplementedException("Robot API: DeviceTypeAPI, RobotAPI, RkAPI's message tables and parsers, the other robot families");
        }

        public ConnectionType Get_robot_connection_type()
        {
            return Connection_type;
        }

        public void Robot_reset_sleep_counter()
        {
            throw new NotImplementedException("Robot API: DeviceTypeAPI, RobotAPI, RkAPI's message tables and parsers, the other robot families");
        }

        protected void Robot_get_bit_results(object sender, System.Timers.ElapsedEventArgs e)
        {
            throw new NotImplementedException("Robot API: DeviceTypeAPI, RobotAPI, RkAPI's message tables and parsers, the other robot families");
        }
    }
}
