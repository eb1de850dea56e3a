/*
 * Gathers the constants, shared static data and plain data classes that the rest of the server
 * reaches through the GlobalVariables type name. They cover packet byte offsets and message codes,
 * robot state codes, server, folder, database table, column and stored procedure names, and
 * translation rows. Most static lists and dictionaries start empty or null and are filled by other
 * code at run time, so every reader depends on that loading having happened first. The test model
 * nests from Test through TestCommand to TestCommandParam, and SQLTestingTableType turns the
 * column-name constants into DataTables whose columns mirror the database tables.
 * OutgoingPacketsQueue is the one class with its own locking: items go in with Enqueue and leave
 * by passing an index from Index_get_by_priority to Dequeue, each call taking the same mutex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Server
{
    /// <summary>
    /// Every member is static or a nested type, so the whole program shares one copy of each field
    /// here. Static field initializers run once, in the order they appear, the first time the type
    /// is touched; that is when the large translation list and the empty lists below are built.
    /// These are ordinary List and Dictionary instances with no locking of their own, and those
    /// collections allow concurrent reads but not a write alongside any other access, so threads
    /// that write these fields need their own coordination.
    /// </summary>
    public static class GlobalVariables
    {

        /// <summary>
        /// Json.NET contract resolver that makes every dictionary type serialize as a JSON array of
        /// its entries instead of a JSON object whose property names are the keys. A serializer
        /// gets this behaviour only when an instance of this class is set as its ContractResolver;
        /// serializers without it keep the default object form.
        /// </summary>
        public class DictionaryAsArrayResolver : Newtonsoft.Json.Serialization.DefaultContractResolver
        {
            /// <summary>
            /// Json.NET asks the resolver for a contract per type and the base resolver caches the
            /// answer, so this override decides the JSON shape of a type the first time that type
            /// is met. Returning an array contract for a dictionary makes the writer enumerate it
            /// like any other collection, which yields its KeyValuePair items one by one.
            /// </summary>
            protected override Newtonsoft.Json.Serialization.JsonContract CreateContract(Type objectType)
            {
                // Matches a type through the interfaces it implements: either the non-generic
                // IDictionary, or any closed IDictionary<K,V>, whose open definition is compared
                // with IDictionary<,> because a closed type such as IDictionary<string,int> never
                // equals the open one. Dictionary<string,int> passes both tests, and
                // TwoKeyDictionary passes because it derives from Dictionary. GetInterfaces on an
                // interface type returns only the interfaces it inherits, so when the type asked
                // about is IDictionary<K,V> itself this test does not match it.
                if (objectType.GetInterfaces().Any(i => i == typeof(System.Collections.IDictionary) ||
                    (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>))))
                {
                    // Each entry becomes one array element, and Json.NET writes a KeyValuePair as
                    // an object with Key and Value members, so a dictionary holding a → 1 comes
                    // out as [{"Key":"a","Value":1}] rather than {"a":1}. Keys keep their own JSON
                    // form instead of being turned into property-name strings, so a tuple key from
                    // TwoKeyDictionary is written as an object with its items.
                    return base.CreateArrayContract(objectType);
                }

                // Every type that is not a dictionary, including lists and arrays, gets the
                // contract Json.NET would choose without this resolver.
                return base.CreateContract(objectType);
            }
        }

        #region Constants

        /// <summary>
        /// Day-first pattern: two-digit day, two-digit month, four-digit year, then hour on a
        /// 24-hour clock and minute, so 7 minutes past 2 pm on day 5 of month 3 formats as
        /// 05/03/&lt;year&gt; 14:07. In .NET custom format strings '/' and ':' stand for the
        /// culture's date and time separators, so both formatting and parsing use the current
        /// culture's separators unless an invariant culture is passed.
        /// </summary>
        public const string DATE_TIME_FORMAT = "dd/MM/yyyy HH:mm";
        /// <summary>
        /// Hour and minute only on a 24-hour clock, each padded to two digits: 9:05 pm formats as
        /// 21:05 and 12:30 am as 00:30.
        /// </summary>
        public const string TIME_FORMAT = "HH:mm";
        /// <summary>
        /// The date half of DATE_TIME_FORMAT on its own; for the same value, text made with
        /// DATE_TIME_FORMAT begins with exactly what this pattern produces, since both use the same
        /// day, month, year order.
        /// </summary>
        public const string DATE_FORMAT = "dd/MM/yyyy";

        /// <summary>
        /// A const value is copied into the compiled code of every assembly that reads it, so after
        /// changing a number like this 150 every project that reads it must be rebuilt to see the
        /// new value.
        /// </summary>
        public const int DEBUG_MAX_PARAM = 150;
        /// <summary>
        /// Fixed text labels; any code that looks data up by these names must use the exact text,
        /// including the space and the capital letters.
        /// </summary>
        public const string DEBUG_SAVED_USER_SELECTED_NAME = "User Selection";
        public const string DEBUG_SAVED_TIME_STAMP_NAME = "Time Stamp";

        /// <summary>
        /// Front wire states occupy only the two lowest bits, values 0 to 3, which leaves the bits
        /// used by the REAR_ values below free.
        /// </summary>
        public const int WIRE_STATE_ALL_INSIDE = 0x00;
        public const int WIRE_STATE_LEFT = 0x01;
        public const int WIRE_STATE_RIGHT = 0x02;
        /// <summary>
        /// Numerically the union of the two sides: WIRE_STATE_LEFT | WIRE_STATE_RIGHT is 0x01 |
        /// 0x02 = 0x03, while ALL_INSIDE, 0x00, has neither bit set.
        /// </summary>
        public const int WIRE_STATE_ALL_OUTSIDE = 0x03;

        /// <summary>
        /// Rear states repeat the same four-value pattern shifted up four bits, into bits 4 and 5,
        /// so they never overlap the front values and one byte can carry a front and a rear state
        /// together.
        /// </summary>
        public const int REAR_WIRE_STATE_ALL_INSIDE = 0x00;
        public const int REAR_WIRE_STATE_LEFT = 0x10;
        public const int REAR_WIRE_STATE_RIGHT = 0x20;
        /// <summary>
        /// Worked example: front LEFT together with rear RIGHT is 0x01 | 0x20 = 0x21; masking 0x21
        /// with 0x03 gives 0x01 (WIRE_STATE_LEFT) and masking it with 0x30 gives 0x20
        /// (REAR_WIRE_STATE_RIGHT). As with the front set, ALL_OUTSIDE 0x30 equals LEFT | RIGHT,
        /// 0x10 | 0x20.
        /// </summary>
        public const int REAR_WIRE_STATE_ALL_OUTSIDE = 0x30;

        /// <summary>
        /// LEFT is 0, which is also the default of any int, so a field that was never assigned
        /// reads as ROBOT_DEFINE_LEFT; there is no separate unset value to tell the two apart.
        /// </summary>
        public const int ROBOT_DEFINE_LEFT = 0x00;
        public const int ROBOT_DEFINE_RIGHT = 0x01;

        /// <summary>
        /// Same zero-default rule as the side constants: an int that was never assigned equals
        /// ROBOT_WIRE_TYPE_FRONT.
        /// </summary>
        public const int ROBOT_WIRE_TYPE_FRONT = 0x00;
        public const int ROBOT_WIRE_TYPE_REAR = 0x01;

        #endregion

        #region Dictionaries

        /// <summary>
        /// Starts true when the type initializes; nothing in this class changes it, so a different
        /// value only appears once other code assigns one.
        /// </summary>
        public static bool IsWorkingWithSQLExpress = true;

        /// <summary>
        /// Held as a List of UserSettingType, so it keeps insertion order, accepts two entries with
        /// the same Param_index or Param_name, and finding an entry means scanning the list.
        /// </summary>
        public static List<UserSettingType> User_settings_dictionary = new List<UserSettingType>();

        /// <summary>
        /// Has no initializer, so it is null until other code assigns it and reading it before then
        /// throws NullReferenceException; the same holds for Eeprom_string_dictionary,
        /// Analog_data_dictionary and Eeprom_param_values below.
        /// </summary>
        public static Dictionary<string, int> Telemetry_data_dictionary;

        /// <summary>
        /// Keys compare with the default string comparer, which is ordinal and case-sensitive, so
        /// 'Battery' and 'battery' would be two separate keys.
        /// </summary>
        public static Dictionary<string, int> Eeprom_string_dictionary;

        /// <summary>
        /// Reading a missing key through the indexer throws KeyNotFoundException; TryGetValue
        /// reports the same miss by returning false instead.
        /// </summary>
        public static Dictionary<string, int> Analog_data_dictionary;

        /// <summary>
        /// Each element leaves the APIEepromParameterType constructor with Parameter_value and
        /// Parameter_default_value at 0, so a 0 here does not by itself show that a value was ever
        /// read.
        /// </summary>
        public static List<APIEepromParameterType> Eeprom_param_values;

        /// <summary>
        /// Each entry ends with a carriage return and a line feed, so text compared to an entry
        /// with plain string equality matches only if it carries the same ending; trimming only one
        /// side breaks the match.
        /// </summary>
        public static List<string> DebugStringsMessages = new List<string>
        {
            "debug wire:\r\n",
            "battery cell volt fix\r\n",
            "debug battery & charge:\r\n",
        };

        /// <summary>
        /// Starts false at type initialization; nothing in this class sets it, so it only turns
        /// true when other code assigns it.
        /// </summary>
        public static bool Received_all_robot_settings = false;

        public static int Number_of_eeproms_in_robot = 0;

        /// <summary>
        /// Six names at indexes 0 to 5 with 'None' at 0; an index outside 0–5 throws
        /// IndexOutOfRangeException. readonly fixes the array reference only, so individual
        /// elements can still be reassigned.
        /// </summary>
        public static readonly string[] Operation_stop_reason_type_name =
            {
                "None",
                "No Start",
                "Operation Stop",
                "Operation Halt",
                "Go To DS",
                "Charge Problem",
            };

        /// <summary>
        /// Seven names in the same order as the Zones enum, Main_Zone 0 through Subzone_4 6, so
        /// Zone_name[(int)zone] gives the text for a zone, and the array length equals
        /// ZONE_ALL_ZONE_NUMBER.
        /// </summary>
        public static readonly string[] Zone_name =
            {
                "Zone Main",
                "Separated A",
                "Separated B",
                "SubZone 1",
                "SubZone 2",
                "SubZone 3",
                "SubZone 4",
            };

        /// <summary>
        /// Fourteen names: three DS entries at 0–2 (MARKER_DS_NUMBER), ten misc entries at 3–12
        /// (MARKER_MISC_NUMBER), and 'None' at index 13, which equals MARKER_NUMBER, one past the
        /// last real marker.
        /// </summary>
        public static readonly string[] marker_name =
            {
                "DS Zone Main",
                "DS Zone A",
                "DS Zone B",
                "Misc 1",
                "Misc 2",
                "Misc 3",
                "Misc 4",
                "Misc 5",
                "Misc 6",
                "Misc 7",
                "Misc 8",
                "Misc 9",
                "Misc 10",
                "None",
            };

        /// <summary>
        /// Created when the type initializes, but ServerSettingsInfo has no constructor, so its
        /// strings and Last_used_com_ports start null and its two bools start false until other
        /// code fills them.
        /// </summary>
        public static ServerSettingsInfo Server_settings = new ServerSettingsInfo();

        /// <summary>
        /// Starts empty; RobotUserMessageType carries Robot_type and Message_type, so one list can
        /// hold messages for several robot types and message kinds, and a lookup by Message_id
        /// alone can match more than one row.
        /// </summary>
        public static List<RobotUserMessageType> Robot_user_messages = new List<RobotUserMessageType>();

        /// <summary>
        /// Starts empty; RobotEdgeEndReasonType has only an Id and a text, so entries can be told
        /// apart by Id alone and carry no robot type.
        /// </summary>
        public static List<RobotEdgeEndReasonType> Robot_edge_end_reasons = new List<RobotEdgeEndReasonType>();

        /// <summary>
        /// Starts empty; each DebugInfoType carries its own Robot_type and Debug_id, so rows for
        /// several robot types can share the list.
        /// </summary>
        public static List<DebugInfoType> Debug_info_Table = new List<DebugInfoType>();

        /// <summary>
        /// Starts empty; RobotStopReasonsType includes Robot_type, so the same Stop_reason_id can
        /// occur once for each robot type.
        /// </summary>
        public static List<RobotStopReasonsType> Stop_reasons = new List<RobotStopReasonsType>();

        #endregion

        #region Protocol

        /// <summary>
        /// Start-byte value, 0xAA or 170 in decimal; both packet layouts below keep their start
        /// byte at index 0.
        /// </summary>
        public const int API_MSG_PREAMBLE = 0xAA;

        /// <summary>
        /// Byte offsets of the short packet header: start byte, size, type, id and two indication
        /// bytes fill indexes 0 to 5, so any payload begins at index 6.
        /// </summary>
        public const int COM_PACKET_INDEX_START_BYTE = 0;
        /// <summary>
        /// The size occupies one byte in this layout, so whatever it counts cannot exceed 255.
        /// </summary>
        public const int COM_PACKET_INDEX_MESSAGE_SIZE = 1;
        public const int COM_PACKET_INDEX_MESSAGE_TYPE = 2;
        public const int COM_PACKET_INDEX_MESSAGE_ID = 3;
        /// <summary>
        /// The two indication bytes are the last header bytes; the payload offsets further down,
        /// such as API_MSG_TYPE_BIT_INDEX_BIT_RESULT at 6, begin right after them.
        /// </summary>
        public const int COM_PACKET_INDEX_INDICATION_1 = 4;
        public const int COM_PACKET_INDEX_INDICATION_2 = 5;

        /// <summary>
        /// Byte offsets of the long packet header: compared with the short layout it inserts a
        /// format byte at 1, spreads the size over indexes 2 and 3, and adds a device type at 4, so
        /// id and indications move to 5–7 and data starts at 8.
        /// </summary>
        public const int COM_LONG_PACKET_INDEX_START_BYTE = 0;
        public const int COM_LONG_PACKET_INDEX_MESSAGE_FORMAT = 1;
        /// <summary>
        /// Two size bytes give a 16-bit range, up to 65535 instead of 255; writer and reader have
        /// to agree on which of the two holds the high byte.
        /// </summary>
        public const int COM_LONG_PACKET_INDEX_MESSAGE_SIZE_1 = 2;
        public const int COM_LONG_PACKET_INDEX_MESSAGE_SIZE_2 = 3;
        /// <summary>
        /// The device type has no slot in the short layout; only the long header carries it.
        /// </summary>
        public const int COM_LONG_PACKET_INDEX_DEVICE_TYPE = 4;
        public const int COM_LONG_PACKET_INDEX_MESSAGE_ID = 5;
        public const int COM_LONG_PACKET_INDEX_INDICATION_1 = 6;
        public const int COM_LONG_PACKET_INDEX_INDICATION_2 = 7;
        /// <summary>
        /// First data byte after the 8-byte header; a packet with n data bytes uses indexes 8 to 8
        /// + n − 1, so 4 data bytes occupy 8 to 11.
        /// </summary>
        public const int COM_LONG_PACKET_INDEX_START_DATA = 8;

        /// <summary>
        /// Payload offsets for the short layout: 6 is the first byte after header indexes 0–5, so
        /// the reading count sits directly after the second indication byte.
        /// </summary>
        public const int API_MSG_TYPE_A2D_INDEX_A2D_READING_NUMBER = 6;
        /// <summary>
        /// Readings begin at 7, directly after the single count byte at 6; these constants do not
        /// fix how many bytes each reading takes.
        /// </summary>
        public const int API_MSG_TYPE_A2D_INDEX_A2D_READINGS = 7;

        /// <summary>
        /// The same first-payload offset 6 as the A2D count.
        /// </summary>
        public const int API_MSG_TYPE_BIT_INDEX_BIT_RESULT = 6;

        /// <summary>
        /// Again index 6, the first byte past the short header.
        /// </summary>
        public const int API_MSG_TYPE_EEPROM_PARAM_GET_INDEX_PARAM_VALUE = 6;

        /// <summary>
        /// Unlike the INDEX constants above, these are code values rather than byte positions;
        /// REAL_TIME_GRAPH is 7, the same number as API_MSG_TYPE_A2D_INDEX_A2D_READINGS, so mixing
        /// up the two kinds of constant compiles without any warning.
        /// </summary>
        public const int API_MSG_TYPE_REAL_TIME_GRAPH = 7;

        public const int API_MSG_TYPE_DEBUG_STR = 9;

        public const int API_MSG_TYPE_DEBUG_DATA = 10;

        /// <summary>
        /// Three consecutive codes, 30, 31 and 32 in decimal, declared as byte while the codes
        /// around them are int.
        /// </summary>
        public const byte API_MSG_TYPE_UART = 0x1E;
        public const byte API_MSG_TYPE_MOBILE_APPLICATION = 0x1F;
        public const byte API_MSG_TYPE_BLUETOOTH = 0x20;

        /// <summary>
        /// Fifteen, outside both the 7–10 block and the 30–32 block, so these codes do not form one
        /// continuous range.
        /// </summary>
        public const int API_MSG_TYPE_ROBOT_CONFIGURATION = 15;

        public const int OLD_BIT_TEST_SIZE = 8;

        /// <summary>
        /// The Byte type caps this value at 255; at 60, a timer counted in milliseconds needs 60 ×
        /// 1000 = 60000.
        /// </summary>
        public const Byte COMMUNICATION_CONNECTOR_KEEP_ALIVE_TIME = 60; // Send internal API everys X seconds to holde line

        public const int MAX_PORTS_SETTING_TO_SAVE = 5;

        #endregion

        #region Translate
        /// <summary>
        /// Keyed by TranslationRowType, a class that overrides neither Equals nor GetHashCode, so
        /// lookups compare references: a new row with the same Source_string and Controller_name is
        /// a different key and misses. Null until assigned elsewhere.
        /// </summary>
        public static Dictionary<GlobalVariables.TranslationRowType, string> Languages_dictionary;

        /// <summary>
        /// English is member 0 of LanguagesType, which is also the enum's default value, so an
        /// unset language variable anywhere reads as English.
        /// </summary>
        public static GlobalVariables.LanguagesType Selected_language = GlobalVariables.LanguagesType.English;

        /// <summary>
        /// Rows built when the type first initializes; each passes source text, a controller name
        /// and a width, and takes the constructor defaults for the rest: empty font strings, font
        /// size 0, Index −1 and Is_update false. The width lands in Max_witdh as a double; most
        /// rows pass 0 and a few pass values such as 90, 95, 153, 162 or 189. The list keeps
        /// declaration order, and the same controller name can occur in more than one row.
        /// </summary>
        public static List<TranslationRowType> New_translation_keys = new List<TranslationRowType>
        {
            new TranslationRowType("Current Station:", "current_station_label_translate", 0),
            new TranslationRowType("Choose machine", "choose_couchbase_server_label_translate", 0),
            new TranslationRowType("Links received", "comm_to_link_label_translate", 0),
            new TranslationRowType("No Comm", "no_comm_label_translate", 0),
            new TranslationRowType("No IMU Comm", "no_imu_comm_label_translate", 0),
            new TranslationRowType("Reset", "reset_label_translate", 0),
            new TranslationRowType("Csi2 Trans cfg  (count) :", "csi_2_trans_cfg_count_label_translate", 0),
            new TranslationRowType("Exit Charge Delegate Test", "exit_charge_delegate_test_label_translate", 0),
            new TranslationRowType("Robot Has To Enter Charging Station", "robot_has_to_enter_charging_station_label_translate", 0),
            new TranslationRowType("GSM Control", "gsm_control_label_translate", 0),
            new TranslationRowType("Read Version", "read_version_label_translate", 0),
            new TranslationRowType("Send Capabilities", "send_capabilities_label_translate", 0),
            new TranslationRowType("Get Network Registered", "get_network_registered_label_translate", 0),
            new TranslationRowType("Left Tilt Angle =", "left_tilt_angle_label_translate", 0),
            new TranslationRowType("Right Tilt Angle =", "right_tilt_angle_label_translate", 0),
            new TranslationRowType("Left Angle Increase", "col_used", 0),
            new TranslationRowType("Right Angle Increase", "errors_used", 0),
            new TranslationRowType("Left", "left_label_translate", 0),
            new TranslationRowType("Right", "right_label_translate", 0),
            new TranslationRowType("Trust  :", "tx_agc_trust_ctrl_label_translate", 0),
            new TranslationRowType("Dutycycle Power min :", "tx_agc_dutycycle_power_min_label_translate", 0),
            new TranslationRowType("Mux :", "tx_agc_mux_label_translate", 0),
            new TranslationRowType("Amplitude(0.5V) goal :", "tx_agc_amplitude_goal_label_translate", 0),
            new TranslationRowType("Delta Dutycycle Max:", "tx_agc_gain_control_dutycycle_delta_max_label_translate", 0),
            new TranslationRowType("Dutycycle Max :", "tx_agc_gain_control_dutycycle_max_label_translate", 0),
            new TranslationRowType("Iout(count)  :", "tx_agc_iout_label_translate", 0),
            new TranslationRowType("Relative Iout Change:", "tx_agc_rel_iout_change_label_translate", 0),
            new TranslationRowType("Dutycycle :", "tx_agc_dutycycle_label_translate", 0),
            new TranslationRowType("Skill :", "slope_skill_open_label_translate", 0),
            new TranslationRowType("Automatic Operation :", "skill_info_state_cur_label_translate", 0),
            new TranslationRowType("Drive :", "skill_cul_label_translate", 0),
            new TranslationRowType("Winch :", "skill_errors_label_translate", 0),
            new TranslationRowType("Checksum Error  :", "checksum_error_total_label_translate", 0),
            new TranslationRowType("Checksum Error  :", "checksum_error_saved_label_translate", 0),
            new TranslationRowType("Uart1 Framing Error", "uart_1_framing_error_label_translate", 0),
            new TranslationRowType("Uart1 Framing Errors Trans Begin/Restart", "uart_1_framing_error_trans_begin_label_translate", 0),
            new TranslationRowType("Uart1 Framing Errors Trans End/Pause", "uart_1_framing_error_trans_end_label_translate", 0),
            new TranslationRowType("Wires Connected", "wires_connected_label_translate", 0),
            new TranslationRowType("Wires Disconnected", "wires_disconnected_label_translate", 0),
            new TranslationRowType("Wire Connection Check Failures", "wire_connection_check_fail_label_translate", 0),
            new TranslationRowType("Internal Wire Connection Check Failures", "internal_wire_connection_check_fail_label_translate", 0),
            new TranslationRowType("Wire Cables Swapped", "wire_cables_swapped_label_translate", 0),
            new TranslationRowType("Radio Dither Enable When Mow Off", "radio_dither_enable_when_mow_off_label_translate", 0),
            new TranslationRowType("Command", "command_label_translate", 0),
            new TranslationRowType("Command Parameter", "command_parameter_label_translate", 0),
            new TranslationRowType("Battery", "battery_label_translate", 0),
            new TranslationRowType("Battery Voltage", "battery_voltage_label_translate", 0),
            new TranslationRowType("Battery Low Trigger Level", "battery_low_trigger_level_label_translate", 0),
            new TranslationRowType("Battery Gtu Dynamic Trigger Level", "battery_gtu_dynamic_trigger_level_label_translate", 0),
            new TranslationRowType("Battery Ac Power State", "battery_ac_power_state_label_translate", 153),
            new TranslationRowType("Battery Capacity", "battery_capacity_label_translate", 0),
            new TranslationRowType("Battery Module", "battery_module_label_translate", 0),
            new TranslationRowType("Battery Status", "battery_status_label_translate", 0),
            new TranslationRowType("Discharge Rate", "drain_rate_label_translate", 95),
            new TranslationRowType("Battery Temperature", "battery_temperature_label_translate", 0),
            new TranslationRowType("PowerBank Temperature", "power_bank_temperature_label_translate", 0),
            new TranslationRowType("Free Roam End Flag", "free_roam_end_flag_label_translate", 0),
            new TranslationRowType("Start Time", "start_time_label_translate", 0),
            new TranslationRowType("Goal Area", "goal_area_label_translate", 0),
            new TranslationRowType("Heart Beat Grs", "heart_beat_grs_label_translate", 0),
            new TranslationRowType("Heart Beat Doc", "heart_beat_doc_label_translate", 0),
            new TranslationRowType("Heart Beat Imu", "heart_beat_imu_label_translate", 0),
            new TranslationRowType("Fast Uart Tilt Msg Fail Count", "fast_uart_tilt_msg_fail_count_label_translate", 0),
            new TranslationRowType("Tilt Angle Fail Count", "tilt_angle_fail_count_label_translate", 0),
            new TranslationRowType("Charge Delegate Enue", "charge_delegate_enue_label_translate", 0),
            new TranslationRowType("False Detect Enue", "false_detect_enue_label_translate", 0),
            new TranslationRowType("DS Skill Open Enue", "ds_skill_open_enue_label_translate", 0),
            new TranslationRowType("Auto Slope Skill Open Enue", "auto_slope_skill_open_enue_label_translate", 0),
            new TranslationRowType("High Balance Efficiency Enue", "high_balance_efficiency_enue_label_translate", 0),
            new TranslationRowType("Blade Test Time Seconds", "blade_test_time_seconds_label_translate", 0),
            new TranslationRowType("Blade Test Battery Drain Rate", "blade_test_battery_drain_rate_label_translate", 0),
            new TranslationRowType("Mow Cycle Time Minutes", "mow_cycle_time_minutes_label_translate", 0),
            new TranslationRowType("Mow Cycle Battery Gain Rate", "mow_cycle_battery_gain_rate_label_translate", 0),
            new TranslationRowType("Blade Test Mode Enue", "blade_test_mode_enue_label_translate", 0),
            new TranslationRowType("Blade Test Min Battery  Level ", "blade_test_min_battery_level_label_translate", 0),
            new TranslationRowType("Blade Test Rum Hours From Mow", "blade_test_run_hours_from_mow_label_translate", 0),
            new TranslationRowType("Blade Test Run Hours From Charge", "blade_test_run_hours_from_charge_label_translate", 0),
            new TranslationRowType("Blade Test Run Hours From Blade Test", "blade_test_run_hours_from_blade_test_label_translate", 0),
            new TranslationRowType("Blade Test Charge Rate Max", "blade_test_charge_rate_max_label_translate", 0),
            new TranslationRowType("Blade Test Try To Charge Rate", "blade_test_try_to_charge_rate_label_translate", 0),
            new TranslationRowType("Blade Test Min Duty Cycle", "blade_test_min_duty_cycle_label_translate", 0),
            new TranslationRowType("Mow Cycle Info Battery Rate", "mow_cycle_info_battery_rate_label_translate", 0),
            new TranslationRowType("Initial", "initial_label_translate", 0),
            new TranslationRowType("Idle", "idle_label_translate", 0),
            new TranslationRowType("before charging to allow battery testing", "before_charging_to_allow_battery_testing_label_translate", 162),
            new TranslationRowType("Maintenance Charging", "maintenance_charging_label_translate", 0),
            new TranslationRowType("Maintenance Charging at the limit of 23 Hours and 59 minutes", "maintenance_charging_at_the_limit_of_23_hours_and_59_minutes_label_translate", 189),
            new TranslationRowType("Force Auto", "force_auto_label_translate", 0),
            new TranslationRowType("Ds Skill Open", "ds_skill_open_label_translate", 0),
            new TranslationRowType("Headlights", "headlights_label_translate", 0),
            new TranslationRowType("DS Skill Open Begin/Restart", "ds_skill_open_skill_status_online_begin_label_translate", 0),
            new TranslationRowType("Slope Skill Open Begin/Restart", "slope_skill_open_skill_status_online_begin_label_translate", 0),
            new TranslationRowType("DS Skill Open End/Pause", "ds_skill_open_skill_status_online_end_label_translate", 0),
            new TranslationRowType("Slope Skill Open End/Pause", "slope_skill_open_skill_status_online_end_label_translate", 0),
            new TranslationRowType("Drive Enable", "drive_enable_label_translate", 0),
            new TranslationRowType("Collision Avoidance Enable", "collision_avoidance_enable_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Enable", "grass_anti_trap_enable_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Robot Accelerate", "grass_anti_trap_robot_accelerate_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Mow Accelerate", "grass_anti_trap_mow_accelerate_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Mow Stall", "grass_anti_trap_mow_stall_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Mow Stall End", "grass_anti_trap_mow_stall_end_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Mow Motor Timeout", "grass_anti_trap_mow_motor_timeout_label_translate", 0),
            new TranslationRowType("Grass Height Fail", "grass_height_fail_label_translate", 0),
            new TranslationRowType("Grass Height Fail Generated", "grass_height_fail_generated_label_translate", 0),
            new TranslationRowType("Grass Height Fail Trans", "grass_height_fail_trans_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Period In Out Of Mow", "grass_anti_trap_period_in_out_of_mow_label_translate", 0),
            new TranslationRowType("Grass Anti Trap End Drive Forward", "grass_anti_trap_end_drive_forward_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Pause Time", "grass_anti_trap_pause_time_label_translate", 0),
            new TranslationRowType("Grass Anti Trap IS Enable", "grass_anti_trap_is_enable_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Ud Enable", "grass_anti_trap_ud_enable_label_translate", 0),
            new TranslationRowType("Grass Anti Trap IS Z Thr", "grass_anti_trap_is_z_thr_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Ud Trans Range", "grass_anti_trap_ud_trans_range_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Ud Trans Index", "grass_anti_trap_ud_trans_index_label_translate", 0),
            new TranslationRowType("Grass Anti Trap IS Accelerate", "grass_anti_trap_is_accelerate_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Speed", "grass_anti_trap_speed_label_translate", 0),
            new TranslationRowType("Grass Anti Trap Turn Circle", "grass_anti_trap_turn_circle_label_translate", 0),
            new TranslationRowType("False Detect Accelerate Changed", "false_detect_accelerate_changed_label_translate", 0),
            new TranslationRowType("False Detect Accelerate", "false_detect_accelerate_label_translate", 0),
            new TranslationRowType("Hill Stall Motor Current", "false_detect_motor_current_label_translate", 0),
            new TranslationRowType("CSI Off Up Down Direction Change Enable", "csi_off_up_down_direction_change_enable_label_translate", 0),
            new TranslationRowType("Drive Left Motor Reached Maximum Still Require", "drive_left_motor_reached_maximum_still_require_label_translate", 0),
            new TranslationRowType("Drive Right Motor Reached Maximum Still Require", "drive_right_motor_reached_maximum_still_require_label_translate", 0),
            new TranslationRowType("Narrow Passage Enable Multiplied", "narrow_passage_enable_multiplied_label_translate", 0),
            new TranslationRowType("Narrow Wire Between Wires All", "narrow_wire_between_wires_all_label_translate", 0),
            new TranslationRowType("Narrow Wire Between Wires Potential", "narrow_wire_between_wires_potential_label_translate", 0),
            new TranslationRowType("Narrow Wire Between Wires Kick Out", "narrow_wire_between_wires_kick_out_label_translate", 0),
            new TranslationRowType("Narrow Wire Between Wires Kick Times", "narrow_wire_between_wires_kick_times_label_translate", 0),
            new TranslationRowType("Narrow Wire Between Wires lift", "narrow_wire_between_wires_lift_label_translate", 0),
            new TranslationRowType("Path Found Enable Multiplied", "path_found_enable_multiplied_label_translate", 0),
            new TranslationRowType("Found Left Path", "found_left_path_label_translate", 0),
            new TranslationRowType("Statistic DS Odometer State", "statistic_ds_odometer_state_label_translate", 0),
            new TranslationRowType("Centertap Mcu Reset Enable", "centertap_mcu_reset_enable_label_translate", 0),
            new TranslationRowType("Last Survey Compassya Back", "last_survey_west_label_translate", 0),
            new TranslationRowType("Survey Odo Back Enable", "survey_odo_west_enable_label_translate", 0),
            new TranslationRowType("Survey Odometer", "survey_odometer_label_translate", 0),
            new TranslationRowType("Survey Odo To Ds", "survey_odo_to_ds_label_translate", 0),
            new TranslationRowType("Survey Enable", "survey_enable_label_translate", 0),
            new TranslationRowType("Survey Odo Gauss", "survey_odo_gauss_label_translate", 0),
            new TranslationRowType("Survey-West Compassya", "survey_west_label_translate", 0),
            new TranslationRowType("Mow Battery History", "mow_battery_history_label_translate", 0),
            new TranslationRowType("Charge Battery History", "charge_battery_history_label_translate", 0),
            new TranslationRowType("Power Save Period", "power_save_period_label_translate", 0),
            new TranslationRowType("Power Save Stage:", "power_save_state_label_translate", 0),
            new TranslationRowType("Power Save Period History", "power_save_period_history_label_translate", 0),
            new TranslationRowType("Battery Zero", "battery_zero_label_translate", 0),
            new TranslationRowType("High Temperature Switch", "high_temperature_switch_label_translate", 0),
            new TranslationRowType("Once At Low Battery in mow", "once_at_low_battery_in_mow_label_translate", 0),
            new TranslationRowType("Preven Charging Start Mow Status", "preven_charging_start_mow_status_label_translate", 0),
            new TranslationRowType("After Tg On", "after_tg_on_label_translate", 162),
            new TranslationRowType("Before Charge 2 Entering Ds Started", "before_charge_2_entering_ds_started_label_translate", 162),
            new TranslationRowType("Power Save Status Changed To Off Idle", "power_save_status_changed_to_off_idle_label_translate", 0),
            new TranslationRowType("Rtc Change Significantly", "rtc_change_significantly_label_translate", 0),
            new TranslationRowType("After Date Changed", "after_date_changed_label_translate", 0),
            new TranslationRowType("Minimal Charging Started", "minimal_charging_started_label_translate", 0),
            new TranslationRowType("Success once", "success_once_label_translate", 0),
            new TranslationRowType("Need More Charge At Bat Full", "need_more_charge_at_bat_full_label_translate", 0),
            new TranslationRowType("Battery Zero Checked Once", "battery_zero_checked_once_label_translate", 0),
            new TranslationRowType("Power Save Changed", "power_save_changed_label_translate", 0),
            new TranslationRowType("Forced Charge After Cold Rtc", "forced_charge_after_cold_rtc_label_translate", 0),
            new TranslationRowType("Charge Driver Enable", "charge_driver_enable_label_translate", 0),
            new TranslationRowType("Battery Diagnose Charge Timeout", "battery_diagnose_charge_timeout_label_translate", 0),
            new TranslationRowType("Charge Delegate Skill Choose", "charge_delegate_skill_choose_label_translate", 0),
            new TranslationRowType("Charge Test Filter Time Sec", "charge_test_filter_time_sec_label_translate", 0),
            new TranslationRowType("Debug Info History D21", "debug_info_history_d23_label_translate", 0),
            new TranslationRowType("In Mow Time Since Last Drive", "in_mow_time_since_last_drive_label_translate", 0),
            new TranslationRowType("Charge Connector Not Closed", "charge_connector_not_closed_label_translate", 0),
            new TranslationRowType("Good Leaving Params Available", "good_leaving_params_Available_label_translate", 0),
            new TranslationRowType("Good Leaving Department Params Available", "good_leaving_department_params_Available_label_translate", 0),
            new TranslationRowType("Charge Delegate State", "charge_delegate_state_label_translate", 0),
            new TranslationRowType("Charge Ready", "charge_ready_label_translate", 0),
            new TranslationRowType("Charge Delegate Test Count", "charge_test_delegate_count_label_translate", 0),
            new TranslationRowType("Charge Success", "charge_success_label_translate", 0),
            new TranslationRowType("Charge Success Count", "charge_success_count_label_translate", 0),
            new TranslationRowType("Wake Up During Charging", "wake_up_during_charging_label_translate", 0),
            new TranslationRowType("Charge While Sleep Count", "charge_while_sleep_count_label_translate", 0),
            new TranslationRowType("Sample Record Error Delegate Map", "sample_record_error_delegate_map_label_translate", 0),
            new TranslationRowType("Sample Record Feature", "sample_record_feature_label_translate", 0),
            new TranslationRowType("Position Regulation Enable", "position_regulation_enable_label_translate", 0),
            new TranslationRowType("Granular Tilt Acc Enable", "granular_tilt_acc_enable_label_translate", 0),
            new TranslationRowType("Hard Safety Skill Open Enable", "hard_safety_skill_open_enable_label_translate", 0),
            new TranslationRowType("Extract Flatting Skill Open Enable", "extract_flatting_skill_open_enable_label_translate", 0),
            new TranslationRowType("Extra Sample And Convergence Enable", "extra_sample_and_convergence_enable_label_translate", 0),
            new TranslationRowType("Matrix Enable", "matrix_enable_label_translate", 0),
            new TranslationRowType("Acceleration Drive Stall", "should_record_cycle_acceleration_drive_stall_label_translate", 90),
            new TranslationRowType("Specify Curr Drive Stall", "configured_cycle_specify_current_drive_stall_label_translate", 90),
            new TranslationRowType("Ignore Drive Stall", "configured_cycle_ignore_drive_stall_label_translate", 90),
            new TranslationRowType("Acceleration Failure", "configured_cycle_acceleration_failure_label_translate", 90),
            new TranslationRowType("Aligning Skill Open Enable", "ds_collision_rule_time_pass_label_translate", 0),
            new TranslationRowType("And None", "ds_approach_line_limita_translate", 102),
            new TranslationRowType("Gate", "gate_label_translate", 0),
            new TranslationRowType("There", "there_label_translate", 0),
            new TranslationRowType("Monitor Firmware Version", "monitor_firmware_version_label_translate", 0),
            new TranslationRowType("Monitor Boot Revision", "monitor_boot_revision_label_translate", 0),
            new TranslationRowType("Control Firmware Version", "control_firmware_version_label_translate", 0),
            new TranslationRowType("Control Operating System Version", "control_operating_system_version_label_translate", 0),
            new TranslationRowType("Firmware Version", "firmware_version_label_translate", 0),
            new TranslationRowType("Source", "source_label_translate", 0),
            new TranslationRowType("Time Track", "time_track_label_translate", 0),
            new TranslationRowType("Layer", "layer_label_translate", 0),
            new TranslationRowType("Mow", "mow_label_translate", 0),
            new TranslationRowType("Wire", "wire_label_translate", 0),
            new TranslationRowType("Count", "count_label_translate", 0),
            new TranslationRowType("Bitmap 0", "bitmap_0_label_translate", 0),
            new TranslationRowType("Bitmap 1", "bitmap_1_label_translate", 0),
            new TranslationRowType("Valid Testing Wire Count", "valid_testing_wire_count_label_translate", 0),
            new TranslationRowType("Send Navigation Data", "send_navigation_data_label_translate", 0),
            new TranslationRowType("Reply Count", "reply_count_label_translate", 0),
            new TranslationRowType("Start Edge Angle", "start_edge_angle_label_translate", 0),
            new TranslationRowType("End Edge Reason", "end_edge_reason_label_translate", 0),
            new TranslationRowType("Type", "type_label_translate", 0),
            new TranslationRowType("Code", "code_label_translate", 0),
            new TranslationRowType("Completion Angle", "completion_angle_label_translate", 0),
            new TranslationRowType("Goal Lines", "goal_lines_label_translate", 0),
            new TranslationRowType("Estimated Lines", "estimated_lines_label_translate", 0),
            new TranslationRowType("Battery", "battery_graph_label_translate", 0),
            new TranslationRowType("Battery Tg", "battery_tg_label_translate", 0),
            new TranslationRowType("Battery Gtu", "battery_gtu_label_translate", 0),
            new TranslationRowType("Battery Low Full", "battery_low_full_label_translate", 0),
            new TranslationRowType("Battery Dynamic Gtu", "battery_dynamic_gtu_label_translate", 0),
            new TranslationRowType("Battery Low", "battery_low_label_translate", 0),
            new TranslationRowType("Left Wheel Count", "left_wheel_count_label_translate", 0),
            new TranslationRowType("Right Wheel Count", "right_wheel_count_label_translate", 0),
            new TranslationRowType("L R Wheel Percent", "l_r_wheel_percent_label_translate", 0),
            new TranslationRowType("Target Percent", "target_percent_label_translate", 0),
            new TranslationRowType("Departure Area Angle", "departure_area_angle_label_translate", 0),
            new TranslationRowType("Arrival Wire Angle", "arrival_wire_angle_label_translate", 0),
            new TranslationRowType("Departure Steer Angle", "departure_steer_angle_label_translate", 0),
            new TranslationRowType("Arrival Steer Angle", "arrival_steer_angle_label_translate", 0),
            new TranslationRowType("Arrival Finish Angle", "arrival_finish_angle_label_translate", 0),
            new TranslationRowType("Bumper Other Press Direct", "bumper_other_press_direct_label_translate", 0),
            new TranslationRowType("Lift Hmi Short Press", "lift_hmi_short_press_label_translate", 0),
            new TranslationRowType("Lift Hmi Long Press", "lift_hmi_long_press_label_translate", 0),
            new TranslationRowType("Lift Hmi Long Release", "lift_hmi_long_release_label_translate", 0),
            new TranslationRowType("Current EVENT", "event_label_translate", 0),
            new TranslationRowType("State", "skill_state_label_translate", 0),
            new TranslationRowType("Sub State", "skill_sub_state_label_translate", 0),
            new TranslationRowType("Progress Ratio", "progress_ratio_label_translate", 0),
            new TranslationRowType("Wire Height ONLY SP", "wire_height_only_sp_label_translate", 0),
            new TranslationRowType("Tunning Wire Satisfied Numbers", "tunning_wire_satisfied_numbers_label_translate", 0),
            new TranslationRowType("Wire Height Tunning Count End Reason", "wire_height_tunning_count_end_reason_label_translate", 0),
            new TranslationRowType("Wire Height Course Only", "wire_height_course_only_label_translate", 0),
            new TranslationRowType("Boot Loader", "boot_loader_label_translate", 0),
            new TranslationRowType("Source Wire Cont", "source_wire_cont_label_translate", 0),
            new TranslationRowType("Half Scan Angle Default", "half_scan_angle_default_label_translate", 0),
            new TranslationRowType("Match Point CMP", "match_point_cmp_label_translate", 0),
            new TranslationRowType("Area CMP", "area_cmp_label_translate", 0),
            new TranslationRowType("Ds Id", "ds_id_label_translate", 0),
            new TranslationRowType("New Ds Id", "new_ds_id_label_translate", 0),
            new TranslationRowType("Match Point Update Times", "match_point_update_times_label_translate", 0),
            new TranslationRowType("Scan Instruction Angle", "scan_instruction_angle_label_translate", 0),
            new TranslationRowType("Accepted Changes to Ds Experiences", "accepted_changes_to_ds_experiences_log_label_translate", 0),
            new TranslationRowType("Ds Recovery Count", "ds_recovery_count_left_label_translate", 0),
            new TranslationRowType("Ds State", "ds_state_label_translate", 0),
            new TranslationRowType("Ds During", "ds_during_max_sec_label_translate", 0),
            new TranslationRowType("Ds Edge", "ds_edge_label_translate", 0),
            new TranslationRowType("Ds Switch", "ds_switch_label_translate", 0),
            new TranslationRowType("Ds Iso", "ds_iso_label_translate", 0),
            new TranslationRowType("Ds Collision", "ds_collision_label_translate", 0),
            new TranslationRowType("Ds Turn", "ds_turn_label_translate", 0),
            new TranslationRowType("Ds Cut", "ds_cut_label_translate", 0),
            new TranslationRowType("Ds Disable", "ds_disable_label_translate", 0),
            new TranslationRowType("Ds Wrong Area", "ds_wrong_area_label_translate", 0),
            new TranslationRowType("Ds Lift", "ds_lift_label_translate", 0),
            new TranslationRowType("Ds Approach", "ds_approach_label_translate", 0),
            new TranslationRowType("DS Collision Fail Distance", "ds_collision_fail_distance_label_translate", 0),
            new TranslationRowType("Ds Open Fail Distance", "ds_open_fail_distance_label_translate", 0),
            new TranslationRowType("Ds Distance", "ds_distance_label_translate", 0),
            new TranslationRowType("Ds Result", "ds_result_label_translate", 0),
            new TranslationRowType("Ds Track Type", "ds_track_type_label_translate", 0),
            new TranslationRowType("Ds End Type", "ds_end_type_label_translate", 0),
            new TranslationRowType("DS End Info", "ds_end_info_label_translate", 0),
            new TranslationRowType("Goal", "skill_info_label_translate", 0),
            new TranslationRowType("DS Skill Open Status", "ds_skill_open_skill_status_label_translate", 0),
            new TranslationRowType("Slope Skill Open Status", "slope_skill_open_skill_status_label_translate", 0),
            new TranslationRowType("Ds Skill Open", "ds_skill_open_update_label_translate", 0),
            new TranslationRowType("Ds Skill Open Statistic", "ds_skill_open_statistic_label_translate", 0),
            new TranslationRowType("Ds Skill Open Diff Last", "ds_skill_open_diff_from_last_statistic_label_translate", 0),
            new TranslationRowType("Ds Skill Open Count Update", "ds_skill_open_count_update_label_translate", 0),
            new TranslationRowType("Set by User", "ds_approach_line_limitb_translate", 94),
            new TranslationRowType("Automatically Changed DS Software", "automatically_changed_ds_software_label_translate", 0),
            new TranslationRowType("Angle Shortcut Distance", "angle_shortcut_distance_label_translate", 0),
            new TranslationRowType("Location Type", "location_type_label_translate", 0),
            new TranslationRowType("Last DS Search ID", "last_ds_search_id_label_translate", 0),
            new TranslationRowType("Last DS Leaving Distance", "last_ds_leaving_distance_label_translate", 0),
            new TranslationRowType("Leaving Angle Result", "leaving_angle_result_label_translate", 0),
            new TranslationRowType("Leaving Signal Quality", "leaving_signal_quality_label_translate", 0),
            new TranslationRowType("Last Leaving Type", "last_leaving_type_label_translate", 0),
            new TranslationRowType("DS Result Time To Reach", "ds_result_time_to_reach_label_translate", 0),
            new TranslationRowType("Leaving Traveled Distance", "leaving_traveled_distance_label_translate", 0),
            new TranslationRowType("DS Leaving Type", "ds_leaving_type_label_translate", 0),
            new TranslationRowType("Success Count After Failure", "success_count_after_failure_label_translate", 0),
            new TranslationRowType("End Type", "end_type_label_translate", 0),
            new TranslationRowType("Try End Type", "try_end_type_label_translate", 0),
            new TranslationRowType("Not Smart Failure", "not_smart_failure_label_translate", 0),
            new TranslationRowType("Motion Failure Recovery", "motion_failure_recovery_label_translate", 0),
            new TranslationRowType("First Track Type", "first_track_type_label_translate", 0),
            new TranslationRowType("Direction", "direction_label_translate", 0),
            new TranslationRowType("Max Angle", "max_angle_label_translate", 0),
            new TranslationRowType("Tilt Direction", "tilt_direction_label_translate", 0),
            new TranslationRowType("Max Pitch Angle", "max_pitch_angle_label_translate", 0),
            new TranslationRowType("DS Survey Box Init Ret", "ds_survey_box_init_ret_label_translate", 0),
            new TranslationRowType("DS Survey One Round", "ds_survey_one_round_label_translate", 0),
            new TranslationRowType("Wire Angle On Border", "wire_angle_on_border_label_translate", 0),
            new TranslationRowType("Way Select", "way_select_label_translate", 0),
            new TranslationRowType("DS Memory State", "ds_memory_state_label_translate", 0),
            new TranslationRowType("DS Memory Operation Success", "ds_memory_operations_success_label_translate", 0),
            new TranslationRowType("Leaving Area", "leaving_area_label_translate", 0),
            new TranslationRowType("Ds Candidate", "ds_candidate_label_translate", 0),
            new TranslationRowType("Left Box   Angle Regulation", "left_box_angle_regulation_label_translate", 0),
            new TranslationRowType("Right Box Min Angle", "right_box_min_angle_label_translate", 0),
            new TranslationRowType("Right Box Angle Regulation", "right_box_angle_regulation_label_translate", 0),
            new TranslationRowType("Ignore Saved DS", "ignore_saved_ds_label_translate", 0),
            new TranslationRowType("Ignore Saved Wire Height", "ignore_saved_wire_height_label_translate", 0),
            new TranslationRowType("Angle Speed    Factor", "angle_speed_factor_label_translate", 0),
            new TranslationRowType("Speed", "speed_label_translate", 0),
            new TranslationRowType("Steer", "steer_label_translate", 0),
            new TranslationRowType("Drive State", "drive_state_label_translate", 0),
            new TranslationRowType("Maintain Power", "maintain_power_label_translate", 0),
            new TranslationRowType("Power Level", "power_level_label_translate", 0),
            new TranslationRowType("Power State", "power_state_label_translate", 0),
            new TranslationRowType("Time Stamp", "time_stamp_label_translate", 0),
            new TranslationRowType("Gain", "gain_label_translate", 0),
            new TranslationRowType("Confidence", "confidence_label_translate", 0),
            new TranslationRowType("Zone Current", "zone_current_label_translate", 0),
            new TranslationRowType("Zone Need", "zone_need_label_translate", 0),
            new TranslationRowType("Zone Enable", "zone_enable_label_translate", 0),
            new TranslationRowType("Deviation", "deviation_label_translate", 0),
            new TranslationRowType("Secondary Markers Status", "secondary_makrs_status_label_translate", 0),
            new TranslationRowType("Secondary Markers Distance", "secondary_makrs_distance_label_translate", 0),
            new TranslationRowType("Primary Markers Status", "primary_makrs_status_label_translate", 0),
            new TranslationRowType("Kalman State", "kalman_state_label_translate", 0),
            new TranslationRowType("Highband Received", "highband_received_label_translate", 0),
            new TranslationRowType("Station ID", "station_id_label_translate", 0),
            new TranslationRowType("Last Beacon Location Mean", "last_beacon_location_mean_label_translate", 0),
            new TranslationRowType("Location Deviation", "location_deviation_label_translate", 0),
            new TranslationRowType("Deviation Improvement", "deviation_improvement_label_translate", 0),
            new TranslationRowType("Input Power Level", "input_power_level_label_translate", 0),
            new TranslationRowType("State", "module_state_label_translate", 0),
            new TranslationRowType("HoneyComb Match", "honeycomb_match_label_translate", 0),
            new TranslationRowType("Auto DS Auto Scan Match Max OverGto=0 QuitNoramlP", "ds_auto_scan_match_max_gto0_quit_normal_percent_label_translate", 0),
            new TranslationRowType("Auto DS With Edge", "ds_auto_with_edge_label_translate", 0),
            new TranslationRowType("Auto DS Gto=0 Rssi Deviation Condition Not Met Times", "ds_auto_gto0_rssi_deviation_condition_not_met_times_label_translate", 0),
            new TranslationRowType("Auto DSB RSSI Deviation From Moving AVG", "ds_auto_rssi_deviation_from_moving_avg_label_translate", 0),
            new TranslationRowType("Motion Failure Recovery", "motion_failure_recovery2_label_translate", 0),
            new TranslationRowType("DS Route", "ds_route_label_translate", 0),
            new TranslationRowType("Wire Condition", "wire_condition_label_translate", 0),
            new TranslationRowType("Wire Condition Time", "wire_condition_time_label_translate", 0),
            new TranslationRowType("Compassy Near West", "compasssy_near_west_label_translate", 0),
            new TranslationRowType("Compass Intervention", "compasss_intervention_label_translate", 0),
            new TranslationRowType("Keep Mow Space", "keep_mow_space_label_translate", 0),
            new TranslationRowType("Charge North Status", "charge_north_status_label_translate", 0),
            new TranslationRowType("Brown Out Info", "brown_out_info_label_translate", 0),
            new TranslationRowType("Start Off Mow Octant", "start_off_mow_octant_label_translate", 0),
            new TranslationRowType("Outside Counter", "outside_counter_label_translate", 0),
            new TranslationRowType("Survey West Time", "survey_west_time_label_translate", 0),
            new TranslationRowType("Off Mow Direction", "off_mow_direction_label_translate", 0),
            new TranslationRowType("Drive Recovery", "drive_recovery_label_translate", 0),
            new TranslationRowType("Times Motion Failure Recovery", "times_motion_failure_recovery_label_translate", 0),
            new TranslationRowType("Times Maximum Motion Failure Recovery", "times_maximum_motion_failure_recovery_label_translate", 0),
            new TranslationRowType("During Motion Failure Recovery", "during_motion_failure_recovery_label_translate", 0),
            new TranslationRowType("Charge Away Distance", "charge_away_distance_label_translate", 0),
            new TranslationRowType("Robot Parked In Ds From Mow History", "robot_parked_in_ds_from_mow_history_label_translate", 0),
            new TranslationRowType("Wire Crossing Left Start Index", "wire_crossing_left_start_index_label_translate", 0),
            new TranslationRowType("Wire Crossing Right Start Index", "wire_crossing_right_start_index_label_translate", 0),
            new TranslationRowType("Since Charge Time", "since_charge_time_label_translate", 0),
            new TranslationRowType("Charge Wire Test", "charge_wire_test_label_translate", 0),
            new TranslationRowType("Charge Scan Status", "charge_scan_status_label_translate", 0),
            new TranslationRowType("Start User Marker Enable", "start_user_marker_disable_label_translate", 0),
            new TranslationRowType("Normal Operatn History", "normal_operatn_history_label_translate", 0),
            new TranslationRowType("Charge Try Again State", "charge_try_again_state_label_translate", 0),
            new TranslationRowType("Distinction", "distinction_label_translate", 0),
            new TranslationRowType("Charge Strength", "charge_strength_label_translate", 0),
            new TranslationRowType("Current", "current_label_translate", 0),
            new TranslationRowType("Max", "max_label_translate", 0),
            new TranslationRowType("Ds PWM", "ds_pwm_label_translate", 0),
            new TranslationRowType("Distinction", "distinction2_label_translate", 0),
            new TranslationRowType("Ds Seen Transition", "ds_seen_transition_label_translate", 0),
            new TranslationRowType("Time No Ds Seen", "time_no_ds_seen_label_translate", 0),
            new TranslationRowType("Ds Save Request", "ds_save_request_label_translate", 0),
            new TranslationRowType("Encoder Break Size", "encoder_break_size_label_translate", 0),
            new TranslationRowType("Wire Crossing Type", "wire_crossing_type_label_translate", 0),
            new TranslationRowType("Elapsed Time From Mow End", "elapsed_time_from_mow_end_label_translate", 0),
            new TranslationRowType("DSB Line Score", "dsb_line_score_label_translate", 0),
            new TranslationRowType("Charge Entry", "charge_entry_label_translate", 0),
            new TranslationRowType("Max Difference", "max_difference_label_translate", 0),
            new TranslationRowType("Double Trouble Recovery", "double_trouble_recovery_label_translate", 0),
            new TranslationRowType("DS Strength", "ds_strength_label_translate", 0),
            new TranslationRowType("Wire Crossing State", "wire_crossing_state_label_translate", 0),
            new TranslationRowType("Secondary Angle170Plus", "secondary_angle_170plus_label_translate", 0),
            new TranslationRowType("RNF End Count", "rnf_close_count_label_translate", 0),
            new TranslationRowType("Time On wire", "time_on_wire_label_translate", 0),
            new TranslationRowType("Area After DS", "area_after_ds_label_translate", 0),
            new TranslationRowType("Confirmed Before Ds", "confirmed_before_ds_label_translate", 0),
            new TranslationRowType("Left or Right Turn", "left_or_right_turn_label_translate", 0),
            new TranslationRowType("Wire Crossing To Right", "wire_crossing_to_right_label_translate", 0),
            new TranslationRowType("Last Erosion Chg From Mow-End  Sec", "last_erosion_chg_from_mow_end_sec_label_translate", 0),
            new TranslationRowType("Be From Near Ds Erosion State", "be_from_near_ds_erosion_state_label_translate", 0),
            new TranslationRowType("Is Over Charge", "is_over_charge_label_translate", 0),
            new TranslationRowType("Last Track Type", "last_track_type_label_translate", 0),
            new TranslationRowType("Ignore Ds During After Wire Cross", "ignore_ds_during_after_wire_cross_label_translate", 0),
            new TranslationRowType("Ds Kill", "ds_kill_label_translate", 0),
            new TranslationRowType("Compass Intervent  Far From Ds", "compasss_intervent_far_from_ds_label_translate", 0),
            new TranslationRowType("Good Leaving Distance", "good_leaving_distance_label_translate", 0),
            new TranslationRowType("National Ds Fusion", "national_ds_fusion_label_translate", 0),
            new TranslationRowType("Global Rssi Threshold", "global_rssi_threshold_label_translate", 0),
            new TranslationRowType("Korea Robot", "korea_robot_label_translate", 0),
            new TranslationRowType("S Collision Analysis", "ds_ollision_analysis_label_translate", 0),
            new TranslationRowType("North Lost Correction Old", "north_lost_correction_old_label_translate", 0),
            new TranslationRowType("Marker Enable Bitmap", "marker_enable_bitmap_label_translate", 0),
            new TranslationRowType("Seen", "seen_label_translate", 0),
            new TranslationRowType("Signal Level", "signal_level_label_translate", 0),
            new TranslationRowType("Center Frequency", "center_frequency_label_translate", 0),
            new TranslationRowType("Success", "success_label_translate", 0),
            new TranslationRowType("Period", "period_label_translate", 0),
            new TranslationRowType("Disable Reason Bitmap", "disable_reason_bitmap_label_translate", 0),
            new TranslationRowType("Level In Mow", "level_in_mow_label_translate", 0),
            new TranslationRowType("Hunting Index", "hunting_index_label_translate", 0),
            new TranslationRowType("Marker Disable Bitmap", "marker_disable_bitmap_label_translate", 0),
            new TranslationRowType("Lock Status", "lock_status_label_translate", 0),
            new TranslationRowType("Record Confidence", "record_confidence_label_translate", 0),
            new TranslationRowType("Confidence Estimation", "confidence_estimation_label_translate", 0),
            new TranslationRowType("Internal State", "internal_state_label_translate", 0),
            new TranslationRowType("Defined", "defined_label_translate", 0),
            new TranslationRowType("Number in Use", "number_in_use_label_translate", 0),
            new TranslationRowType("Ds Apps Map Enable Default Zone", "ds_apps_map_enable_default_zone_label_translate", 0),
            new TranslationRowType("Distance to Wire", "distance_to_wire_label_translate", 0),
            new TranslationRowType("Returning", "returning_label_translate", 0),
            new TranslationRowType("No Power Counter", "no_power_count_label_translate", 0),
            new TranslationRowType("Power Goal Too Low", "power_goal_too_low_label_translate", 0),
            new TranslationRowType("Charge Fake Pass Abnormal State", "charge_fake_pass_abnormal_state_label_translate", 0),
            new TranslationRowType("Last  Exiting Area By Way", "last_exiting_area_by_way_label_translate", 0),
            new TranslationRowType("FLIP Count", "flip_count_label_translate", 0),
            new TranslationRowType("CSI Down Counter", "csi_down_counter_off_label_translate", 0),
            new TranslationRowType("Ds Way Use Fail Due Exiting Open Ds Way", "ds_way_use_fail_due_exiting_open_ds_way_label_translate", 0),
            new TranslationRowType("CSI Up Counter", "csi_up_counter_off_label_translate", 0),
            new TranslationRowType("Tilt Module Failure", "tilt_module_failure_label_translate", 0),
            new TranslationRowType("Phase Loss Disabled", "phase_loss_disabled_label_translate", 0),
            new TranslationRowType("Disable End Forward Monitor", "disable_end_forward_monitor_label_translate", 0),
            new TranslationRowType("Disable Distribution Separated Or Startup", "disable_distribusion_separated_or_startup_label_translate", 0),
            new TranslationRowType("DS Kill Low Rssi", "ds_kill_low_rssi_label_translate", 0),
            new TranslationRowType("Disable Ds Data Accel Decel", "disable_ds_data_accel_decel_label_translate", 0),
            new TranslationRowType("Forgot Ds After Turn", "forgot_ds_after_turn_label_translate", 0),
            new TranslationRowType("Follow GPS App Disabled", "follow_gps_app_disabled_label_translate", 0),
            new TranslationRowType("Use Distribution GTU Levels", "use_distribution_gtu_levels_label_translate", 0),
            new TranslationRowType("Close Without Locking Mode", "close_without_locking_mode_label_translate", 0),
            new TranslationRowType("Hill Pause", "hill_pause_label_translate", 0),
            new TranslationRowType("Walk In Env", "walk_in_env_label_translate", 0),
            new TranslationRowType("Throttling Level", "throttling_level_label_translate", 0),
            new TranslationRowType("Throttling Total Time", "throttling_total_time_label_translate", 0),
            new TranslationRowType("Drive Action", "drive_action_label_translate", 0),
            new TranslationRowType("Search Tail Count", "search_tail_count_label_translate", 0),
            new TranslationRowType("Search Head Count", "search_head_count_label_translate", 0),
            new TranslationRowType("Swap In Other Area", "swap_in_other_area_label_translate", 0),
            new TranslationRowType("Search Head State", "search_head_state_label_translate", 0),
            new TranslationRowType("Search Tail State", "search_tail_state_label_translate", 0),
            new TranslationRowType("Gain Improvement Force", "gain_improvement_force_label_translate", 0),
            new TranslationRowType("Gain Limit Status", "gain_limit_status_label_translate", 0),
            new TranslationRowType("Index", "index_label_translate", 0),
            new TranslationRowType("Direction Left", "direction_left_label_translate", 0),
            new TranslationRowType("Direction Forward", "direction_forward_label_translate", 0),
            new TranslationRowType("Ds Sub State", "ds_sub_state_label_translate", 0),
            new TranslationRowType("DS Angle Enable Phase1", "ds_angle_enable_phase_1_label_translate", 0),
            new TranslationRowType("DS Angle Enable Phase2", "ds_angle_enable_phase_2_label_translate", 0),
            new TranslationRowType("Euro Charge Flag", "euro_charge_flag_label_translate", 0),
            new TranslationRowType("Coordinate_Level", "coordinate_level_label_translate", 0),
            new TranslationRowType("Safety Gen", "safety_gen_label_translate", 0),
            new TranslationRowType("DS Robot State", "ds_robot_state_label_translate", 0),
            new TranslationRowType("Leaving Progress %", "progress_percent_label_translate", 0),
            new TranslationRowType("Distance Meter", "distance_meter_label_translate", 0),
            new TranslationRowType("DS Found", "ds_found_label_translate", 0),
            new TranslationRowType("Struggle Wire Done", "struggle_wire_done_label_translate", 0),
            new TranslationRowType("Euro Ds Odo", "euro_ds_odo_label_translate", 0),
            new TranslationRowType("Start Of Searching", "start_of_searching_label_translate", 0),
            new TranslationRowType("Confident Arrival", "confident_arrival_label_translate", 0),
            new TranslationRowType("Outside of Fence Reason", "outside_of_fence_reason_label_translate", 0),
            new TranslationRowType("Area Gps Bits", "area_gps_bits_label_translate", 0),
            new TranslationRowType("DS End Reason Detailed", "ds_end_reason_detailed_label_translate", 0),
            new TranslationRowType("Error Registers Map", "error_registers_map_label_translate", 0),
            new TranslationRowType("Wire Height", "wire_height_label_translate", 0),
            new TranslationRowType("Wire Height Source", "wire_height_source_label_translate", 0),
            new TranslationRowType("Near Wire Account", "near_wire_account_label_translate", 0),
            new TranslationRowType("Match Percent Counter", "match_percent_counter_label_translate", 0),
            new TranslationRowType("History", "history_label_translate", 0),
            new TranslationRowType("Missing Tunning Wire Satisfied", "missing_tunning_wire_satisfied_label_translate", 0),
            new TranslationRowType("Closed Because Temperature", "closed_because_temperature_label_translate", 0),
            new TranslationRowType("Detect Bridge", "detect_bridge_label_translate", 0),
            new TranslationRowType("Detect Island", "detect_island_label_translate", 0),
            new TranslationRowType("Away From DS Way", "away_from_ds_way_label_translate", 0),
            new TranslationRowType("Region History", "region_history_label_translate", 0),
            new TranslationRowType("Surface History", "surface_history_label_translate", 0),
            new TranslationRowType("Probability", "probability_label_translate", 0),
            new TranslationRowType("Effective On Region", "effective_on_region_label_translate", 0),
            new TranslationRowType("Effective On Surface", "effective_on_surface_label_translate", 0),
            new TranslationRowType("No Drive Watch Dog", "no_drive_watch_dog_label_translate", 0),
            new TranslationRowType("No Mow Watch Dog", "no_mow_watch_dog_label_translate", 0),
            new TranslationRowType("Real Time Goto Ref Use", "real_time_goto_ref_use_label_translate", 0),
            new TranslationRowType("Force Ref In History", "force_ref_in_history_label_translate", 0),
            new TranslationRowType("Gps Time After Survey", "gps_time_after_survey_label_translate", 0),
            new TranslationRowType("Way Success Opening Count", "way_success_opening_count_label_translate", 0),
            new TranslationRowType("Tilt Freeze Event State", "tilt_freeze_event_state_label_translate", 0),
            new TranslationRowType("Previous Drive Power Factor", "previous_drive_power_factor_label_translate", 0),
            new TranslationRowType("Target Angle", "target_angle_label_translate", 0),
            new TranslationRowType("Ds Euro Value", "ds_euro_value_label_translate", 0),
            new TranslationRowType("Euro User Condition", "euro_user_condition_label_translate", 0),
            new TranslationRowType("Euro User Plan", "euro_user_plan_label_translate", 0),
            new TranslationRowType("Ds Search Fail Counter", "ds_search_fail_counter_label_translate", 0),
            new TranslationRowType("Move from Cul", "drive_move_from_cul_label_translate", 0),
            new TranslationRowType("Robot Parked In Ds This Option", "robot_parked_in_ds_this_option_label_translate", 0),
            new TranslationRowType("Drive Schedule Param", "drive_schedule_param_label_translate", 0),
            new TranslationRowType("Goto Collision Avoidance State", "goto_collision_avoidance_state_label_translate", 0),
            new TranslationRowType("Goto Ds Distance", "goto_ds_distance_label_translate", 0),
            new TranslationRowType("Collision Avidance Event", "collision_avidance_event_label_translate", 0),
            new TranslationRowType("Variables Used", "variables_used_label_translate", 0),
            new TranslationRowType("Goto Zone State", "goto_zone_state_label_translate", 0),
            new TranslationRowType("Wire Crossing Test", "wire_crossing_test_label_translate", 0),
            new TranslationRowType("Forward US Sensor Value ", "forward_us_sensor_value_label_translate", 0),
            new TranslationRowType("Forward Full Time", "forward_full_time_label_translate", 0),
            new TranslationRowType("Drive Gps", "drive_gps_label_translate", 0),
            new TranslationRowType("Need More Charge At Bat Full", "need_more_charge_at_bat_full2_label_translate", 0),
            new TranslationRowType("Macro Tilt Weak Magnet Accumulation", "macro_tilt_weak_magnet_accumulation_label_translate", 0),
            new TranslationRowType("Macro Tilt Conclusion", "macro_tilt_conclusion_label_translate", 0),
            new TranslationRowType("Loco Type", "loco_type_label_translate", 0),
            new TranslationRowType("Second Spin Gps", "second_spin_gps_label_translate", 0),
            new TranslationRowType("Tilt Service History", "tilt_service_history_label_translate", 0),
            new TranslationRowType("Mow Surface", "mow_button_press_label_translate", 0),
            new TranslationRowType("Min Samples After Tilt", "min_samples_after_tilt_label_translate", 0),
            new TranslationRowType("Macro Tilt Sample", "macro_tilt_sample_label_translate", 0),
            new TranslationRowType("Bumper Hit", "bumper_hit_label_translate", 0),
            new TranslationRowType("Wire Routes Right", "wire_routes_right_label_translate", 0),
            new TranslationRowType("Previous Skill", "previous_skill_label_translate", 0),
            new TranslationRowType("Wire Routes Left", "wire_routes_left_label_translate", 0),
            new TranslationRowType("Plan Errors History", "plan_errors_history_label_translate", 0),
            new TranslationRowType("Slope Angle", "slope_angle_label_translate", 0),
            new TranslationRowType("Slope Direction", "slope_direction_label_translate", 0),
            new TranslationRowType("Z Direction", "z_direction_label_translate", 0),
            new TranslationRowType("Horizon Direction", "horizon_direction_label_translate", 0),
            new TranslationRowType("Turn Skill Function", "turn_skill_function_label_translate", 0),
            new TranslationRowType("Max History Angle0", "max_tilt_left_history_label_translate", 0),
            new TranslationRowType("Max History Angle1", "max_tilt_right_history_label_translate", 0),
            new TranslationRowType("Max History Angle2", "max_tilt_forward_history_label_translate", 0),
            new TranslationRowType("Area In Left Path", "area_call_label_translate", 0),
            new TranslationRowType("Need Rain Alert", "need_rain_alert_label_translate", 0),
            new TranslationRowType("Rain Sensor", "rain_sensor_label_translate", 0),
            new TranslationRowType("Start Cut", "start_cut_label_translate", 0),
            new TranslationRowType("Error Status", "error_status_label_translate", 0),
            new TranslationRowType("Ambient Temperature", "ambient_temperature_label_translate", 0),
            new TranslationRowType("Survey Time", "survey_time_label_translate", 0),
            new TranslationRowType("Reason To Opening", "reason_to_opening_label_translate", 0),
            new TranslationRowType("Wire Invisible", "wire_invisible_label_translate", 0),
            new TranslationRowType("Too High Temperature In Info Mode", "too_high_temperature_in_info_mode_label_translate", 0),
            new TranslationRowType("Detect Rain", "detect_rain_label_translate", 0),
            new TranslationRowType("Area Count", "area_count_label_translate", 0),
            new TranslationRowType("Mow Duration", "mow_duration_label_translate", 0),
            new TranslationRowType("Startup Duration", "startup_duration_label_translate", 0),
            new TranslationRowType("Time Monitoring", "time_monitoring_label_translate", 0),
            new TranslationRowType("Slope Findings State", "slope_findings_state_label_translate", 0),
            new TranslationRowType("Turn Skill Enable Value", "turn_skill_enable_value_label_translate", 0),
            new TranslationRowType("Mower To Front Left", "mower_to_front_left_label_translate", 0),
            new TranslationRowType("Required Cut", "required_cut_label_translate", 0),
            new TranslationRowType("Was Full Battery", "was_full_battery_label_translate", 0),
            new TranslationRowType("DS End Phase", "ds_end_phase_label_translate", 0),
            new TranslationRowType("Size Survey Duration", "size_survey_duration_label_translate", 0),
            new TranslationRowType("Raining State", "raining_state_label_translate", 0),
            new TranslationRowType("DS Search Status Memory", "ds_search_status_memory_label_translate", 0),
            new TranslationRowType("Battery Cell 5V Was Fix Once", "battery_cell_5v_was_fix_once_label_translate", 0),
            new TranslationRowType("Wire Pair Phase Difference", "wire_pair_phase_difference_label_translate", 0),
            new TranslationRowType("Battery Soc Skill Level", "battery_soc_skill_level_label_translate", 0),
            new TranslationRowType("Bumper Collision Event", "bumper_collision_event_label_translate", 0),
            new TranslationRowType("Wire Pair Magnitude Ratio", "wire_pair_magnitude_ratio_label_translate", 0),
            new TranslationRowType("Wire Pair Phase1", "wire_pair_phase_1_label_translate", 0),
            new TranslationRowType("Wire Pair Phase2", "wire_pair_phase_2_label_translate", 0),
            new TranslationRowType("RF Activity", "rf_activity_label_translate", 0),
            new TranslationRowType("Left Tilt Counter", "left_tilt_counter_label_translate", 0),
            new TranslationRowType("Log Event Queue", "log_event_label_translate", 0),
            new TranslationRowType("Max Ds Colisoin Distance", "max_ds_colisoin_distance_label_translate", 0),
            new TranslationRowType("Odo Left Case", "odo_left_case_label_translate", 0),
            new TranslationRowType("Odo Right Case", "odo_right_case_label_translate", 0),
            new TranslationRowType("Odo Back Case", "odo_back_case_label_translate", 0),
            new TranslationRowType("Max Escape From Stall Try", "max_escape_from_stall_try_label_translate", 0),
            new TranslationRowType("Drive Time Method", "drive_time_method_label_translate", 0),
            new TranslationRowType("Odo Left Point", "odo_left_point_label_translate", 0),
            new TranslationRowType("Odo Right Point", "odo_right_point_label_translate", 0),
            new TranslationRowType("Odo Back Point", "odo_back_point_label_translate", 0),
            new TranslationRowType("Unless Bumper Presses", "unless_bumper_presses_label_translate", 0),
            new TranslationRowType("Unless Once Ds Catch", "unless_once_ds_catch_label_translate", 0),
            new TranslationRowType("Turn Speed Error", "turn_speed_error_label_translate", 0),
            new TranslationRowType("Skill Open Going To Zone", "skill_open_going_to_zone_label_translate", 0),
            new TranslationRowType("Success From Persistent", "success_from_persistent_label_translate", 0),
            new TranslationRowType("Drive After Tilt", "drive_after_tilt_label_translate", 0),
            new TranslationRowType("Velocity Wheel Encoder", "velocity_wheel_encoder_label_translate", 0),
            new TranslationRowType("Datetime Changed", "datetime_changed_label_translate", 0),
            new TranslationRowType("Tilt More Once INC Max Tilt", "tilt_more_once_inc_max_tilt_label_translate", 0),
            new TranslationRowType("Enqueue Failure", "enqueue_failure_label_translate", 0),
            new TranslationRowType("Motor State", "motor_state_label_translate", 0),
            new TranslationRowType("Motor Stall Cath", "motor_stall_cath_label_translate", 0),
            new TranslationRowType("Velocity Gps", "velocity_gps_label_translate", 0),
            new TranslationRowType("Left Tilt", "left_tilt_label_translate", 0),
            new TranslationRowType("Reason To Exit Area", "reason_to_exit_area_label_translate", 0),
            new TranslationRowType("Gps Open Recently", "gps_open_recently_label_translate", 0),
            new TranslationRowType("Current Pass At Stall Point", "current_pass_at_stall_point_label_translate", 0),
            new TranslationRowType("Timed Out", "timed_out_label_translate", 0),
            new TranslationRowType("Mow Motor Start Cath", "mow_motor_start_cath_label_translate", 0),
            new TranslationRowType("Ds Search Gate", "ds_search_gate_label_translate", 0),
            new TranslationRowType("G Sensor Times Has Tilt", "g_sensor_times_has_tilt_label_translate", 0),
            new TranslationRowType("Reason To Enter Area", "reason_to_enter_area_label_translate", 0),
            new TranslationRowType("Mow Height", "mow_height_label_translate", 0),
            new TranslationRowType("Enqueue Failure Put Detail", "enqueue_failure_put_detail_label_translate", 0),
            new TranslationRowType("Backwards Post", "backwards_post_label_translate", 0),
            new TranslationRowType("Won Upper Angle At Stall", "won_upper_angle_at_stall_label_translate", 0),
            new TranslationRowType("Scan Match Few Candidates", "scan_match_few_candidates_label_translate", 0),
            new TranslationRowType("Day Total", "day_total_label_translate", 0),
            new TranslationRowType("Far Ds Searches Array", "far_ds_searches_array_label_translate", 0),
            new TranslationRowType("Ds Scan NRF Searches For Usage", "ds_scan_nrf_searches_for_usage_label_translate", 0),
            new TranslationRowType("Cost", "cost_label_translate", 0),
            new TranslationRowType("Price Per Time Unit", "price_per_time_unit_label_translate", 0),
            new TranslationRowType("Back From Emergency Landing In Point %", "back_from_emergency_landing_in_point_label_translate", 90),
            new TranslationRowType("Backwards", "backwards_label_translate", 0),
            new TranslationRowType("Current Pass At History Stall Point", "current_pass_within_history_stall_point_label_translate", 0),
            new TranslationRowType("Safety Gen Right", "safety_gen_right_label_translate", 0),
            new TranslationRowType("Euro North Left", "euro_north_left_label_translate", 0),
            new TranslationRowType("Euro North Right", "euro_north_right_label_translate", 0),
            new TranslationRowType("Charge From Sleep", "charge_from_sleep_label_translate", 0),
            new TranslationRowType("Wakeup During Charge", "wakeup_during_charge_label_translate", 0),
            new TranslationRowType("Sunrise Common", "sunrise_common_label_translate", 0),
            new TranslationRowType("Sunset Common", "sunset_common_label_translate", 0),
            new TranslationRowType("Sunrise Left", "sunrise_left_label_translate", 0),
            new TranslationRowType("Sunrise RIGHT", "sunrise_right_label_translate", 0),
            new TranslationRowType("Sunset Left", "sunset_left_label_translate", 0),
            new TranslationRowType("Sunset Right", "sunset_right_label_translate", 0),
            new TranslationRowType("Allowed Time To Wakeup", "allowed_time_to_wakeup_label_translate", 0),
            new TranslationRowType("Left Stall End", "left_stall_end_label_translate", 0),
            new TranslationRowType("Right Stall End", "right_stall_end_label_translate", 0),
            new TranslationRowType("Left Stall Hill", "left_stall_hill_label_translate", 0),
            new TranslationRowType("Right Stall Hill", "right_stall_hill_label_translate", 0),
            new TranslationRowType("Left Stall Met", "left_stall_met_label_translate", 0),
            new TranslationRowType("Right Stall Met", "right_stall_met_label_translate", 0),
            new TranslationRowType("Vbat Small Angle Ds Tilt Limit", "vbat_small_angle_ds_tilt_limit_label_translate", 0),
            new TranslationRowType("Drain From Start", "drain_from_start_label_translate", 0),
            new TranslationRowType("Ds Front Change To Rear", "ds_front_change_to_rear_label_translate", 0),
            new TranslationRowType("Ds Rear Change To Front", "ds_rear_change_to_front_label_translate", 0),
            new TranslationRowType("Head Change To Tail", "head_change_to_tail_label_translate", 0),
            new TranslationRowType("Tail Change To Head", "tail_change_to_head_label_translate", 0),
            new TranslationRowType("New North South West", "new_north_south_west", 0),
            new TranslationRowType("Current Station", "current_station_label_translate", 0),
            new TranslationRowType("Front", "front_label_translate", 0),
            new TranslationRowType("Rear", "rear_label_translate", 0),
            new TranslationRowType("Head", "head_label_translate", 0),
            new TranslationRowType("Tail", "tail_label_translate", 0),
            new TranslationRowType("Too High Temperature In Main Mode", "too_high_temperature_in_main_mode_label_translate", 0),
            new TranslationRowType("High Temperature In Super Mode", "high_temperature_in_main_mode_label_translate", 0),
            new TranslationRowType("Global Signal Threshold", "global_signal_threshold_label_translate", 0),
            new TranslationRowType("Global ADU Enable On EEPROM", "global_adu_enable_on_eeprom_label_translate", 0),
            new TranslationRowType("Zone Ratio Num", "zone_area_precentages_label_translate", 0),
            new TranslationRowType("Top Line Coordinate", "top_line_coordinate_label_translate", 0),
            new TranslationRowType("Secondary Match", "secondary_match_label_translate", 0),
            new TranslationRowType("Ele", "ele_label_translate", 0),
            new TranslationRowType("Deviation Degrees From North", "deviation_degrees_from_north_label_translate", 0),
            new TranslationRowType("Average Offset From North", "average_offset_from_north_label_translate", 0),
            new TranslationRowType("Area Size Clear", "area_size_clear_label_translate", 0),
            new TranslationRowType("Area Size Not OK", "area_size_not_ok_label_translate", 0),
            new TranslationRowType("Area Min Size Distance", "area_min_size_distance_label_translate", 0),
            new TranslationRowType("Area Width", "area_width_label_translate", 0),
            new TranslationRowType("Area Heigh", "area_heigh_label_translate", 0),
            new TranslationRowType("Area Size Zone Main", "area_size_zone_main_label_translate", 0),
            new TranslationRowType("Area  Size Redy", "area_size_redy_label_translate", 0),
            new TranslationRowType("Location North Kalman CalcVec Rssi", "location_north_kalman_calc_vec_rssi_label_translate", 0),
            new TranslationRowType("Rssi Threshold DS Search", "rssi_threshold_ds_search_label_translate", 0),
            new TranslationRowType("Gsm Fail Reason", "gsm_fail_reason_label_translate", 0),
            new TranslationRowType("Time Since successful GSM", "time_since_successful_gsm_label_translate", 0),
            new TranslationRowType("Escape from stall forward distance", "escape_from_stall_forward_distance", 0),
            new TranslationRowType("Odo Straight Right Wheel Miss Pulse", "odo_straight_right_wheel_pulse_genre_label_translate", 0),
            new TranslationRowType("Invert Signals", "invert_signals_label_translate", 0),
            new TranslationRowType("Mission", "mission_label_translate", 0),
            new TranslationRowType("Mow Departure State", "mow_departure_state_label_translate", 0),
            new TranslationRowType("Mow Departure Request Local", "mow_departure_request_local_label_translate", 0),
            new TranslationRowType("Mow Departure Request Global", "mow_departure_request_global_label_translate", 0),
            new TranslationRowType("Mow Departure Disable Reason", "mow_departure_disable_reason_label_translate", 0),
            new TranslationRowType("Post Request Place", "post_request_place_label_translate", 0),
            new TranslationRowType("Ignore Drive Stall", "ignore_drive_stall_label_translate", 0),
            new TranslationRowType("CSI Mow Session", "csi_mow_session_label_translate", 0),
            new TranslationRowType("GSM ERROR CODE", "gsm_error_code_label_translate", 0),
            new TranslationRowType("High Temperature Blade Test History", "high_temperature_blade_test_history_label_translate", 0),
            new TranslationRowType("Long Drive Charging", "long_drive_charging_label_translate", 0),
            new TranslationRowType("Keep Blade in Charge Count", "keep_in_blade_test_state_label_translate", 0),
            new TranslationRowType("Reason To Driverelieve Mow Count", "reason_to_driverelieve_mow_count_label_translate", 0),
            new TranslationRowType("Maximum Charging Time", "maximum_charging_time_label_translate", 0),
            new TranslationRowType("orientation Wire Height", "orientation_wire_height_label_translate", 0),
            new TranslationRowType("Survey With Ds", "survey_with_ds_label_translate", 0),
            new TranslationRowType("Way To Open Plus Ds Euro By Paths", "way_to_open_plus_ds_euro_bypaths_label_translate", 0),
            new TranslationRowType("Ds Open Plus", "ds_open_plus_label_translate", 0),
            new TranslationRowType("Disable Escape From Stall On Way", "disable_escape_from_stall_on_way_label_translate", 0),
            new TranslationRowType("ADU Enable Status", "adu_enable_status_label_translate", 0),
            new TranslationRowType("DS Memory Enable", "ds_memory_enable_label_translate", 0),
            new TranslationRowType("Wirep Scan Map Limit Start Distance From Ds", "wirep_scan_map_limit_start_distance_from_ds_label_translate", 0),
            new TranslationRowType("Position Used In Fusion", "position_used_in_fusion_label_translate", 0),
            new TranslationRowType("Localization Acceptable Fusion Deviation", "loacalization_acceptable_fusion_deviation_label_translate", 0),
            new TranslationRowType("Angle Perpendicular On Bitmap", "angle_perpendicular_on_bitmap_label_translate", 0),
            new TranslationRowType("Dynamic Angle Shortcut Enable", "dynamic_angle_shortcut_enable_label_translate", 0),
            new TranslationRowType("Convergence Allowed During Charge", "convergence_allowed_during_charge_label_translate", 0),
            new TranslationRowType("USB Battery Transfer", "usb_battery_transfer_label_translate", 0),
            new TranslationRowType("Plan End Final Testing Wire Percentage", "plan_end_final_testing_wire_percentage_label_translate", 0),
            new TranslationRowType("Krone", "krone_label_translate", 0),
            new TranslationRowType("Charging Front Entry", "charging_front_entry_label_translate", 0),
            new TranslationRowType("Day History", "day_history_label_translate", 0),
            new TranslationRowType("Candida Max History", "candida_max_history_label_translate", 0),
            new TranslationRowType("Mow After Charge Temperature Limit", "mow_after_charge_temperature_limit_label_translate", 0),
            new TranslationRowType("Mow Drive Temperature Limit", "mow_drive_temperature_limit_label_translate", 0),
            new TranslationRowType("Autonomous Skills Improvement Period", "autonomous_skills_improvement_period_label_translate", 0),
            new TranslationRowType("Autonomous Skills Learning Failure Count", "autonomous_skills_learning_failure_count_label_translate", 0),
            new TranslationRowType("Autonomous Skills Learning Success Count", "autonomous_skills_learning_success_count_label_translate", 0),
            new TranslationRowType("Autonomous Skills Learning Consecutive Success Count", "autonomous_skills_learning_consecutive_success_count_label_translate", 0),
            new TranslationRowType("Autonomous Skills Learning Attempts Left", "autonomous_skills_learning_attempts_left_label_translate", 0),
            new TranslationRowType("Safety Generator Algorithm", "safety_generator_algorithm_label_translate", 0),
            new TranslationRowType("Automatic Dock and Safe Entry and Exit Application Enable", "automatic_dock_and_safe_entry_and_exit_application_enable_label_translate", 0),
            new TranslationRowType("Turn to wire speed modifier active", "turn_to_wire_speed_modifier_active_label_translate", 0),
            new TranslationRowType("Invalid headlights on time", "invalid_headlights_on_time_label_translate", 0),
            new TranslationRowType("Invalid headlights off time", "invalid_headlights_off_time_label_translate", 0),
            new TranslationRowType("Status", "status_label_translate", 0),
            new TranslationRowType("DS far away", "ds_far_away_label_translate", 0),
            new TranslationRowType("Max speed enables", "max_speed_enables_label_translate", 0),
            new TranslationRowType("Fast forward distances", "fast_forward_distances_label_translate", 0),
            new TranslationRowType("Mow Event Level", "mow_event_level_label_translate", 0),
            new TranslationRowType("Level", "home_charge_level_label_translate", 0),
            new TranslationRowType("Density & Grass Detection", "density_grass_detection_label_translate", 0),
            new TranslationRowType("Area Density Sum", "area_density_sum_label_translate", 0),
            new TranslationRowType("Area Density Data count", "area_density_data_count_label_translate", 0),
            new TranslationRowType("Area Density", "area_density_label_translate", 0),
            new TranslationRowType("Density Check Index", "density_check_index_label_translate", 0),
            new TranslationRowType("Density Value", "density_value_label_translate", 0),
            new TranslationRowType("Grass Detection Enable", "grass_detection_enable_label_translate", 0),
            new TranslationRowType("Battery Cell Undervoltage Flags", "battery_cell_undervoltage_flags_label_translate", 0),
            new TranslationRowType("Slope Under Angle Change To True", "slope_under_angle_change_to_true_label_translate", 0),
            new TranslationRowType("Max Angle Events", "max_angle_events_label_translate", 0),
            new TranslationRowType("Red2 Configuration", "red_2_configuration_label_translate", 0),
            new TranslationRowType("USB State", "usb_state_label_translate", 0),
            new TranslationRowType("Blade Turning", "blade_turning_label_translate", 0),
            new TranslationRowType("Blade Session", "blade_session_label_translate", 0),
            new TranslationRowType("Tilt Angle Threshold Tunned", "tilt_angle_threshold_tunned_label_translate", 0),
            new TranslationRowType("Tilt Angle Adjustment Located", "tilt_angle_adjustment_located_label_translate", 0),
            new TranslationRowType("Blade Test Valid State Start", "blade_test_valid_state_start_label_translate", 0),
            new TranslationRowType("Blade Test Valid State End", "blade_test_valid_state_end_label_translate", 0),
            new TranslationRowType("Handle Counters", "handle_counters_label_translate", 0),
            new TranslationRowType("Primary Secondary Split Filter Time Sec", "primary_secondary_split_filter_time_sec_label_translate", 0),
            new TranslationRowType("Moving Window Size", "moving_window_size_label_translate", 0),
            new TranslationRowType("Events Filter Table", "events_filter_table_label_translate", 0),
            new TranslationRowType("Software Support Pre Alpha Or Dev2", "software_support_pre_alpha_or_dev_label_translate", 0),
            new TranslationRowType("DS safety level 0 mask", "ds_safety_level_0_mask_label_translate", 0),
            new TranslationRowType("DS safety level 1 mask", "ds_safety_level_1_mask_label_translate", 0),
            new TranslationRowType("Backward distance", "backward_distance_label_translate", 0),
            new TranslationRowType("Search in GPS", "Search_In_GPS_label_translate", 0),
            new TranslationRowType("Ibeacon connection valid time", "ibeacon_connection_valid_time_label_translate", 0),
            new TranslationRowType("Gsm connection valid time", "gsm_connection_valid_time_label_translate", 0),
            new TranslationRowType("Ibeacon battery good solution", "ibeacon_battery_good_solution_label_translate", 0),
            new TranslationRowType("Gsm battery good solution", "gsm_battery_good_solution_label_translate", 0),
            new TranslationRowType("Tilt data from to cut quality start time", "tilt_data_from_to_cut_quality_start_time_label_translate", 0),
            new TranslationRowType("Tilt data from to cut quality end time", "tilt_data_from_to_cut_quality_end_time_label_translate", 0),
            new TranslationRowType("App Control quality start time", "app_control_quality_start_time_label_translate", 0),
            new TranslationRowType("App Control quality end time", "app_control_quality_end_time_label_translate", 0),
            new TranslationRowType("Course record loglink control bypass", "course_record_loglink_control_bypass_label_translate", 0),
            new TranslationRowType("Washing Timeout", "washing_timeout_label_translate", 0),
            new TranslationRowType("Washing Time", "washing_time_label_translate", 0),
            new TranslationRowType("StaMS Max Time", "stams_max_time_label_translate", 0),
            new TranslationRowType("StaMS Min Time", "stams_min_time_label_translate", 0),
            new TranslationRowType("Inactive Hour", "inactive_hour_label_translate", 0),
            new TranslationRowType("Survey Future Events Enable", "survey_future_events_enable_label_translate", 0),
            new TranslationRowType("Gyro Drift No Charging", "gyro_drift_no_charging_label_translate", 0),
            new TranslationRowType("Debug Params", "debug_parameters_label_translate", 0),
            new TranslationRowType("Time Of Flying Initiator", "time_of_flying_initiator_label_translate", 0),
            new TranslationRowType("Time Of Flying Reflector", "time_of_flying_reflector_label_translate", 0),
            new TranslationRowType("Way Angle", "way_angle_label_translate", 0),
            new TranslationRowType("Path", "path_label_translate", 0),
            new TranslationRowType("Differential from Target", "differential_from_target_label_translate", 0),
            new TranslationRowType("Max Gyro Spin2", "max_gyro_spin_label_translate", 0),
            new TranslationRowType("Confidence Health Index Change", "confidence_health_index_change_label_translate", 0),
            new TranslationRowType("Backward To Ds Angle Enable", "backward_to_ds_angle_enable_label_translate", 0),
            new TranslationRowType("Target speed", "target_speed_label_translate", 0),
            new TranslationRowType("Current speed", "current_speed_label_translate", 0),
            new TranslationRowType("Pitch Tilt Angle (milli degrees)", "pitch_tilt_angle_millidegrees_label_translate", 0),
            new TranslationRowType("Vehicle speed", "vehicle_speed_label_translate", 0),
            new TranslationRowType("Gnu Courser S Imu Data", "gnu_courser_s_imu_data_label_translate", 0),
            new TranslationRowType("Gnu Courser S Dead Reckoning Data", "gnu_courser_s_dead_reckoning_data_label_translate", 0),
            new TranslationRowType("Gnu Courser S Bitmap", "gnu_courser_s_bitmap_label_translate", 0),
            new TranslationRowType("European Repetition Count", "european_repetition_count_label_translate", 0),
            new TranslationRowType("Safety State", "safety_state_label_translate", 0),
            new TranslationRowType("Safe DS End Condition", "safe_ds_end_condition_label_translate", 0),
            new TranslationRowType("Accumulated Distance Second Way", "accumulated_distance_second_way_label_translate", 0),
            new TranslationRowType("Accumulated Distance Inclination", "accumulated_distance_inclination_label_translate", 0),
            new TranslationRowType("Edge Tilt Degree", "edge_tilt_degree_label_translate", 0),
            new TranslationRowType("Max Consecutive Success Points After Microrepair", "max_consecutive_success_points_after_microrepair_label_translate", 0),
            new TranslationRowType("Micro Repair History", "micro_repair_history_label_translate", 0),
            new TranslationRowType("Max Times History", "max_times_history_label_translate", 0),
            new TranslationRowType("Wire End Bitmap", "wire_end_bitmap_label_translate", 0),
            new TranslationRowType("Magnet Scope Current History", "magnet_scope_current_history_label_translate", 0),
            new TranslationRowType("Magnet Scope Current", "magnet_scope_current_label_translate", 0),
            new TranslationRowType("New Ds State", "new_ds_state_label_translate", 0),
            new TranslationRowType("High Level User Delay Timeout", "high_level_user_delay_timeout_label_translate", 0),
            new TranslationRowType("Wireless Comm Drops Counter", "wireless_comm_drops_counter_label_translate", 0),
            new TranslationRowType("Lift Press Not Even", "lift_press_not_even_label_translate", 0),
            new TranslationRowType("Cut Notch", "cut_notch_label_translate", 0),
            new TranslationRowType("Distance X", "distance_x_label_translate", 0),
            new TranslationRowType("Distance Y", "distance_y_label_translate", 0),
            new TranslationRowType("Distance Before Noisy Gps", "distance_before_noisy_gps_label_translate", 0),
            new TranslationRowType("Travel Into Direction", "travel_into_direction_label_translate", 0),
            new TranslationRowType("History MIN Rssi", "history_min_rssi_label_translate", 0),
            new TranslationRowType("History MAX Rssi", "history_max_rssi_label_translate", 0),
            new TranslationRowType("Last State Duration", "last_state_duration_label_translate", 0),
            new TranslationRowType("Wire End Dip", "wire_end_dip_label_translate", 0),
            new TranslationRowType("Wire Borders Match Count", "wire_borders_match_count_label_translate", 0),
            new TranslationRowType("Evaluated Ds Position", "evaluated_ds_position_label_translate", 0),
            new TranslationRowType("Times Rule Used", "times_rule_used_label_translate", 0),
            new TranslationRowType("Microrepair Delta Value", "microrepair_delta_value_label_translate", 0),
            new TranslationRowType("Pos", "pos_label_translate", 0),
            new TranslationRowType("Daily Confidence Health Index Change", "daily_confidence_health_index_change_label_translate", 0),
            new TranslationRowType("Bat Discharge State", "bat_discharge_state_label_translate", 0),
            new TranslationRowType("OR-X Values", "or_x_values_label_translate", 0),
            new TranslationRowType("OR-Y Values", "or_y_values_label_translate", 0),
            new TranslationRowType("OR-Z Values", "or_z_values_label_translate", 0),
            new TranslationRowType("Geo Fence Opening", "geo_fence_opening_label_translate", 0),
            new TranslationRowType("OUT OF GEO FENCE", "out_of_geo_fence_label_translate", 0),
            new TranslationRowType("I am Left", "i_am_left_label_translate", 0),
            new TranslationRowType("I am Right", "i_am_right_label_translate", 0),
            new TranslationRowType("Odo Pulses Straight Line History", "odo_pulses_straight_line_history_label_translate", 0),
            new TranslationRowType("Turn State", "turn_state_label_translate", 0),
            new TranslationRowType("Turn Direction", "turn_direction_label_translate", 0),
            new TranslationRowType("Turn Rotation Required", "turn_rotation_required_label_translate", 0),
            new TranslationRowType("Turn Duration", "turn_duration_label_translate", 0),
            new TranslationRowType("Slope Frog Leap Situation", "slope_frog_leap_situation_label_translate", 0),
            new TranslationRowType("Do history record", "do_history_record_label_translate", 0),
            new TranslationRowType("DS eurodo algorithm", "ds_eurodo_algorithm_label_translate", 0),
            new TranslationRowType("Ds Collisions Log", "ds_collisions_log_label_translate", 0),
            new TranslationRowType("Success From Memory", "success_from_memory_label_translate", 0),
            new TranslationRowType("Success From Initiation", "success_from_initiation_label_translate", 0),
            new TranslationRowType("DS Confirmation", "ds_confirmation_label_translate", 0),
            new TranslationRowType("Updated DS while sustained scan match", "updated_ds_while_sustained_scan_match_label_translate", 0),
            new TranslationRowType("GeoFence m", "geo_fence_label_translate", 0),
            new TranslationRowType("Rs Id", "rs_id_label_translate", 0),
            new TranslationRowType("Rc Id", "rc_id_label_translate", 0),
            new TranslationRowType("Configuration", "configuration_label_translate", 0),
            new TranslationRowType("Enable/Disable", "enable_disable_label_translate", 0),
            new TranslationRowType("Enable, Gate Disable", "enable_gate_disable_label_translate", 0),
            new TranslationRowType("Enable, Wires Required", "enable_wires_required_label_translate", 0),
            new TranslationRowType("Activate", "activate_label_translate", 0),
            new TranslationRowType("Enable, Hard Switch", "enable_hard_switch_label_translate", 0),
            new TranslationRowType("Enable, for Collision Test Rule", "enable_for_collision_test_rule_label_translate", 0),
            new TranslationRowType("Allow DS Switch", "allow_ds_switch_label_translate", 0),
            new TranslationRowType("Enable DS Predication", "enable_ds_predication_label_translate", 0),
            new TranslationRowType("Disable, Get TailHead From Away", "disable_get_tail_head_from_away_label_translate", 0),
            new TranslationRowType("Keep Only DS Success", "Keep_only_ds_success_label_translate", 0),
            new TranslationRowType("Disable", "disable_label_translate", 0),
            new TranslationRowType("BLE Connection", "ble_connection_label_translate", 0),
            new TranslationRowType("Retries on Transaction Failure", "retries_on_transaction_failure_label_translate", 0),
            new TranslationRowType("Robot Messages Diff Time", "robot_messages_diff_time_label_translate", 0),
            new TranslationRowType("Cool Down Time", "cool_down_time_label_translate", 0),
            new TranslationRowType("Keep Alive Time", "keep_alive_time_label_translate", 0),
            new TranslationRowType("Trigger End Period", "trigger_end_period_label_translate", 0),
            new TranslationRowType("Eeprom String Id", "eeprom_string_id_label_translate", 0),
            new TranslationRowType("Stop Data Sampling", "stop_data_sampling_label_translate", 0),
            new TranslationRowType("Async Events Reply", "async_events_reply_label_translate", 0),
            new TranslationRowType("Long Test", "long_test_label_translate", 0),
            new TranslationRowType("DS Approach Line Limit", "ds_approach_line_limit_label_translate", 0),
            new TranslationRowType("Random Time", "random_time_label_translate", 0),
            new TranslationRowType("Marker Effort Max Time", "marker_effort_max_time_label_translate", 0),
            new TranslationRowType("GPS Effort Max Time", "gps_effort_max_time_label_translate", 0),
            new TranslationRowType("Failure Not Within GPS", "Failure_not_within_gps_label_translate", 0),
            new TranslationRowType("Open Itself DS Only", "open_itself_ds_only_label_translate", 0),
            new TranslationRowType("Max Distance In Search Mow", "max_distance_in_search_mow_label_translate", 0),
            new TranslationRowType("DS Search In Area", "ds_search_in_area_label_translate", 0),
            new TranslationRowType("Mow Surface Limitation", "mow_surface_limitation_label_translate", 0),
            new TranslationRowType("Gate Shifting Hysteresis Range", "gate_shifting_hysteresis_range_label_translate", 0),
            new TranslationRowType("Gate Shifting Hysteresis Index", "gate_shifting_hysteresis_index_label_translate", 0),
            new TranslationRowType("RSSI High Level Inc/Dec Threshold", "rssi_high_level_inc_dec_threshold_label_translate", 0),
            new TranslationRowType("EEPROM Configuration", "eeprom_configuration_label_translate", 0),
            new TranslationRowType("Alert On Charge Temperature", "alert_on_charge_temperature_label_translate", 0),
            new TranslationRowType("Min Drive to DS Start", "min_drive_to_ds_start_label_translate", 0),
            new TranslationRowType("TT Pull Range", "tt_pull_range_label_translate", 0),
            new TranslationRowType("Units", "units_label_translate", 0),
            new TranslationRowType("Transmit Power", "transmit_power_label_translate", 0),
            new TranslationRowType("Signal Treshold", "signal_treshold_label_translate", 0),
            new TranslationRowType("DS High Rssi From Mower", "ds_high_rssi_from_mower_label_translate", 0),
            new TranslationRowType("DS Close Rssi From Mower", "ds_close_rssi_from_mower_label_translate", 0),
            new TranslationRowType("DS Low Rssi From Marker", "ds_low_rssi_from_marker_label_translate", 0),
            new TranslationRowType("RND Log Level", "rnd_log_level_label_translate", 0),
            new TranslationRowType("Area Count Threshold", "area_count_threshold_label_translate", 0),
            new TranslationRowType("RSS Search Value Hysteresis Low", "rss_search_value_hysteresis_low_label_translate", 0),
            new TranslationRowType("RSS Search Deviation Hysteresis Low", "rss_search_deviation_hysteresis_low_label_translate", 0),
            new TranslationRowType("RSS Search Value Hysteresis High", "rss_search_value_hysteresis_high_label_translate", 0),
            new TranslationRowType("RSS Search Deviation Hysteresis High", "rss_search_deviation_hysteresis_high_label_translate", 0),
            new TranslationRowType("Min Incline To DS Open", "min_incline_to_ds_open_label_translate", 0),
            new TranslationRowType("Markers Enter Wait Time", "markers_enter_wait_time_label_translate", 0),
            new TranslationRowType("Mow Delta Time to Turn Back", "mow_delta_time_to_turn_back_label_translate", 0),
            new TranslationRowType("Implicit Tilt Degree", "implicit_tilt_degree_label_translate", 0),
            new TranslationRowType("Spread Safe Area", "spread_safe_area_label_translate", 0),
            new TranslationRowType("Danger Area Long", "danger_area_long_label_translate", 0),
            new TranslationRowType("Safe Area Long", "safe_area_long_label_translate", 0),
            new TranslationRowType("Transfer Interval Time", "transfer_interval_time_label_translate", 0),
            new TranslationRowType("Time To Run Away From DS Before Open", "time_to_run_away_from_ds_before_open_label_translate", 0),
            new TranslationRowType("Min Real Drive Before Open", "min_real_drive_before_open_label_translate", 0),
            new TranslationRowType("Search For DS Left", "search_for_ds_left_label_translate", 0),
            new TranslationRowType("Min Traveled To Gps Enable", "min_traveled_to_gps_enable_label_translate", 0),
            new TranslationRowType("Delta Left Right", "delta_left_right_label_translate", 0),
            new TranslationRowType("Rssi Threshold Mow Only", "rssi_threshold_mow_only_label_translate", 0),
            new TranslationRowType("Mow State Rssi Threshold Checking", "mow_state_rssi_threshold_checking_label_translate", 0),
            new TranslationRowType("Mow State Variables End", "mow_state_variables_end_label_translate", 0),
            new TranslationRowType("Charge State Variables Start", "charge_state_variables_start_label_translate", 0),
            new TranslationRowType("Charge Power On", "charge_power_on_label_translate", 0),
            new TranslationRowType("Charge Wait After End of Charge", "charge_wait_after_end_of_charge_label_translate", 0),
            new TranslationRowType("Charge Period For Pause Charge", "charge_period_for_pause_charge_label_translate", 0),
            new TranslationRowType("Pre Charge Time", "pre_charge_time_label_translate", 0),
            new TranslationRowType("Allowed Charge Current Over Voltage", "allowed_charge_current_over_voltage_label_translate", 0),
            new TranslationRowType("Min Charge Voltage In Test", "min_charge_voltage_in_test_label_translate", 0),
            new TranslationRowType("Test Min Max Voltage Against", "test_min_max_voltage_against_label_translate", 0),
            new TranslationRowType("Charge Case Check", "charge_case_check_label_translate", 0),
            new TranslationRowType("Charge Voltage Limit Status Change", "charge_voltage_limit_statys_change_status_label_translate", 0),
            new TranslationRowType("Connection Check Cycle Time", "connection_check_cycle_time_label_translate", 0),
            new TranslationRowType("Signal Max Average Delta", "signal_max_average_delta_label_translate", 0),
            new TranslationRowType("Pin 9 Signal Average High Th", "Pin_9_signal_average_high_th_label_translate", 0),
            new TranslationRowType("Charging Voltage", "charging_voltage_label_translate", 0),
            new TranslationRowType("Charge Connection Signal Counter", "charge_connection_signal_counter_label_translate", 0),
            new TranslationRowType("Charge Voltage Limit", "charge_voltage_limit_label_translate", 0),
            new TranslationRowType("Allowed Over Voltage Time", "allowed_over_voltage_time_label_translate", 0),
            new TranslationRowType("Total Allowed Over Voltage Time", "total_allowed_over_voltage_time_label_translate", 0),
            new TranslationRowType("Charge Extra Loops For Robot In DS Enable", "charge_extra_loops_for_robot_in_ds_enable_label_translate", 0),
            new TranslationRowType("Battery Current Pid", "battery_current_pid_label_translate", 0),
            new TranslationRowType("Allowed Battery Drain", "allowed_battery_drain_label_translate", 0),
            new TranslationRowType("DS Auto Failure Alert After", "ds_auto_failure_alert_after_label_translate", 0),
            new TranslationRowType("DS safety routings", "ds_safety_routings_label_translate", 0),
            new TranslationRowType("DS safety escape subdivide to D width", "ds_safety_escape_subdivide_to_d_width_label_translate", 0),
            new TranslationRowType("Aligning Edge color enable", "aligning_edge_color_enable_label_translate", 0),
            new TranslationRowType("Wire Height Show Reset Time", "wire_height_show_reset_time_label_translate", 0),
            new TranslationRowType("Matrix Maximum Charging Time", "matrix_maximum_charging_time_label_translate", 0),
            new TranslationRowType("Ignore Skill Open In Mow", "ignore_skill_open_in_mow_label_translate", 0),
            new TranslationRowType("Ambient Temperature pole 0 B0", "ambient_temperature_pole_0_b0_label_translate", 0),
            new TranslationRowType("Euro Ds Open End Distance", "euro_ds_open_end_distance_label_translate", 0),
            new TranslationRowType("Euro Ds Min Travel Leaving", "euro_ds_min_travel_leaving_label_translate", 0),
            new TranslationRowType("New Ds Behavior", "new_ds_behavior_label_translate", 0),
            new TranslationRowType("OverCurrent error", "over_current_error_label_translate", 0),
            new TranslationRowType("Correct wire swap", "correct_wire_swap_label_translate", 0),
            new TranslationRowType("Wire Angle Snap", "wire_angle_snap_label_translate", 0),
            new TranslationRowType("Opening Time in Failure", "opening_time_in_failure_label_translate", 0),
            new TranslationRowType("Markers Map Rssi activation", "markers_map_rssi_activation_label_translate", 0),
            new TranslationRowType("Wire height for good match", "wire_height_for_good_match_label_translate", 0),
            new TranslationRowType("Motion Failure Recovery", "motion_failure_recovery3_label_translate", 0),
            new TranslationRowType("Check Wire Cable Swap", "check_wire_cable_swap_label_translate", 0),
            new TranslationRowType("Show Wire Height", "show_wire_height_label_translate", 0),
            new TranslationRowType("Signal max ripple allowed", "signal_max_ripple_allowed_label_translate", 0),
            new TranslationRowType("Constant Tilt Tunning Trigger", "constant_tilt_tunning_trigger_label_translate", 0),
            new TranslationRowType("Turn Hurdle Angle", "turn_hurdle_angle_label_translate", 0),
            new TranslationRowType("Current Area", "current_area_label_translate", 0),
            new TranslationRowType("Bumper Counter", "bumper_counter_label_translate", 0),
            new TranslationRowType("Config Wrong", "config_wrong_label_translate", 0),
            new TranslationRowType("Drive Turn Offset", "drive_turn_offset_label_translate", 0),
            new TranslationRowType("Allowed Connection Loss", "allowed_connection_loss_label_translate", 0),
            new TranslationRowType("Bitmap Enable Single Extra Attempt", "bitmap_enable_single_extra_attempt_label_translate", 0),
            new TranslationRowType("Successful Wire Height Event", "successful_wire_height_event_label_translate", 0),
            new TranslationRowType("Last Tunned Wire Height", "last_tunned_wire_height_label_translate", 0),
            new TranslationRowType("Last Session Min Height", "last_session_min_height_label_translate", 0),
            new TranslationRowType("Handle State", "handle_state_label_translate", 0),
            new TranslationRowType("Wire Status Force Left Values", "wire_status_force_left_values_label_translate", 0),
            new TranslationRowType("Battery Discharge Rate", "battery_discharge_rate_label_translate", 0),
            new TranslationRowType("Zone Separated Enter", "zone_separated_enter_label_translate", 0),
            new TranslationRowType("US sensor", "us_sensor_label_translate", 0),
            new TranslationRowType("Drive Clutch is working", "drive_clutch_is_working_label_translate", 0),
            new TranslationRowType("Path Trigger Reason", "path_trigger_reason_label_translate", 0),
            new TranslationRowType("Max Charge Temperature", "max_charge_temperature_label_translate", 0),
            new TranslationRowType("Contact Quality Factor", "contact_quality_factor_label_translate", 0),
            new TranslationRowType("Bumper Collision", "bumper_collision_label_translate", 0),
            new TranslationRowType("US Counter", "us_counter_label_translate", 0),
            new TranslationRowType("Style", "style_label_translate", 0),
            new TranslationRowType("Rssi Average", "rssi_average_label_translate", 0),
            new TranslationRowType("DS position qua estimation", "ds_position_qua_estimation_label_translate", 0),
            new TranslationRowType("Deviation Allowed", "deviation_allowed_label_translate", 0),
            new TranslationRowType("Rssi Checking Threshold", "rssi_checking_threshold_label_translate", 0),
            new TranslationRowType("Entry Rssi Deviation", "entry_rssi_deviation_label_translate", 0),
            new TranslationRowType("DS Not Seen", "ds_not_seen_label_translate", 0),
            new TranslationRowType("Leaving Duration", "leaving_duration_label_translate", 0),
            new TranslationRowType("Use Prob Blobs", "use_prob_blobs_label_translate", 0),
            new TranslationRowType("US Sensor Off", "us_sensor_off_label_translate", 0),
            new TranslationRowType("Start Edge Color", "start_edge_color_label_translate", 0),
            new TranslationRowType("Edge Color Threshold", "edge_color_threshold_label_translate", 0),
            new TranslationRowType("Days Of Service", "days_of_service_label_translate", 0),
            new TranslationRowType("DS Movement Speed", "drive_speed_label_translate", 0),
            new TranslationRowType("Memory Id Reason to Wrong", "memory_id_reason_to_wrong_label_translate", 0),
            new TranslationRowType("Exist DS", "exist_ds_label_translate", 0),
            new TranslationRowType("Shortcut Method", "shortcut_method_label_translate", 0),
            new TranslationRowType("Failure Counter For Blocked Angle", "failure_counter_for_blocked_angle_label_translate", 0),
            new TranslationRowType("Back Up Current Threshold From Power Rate Coef", "back_up_current_threshold_from_power_rate_coef_label_translate", 0),
            new TranslationRowType("Rssi Injection", "rssi_injection_label_translate", 0),
            new TranslationRowType("Motor Current Tracking", "motor_current_tracking_label_translate", 0),
            new TranslationRowType("CSI Covered", "csi_covered_label_translate", 0),
            new TranslationRowType("System Error", "system_error_label_translate", 0),
            new TranslationRowType("Battery Cell Voltage", "battery_cell_voltage_label_translate", 0),
            new TranslationRowType("Drive Pid Signed Action p I D", "drive_pid_signed_action_p_i_d_label_translate", 0),
            new TranslationRowType("Walk In Detection", "walk_in_detection_label_translate", 0),
            new TranslationRowType("GPS Battery Conservation", "GPS_battery_conservation_skill_open_label_translate", 0),
            new TranslationRowType("Operation Mode", "operation_mode_label_translate", 0),
            new TranslationRowType("Exiting Open DS Way", "exiting_open_ds_way_label_translate", 0),
            new TranslationRowType("Zone History", "zone_history_label_translate", 0),
            new TranslationRowType("Start the originally planned drive", "start_the_originally_planned_drive_label_translate", 0),
            new TranslationRowType("Information ADU file status", "information_adu_file_status_label_translate", 0),
            new TranslationRowType("Ds Search Failures Counter", "ds_search_failures_counter_label_translate", 0),
            new TranslationRowType("Clutch Temperature", "clutch_temperature_label_translate", 0),
            new TranslationRowType("Option select", "option_select_label_translate", 0),
            new TranslationRowType("Options For Mow Surface", "options_for_mow_surface_label_translate", 0),
            new TranslationRowType("Mow Start SDWB/Last IRBD", "mow_start_od_wb_last_irbd_label_translate", 0),
            new TranslationRowType("Is limiting to 1 degree", "is_limiting_to_1_degrees_label_translate", 0),
            new TranslationRowType("Dvance to follow wire height", "dedvance_to_follow_wire_height_label_translate", 0),
            new TranslationRowType("Failure Along Work Cycle", "failure_along_work_cycle_label_translate", 0),
            new TranslationRowType("Main Operation", "main_operation_label_translate", 0),
            new TranslationRowType("Operation Status", "operation_status_label_translate", 0),
            new TranslationRowType("Operation Stop Reason", "operation_stop_reason_label_translate", 0),
            new TranslationRowType("Operation Stop Alert", "operation_stop_alert_label_translate", 0),
            new TranslationRowType("Stuck In A Trap", "stuck_in_a_trap_label_translate", 0),
            new TranslationRowType("Charge Scan", "charge_scan_label_translate", 0),
            new TranslationRowType("Zone Signal Injection History", "zone_signal_injection_history_label_translate", 0),
            new TranslationRowType("MACRO Tilt Status", "macro_tilt_status_label_translate", 0),
            new TranslationRowType("Deep Freeze", "deep_freeze_label_translate", 0),
            new TranslationRowType("No Ds Open Zone Cannot Mount", "no_ds_open_zone_cannot_mount_label_translate", 0),
            new TranslationRowType("Noise Activity", "noise_activity_label_translate", 0),
            new TranslationRowType("Gnu Courser S Surface Data", "gnu_courser_s_surface_data_label_translate", 0),
            new TranslationRowType("Gnu Courser S Processed Bitmap", "gnu_courser_s_processed_bitmap_label_translate", 0),
            new TranslationRowType("DS Area Had Period", "ds_area_had_period_label_translate", 0),
            new TranslationRowType("Victory of Referee", "victory_of_referee_label_translate", 0),
            new TranslationRowType("Error Code", "error_code_label_translate", 0),
            new TranslationRowType("Successful Wire Height Event", "successful_wire_height_event_label_translate", 0),
            new TranslationRowType("Last Tunned Wire Height", "last_tunned_wire_height_label_translate", 0),
            new TranslationRowType("Last Session Min Height", "last_session_min_height_label_translate", 0),
            new TranslationRowType("Handle State", "handle_state_label_translate", 0),
            new TranslationRowType("Wire Status Force Left Values", "wire_status_force_left_values_label_translate", 0),
            new TranslationRowType("Battery Discharge Rate", "battery_discharge_rate_label_translate", 0),
            new TranslationRowType("Zone Separated Enter", "zone_separated_enter_label_translate", 0),
            new TranslationRowType("US sensor", "us_sensor_label_translate", 0),
            new TranslationRowType("Drive Clutch is working", "drive_clutch_is_working_label_translate", 0),
            new TranslationRowType("Path Trigger Reason", "path_trigger_reason_label_translate", 0),
            new TranslationRowType("Max Charge Temperature", "max_charge_temperature_label_translate", 0),
            new TranslationRowType("Contact Quality Factor", "contact_quality_factor_label_translate", 0),
            new TranslationRowType("Bumper Collision", "bumper_collision_label_translate", 0),
            new TranslationRowType("US Counter", "us_counter_label_translate", 0),
            new TranslationRowType("Style", "style_label_translate", 0),
            new TranslationRowType("Rssi Average", "rssi_average_label_translate", 0),
            new TranslationRowType("DS position qua estimation", "ds_position_qua_estimation_label_translate", 0),
            new TranslationRowType("Deviation Allowed", "deviation_allowed_label_translate", 0),
            new TranslationRowType("Rssi Checking Threshold", "rssi_checking_threshold_label_translate", 0),
            new TranslationRowType("Entry Rssi Deviation", "entry_rssi_deviation_label_translate", 0),
            new TranslationRowType("DS Not Seen", "ds_not_seen_label_translate", 0),
            new TranslationRowType("Leaving Duration", "leaving_duration_label_translate", 0),
            new TranslationRowType("Use Prob Blobs", "use_prob_blobs_label_translate", 0),
            new TranslationRowType("US Sensor Off", "us_sensor_off_label_translate", 0),
            new TranslationRowType("Start Edge Color", "start_edge_color_label_translate", 0),
            new TranslationRowType("Edge Color Threshold", "edge_color_threshold_label_translate", 0),
            new TranslationRowType("Days Of Service", "days_of_service_label_translate", 0),
            new TranslationRowType("DS Movement Speed", "drive_speed_label_translate", 0),
            new TranslationRowType("Memory Id Reason to Wrong", "memory_id_reason_to_wrong_label_translate", 0),
            new TranslationRowType("Exist DS", "exist_ds_label_translate", 0),
            new TranslationRowType("Shortcut Method", "shortcut_method_label_translate", 0),
            new TranslationRowType("Failure Counter For Blocked Angle", "failure_counter_for_blocked_angle_label_translate", 0),
            new TranslationRowType("Back Up Current Threshold From Power Rate Coef", "back_up_current_threshold_from_power_rate_coef_label_translate", 0),
            new TranslationRowType("Rssi Injection", "rssi_injection_label_translate", 0),
            new TranslationRowType("Motor Current Tracking", "motor_current_tracking_label_translate", 0),
            new TranslationRowType("CSI Covered", "csi_covered_label_translate", 0),
            new TranslationRowType("System Error", "system_error_label_translate", 0),
            new TranslationRowType("Battery Cell Voltage", "battery_cell_voltage_label_translate", 0),
            new TranslationRowType("Drive Pid Signed Action p I D", "drive_pid_signed_action_p_i_d_label_translate", 0),
            new TranslationRowType("Walk In Detection", "walk_in_detection_label_translate", 0),
            new TranslationRowType("GPS Battery Conservation", "GPS_battery_conservation_skill_open_label_translate", 0),
            new TranslationRowType("Operation Mode", "operation_mode_label_translate", 0),
            new TranslationRowType("Exiting Open DS Way", "exiting_open_ds_way_label_translate", 0),
            new TranslationRowType("Zone History", "zone_history_label_translate", 0),
            new TranslationRowType("Start the originally planned drive", "start_the_originally_planned_drive_label_translate", 0),
            new TranslationRowType("Information ADU file status", "information_adu_file_status_label_translate", 0),
            new TranslationRowType("Ds Search Failures Counter", "ds_search_failures_counter_label_translate", 0),
            new TranslationRowType("Option select", "option_select_label_translate", 0),
            new TranslationRowType("Options For Mow Surface", "options_for_mow_surface_label_translate", 0),
            new TranslationRowType("Mow Start SDWB/Last IRBD", "mow_start_od_wb_last_irbd_label_translate", 0),
            new TranslationRowType("Is limiting to 1 degree", "is_limiting_to_1_degrees_label_translate", 0),
            new TranslationRowType("Dvance to follow wire height", "dedvance_to_follow_wire_height_label_translate", 0),
            new TranslationRowType("Failure Along Work Cycle", "failure_along_work_cycle_label_translate", 0),
            new TranslationRowType("Turn Around to IR Signals", "turn_around_to_ir_signals_label_translate", 0),
            new TranslationRowType("Solver Tests End Reason", "solver_tests_end_reason_label_translate", 0),
            new TranslationRowType("Clutch state", "clutch_state_label_translate", 0),
            new TranslationRowType("Outlinear", "outlinear_label_translate", 0),
            new TranslationRowType("Attempt Shortcut", "attempt_shortcut_label_translate", 0),
            new TranslationRowType("Times battery_voltage too low", "times_battery_voltage_too_low_label_translate", 0),
            new TranslationRowType("Limitation of speed increase s/m2", "limitation_of_speed_increase_sm_idle_label_translate", 0),
            new TranslationRowType("Rectilinear movement", "rectilinear_movement_label_translate", 0),
            new TranslationRowType("Clutch state", "clutch_state_label_translate", 0),
            new TranslationRowType("Outlinear", "Outlinear_label_translate", 0),
            new TranslationRowType("Clutch dir estimator", "clutch_dir_estimator_label_translate", 0),
            new TranslationRowType("Clutch dir learner", "clutch_dir_learner_label_translate", 0),
            new TranslationRowType("Times battery_voltage too low", "times_battery_voltage_too_low_label_translate", 0),
            new TranslationRowType("Limitation of speed increase s/m2", "limitation_of_speed_increase_sm_idle_label_translate", 0),
            new TranslationRowType("Rectilinear movement", "rectilinear_movement_label_translate", 0),
            new TranslationRowType("Clutch state", "clutch_state_label_translate", 0),
            new TranslationRowType("Outlinear", "Outlinear_label_translate", 0),
            new TranslationRowType("Clutch dir estimator", "clutch_dir_estimator_label_translate", 0),
            new TranslationRowType("Clutch dir learner", "clutch_dir_learner_label_translate", 0),
            new TranslationRowType("Times battery_voltage too low", "times_battery_voltage_too_low_label_translate", 0),
            new TranslationRowType("Limitation of speed increase s/m2", "limitation_of_speed_increase_sm_idle_label_translate", 0),
            new TranslationRowType("Rectilinear movement", "rectilinear_movement_label_translate", 0),
            new TranslationRowType("Clutch state", "clutch_state_label_translate", 0),
            new TranslationRowType("Outlinear", "Outlinear_label_translate", 0),
            new TranslationRowType("Clutch dir estimator", "clutch_dir_estimator_label_translate", 0),
            new TranslationRowType("Clutch dir learner", "clutch_dir_learner_label_translate", 0),
            new TranslationRowType("mow motor for 225 sec while mow surface set for 0", "mow_motor_for_225_sec_while_mow_surface_set_for_0_label_translate", 0),
            new TranslationRowType("Could not get history data", "could_not_get_history_data_label_translate", 0),
            new TranslationRowType("Error", "error_label_translate", 0),
            new TranslationRowType("Activity", "activity_label_translate", 0),
            new TranslationRowType("Max frog leap retries", "max_frog_leap_retries_label_translate", 0),
            new TranslationRowType("Frog leap Entrance fail", "frog_leap_entrance_fail_label_translate", 0),
            new TranslationRowType("Ignoring exiting case", "ignoring_exiting_case_label_translate", 0),
            new TranslationRowType("DSOS RSSI Dev Threshold on Open-DS", "dsos_rssi_dev_threshold_on_open_ds_label_translate", 0),
            new TranslationRowType("Max DSOS Time", "max_dsos_time_label_translate", 0),
            new TranslationRowType("Dbg", "dbg_label_translate", 0),
            new TranslationRowType("Noice activity", "noice_activity_label_translate", 0),
            new TranslationRowType("Margin Need Rain In Input State", "margin_need_rain_in_input_state_label_translate", 0),
            new TranslationRowType("Evacuating Open DS Way", "evacuating_open_ds_way_label_translate", 0),
            new TranslationRowType("Unexpected number of wires", "unexpected_number_of_wires_label_translate", 0),
            new TranslationRowType("Euro Ds Angle Seen", "euro_ds_angle_seen_label_translate", 0),
            new TranslationRowType("Big Noise Activity", "big_noise_activity_label_translate", 0),
            new TranslationRowType("Ds Recovery Counter", "ds_recovery_counter_label_translate", 0),
            new TranslationRowType("Way Name ", "way_name_label_translate", 0),
            new TranslationRowType("Way Share ", "way_share_label_translate", 0),
            new TranslationRowType("Way Name ", "way_name_label_translate", 0),
            new TranslationRowType("Way Share ", "way_share_label_translate", 0),
            new TranslationRowType("Battery Voltage Fix", "battery_voltage_fix_label_translate", 0),
            new TranslationRowType("TOF Distance", "tof_distance_label_translate", 0),
            new TranslationRowType("Last Drive Over Charge Protocol", "last_drive_over_charge_protocol_label_translate", 0),
            new TranslationRowType("Battery Cell Undervoltage Nominal Flags1,2,3", "battery_cell_undervoltage_nominal_flags1_2_3_label_translate", 0),
            new TranslationRowType("Gnu Courser S Rail Calc", "gnu_courser_s_rail_calc_label_translate", 0),
            new TranslationRowType("Gnu Courser S Correct Bitmap", "gnu_courser_s_correct_bitmap_label_translate", 0),
            new TranslationRowType("Max Number Of Stop Temperature Indications", "max_number_of_stop_temperature_indications_label_translate", 0),
            new TranslationRowType("Plan End Final Testing Min Search Area", "plan_end_final_testing_min_search_area_label_translate", 0),
            new TranslationRowType("Micro Repair Total Run Time", "micro_repair_total_run_time_label_translate", 0),
            new TranslationRowType("Outside of Geo Fence", "outside_of_geo_fence_label_translate", 0),
            new TranslationRowType("Tilt Freeze Event State", "tilt_freeze_event_state_label_translate", 0),
            new TranslationRowType("History Candidates", "history_candidates_label_translate", 0),
            new TranslationRowType("Robot In More Movement Than DS", "robot_in_more_movement_than_ds_label_translate", 0),
            new TranslationRowType("USB State", "usb_state_label_translate", 0),
            new TranslationRowType("Mow Disabled Due Safe Entry And Exit Activation", "mow_disabled_due_safe_entry_and_exit_activation_label_translate", 0),
            new TranslationRowType("Desired Wire Pair Selected", "desired_wire_pair_selected_label_translate", 0),
            new TranslationRowType("Ds Turn Angle", "ds_turn_angle_label_translate", 0),
            new TranslationRowType("High Mow Departure Threshold", "high_mow_Departure_threshold_label_translate", 0),
            new TranslationRowType("Plan End Final Testing Wire Percentage", "plan_end_final_testing_wire_percentage_label_translate", 0),
            new TranslationRowType("Debug Info History D13", "debug_info_history_d13_label_translate", 0),
            new TranslationRowType("Manual Retry", "manual_retry_label_translate", 0),
            new TranslationRowType("Advance to follow wire height", "advance_to_follow_wire_height_label_translate", 0),
            new TranslationRowType("Current Config", "current_config_label_translate", 0),
            new TranslationRowType("Current Battery Voltage", "current_battery_voltage_label_translate", 0),
            new TranslationRowType("Default Config", "default_config_label_translate", 0),
            new TranslationRowType("Default Battery Voltage", "default_battery_voltage_label_translate", 0),
            new TranslationRowType("Percent To Decrease Drain Rate", "percent_to_decrease_drain_rate_label_translate", 0),
            new TranslationRowType("Elapsed Minutes since last charge", "elapsed_minutes_since_last_charge_label_translate", 0),
            new TranslationRowType("Claim", "claim_label_translate", 0),
            new TranslationRowType("IMU Status", "imu_status_label_translate", 0),
            new TranslationRowType("Start Offset", "start_offset_label_translate", 0),
            new TranslationRowType("Direction To Offset", "direction_to_offset_label_translate", 0),
            new TranslationRowType("Substage", "substage_label_translate", 0),
            new TranslationRowType("Repair Mode", "repair_mode_label_translate", 0),
            new TranslationRowType("Compass Intervention2", "compass_intervention2_label_translate", 0),
            new TranslationRowType("Swan", "swan_label_translate", 0),
            new TranslationRowType("Min Value GTU Maximal", "min_value_gtu_maximal_label_translate", 0),
            new TranslationRowType("Days History", "days_history_label_translate", 0),
            new TranslationRowType("Twin Ds S Entry Points", "twin_ds_s_entry_points_label_translate", 0),
            new TranslationRowType("Differential From Target", "differential_from_target_label_translate", 0),
            new TranslationRowType("Confidence Level Near Ds", "confidence_level_near_ds_label_translate", 0),
            new TranslationRowType("New Ds Machine Father", "new_ds_machine_father_label_translate", 0),
            new TranslationRowType("Mission Status", "mission_status_left_feel_label_translate", 0),
            new TranslationRowType("Mission Status", "mission_status_right_feel_label_translate", 0),
            new TranslationRowType("Mission Status Remake Feel", "mission_status_remake_feel_label_translate", 0),
            new TranslationRowType("Error Status", "anomaly_error_status_label_translate", 0),
            new TranslationRowType("Mission Started", "mission_started_label_translate", 0),
            new TranslationRowType("Station Mission Ending Reason", "station_mission_ending_reason_label_translate", 0),
            new TranslationRowType("Map Area", "map_area_label_translate", 0),
            new TranslationRowType("Spiral Step Max Required", "spiral_step_max_required_label_translate", 0),
            new TranslationRowType("Gtu Overwrite", "gtu_overwrite_label_translate", 0),
            new TranslationRowType("Tilt Angles Max Reached", "tilt_angles_max_reached_label_translate", 0),
            new TranslationRowType("Battery Capacity History", "battery_capacity_history_label_translate", 0),
            new TranslationRowType("Cycles", "cycles_label_translate", 0),
            new TranslationRowType("Charge Test Attempts In Second Session", "charge_test_attempts_in_second_session_label_translate", 0),
            new TranslationRowType("Wire Curve Flags", "wire_curve_flags_label_translate", 0),
            new TranslationRowType("Wire End Offset ADC0", "wire_end_offset_adc0_label_translate", 0),
            new TranslationRowType("Wire End Offset ADC1", "wire_end_offset_adc1_label_translate", 0),
            new TranslationRowType("Wire End Middle", "wire_end_middle_label_translate", 0),
            new TranslationRowType("Closest Way Name", "closest_way_name_label_translate", 0),
            new TranslationRowType("Promised Angle Ds", "promised_angle_ds_label_translate", 0),
            new TranslationRowType("Mow End Reason", "mow_end_reason_label_translate", 0),
            new TranslationRowType("Areas Time Limit Bitmap", "areas_time_limit_bitmap_label_translate", 0),
            new TranslationRowType("Wire Angle Snap Changed", "wire_angle_snap_changed_label_translate", 0),
            new TranslationRowType("Wire Angle Snap Histogram", "wire_angle_snap_histogram_label_translate", 0),
            new TranslationRowType("Way Delayed by Outholding", "way_delayed_by_outholding_label_translate", 0),
            new TranslationRowType("Maximum data", "maximum_data_label_translate", 0),
            new TranslationRowType("Warning", "warning_label_translate", 0),
            new TranslationRowType("System Warning", "system_warning_label_translate", 0),
            new TranslationRowType("Voltage Code In EEPROM", "voltage_code_in_eeprom_label_translate", 0),
            new TranslationRowType("Voltage codes", "voltage_codes_label_translate", 0),
            new TranslationRowType("Battery History", "gps_battery_history_label_translate", 0),
            new TranslationRowType("Discharge Rate History", "gps_drain_rate_history_label_translate", 0),
            new TranslationRowType("Last Mow Duration", "last_mow_duration_label_translate", 0),
            new TranslationRowType("Supporting Vbat Only Number", "supporting_vbat_only_number_label_translate", 0),
            new TranslationRowType("Erosion Dynamic Region Type Stats", "erosion_dynamic_region_type_stats_label_translate", 0),
            new TranslationRowType("No Need Time Limit Areas Rise Mow Height", "no_need_time_limit_areas_rise_mow_height_label_translate", 0),
            new TranslationRowType("Elapsed Time From Last Drive", "erosion_elapsed_time_from_last_drive_label_translate", 0),
            new TranslationRowType("Applications Disable Number", "applications_disable_number_label_translate", 0),
            new TranslationRowType("Or-Y Values", "or_y_values_label_translate", 0),
            new TranslationRowType("Euro Ignore Sim", "euro_ignore_sim_label_translate", 0),
            new TranslationRowType("State machine", "state_machine_detail_status_label_translate", 0),
            new TranslationRowType("Mission End Reason", "mission_end_reason_label_translate", 0),
            new TranslationRowType("Obstacle Counter", "obstacle_counter_label_translate", 0),
            new TranslationRowType("USB Module IR Ping Result", "USB_Module_IR_Ping_Result_label_translate", 0),
            new TranslationRowType("Current Tilt Cases Decision", "current_tilt_cases_decision_label_translate", 0),
            new TranslationRowType("Force stop mow motor for sec", "Force_stop_mow_motor_for_sec_label_translate", 0),
            new TranslationRowType("Crow History", "crow_history_label_translate", 0),
            new TranslationRowType("Wire Pair Selected To Charge", "wire_pair_selected_to_charge_label_translate", 0),
            new TranslationRowType("Age gps estimation", "age_gps_estimation_label_translate", 0),
            new TranslationRowType("DS confirmation by request", "ds_confirmation_by_request_label_translate", 0),
            new TranslationRowType("DS survey box angle acceleration", "ds_survey_box_angle_acceleration_label_translate", 0),
            new TranslationRowType("Way download attempts", "way_download_attempts_label_translate", 0),
            new TranslationRowType("Way download failures", "way_download_failures_label_translate", 0),
            new TranslationRowType("Mow motor stuck", "mow_motor_stuck_label_translate", 0),
            new TranslationRowType("Compass intervent need_maintain", "compass_intervent_need_maintain_label_translate", 0),
            new TranslationRowType("Mow Service Status", "mow_service_status_label_translate", 0),
            new TranslationRowType("Density and Grass Detection Enable", "density_and_grass_detection_enable_label_translate", 0),
            new TranslationRowType("Density and Grass Area Density Sum", "density_and_grass_area_density_sum_label_translate", 0),
            new TranslationRowType("Density and Grass Detection Count", "density_and_grass_detection_count_label_translate", 0),
            new TranslationRowType("Too much grass to drive", "too_much_grass_to_drive_label_translate", 0),
            new TranslationRowType("Degrade in", "degrade_in_label_translate", 0),
            new TranslationRowType("Untilt Stuck Into Ds", "untilt_stuck_into_ds_label_translate", 0),
            new TranslationRowType("Move X", "move_x_label_translate", 0),
            new TranslationRowType("Move Y", "move_y_label_translate", 0),
            new TranslationRowType("Last Capacity Limited", "last_capacity_limited_label_translate", 0),
            new TranslationRowType("Current Candidate", "current_candidate_label_translate", 0),
            new TranslationRowType("Candidate History", "candidate_history_label_translate", 0),
            new TranslationRowType("Who is bigger", "who_is_bigger_label_translate", 0),
            new TranslationRowType("Point Of Distance", "point_of_distance_label_translate", 0),
            new TranslationRowType("Distance Begin Odo", "distance_begin_odo_label_translate", 0),
            new TranslationRowType("Last Escape From stall Try Policy", "last_escape_from_stall_try_policy_label_translate", 0),
            new TranslationRowType("Way Reference Distance", "way_reference_distance_label_translate", 0),
            new TranslationRowType("High Balance History", "high_balance_history_label_translate", 0),
            new TranslationRowType("Balance Efficiency Significantly Low", "balance_efficiency_significantly_low_label_translate", 0),
            new TranslationRowType("Angle version", "angle_version_label_translate", 0),
            new TranslationRowType("Way angle place", "way_angle_place_label_translate", 0),
            new TranslationRowType("Delta Y From Offset", "delta_y_from_offset_label_translate", 0),
            new TranslationRowType("Start Angle Second Way", "start_angle_second_way_label_translate", 0),
            new TranslationRowType("NRF connecting state", "nrf_connecting_state_label_translate", 0),
            new TranslationRowType("NRF saving state", "nrf_saving_state_label_translate", 0),
            new TranslationRowType("Params for double ds mode EURO", "params_for_double_ds_mode_euro_label_translate", 0),
            new TranslationRowType("Last GPS time to stop drive", "last_gps_time_to_stop_drive_label_translate", 0),
            new TranslationRowType("Stop frog drive time", "stop_frog_drive_time_label_translate", 0),
            new TranslationRowType("Euro ds end reason detailed", "euro_ds_end_reason_detailed_label_translate", 0),
            new TranslationRowType("Euro ds found way", "euro_ds_found_way_label_translate", 0),
            new TranslationRowType("Euro ds plan special	", "euro_ds_plan_special_label_translate", 0),
            new TranslationRowType("Tof normal time spent", "tof_normal_time_spent_label_translate", 0),
            new TranslationRowType("Agent result for double ds mode EURO", "agent_result_for_double_ds_mode_euro_label_translate", 0),
            new TranslationRowType("Output state", "output_state_label_translate", 0),
            new TranslationRowType("Ready for compare", "ready_for_compare_label_translate", 0),
            new TranslationRowType("Offset direction", "offset_direction_label_translate", 0),
            new TranslationRowType("Duration of touch state", "duration_of_touch_state_label_translate", 0),
            new TranslationRowType("Euro ds ready for wall ds way", "euro_ds_ready_for_wall_ds_way_label_translate", 0),
            new TranslationRowType("Euro ds ready for no wall ds way", "euro_ds_ready_for_no_wall_ds_way_label_translate", 0),
            new TranslationRowType("Virtial GPS area Score", "virtual_gps_area_score_label_translate", 0),
            new TranslationRowType("Min GPS area Score", "min_gps_area_score_label_translate", 0),
            new TranslationRowType("FAKE2 state", "fake_2_state_label_translate", 0),
            new TranslationRowType("Last AC state present time", "last_ac_state_present_time_label_translate", 0),
            new TranslationRowType("Last AC state print time", "last_ac_state_print_time_label_translate", 0),
            new TranslationRowType("DS is best choice", "ds_is_best_choice_label_translate", 0),
            new TranslationRowType("Inner Charge Loop", "inner_charge_loop_label_translate", 0),
            new TranslationRowType("Next time to update ac mask", "next_time_to_update_ac_mask_label_translate", 0),
            new TranslationRowType("Charge after tilt ", "charge_after_tilt_label_translate", 0),
            new TranslationRowType("Log event priority ", "log_event_priority_label_translate", 0),
            new TranslationRowType("Obstacle_curr_count ", "obstacle_current_count_label_translate", 0),
            new TranslationRowType("Obstacle_judge ", "obstacle_judge_label_translate", 0),
            new TranslationRowType("Obstacle_collision ", "obstacle_collision_label_translate", 0),
            new TranslationRowType("Obstacle_penatly ", "obstacle_penatly_label_translate", 0),
            new TranslationRowType("Wire frequency mask ", "wire_frequency_mask_label_translate", 0),
            new TranslationRowType("Wire frequency index ", "wire_frequency_index_label_translate", 0),
            new TranslationRowType("New DS Behavior", "new_ds_behavior_label_translate", 0),
            new TranslationRowType("Max DS Time", "max_ds_time_label_translate", 0),
            new TranslationRowType("Search RSSI histeresis", "Search_RSSI_histeresis_label_translate", 0),
            new TranslationRowType("DS RSSI Deviation Threshold", "DS_RSSI_Deviation_Threshold_label_translate", 0),
            new TranslationRowType("Max DS Overall Time", "Max_DS_Overall_Time_label_translate", 0),
            new TranslationRowType("Max Departure Distance", "Max_Departure_Distance_label_translate", 0),
            new TranslationRowType("colision distance", "colision_distance_label_translate", 0),
            new TranslationRowType("way parameter", "way_parameter_label_translate", 0),
            new TranslationRowType("DS channels mode", "Ds_channels_mode_label_translate", 0),
            new TranslationRowType("Max DS over time", "max_ds_over_time_label_translate", 0),
            new TranslationRowType("Max distance after colision", "max_distance_after_colision_label_translate", 0),
            new TranslationRowType("Invert frin dist from ds", "invert_ring_dist_from_ds_label_translate", 0),
            new TranslationRowType("Remote resistant code", "remote_resistant_code_label_translate", 0),
            new TranslationRowType("Offset for ds", "offset_for_ds_label_translate", 0),
            new TranslationRowType("Time from colision", "Time_from_colision_label_translate", 0),
            new TranslationRowType("Debug Lost", "debug_lost_label_translate", 0),
            new TranslationRowType("Turn Around Reason", "turn_around_reason_label_translate", 0),
            new TranslationRowType("Trap Counter", "trap_counter_label_translate", 0),
            new TranslationRowType("Escape From Trap State", "escape_from_trap_state_label_translate", 0),
            new TranslationRowType("Easy Turns Log", "easy_turns_log_label_translate", 0),
            new TranslationRowType("Concluded Trap Reg 0", "concluded_trap_reg_0_label_translate", 0),
            new TranslationRowType("Concluded Trap Reg 1", "concluded_trap_reg_1_label_translate", 0),
            new TranslationRowType("Concluded Trap Reg 2", "concluded_trap_reg_2_label_translate", 0),
            new TranslationRowType("Concluded Trap Reg 3", "concluded_trap_reg_3_label_translate", 0),
            new TranslationRowType("Head Mow Robot In", "head_mow_robot_in_label_translate", 0),
            new TranslationRowType("Hit Count", "tail_mow_wire_left_label_translate", 0),
            new TranslationRowType("Hit Match Percentage", "tail_mow_wire_right_label_translate", 0),
            new TranslationRowType("Path To Ds Invalid Reason", "path_to_ds_invalid_reason_label_translate", 0),
            new TranslationRowType("Dynamic Spot State", "dynamic_spot_state_label_translate", 0),
            new TranslationRowType("Dynamic Spot Latitude", "dynamic_spot_latitude_label_translate", 0),
            new TranslationRowType("Dynamic Spot Longitude", "dynamic_spot_longitude_label_translate", 0),
            new TranslationRowType("Defined Spot Latitude", "defined_spot_latitude_label_translate", 0),
            new TranslationRowType("Defined Spot Longitude", "defined_spot_longitude_label_translate", 0),
            new TranslationRowType("DS reference location", "ds_reference_location_label_translate", 0),
            new TranslationRowType("Tusk status", "tusk_status_label_translate", 0),
            new TranslationRowType("Tusk RSSI", "tusk_rssi_label_translate", 0),
            new TranslationRowType("Tusk confidence", "tusk_confidence_label_translate", 0),
            new TranslationRowType("Tusk SNR", "tusk_snr_label_translate", 0),
            new TranslationRowType("Tusk progress", "tusk_progress_label_translate", 0),
            new TranslationRowType("Tusk date time", "tusk_date_time_label_translate", 0),
            new TranslationRowType("Tusk timestamp", "tusk_timestamp_label_translate", 0),
            new TranslationRowType("Tusk dynamic leaving route", "tusk_dynamic_leaving_route_label_translate", 0),
            new TranslationRowType("Keep DS success", "keep_ds_success_label_translate", 0),
            new TranslationRowType("Dynamic Angle", "dynamic_angle_label_translate", 0),
            new TranslationRowType("Global coordinates", "global_coordinates_label_translate", 0),
            new TranslationRowType("Local coordinates", "local_coordinates_label_translate", 0),
            new TranslationRowType("Keep DS fail", "keep_ds_fail_label_translate", 0),
            new TranslationRowType("Bridge detection parameters", "bridge_detection_parameters_label_translate", 0),
            new TranslationRowType("Island detection parameters", "island_detection_parameters_label_translate", 0),
            new TranslationRowType("Visible lightsource number", "visible_lightsource_number_label_translate", 0),
            new TranslationRowType("Working time", "working_time_label_translate", 0),
            new TranslationRowType("Depature distance", "depature_distance_label_translate", 0),
            new TranslationRowType("Departure statistics count", "departure_statistics_count_label_translate", 0),
            new TranslationRowType("Distance to wire on return to DS", "distance_to_wire_on_return_to_ds_label_translate", 0),
            new TranslationRowType("Remote measured distance", "remote_measired_distance", 0),
            new TranslationRowType("Floor Count", "floor_count_label_translate", 0),
            new TranslationRowType("Correction algorithm", "correction_algorithm_label_translate", 0),
            new TranslationRowType("Number of wire ends until leaving", "number_of_wire_ends_until_leaving_label_translate", 0),
            new TranslationRowType("Measured hmi press duration", "measured_hmi_press_duration_label_translate", 0),
            new TranslationRowType("Wire Request Mask", "wire_request_mask_label_translate", 0),
            new TranslationRowType("Event Bitmap", "event_bitmap_label_translate", 0),
            new TranslationRowType("Hill stall data left (current)", "hill_stall_data_left_current_label_translate", 0),
            new TranslationRowType("Hill stall data right (current)", "hill_stall_data_right_current_label_translate", 0),
            new TranslationRowType("Hill stall data left (remaining ticks)", "hill_stall_data_left_remaining_ticks_label_translate", 0),
            new TranslationRowType("Hill stall data right (ticks)", "hill_stall_data_right_ticks_label_translate", 0),
            new TranslationRowType("Circling degrees", "circling_degrees_label_translate", 0),
            new TranslationRowType("Way Yaw Angle", "way_yaw_angle_label_translate", 0),
            new TranslationRowType("Departure max total wire ends", "departure_max_total_wire_ends_label_translate", 0),
            new TranslationRowType("Night mode interrupt count", "night_mode_interrupt_count_label_translate", 0),
            new TranslationRowType("Department distance from DS", "department_distance_from_ds_label_translate", 0),
            new TranslationRowType("Battery max charge current (?)", "battery_max_charge_current_label_translate", 0),
            new TranslationRowType("Mow history index", "mow_history_index_label_translate", 0),
            new TranslationRowType("Night mode enable","night_mode_enable_label_translate", 0),
            new TranslationRowType("Zigbee drone transmit interval", "zigbee_drone_transmit_interval_label_translate", 0),
            new TranslationRowType("Battery internal resistance", "battery_internal_resistance_label_translate", 0),
            new TranslationRowType("Battery temperature", "battery_temperature_label_translate", 0),
            new TranslationRowType("Night charge status", "night_charge_status_label_translate", 0),
            new TranslationRowType("Night charge interrupt count", "night_charge_interrupt_count_label_translate", 0),
            new TranslationRowType("Min recharge battery SOC", "min_recharge_battery_soc_label_translate", 0),
            new TranslationRowType("Min recharge battery SOC even", "min_recharge_battery_soc_even_label_translate", 0),
            new TranslationRowType("States", "states_label_translate", 0),
            new TranslationRowType("Battery CCA", "battery_cca_label_translate", 0),
            new TranslationRowType("Charge rate to battery", "charge_rate_to_battery_label_translate", 0),
            new TranslationRowType("High temperature status", "high_temperature_status_label_translate", 0),
            new TranslationRowType("High temperature threshold", "high_temperature_threshold_label_translate", 0),
            new TranslationRowType("The reason for the overvoltage", "the_reason_for_the_overvolatage_label_translate", 0)

        };

        #endregion

        #region Robot states

        /// <summary>
        /// Configuration numbers 3 and 4, named for RS and RC; they are not RobotType values, where
        /// RS_robot is 1 and RC_robot is 2.
        /// </summary>
        public const int RS_RED_2_CONFIGURATION = 3;
        public const int RC_RED_2_CONFIGURATION = 4;

        /// <summary>
        /// Handle states run 0 to 2 with 0 as clear, so an unassigned int reads as
        /// HANDLE_STATE_CLEAR.
        /// </summary>
        public const int HANDLE_STATE_CLEAR = 0;
        public const int HANDLE_STATE_LIFT = 1;
        public const int HANDLE_STATE_PRESS = 2;

        /// <summary>
        /// Sequential codes, not bit flags: FRONT is 3, which equals LEFT | RIGHT numerically, so a
        /// test such as state &amp; BUMPER_STATE_LEFT is also true for FRONT; comparing with ==
        /// tells the four states apart.
        /// </summary>
        public const int BUMPER_STATE_CLEAR = 0;
        public const int BUMPER_STATE_LEFT = 1;
        public const int BUMPER_STATE_RIGHT = 2;
        public const int BUMPER_STATE_FRONT = 3;

        /// <summary>
        /// Charge stage numbers run without gaps from 1 to 44; 0 is not a stage, so a default int
        /// is distinguishable from CHARGE_STAGE_INIT. Each group below is bracketed by its own
        /// start and end values, so a stage s belongs to a group when start ≤ s ≤ end.
        /// </summary>
        public const int CHARGE_STAGE_INIT = 1;
        public const int CHARGE_STAGE_CHARGE_START = 2;
        public const int CHARGE_STAGE_BATTERY_DEAD = 3;
        public const int CHARGE_STAGE_CHARGE_1 = 4;
        public const int CHARGE_STAGE_CHARGE_2 = 5;
        public const int CHARGE_STAGE_CHARGE_3 = 6;
        public const int CHARGE_STAGE_CHARGE_END = 7;
        /// <summary>
        /// The problem group spans 8 to 11: PROBLEM_START 8, two specific problems at 9 and 10,
        /// PROBLEM_END 11.
        /// </summary>
        public const int CHARGE_STAGE_PROBLEM_START = 8;
        public const int CHARGE_STAGE_PROBLEM_CHARGE_VOLT = 9;
        public const int CHARGE_STAGE_PROBLEM_CHARGE_CURRENT = 10;
        public const int CHARGE_STAGE_PROBLEM_END = 11;
        /// <summary>
        /// The protocol group spans 12 to 30, the largest block; stage 21, TELEMETRY_RECEIVE_3,
        /// satisfies 12 ≤ 21 ≤ 30.
        /// </summary>
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_START = 12;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TRIGGER_1 = 13;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TRIGGER_2 = 14;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_CHARGE_SOURCE_1 = 15;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_CHARGE_SOURCE_2 = 16;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_CHARGE_VOLT_ON = 17;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_INIT = 18;
        /// <summary>
        /// Six receive steps, 19 to 24, between TELEMETRY_RECEIVE_INIT 18 and TELEMETRY_ANALYZE 25;
        /// receive step n is stage 18 + n, so RECEIVE_4 is 22.
        /// </summary>
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_1 = 19;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_2 = 20;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_3 = 21;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_4 = 22;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_5 = 23;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_RECEIVE_6 = 24;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_TELEMETRY_ANALYZE = 25;
        /// <summary>
        /// SUCCESS 26 and FAILURE 27 are adjacent codes, followed by two iteration codes, 28 and
        /// 29, before CHARGE_PROTOCOL_END 30.
        /// </summary>
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_SUCCESS = 26;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_FAILURE = 27;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_ITERATION_1 = 28;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_ITERATION_2 = 29;
        public const int CHARGE_STAGE_CHARGE_PROTOCOL_END = 30;
        /// <summary>
        /// Standalone stage 31 between the protocol block and the calibration block; no start/end
        /// pair brackets it.
        /// </summary>
        public const int CHARGE_STAGE_BATTERY_DISCHARGE = 31;
        /// <summary>
        /// Current calibration spans 32 to 38: START, INIT, two waits, PERFORM, COMPLETE and END;
        /// 35 is WAIT_2.
        /// </summary>
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_START = 32;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_INIT = 33;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_WAIT_1 = 34;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_WAIT_2 = 35;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_PERFORM = 36;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_COMPLETE = 37;
        public const int CHARGE_STAGE_BATTERY_CURRENT_CALIBRATION_END = 38;
        /// <summary>
        /// Capacity check spans 39 to 44 and closes the numbering, so 44 is the highest stage
        /// value.
        /// </summary>
        public const int CHARGE_STAGE_BATTERY_CAPACITY_CHECK_START = 39;
        public const int CHARGE_STAGE_BATTERY_CAPACITY_CHECK_INIT = 40;
        public const int CHARGE_STAGE_BATTERY_CAPACITY_CHECK_WAIT = 41;
        public const int CHARGE_STAGE_BATTERY_CAPACITY_CHECK_PERFORM = 42;
        public const int CHARGE_STAGE_BATTERY_CAPACITY_CHECK_COMPLETE = 43;
        public const int CHARGE_STAGE_BATTERY_CAPACITY_CHECK_END = 44;

        #endregion

        #region Http

        /// <summary>
        /// Three hosts, a main one and two backups, all with the http scheme and no trailing slash,
        /// so each joins a path constant below, which starts with '/', without doubling the
        /// separator.
        /// </summary>
        public const string HTTP_SERVER_DNS_MAIN = "http://fs-main.example";
        public const string HTTP_SERVER_DNS_BACKUP1 = "http://fs-backup1.example";
        public const string HTTP_SERVER_DNS_BACKUP2 = "http://fs-backup2.example";

        public const string HTTP_CLIENT_PASSWORD = "<PASSWORD>";
        public const string HTTP_CLIENT_USERNAME = "RoboTools";

        /// <summary>
        /// Path segments that start and end with '/', one per tool; the folder names below also end
        /// in '/', so host + path + folder concatenates cleanly, e.g. '/rt/Files/' + 'Test Images/'
        /// gives '/rt/Files/Test Images/'.
        /// </summary>
        public const string HTTP_SERVER_PORT_ROBOTOOLS = "/rt/Files/";
        public const string HTTP_SERVER_PORT_ROBOTESTS = "/rtst/Files/";
        public const string HTTP_SERVER_PORT_RNDTOOLS = "/rndt/Files/";

        /// <summary>
        /// Folder names contain spaces; a Uri built from a combined string escapes each space as
        /// %20 in its escaped forms.
        /// </summary>
        public const string HTTP_BUTTONS_ICON_FOLDER_NAME = "Buttons Icon/";
        public const string HTTP_TESTS_IMAGES_FOLDER_NAME = "Test Images/";
        public const string HTTP_LOCAL_DB_FOLDER_NAME = "Local DB/";
        public const string HTTP_SOFTWARE_VERSIONS_FOLDER_NAME = "Software Versions/";

        #endregion

        #region Zip file

        /// <summary>
        /// Plain file names with spaces and a .zip extension and no folder part; a full path needs
        /// one of the local folder constants in front.
        /// </summary>
        public const string LOCAL_ZIP_FILE_NAME_ROBOTOOLS_BLE = "Robotools Ble V2.zip";
        public const string LOCAL_ZIP_FILE_NAME_LOCAL_DB_TAMPLATE = "Local DB Tamplate.zip";
        public const string LOCAL_ZIP_FILE_NAME_STM_PROGRAMER = "STM Software Programmer.zip";

        #endregion

        #region Ftp

        /// <summary>
        /// The FTP host strings already carry a port number and a folder ending in '/', so a folder
        /// constant such as FTP_TESTS_IMAGES_FOLDER_NAME appends directly to them.
        /// </summary>
        public const string FTP_SERVER_DNS_MAIN = "ftp://fs-main.example:2120/Files/";
        public const string FTP_SERVER_DNS_BACKUP1 = "ftp://fs-backup1.example:2120/Files/";
        public const string FTP_SERVER_DNS_BACKUP2 = "ftp://fs-backup2.example:2120/Files/";

        /// <summary>
        /// One user name per tool; each pairs with the password constant below that has the same
        /// tool prefix.
        /// </summary>
        public const string FTP_ROBOTOOLS_CLIENT_USERNAME = "RoboTools";
        public const string FTP_ROBOTESTS_CLIENT_USERNAME = "RoboTests";
        public const string FTP_RNDTOOLS_CLIENT_USERNAME = "RndTools";

        public const string FTP_ROBOTOOLS_CLIENT_PASSWORD = "<PASSWORD>";
        public const string FTP_ROBOTESTS_CLIENT_PASSWORD = "<PASSWORD>";
        public const string FTP_RNDTOOLS_CLIENT_PASSWORD = "<PASSWORD>";

        /// <summary>
        /// The same 2120 that appears inside the FTP host strings, so code that sets a port
        /// separately arrives at the same number.
        /// </summary>
        public const int FTP_SERVER_PORT = 2120;

        /// <summary>
        /// The same four folder texts as the HTTP folder constants in a different order; editing
        /// one set without the other makes the HTTP and FTP folders differ.
        /// </summary>
        public const string FTP_TESTS_IMAGES_FOLDER_NAME = "Test Images/";
        public const string FTP_BUTTONS_ICON_FOLDER_NAME = "Buttons Icon/";
        public const string FTP_LOCAL_DB_FOLDER_NAME = "Local DB/";
        public const string FTP_SOFTWARE_VERSIONS_FOLDER_NAME = "Software Versions/";

        #endregion

        #region SQL

        /// <summary>
        /// Absolute Windows folders on drive C, one per tool, each ending in a backslash, so a
        /// subfolder constant below appends with plain +.
        /// </summary>
        public const string ROBOTOOLS_LOCAL_FOLDER = @"C:\RenbeLio\Robotools\Project\Files\";
        public const string ROBOTESTS_LOCAL_FOLDER = @"C:\RenbeLio\Robotests\Project\Files\";
        public const string RNDTOOLS_LOCAL_FOLDER = @"C:\RenbeLio\RndTools\Project\Files\";

        /// <summary>
        /// Each subfolder name is a literal plus a backslash; concatenating constant strings is
        /// done at compile time, so these stay const. A tool folder + LOGS_FOLDER_NAME gives that
        /// folder followed by Logs and a backslash.
        /// </summary>
        public const string SETTINGS_FOLDER_NAME = "Robot Settings" + @"\";
        public const string COMPANY_SETTING = "Company Settings" + @"\";
        public const string SOFTWARE_VERSIONS_FOLDER_NAME = "Software Versions" + @"\";
        public const string TESTS_IMAGES_FOLDER_NAME = "Test Images" + @"\";
        public const string BUTTONS_ICON_FOLDER_NAME = "Buttons Icon" + @"\";
        public const string BETA_FOLDER_NAME = "Beta" + @"\";
        public const string DEBUG_FILES_FOLDER_NAME = "Debug Files" + @"\";
        public const string TEMP_FOLDER_NAME = "Temp" + @"\";
        public const string LOGS_FOLDER_NAME = "Logs" + @"\";
        public const string LOCAL_DB_FOLDER_NAME = "Local DB" + @"\";
        public const string USER_SETTINGS_FOLDER_NAME = "User Settings" + @"\";
        public const string BLE_FOLDER_NAME = "Robotools Ble" + @"\";
        /// <summary>
        /// Unlike the subfolder names this is a complete absolute folder ending in a backslash, not
        /// a name to append to a tool folder.
        /// </summary>
        public const string SOFTWARE_PROGRAMER_FOLDER = @"C:\RenbeLio\STM Software Programmer" + @"\";
        /// <summary>
        /// static readonly rather than const because the value comes from a method call:
        /// Environment.GetFolderPath returns the current user's local application data folder, so
        /// the path differs per user and is computed once at type initialization. Path.Combine
        /// supplies the separators, and the result has no trailing backslash.
        /// </summary>
        public static readonly string LOCAL_ROBOTOOLS_SQL_SERVER_PATH = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VELTEVEX", "LocalDB");
        /// <summary>
        /// Fixed absolute folders with no trailing backslash, unlike the tool folders above, so
        /// adding a file name needs Path.Combine or an explicit separator.
        /// </summary>
        public const string LOCAL_ROBOTESTS_SQL_SERVER_PATH = @"C:\RenbeLio\Robotests\Project\Files\Local DB";
        public const string LOCAL_RNDTOOLS_SQL_SERVER_PATH = @"C:\RenbeLio\RndTools\Project\Files\Local DB";
        /// <summary>
        /// Data source name of the SQL Server Express LocalDB automatic instance; being a verbatim
        /// string, its backslash is one literal character.
        /// </summary>
        public const string SQL_SERVER_EXPRESS_INITIAL = @"(LocalDB)\MSSQLLocalDB";

        /// <summary>
        /// Three database hosts, a main one and two backups, as bare host names with no scheme and
        /// no port.
        /// </summary>
        public const string SQL_SERVER_DNS_MAIN = "sql-main.example";
        public const string SQL_SERVER_DNS_BACKUP1 = "sql-backup1.example";
        public const string SQL_SERVER_DNS_BACKUP2 = "sql-backup2.example";

        /// <summary>
        /// The doubled backslash is a C# escape for one backslash, so the value is a backslash, an
        /// instance name, a comma and 1010; placed after a host it forms a SQL Server data source
        /// in which the number after the comma is the TCP port.
        /// </summary>
        public const string SQL_SERVER_PORT = "\\DMZ-SQL,1010";

        public const string SQL_CLIENT_USERNAME = "RoboTools";
        public const string SQL_CLIENT_PASSWORD = "<PASSWORD>";

        /// <summary>
        /// Database names without spaces, so they need no square brackets in T-SQL.
        /// </summary>
        public const string SQL_SERVER_PRODUCT_LINE_DATABASE = "SW_PRODUCT_LINE";

        public const string SQL_SERVER_GENERAL = "SW_DATA_GENERAL";
        public const string SQL_SERVER_ROBOTOOLS = "SW_ROBOTOOLS";
        public const string SQL_SERVER_ROBOTESTS = "SW_ROBOTESTS";
        public const string SQL_SERVER_RNDTOOLS = "SW_RNDTOOLS";
        public const string SQL_SERVER_TESTING = "SW_TESTING";

        /// <summary>
        /// Table names: those containing spaces are stored already wrapped in square brackets, the
        /// T-SQL delimiter, so they can be placed into SQL text as they are, while 'Model' and the
        /// Client and Test tables further down need none.
        /// </summary>
        public const string SQL_SERVER_TABLE_NAME_MODEL = "Model";
        public const string SQL_SERVER_TABLE_NAME_SOFTWARE_VERSIONS = "[Software Versions]";
        /// <summary>
        /// Differs from the release table only by the suffix inside the brackets, so the same query
        /// text can address either table by swapping the constant.
        /// </summary>
        public const string SQL_SERVER_TABLE_NAME_SOFTWARE_VERSIONS_BETA = "[Software Versions Beta]";

        public const string SQL_SERVER_TABLE_NAME_DEBUG_PARAMETERS = "[Debug Parameters]";

        public const string SQL_SERVER_TABLE_NAME_ROBOT_MESSAGES = "[Robot Messages]";

        public const string SQL_SERVER_TABLE_NAME_MAIL_CONFIGURATION = "[Mail Configuration]";

        public const string SQL_SERVER_TABLE_NAME_ROBOTOOLS_TRANSLATE_USERS = "[Robotools Translate Users]";

        public const string SQL_SERVER_TABLE_NAME_EDGE_END_REASONS = "[Edge End Reasons]";

        /// <summary>
        /// Unbracketed names; where an output table constant further down exists it has the same
        /// text, e.g. 'ClientTestResult'.
        /// </summary>
        public const string SQL_SERVER_TABLE_NAME_CLIENT_TEST = "ClientTest";
        public const string SQL_SERVER_TABLE_NAME_CLIENT_PROJECT = "ClientProject";
        public const string SQL_SERVER_TABLE_NAME_CLIENT_TEST_RESULTS = "ClientTestResult";
        public const string SQL_SERVER_TABLE_NAME_CLIENT_TEST_RESULTS_DETAILS = "ClientTestResultDetails";
        public const string SQL_SERVER_TABLE_NAME_CONNECTION_TYPE = "ConnectionType";
        public const string SQL_SERVER_TABLE_NAME_CLIENT = "Client";
        public const string SQL_SERVER_TABLE_NAME_TEST = "Test";
        public const string SQL_SERVER_TABLE_NAME_TEST_COMMAND = "TestCommand";
        public const string SQL_SERVER_TABLE_NAME_TEST_COMMAND_PARAMS = "TestCommandParams";
        public const string SQL_SERVER_TABLE_NAME_TEST_DEVICE = "TestDevice";
        public const string SQL_SERVER_TABLE_NAME_BIT = "BIT";
        public const string SQL_SERVER_TABLE_NAME_BIT_INPUT_PARAM = "BITInputParam";

        /// <summary>
        /// Stored procedure names, each qualified with the dbo schema.
        /// </summary>
        public const string SQL_SERVER_STORED_PROCEDURES_BUILD_TEST = "dbo.usp_BuildTest";
        public const string SQL_SERVER_STORED_PROCEDURES_INSERT_CLIENT_TEST_RESULT = "dbo.usp_InsertClientTestResult";
        public const string SQL_SERVER_STORED_PROCEDURES_GET_TEST_RESULTS = "dbo.usp_GetTestResults";
        public const string SQL_SERVER_STORED_PROCEDURES_DELETE_TEST = "dbo.usp_DeleteTest";
        public const string SQL_SERVER_STORED_PROCEDURES_DUPLICATE_TEST = "dbo.usp_DuplicateTest";
        
        /// <summary>
        /// Input parameter names carry the '@' prefix that T-SQL parameter names use.
        /// </summary>
        public const string SQL_SERVER_STORED_PROCEDURES_INPUT_PARAM_CLIENT_ID = "@ClientID";
        public const string SQL_SERVER_STORED_PROCEDURES_INPUT_PARAM_PROJECT_ID = "@ProjectID";
        public const string SQL_SERVER_STORED_PROCEDURES_INPUT_PARAM_TEST_ID = "@TestID";
        public const string SQL_SERVER_STORED_PROCEDURES_INPUT_PARAM_ROBOT_TYPE = "@RobotType";
        public const string SQL_SERVER_STORED_PROCEDURES_INPUT_PARAM_CLIENT_TEST_RESULT_ID = "@ClientTestResultID";

        public const string SQL_SERVER_STORED_PROCEDURES_OUTPUT_PARAM_TEST_ID = "@TestID";
        public const string SQL_SERVER_STORED_PROCEDURES_OUTPUT_PARAM_TEST_DEVICE_ID = "@TestDeviceID";
        public const string SQL_SERVER_STORED_PROCEDURES_OUTPUT_PARAM_TEST_COMMAND_ID = "@TestCommandID";
        public const string SQL_SERVER_STORED_PROCEDURES_OUTPUT_PARAM_CLIENT_TEST_RESULT_ID = "@ClientTestResultID";
        public const string SQL_SERVER_STORED_PROCEDURES_OUTPUT_PARAM_CLIENT_TEST_RESULT_DETAILS_ID = "@ClientTestResultDetailID";

        /// <summary>
        /// Output table names with the same texts as the table-name constants above, e.g.
        /// 'ClientTestResult' equals SQL_SERVER_TABLE_NAME_CLIENT_TEST_RESULTS.
        /// </summary>
        public const string SQL_SERVER_STORED_PROCEDURES_OUTPUT_TABLE_CLIENT_TEST_RESULT = "ClientTestResult";
        public const string SQL_SERVER_STORED_PROCEDURES_OUTPUT_TABLE_CLIENT_TEST_RESULT_DETAILS = "ClientTestResultDetails";
        public const string SQL_SERVER_STORED_PROCEDURES_OUTPUT_TABLE_TEST_COMMAND_PARAMS = "TestCommandParams";
        public const string SQL_SERVER_STORED_PROCEDURES_OUTPUT_TABLE_TEST_COMMAND = "TestCommand";
        public const string SQL_SERVER_STORED_PROCEDURES_OUTPUT_TABLE_TEST = "Test";

        /// <summary>
        /// Table-valued parameter names, six in all, each starting with '@'; SQLTestingTableType
        /// builds six DataTables whose names follow the same six tables.
        /// </summary>
        public const string SQL_SERVER_USER_TABLE_TYPE_TEST = "@TVP_Test";
        public const string SQL_SERVER_USER_TABLE_TYPE_TEST_DEVICE = "@TVP_TestDevice";
        public const string SQL_SERVER_USER_TABLE_TYPE_TEST_COMMAND = "@TVP_TestCommand";
        public const string SQL_SERVER_USER_TABLE_TYPE_TEST_COMMAND_PARAMS = "@TVP_TestCommandParams";
        public const string SQL_SERVER_USER_TABLE_TYPE_TEST_RESULT = "@TVP_ClientTestResult";
        public const string SQL_SERVER_USER_TABLE_TYPE_TEST_RESULT_DETAILS = "@TVP_ClientTestResultDetails";

        // ClientProject table columns
        public const string SQL_SERVER_CLIENT_PROJECT_TABLE_COLUMN_CLIENT_ID = "ClientID";
        public const string SQL_SERVER_CLIENT_PROJECT_TABLE_COLUMN_PROJECT_ID = "ProjectID";
        public const string SQL_SERVER_CLIENT_PROJECT_TABLE_COLUMN_PROJECT_NAME = "TestID";

        // Test Type table columns
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_ID = "TestID";
        /// <summary>
        /// Test table columns; SQLTestingTableType adds most of them to TVP_test through these
        /// constants, so changing a constant's text renames that DataTable column as well.
        /// </summary>
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_NAME = "TestName";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_ROBOT_TYPE = "RobotType";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_ROBOT_CONFIGURATION = "RobotConfiguration";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_REQUIRED_LOOPS = "RequiredLoops";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_REQUIRED_TIME = "RequiredTime";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_BUTTON_TEXT = "ButtonText";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_BUTTON_IMAGE_PATH = "ButtonImagePath";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_MESSAGE = "TestMessage";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_IMAGE_PATH = "TestImagePath";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_IS_TEST = "IsTest";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_IS_CALIBRATION = "IsCalibration";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_IS_BIT_TESTS = "IsBITTests";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_IS_BIT_CALIBRATION = "IsBITCalibration";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_INDICATION_ID = "IndicationID";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_DESCRIPTION = "TestDescription";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_WHEN_TO_RUN = "WhenToRun";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SOFTWARE_RELEASE_ID = "SoftwareReleaseID";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_SOFTWARE_TEST_ID = "SoftwareTestID";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_MAINBOARD_ID = "MainboardID";
        public const string SQL_SERVER_TEST_TYPE_TABLE_COLUMN_API_VERSION_ID = "APIVersionID";

        // Test Command table columns
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_TEST_COMMAND_ID = "TestCommandID";
        /// <summary>
        /// TestCommand columns; CommandID and LoopID recur among the TestCommandParams constants,
        /// and those two are the only columns the command and parameter TVP tables share.
        /// </summary>
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_TEST_ID = "TestID";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_COMMAND_ID = "CommandID";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_LOOP_ID = "LoopID";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_TEST_DEVICE_ID = "TestDeviceID";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_COMMAND_FUNCTION_ID = "CommandFunctionID";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_COMMAND_NAME = "CommandName";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_API_MESSAGE_ID = "APIMessageID";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_API_MESSAGE_TYPE = "APIMessageType";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_SUB_API_MESSAGE_TYPE = "SubAPIMessageType";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_WAIT_FOR_RESULT = "WaitForResult";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PARAMETERS = "CommandParameters";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_USER_MESSAGE = "UserMessage";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_IMAGE_PATH = "ImagePath";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PASS_NEXT_COMMAND = "PassNextCommand";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_FAIL_NEXT_COMMAND = "FailNextCommand";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PASS_USER_MESSAGE = "PassUserMessage";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_FAIL_USER_MESSAGE = "FailUserMessage";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PASS_IMAGE_PATH = "PassImagePath";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_FAIL_IMAGE_PATH = "FailImagePath";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_OK_BUTTON_TEXT = "OkButtonText";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_CANCEL_BUTTON_TEXT = "CancelButtonText";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_INTERNAL_COMMAND_ID = "InternalCommandID";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_INTERNAL_TEST_ID = "InternalTestID";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_MAX_COMMUNICATION_RETRY = "MaxCommunicationRetry";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_DELAY = "CommandDelay";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_CANCEL_BUTTON_STOP_TEST = "IsCancelButtonStopTest";
        public const string SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_INTERNAL_BIT_COMMAND = "InternalBitCommand";

        // Test Command Params table columns
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_TEST_COMMAND_PARAM_ID = "TestCommandParamsID";
        /// <summary>
        /// TestCommandParams columns; RESULT_INDEX and RESULT_NAME hold the texts 'ParamIndex' and
        /// 'ParamName', so constant names and column texts differ here.
        /// </summary>
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_TEST_ID = "TestID";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_COMMAND_ID = "CommandID";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_LOOP_ID = "LoopID";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_RESULT_INDEX = "ParamIndex";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_RESULT_NAME = "ParamName";
        /// <summary>
        /// Expected-value and required-value bounds are two separate column pairs; in
        /// TestCommandParam the first pair is double? and the second int?, so both pairs can hold
        /// null.
        /// </summary>
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_MIN_EXPECTED_VALUE = "MinExpectedValue";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_MAX_EXPECTED_VALUE = "MaxExpectedValue";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_ANALIZE_FUNCTION = "AnalizeFunction";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_SAMPLING_TIME = "SamplingTime";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_SAMPLING_NUMBER = "SamplingNumber";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_SAMPLING_DELAY = "SamplingDelay";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_SAMPLING_TIMEOUT = "SamplingTimeout";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_REQUIRED_VALUE_MIN = "RequiredValueMin";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_REQUIRED_VALUE_MAX = "RequiredValueMax";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_EXPECTED_VALUES = "ExpectedValues";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_INPUT_MASK = "InputMask";
        public const string SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_MAX_RETRY = "MaxRetry";

        // Test Device table columns
        public const string SQL_SERVER_TEST_DEVICE_TABLE_COLUMN_TEST_DEVICE_ID = "TestDeviceID";
        /// <summary>
        /// TestDevice columns; the TVP_test_device DataTable built later uses all of them except
        /// TestID.
        /// </summary>
        public const string SQL_SERVER_TEST_DEVICE_TABLE_COLUMN_TEST_ID = "TestID";
        public const string SQL_SERVER_TEST_DEVICE_TABLE_COLUMN_DEVICE_TYPE = "DeviceType";
        public const string SQL_SERVER_TEST_DEVICE_TABLE_COLUMN_ROBOT_TYPE = "RobotType";
        public const string SQL_SERVER_TEST_DEVICE_TABLE_COLUMN_CONNECTION_TYPE_ID = "ConnectionTypeID";
        public const string SQL_SERVER_TEST_DEVICE_TABLE_COLUMN_DEVICE_NAME = "DeviceName";
        public const string SQL_SERVER_TEST_DEVICE_TABLE_COLUMN_DEFAULT_COM = "DefaultCOM";


        //ClientTestResult table columns
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_CLIENT_ID = "ClientID";
        /// <summary>
        /// ClientTestResult columns; the result TVP table further down adds 24 columns drawn from
        /// these names, some by literal text.
        /// </summary>
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_TEST_ID = "TestID";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_RESULT_DATE = "ResultDate";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_RESULT = "Result";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_CLIENT_VERSION = "ClientVersion";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_STATION_NAME = "StationName";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_CONNECTION_TYPE = "ConnectionType";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_AMBIENT_TEMPERATURE = "AmbientTemperature";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_BATTERY_VOLTAGE = "BatteryVoltage";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_ROBOT_TYPE = "RobotType";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_ROBOT_MODEL_ID = "RobotModelID";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_ROBOT_BRAND_ID = "RobotBrandID";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_ROBOT_CONFIGURATION = "RobotConfiguration";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_ROBOT_SERIAL_NUMBER = "RobotSerialNumber";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_MAINBOARD_SERIAL = "MainboardSerial";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_SOFTWARE_VERSION_RELEASE = "SoftwareVersionRelease";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_SOFTWARE_VERSION_TEST = "SoftwareVersionTest";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_MONITOR_SOFTWARE_VERSION_RELEASE = "MonitorSoftwareVersionRelease";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_MONITOR_SOFTWARE_VERSION_TEST = "MonitorSoftwareVersionTest";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_UI_SOFTWARE_VERSION = "UISoftwareVersion";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_BLE_SOFTWARE_VERSION = "BLESoftwareVersion";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_TEST_LOOP = "TestLoop";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_TEST_CYCLE = "TestCycle";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_TEST_RUN_TIME = "TestRunTime";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_TEST_UTC_TIME = "TestUTCTime";

        //ClientTestResultDetails table columns
        public const string SQL_SERVER_CLIENT_TEST_RESULT_DETAILS_TABLE_COLUMN_CLIENT_TEST_RESULT_ID = "ClientTestResultID";
        /// <summary>
        /// ClientTestResultDetails columns; the details TVP table adds all four, one of them
        /// through a literal with the same text.
        /// </summary>
        public const string SQL_SERVER_CLIENT_TEST_RESULT_DETAILS_TABLE_COLUMN_TEST_COMMAND_PARAMS_ID = "TestCommandParamsID";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_DETAILS_TABLE_COLUMN_MEASURED_RESULT = "MeasuredResult";
        public const string SQL_SERVER_CLIENT_TEST_RESULT_DETAILS_TABLE_COLUMN_MEASURED_RESULT_JSON = "MeasuredResultJSON";

        //BIT table columns
        public const string SQL_SERVER_BIT_TABLE_COLUMN_TEST_ID = "TestID";
        /// <summary>
        /// BIT columns; their texts follow the BIT class fields, e.g. 'BITType' for Bit_type and
        /// 'InputParameters' for Input_parameters, though no code here converts between them.
        /// </summary>
        public const string SQL_SERVER_BIT_TABLE_COLUMN_ROBOT_TYPE = "RobotType";
        public const string SQL_SERVER_BIT_TABLE_COLUMN_ROBOT_CONFIGURATION = "RobotConfiguration";
        public const string SQL_SERVER_BIT_TABLE_COLUMN_BIT_ID = "BITID";
        public const string SQL_SERVER_BIT_TABLE_COLUMN_BIT_TYPE = "BITType";
        public const string SQL_SERVER_BIT_TABLE_COLUMN_TEST_NAME = "TestName";
        public const string SQL_SERVER_BIT_TABLE_COLUMN_INPUT_PARAMETERS = "InputParameters";
        public const string SQL_SERVER_BIT_TABLE_COLUMN_OUTPUT_PARAMETERS = "OutputParameters";
        public const string SQL_SERVER_BIT_TABLE_COLUMN_ERROR_MESSAGES = "ErrorMessages";
        public const string SQL_SERVER_BIT_TABLE_COLUMN_USER_MESSAGES = "UserMessages";
        public const string SQL_SERVER_BIT_TABLE_COLUMN_SOFTWARE_RELEASE_ID = "SoftwareReleaseID";
        public const string SQL_SERVER_BIT_TABLE_COLUMN_SOFTWARE_TEST_ID = "SoftwareTestID";
        public const string SQL_SERVER_BIT_TABLE_COLUMN_MAINBOARD_ID = "MainboardID";
        public const string SQL_SERVER_BIT_TABLE_COLUMN_API_VERSION_ID = "APIVersionID";

        #endregion

        #region Robot Configuration and APIs

        public const int SMART_TEST_MAX_INPUT_PARAM = 50;
        public const int SMART_TEST_MAX_OUTPUT_PARAM = 100;

        /// <summary>
        /// Starts empty and is filled elsewhere; each BIT carries its own robot type and
        /// configuration list, so tests for several robot types share this one list.
        /// </summary>
        public static List<BIT> BIT_table = new List<BIT>();

        public static List<int> Bit_test_errors_bit = new List<int>();
        public static List<string> Bit_errors_messages = new List<string>();

        /// <summary>
        /// Starts empty; RobotModel pairs numeric robot_type and model_id with names, so finding a
        /// model means scanning the list.
        /// </summary>
        public static List<RobotModel> Robot_models_table = new List<RobotModel>();

        /// <summary>
        /// Starts empty; each SoftwareVerions entry carries Robot_type, Configuration and its
        /// release and test ids, so one list covers all robot types.
        /// </summary>
        public static List<SoftwareVerions> Software_version_table = new List<SoftwareVerions>();

        /// <summary>
        /// Starts empty; each Test holds its own commands, devices and sub-tests, so this list is
        /// the top of the test tree.
        /// </summary>
        public static List<Test> Test_list = new List<Test>();

        /// <summary>
        /// Starts empty; each ClientTestType links a client type to a project id and a test id.
        /// </summary>
        public static List<ClientTestType> Client_test_type_table = new List<ClientTestType>();

        /// <summary>
        /// Starts empty; each SdFileType entry starts with Is_read false unless its constructor is
        /// told otherwise.
        /// </summary>
        public static List<SdFileType> Sd_files = new List<SdFileType>();

        #endregion

        #region Local variables

        /// <summary>
        /// Bundles a database name, a table name, a callback that takes a DataTable, optional
        /// sorting column names and an Update flag.
        /// </summary>
        public class DbTablesType
        {
            public string Db_name;
            public string Table_name;
            /// <summary>
            /// Action&lt;DataTable&gt; returns nothing, so the callback can report only through
            /// side effects; invoking it while it is null throws NullReferenceException.
            /// </summary>
            public Action<System.Data.DataTable> Save_table_function;
            public List<string> Column_name_for_sorting;
            public bool Update;

            /// <summary>
            /// With only three arguments, Column_name_for_sorting stays null rather than an empty
            /// list and Update is true.
            /// </summary>
            public DbTablesType(string db_name, string table_name, Action<System.Data.DataTable> save_table_function, List<string> column_name_for_sorting = null, bool update = true)
            {
                Db_name = db_name;
                Table_name = table_name;
                Save_table_function = save_table_function;
                Column_name_for_sorting = column_name_for_sorting;
                Update = update;
            }
        }

        /// <summary>
        /// Numbering starts at 1, so default(RobotoolsProjectType), which is 0, is not a named
        /// member.
        /// </summary>
        public enum RobotoolsProjectType : int
        {
            Realese = 1,
            Beta = 2,
            Dev = 3
        }

        /// <summary>
        /// Production 1 and Alpha 2; as above, 0 is not a named member.
        /// </summary>
        public enum RobotestProjectType : int
        {
            Production = 1,
            Alpha = 2
        }

        /// <summary>
        /// String names for API messages; the earlier names use capitalized words and, from
        /// EEPROM_STRING_SET on, the names are lower case, and string == is case-sensitive, so each
        /// text must be matched exactly.
        /// </summary>
        public static class ApiMessageIdNames
        {
            public const string A2D = "A2d";
            public const string TELEMETRY = "Telemetry";
            public const string BIT = "Bit";
            public const string ACKNOWLEDGE = "Acknowledge";
            public const string DUMMY = "Dummy";
            public const string EEPROM_PARAM_GET = "Eeprom_param_get";
            public const string EEPROM_PARAM_SET = "Eeprom_param_set";
            public const string FACTORY_DEFAULT = "Factory_default";
            public const string EEPROM_STRING_GET = "Eeprom_string_get";
            public const string MENU_PLACE_SET = "Menu_place_set";
            public const string FAKE_BUTTON_PRESS = "Fake_button_press";
            public const string EEPROM_PARAM_GET_DEFAULT = "Eeprom_param_get_default";
            public const string FINAL_TEST_ENABLE = "Final_test_enable";
            public const string RESET = "Reset";
            public const string ROBOT_CONFIGURATION = "Robot_configuration";
            public const string SLEEP = "Sleep";
            public const string CHARGE_PREPARE = "Charge_prepare";
            public const string CHARGE_EXIT = "Charge_exit";
            public const string MOW_MOTOR = "Mow_motor";
            public const string DRIVE_NAVIGATION = "Drive_navigation";
            public const string AUTOMATIC_OPERATION = "Automatic_operation";
            public const string MISCELLANEOUS = "Miscellaneous";
            public const string EEPROM_STRING_SET = "eeprom_string_set";
            public const string DRIVE_MOTOR = "drive_motor";
            public const string EEPROM_PARAMS_GET = "eeprom_params_get";
            public const string REMOTE_CONTROL = "remote_control";
            public const string USER_MESSAGE = "user_message";
            public const string SPECIAL_INFORMATION = "special_information";
            public const string EXTERNAL_DATA = "external_data";
            public const string EEPROM_DEFAULT_PARAMS_GET = "eeprom_default_params_get";
            public const string EEPROM_PARAMS_SET = "eeprom_params_set";
            public const string EEPROM_PARAMS_GET_1 = "eeprom_params_get_1";
            public const string ROBOT_OPERATION_INFORMATION_GET = "robot_operation_information_get";
            public const string ROM_MEMORY_TEST = "rom_memory_test";

        }

        #endregion

        #region Enums

        /// <summary>
        /// Sunday 0 to Saturday 6, the same numbering as System.DayOfWeek, so
        /// (Days)(int)DateTime.Now.DayOfWeek gives the matching member, and a seven-slot array can
        /// be indexed with either enum.
        /// </summary>
        public enum Days
        {
            Sunday = 0,
            Monday = 1,
            Tuesday = 2,
            Wednesday = 3,
            Thursday = 4,
            Friday = 5,
            Saturday = 6
        }

        public enum DealerDetails
        {
            logo_path = 0
        }

        /// <summary>
        /// Dealer is 0, so an unset UserType is Dealer; Beta and Dev follow as 1 and 2.
        /// </summary>
        public enum UserType : int
        {
            Dealer = 0,
            Beta,
            Dev
        }

        public enum ImageType
        {
            Operation_status = 0,
            Active_zone,
            Data_history_schema_charging_status,
            Data_history_schema_depart,
            Data_history_schema_operation_starting_mode,
            Data_history_schema_wire_distance
        }

        public enum LanguagesType : int
        {
            English,
            German,
            Dutch,
            French,
            Swedish,
            Danish,
            Italian
        }

        /// <summary>
        /// Seven zones, 0 to 6, aligned with Zone_name: the first three are the main and two
        /// separated zones (ZONE_SEPARATED_ZONE_NUMBER 3) and the last four are subzones
        /// (ZONE_MAIN_SUBZONE_NUMBER 4).
        /// </summary>
        public enum Zones :int
        {
            Main_Zone,
            Zone_A,
            Zone_B,
            Subzone_1,
            Subzone_2,
            Subzone_3,
            Subzone_4
        }

        /// <summary>
        /// 3 + 4 = 7 = ZONE_ALL_ZONE_NUMBER, and the subzones begin at index
        /// ZONE_SEPARATED_ZONE_NUMBER, so Subzone_1 is 3.
        /// </summary>
        public const int ZONE_SEPARATED_ZONE_NUMBER = 3;
        public const int ZONE_MAIN_SUBZONE_NUMBER = 4;
        public const int ZONE_ALL_ZONE_NUMBER = 7;
        /// <summary>
        /// 3 + 10 = 13 = MARKER_NUMBER, the count of real markers in marker_name, whose index 13
        /// holds 'None'.
        /// </summary>
        public const int MARKER_DS_NUMBER = 3;
        public const int MARKER_MISC_NUMBER = 10;
        public const int MARKER_NUMBER = 13;
        /// <summary>
        /// 24 × 60 = 1440; declared long, so a product such as days × TIME_MINUTE_IN_DAY is
        /// computed in 64-bit arithmetic and cannot overflow int.
        /// </summary>
        public const long TIME_MINUTE_IN_DAY = 1440;
        public const int ACTIVE_ZONE_NOT_SET_INDEX = 3;
        /// <summary>
        /// 255 is the largest value a byte holds and lies outside the zone indexes 0–6, so it
        /// cannot be mistaken for a zone.
        /// </summary>
        public const int ACTIVE_ZONE_NOT_SET_VALUE = 255;
        /// <summary>
        /// 65535 is the largest unsigned 16-bit value; read as minutes it is far above
        /// TIME_MINUTE_IN_DAY (1440), so it cannot equal a time of day.
        /// </summary>
        public const int PRGORAM_MOW_DEPARTURE_TIME_NOT_SET = 65535;

        /// <summary>
        /// NONE is 0, the enum's default value.
        /// </summary>
        public enum DataBaseItemType
        {
            NONE,
            TABLE,
            USER_DEFINED_TYPE,
            STORED_PROCEDURE
        }

        /// <summary>
        /// Fifteen members without gaps, Start 0 through Finish 14, so adding 1 to any member but
        /// Finish gives the next declared member.
        /// </summary>
        public enum BackgroundThreadState
        {
            Start = 0,
            Search_robot_configuration,
            Download_files_from_ftp_server,
            Get_settings,
            Renew_network_connection,
            Insert_new_traslations,
            Extract_zip_tamlates,
            Update_remote_sql_data,
            Update_loacl_db,
            Download_stm_files,
            Install_ble_drivers,
            Install_dongle_drivers,
            Save_debug_param,
            Build_api_message,
            Finish
        }

        public enum MailFeedbackType
        {
            None,
            Comments,
            Bug_report,
            Questions
        }

        /// <summary>
        /// init 0 through finish 4; an unset value reads as init.
        /// </summary>
        public enum ProcesState : int
        {
            init,
            in_process,
            file_download,
            burn,
            finish
        }

        public enum SignalTypes
        {
            A,
            B,
            C
        }
        /// <summary>
        /// Two values at the top of the byte range, 255 and 254; the underlying type is int, and no
        /// member has a value from 0 to 253.
        /// </summary>
        public enum EepromStringIdType
        {
            eeprom_string_index = 255,
            fixed_eeprom_string_id = 254
        }

        /// <summary>
        /// User_message 0 is the default, and also what the RobotUserMessageType constructor sets.
        /// </summary>
        public enum RobotMessageType
        {
            User_message,
            System_failure,
            Stop_reason
        }

        /// <summary>
        /// None 0 means no client; the trailing comma after Devtools is allowed by C#.
        /// </summary>
        public enum ClientType
        {
            None = 0,
            Robotools = 1,
            Robotest = 2,
            Devtools = 3,
        }

        /// <summary>
        /// Starts at 1, so default(BITType) is 0 and not a named member; the BIT constructor sets
        /// Normal explicitly.
        /// </summary>
        public enum BITType
        {
            Normal = 1,
            Failure = 2,
            Final_test = 3,
        }

        /// <summary>
        /// Unknown 0 is the default; Test starts in Unknown, while TestCommand and TestCommandParam
        /// set Init explicitly.
        /// </summary>
        public enum TestState
        {
            Unknown,
            Init,
            InProgress,
            Pass,
            Fail,
            Finish_Success,
            Finish_Fail,
            Canceled,
            TimeOut,
            Skip
        }

        /// <summary>
        /// Between_Thresholds 0 is the default, and also what TestCommandParam sets.
        /// </summary>
        public enum TestResultFunctions
        {
            Between_Thresholds,
            Wait_for_value,
            Equal_to_value,
                
        }
        /// <summary>
        /// Sub_test 0 is the default, which the TestCommand constructor also sets explicitly.
        /// </summary>
        public enum CommandFunctions : int
        {
            Sub_test,
            User_message,
            User_question,
            Api,
            Save_configuration_parameter,
            Read_configuration_parameter,
            Production_procedures
        }

        public enum ResultType
        {
            Numeric,
            String,
            Object,
            Test_result,
            Selected_button
        }

        /// <summary>
        /// None 0 is the default; new TestCommand objects start both button fields at None.
        /// </summary>
        public enum DialogsUserButton
        {
            None,
            Ok,
            Cancel,
            Yes,
            No,
            Skip,
            Retry,
            Continue,
            Reselect,
            TimeOut
        }

        /// <summary>
        /// Auto is 0 and therefore default(TestMode); Test and TestCommand also set it explicitly.
        /// </summary>
        public enum TestMode
        {
            Auto,  //default mode, run test commands one by one
            Single_command,  // run only current test command
            Start_from, //start test after return to connection to robot, start from the last command executed, and run untill last command
            Ignor_fail,  //ignor failures, use pass\fail user message
            Calibration
        }

        /// <summary>
        /// The Description attribute texts are readable at run time through reflection or
        /// TypeDescriptor, for example to show a label per member; the values are Next 0, End 1 and
        /// Custom 2.
        /// </summary>
        public enum NextCommandType
        {
            [System.ComponentModel.Description("Go To Next Command")]
            Next = 0,
            [System.ComponentModel.Description("Finish Test")]
            End,
            [System.ComponentModel.Description("Select Next Command By Id")]
            Custom,
        }

        /// <summary>
        /// Recived_value 0 is the default, and also what the TestCommandParam constructor sets.
        /// </summary>
        public enum ResultAnalizeFunction
        {
            Recived_value,
            Min_value,
            Max_value,
            Avg_value,
            Delta,
            Added_value
        }

        public enum TestRestAnalizeFunctions
        {
            Get_value,
            Get_Min_value,
            Get_Max_value
        }

        /// <summary>
        /// Values 1–5 match RobotType, so a robot device can be cast between the two enums. Ate and
        /// later follow RT_Robot.
        /// </summary>
        public enum AllDevices : int
        {
            None,
            RS_robot,
            RC_robot,
            RX_robot,
            /// <summary>
            /// Spelled RK_Robot and RT_Robot here but RK_robot and RT_robot in RobotType: a numeric
            /// cast between the two enums keeps the value, but a case-sensitive Enum.Parse of one
            /// enum's name into the other fails for these two.
            /// </summary>
            RK_Robot,
            RT_Robot,
            /// <summary>
            /// From here the values are given explicitly, 6 to 9, continuing straight on from
            /// RT_Robot 5.
            /// </summary>
            Ate = 6,
            Docking_station = 7,
            Mulitimeter = 8,
            Gsm = 9,
        }

        /// <summary>
        /// None 0 is the default that the classes below start their robot type fields with.
        /// </summary>
        public enum RobotType : int
        {
            None,
            RS_robot,
            RC_robot,
            RX_robot,
            RK_robot,
            RT_robot
        }
        

        /// <summary>
        /// M384KB 0, M512KB 1, NONE 2; the classes below set M512KB explicitly rather than leaving
        /// 0, which would mean M384KB.
        /// </summary>
        public enum RobotCpuMemorySize : int
        {
            M384KB,
            M512KB,
            NONE
        }
        
        /// <summary>
        /// Numbered 0 to 4 from Robot, unlike AllDevices where Ate is 6: casting DeviceType.Ate (1)
        /// to AllDevices gives RS_robot, so converting between the two needs a mapping, not a cast.
        /// </summary>
        public enum DeviceType : int
        {
            Robot,
            Ate,
            Docking_station,
            Mulitimeter,
            Gsm
        }

        /// <summary>
        /// No_connection 0 is the default, and also what TestDeviceType sets.
        /// </summary>
        public enum ConnectionType
        {
            No_connection,
            Serial_port,
            Ble,
            Http_client,
            Usb
        }

        public enum ProductionProceduresType
        {
            None,
            Set_robot_params
        }

        /// <summary>
        /// Lower-case members 0 to 4, so ToString gives lower-case text such as 'go'.
        /// </summary>
        public enum FakeButtons
        {
            go,
            cancel,
            up,
            down,
            stop,

        }

        public enum SdCardCommand : int
        {
            None = 0,
            Get_files_name,
            Get_file_content,
            Delete_file,
            Delete_all_files
        }

        public enum SearchRobotComPortMode : int
        {
            none = 0,
            singel_port,
            all_ports
        }

        #endregion

        #region Classes

        /// <summary>
        /// One translatable label: source text, the controller it belongs to, a maximum width,
        /// optional font settings, a position Index and an Is_update flag.
        /// </summary>
        public class TranslationRowType
        {
            public int Index;
            public string Source_string;
            public string Controller_name;
            /// <summary>
            /// A double, although the rows in New_translation_keys pass whole numbers.
            /// </summary>
            public double Max_witdh;
            public string Font_weight;
            public string Font_family;
            public string Font_style;
            public string Font_stretch;
            public double Font_size;
            public bool Is_update;

            /// <summary>
            /// Index defaults to −1 and font_size to 0; the font strings default to empty, not
            /// null, so they can be compared or concatenated without null checks.
            /// </summary>
            public TranslationRowType(string source_string, string controller_name, double max_width, string font_weight = "", string font_family = "", string font_style = "", string font_stretch = "", double font_size = 0, int index = -1, bool is_update = false)
            {
                Index = index;
                Source_string = source_string;
                Controller_name = controller_name;
                Max_witdh = max_width;
                Font_weight = font_weight;
                Font_family = font_family;
                Font_style = font_style;
                Font_stretch = font_stretch;
                Font_size = font_size;
                Is_update = is_update;
            }
        }

        /// <summary>
        /// One HTTP target: a host path, a message text and credentials; its four string fields
        /// match FtpParamType, while SqlParamType adds Port and Default_db.
        /// </summary>
        public class HttpParamType
        {
            public string Dns_path;
            public string Message;
            public string User_name;
            public string Password;

            /// <summary>
            /// Copies the four arguments as given, with no checks, so null arguments stay null.
            /// </summary>
            public HttpParamType(string dns_path, string message, string user_name, string password)
            {
                Dns_path = dns_path;
                Message = message;
                User_name = user_name;
                Password = password;
            }
        }

        public class FtpParamType
        {
            public string Dns_path;
            public string Message;
            public string User_name;
            public string Password;

            /// <summary>
            /// Same field-by-field copy as HttpParamType, with no defaults and no checks.
            /// </summary>
            public FtpParamType(string dns_path, string message, string user_name, string password)
            {
                Dns_path = dns_path;
                Message = message;
                User_name = user_name;
                Password = password;
            }

        }

        public class SqlParamType
        {
            public string Dns_path;
            public string Message;
            public string User_name;
            public string Password;
            public string Port;
            public string Default_db;

            /// <summary>
            /// The default_catalog argument is stored in Default_db.
            /// </summary>
            public SqlParamType(string dns_path, string message, string user_name, string password, string port, string default_catalog)
            {
                Dns_path = dns_path;
                Message = message;
                User_name = user_name;
                Password = password;
                Port = port;
                Default_db = default_catalog;
            }

        }

        /// <summary>
        /// Path, timestamp and size of one remote file; Size is long, so sizes beyond int.MaxValue
        /// bytes fit.
        /// </summary>
        public class FtpFileInfoType
        {
            public string Path;
            public DateTime Date_time;
            public long Size;

            public FtpFileInfoType(string path, DateTime date_time, long size)
            {
                Path = path;
                Date_time = date_time;
                Size = size;
            }
        }

        /// <summary>
        /// Permissions for one translation user; every flag starts false and every string empty, so
        /// a new instance grants nothing until fields are set.
        /// </summary>
        public class RobotoolsTranslateUserType
        {
            public string User_name;
            public string Password;
            public bool Active;
            public bool Translate_tab;
            public bool Version_managemant_tab;
            public bool Admin_managment;
            public string Admin_name;
            public bool German;
            public bool Danish;
            public bool French;
            public bool Italian;
            public bool Norwegian;
            public bool Swedish;
            public bool Dutch;
            public bool English_validation;
            public bool Language_option;
            public bool Export_to_excel;
            public bool Controller_column;
            public bool Delete_rows;
            public bool First_validation;

            public RobotoolsTranslateUserType()
            {
                this.User_name = string.Empty;
                this.Password = string.Empty;
                this.Translate_tab = false;
                this.Active = false;
                this.Version_managemant_tab = false;
                this.Admin_managment = false;
                this.Admin_name = string.Empty;
                this.German = false;
                this.Danish = false;
                this.French = false;
                this.Italian = false;
                this.Norwegian = false;
                this.Swedish = false;
                this.Dutch = false;
                this.English_validation = false;
                this.Language_option = false;
                this.Export_to_excel = false;
                this.Controller_column = false;
                this.Delete_rows = false;
                this.First_validation = false;
            }

        }

        /// <summary>
        /// Mail settings; the constructor sets everything except Smtp, which stays null, and
        /// creates an empty Mail_adresses list.
        /// </summary>
        public class MailConfigurationType
        {
            public string Application_type;
            public MailFeedbackType Feedback_type;
            public string Source_mail;
            public string User_name;
            public string Password;
            public int Port;
            public List<string> Mail_adresses;
            public string Smtp;
            public double Max_size;

            public MailConfigurationType()
            {
                this.Application_type = string.Empty;
                this.Feedback_type = MailFeedbackType.None;
                this.Source_mail = string.Empty;
                this.User_name = string.Empty;
                this.Password = string.Empty;
                this.Port = 0;
                this.Mail_adresses = new List<string>();
                this.Max_size = 0;
            }
        }

        /// <summary>
        /// Holds a test's identity fields, its parameter and message lists, and result-named fields
        /// such as Bit_recived_errors, Bit_error, Bit_warnings and Test_pass.
        /// </summary>
        public class BIT
        {
            public int Test_id;
            public RobotType Robot_type;
            public List<int> Robot_configuration = new List<int>();
            public int Bit_id;
            public BITType Bit_type;
            public string Bit_name { get; set; }
            public List<NameValue> Input_parameters { get; set; }
            public List<NameValue> Output_parameters { get; set; }
            public List<IDMessage> Error_messages { get; set; }
            public List<NameValue> Actual_input_parameters { get; set; }
            public List<IDMessage> Bit_recived_errors { get; set; }
            public List<BITUserMessage> User_messages = new List<BITUserMessage>();
            public int Software_release_id;
            public int Software_test_id;
            public int Mainboard_id;
            public int Api_version_id;
            /// <summary>
            /// Keyed by int: Add with an existing key throws ArgumentException, while the indexer
            /// overwrites the existing value.
            /// </summary>
            public Dictionary<int, string> Params_to_change = new Dictionary<int, string>();
            public int Bit_error { get; set; }
            public int Bit_warnings = 0;
            public bool Test_pass { get; set; }
            public bool Is_smart_test = true;

            /// <summary>
            /// Leaves every list empty rather than null, so callers can add to them at once, and
            /// sets Test_pass false and Is_smart_test true.
            /// </summary>
            public BIT()
            {
                Test_id = 0;
                Robot_type = RobotType.None;
                Robot_configuration = new List<int>();
                Bit_id = 0;
                Bit_type = GlobalVariables.BITType.Normal;
                Bit_name = string.Empty;
                Input_parameters = new List<NameValue>();
                Actual_input_parameters = new List<NameValue>();
                Output_parameters = new List<NameValue>();
                Error_messages = new List<IDMessage>();
                User_messages = new List<BITUserMessage>();
                Software_release_id = 0;
                Software_test_id = 0;
                Mainboard_id = 0;
                Api_version_id = 0;
                Params_to_change = new Dictionary<int, string>();
                Bit_recived_errors = new List<IDMessage>();
                Bit_error = 0;
                Bit_warnings = 0;
                Is_smart_test = true;
                Test_pass = false;
            }
        }
        
        /// <summary>
        /// Name with an int value that defaults to 0 when omitted.
        /// </summary>
        public class NameValue
        {
            public string Name { get; set; }
            public int Value { get; set; }

            public NameValue(string name, int value = 0)
            {
                this.Name = name;
                this.Value = value;
            }

        }

        /// <summary>
        /// Id with a message text, both settable after construction.
        /// </summary>
        public class IDMessage
        {
            public int ID { get; set; }
            public string Message { get; set; }

            public IDMessage(int id, string message)
            {
                this.ID = id;
                this.Message = message;
            }
        }

        /// <summary>
        /// Dialog definition: text, image path, two DialogsUserButton choices, a Show_message flag
        /// that defaults to true and an Internal_command_id that defaults to 0.
        /// </summary>
        public class BITUserMessage
        {
            public int Message_id;
            public string Message;
            public string Image_path;
            public DialogsUserButton OK_button_text;
            public DialogsUserButton Cancel_button_text;
            public bool Show_message;
            public int Internal_command_id;

            public BITUserMessage(int message_id, string message, string image_path, DialogsUserButton ok_button_text, DialogsUserButton cancel_button_text, bool show_message = true, int internal_command_id = 0)
            {
                this.Message_id = message_id;
                this.Message = message;
                this.Image_path = image_path;
                this.OK_button_text = ok_button_text;
                this.Cancel_button_text = cancel_button_text;
                this.Show_message = show_message;
                this.Internal_command_id = internal_command_id;
            }
        }

        /// <summary>
        /// Definition and run state in one object: definition fields first, then run fields such as
        /// Current_command, Test_state, Test_tree and loop and cycle counters. Test_commands holds
        /// TestCommand items, each with its own TestCommandParam list, and Sub_tests nests whole
        /// tests.
        /// </summary>
        public class Test
        {
            public int Test_id;
            public string Test_name { get; set; }
            public RobotType Robot_type;
            public List<int> Robot_configuration;
            public int Required_loops;
            public TimeSpan Required_time;
            public string Button_text;
            public string Button_image_path;
            public string Test_message;
            public string Test_image_path;
            public bool Show_in_tests;
            public bool Show_in_calibrations;
            public bool Show_in_bit_test;
            public bool Show_in_bit_calibration;
            public int Indication_id;
            public string Test_description;
            public string When_to_run;
            public bool Show_on_debug_mode;
            public bool Show_on_beta_version;
            public bool Show_on_release_version;
            public bool Show_on_dev_version;
            public RobotConfigurationInfo Robot_info;
            public int Ambient_temperature;
            public int Battery_voltage;
            public string Station_name;
            /// <summary>
            /// Initialized inline and not reassigned by the constructor, so every Test starts with
            /// its own empty TestCommand rather than null.
            /// </summary>
            public TestCommand Current_command = new TestCommand();
            public TestState Test_state;
            public TestMode Test_mode;
            public List<TestCommand> Test_commands;
            public List<TestTreeType> Test_tree;
            public List<TestDeviceType> Devices;
            public List<Test> Sub_tests;
            public int Start_command;
            public int Start_loop;
            public TimeSpan Test_run_time;
            /// <summary>
            /// The constructor does not set Loop_index, so it starts at the int default 0, while
            /// Cycle_index, Start_command and Start_loop are set to 0 explicitly.
            /// </summary>
            public int Loop_index;
            public int Cycle_index;
            
            /// <summary>
            /// Robot_configuration is left null, unlike BIT where it is an empty list, so
            /// enumerating it before assignment throws; Robot_info gets a fresh
            /// RobotConfigurationInfo.
            /// </summary>
            public Test()
            {
                Test_id = 0;
                Test_name = string.Empty;
                Robot_type = RobotType.None;
                Robot_configuration = null;
                Robot_info = new RobotConfigurationInfo();
                Station_name = string.Empty;
                Button_text = string.Empty;
                Button_image_path = string.Empty;
                Show_in_tests = false;
                Show_in_calibrations = false;
                Show_in_bit_test = false;
                Show_in_bit_calibration = false;
                Show_on_debug_mode = false;
                Show_on_beta_version = false;
                Show_on_release_version = false;
                Show_on_dev_version = false;
                Test_image_path = string.Empty;
                Test_message = string.Empty;
                Required_loops = 0;
                Required_time = new TimeSpan();
                Indication_id = 0;
                Test_description = string.Empty;
                When_to_run = string.Empty;
                Ambient_temperature = 0;
                Battery_voltage = 0;
                Test_commands = new List<TestCommand>();
                Test_state = TestState.Unknown;
                Test_mode = GlobalVariables.TestMode.Auto;
                Test_tree = new List<TestTreeType>();
                Devices = new List<TestDeviceType>();
                Sub_tests = new List<Test>();
                Test_run_time = new TimeSpan();
                Cycle_index = 0;
                Start_command = 0;
                Start_loop = 0;
            }
        }

        /// <summary>
        /// One step of a test: what to run (function, device, API ids and parameters), what to show
        /// the user, and where to go next on pass or fail, plus run-time fields such as
        /// Command_state and Command_performed.
        /// </summary>
        public class TestCommand
        {
            public int Test_command_id;
            public int Test_id;
            public int Command_id { get; set; }
            public int Loop_id;
            public CommandFunctions Command_function;
            public string Command_name { get; set; }
            public int Device_id;
            public string Device_name { get; set; }
            public TestDeviceType Device_type;
            public int Api_message_id;
            public int Api_message_type;
            public byte Sub_api_message_type;
            public bool Wait_for_result;
            public int Internal_test_id;
            public int Internal_command_id;
            public string Parameters;
            public string User_message;
            public string Image_path;
            public List<TestCommandParam> Test_param_list;
            public TestState Internal_test_result;
            public TestState Command_state;
            /// <summary>
            /// Pass_next_command is an int while Fail_next_command is a string, so the two branch
            /// targets are stored and compared differently.
            /// </summary>
            public int Pass_next_command { get; set; }
            public string Fail_next_command;
            public string Pass_user_message;
            public string Pass_Image_Path;
            public string Fail_user_message;
            public string Fail_Image_Path;
            public DialogsUserButton Ok_button_text;
            public DialogsUserButton Cancel_button_text;
            public int Max_communication_retry;
            public int Delay; //in milli sec.
            public bool Is_cancel_button_stop_test;
            public bool Command_performed;
            public bool Command_enable { get; set; }
            public List<BITUserMessage> internal_bit_command;
            public TestMode Test_mode;

            /// <summary>
            /// Loop_id and Max_communication_retry start at 1 rather than 0, Command_enable starts
            /// true, Device_type is a fresh TestDeviceType, and both lists start empty.
            /// </summary>
            public TestCommand()
            {
                Test_command_id = 0;
                Test_id = 0;
                Command_id = 0;
                Loop_id = 1;
                Command_function = CommandFunctions.Sub_test;
                Command_name = string.Empty;
                Device_id = 0;
                Device_name = "";
                Api_message_id = 0;
                Api_message_type = 0;
                Sub_api_message_type = 0;
                Wait_for_result = false;
                Internal_command_id = 0;
                Internal_test_id = 0;
                Parameters = string.Empty;
                User_message = string.Empty;
                Image_path = string.Empty;
                Pass_next_command = 0;
                Fail_next_command = string.Empty;
                Pass_user_message = string.Empty;
                Pass_Image_Path = string.Empty;
                Fail_user_message = string.Empty;
                Fail_Image_Path = string.Empty;
                Ok_button_text = DialogsUserButton.None;
                Cancel_button_text = DialogsUserButton.None;
                Max_communication_retry = 1;
                Delay = 0;
                Is_cancel_button_stop_test = false;
                Command_performed = false;
                Command_enable = true;
                internal_bit_command = new List<BITUserMessage>();
                Test_param_list = new List<TestCommandParam>();
                Device_type = new TestDeviceType();
                Internal_test_result = GlobalVariables.TestState.Init; 
                Command_state = GlobalVariables.TestState.Init; 
                Test_mode = GlobalVariables.TestMode.Auto;
            }
        }
        
        /// <summary>
        /// One expected result of a command: its index and name, acceptance bounds, sampling
        /// settings, and the measured values together with their state.
        /// </summary>
        public class TestCommandParam
        {
            public int TestCommandParamID;
            public int Test_id;
            public int Command_id;
            public string Result_name { get; set; }
            public int Result_index;
            public int Loop_id;
            /// <summary>
            /// Nullable, so an unset bound is null rather than 0; the constructor sets both to
            /// null.
            /// </summary>
            public double? Min_expected_value { get; set; }
            public double? Max_expected_value { get; set; }
            public List<int> Expected_values;
            /// <summary>
            /// Declared dynamic, so member access on it is bound at run time: a misspelled member
            /// compiles and throws RuntimeBinderException only when that line runs.
            /// </summary>
            public dynamic Result_values { get; set; }
            public ResultAnalizeFunction Analize_function;
            public int Sampling_time;
            public int Sampling_number;
            public int Sampling_delay;
            /// <summary>
            /// Sampling_timeout, Required_value_min and Required_value_max are nullable and start
            /// null, while Sampling_time, Sampling_number and Sampling_delay start at 0.
            /// </summary>
            public int? Sampling_timeout;
            public TestState Result_state { get; set; }
            public int? Required_value_min;
            public int? Required_value_max;
            public string Input_mask;
            public int Max_retry;
            public TestResultFunctions Result_function;
            public string Response_time { get; set; } // on tool-tip save timer per command
            public List<int> BIT_output_values;

            /// <summary>
            /// Loop_id starts at 1, the same default as TestCommand, and Result_state starts at
            /// Init.
            /// </summary>
            public TestCommandParam()
            {
                TestCommandParamID = 0;
                Test_id = 0;
                Command_id = 0;
                Result_name = string.Empty;
                Result_index = 0;
                Loop_id = 1;
                Min_expected_value = null;
                Max_expected_value = null;
                Expected_values = new List<int>();
                Result_values = null;
                Analize_function = ResultAnalizeFunction.Recived_value;
                Sampling_time = 0;
                Sampling_number = 0;
                Sampling_delay = 0;
                Sampling_timeout = null;
                Required_value_min = null;
                Required_value_max = null;
                Input_mask = string.Empty;
                Max_retry = 0;
                Result_state = TestState.Init;
                Result_function = TestResultFunctions.Between_Thresholds;
                Response_time = "";
                BIT_output_values = new List<int>();
            }
        }

        /// <summary>
        /// Which device a test uses and how it connects; new instances describe a Robot with
        /// No_connection and RobotType None.
        /// </summary>
        public class TestDeviceType
        {
            public int Test_id;
            public int Test_device_id;
            public ConnectionType Connection_type;
            public DeviceType Device_type;
            public RobotType Robot_type;
            public string Device_name;
            public string Default_com;

            public TestDeviceType()
            {
                Test_id = 0;
                Test_device_id = 0;
                Connection_type = GlobalVariables.ConnectionType.No_connection;
                Device_type = GlobalVariables.DeviceType.Robot;
                Robot_type = RobotType.None;
                Device_name = string.Empty;
                Default_com = string.Empty;
            }
        }

        /// <summary>
        /// One displayed result row; every value is kept as a string, and min and max default to
        /// null when not passed.
        /// </summary>
        public class TestTreeType
        {
            public string Test_Name;
            public string Command_Name;
            public string Result_Name;
            public string Result_value;
            public string Result_min_value;
            public string Result_max_value;

            public int Test_id;
            public int Command_id;
            public int Result_index;
            public TestState Result_status;
            public string Response_time;

            /// <summary>
            /// Response_time always starts empty; the other fields come straight from the
            /// arguments.
            /// </summary>
            public TestTreeType(int test_id, int command_id, int result_index, TestState result_status, string test_name, string command_name, string result_name, string result_value, string result_min_value = null, string result_max_value = null)
            {
                Test_id = test_id;
                Command_id = command_id;
                Result_index = result_index;
                Result_status = result_status;
                Test_Name = test_name;
                Command_Name = command_name;
                Result_Name = result_name;
                Result_value = result_value;
                Result_min_value = result_min_value;
                Result_max_value = result_max_value;
                Response_time = "";
            }
        }

        /// <summary>
        /// Shape of one measured result: command and result names, the measured text, an IsBIT flag
        /// and two NameValue lists; with no constructor, input_params and Output_params start null.
        /// </summary>
        public class TestMeasuredResultJSONType
        {
            public string Command_name;
            public string Result_name;
            public string Measured_result;
            public bool IsBIT;
            public List<NameValue> input_params;
            public List<NameValue> Output_params;

            public class BITParam
            {
                public string param_name;
                public int param_value;

                public BITParam(string name, int value)
                {
                    this.param_name = name;
                    this.param_value = value;
                }
            }

        }

        /// <summary>
        /// Builds six empty DataTables, one per table-valued parameter, plus a parameter dictionary
        /// and an output-name list. Columns.Add with only a name creates columns of type string, so
        /// every TVP cell is held as text.
        /// </summary>
        public class SQLTestingTableType
        {
            public Dictionary<string, object> Proc_parameters;
            public List<string> Stored_proc_output_param;
            public System.Data.DataTable TVP_test;
            public System.Data.DataTable TVP_test_device;
            public System.Data.DataTable TVP_test_command;
            public System.Data.DataTable TVP_test_command_params;
            public System.Data.DataTable TVP_client_test_result;
            public System.Data.DataTable TVP_client_test_result_details;

            public SQLTestingTableType()
            {
                Proc_parameters = new Dictionary<string, object>();
                Stored_proc_output_param = new List<string>();
                TVP_test = new System.Data.DataTable();
                TVP_test_device = new System.Data.DataTable();
                TVP_test_command = new System.Data.DataTable();
                TVP_test_command_params = new System.Data.DataTable();
                TVP_client_test_result = new System.Data.DataTable();
                TVP_client_test_result_details = new System.Data.DataTable();

                //Build TVP table Test
                TVP_test.Columns.Add("TestName");
                // SqlClient matches DataTable columns to a table-valued parameter's type by
                // position, not by name, so the order of these Add calls must follow the column
                // order of the database type, and moving one line shifts every value after it.
                // This table gets 20 columns and no TestID.
                TVP_test.Columns.Add("RobotType");
                TVP_test.Columns.Add("RobotConfiguration");
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_REQUIRED_LOOPS);
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_REQUIRED_TIME);
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_BUTTON_TEXT);
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_BUTTON_IMAGE_PATH);
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_MESSAGE);
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_IMAGE_PATH);
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_IS_TEST);
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_IS_CALIBRATION);
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_IS_BIT_TESTS);
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_IS_BIT_CALIBRATION);
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_INDICATION_ID);
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_TEST_DESCRIPTION);
                TVP_test.Columns.Add(SQL_SERVER_TEST_TYPE_TABLE_COLUMN_WHEN_TO_RUN);
                // These literals have the same texts as the SQL_SERVER_TEST_TYPE_TABLE_COLUMN
                // constants, e.g. 'SoftwareReleaseID', but a literal does not follow a later
                // change to the constant.
                TVP_test.Columns.Add("SoftwareReleaseID");
                TVP_test.Columns.Add("SoftwareTestID");
                TVP_test.Columns.Add("MainboardID");
                TVP_test.Columns.Add("APIVersionID");

                //Build TVP table TestDevice
                TVP_test_device.Columns.Add("TestDeviceID");
                // Six columns starting with TestDeviceID; ConnectionTypeID is added last here
                // although it precedes DeviceName among the constants, and for the TVP only this
                // Add order counts.
                TVP_test_device.Columns.Add(SQL_SERVER_TEST_DEVICE_TABLE_COLUMN_DEVICE_TYPE);
                TVP_test_device.Columns.Add("RobotType");
                TVP_test_device.Columns.Add(SQL_SERVER_TEST_DEVICE_TABLE_COLUMN_DEVICE_NAME);
                TVP_test_device.Columns.Add(SQL_SERVER_TEST_DEVICE_TABLE_COLUMN_DEFAULT_COM);
                TVP_test_device.Columns.Add(SQL_SERVER_TEST_DEVICE_TABLE_COLUMN_CONNECTION_TYPE_ID);

                //Build TVP table TestCommand
                TVP_test_command.Columns.Add("CommandID");
                // Twenty-six columns led by CommandID and LoopID; TestDeviceID is also the first
                // column of TVP_test_device.
                TVP_test_command.Columns.Add("LoopID");
                TVP_test_command.Columns.Add("TestDeviceID");
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_COMMAND_FUNCTION_ID);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_COMMAND_NAME);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_API_MESSAGE_ID);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_API_MESSAGE_TYPE);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_SUB_API_MESSAGE_TYPE);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_WAIT_FOR_RESULT);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PARAMETERS);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_USER_MESSAGE);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_IMAGE_PATH);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PASS_NEXT_COMMAND);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_FAIL_NEXT_COMMAND);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PASS_USER_MESSAGE);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_FAIL_USER_MESSAGE);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_PASS_IMAGE_PATH);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_FAIL_IMAGE_PATH);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_OK_BUTTON_TEXT);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_CANCEL_BUTTON_TEXT);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_INTERNAL_COMMAND_ID);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_INTERNAL_TEST_ID);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_MAX_COMMUNICATION_RETRY);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_DELAY);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_CANCEL_BUTTON_STOP_TEST);
                TVP_test_command.Columns.Add(SQL_SERVER_TEST_COMMANDS_TABLE_COLUMN_INTERNAL_BIT_COMMAND);

                //Build TVP table TestCommandParams
                TVP_test_command_params.Columns.Add("CommandID");
                // Sixteen columns; the only columns shared with TVP_test_command are CommandID and
                // LoopID.
                TVP_test_command_params.Columns.Add("LoopID");
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_RESULT_INDEX);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_RESULT_NAME);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_MIN_EXPECTED_VALUE);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_MAX_EXPECTED_VALUE);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_ANALIZE_FUNCTION);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_SAMPLING_TIME);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_SAMPLING_NUMBER);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_SAMPLING_DELAY);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_SAMPLING_TIMEOUT);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_REQUIRED_VALUE_MIN);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_REQUIRED_VALUE_MAX);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_EXPECTED_VALUES);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_INPUT_MASK);
                TVP_test_command_params.Columns.Add(SQL_SERVER_TEST_COMMANDS_PARAMS_TABLE_COLUMN_MAX_RETRY);

                //Buil TVP table ClientTestResult
                TVP_client_test_result.Columns.Add("ClientID");
                // Result header table, 24 columns in all, with ClientID and TestID first.
                TVP_client_test_result.Columns.Add("TestID");
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_RESULT_DATE);
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_RESULT);
                
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_CLIENT_VERSION);
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_STATION_NAME);
                TVP_client_test_result.Columns.Add("ConnectionType");
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_AMBIENT_TEMPERATURE);
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_BATTERY_VOLTAGE);
                TVP_client_test_result.Columns.Add("RobotType");
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_ROBOT_MODEL_ID);
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_ROBOT_BRAND_ID);
                TVP_client_test_result.Columns.Add("RobotConfiguration");
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_ROBOT_SERIAL_NUMBER);

                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_MAINBOARD_SERIAL);
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_SOFTWARE_VERSION_RELEASE);
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_SOFTWARE_VERSION_TEST);
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_MONITOR_SOFTWARE_VERSION_RELEASE);
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_MONITOR_SOFTWARE_VERSION_TEST);
                
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_UI_SOFTWARE_VERSION);
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_BLE_SOFTWARE_VERSION);
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_TEST_LOOP);
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_TEST_CYCLE);
                TVP_client_test_result.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_TABLE_COLUMN_TEST_RUN_TIME);

                //Build TVP table ClientTestResultDetails
                TVP_client_test_result_details.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_DETAILS_TABLE_COLUMN_CLIENT_TEST_RESULT_ID);
                // Four columns; the literal 'TestCommandParamsID' has the same text as
                // SQL_SERVER_CLIENT_TEST_RESULT_DETAILS_TABLE_COLUMN_TEST_COMMAND_PARAMS_ID.
                TVP_client_test_result_details.Columns.Add("TestCommandParamsID");
                TVP_client_test_result_details.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_DETAILS_TABLE_COLUMN_MEASURED_RESULT);
                TVP_client_test_result_details.Columns.Add(SQL_SERVER_CLIENT_TEST_RESULT_DETAILS_TABLE_COLUMN_MEASURED_RESULT_JSON);
            }
        }

        /// <summary>
        /// Links a client type to a project id and a test id; the empty constructor leaves
        /// Client_id at ClientType.None and both ids at 0.
        /// </summary>
        public class ClientTestType
        {
            public ClientType Client_id;
            public int Project_id;
            public int Test_id;

            public ClientTestType()
            {
            }
        }

        /// <summary>
        /// One file entry; the constructor leaves Datetime at DateTime.MinValue and ColorSet null,
        /// and Size is a double.
        /// </summary>
        public class SdFileType
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public double Size { get; set; }
            public string Content { get; set; }
            public DateTime Datetime { get; set; }
            public bool Is_read { get; set; }
            public string ColorSet { get; set; }

            public SdFileType(bool is_read = false)
            {
                Id = 0;
                Name = string.Empty;
                Size = 0;
                Content = string.Empty;
                Is_read = is_read;
            }
        }

        /// <summary>
        /// Production procedure type with a message and a result; new instances have type None and
        /// empty strings.
        /// </summary>
        public class ProductionProcedures
        {
            public ProductionProceduresType Production_procedures_type;
            public string user_message;
            public string result;

            public ProductionProcedures()
            {
                Production_procedures_type = GlobalVariables.ProductionProceduresType.None;
                user_message = string.Empty;
                result = string.Empty;
            }

        }

        /// <summary>
        /// Pairs a DateTime with a string, both stored as given.
        /// </summary>
        public class DateTimeStringPair
        {
            public DateTime DateTime;
            public string String;

            public DateTimeStringPair(DateTime dateTime, string _string)
            {
                this.DateTime = dateTime;
                this.String = _string;
            }
        }

        /// <summary>
        /// A chart: a title, a list of Graph series, and optional x-axis labels that stay null when
        /// not passed.
        /// </summary>
        public class GraphType
        {
            public string Title;
            public List<string> X_axis_names;
            public List<Graph> Graphs;

            public GraphType(string title, List<Graph> graphs, List<string> x_axes_name = null)
            {
                this.Title = title;
                this.Graphs = graphs;
                this.X_axis_names = x_axes_name;
            }

            /// <summary>
            /// One series, holding the point list it was given.
            /// </summary>
            public class Graph
            {
                public List<Parameter> Parameters;

                public Graph(List<Parameter> parameters)
                {
                    this.Parameters = parameters;
                }
            }

            /// <summary>
            /// One point with either a DateTime or a string x value, a y value and a tooltip;
            /// X_axis_type records which constructor built it.
            /// </summary>
            public class Parameter
            {
                public DateTime X_value_date_time;
                public string X_value_string;
                public double Y_value;
                public string Tooltip;
                public Type X_axis_type;
                public string Date_time_format;


                /// <summary>
                /// Sets X_value_date_time and Date_time_format; X_value_string stays null and the
                /// tooltip defaults to an empty string.
                /// </summary>
                public Parameter(DateTime x_value, double y_value, string date_time_format, string tooltip = "")
                {
                    // GetType on a DateTime value returns typeof(DateTime), the same for every
                    // call.
                    X_axis_type = x_value.GetType();
                    this.X_value_date_time = x_value;
                    this.Y_value = y_value;
                    this.Tooltip = tooltip;
                    Date_time_format = date_time_format;
                }

                /// <summary>
                /// Leaves X_value_date_time at DateTime.MinValue and Date_time_format null; here
                /// the tooltip defaults to null, not to an empty string as in the other
                /// constructor.
                /// </summary>
                public Parameter(string x_value, double y_value, string tooltip = null)
                {
                    // GetType on a null string throws NullReferenceException, so x_value must not
                    // be null.
                    X_axis_type = x_value.GetType();
                    this.X_value_string = x_value;
                    this.Y_value = y_value;
                    this.Tooltip = tooltip;
                }
            }


        }

        /// <summary>
        /// Dictionary keyed by a Tuple of two values; Tuple compares and hashes by its items, so
        /// two separately created Tuple.Create(1, 'a') keys find the same entry. After Add(1, 'a',
        /// x), this[1, 'a'] returns x and ContainsKey(1, 'b') is false. The single-key Dictionary
        /// members stay usable with tuple keys.
        /// </summary>
        public class TwoKeyDictionary<TKey1, TKey2, TValue> : Dictionary<Tuple<TKey1, TKey2>, TValue>
        {
            /// <summary>
            /// The getter throws KeyNotFoundException for a missing pair, as Dictionary's indexer
            /// does; the setter adds or overwrites.
            /// </summary>
            public TValue this[TKey1 key1, TKey2 key2]
            {
                get { return this[Tuple.Create(key1, key2)]; }
                set { this[Tuple.Create(key1, key2)] = value; }
            }

            /// <summary>
            /// Throws ArgumentException when the pair is already present, unlike the indexer
            /// setter, which overwrites.
            /// </summary>
            public void Add(TKey1 key1, TKey2 key2, TValue value)
            {
                this.Add(Tuple.Create(key1, key2), value);
            }

            /// <summary>
            /// Passes a Tuple, so overload resolution picks the base Dictionary.ContainsKey rather
            /// than this method.
            /// </summary>
            public bool ContainsKey(TKey1 key1, TKey2 key2)
            {
                return ContainsKey(Tuple.Create(key1, key2));
            }
        }

        /// <summary>
        /// Descriptive fields with an empty constructor: strings start null, the id starts at 0 and
        /// Robot_type at None.
        /// </summary>
        public class HistoryDataNearWireEndReasonsType
        {
            public RobotType Robot_type;
            public string Description_binary;
            public int End_reason_id;
            public string Description;

            public HistoryDataNearWireEndReasonsType()
            {

            }

        }

        /// <summary>
        /// Same pattern: an empty constructor, null strings, a zero id and RobotType None.
        /// </summary>
        public class HistoryDataDepartureDisableReasonsType
        {
            public RobotType Robot_type;
            public int Disable_reason_id;
            public string Disable_reason_description;
            public string Disable_reason_short_description;

            public HistoryDataDepartureDisableReasonsType()
            {

            }

        }

        /// <summary>
        /// Stop reason with its robot type, description, operation status id, user message and
        /// alert number; nothing is initialized, so strings start null and numbers 0.
        /// </summary>
        public class RobotStopReasonsType
        {
            public RobotType Robot_type;
            public int Stop_reason_id;
            public string Stop_reason_descripition;
            public int Operation_status_id;
            public string User_message;
            public int Stop_alert;

            public RobotStopReasonsType()
            {

            }
        }

        /// <summary>
        /// Area texts are strings while the minimum and maximum limits are ints, in both square
        /// metres and square feet; all start null or 0.
        /// </summary>
        public class ZonesAreaType
        {
            public int Zones_id;
            public string Area_square_meter;
            public string Area_square_feet;
            public int Min_area_square_meter;
            public int Min_area_square_feet;
            public int Max_area_square_meter;
            public int Max_area_square_feet;

            public ZonesAreaType()
            {

            }
        }

        /// <summary>
        /// An API command with its result names, parameter definitions and optional sub-commands of
        /// the same type, so commands can nest to any depth; Sub_api_command is null when none are
        /// passed.
        /// </summary>
        public class ApiMessageCommandType
        {
            public string Name;
            public int Api_message_id;
            public List<string> Result_Values;
            public List<ApiMessageParameterType> Parameters;
            public List<ApiMessageCommandType> Sub_api_command;

            public ApiMessageCommandType(string name, int api_message_id, List<string> result_Values, List<ApiMessageParameterType> parameters, List<ApiMessageCommandType> sub_api_command = null)
            {
                Name = name;
                Api_message_id = api_message_id;
                Parameters = parameters;
                Result_Values = result_Values;
                Sub_api_command = sub_api_command;
            }
        }

        /// <summary>
        /// One API parameter: its width type, how its value is presented, an optional name-to-value
        /// map, a default and a range, a Calculated_value and two flags.
        /// </summary>
        public class ApiMessageParameterType
        {
            public enum ParameterType : int
            {
                Byte,
                Short,
                Long
            }

            public enum ParameterOptions : int
            {
                Value,
                List,
                Bool,
                Bitmap,
                TimeSpan,
                Table

            }
            public string Name;
            public ParameterType Type;
            public ParameterOptions Parameter_value_type;
            public Dictionary<string, int> Values;
            public int? Default_value;
            public int? Min_value;
            /// <summary>
            /// Max_value is long? while Min_value and Default_value are int?, so an upper limit
            /// above int.MaxValue can be stored.
            /// </summary>
            public long? Max_value;
            public int Calculated_value;
            public bool Save_only_changes;
            public bool extend_this_values;

            /// <summary>
            /// Values is built only when both parameters_name and parameters_value are given,
            /// otherwise it stays null; Calculated_value starts at 0, Save_only_changes true and
            /// extend_this_values false.
            /// </summary>
            public ApiMessageParameterType(string name, ParameterType type, ParameterOptions parameter_value_type = ParameterOptions.Value, List<string> parameters_name = null, List<int> parameters_value = null, int? default_value = null, int? min_value = null, long? max_value = null)
            {
                Name = name;
                Type = type;
                Parameter_value_type = parameter_value_type;
                // Pairs the two lists by position: names [Off, On] with values [0, 1] give {Off:
                // 0, On: 1}. A values list shorter than the names throws
                // ArgumentOutOfRangeException, extra values are ignored, and a repeated name makes
                // ToDictionary throw ArgumentException.
                if (parameters_name != null && parameters_value != null)
                    Values = parameters_name.Select((k, i) => new { k, v = parameters_value[i] }).ToDictionary(x => x.k, x => x.v);
                Default_value = default_value;
                Min_value = min_value;
                Max_value = max_value;
                Calculated_value = 0;
                Save_only_changes = true;
                extend_this_values = false;
            }
        }

        /// <summary>
        /// New instances have robot type None, message kind User_message, id 0 and empty text.
        /// </summary>
        public class RobotUserMessageType
        {
            public RobotType Robot_type;
            public RobotMessageType Message_type;
            public int Message_id;
            public string Message;

            public RobotUserMessageType()
            {
                Robot_type = GlobalVariables.RobotType.None;
                Message_type = GlobalVariables.RobotMessageType.User_message;
                Message_id = 0;
                Message = string.Empty;
            }

        }

        /// <summary>
        /// Id and text only; the empty constructor leaves the text null.
        /// </summary>
        public class RobotEdgeEndReasonType
        {
            public int Id;
            public string Edge_end_reason;

            public RobotEdgeEndReasonType()
            {

            }

        }

        /// <summary>
        /// Param_value is long, wider than the int Param_index.
        /// </summary>
        public class UserSettingType
        {
            public int Param_index;
            public string Param_name;
            public long Param_value;

            public UserSettingType(int param_index, string param_name, long param_value)
            {
                Param_index = param_index;
                Param_name = param_name;
                Param_value = param_value;
            }
        }

        /// <summary>
        /// Three strings, all starting empty.
        /// </summary>
        public class DealerInfoType
        {
            public string Logo_image_path;
            public string Company_name;
            public string State;

            public DealerInfoType()
            {
                this.Logo_image_path = string.Empty;
                this.Company_name = string.Empty;
                this.State = string.Empty;
            }
        }

        /// <summary>
        /// A named set of debug parameters, each a DebugFileParamType with its own list of
        /// timestamped values.
        /// </summary>
        public class DebugFileDataType
        {
            public string Debug_name;
            public List<DebugFileParamType> Debug_parameters;
            
            public DebugFileDataType()
            {
                Debug_name = string.Empty;
                Debug_parameters = new List<DebugFileParamType>();
            }
        }

        public class DebugFileParamType
        {
            public string Name;
            public string Row_id;
            /// <summary>
            /// Param_id is a double while Row_id is a string; both start empty or 0.
            /// </summary>
            public double Param_id;
            public List<DebugFileParamvaluesType> Values;

            public DebugFileParamType()
            {
                Name = string.Empty;
                Row_id = string.Empty;
                Param_id = 0;
                Values = new List<DebugFileParamvaluesType>();
            }

        }

        /// <summary>
        /// One sample with timestamp, numeric value and text value; Timestamp starts at
        /// DateTime.MinValue.
        /// </summary>
        public class DebugFileParamvaluesType
        {
            public DateTime Timestamp;
            public double Value;
            public string Value_string;

            public DebugFileParamvaluesType()
            {
                Timestamp = new DateTime();
                Value = 0;
                Value_string = string.Empty;
            }
        }

        /// <summary>
        /// One debug block for a robot type, with its parameter list and row settings, followed by
        /// the fields under the additional-data note, which hold text, a group name and a
        /// timestamp.
        /// </summary>
        public class DebugInfoType
        {
            public RobotType Robot_type;
            public int Debug_id;
            public string Debug_name;
            public List<DebugParametersType> Debug_data;
            public string Row_prefix;
            public int Debug_row_number;
            public int Debug_row_param_count;
            //additional data
            public string Debug_string;
            public string Debug_gruop_name;
            public string Time_stamp;
            public int Debug_row_count;

            public DebugInfoType()
            {
                Robot_type = GlobalVariables.RobotType.None;
                Debug_id = 0;
                Debug_name = string.Empty;
                Debug_data = new List<DebugParametersType>();
                Row_prefix = string.Empty;
                Debug_row_number = 0; // amount of params in single debug row from api
                Debug_row_param_count = 0;
                //additional data
                Debug_string = string.Empty;
                Debug_gruop_name = string.Empty;
                Time_stamp = string.Empty;
                Debug_row_count = 0;
            }

            /// <summary>
            /// One debug parameter; Show_param and Is_duplicated start false.
            /// </summary>
            public class DebugParametersType
            {
                public bool Show_param;
                public string Name;
                public string Value;
                public bool Is_duplicated;

                public DebugParametersType()
                {
                    Show_param = false;
                    Name = string.Empty;
                    Value = string.Empty;
                    Is_duplicated = false;
                }
            }
        }

        /// <summary>
        /// Pairs a parameter name with one timestamped value.
        /// </summary>
        public class DebugGraphParameterType
        {
            public string Parameter_name;
            public GraphValueType Graph_Value;

            public DebugGraphParameterType(string parameter_name, GraphValueType graph_Value)
            {
                Parameter_name = parameter_name;
                Graph_Value = graph_Value;
            }

            public class GraphValueType
            {
                public DateTime Timestamp { get; set; }
                public double Value { get; set; }

                public GraphValueType(DateTime timestamp, double value)
                {
                    Timestamp = timestamp;
                    Value = value;
                }
            }
        }

        /// <summary>
        /// A saved debug block: id, name and rows, each RowType holding a name, a timestamp and
        /// Parameter items with an Is_selected flag.
        /// </summary>
        public class DebugSaveType
        {
            public int Debug_id;
            public string Debug_name;
            public List<RowType> Debug_rows;

            public DebugSaveType(int debug_id, string debug_name, List<RowType> debug_rows)
            {
                Debug_id = debug_id;
                Debug_name = debug_name;
                Debug_rows = debug_rows;
            }

            public class RowType
            {
                public string Row_name;
                public List<Parameter> Parameters;
                public DateTime Time_stamp;

                public RowType(string debug_row_name, List<Parameter> parameters , DateTime timestamp)
                {
                    Row_name = debug_row_name;
                    Parameters = parameters;
                    Time_stamp = timestamp;
                }

                public class Parameter
                {
                    public string Name;
                    public string Value;
                    public bool Is_selected;

                    public Parameter(string name, string value, bool is_selected)
                    {
                        Name = name;
                        Value = value;
                        Is_selected = is_selected;
                    }
                }
            }
        }

        /// <summary>
        /// Local copy of one table with its database name, table name, timestamps and Update flag.
        /// </summary>
        public class LocalDatabaseBackupType
        {
            public string Database_initial_catalog;
            public string Table_name;
            public System.Data.DataTable Table;
            public DateTime Last_modify;
            public DateTime Last_modify_structure;
            public bool Update;
            /// <summary>
            /// The constructor does not set Last_modify_structure, so it stays DateTime.MinValue
            /// until assigned.
            /// </summary>
            public LocalDatabaseBackupType(string database_initial_catalog, string table_name, System.Data.DataTable table, DateTime last_modify, bool update)
            {
                Database_initial_catalog = database_initial_catalog;
                Table_name = table_name;
                Table = table;
                Last_modify = last_modify;
                Update = update;
            }

        }

        /// <summary>
        /// Response holder: two packet id slots, an API message id and 600 parameter slots.
        /// </summary>
        public class ResponseInfoType
        {
            public int[] packet_id;
            public APIParametersType[] api_parameters;
            public int api_message_id;
                
            public ResponseInfoType()
            {
                packet_id = new int[2];
                api_message_id = 0;
                // All 600 slots are filled with new APIParametersType objects, so
                // api_parameters[i].parameter can be written for any i from 0 to 599 without a
                // null check; each ResponseInfoType thus allocates 600 slot objects besides its
                // two arrays. Count() on an array returns its Length, 600.
                api_parameters = new APIParametersType[600];
                for (int a = 0; a < api_parameters.Count(); a++)
                {
                    api_parameters[a] = new APIParametersType();
                }
            }
        }

        /// <summary>
        /// Numeric parameter stored as long together with a text form, starting at 0 and empty.
        /// </summary>
        public class APIParametersType
        {
            public long parameter;
            public string parameter_string;

            public APIParametersType()
            {
                parameter = 0;
                parameter_string = string.Empty;
            }
        }

        /// <summary>
        /// EEPROM parameter name and id, with current and default values starting at 0.
        /// </summary>
        public class APIEepromParameterType
        {
            public string Parameter_name;
            public int Parameter_id;
            public long Parameter_value;
            public long Parameter_default_value;

            public APIEepromParameterType(string name, int id)
            {
                Parameter_name = name;
                Parameter_id = id;
                Parameter_value = 0;
                Parameter_default_value = 0;
            }

        }

        /// <summary>
        /// Two integer lists, range1 and range2, both empty at construction.
        /// </summary>
        public class DBComplexStringParse
        {
            public List<int> range1;
            public List<int> range2;

            public DBComplexStringParse()
            {
                range1 = new List<int>();
                range2 = new List<int>();
            }
        }
        /// <summary>
        /// robot_type and model_id start at 0 and the two names empty.
        /// </summary>
        public class RobotModel
        {
            public int robot_type;
            public int model_id;
            public string model_name;
            public string product_line_name;

            public RobotModel()
            {
                model_name = string.Empty;
                product_line_name = string.Empty;
            }
        }

        /// <summary>
        /// Software version entry; Rom_crc is nullable, so an unknown CRC stays distinct from a CRC
        /// of 0, and cpu_memory_size starts at M512KB.
        /// </summary>
        public class SoftwareVerions
        {
            public int Robot_type;
            public int Configuration;
            public List<int> Mainboard_versions;
            public string Software_version_path;
            public int software_version_release_id;
            public int software_version_test_id;
            public List<string> esb;
            public string comments;
            public int? Rom_crc;
            public RobotCpuMemorySize cpu_memory_size;

            public SoftwareVerions()
            {
                Robot_type = 0;
                Configuration = 0;
                Mainboard_versions = new List<int>();
                Software_version_path = string.Empty;
                software_version_release_id = 0;
                software_version_test_id = 0;
                esb = new List<string>();
                comments = string.Empty;
                Rom_crc = null;
                cpu_memory_size = RobotCpuMemorySize.M512KB;
            }

        }

        /// <summary>
        /// Identity and versions of a connected robot; numbers start at 0, strings empty,
        /// Api_version and Rom_crc null, Is_connected and Robot_configuration_recived false, and
        /// Cpu_memory_size M512KB.
        /// </summary>
        public class RobotConfigurationInfo
        {
            public RobotType Robot_type;
            public int Software_configuration_id;
            public int Robot_configuration;
            public int Software_release_id;
            public int Software_test_id;
            public int Monitor_release_id;
            public int Monitor_test_id;
            public int BLE_software_id;
            public int UI_software_id;
            public int Mainboard_version;
            public string Robot_serial_number;
            public string Mainboard_serial_number;
            public string Mainboard_version_name;
            public bool Is_connected;
            public string Software_update_version_path;
            public int? Api_version;
            public int Model_id;
            public int Brand_id;
            public int Wire_signal_type;
            public bool Robot_configuration_recived;
            public int? Rom_crc;
            public RobotCpuMemorySize Cpu_memory_size;

            public RobotConfigurationInfo()
            {
                Robot_type = RobotType.None;
                Software_configuration_id = 0;
                Robot_configuration = 0;
                Software_release_id = 0;
                Software_test_id = 0;
                Monitor_release_id = 0;
                Monitor_test_id = 0;
                BLE_software_id = 0;
                UI_software_id = 0;
                Mainboard_version = 0;
                Wire_signal_type = 0;
                Robot_serial_number = string.Empty;
                Mainboard_serial_number = string.Empty;
                Mainboard_version_name = string.Empty;
                Is_connected = false;
                Software_update_version_path = string.Empty;
                Api_version = null;
                Model_id = 0;
                Brand_id = 0;
                Rom_crc = null;
                Robot_configuration_recived = false;
                Cpu_memory_size = RobotCpuMemorySize.M512KB;

            }
        }

        /// <summary>
        /// Schedule options with no constructor, so the bools start false and the TimeSpans at
        /// zero.
        /// </summary>
        public class LawnOptionsInfo
        {
            public bool program_enable;
            public bool show_program_enable;
            public bool incative_time1_enable;
            public bool incative_time2_enable;
            public TimeSpan inactive_hour_from_1;
            public TimeSpan inactive_hour_to_1;
            public TimeSpan inactive_hour_from_2;
            public TimeSpan inactive_hour_to_2;
            /// <summary>
            /// Seven slots, indexes 0–6, the range of the Days enum.
            /// </summary>
            public bool[] inactive_days = new bool[7];
            /// <summary>
            /// Eight slots, indexes 0–7, one more than ZONE_ALL_ZONE_NUMBER.
            /// </summary>
            public bool[] program_zones_enabled = new bool[8];

        }

        /// <summary>
        /// Per-day arrays of seven entries; departure_time entries start at TimeSpan.Zero,
        /// mow_time_required entries null and active_zones at 0.
        /// </summary>
        public class LawnOptionsAlternativeInfo
        {
            public bool program_schedule_on_off;
            public bool[] active_days = new bool[7];
            public TimeSpan[] departure_time = new TimeSpan[7];
            public string[] mow_time_required = new string[7];
            public int[] active_zones = new int[7];
        }

        /// <summary>
        /// Settings holder with no constructor: Last_used_com_ports and the strings stay null until
        /// set.
        /// </summary>
        public class ServerSettingsInfo
        {
            public string update_version_baud_rate;
            public List<string> Last_used_com_ports;
            public bool distance_format_feet;
            public bool time_format_twelve_hours;
            public string Dealer_logo_image_path;
        }

        /// <summary>
        /// Priority queue of outgoing byte packets shared between threads: Enqueue adds a packet
        /// unless the same bytes are already queued and then sets an AutoResetEvent; items are
        /// taken by finding the highest-priority index with Index_get_by_priority and removing it
        /// with Dequeue; Item_is_timeout checks an item's deadline.
        /// </summary>
        public class OutgoingPacketsQueue
        {
            /// <summary>
            /// Public, so code that touches m_items directly does not take the mutex used below;
            /// items stay in add order because Add appends and RemoveAt keeps the others in place.
            /// </summary>
            public List<OutgoingPacketsQueueItem> m_items = new List<OutgoingPacketsQueueItem>();
            public int Count
            {
                get
                {
                    if (m_items == null)
                        return 0;
                    else
                        return m_items.Count;
                }
            }
            /// <summary>
            /// Starts unsignaled; Set releases one waiting thread and resets itself, and several
            /// Set calls before anyone waits leave only one signal, so a single wake-up can stand
            /// for several queued items.
            /// </summary>
            public System.Threading.AutoResetEvent m_outgoing_communication_auto_reset_event = new System.Threading.AutoResetEvent(false);
            /// <summary>
            /// Guards m_items in every method except Count.
            /// </summary>
            private System.Threading.Mutex mutex = new System.Threading.Mutex();

            /// <summary>
            /// Adds a packet with a priority and an optional timeout in seconds; a new_timeout of 0
            /// or below leaves End_time at DateTime.MinValue.
            /// </summary>
            public void Enqueue(byte[] new_value, ref object communication, int new_priority, int new_timeout = -1)
            {

                DateTime new_end_time = new DateTime();
                // With new_timeout 5 the End_time is five seconds after DateTime.Now at the moment
                // of the call.
                if (new_timeout > 0)
                {
                    new_end_time = DateTime.Now.AddSeconds(new_timeout);
                }


                // The mutex is held from the duplicate check to the add (Packet_exist takes it
                // again on the same thread), so two threads cannot both add the same bytes.
                mutex.WaitOne();
                // Duplicates are judged by byte content alone: a later packet with the same bytes
                // is dropped even if its priority, timeout or communication object differ, and the
                // event is not set for it.
                if (Packet_exist(new_value))
                {
                    mutex.ReleaseMutex();
                    return;
                }

                // The item stores the object the caller's variable referred to at this moment; the
                // ref parameter is read here, never written.
                OutgoingPacketsQueueItem item = new OutgoingPacketsQueueItem(new_value, ref communication, new_priority, new_end_time);

                m_items.Add(item);
                // Set while the mutex is still held, so a woken thread that calls
                // Index_get_by_priority blocks until the release on the next line.
                m_outgoing_communication_auto_reset_event.Set();
                mutex.ReleaseMutex();
            }

            /// <summary>
            /// Returns the index of the first item with the highest priority, or −1 when the queue
            /// is empty. With priorities [3, 7, 7, 2] it returns 1; because the comparison is
            /// strict, the earlier of two equal priorities wins, so equal priorities leave in add
            /// order.
            /// </summary>
            public int Index_get_by_priority()
            {
                int index = -1;
                int top_priority = 0;

                mutex.WaitOne();
                try
                {
                    // Seeds the search with item 0; for an empty or null list the index stays −1
                    // and the loop below never runs, since i starts at 1.
                    if (m_items != null && Count > 0)
                    {
                        top_priority = m_items[0].Priority;
                        index = 0;
                    }
                    // Count is read again on each pass; with the mutex held it changes only
                    // through code that uses m_items directly.
                    for (int i = 1; i < Count; i++)
                    {
                        int current_item_priority = m_items[i].Priority;

                        // Strict less-than keeps the earlier item on ties.
                        if (top_priority < current_item_priority)
                        {
                            top_priority = current_item_priority;
                            index = i;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // After an exception the method still reaches the release below and returns
                    // the best index found up to that point.
                    Manager.Catch_exception(ex, "Index_get_by_priority", 2506);
                }
                mutex.ReleaseMutex();
                return index;
            }

            /// <summary>
            /// Removes and returns the item at index, or returns null when index is negative or not
            /// below Count.
            /// </summary>
            public OutgoingPacketsQueueItem Dequeue(int index)
            {
                OutgoingPacketsQueueItem item = null;

                mutex.WaitOne();
                try
                {
                    // Each method takes the mutex separately, so an index from
                    // Index_get_by_priority names the same item here only if no other thread
                    // changed the queue between the two calls.
                    if (Count > index && index >= 0)
                    {
                        item = m_items[index];

                        m_items.RemoveAt(index);
                    }
                }
                catch (Exception ex)
                {
                    Manager.Catch_exception(ex, "Dequeue", 2544);
                }

                mutex.ReleaseMutex();
                return item;
            }

            /// <summary>
            /// True when an item with the same bytes is queued. Enqueue calls it while already
            /// holding the mutex; a Mutex can be acquired again by the thread that owns it, and
            /// each WaitOne here is matched by exactly one ReleaseMutex on every return path.
            /// </summary>
            private bool Packet_exist(byte[] new_value)
            {
                mutex.WaitOne();
                try
                {
                    foreach (OutgoingPacketsQueueItem item in m_items)
                    {
                        byte[] values = item.Values;
                        // SequenceEqual compares length and every byte in order: [1,2,3] matches
                        // [1,2,3] but not [1,2] or [1,3,2].
                        if (values.SequenceEqual(new_value))
                        {
                            // Released before the early return so the acquire and release counts
                            // stay balanced.
                            mutex.ReleaseMutex();
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Manager.Catch_exception(ex, "Packet_exist", 2585);
                }
                mutex.ReleaseMutex();
                return false;
            }

            /// <summary>
            /// An item whose End_time was left at MinValue (no timeout) is reported as timed out.
            /// </summary>
            public bool Item_is_timeout(int index)
            {
                // An index outside the list returns false.
                bool is_timeout = false;
                mutex.WaitOne();
                if (Count > index && index >= 0)
                {
                    OutgoingPacketsQueueItem item = m_items[index];
                    // Uses local DateTime.Now, the same clock Enqueue used for End_time; an item
                    // queued with a 10-second timeout reports true once more than 10 seconds have
                    // passed.
                    if (item.End_time < DateTime.Now)
                    {
                        is_timeout = true;
                    }
                }
                mutex.ReleaseMutex();
                return is_timeout;
            }

            /// <summary>
            /// One queued packet: its bytes, priority, communication object and end time.
            /// </summary>
            public class OutgoingPacketsQueueItem
            {
                /// <summary>
                /// Bounds for the priority clamp applied in the constructor.
                /// </summary>
                private const int PRIORITY_VALUE_MAX = 10;
                private const int PRIORITY_VALUE_MIN = 0;

                public byte[] Values;
                public int Priority;
                public object Communication;
                public DateTime End_time = new DateTime();

                public OutgoingPacketsQueueItem(byte[] new_value, ref object new_communication, int new_priority, DateTime new_end_time)
                {
                    this.Values = new_value;
                    this.Priority = new_priority;
                    this.Communication = new_communication;
                    this.End_time = new_end_time;

                    // A priority of 15 becomes 10 and −3 becomes 0, so out-of-range values still
                    // queue, at the nearest limit.
                    if (this.Priority > PRIORITY_VALUE_MAX)
                        this.Priority = PRIORITY_VALUE_MAX;
                    if (this.Priority < PRIORITY_VALUE_MIN)
                        this.Priority = PRIORITY_VALUE_MIN;
                }
            }
        }

        /// <summary>
        /// One file in a package: target, MCU name, binary file name, two offsets and a three-part
        /// version.
        /// </summary>
        public class PackerFile
        {
            public enum PackerTargetType
            {
                Controller,
                Monitor,
                UI_loader,
                UI_app
            }

            public PackerTargetType Target;
            public string Mcu;
            public string Bin_file;
            public int Fbuff_offset;
            public int Target_offset;
            public int Version_major;
            public int Version_minor;
            public int Version_patch;

            public PackerFile(PackerTargetType target, string mcu, string bin_file, int fbuff_offset, int target_offset, int version_major, int version_minor, int version_patch)
            {
                this.Target = target;
                this.Mcu = mcu;
                this.Bin_file = bin_file;
                this.Fbuff_offset = fbuff_offset;
                this.Target_offset = target_offset;
                this.Version_major = version_major;
                this.Version_minor = version_minor;
                this.Version_patch = version_patch;
            }
        }

        public static class RobotState
        {
            /// <summary>
            /// Sixteen members numbered 0 to 15 in declaration order; (int)StateDebug.Battery_state
            /// is 6.
            /// </summary>
            public enum StateDebug : int
            {
                Bumper_state = 0,
                Wire_state,
                Lift_state,
                Lift_press_state,
                Tilt_state,
                Slope_state,
                Battery_state,
                Mow_motor_overheat_detect_left,
                Mow_motor_overheat_detect_right,
                local_skill_info_state_cur,
                global_skill_info_state_cur,
                automatic_operation_info_state_cur,
                DS_search,
                System_mode,
                Robot_button_press_bitmap,
                drive_overcurrent_type
            }

            /// <summary>
            /// Null until assigned elsewhere; its keys are ints, so a StateDebug member has to be
            /// cast to int to serve as a key, and values are doubles.
            /// </summary>
            public static Dictionary<int, double> Robot_sensors_state;
        }
        #endregion

        #region Graph
        /// <summary>
        /// Integer point whose X and Y start at 0.
        /// </summary>
        public class TwoPointType
        {
            public int X;
            public int Y;

            public TwoPointType()
            {
                X = 0;
                Y = 0;
            }
        }
        #endregion
    }
}
