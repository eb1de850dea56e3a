/*
 * Builds the lookup tables that the rest of the server reads from this class's enums, keeps one
 * shared RkAPI object, and parses A2D reply packets. Instance creates the object on its first
 * call. Each later call runs Init_parameters again and then reapplies the connection type, so the
 * global dictionaries and the BIT timer are rebuilt every time. Init_parameters writes into static
 * GlobalVariables members and into Response_info, which Analyze_incoming_a2d_message then fills,
 * indexed by message id. Every group of packet index constants starts at 8.
 */
using System.Diagnostics;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Timers;
using System.Data;

namespace Server
{
    public partial class RkAPI : RobotAPI
    {
        /// <summary>
        /// Volatile, so the unlocked null test in Instance sees a reference written by another
        /// thread inside the lock.
        /// </summary>
        private static volatile RkAPI instance;

        /// <summary>
        /// Static, so every RkAPI shares one timer. Each Init_parameters call disposes it and
        /// replaces the reference with a new timer.
        /// </summary>
        private static System.Timers.Timer Bit_result_recived_timer;

        /// <summary>
        /// Init_parameters copies this value into Bit_result_recive_counter, so each
        /// re-initialisation starts with five.
        /// </summary>
        private const int BIT_RESULT_REQEST_COUNT = 5;

        /// <summary>
        /// Per-object counter, reset to BIT_RESULT_REQEST_COUNT by every Init_parameters call.
        /// </summary>
        private int Bit_result_recive_counter;

        /// <summary>
        /// These public statics are shared by every RkAPI, not held per object.
        /// </summary>
        public static List<GlobalVariables.ApiMessageCommandType> ApiMessages;

        public static GlobalVariables.SdCardCommand Sd_card_command;

        public static bool Sd_card_proccess_end;

        public static string Selected_file_name;

        /// <summary>
        /// Compared against the BIT_STATE_* values below, which run from 0 (idle) to 4 (failure).
        /// </summary>
        public static int Last_bit_state;

        public static int Last_bit_user_message;

        /// <summary>
        /// The five BIT states are consecutive integers from 0 to 4.
        /// </summary>
        public const int BIT_STATE_IDLE = 0;

        public const int BIT_STATE_IN_PROGRESS = 1;

        public const int BIT_STATE_WAIT_FOR_USER = 2;

        public const int BIT_STATE_SUCCESS = 3;

        public const int BIT_STATE_FAILURE = 4;

        //BIT
        private const int BIT_OUTGOING_BIT_ID_INDEX = 8;

        private const int BIT_OUTGOING_BIT_TYPE_INDEX = 9;

        private const int BIT_OUTGOING_BIT_STATE_INDEX = 10;

        private const int BIT_OUTGOING_BIT_STAGE_INDEX = 11;

        private const int BIT_OUTGOING_BIT_FAIL_STAGE_INDEX = 12;

        private const int BIT_OUTGOING_USER_MESSAGE_ID_INDEX = 13;

        private const int BIT_OUTGOING_ERROR_BITMAP_INDEX = 15;

        private const int BIT_OUTGOING_INPUT_PARAM_COUNT_INDEX = 19;

        private const int BIT_OUTGOING_OUTPUT_PARAM_COUNT_INDEX = 20;

        private const int BIT_OUTGOING_PARAM_START_INDEX = 21;

        /// <summary>
        /// The A2D reading count is one byte at index 8, and the readings follow from index 9.
        /// </summary>
        public const int API_MSG_TYPE_A2D_INDEX_A2D_READING_NUMBER = 8;

        public const int API_MSG_TYPE_A2D_INDEX_A2D_READINGS = 9;

        public const int API_MSG_TYPE_EEPROM_PARAM_GET_INDEX_PARAM_VALUE = 8;
        //API telemetry
        private const int API_MSG_TYPE_RK_TELEMETRY_LIFT_STATE = 8;

        private const int API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_FRONT_LEFT = 9;

        private const int API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_FRONT_RIGHT = 11;

        private const int API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_REAR = 13;

        private const int API_MSG_TYPE_RK_TELEMETRY_REMOTE_CONTROL_BUTTONS = 15;

        private const int API_MSG_TYPE_RK_TELEMETRY_ROBOT_BUTTONS = 19;

        private const int API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_CONFIGURATION = 20;

        private const int API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID = 21;

        private const int API_MSG_TYPE_RK_TELEMETRY_HARDWARE_VERSION_ID = 23;

        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_PWM = 24;

        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_PWM = 25;

        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_CURRENT = 26;

        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_CURRENT = 28;

        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_SPEED = 30;

        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_SPEED = 31;

        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_OVERCURRENT = 32;

        private const int API_MSG_TYPE_RK_TELEMETRY_MOW_PWM = 33;

        private const int API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT = 34;

        private const int API_MSG_TYPE_RK_TELEMETRY_MOW_OVERCURRENT = 36;

        private const int API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_X = 37;

        private const int API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Y = 39;

        private const int API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Z = 41;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_STATE = 43;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AMPLITUDE = 44;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AMPLITUDE = 45;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_LEFT = 46;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_RIGHT = 48;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_SIGNAL_DETECT = 50;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT = 51;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT = 53;

        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ROBOT_HEADING_DIRECTION = 55;

        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ACCUMULATE_DISTANCE = 57;

        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_LEFT_TICKS = 61;

        private const int API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_RIGHT_TICKS = 65;

        private const int API_MSG_TYPE_RK_TELEMETRY_BATTERY_VOLT = 69;

        private const int API_MSG_TYPE_RK_TELEMETRY_BATTERY_CURRENT = 71;

        private const int API_MSG_TYPE_RK_TELEMETRY_BATTERY_STATE = 73;

        private const int API_MSG_TYPE_RK_TELEMETRY_CHARGE_VOLT = 74;

        private const int API_MSG_TYPE_RK_TELEMETRY_CHARGE_CURRENT = 76;

        private const int API_MSG_TYPE_RK_TELEMETRY_CHARGE_PWM = 78;

        private const int API_MSG_TYPE_RK_TELEMETRY_CHARGE_STAGE = 79;

        private const int API_MSG_TYPE_RK_TELEMETRY_TILT_STATE = 80;

        private const int API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_VERTICAL = 81;

        private const int API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_HORIZONTAL = 83;

        private const int API_MSG_TYPE_RK_TELEMETRY_SLOPE_STATE = 85;

        private const int API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_STATE = 86;

        private const int API_MSG_TYPE_RK_TELEMETRY_MAINBOARD_TEMPERATURE = 87;

        private const int API_MSG_TYPE_RK_TELEMETRY_BUMPER_STATE = 88;

        private const int API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION = 89;

        private const int API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_VOLTAGE = 90;

        private const int API_MSG_TYPE_RK_TELEMETRY_SYSTEM_TIME = 92;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AGC_VOLTAGE = 93;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AGC_VOLTAGE = 94;

        private const int API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_TEST_ID = 95;

        private const int API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION = 96;

        private const int API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION_TEST_ID = 97;

        private const int API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_RTC_TIME = 98;

        private const int API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_DATE = 102;

        private const int API_MSG_TYPE_RK_TELEMETRY_ROBOT_MODEL_ID = 106;

        private const int API_MSG_TYPE_RK_TELEMETRY_BLUETOOTH_SOFTWARE_VERSION = 107;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_LINEAR_AMPLITUDE = 108;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_LINEAR_AMPLITUDE = 112;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_FREQUENCY_MAGNITUDE = 116;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_FREQUENCY_MAGNITUDE = 118;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE = 120;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE = 122;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_PHASE_SHIFT = 124;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_PHASE_SHIFT = 126;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_SENSOR_GAIN = 128;

        private const int API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_SENSOR_GAIN = 130;

        private const int API_MSG_TYPE_RK_TELEMETRY_BUMPER_X_READING = 132;

        private const int API_MSG_TYPE_RK_TELEMETRY_BUMPER_Y_READING = 134;

        private const int API_MSG_TYPE_RK_TELEMETRY_BUMPER_Z_READING = 136;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_STATE = 138;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_AMPLITUDE = 139;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_AMPLITUDE = 140;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_LINEAR_AMPLITUDE = 141;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_LINEAR_AMPLITUDE = 145;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_LEFT = 149;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_RIGHT = 151;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_SIGNAL_DETECT = 153;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_IN_OUT_COUNT = 154;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_IN_OUT_COUNT = 156;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_FREQUENCY_MAGNITUDE = 158;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_FREQUENCY_MAGNITUDE = 160;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE = 162;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE = 164;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_PHASE_SHIFT = 166;

        private const int API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_PHASE_SHIFT = 168;

        private const int API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_RPM_LEFT = 170;

        private const int API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_RPM_RIGHT = 172;

        private const int API_MSG_TYPE_RK_TELEMETRY_FRONT_WHEEL_ODOMETER_TICKS = 174;

        private const int API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_TEMPERATURE_RIGHT = 178;

        private const int API_MSG_TYPE_RK_TELEMETRY_MOW_RIGHT_THERMISTOR_DISCONNECT = 180;

        private const int API_MSG_TYPE_RK_TELEMETRY_LIFT_PRESS_STATE = 182;

        private const int API_MSG_TYPE_RK_TELEMETRY_BATTERY_CAPACITY = 183;

        private const int API_MSG_TYPE_RK_TELEMETRY_BATTERY_PERCENT = 185;

        private const int API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_REAR_LEFT = 186;

        private const int API_MSG_TYPE_RK_TELEMETRY_BATTERY_MAX_ERROR = 188;

        private const int API_MSG_TYPE_RK_TELEMETRY_BATTERY_WORKING_SOC = 189;

        private const int API_MSG_TYPE_RK_TELEMETRY_BATTERY_WORKING_CAPACITY = 191;

        private const int API_MSG_TYPE_RK_TELEMETRY_BATTERY_WORKING_TEMPERATURE = 193;

        /// <summary>
        /// DATA_SIZE is 195 and MSG_SIZE is one more, at 196.
        /// </summary>
        private const int API_MSG_TYPE_RK_TELEMETRY_DATA_SIZE = 195;

        private const int API_MSG_TYPE_RK_TELEMETRY_MSG_SIZE = 196;


        /// <summary>
        /// The first call creates the object with the given connection. Every later call keeps that
        /// object but reruns Init_parameters and Set_Connection_Type with the new arguments, so
        /// each later call pays for a full table rebuild.
        /// </summary>
        public static RkAPI Instance(GlobalVariables.ConnectionType connection_type, string com_port = null)
        {
            if (instance == null)
            {
                //the lock works as double check with "if".
                //if instance really null than will open critical section and will test it again - double check
                //this solution to the race condition. because "Instance" will call almost every function it's very possible the race will accrue.
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        instance = new RkAPI(connection_type, com_port);
                    }
                }
            }
            else
            {
                // Init_parameters runs before the connection type is set again, so the tables are
                // rebuilt before the connection changes; under the lock, so two callers do not
                // rebuild them at once.
                lock (lockObj)
                {
                    instance.Init_parameters();

                    instance.Set_Connection_Type(connection_type, com_port); // set the required type again on object re-creation
                }
            }

            // Both branches return the same shared object.
            return instance;
        }

        /// <summary>
        /// Returns the array itself, so a caller that changes an element changes it for every later
        /// reader.
        /// </summary>
        public override string[] Operation_events_log_table_columns
        {
            get { return operation_events_log_table_columns; }
        }

        public override string[] Battery_run_time_log_table_columns
        {
            get { return battery_run_time_log_table_columns; }
        }

        private System.Diagnostics.Stopwatch stop_watch = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Eight column names for the operation events log table.
        /// </summary>
        private string[] operation_events_log_table_columns = { "Index", "Operation Date", "Operation Day Count", "Operation Time", "Operation Stop Reason", "Operation Stop Count", "Operation type", "Operation zone" };

        /// <summary>
        /// Six column names for the battery run time log table.
        /// </summary>
        private string[] battery_run_time_log_table_columns = { "Index", "Date", "Day Count", "Time", "Battery Voltage", "Operation Time" };

        //constructor
        public RkAPI(GlobalVariables.ConnectionType connection_type, string com_port = null) : base(connection_type, GlobalVariables.DeviceType.Robot, GlobalVariables.RobotType.RK_robot, com_port)
        {
            // Publishes this object as the shared instance even when the constructor is called
            // directly, so a later Instance call reuses it instead of creating another.
            instance = this;

            // Builds the tables and the timer before the constructor returns.
            Init_parameters();
        }

        /// <summary>
        /// Rebuilds per-session state: it clears the user settings, replaces the BIT timer, resets
        /// the BIT counter, extends Response_info and recreates the global lookup dictionaries from
        /// the enums. The constructor calls it, and so does every Instance call after the first.
        /// </summary>
        private void Init_parameters()
        {
            // A new empty list replaces any settings gathered before.
            GlobalVariables.User_settings_dictionary = new List<GlobalVariables.UserSettingType>();

            // The Elapsed handler runs on a thread-pool thread, not the UI thread, unless a
            // SynchronizingObject is set. The timer of an earlier call is let go first.
            Bit_result_recived_timer?.Dispose();
            // Fires every 5000 ms once enabled. Its handler, Robot_get_bit_results, runs on a
            // thread-pool thread.
            Bit_result_recived_timer = new System.Timers.Timer(5000);//5 sec
            Bit_result_recived_timer.Elapsed += new ElapsedEventHandler(Robot_get_bit_results);
            // The timer is created stopped and does nothing until something sets Enabled to true.
            Bit_result_recived_timer.Enabled = false;
            Bit_result_recive_counter = BIT_RESULT_REQEST_COUNT;

            Thread.Sleep(10);

            // Adds one entry for every integer from 0 up to the largest ApiMessageId value, gaps
            // included. If the largest value is 40, that makes 41 entries. The entry's position
            // equals its id only when Response_info is empty before the loop. An enum with no
            // members would make Max throw InvalidOperationException.
            for (int api_msg_id = 0; api_msg_id <= Enum.GetValues(typeof(RkAPI.ApiMessageId)).Cast<int>().Max(); api_msg_id++)
            {
                GlobalVariables.ResponseInfoType Response_info_instance = new GlobalVariables.ResponseInfoType();
                // Each entry records its own id, so it can be checked even if its position
                // differs.
                Response_info_instance.api_message_id = api_msg_id;
                Response_info.Add(Response_info_instance);
            }

            // A new dictionary replaces the old one. A reader still holding the old reference
            // keeps the old contents.
            GlobalVariables.Telemetry_data_dictionary = new Dictionary<string, int>();
            foreach (RkAPI.TelemetryIndex telemetry_id in Enum.GetValues(typeof(RkAPI.TelemetryIndex)))
            {
                // Enum.GetValues returns a value once for each member, and ToString gives aliased
                // members the same name. This guard keeps Add from throwing ArgumentException on
                // such duplicates.
                if (!GlobalVariables.Telemetry_data_dictionary.ContainsKey(telemetry_id.ToString()))
                    GlobalVariables.Telemetry_data_dictionary.Add(telemetry_id.ToString(), (int)telemetry_id);
            }

            GlobalVariables.Eeprom_string_dictionary = new Dictionary<string, int>();
            // This loop has no ContainsKey guard, so it needs EepromStringId members with distinct
            // values; otherwise Add throws ArgumentException.
            foreach (RkAPI.EepromStringId eeprom_string_id in Enum.GetValues(typeof(RkAPI.EepromStringId)))
            {
                GlobalVariables.Eeprom_string_dictionary.Add(eeprom_string_id.ToString(), (int)eeprom_string_id);
            }

            GlobalVariables.Analog_data_dictionary = new Dictionary<string, int>();
            // A2dIndex needs distinct values for the same reason, because Add throws on a repeated
            // name.
            foreach (RkAPI.A2dIndex a2d_index in Enum.GetValues(typeof(RkAPI.A2dIndex)))
            {
                GlobalVariables.Analog_data_dictionary.Add(a2d_index.ToString(), (int)a2d_index);
            }

            GlobalVariables.Eeprom_param_values = new List<GlobalVariables.APIEepromParameterType>();
            // A list rather than a dictionary, so each parameter gets a new APIEepromParameterType
            // holding its name and id, and duplicates do not throw.
            foreach (RkAPI.EepromParameterId param_id in Enum.GetValues(typeof(RkAPI.EepromParameterId)))
            {
                GlobalVariables.Eeprom_param_values.Add(new GlobalVariables.APIEepromParameterType(param_id.ToString(), (int)param_id));
            }
        }

        //parse messages functions
        public override void Analyze_incoming_a2d_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            // The count is a single byte, so it ranges from 0 to 255. With 0 the loop below does
            // not run and nothing is written.
            int readings_count = incoming_packet[API_MSG_TYPE_A2D_INDEX_A2D_READING_NUMBER];

            // Needs a packet of at least 9 + 2 × count bytes and an A2d entry with at least count
            // parameters; otherwise the indexing throws IndexOutOfRangeException.
            for (int count = 0; count < readings_count; count++)
            {
                // Reading n is the two bytes at 9 + 2n. With three readings, bytes 9–10, 11–12 and
                // 13–14 go to parameters 0, 1 and 2 of the A2d entry.
                Response_info[Manager.Get_api_message_id("A2d", GlobalVariables.DeviceType.Robot)].api_parameters[count].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_A2D_INDEX_A2D_READINGS + (count * 2));
            }
        }
    }
}
