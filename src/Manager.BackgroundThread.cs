/*
 * Starts the server and runs its single background loop. Start loads the settings and
 * translations, creates the two device slots and the USB and BLE transports, then starts the
 * background thread. Each pass of that thread blocks until the client is up, searches USB and then
 * BLE for a robot when none is connected, and walks every BackgroundThreadState in enum order,
 * repeating a state while Backgrownd_thread_state_is_vaild allows. Robot probes go through
 * Robot_api.Send_api_message and read Response_info. Two timers, created on first use by
 * Set_timer, check the connection and send keep-alives from pool threads alongside the loop.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using Server.Events;
using Server.Properties;
using static Server.GlobalVariables;

namespace Server
{
    public static partial class Manager
    {
        #region Server start

        /// <summary>
        /// Kept only by Start, which starts the loop on it.
        /// </summary>
        private static Thread Background_thread_handle;
        /// <summary>
        /// Created on the first call to Robot_check_connection, which later calls reuse.
        /// </summary>
        private static System.Timers.Timer Robot_check_connection_timer;
        private static System.Timers.Timer Robot_periodic_communication_timer;

        /// <summary>
        /// Starts the server; the client program calls it before Client_up. The background thread
        /// waits for Client_up before it looks for the robot.
        /// </summary>
        public static void Start()
        {
            // The saved language has to be set before Get_selected_language builds the texts for
            // it.
            Selected_language = (LanguagesType)Settings.Default.Selected_language;
            Get_selected_language(Selected_language);
            Ble_dongle_driver_install = Settings.Default.Ble_dongle_driver_install;
            Init_sql_tables();
            // The programmer files count as present when their folder exists from an earlier
            // extraction.
            Stm_files_exist = Directory.Exists(SOFTWARE_PROGRAMER_FOLDER);

            // 0: the robot's slot, until a robot is found; 1: the test rig.
            Devices = new List<DeviceTypeAPI> { new DeviceTypeAPI() { Connection_type = ConnectionType.Usb, Device_type = DeviceType.Robot }, new AteAPI(ConnectionType.Usb) };
            // USB and BLE share one incoming-byte event, so either transport can wake whatever
            // waits on it.
            Usb_communication = new Usb(Incoming_byte_auto_reset_event);
            Ble_communication = new BLE(Incoming_byte_auto_reset_event) { Port_name = BLE.BLE_FIXED_COMPORT };

            // As a background thread it does not keep the process alive once the client exits.
            Background_thread_handle = new Thread(Background_thread) { IsBackground = true, Name = "Background thread" };
            Background_thread_handle.Start();
        }

        /// <summary>
        /// Each round waits for the client (Client_up_pause_event). While no robot is connected it
        /// searches the ports; then each state, in order, is done for as long as
        /// Backgrownd_thread_state_is_vaild grants it, Finish once a round.
        /// </summary>
        private static void Background_thread()
        {
            while (true)
            {
                // Blocks for as long as the client has the event reset; each pass starts again
                // only when the event is set.
                Client_up_pause_event.WaitOne();

                if (!Robot_info.Is_connected && Search_robot_enable)
                {
                    try
                    {
                        // A failed search is logged so that the states below still run this pass.
                        Search_robot();
                    }
                    catch (Exception ex)
                    {
                        Catch_exception(ex, "Search_robot");
                    }
                }

                // The states run in the enum's declared order, so reordering the enum reorders the
                // work.
                foreach (BackgroundThreadState state in Enum.GetValues(typeof(BackgroundThreadState)))
                {
                    try
                    {
                        // first_round is true only on a state's first call in a pass;
                        // Update_loacl_db uses it to tell its first call apart from repeats.
                        bool first_round = true;
                        while (Backgrownd_thread_state_is_vaild(state))
                        {
                            Background_thread_state = state;
                            Background_thread_state_work(state, first_round);
                            first_round = false;
                            // Finish runs once per pass even if it stays valid, so it cannot keep
                            // the loop spinning.
                            if (state == BackgroundThreadState.Finish)
                            {
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception ends only the current state for this pass, and the next
                        // state still runs.
                        Catch_exception(ex, "Background_thread " + state.ToString());
                    }
                }
                // The half-second pause keeps a pass with no granted states from spinning the CPU.
                Thread.Sleep(500);
            }
        }

        private static void Background_thread_state_work(BackgroundThreadState state, bool first_round)
        {
            switch (state)
            {
                case BackgroundThreadState.Search_robot_configuration:
                    Robot_info.Robot_configuration_recived = Find_robot_configuration();
                    break;
                case BackgroundThreadState.Get_settings:
                    Robot_get_settings();
                    break;
                case BackgroundThreadState.Finish:
                    break;
                case BackgroundThreadState.Renew_network_connection:
                    Renew_network_connection();
                    break;
                case BackgroundThreadState.Insert_new_traslations:
                    Insert_new_traslations();
                    break;
                case BackgroundThreadState.Update_remote_sql_data:
                    Upload_Local_Tables_To_Remote_DB();
                    break;
                case BackgroundThreadState.Update_loacl_db:
                    Update_loacl_db(first_round);
                    break;
                case BackgroundThreadState.Download_files_from_ftp_server:
                    Download_files_from_ftp_server();
                    break;
                case BackgroundThreadState.Extract_zip_tamlates:
                    Extract_zip_tamlates();
                    break;
                case BackgroundThreadState.Download_stm_files:
                    Download_stm_files();
                    break;
                case BackgroundThreadState.Install_ble_drivers:
                    Install_ble_drivers();
                    break;
                case BackgroundThreadState.Install_dongle_drivers:
                    Install_dongle_drivers();
                    break;
                case BackgroundThreadState.Save_debug_param:
                    Save_debug_param();
                    break;
                case BackgroundThreadState.Build_api_message:
                    Build_api_message();
                    break;
            }
        }

        #endregion

        #region Robot search and connection

        // The USB ports first, then the robots the BLE dongle sees.
        private static void Search_robot()
        {
            // The first USB port whose device answers the probe wins, and BLE is never tried.
            foreach (string port_name in Usb_communication.Get_ports_name())
            {
                if (Connect_robot(ConnectionType.Usb, port_name))
                {
                    return;
                }
            }

            // BLE is tried only when the dongle's port opens.
            if (Ble_communication.Try_open())
            {
                foreach (string robot_name in Ble_communication.Scan())
                {
                    Ble_communication.Connect(robot_name);
                    // Every scanned robot is reached through the same fixed BLE port, so the probe
                    // always uses that port name.
                    if (Connect_robot(ConnectionType.Ble, BLE.BLE_FIXED_COMPORT))
                    {
                        return;
                    }
                }
            }
        }

        private static bool Connect_robot(ConnectionType connection_type, string port_name)
        {
            // Slot 0 follows the transport being probed, so a later connect over BLE changes it
            // from USB.
            Devices[0].Connection_type = connection_type;
            // RkAPI's message table is the one the robot families share for the probe.
            if (Robot_api is not RkAPI)
            {
                // An RkAPI instance is created once and reused; later calls only change its
                // connection type and port.
                Robot_api = RkAPI.Instance(connection_type, port_name);
            }
            Robot_api.Set_Connection_Type(connection_type, port_name);

            // The probe waits the long response time; None means nothing on this port answered.
            RobotType robot_type = Robot_get_type(false, LONG_TIME_FOR_ROBOT_RESPONSE);
            if (robot_type == RobotType.None)
            {
                return false;
            }
            Set_robot_type(robot_type, port_name);
            return true;
        }

        // Asks the robot for its configuration; RobotType.None when no answer comes in time.
        static RobotType Robot_get_type(bool check_connection, int wait_time)
        {
            int configuration_id = Robot_message_id(ApiMessageIdNames.ROBOT_CONFIGURATION);
            // Sending waits for the reply, and a timeout or a missing Robot_api gives None.
            if (Robot_api == null || !Robot_api.Send_api_message(configuration_id, null, true, wait_time))
            {
                return RobotType.None;
            }
            // The robot type is the first parameter that the configuration reply stored in
            // Response_info.
            return (RobotType)Robot_api.Response_info[configuration_id].api_parameters[0].parameter;
        }

        static bool Find_robot_configuration()
        {
            if (Robot_get_type(true, LONG_TIME_FOR_ROBOT_RESPONSE) == RobotType.None)
            {
                return false;
            }
            Publish(new RobotConfigurationEvent(Robot_info.Robot_type, Robot_info.Robot_configuration));
            return true;
        }

        // Reads the EEPROM strings first_string_id on and keeps the robot's serial numbers.
        static bool Get_robot_eeprom_strings(int first_string_id, int strings_count, int wait_time)
        {
            int string_get_id = Robot_message_id(ApiMessageIdNames.EEPROM_STRING_GET);
            for (int string_id = first_string_id; string_id < first_string_id + strings_count; string_id++)
            {
                // The strings are requested one after another, and the first one that gets no
                // reply ends the read. Nothing is updated and nothing is published then.
                if (!Robot_api.Send_api_message(string_get_id, new List<byte> { (byte)string_id }, true, wait_time))
                {
                    return false;
                }
            }

            APIParametersType[] strings = Robot_api.Response_info[string_get_id].api_parameters;
            // Eeprom_string_dictionary maps each name to its index in the reply's parameter array.
            Robot_info.Robot_serial_number = strings[Eeprom_string_dictionary["robot_serial_number"]].parameter_string;
            Robot_info.Mainboard_serial_number = strings[Eeprom_string_dictionary["mainboard_serial_number"]].parameter_string;
            Robot_info.Mainboard_version_name = strings[Eeprom_string_dictionary["mainboard_version_name"]].parameter_string;
            Publish(new EepromStringResponseEvent(Robot_api.Response_info, Eeprom_string_dictionary, true));
            return true;
        }

        // A timer made once with its handler; each call sets its interval and turns it on or off.
        private static void Set_timer(ref System.Timers.Timer timer, System.Timers.ElapsedEventHandler handler, double interval, bool enable)
        {
            // The handler is attached only when the timer is created, so repeated calls never
            // attach it twice.
            if (timer == null)
            {
                timer = new System.Timers.Timer();
                timer.Elapsed += handler;
            }
            timer.Interval = interval;
            timer.Enabled = enable;
        }

        // Every interval ms (2000 for -1) the robot is asked for its configuration; when it does
        // not answer, Robot_lost_connection.
        static void Robot_check_connection(bool enable, int interval)
        {
            Robot_connection_enable = enable;
            // For example, interval -1 gives 2000 ms, and 500 stays 500.
            Robot_Check_connection_time = (interval < 0) ? 2000 : interval;

            Set_timer(ref Robot_check_connection_timer, Robot_check_connection_elapsed, Robot_Check_connection_time, enable);
        }

        private static void Robot_check_connection_elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed fires on pool threads and can overlap. A tick that finds the previous probe
            // still waiting for its reply returns at once instead of sending a second probe.
            if (!Monitor.TryEnter(Robot_check_connection_timer))
            {
                return;
            }
            try
            {
                // A robot that the search is still connecting is not checked yet.
                if (Robot_info.Is_connected && !Search_robot_enable && Robot_get_type(true, LONG_TIME_FOR_ROBOT_RESPONSE) == RobotType.None)
                {
                    Robot_lost_connection();
                }
            }
            catch (Exception ex)
            {
                Catch_exception(ex, "Robot_check_connection");
            }
            finally
            {
                Monitor.Exit(Robot_check_connection_timer);
            }
        }

        // A Dummy every interval ms (the keep-alive time for 0) keeps the connected robot awake.
        static void Robot_enable_periodic_communication(bool enable, int interval)
        {
            // Zero or a negative interval falls back to the keep-alive time, which is given in
            // seconds and converted to ms.
            Set_timer(ref Robot_periodic_communication_timer, Robot_periodic_communication_elapsed, (interval > 0) ? interval : COMMUNICATION_CONNECTOR_KEEP_ALIVE_TIME * 1000, enable);
        }

        private static void Robot_periodic_communication_elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (Robot_info.Is_connected)
            {
                // With no robot connected the tick sends nothing.
                Robot_api.Robot_reset_sleep_counter();
            }
        }

        static void Set_client_type(ClientType client_type)
        {
            Client_type = client_type;
            // The file-server list depends on the client type, so it is rebuilt whenever the
            // client type is set.
            Init_ftp_servers(client_type);
        }

        // The debug view is the developers'.
        static bool Get_robot_debug_enable()
        {
            return User_type == UserType.Dev;
        }

        // Asks the robot for its user message and shows the text Robot_user_messages has for it.
        static void Check_for_notifications()
        {
            int user_message_id = Robot_message_id(ApiMessageIdNames.USER_MESSAGE);
            if (!Robot_api.Send_api_message(user_message_id, null, true, LONG_TIME_FOR_ROBOT_RESPONSE))
            {
                return;
            }

            APIParametersType[] values = Robot_api.Response_info[user_message_id].api_parameters;
            // The reply's first parameter is the message type and its second is the message id;
            // both, with the robot type, must match an entry.
            RobotMessageType message_type = (RobotMessageType)values[0].parameter;
            RobotUserMessageType message = Robot_user_messages.Find(user_message => user_message.Message_type == message_type && user_message.Robot_type == Robot_info.Robot_type && user_message.Message_id == values[1].parameter);
            // An id that has no text for this robot is ignored.
            if (message == null)
            {
                return;
            }
            switch (message_type)
            {
                case RobotMessageType.User_message:
                    Publish(new UserNotificationEvent(robot_message: message.Message));
                    break;
                case RobotMessageType.System_failure:
                    Publish(new UserNotificationEvent(robot_system_failure: message.Message));
                    break;
                case RobotMessageType.Stop_reason:
                    Publish(new UserNotificationEvent(robot_stop_reson: message.Message));
                    break;
            }
        }

        static void Robot_enable_get_settings()
        {
            Robot_get_setting_enable = true;
        }

        // Reads every EEPROM parameter; the state is granted again while some did not come back.
        private static void Robot_get_settings()
        {
            int param_get_id = Robot_message_id(ApiMessageIdNames.EEPROM_PARAM_GET);
            bool all_params_returned = true;
            foreach (APIEepromParameterType parameter in Eeprom_param_values)
            {
                // The &= keeps the loop going after a failure, so every parameter is still
                // requested. One missing reply marks the whole read incomplete. The id is sent as
                // two bytes in the machine's byte order; for example, 258 becomes [0x02, 0x01] on
                // a little-endian machine.
                all_params_returned &= Robot_api.Send_api_message(param_get_id, BitConverter.GetBytes((ushort)parameter.Parameter_id).ToList(), true, LONG_TIME_FOR_ROBOT_RESPONSE);
            }

            Received_all_robot_settings = all_params_returned;
            // A failure leaves reading enabled, so the state is tried again on a later round.
            Robot_get_setting_enable = !all_params_returned;
            Publish(new EepromParametersResponseEvent(Robot_api.Response_info, Eeprom_param_values, all_params_returned, true));
        }

        // One entry to save for each debug type of the robot.
        static void Init_debug_excel_param()
        {
            // The rows are grouped by Debug_id, and each group takes the name of its first row;
            // rows of other robot types are left out.
            Debug_selection_data_to_save = Debug_info_Table.Where(debug_info => debug_info.Robot_type == Robot_info.Robot_type).GroupBy(debug_info => debug_info.Debug_id)
                .Select(debug_type => new DebugSaveType(debug_type.Key, debug_type.First().Debug_name, new List<DebugSaveType.RowType>())).ToList();
        }

        // The robot's port heads the last used ports kept in the settings.
        static void Update_setting_last_com()
        {
            StringCollection last_ports = Settings.Default.Last_used_com_ports ?? new StringCollection();
            string port_name = Robot_api.Communication_device.Port_name;

            last_ports.Remove(port_name);
            // For example, ports [COM3, COM5] with the robot on COM5 become [COM5, COM3]. A port
            // already in the list moves to the front instead of appearing twice.
            last_ports.Insert(0, port_name);
            // The oldest ports are dropped from the end until at most MAX_PORTS_SETTING_TO_SAVE
            // remain.
            while (last_ports.Count > MAX_PORTS_SETTING_TO_SAVE)
            {
                last_ports.RemoveAt(last_ports.Count - 1);
            }
            Settings.Default.Last_used_com_ports = last_ports;
            Settings.Default.Save();
        }

        #endregion
    }
}
