/*
 * Holds the shared state that the Manager parts read and write: server flags, the robot connection
 * and its API, the database lists that Init_sql_tables fills, and the wait flags that steer
 * incoming BIT packets. Every event leaves through Publish, which stamps it before handing it to
 * PublisherAPI. Every logged line goes through Add_line_to_log_file, which writes under one lock
 * into a file per day.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Server.API;
using Server.Events;
using static Server.GlobalVariables;

namespace Server
{
    public static partial class Manager
    {
        #region Server state

        public static ClientType Client_type;
        public static UserType User_type;
        public static string App_name;
        public static string App_version;
        public static int Project_id;
        // The background thread waits on it until the client program has called Client_up.
        public static ManualResetEvent Client_up_pause_event = new ManualResetEvent(false);
        /// <summary>
        /// Root of the Logs folder.
        /// </summary>
        public static string Application_local_folder_path = AppContext.BaseDirectory;

        public static BackgroundThreadState Background_thread_state = BackgroundThreadState.Start;
        public static int Backgrownd_thread_state_max_retry = 20;
        /// <summary>
        /// The timeout the device commands pass to Send_api_message for most robot and rig
        /// requests.
        /// </summary>
        public const int LONG_TIME_FOR_ROBOT_RESPONSE = 300;

        public static bool Network_connection;
        public static bool Work_offline;
        public static int Renew_communication_retry;
        public static bool Remote_files_server_connection;
        public static List<FtpFileInfoType> Remote_server_files_to_download = new List<FtpFileInfoType>();
        public static bool Local_db_tamplates_exist;
        public static bool Stm_files_exist;
        public static bool Ble_dongle_driver_install;
        public static bool Enable_excel_file;
        public static List<DebugSaveType> Debug_selection_data_to_save;
        /// <summary>
        /// Message lists keyed first by device type, then by robot type.
        /// </summary>
        public static TwoKeyDictionary<DeviceType, RobotType, List<ApiMessageCommandType>> Api_messages = new TwoKeyDictionary<DeviceType, RobotType, List<ApiMessageCommandType>>();

        #endregion

        #region Robot state

        public static RobotConfigurationInfo Robot_info = new RobotConfigurationInfo();
        /// <summary>
        /// The connected robot's API; Get_index_of_enum_value allows it to be null, and the device
        /// commands read it directly.
        /// </summary>
        public static RobotAPI Robot_api;
        // The ports the robot families share, and the event their incoming packets signal.
        public static Usb Usb_communication;
        public static BLE Ble_communication;
        public static AutoResetEvent Incoming_byte_auto_reset_event = new AutoResetEvent(false);
        // Index 0 is the robot's slot, index 1 the test rig.
        public static List<DeviceTypeAPI> Devices = new List<DeviceTypeAPI>();
        public static bool Robot_get_setting_enable;
        public static bool Search_robot_enable = true;
        public static bool Robot_connection_enable;
        public static int Robot_Check_connection_time;
        public static int robot_lost_connection;
        public static string last_mainboard_serial;

        /// <summary>
        /// When set, incoming BIT packets hand operator steps and results to the diagnostic
        /// handlers; when clear, results go to Bit_result_handler and operator steps are not passed
        /// on.
        /// </summary>
        public static bool Wait_for_bit_result;
        public static bool Wait_for_user_response;
        public static bool Wait_for_production_procedure_result;
        public static bool Bit_time_out_reached;

        #endregion

        #region Database state

        /// <summary>
        /// Set to the local database by Init_sql_tables under SQL Express and replaced by the
        /// answering server on renewal; Insert_new_traslations needs it to be a SqlAPI.
        /// </summary>
        public static DatabaseAPI Database_api;
        public static bool Remote_sql_server_connection;
        public static SqlParamType Local_sql_server_path;
        /// <summary>
        /// Filled by Init_sql_tables; until then, renewal finds no server.
        /// </summary>
        public static List<SqlParamType> Sql_server_dns_list = new List<SqlParamType>();
        public static List<DbTablesType> Db_tables_to_backup = new List<DbTablesType>();
        public static List<DbTablesType> Db_user_defined_tables_to_backup = new List<DbTablesType>();
        public static List<DbTablesType> Db_store_procedures_to_backup = new List<DbTablesType>();
        public static List<DbTablesType> Db_local_db_tables_to_upload = new List<DbTablesType>();
        public static List<string> Local_Database_files_to_create = new List<string>();
        public static List<LocalDatabaseBackupType> Local_sql_server_tables_to_upload = new List<LocalDatabaseBackupType>();
        public static List<LocalDatabaseBackupType> Remote_sql_server_tables_to_backup = new List<LocalDatabaseBackupType>();
        public static List<LocalDatabaseBackupType> Remote_sql_server_user_defined_tables_to_backup = new List<LocalDatabaseBackupType>();
        public static List<LocalDatabaseBackupType> Remote_sql_server_stored_procedures_to_backup = new List<LocalDatabaseBackupType>();
        public static List<MailConfigurationType> Mails_configuration = new List<MailConfigurationType>();
        public static List<RobotoolsTranslateUserType> Robotools_translate_users = new List<RobotoolsTranslateUserType>();

        #endregion

        #region Events, notifications and log

        public static void Publish(BaseEventArgs e)
        {
            // Every event gets the current local time, overwriting any time set before.
            e.Publish_time = DateTime.Now;
            if (e.Sender == null)
            {
                // Only a missing sender is filled in, with "Server.Manager".
                e.Sender = typeof(Manager).FullName;
            }
            PublisherAPI.Raise_event(e);
        }

        public static void Send_notifications(string notification_message)
        {
            Publish(new UserNotificationEvent(notification_message));
        }

        public static void Clear_notification()
        {
            // Sends a notification event built with clear set instead of with a message.
            Publish(new UserNotificationEvent(clear: true));
        }

        public static void Show_user_message(string header, string message, string image_path)
        {
            Publish(new UserMessageEvent(header, message, image_path));
        }

        public static void Catch_exception(Exception ex, string function_name, int line = 0, string table_name = "")
        {
            Add_line_to_log_file("Exception", function_name + ((line > 0) ? ", line " + line.ToString() : "") + ((table_name != "") ? ", table " + table_name : "") + " - " + ex.Message);
        }

        /// <summary>
        /// Called with no argument, the compiler fills in the caller's line.
        /// </summary>
        public static int GetCurrentLineNumber([CallerLineNumber] int line = 0)
        {
            return line;
        }

        /// <summary>
        /// One lock shared by all threads that write the log.
        /// </summary>
        private static readonly object log_file_lock = new object();

        public static void Add_line_to_log_file(string title, string text)
        {
            lock (log_file_lock)
            {
                string log_folder = Path.Combine(Application_local_folder_path, "Logs");
                // Creating the folder each time does nothing when it already exists.
                Directory.CreateDirectory(log_folder);
                // One file per day, named Server followed by the date; each line holds the time to
                // the millisecond, the title and the text.
                File.AppendAllText(Path.Combine(log_folder, "Server " + DateTime.Now.ToString("yyyy-MM-dd") + ".log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + title + ": " + text + Environment.NewLine);
            }
        }

        #endregion
    }
}
