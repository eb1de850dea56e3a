/*
 * Builds the robot's and the test rig's request packets and sends them through Robot_api or the
 * rig's AteAPI, then reads answers back out of the robot API's Response_info table. Message names
 * turn into ids through Get_api_message_id against RkAPI.ApiMessageId. Each answer is stored under
 * its message id and a parameter slot, so the Get_*_result readers send nothing and return
 * whatever the last matching packet left there. Sends that publish go through Manager.Publish, in
 * most cases only when the answer came. The rig helpers set the rig's port from the test list
 * before each send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Server.Events;
using static Server.GlobalVariables;

namespace Server
{
    public static partial class Manager
    {
        #region Test commands

        // The robot and the rig answer each request; a send tells whether the answer came, and
        // with publish_response the answer also goes to the client as its event.
        private static int Robot_message_id(string api_message_name)
        {
            // Always resolves against the robot's enum, RkAPI.ApiMessageId; a name that isn't a
            // member makes Enum.Parse throw ArgumentException.
            return Get_api_message_id(api_message_name, DeviceType.Robot);
        }

        /// <summary>
        /// Reads the stored answer by message id, then by slot, without sending. For telemetry the
        /// slot is the field's TelemetryIndex offset, because that is where the incoming-packet
        /// handler stores each field.
        /// </summary>
        private static long Robot_response_value(string api_message_name, int index)
        {
            return Robot_api.Response_info[Robot_message_id(api_message_name)].api_parameters[index].parameter;
        }

        public static bool Telemetry_send(TestDeviceType device, bool publish_response, int timeout)
        {
            // Telemetry takes no parameters; the answer fills Response_info, which the event
            // carries together with Telemetry_data_dictionary.
            bool response = Robot_api.Send_api_message(Robot_message_id(ApiMessageIdNames.TELEMETRY), null, true, timeout);
            if (response && publish_response)
            {
                Publish(new TelemetryResponseEvent(Robot_api.Response_info, Telemetry_data_dictionary));
            }
            return response;
        }

        public static bool Miscellaneous_send(TestDeviceType device, int api_message_type, List<byte> parameters, bool publish_response)
        {
            // api_message_type is passed to Send_api_message as a byte after the timeout, so only
            // its low eight bits go out.
            bool response = Robot_api.Send_api_message(Robot_message_id(ApiMessageIdNames.MISCELLANEOUS), parameters, true, LONG_TIME_FOR_ROBOT_RESPONSE, (byte)api_message_type);
            if (response && publish_response)
            {
                Publish(new DeviceResponseEvent(Robot_api.Response_info, DeviceType.Robot));
            }
            return response;
        }

        public static bool Eeprom_param_get(TestDeviceType device, ushort parameter_index, bool publish_response)
        {
            // The index goes as two bytes in BitConverter's machine byte order; e.g. index 3
            // becomes 03 00 on a little-endian machine.
            bool response = Robot_api.Send_api_message(Robot_message_id(ApiMessageIdNames.EEPROM_PARAM_GET), BitConverter.GetBytes(parameter_index).ToList(), true, LONG_TIME_FOR_ROBOT_RESPONSE);
            if (response && publish_response)
            {
                // The published value is the long answer read back from Response_info at the same
                // index, cast to int.
                Publish_eeprom_parameter(parameter_index, (int)Get_eeprom_param_result(device, parameter_index));
            }
            return response;
        }

        public static bool Eeprom_param_set(TestDeviceType device, int parameter_index, uint parameter_value, bool publish_response, int timeout)
        {
            // The index goes as two bytes, followed by the value as four; e.g. index 3 and value
            // 10 give 03 00 0A 00 00 00 on little-endian. An index above 65535 keeps only its low
            // 16 bits.
            List<byte> parameters = BitConverter.GetBytes((ushort)parameter_index).Concat(BitConverter.GetBytes((int)parameter_value)).ToList();
            bool response = Robot_api.Send_api_message(Robot_message_id(ApiMessageIdNames.EEPROM_PARAM_SET), parameters, true, timeout);
            if (response && publish_response)
            {
                // Publishes the value that was sent, not one read back from the robot.
                Publish_eeprom_parameter(parameter_index, (int)parameter_value);
            }
            return response;
        }

        private static void Publish_eeprom_parameter(int parameter_index, int parameter_value)
        {
            // The name is looked up in RkAPI.EepromParameterId; e.g. index 2 gives
            // rain_sensor_enable, and an index with no member gives a null name.
            Publish(new EepromParameterResponseEvent(parameter_index, parameter_value, Enum.GetName(typeof(RkAPI.EepromParameterId), parameter_index)));
        }

        public static bool Factory_defualt(TestDeviceType device, byte factory_default_type, bool publish_response, int timeout)
        {
            bool response = Robot_api.Send_api_message(Robot_message_id(ApiMessageIdNames.FACTORY_DEFAULT), new List<byte> { factory_default_type }, true, timeout);
            // Unlike the other sends, this one publishes whether or not the robot answered, and
            // response picks the text.
            if (publish_response)
            {
                Publish(new FactoryDefaultEvent(response, response ? "Factory default done." : "The robot did not answer.", (RobotAPI.FactoryDefaultType)factory_default_type));
            }
            return response;
        }

        // Each input goes as its index and its int16 value; the result comes in the BIT's state
        // packets.
        public static void Bit_send(TestDeviceType device, byte sub_api_message_type, int bit_id, Dictionary<int, string> input_parameters, bool wait_for_response)
        {
            List<byte> parameters = new List<byte>();
            // A null dictionary sends the BIT with no inputs.
            foreach (KeyValuePair<int, string> input in input_parameters ?? new Dictionary<int, string>())
            {
                // The key is cast to byte, so 256 wraps to 0. short.Parse throws on text that
                // isn't a whole number in −32768..32767. E.g. the entry 1 → "500" adds 01 F4 01 on
                // little-endian.
                parameters.Add((byte)input.Key);
                parameters.AddRange(BitConverter.GetBytes(short.Parse(input.Value)));
            }
            // bit_id and sub_api_message_type go as the two extra bytes; the send's result is
            // discarded.
            Robot_api.Send_api_message(Robot_message_id(ApiMessageIdNames.BIT), parameters, wait_for_response, LONG_TIME_FOR_ROBOT_RESPONSE, (byte)bit_id, sub_api_message_type);
        }

        public static bool Device_send_api_message(TestDeviceType device, int api_message_id, List<byte> parameters, bool publish_response, int timeout)
        {
            // Only DeviceType.Ate selects the rig, and every other device type goes to Robot_api;
            // Ate_api() also resets the rig's port.
            DeviceTypeAPI device_api = (device.Device_type == DeviceType.Ate) ? Ate_api() : Robot_api;
            bool response = device_api.Send_api_message(api_message_id, parameters, true, timeout);
            // Publishes only when the chosen API is a RobotAPI, because the event carries its
            // Response_info.
            if (response && publish_response && device_api is RobotAPI robot_api)
            {
                Publish(new DeviceResponseEvent(robot_api.Response_info, device.Device_type));
            }
            return response;
        }

        public static long Get_telemetry_result(TestDeviceType device, int telemetry_index)
        {
            // Nothing is sent here; call Telemetry_send first to get fresh values.
            return Robot_response_value(ApiMessageIdNames.TELEMETRY, telemetry_index);
        }

        public static long Get_miscellaneous_result(TestDeviceType device, int result_index)
        {
            return Robot_response_value(ApiMessageIdNames.MISCELLANEOUS, result_index);
        }

        public static long Get_A2d_result(TestDeviceType device, int a2d_index)
        {
            return Robot_response_value(ApiMessageIdNames.A2D, a2d_index);
        }

        public static long Get_eeprom_param_result(TestDeviceType device, ushort parameter_index)
        {
            // The parameter index is also the slot that is read in the answer.
            return Robot_response_value(ApiMessageIdNames.EEPROM_PARAM_GET, parameter_index);
        }

        // The command asked for the value; the default is asked for here.
        public static long Get_default_eeprom_param_result(TestDeviceType device, ushort parameter_index)
        {
            // The send's result isn't checked; the value is read from the response table either
            // way.
            Robot_api.Send_api_message(Robot_message_id(ApiMessageIdNames.EEPROM_PARAM_GET_DEFAULT), BitConverter.GetBytes(parameter_index).ToList(), true, LONG_TIME_FOR_ROBOT_RESPONSE);
            return Robot_response_value(ApiMessageIdNames.EEPROM_PARAM_GET_DEFAULT, parameter_index);
        }

        // The string as the robot holds it now; null when it does not answer.
        public static string Eeprom_string_get(TestDeviceType device, int string_id)
        {
            int string_get_id = Robot_message_id(ApiMessageIdNames.EEPROM_STRING_GET);
            if (!Robot_api.Send_api_message(string_get_id, new List<byte> { (byte)string_id }, true, LONG_TIME_FOR_ROBOT_RESPONSE))
            {
                return null;
            }
            // string_id is both the byte that was sent and the slot that is read; e.g.
            // mainboard_serial_number (1) reads api_parameters[1].
            return Robot_api.Response_info[string_get_id].api_parameters[string_id].parameter_string;
        }

        public static bool Eeprom_string_set(TestDeviceType device, int string_id, string value)
        {
            List<byte> parameters = new List<byte> { (byte)string_id };
            // Encoding.ASCII turns characters outside ASCII into '?'; a null value throws
            // ArgumentNullException.
            parameters.AddRange(Encoding.ASCII.GetBytes(value));
            return Robot_api.Send_api_message(Robot_message_id(ApiMessageIdNames.EEPROM_STRING_SET), parameters, true, LONG_TIME_FOR_ROBOT_RESPONSE);
        }

        // With send_request the robot is asked for its telemetry first, else the last one is read.
        public static long Get_robot_telemetry_by_index(int telemetry_index, bool send_request)
        {
            if (send_request)
            {
                // Passes no device and publishes nothing; a failed request is ignored and the last
                // stored value is returned.
                Telemetry_send(null, false, LONG_TIME_FOR_ROBOT_RESPONSE);
            }
            return Robot_response_value(ApiMessageIdNames.TELEMETRY, telemetry_index);
        }

        // The parameter's value as the settings hold it (read again with send_request); -1 for a
        // parameter the robot does not have.
        public static long Get_robot_eeprom_parameter_value_by_index(short parameter_index, bool send_request)
        {
            // A null Eeprom_param_values list or an id missing from it both give -1 without
            // sending anything.
            APIEepromParameterType parameter = Eeprom_param_values?.Find(eeprom_parameter => eeprom_parameter.Parameter_id == parameter_index);
            if (parameter == null)
            {
                return -1;
            }
            if (send_request)
            {
                // The request goes out for this parameter, but the value returned is the one held
                // by the entry found above.
                Eeprom_param_get(null, (ushort)parameter_index, false);
            }
            return parameter.Parameter_value;
        }

        public static void Robot_fake_button_press(byte button)
        {
            // Sent without waiting for an answer.
            Robot_api.Send_api_message(Robot_message_id(ApiMessageIdNames.FAKE_BUTTON_PRESS), new List<byte> { button }, false, LONG_TIME_FOR_ROBOT_RESPONSE);
        }

        // Bit k of the error bitmap stands for the BIT's error id k.
        public static List<IDMessage> Get_bit_error_ids(BIT bit, int bit_error)
        {
            // IDs outside 0..31 never match. E.g. bit_error 5 (binary 101) selects the messages
            // with ID 0 and ID 2.
            return bit.Error_messages.Where(error => error.ID >= 0 && error.ID < 32 && (bit_error & (1 << error.ID)) != 0).ToList();
        }

        #endregion

        #region Test rig

        // The rig is on the port the tests' rig device names.
        private static AteAPI Ate_api()
        {
            // The cast throws InvalidCastException if slot 1 holds another API, and the index
            // throws ArgumentOutOfRangeException when there are fewer than two devices.
            AteAPI ate_api = (AteAPI)Devices[1];
            // The first rig device across all tests, in test order, supplies the port; with none,
            // First throws InvalidOperationException. The port is set again on every call.
            ate_api.Communication_device.Port_name = Test_list.SelectMany(test => test.Devices).First(device => device.Device_type == DeviceType.Ate).Default_com;
            return ate_api;
        }

        public static void Set_garden_parameters(AteAPI.GardenType garden_type, AteAPI.GardenLength garden_length, AteAPI.WireThickness wire_thickness, bool wait_for_response)
        {
            // The three settings travel in the mowing-motors message under the motor-parameters
            // sub id; wait_for_response is passed through and the result is discarded.
            Ate_api().Send_api_message((int)AteAPI.AteMessageId.API_ATE_ID_MOWING_MOTORS, new List<byte> { (byte)garden_type, (byte)garden_length, (byte)wire_thickness }, wait_for_response, LONG_TIME_FOR_ROBOT_RESPONSE, (byte)AteAPI.AteMotorMessageId.API_ATE_ID_GET_MOTOR_PARAMETERS);
        }

        public static void Switch_pneumatic_pistons(AteAPI.PneumaticPistons pneumatic_piston, bool open)
        {
            // open is sent as 1 and closed as 0, and this send waits for the answer.
            Ate_api().Send_api_message((int)AteAPI.AteMessageId.API_ATE_ID_MOWING_MOTORS, new List<byte> { (byte)pneumatic_piston, (byte)(open ? 1 : 0) }, true, LONG_TIME_FOR_ROBOT_RESPONSE, (byte)AteAPI.AteMotorMessageId.API_ATE_ID_OPEN_CLOSE_PISTON);
        }

        // Left direction first, then right, then the two motor parameters.
        public static void Motor_parameters(AteAPI.MotorDirection right_direction, AteAPI.MotorDirection left_direction, byte first_parameter, byte second_parameter)
        {
            // Each direction enum is cast to byte, so its value must fit in one byte.
            Ate_api().Send_api_message((int)AteAPI.AteMessageId.API_ATE_ID_COES, new List<byte> { (byte)left_direction, (byte)right_direction, first_parameter, second_parameter }, true, LONG_TIME_FOR_ROBOT_RESPONSE);
        }

        #endregion
    }
}
