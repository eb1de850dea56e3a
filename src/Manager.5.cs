using System;
using System.Collections.Generic;
using static Server.GlobalVariables;

namespace Server
{
    public static partial class Manager
    {
        public static long Get_robot_telemetry_by_index(int telemetry_index, bool send_request)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static long Get_robot_eeprom_parameter_value_by_index(short parameter_index, bool send_request)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static bool Telemetry_send(TestDeviceType device, bool wait_for_response, int timeout)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static bool Miscellaneous_send(TestDeviceType device, int api_message_type, List<byte> parameters, bool wait_for_response)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static bool Eeprom_param_get(TestDeviceType device, ushort parameter_index, bool wait_for_response)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static bool Factory_defualt(TestDeviceType device, byte factory_default_type, bool wait_for_response, int timeout)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static bool Eeprom_param_set(TestDeviceType device, int parameter_index, uint parameter_value, bool wait_for_response, int timeout)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static void Bit_send(TestDeviceType device, byte sub_api_message_type, int bit_id, Dictionary<int, string> input_parameters, bool wait_for_response)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static bool Device_send_api_message(TestDeviceType device, int api_message_id, List<byte> parameters, bool wait_for_response, int timeout)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static void Set_garden_parameters(AteAPI.GardenType garden_type, AteAPI.GardenLength garden_length, AteAPI.WireThickness wire_thickness, bool wait_for_response)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static void Switch_pneumatic_pistons(AteAPI.PneumaticPistons pneumatic_piston, bool open)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static void Motor_parameters(AteAPI.MotorDirection right_direction, AteAPI.MotorDirection left_direction, byte first_parameter, byte second_parameter)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static long Get_telemetry_result(TestDeviceType device, int telemetry_index)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static long Get_miscellaneous_result(TestDeviceType device, int result_index)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static long Get_A2d_result(TestDeviceType device, int a2d_index)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static long Get_eeprom_param_result(TestDeviceType device, ushort parameter_index)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static long Get_default_eeprom_param_result(TestDeviceType device, ushort parameter_index)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static string Eeprom_string_get(TestDeviceType device, int string_id)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static bool Eeprom_string_set(TestDeviceType device, int string_id, string value)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static void Robot_fake_button_press(byte button)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        public static List<IDMessage> Get_bit_error_ids(BIT bit, int bit_error)
        {
            throw new NotImplementedException("Run diagnostic tests on the robot and the test rig");
        }

        static bool Check_sql_connection(string dns_path, string user_name, string password, string port)
        {
            throw new NotImplementedException("SQL: DatabaseAPI and SqlAPI, loading the tables, saving results and tests, the local copy");
        }

        static void Get_selected_language(LanguagesType language)
        {
            throw new NotImplementedException("The other background states and the language choice");
        }

        static void Set_Com0com_driver_install_flag(bool installed)
        {
            throw new NotImplementedException("The other background states and the language choice");
        }

        static void Set_ble_dongle_driver_flag(bool installed)
        {
            throw new NotImplementedException("The other background states and the language choice");
        }
    }
}
