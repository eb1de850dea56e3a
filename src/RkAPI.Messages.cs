/*
 * Defines the RK robot's message ids, telemetry offsets and small id enums, and parses its
 * incoming telemetry, EEPROM and BIT packets into Response_info, keyed by message id and then by
 * parameter slot. Telemetry fields are laid out by the TelemetryIndex offsets alone, so adding a
 * member changes how the neighbouring fields are read. A BIT packet updates the BIT's row and
 * either starts the result timer or hands the outcome to Testing. Robot_get_bit_results, run by
 * that timer, keeps asking for the last state of the BIT held in the static Last_bit_id until its
 * counter runs out.
 */
using System;
using System.Linq;
using static Server.GlobalVariables;

namespace Server
{
    public partial class RkAPI : RobotAPI
    {
        // A BIT request of this sub type asks for the BIT's last state again.
        private const byte BIT_LAST_STATE_REQUEST = 0xFF;

        /// <summary>
        /// Static, so every RkAPI object shares it; each BIT packet overwrites it, and the timer
        /// asks again for that BIT.
        /// </summary>
        private static int Last_bit_id;

        // Message ids from 1, in the order of GlobalVariables.ApiMessageIdNames.
        public enum ApiMessageId
        {
            /// <summary>
            /// A2d is 1 and each later member is one more, e.g. Telemetry 2, Bit 3, Miscellaneous
            /// 22, so inserting a member shifts every id after it. Manager looks members up with
            /// Enum.Parse, which is case-sensitive, so the lowercase names must be given exactly as
            /// written.
            /// </summary>
            A2d = 1,
            Telemetry,
            Bit,
            Acknowledge,
            Dummy,
            Eeprom_param_get,
            Eeprom_param_set,
            Factory_default,
            Eeprom_string_get,
            Menu_place_set,
            Fake_button_press,
            Eeprom_param_get_default,
            Final_test_enable,
            Reset,
            Robot_configuration,
            Sleep,
            Charge_prepare,
            Charge_exit,
            Mow_motor,
            Drive_navigation,
            Automatic_operation,
            Miscellaneous,
            eeprom_string_set,
            drive_motor,
            eeprom_params_get,
            remote_control,
            user_message,
            special_information,
            external_data,
            eeprom_default_params_get,
            eeprom_params_set,
            eeprom_params_get_1,
            robot_operation_information_get,
            rom_memory_test
        }

        // One member per telemetry field, valued by the field's offset in the telemetry packet.
        public enum TelemetryIndex
        {
            /// <summary>
            /// Values come from the packet-offset constants, and members may share one because the
            /// parser keeps each offset once. The parser sorts the values, so the order of the
            /// members here does not matter to it.
            /// </summary>
            lift_state = API_MSG_TYPE_RK_TELEMETRY_LIFT_STATE,
            lift_reading_front_left = API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_FRONT_LEFT,
            lift_reading_front_right = API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_FRONT_RIGHT,
            lift_reading_rear = API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_REAR,
            remote_control_buttons = API_MSG_TYPE_RK_TELEMETRY_REMOTE_CONTROL_BUTTONS,
            robot_buttons = API_MSG_TYPE_RK_TELEMETRY_ROBOT_BUTTONS,
            software_configuration = API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_CONFIGURATION,
            software_version_release_id = API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_RELEASE_ID,
            hardware_version_id = API_MSG_TYPE_RK_TELEMETRY_HARDWARE_VERSION_ID,
            drive_left_pwm = API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_PWM,
            drive_right_pwm = API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_PWM,
            drive_left_current = API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_CURRENT,
            drive_right_current = API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_CURRENT,
            drive_left_speed = API_MSG_TYPE_RK_TELEMETRY_DRIVE_LEFT_SPEED,
            drive_right_speed = API_MSG_TYPE_RK_TELEMETRY_DRIVE_RIGHT_SPEED,
            drive_overcurrent = API_MSG_TYPE_RK_TELEMETRY_DRIVE_OVERCURRENT,
            mow_pwm = API_MSG_TYPE_RK_TELEMETRY_MOW_PWM,
            mow_current = API_MSG_TYPE_RK_TELEMETRY_MOW_CURRENT,
            mow_overcurrent = API_MSG_TYPE_RK_TELEMETRY_MOW_OVERCURRENT,
            accelerometer_x = API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_X,
            accelerometer_y = API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Y,
            accelerometer_z = API_MSG_TYPE_RK_TELEMETRY_ACCELEROMETER_Z,
            wire_state = API_MSG_TYPE_RK_TELEMETRY_WIRE_STATE,
            wire_left_amplitude = API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AMPLITUDE,
            wire_right_amplitude = API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AMPLITUDE,
            wire_gain_left = API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_LEFT,
            wire_gain_right = API_MSG_TYPE_RK_TELEMETRY_WIRE_GAIN_RIGHT,
            wire_signal_detect = API_MSG_TYPE_RK_TELEMETRY_WIRE_SIGNAL_DETECT,
            wire_left_in_out_count = API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_IN_OUT_COUNT,
            wire_right_in_out_count = API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_IN_OUT_COUNT,
            drive_odometer_robot_heading_direction = API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ROBOT_HEADING_DIRECTION,
            drive_odometer_accumulate_distance = API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_ACCUMULATE_DISTANCE,
            drive_odometer_left_ticks = API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_LEFT_TICKS,
            drive_odometer_right_ticks = API_MSG_TYPE_RK_TELEMETRY_DRIVE_ODOMETER_RIGHT_TICKS,
            battery_voltage = API_MSG_TYPE_RK_TELEMETRY_BATTERY_VOLT,
            battery_current = API_MSG_TYPE_RK_TELEMETRY_BATTERY_CURRENT,
            battery_state = API_MSG_TYPE_RK_TELEMETRY_BATTERY_STATE,
            charge_volt = API_MSG_TYPE_RK_TELEMETRY_CHARGE_VOLT,
            charge_current = API_MSG_TYPE_RK_TELEMETRY_CHARGE_CURRENT,
            charge_pwm = API_MSG_TYPE_RK_TELEMETRY_CHARGE_PWM,
            charge_stage = API_MSG_TYPE_RK_TELEMETRY_CHARGE_STAGE,
            tilt_state = API_MSG_TYPE_RK_TELEMETRY_TILT_STATE,
            tilt_angle_vertical = API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_VERTICAL,
            tilt_angle_horizontal = API_MSG_TYPE_RK_TELEMETRY_TILT_ANGLE_HORIZONTAL,
            slope_state = API_MSG_TYPE_RK_TELEMETRY_SLOPE_STATE,
            system_switch_state = API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_STATE,
            mainboard_temperature = API_MSG_TYPE_RK_TELEMETRY_MAINBOARD_TEMPERATURE,
            bumper_state = API_MSG_TYPE_RK_TELEMETRY_BUMPER_STATE,
            motors_direction = API_MSG_TYPE_RK_TELEMETRY_MOTORS_DIRECTION,
            system_switch_voltage = API_MSG_TYPE_RK_TELEMETRY_SYSTEM_SWITCH_VOLTAGE,
            system_time = API_MSG_TYPE_RK_TELEMETRY_SYSTEM_TIME,
            wire_left_agc_voltage = API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_AGC_VOLTAGE,
            wire_right_agc_voltage = API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_AGC_VOLTAGE,
            software_version_test_id = API_MSG_TYPE_RK_TELEMETRY_SOFTWARE_VERSION_TEST_ID,
            coprocessor_software_version = API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION,
            coprocessor_software_version_test_id = API_MSG_TYPE_RK_TELEMETRY_COPROCESSOR_SOFTWARE_VERSION_TEST_ID,
            robot_current_rtc_time = API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_RTC_TIME,
            robot_current_date = API_MSG_TYPE_RK_TELEMETRY_ROBOT_CURRENT_DATE,
            robot_model_id = API_MSG_TYPE_RK_TELEMETRY_ROBOT_MODEL_ID,
            bluetooth_software_version = API_MSG_TYPE_RK_TELEMETRY_BLUETOOTH_SOFTWARE_VERSION,
            wire_left_linear_amplitude = API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_LINEAR_AMPLITUDE,
            wire_right_linear_amplitude = API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_LINEAR_AMPLITUDE,
            wire_left_frequency_magnitude = API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_FREQUENCY_MAGNITUDE,
            wire_right_frequency_magnitude = API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_FREQUENCY_MAGNITUDE,
            wire_left_double_frequency_magnitude = API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE,
            wire_right_double_frequency_magnitude = API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE,
            wire_left_phase_shift = API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_PHASE_SHIFT,
            wire_right_phase_shift = API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_PHASE_SHIFT,
            wire_left_sensor_gain = API_MSG_TYPE_RK_TELEMETRY_WIRE_LEFT_SENSOR_GAIN,
            wire_right_sensor_gain = API_MSG_TYPE_RK_TELEMETRY_WIRE_RIGHT_SENSOR_GAIN,
            bumper_x_reading = API_MSG_TYPE_RK_TELEMETRY_BUMPER_X_READING,
            bumper_y_reading = API_MSG_TYPE_RK_TELEMETRY_BUMPER_Y_READING,
            bumper_z_reading = API_MSG_TYPE_RK_TELEMETRY_BUMPER_Z_READING,
            rear_wire_state = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_STATE,
            rear_wire_left_amplitude = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_AMPLITUDE,
            rear_wire_right_amplitude = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_AMPLITUDE,
            rear_wire_left_linear_amplitude = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_LINEAR_AMPLITUDE,
            rear_wire_right_linear_amplitude = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_LINEAR_AMPLITUDE,
            rear_wire_gain_left = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_LEFT,
            rear_wire_gain_right = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_GAIN_RIGHT,
            rear_wire_signal_detect = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_SIGNAL_DETECT,
            rear_wire_left_in_out_count = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_IN_OUT_COUNT,
            rear_wire_right_in_out_count = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_IN_OUT_COUNT,
            rear_wire_left_frequency_magnitude = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_FREQUENCY_MAGNITUDE,
            rear_wire_right_frequency_magnitude = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_FREQUENCY_MAGNITUDE,
            rear_wire_left_double_frequency_magnitude = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_DOUBLE_FREQUENCY_MAGNITUDE,
            rear_wire_right_double_frequency_magnitude = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_DOUBLE_FREQUENCY_MAGNITUDE,
            rear_wire_left_phase_shift = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_LEFT_PHASE_SHIFT,
            rear_wire_right_phase_shift = API_MSG_TYPE_RK_TELEMETRY_REAR_WIRE_RIGHT_PHASE_SHIFT,
            mow_motor_rpm_left = API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_RPM_LEFT,
            mow_motor_rpm_right = API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_RPM_RIGHT,
            front_wheel_odometer_ticks = API_MSG_TYPE_RK_TELEMETRY_FRONT_WHEEL_ODOMETER_TICKS,
            mow_motor_temperature_right = API_MSG_TYPE_RK_TELEMETRY_MOW_MOTOR_TEMPERATURE_RIGHT,
            mow_right_thermistor_disconnect = API_MSG_TYPE_RK_TELEMETRY_MOW_RIGHT_THERMISTOR_DISCONNECT,
            lift_press_state = API_MSG_TYPE_RK_TELEMETRY_LIFT_PRESS_STATE,
            battery_capacity = API_MSG_TYPE_RK_TELEMETRY_BATTERY_CAPACITY,
            battery_percent = API_MSG_TYPE_RK_TELEMETRY_BATTERY_PERCENT,
            lift_reading_rear_left = API_MSG_TYPE_RK_TELEMETRY_LIFT_READING_REAR_LEFT,
            battery_max_error = API_MSG_TYPE_RK_TELEMETRY_BATTERY_MAX_ERROR,
            battery_working_soc = API_MSG_TYPE_RK_TELEMETRY_BATTERY_WORKING_SOC,
            battery_working_capacity = API_MSG_TYPE_RK_TELEMETRY_BATTERY_WORKING_CAPACITY,
            battery_working_temperature = API_MSG_TYPE_RK_TELEMETRY_BATTERY_WORKING_TEMPERATURE
        }

        public enum EepromStringId
        {
            /// <summary>
            /// Ids 0 to 2; Eeprom_string_get sends the id as a byte and reads the answer at the
            /// same slot.
            /// </summary>
            robot_serial_number,
            mainboard_serial_number,
            mainboard_version_name
        }

        public enum A2dIndex
        {
            battery_voltage,
            charge_voltage,
            drive_left_current,
            drive_right_current,
            mow_current
        }

        public enum EepromParameterId
        {
            /// <summary>
            /// Ids 0 to 3; Manager names published EEPROM parameters by these members, and any
            /// other index has no name.
            /// </summary>
            mow_height,
            wire_signal_type,
            rain_sensor_enable,
            language
        }

        public enum FakeButtonPressType
        {
            button_ok
        }

        #region Incoming packets

        // Each field takes the bytes up to the next field's offset: one byte unsigned, two and four
        // bytes signed.
        public override void Analyze_incoming_telemetry_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            // E.g. offsets 0, 1 and 3 with a data size of 7: the field at 0 is one byte, the field
            // at 1 is two bytes and the field at 3 is four bytes. The list is rebuilt for every
            // packet.
            int[] offsets = Enum.GetValues(typeof(TelemetryIndex)).Cast<int>().Distinct().OrderBy(offset => offset).Append(API_MSG_TYPE_RK_TELEMETRY_DATA_SIZE).ToArray();
            for (int field = 0; field < offsets.Length - 1; field++)
            {
                int offset = offsets[field];
                long value;
                // Any other width, including 3 or more than 4, reads four bytes.
                switch (offsets[field + 1] - offset)
                {
                    case 1:
                        // A single byte is read unsigned, 0..255, while wider fields keep their
                        // sign.
                        value = incoming_packet[offset];
                        break;
                    case 2:
                        value = BitConverter.ToInt16(incoming_packet, offset);
                        break;
                    default:
                        value = BitConverter.ToInt32(incoming_packet, offset);
                        break;
                }
                // Each value is stored with its offset as the slot, so readers index telemetry by
                // a TelemetryIndex value, not by position.
                Response_info[message_id].api_parameters[offset].parameter = value;
            }
        }

        // The value at RkAPI's own offset of the long packet, not the short packet's of the base.
        public override void Analyze_incoming_eeprom_param_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            Store_eeprom_param(incoming_packet, message_id, API_MSG_TYPE_EEPROM_PARAM_GET_INDEX_PARAM_VALUE);
        }

        // The BIT's state, its user message and error bitmap, then its input and output values.
        // While the BIT runs its result is asked for again every 5 s; the operator's step goes to
        // a waiting test, and the result to the test or, outside one, to the BIT results.
        public override void Analyze_incoming_bit_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            // These three are read first, and the timer and the handlers below act on them.
            Last_bit_id = incoming_packet[BIT_OUTGOING_BIT_ID_INDEX];
            Last_bit_state = incoming_packet[BIT_OUTGOING_BIT_STATE_INDEX];
            Last_bit_user_message = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, BIT_OUTGOING_USER_MESSAGE_ID_INDEX);

            int inputs_count = incoming_packet[BIT_OUTGOING_INPUT_PARAM_COUNT_INDEX];
            // Inputs come first, then outputs, each as two signed bytes from the parameter start.
            // E.g. 2 inputs and 3 outputs fill slots 0..4 from start, start+2 up to start+8, and
            // the outputs sit in slots 2..4.
            int values_count = inputs_count + incoming_packet[BIT_OUTGOING_OUTPUT_PARAM_COUNT_INDEX];
            for (int value = 0; value < values_count; value++)
            {
                Response_info[message_id].api_parameters[value].parameter = BitConverter.ToInt16(incoming_packet, BIT_OUTGOING_PARAM_START_INDEX + (value * 2));
            }

            // A BIT not found for this id and robot type gets a fresh object that is not added to
            // BIT_table; a found one is updated in place.
            BIT bit = BIT_table.Find(bit_row => bit_row.Bit_id == Last_bit_id && bit_row.Robot_type == Robot_type) ?? new BIT() { Bit_id = Last_bit_id, Robot_type = Robot_type };
            // States other than these four change nothing here, the timer included.
            switch (Last_bit_state)
            {
                case BIT_STATE_IN_PROGRESS:
                    // Only a stopped timer is armed, so repeated in-progress packets don't reset
                    // the request count.
                    if (!Bit_result_recived_timer.Enabled)
                    {
                        Bit_result_recive_counter = BIT_RESULT_REQEST_COUNT;
                        Bit_result_recived_timer.Enabled = true;
                    }
                    break;
                case BIT_STATE_WAIT_FOR_USER:
                    // Waiting for the operator stops the polling.
                    Bit_result_recived_timer.Enabled = false;
                    if (Manager.Wait_for_bit_result)
                    {
                        // An unknown user message becomes a placeholder with empty texts and only
                        // an Ok button.
                        Testing.Run_bit_internal_command(bit.User_messages.Find(user_message => user_message.Message_id == Last_bit_user_message) ?? new BITUserMessage(Last_bit_user_message, string.Empty, string.Empty, DialogsUserButton.Ok, DialogsUserButton.None));
                    }
                    break;
                case BIT_STATE_SUCCESS:
                case BIT_STATE_FAILURE:
                    Bit_result_recived_timer.Enabled = false;
                    // Outputs overwrite the BIT's entries by position, and any extra one is
                    // appended, named by its position; e.g. a BIT with two outputs that receives
                    // three gets a new entry named "2".
                    for (int output = 0; output < values_count - inputs_count; output++)
                    {
                        int output_value = (int)Response_info[message_id].api_parameters[inputs_count + output].parameter;
                        if (output < bit.Output_parameters.Count)
                            bit.Output_parameters[output].Value = output_value;
                        else
                            bit.Output_parameters.Add(new NameValue(output.ToString(), output_value));
                    }
                    // The 32-bit bitmap is cast to int, so a set top bit makes it negative;
                    // Get_bit_error_ids still finds error id 31, since 1 << 31 is the same bit.
                    bit.Bit_error = (int)BitConverter.ToUInt32(incoming_packet, BIT_OUTGOING_ERROR_BITMAP_INDEX);
                    // Only SUCCESS passes; FAILURE reaches this point too.
                    bit.Test_pass = Last_bit_state == BIT_STATE_SUCCESS;

                    if (Manager.Wait_for_bit_result)
                        Testing.Diagnostic_bit_result_handler(bit);
                    else
                        Testing.Bit_result_handler(bit);
                    break;
            }
        }

        #endregion

        // The timer's handler while a BIT result is awaited: asks again for the BIT's last state,
        // at most BIT_RESULT_REQEST_COUNT times.
        private void Robot_get_bit_results(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Post-decrement: a counter of 3 sends on three ticks (at 3, 2 and 1), and the fourth
            // tick sees 0 and stops the timer.
            if (Bit_result_recive_counter-- > 0)
            {
                // No parameters and no waiting; the BIT id and the last-state sub type go as the
                // two extra bytes, and the answer comes back through Analyze_incoming_bit_message.
                Send_api_message((int)ApiMessageId.Bit, null, false, 1000, (byte)Last_bit_id, BIT_LAST_STATE_REQUEST);
            }
            else
            {
                // Stopping here ends the polling even if the BIT never reported an end state.
                Bit_result_recived_timer.Enabled = false;
            }
        }
    }
}
