/*
 * Defines the argument objects that the program's events carry. Each class derives from
 * BaseEventArgs, which extends EventArgs with a settable Sender and Publish_time, and adds public
 * mutable fields that its constructor fills. Most constructors only copy their arguments into
 * fields, with optional parameters defaulting to null, empty strings, false or a fixed enum value,
 * so a handler reads whichever fields the raiser supplied. Lists, dictionaries and DataTables are
 * classes, so they are stored as references: the raiser and every handler share the same
 * instances. Only FactoryDefaultEvent sets Sender in its constructor, and no constructor here sets
 * Publish_time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Server.Data_History;
using static Server.GlobalVariables;

namespace Server.Events
{
    /// <summary>
    /// Carries a version string and a setup path; IsMandatory defaults to false, so it is true only
    /// when the raiser passes true explicitly.
    /// </summary>
    public class NewVersionAvailableEvent : BaseEventArgs
    {
        public string Version;
        public string SetupPath;
        public bool IsMandatory;

        public NewVersionAvailableEvent(string version, string setupPath, bool isMandatory = false)
        {
            IsMandatory = isMandatory;
            Version = version;
            SetupPath = setupPath;
        }
    }

    /// <summary>
    /// Holds the single ProductionProcedures value it is given, with no default and no check on the
    /// argument.
    /// </summary>
    public class ProductionProcedureTestEvent : BaseEventArgs
    {
        public ProductionProcedures Production_procedure;

        public ProductionProcedureTestEvent(ProductionProcedures production_procedure)
        {
            Production_procedure = production_procedure;
        }
    }

    public class ApiMessageTypeEvent : BaseEventArgs
    {
        /// <summary>
        /// The payload is a TwoKeyDictionary keyed by DeviceType and RobotType, with a list of
        /// ApiMessageCommandType values as the value type.
        /// </summary>
        public TwoKeyDictionary<DeviceType, RobotType, List<ApiMessageCommandType>> Api_messages;

        public ApiMessageTypeEvent(TwoKeyDictionary<DeviceType, RobotType, List<ApiMessageCommandType>> api_messages)
        {
            Api_messages = api_messages;
        }
    }

    /// <summary>
    /// Pairs a timestamp with a double; the constructor takes the DateTime first and the double
    /// second, although it assigns Y_value first.
    /// </summary>
    public class LineChartChangePointEvent : BaseEventArgs
    {
        public DateTime Date_time;
        public double Y_value;

        public LineChartChangePointEvent(DateTime date_time, double y_value)
        {
            Y_value = y_value;
            Date_time = date_time;
        }
    }

    /// <summary>
    /// Has no fields of its own, so the event type alone is the signal; the only extra context is
    /// the inherited Sender and Publish_time.
    /// </summary>
    public class RobotStateEvent : BaseEventArgs
    {
        public RobotStateEvent()
        {
        }
    }

    public class SdCardEvent : BaseEventArgs
    {
        public List<SdFileType> Sd_files;
        public SdCardCommand Sd_card_command;
        public string File_name;
        public string File_content;
        public bool Proccess_end;
        public int Files_count;

        /// <summary>
        /// file_name and file_content default to null, so a call that passes only the command, the
        /// file list, the end flag and the count leaves both fields null. Sd_files is stored as
        /// passed, so a handler can get a null list if the raiser passes null.
        /// </summary>
        public SdCardEvent(SdCardCommand sd_card_command, List<SdFileType> sd_files, bool proccess_end, int files_count, string file_name = null, string file_content = null)
        {
            Sd_card_command = sd_card_command;
            Sd_files = sd_files;
            Proccess_end = proccess_end;
            Files_count = files_count;
            File_name = file_name;
            File_content = file_content;
        }
    }

    public class ChartSelectedPointEvent : BaseEventArgs
    {
        /// <summary>
        /// Point is typed as object, so handlers must cast it to whatever type the raiser stored.
        /// </summary>
        public object Point;

        public ChartSelectedPointEvent(object point)
        {
            Point = point;
        }
    }

    public class GeneralEvent : BaseEventArgs
    {
        public bool? Debug_enable;
        /// <summary>
        /// Rom_crc has no constructor parameter, so it stays null unless someone assigns it on the
        /// instance after construction.
        /// </summary>
        public int? Rom_crc;
        public bool? Send_rom_crc;
        public bool? Factory_default;

        /// <summary>
        /// Each flag is assigned only when an argument is supplied. An omitted flag keeps its
        /// default of null, so a handler can tell a flag left out of this event from an explicit
        /// false.
        /// </summary>
        public GeneralEvent(bool? debug_enable = null, bool? send_rom_crc = null, bool? factory_default = null)
        {
            if (debug_enable != null)
                Debug_enable = debug_enable;

            if (send_rom_crc != null)
                Send_rom_crc = send_rom_crc;

            if (factory_default != null)
                Factory_default = factory_default;
        }
    }

    public class CalibrationStateEvent : BaseEventArgs
    {
        /// <summary>
        /// Maps int keys to bool states. The dictionary is the caller's instance, so changes the
        /// caller makes after raising are visible to handlers.
        /// </summary>
        public Dictionary<int, bool> Calibrations_state;

        public CalibrationStateEvent(Dictionary<int, bool> calibrations_state)
        {
            Calibrations_state = calibrations_state;
        }
    }

    public class DeviceResponseEvent : BaseEventArgs
    {
        public DeviceType Device_type;
        public List<ResponseInfoType> Response_info;

        /// <summary>
        /// The parameters come as response list, then device type, which is the reverse of the
        /// field order; positional callers must follow the constructor.
        /// </summary>
        public DeviceResponseEvent(List<ResponseInfoType> response_info, DeviceType device_type)
        {
            Device_type = device_type;
            Response_info = response_info;
        }
    }

    public class LanguageTableEvent : BaseEventArgs
    {
        public DataTable Admin_table;
        public DataTable Language_table;
        public DataTable Stop_reasons;
        public DataTable Departure_disable_reasons;
        public DataTable Robot_messages;
        public DataTable Edge_end_reasons_table;
        public DataTable Edge_near_wire_end_reasons;
        public DataTable Operation_stop_states;
        public DataTable Operation_stop_event_types;
        public List<RobotoolsTranslateUserType> Robotools_translate_user;

        /// <summary>
        /// Every parameter is optional and defaults to null, so one event can deliver any subset of
        /// the tables and handlers must null-check each field. The positional order is
        /// language_table, admin_table, then the robotools_translate_user list, before stop_reasons
        /// and the remaining tables.
        /// </summary>
        public LanguageTableEvent(DataTable language_table = null, DataTable admin_table = null, List<RobotoolsTranslateUserType> robotools_translate_user = null,
            DataTable stop_reasons = null, DataTable departure_disable_reasons = null, DataTable robot_messages = null,
            DataTable edge_end_reasons_table = null, DataTable edge_near_wire_end_reasons = null,DataTable operation_stop_states = null,
            DataTable operation_stop_event_types = null)
        {
            Language_table = language_table;
            Admin_table = admin_table;
            Stop_reasons = stop_reasons;
            Departure_disable_reasons = departure_disable_reasons;
            Robotools_translate_user = robotools_translate_user;
            Robot_messages = robot_messages;
            Edge_end_reasons_table = edge_end_reasons_table;
            Edge_near_wire_end_reasons = edge_near_wire_end_reasons;
            Operation_stop_states = operation_stop_states;
            Operation_stop_event_types = operation_stop_event_types;
        }
    }

    public class RobotHistoryEvent : BaseEventArgs
    {
        public DataHistoryAPI Data_history_api;
        public bool Valid_robot;

        /// <summary>
        /// valid_robot defaults to true, so Valid_robot is false only when a raiser passes false
        /// explicitly.
        /// </summary>
        public RobotHistoryEvent(DataHistoryAPI data_history_api, bool valid_robot = true)
        {
            Data_history_api = data_history_api;
            Valid_robot = valid_robot;
        }
    }

    public class StoredProcedureEvent : BaseEventArgs
    {
        public string Stored_procedure_name;
        public bool Success;
        public string Error_messages;
        /// <summary>
        /// New_test_id and Client_test_result_id have no constructor parameters. They start at 0
        /// and hold other values only if the raiser sets them on the instance after construction.
        /// </summary>
        public int New_test_id;
        public int Client_test_result_id;

        public StoredProcedureEvent(string stored_procedure_name, bool success, string error_messages)
        {
            Stored_procedure_name = stored_procedure_name;
            Success = success;
            Error_messages = error_messages;
        }
    }

    public class RobotConfigurationEvent : BaseEventArgs
    {
        public RobotType Robot_type;
        public int Robot_configuration;

        public RobotConfigurationEvent(RobotType robot_type, int robot_configuration)
        {
            Robot_type = robot_type;
            Robot_configuration = robot_configuration;
        }
    }

    public class DebugWindowConfigurationEvent : BaseEventArgs
    {
        public bool Debug_window_show_params;
        public bool Debug_window_show_raw_data;
        public bool Debug_window_show_selection;
        public bool Debug_window_show_graph;
        public bool Enable_excel_file;
        public bool Debug_auto_start_enable;
        public bool Robot_sleep_mode_enable;

        /// <summary>
        /// All seven flags are required bools passed by position, so swapping two arguments still
        /// compiles; the parameter order matches the field declaration order.
        /// </summary>
        public DebugWindowConfigurationEvent(bool debug_window_show_params,
                                              bool debug_window_show_raw_data, bool debug_window_show_selection,
                                              bool debug_window_show_graph, bool enable_excel_file,
                                              bool debug_auto_start_enable, bool robot_sleep_mode_enable)
        {
            Debug_window_show_params = debug_window_show_params;
            Debug_window_show_raw_data = debug_window_show_raw_data;
            Debug_window_show_selection = debug_window_show_selection;
            Debug_window_show_graph = debug_window_show_graph;
            Enable_excel_file = enable_excel_file;
            Debug_auto_start_enable = debug_auto_start_enable;
            Robot_sleep_mode_enable = robot_sleep_mode_enable;
        }
    }

    public class SendFeedbackResponseEvent : BaseEventArgs
    {
        public bool Success;
        public string Message;

        public SendFeedbackResponseEvent(bool success, string message)
        {
            Success = success;
            Message = message;
        }
    }

    public class LoadSettingsResultEvent : BaseEventArgs
    {
        public bool Sucess;

        public LoadSettingsResultEvent(bool sucess)
        {
            Sucess = sucess;
        }
    }

    public class FactoryDefaultEvent : BaseEventArgs
    {
        public bool Success;
        public string Message;
        public RobotAPI.FactoryDefaultType Factory_default_type;

        /// <summary>
        /// The only constructor in this file that takes a sender. It defaults to null and goes into
        /// the inherited Sender property.
        /// </summary>
        public FactoryDefaultEvent(bool success, string message, RobotAPI.FactoryDefaultType factory_default_type, object sender = null)
        {
            Success = success;
            Message = message;
            Factory_default_type = factory_default_type;
            Sender = sender;
        }
    }

    public class RemoteAccessEvent : BaseEventArgs
    {
        public bool Is_connected;
        public string Station_name;
        public int Session_id;
        public string Robot_serial_number;
        public bool Is_update_setting_process;
        public string User_message;
        public int Eeprom_count;
        public int Recived_eeprom_index;

        /// <summary>
        /// Only the connection flag, station name and session id are required. robot_serial_number
        /// defaults to null, user_message to an empty string, is_update_setting_process to false,
        /// and both EEPROM counters to 0.
        /// </summary>
        public RemoteAccessEvent(bool is_connected, string station_name, int session_id, string robot_serial_number = null, 
            bool is_update_setting_process = false, string user_message = "", 
            int eeprom_count = 0, int recived_eeprom_index = 0)
        {
            Is_connected = is_connected;
            Station_name = station_name;
            Session_id = session_id;
            Robot_serial_number = robot_serial_number;
            Is_update_setting_process = is_update_setting_process;
            User_message = user_message;
            Eeprom_count = eeprom_count;
            Recived_eeprom_index = recived_eeprom_index;
        }
    }

    public class SelectedLanguageChangedEvent : BaseEventArgs
    {
        public LanguagesType Selected_languages;

        public SelectedLanguageChangedEvent(LanguagesType selected_languages)
        {
            Selected_languages = selected_languages;
        }
    }

    public class UpdateTestTreeEvent : BaseEventArgs
    {
        public TestTreeType Test_tree;
        public bool Is_update;
        public bool Is_test;
        public bool Is_calibration;
        public int Loop_id;
        public bool Command_end;
        public Test Current_test;

        /// <summary>
        /// loop_id is required. is_test defaults to true, while is_update, is_calibration and
        /// command_end default to false and current_test defaults to null, so a call with only a
        /// tree and a loop id yields Is_test true and every other flag false.
        /// </summary>
        public UpdateTestTreeEvent(TestTreeType test_tree, int loop_id, bool is_update = false, bool is_test = true,
            bool is_calibration = false, bool command_end = false, Test current_test = null)
        {
            Test_tree = test_tree;
            Loop_id = loop_id;
            Is_update = is_update;
            Is_test = is_test;
            Is_calibration = is_calibration;
            Command_end = command_end;
            Current_test = current_test;
        }
    }

    public class RomCrcTestEvent : BaseEventArgs
    {
        public int Rom_crc_result;
        public bool Pass;
        public string Message;
        public bool Crc_result_recived;

        /// <summary>
        /// pass comes before rom_crc_result in the parameter list. message defaults to an empty
        /// string, not null, and crc_result_recived defaults to false.
        /// </summary>
        public RomCrcTestEvent(bool pass, int rom_crc_result, string message = "", bool crc_result_recived = false)
        {
            Rom_crc_result = rom_crc_result;
            Pass = pass;
            Message = message;
            Crc_result_recived = crc_result_recived;
        }

    }

    public class RobotResponseEvent : BaseEventArgs
    {
        /// <summary>
        /// Like RobotStateEvent, this class carries no data of its own; only its type and the
        /// inherited properties reach a handler.
        /// </summary>
        public RobotResponseEvent()
        {
        }
    }

    public class DebugFileAnalizeEvent : BaseEventArgs
    {
        public List<string> Fixed_debugs;
        public List<string> Unfixed_debugs;
        public List<DebugFileDataType> Standard_debug_file_data;
        public List<DebugFileDataType> Special_debug_file_data;
        public List<DateTimeStringPair> Undefined_debug_file_data;
        public TimeSpan auto_stop_time_span;
      
        /// <summary>
        /// All five lists start empty and auto_stop_time_span starts at a zero TimeSpan. Code that
        /// fills the event can add entries directly, and a handler can enumerate the lists without
        /// null checks.
        /// </summary>
        public DebugFileAnalizeEvent()
        {
            Standard_debug_file_data = new List<DebugFileDataType>();
            Special_debug_file_data = new List<DebugFileDataType>();
            Undefined_debug_file_data = new List<DateTimeStringPair>();
            Fixed_debugs = new List<string>();
            Unfixed_debugs = new List<string>();
            auto_stop_time_span = new TimeSpan();
        }
    }

    public class ServerSettingEvent : BaseEventArgs
    {
        /// <summary>
        /// Server_com_ports has no constructor parameter, so it stays null until assigned on the
        /// instance.
        /// </summary>
        public List<string> Server_com_ports;
        public List<SoftwareVerions> Software_verions_table;
        public DataTable Row_table;
        public ConnectionType? Connection_type;
        public List<string> Ble_devices;
        public DataTable Robot_operation_data_table;

        /// <summary>
        /// Every parameter is optional. Connection_type is nullable, so an omitted value reads as
        /// null rather than as the first ConnectionType member.
        /// </summary>
        public ServerSettingEvent(DataTable row_table = null, List<SoftwareVerions> software_verions_table = null, ConnectionType? connection_type = null, List<string> ble_devices = null, DataTable robot_operation_data_table = null)
        {
            Row_table = row_table;
            Software_verions_table = software_verions_table;
            Connection_type = connection_type;
            Ble_devices = ble_devices;
            Robot_operation_data_table = robot_operation_data_table;
        }
    }

    public class EepromParameterResponseEvent : BaseEventArgs
    {
        public int Param_index;
        public int Param_value;
        public string Param_name;

        /// <summary>
        /// The index, the value and the name are all required and are stored exactly as passed,
        /// with no range check on either int.
        /// </summary>
        public EepromParameterResponseEvent(int param_index, int param_value, string param_name)
        {
            Param_index = param_index;
            Param_value = param_value;
            Param_name = param_name;
        }
    }

    public class EepromParametersResponseEvent : BaseEventArgs
    {
        public bool Get_settings_init;
        public List<ResponseInfoType> Response_info;
        public List<APIEepromParameterType> Eeprom_param_values;
        /// <summary>
        /// A nullable bool, so a handler has to separate true, false and null; the constructor
        /// gives it no default, so the raiser always chooses one of the three.
        /// </summary>
        public bool? All_params_returned;
        public bool All_params_requested;

        /// <summary>
        /// all_params_requested and get_settings_init default to false, so only the response list,
        /// the parameter values and All_params_returned are required.
        /// </summary>
        public EepromParametersResponseEvent(List<ResponseInfoType> response_info,List<APIEepromParameterType> eeprom_param_values, bool? all_params_returned, bool all_params_requested = false, bool get_settings_init = false)
        {
            Response_info = response_info;
            Eeprom_param_values = eeprom_param_values;
            All_params_returned = all_params_returned;
            All_params_requested = all_params_requested;
            Get_settings_init = get_settings_init;
        }
    }

    public class OperationLogResponseEvent : BaseEventArgs
    {
        public DataTable Operation_events_log_table;
        public DataTable Battery_run_time_log_table;       

        /// <summary>
        /// Both log tables are required positionally but are not checked, so either field may be
        /// null if the raiser passes null.
        /// </summary>
        public OperationLogResponseEvent(DataTable operation_events_log_table, DataTable battery_run_time_log_table)
        {
            Operation_events_log_table = operation_events_log_table;
            Battery_run_time_log_table = battery_run_time_log_table;
        }
    }

    public class UserNotificationEvent : BaseEventArgs
    {
        public string Notification_message;
        public string Robot_message;
        public string Robot_system_failure;
        public string Robot_stop_reson;
        public string Notification_command_message;
        public bool Clear;

        /// <summary>
        /// Every string defaults to an empty string, not null, so a handler can read any text field
        /// without a null check; clear defaults to false and comes before
        /// notification_command_message in the parameter list.
        /// </summary>
        public UserNotificationEvent(string notification_message = "", 
            string robot_message = "", string robot_system_failure = "", 
            string robot_stop_reson = "", bool clear = false, 
            string notification_command_message = "")
        {
            Notification_message = notification_message;
            Robot_message = robot_message;
            Robot_system_failure = robot_system_failure;
            Robot_stop_reson = robot_stop_reson;
            Clear = clear;
            Notification_command_message = notification_command_message;
        }
    }

    public class ServerPropertiesEvent : BaseEventArgs
    {
        public List<Test> Tests_type_table;
        public List<SoftwareVerions> Software_verions_table;
        public string Message;
        public bool? Remote_server_connection;
        public bool? Work_offline;
        public bool? Download_files;
        public int? Download_files_count;
        public bool Is_table_update;
        public string Test_connection_messages;

        /// <summary>
        /// Only tests_type is required. The message, the version table and the nullable flags and
        /// count default to null, so null marks a field this event does not set. is_table_update is
        /// a plain bool that defaults to false.
        /// </summary>
        public ServerPropertiesEvent(List<Test> tests_type, 
            List<SoftwareVerions> software_verions_table = null,
            string message = null,
            bool? remote_server_connection = null,
            bool? work_offline = null,
            bool? download_files = null,
            int? download_files_count = null,
            string test_connection_messages = null,
            bool is_table_update = false)
        {
            Tests_type_table = tests_type;
            Software_verions_table = software_verions_table;
            Message = message;
            Remote_server_connection = remote_server_connection;
            Work_offline = work_offline;
            Download_files = download_files;
            Download_files_count = download_files_count;
            Test_connection_messages = test_connection_messages;
            Is_table_update = is_table_update;
        }
    }

    public class UserMessageEvent : BaseEventArgs
    {
        public string Header;
        public string Message;
        public string Image_path;

        /// <summary>
        /// image_path defaults to null, so a message without an image needs only a header and a
        /// body.
        /// </summary>
        public UserMessageEvent(string header, string message, string image_path = null)
        {
            Header = header;
            Message = message;
            Image_path = image_path;
        }
    }

    public class MetroDialogEvent : BaseEventArgs
    {
        public List<ResponseInfoType> Response_info;
        public Dictionary<string, int> Analog_data_dictionary;

        /// <summary>
        /// Same shape as AnalogDataResponseEvent: a response list plus a dictionary from string
        /// keys to int values.
        /// </summary>
        public MetroDialogEvent(List<ResponseInfoType> response_info, Dictionary<string, int> analog_data_dictionary)
        {
            Response_info = response_info;
            Analog_data_dictionary = analog_data_dictionary;
        }
    }

    public class DebugEvent : BaseEventArgs
    {
        public string Debug_raw_data;
        public string Debug_selection_data;
        public DateTime Time_stamp;
        public List<DebugGraphParameterType> Debug_graph_parameter;
        public bool Is_title;

        /// <summary>
        /// is_title is required and comes before the optional graph parameter list, which defaults
        /// to null when omitted.
        /// </summary>
        public DebugEvent(string debug_raw_data, string debug_selection_data, DateTime time_stamp, bool is_title,
            List<DebugGraphParameterType> debug_graph_parameter = null)
        {
            Debug_raw_data = debug_raw_data;
            Debug_selection_data = debug_selection_data;
            Time_stamp = time_stamp;
            Is_title = is_title;
            Debug_graph_parameter = debug_graph_parameter;
        }
    }

    public class AnalogDataResponseEvent : BaseEventArgs
    {
        public List<ResponseInfoType> Response_info;
        public Dictionary<string, int> Analog_data_dictionary;

        public AnalogDataResponseEvent(List<ResponseInfoType> response_info, Dictionary<string, int> analog_data_dictionary)
        {
            Response_info = response_info;
            Analog_data_dictionary = analog_data_dictionary;
        }
    }

    /// <summary>
    /// Every event class in this file derives from this base. It extends EventArgs with Sender and
    /// Publish_time, which are plain get/set wrappers over private fields.
    /// </summary>
    public class BaseEventArgs : EventArgs
    {
        /// <summary>
        /// Until assigned through the properties, sender is null and publish_Time holds
        /// default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        private object sender;
        private DateTime publish_Time;
        public BaseEventArgs()
        {

        }
        public object Sender { get => sender; set => sender = value; }
        public DateTime Publish_time { get => publish_Time; set => publish_Time = value; }
    }
    public class TestResultEvent : BaseEventArgs
    {
        public string User_message;
        public string Image_path;
        public DialogsUserButton Ok_button_text;
        public DialogsUserButton Cancel_button_text;
        public Test Test;

        /// <summary>
        /// Only the test, the message, the image path and the two button choices are stored. The
        /// buttons default to DialogsUserButton.Ok and DialogsUserButton.Cancel, and image_path
        /// defaults to null.
        /// </summary>
        public TestResultEvent(Test test, string user_message, string image_path = null,
            DialogsUserButton ok_button_text = DialogsUserButton.Ok, 
            DialogsUserButton cancel_button_text = DialogsUserButton.Cancel,
            bool is_diagnostic_test = false, bool is_diagnostic_calibration = false)
        {
            Test = test;
            User_message = user_message;
            Image_path = image_path;
            Ok_button_text = ok_button_text;
            Cancel_button_text = cancel_button_text;
        }
    }

    public class ConnectedRobotChangeEvent : BaseEventArgs
    {
        public RobotType Robot_type;
        public ConnectionType Communication_type;

        /// <summary>
        /// communication_type defaults to ConnectionType.Serial_port when omitted, so only the
        /// robot type is required.
        /// </summary>
        public ConnectedRobotChangeEvent(RobotType robot_type, ConnectionType communication_type = ConnectionType.Serial_port)
        {
            Robot_type = robot_type;
            Communication_type = communication_type;
        }
    }

    public class BitTestResultsEvent: BaseEventArgs
    {
        public BIT BIT;

        /// <summary>
        /// Stores the BIT value it receives, with no check on the argument.
        /// </summary>
        public BitTestResultsEvent(BIT bit)
        {
            BIT = bit;
        }
    }

    public class SoftwareUpdatesEvent: BaseEventArgs
    {
        public bool Check_Fail;
        public bool Have_update;
        public string Error_message;
        public string Version_name;

        /// <summary>
        /// All four values are required and are stored as passed; the two bools and the error text
        /// are independent, and the constructor does not check them against each other.
        /// </summary>
        public SoftwareUpdatesEvent(bool check_Fail, bool have_update, string error_message, string version_name)
        {
            Check_Fail = check_Fail;
            Have_update = have_update;
            Error_message = error_message;
            Version_name = version_name;
        }
    }

    public class EepromStringResponseEvent : BaseEventArgs
    {
        public List<ResponseInfoType> Response_info;
        public Dictionary<string, int> Eeprom_string_dictionary;
        /// <summary>
        /// All_strings_returned is a plain bool, unlike the nullable All_params_returned in
        /// EepromParametersResponseEvent, so it can only be true or false.
        /// </summary>
        public bool All_strings_returned;

        public EepromStringResponseEvent(List<ResponseInfoType> response_info, Dictionary<string, int> eeprom_string_dictionary, bool all_strings_returned)
        {
            Response_info = response_info;
            Eeprom_string_dictionary = eeprom_string_dictionary;
            All_strings_returned = all_strings_returned;
        }
    }

    public class MainboardReplecementEvent : BaseEventArgs
    {
        public string Message;
        public bool Software_update_fail;
        public bool Need_software_update;

        /// <summary>
        /// The message and both flags are required; the constructor stores them as given and does
        /// not check them against each other.
        /// </summary>
        public MainboardReplecementEvent(string message, bool software_update_fail, bool need_software_update)
        {
            Message = message;
            Software_update_fail = software_update_fail;
            Need_software_update = need_software_update;
        }
    }

    public class BurningResponseEvent : BaseEventArgs
    {
        public bool Success;
        public string Message;

        public BurningResponseEvent(bool success, string message)
        {
            Success = success;
            Message = message;
        }
    }

    public class LawnOptionsResponseEvent : BaseEventArgs
    {
        public DataTable Lawn_options_table;
        public LawnOptionsInfo Lawn_options_info;
        public LawnOptionsAlternativeInfo Lawn_options_alternative_info;

        /// <summary>
        /// The table and the two info objects are all required and are stored as passed, with no
        /// check for null.
        /// </summary>
        public LawnOptionsResponseEvent(DataTable lawn_options_table, LawnOptionsInfo lawn_options_info, LawnOptionsAlternativeInfo lawn_options_alternative_info)
        {
            Lawn_options_table = lawn_options_table;
            Lawn_options_info = lawn_options_info;
            Lawn_options_alternative_info = lawn_options_alternative_info;
        }
    }

    public class UpdateProgressBarEvent : BaseEventArgs
    {
        public ProcesState Proces_state;
        public double Status_bar_percent;
        public string Message;

        /// <summary>
        /// Status_bar_percent is a double stored with no range check, so any value the raiser
        /// passes reaches handlers unchanged.
        /// </summary>
        public UpdateProgressBarEvent(ProcesState procces_state, double status_bar_percent, string message)
        {
            Proces_state = procces_state;
            Status_bar_percent = status_bar_percent;
            Message = message;
        }
    }

    public class TelemetryResponseEvent : BaseEventArgs
    {
        public List<ResponseInfoType> Response_info;
        public Dictionary<string, int> Telemetry_data_dictionary;

        /// <summary>
        /// Same shape as AnalogDataResponseEvent and MetroDialogEvent, except that the
        /// string-to-int dictionary is held in Telemetry_data_dictionary.
        /// </summary>
        public TelemetryResponseEvent(List<ResponseInfoType> response_info, Dictionary<string, int> telemetry_data_dictionary)
        {
            Response_info = response_info;
            Telemetry_data_dictionary = telemetry_data_dictionary;
        }
    }
}
