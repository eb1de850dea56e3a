/*
 * Feeds hand-built DataTables shaped like the server's SQL results through Manager's table loaders
 * and checks the lists they fill and the events they publish. Load_test_definitions loads client
 * visibility, tests, devices, commands and command parameters, each later table referring to
 * earlier rows by test, command and device id; the first and last tests both use it. Other tests
 * cover the built-in test JSON columns, the reference tables and what a malformed row does: the
 * test loaders raise a user notification and clear Network_connection, while the model loader
 * shows a user message instead.
 */
using System;
using System.Linq;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;
using static Server.Tests.EventLog;

namespace Server.Tests
{
    // The job "load test definitions and reference tables": the SQL tables go through Manager's
    // own loaders, in the order the code requires.
    public class LoaderTests
    {
        /// <summary>
        /// Client_type is set to Robotools before the visibility rows are read: client 1 lists
        /// projects 1 and 3 for test 10, client 2 lists test 20. Test 10 has robot type 4, read as
        /// RK_robot, and configurations "1,2"; test 20, marked IsTest false with no configuration
        /// or time, is the row expected to stay out of Test_list.
        /// </summary>
        internal static void Load_test_definitions()
        {
            Manager.Client_type = ClientType.Robotools;
            Manager.Insert_client_test_type_table_to_list(Table(new[] { "ClientID", "ProjectID", "TestID" },
                new object[] { 1, 1, 10 }, new object[] { 1, 3, 10 }, new object[] { 2, 1, 20 }));
            Manager.Insert_tests_type_table_to_list(Table(new[] { "TestID", "TestName", "RobotType", "RobotConfiguration", "RequiredLoops", "RequiredTime", "IsTest" },
                new object[] { 10, "Sample test", 4, "1,2", 1, TimeSpan.FromMinutes(5), true },
                new object[] { 20, "Robotest only", 4, "", 1, null, false }));
            // Device 100 is the robot, its default port written with a space that the loader
            // removes to give COM7; both rows use connection type 1, read as a serial port.
            Manager.Insert_test_devices_table_to_list(Table(new[] { "TestDeviceID", "TestID", "ConnectionTypeID", "DeviceType", "RobotType", "DeviceName", "DefaultCOM" },
                new object[] { 100, 10, 1, 0, 4, "Robot", "COM 7" },
                new object[] { 101, 10, 1, 1, 0, "Rig", "COM8" }));
            // Command 1 has an unparsable sub type and a known button name, command 2 an unknown
            // button name; both point at device 100, from which each command takes its device name
            // and type.
            Manager.Insert_test_commands_table_to_list(Table(new[] { "TestID", "CommandID", "LoopID", "CommandFunctionID", "CommandName", "APIMessageID", "APIMessageType", "SubAPIMessageType", "WaitForResult", "CommandParameters", "PassNextCommand", "FailNextCommand", "OkButtonText", "TestDeviceID" },
                new object[] { 10, 1, 1, 0, "Battery", 2, 0, "x", true, "", 2, "-1", "Yes", 100 },
                new object[] { 10, 2, 1, 0, "Serial", 9, 0, "0", true, "0:0", -1, "-1", "NotAButton", 100 }));
            // Parameter 1000 carries a 20000 to 30000 range at index 69; parameter 1001 has null
            // bounds, expected values "7,8" and an input mask, and the loader gives it an
            // Equal_to_value check.
            Manager.Insert_test_command_param_table_to_list(Table(new[] { "TestCommandParamsID", "TestID", "CommandID", "LoopID", "ParamIndex", "ParamName", "MinExpectedValue", "MaxExpectedValue", "AnalizeFunction", "SamplingTime", "SamplingNumber", "SamplingDelay", "SamplingTimeout", "RequiredValueMin", "RequiredValueMax", "ExpectedValues", "InputMask" },
                new object[] { 1000, 10, 1, 1, 69, "battery_voltage", 20000, 30000, 0, 0, 1, 0, 1000, 0, 0, "", null },
                new object[] { 1001, 10, 2, 1, 0, "robot_serial_number", null, null, 0, 0, 1, 0, 1000, 0, 0, "7,8", "^RK" }));
        }

        [Fact]
        public void Test_definitions_load_into_the_test_list()
        {
            using EventLog log = new EventLog();
            // Set true first so the final assertion shows that a clean load leaves the flag up; a
            // bad row clears it.
            Manager.Network_connection = true;

            Load_test_definitions();

            // Test 20 is filtered out, leaving test 10 as the only entry.
            Test test = Assert.Single(Test_list);
            Assert.Equal("Sample test", test.Test_name);
            Assert.Equal(RobotType.RK_robot, test.Robot_type);
            Assert.Equal(new[] { 1, 2 }, test.Robot_configuration);
            Assert.Equal(TimeSpan.FromMinutes(5), test.Required_time);
            // Project 1 and 3 of the Robotools client: release and dev visibility.
            Assert.True(test.Show_on_release_version && test.Show_on_dev_version && !test.Show_on_beta_version);
            Assert.Equal(new[] { "COM7", "COM8" }, test.Devices.Select(device => device.Default_com));
            Assert.Equal(new[] { ConnectionType.Serial_port, ConnectionType.Serial_port }, test.Devices.Select(device => device.Connection_type));

            TestCommand battery = test.Test_commands[0];
            Assert.Equal("Robot", battery.Device_name);
            Assert.Equal(DeviceType.Robot, battery.Device_type.Device_type);
            Assert.Equal(DialogsUserButton.Yes, battery.Ok_button_text);
            // An unparsable sub type stays 0; an unknown button name stays the default.
            Assert.Equal(0, battery.Sub_api_message_type);
            Assert.Equal(default(DialogsUserButton), test.Test_commands[1].Ok_button_text);
            Assert.Equal(20000, battery.Test_param_list.Single().Min_expected_value);

            TestCommandParam serial = test.Test_commands[1].Test_param_list.Single();
            Assert.Equal(new[] { 7, 8 }, serial.Expected_values);
            Assert.Equal(TestResultFunctions.Equal_to_value, serial.Result_function);
            Assert.Equal("^RK", serial.Input_mask);
            Assert.True(Manager.Network_connection);
            Assert.Empty(log.Of<UserNotificationEvent>());
        }

        [Fact]
        public void Bit_table_reads_its_json_columns()
        {
            // TestID is a long here and still yields 10. InputParameters, OutputParameters,
            // ErrorMessages and UserMessages are JSON text parsed into lists; bare output names
            // become parameters with a value of 0.
            Manager.Insert_bit_table_to_list(Table(new[] { "TestID", "RobotType", "RobotConfiguration", "BITID", "BITType", "TestName", "InputParameters", "OutputParameters", "ErrorMessages", "UserMessages", "SoftwareReleaseID", "SoftwareTestID", "MainboardID", "APIVersionID" },
                new object[] { 10L, 4, "1", 5, 0, "Drive motors", "[{\"Name\":\"speed\",\"Value\":250}]", "[\"left current\",\"right current\"]",
                    "[{\"ID\":0,\"Message\":\"Left motor\"},{\"ID\":1,\"Message\":\"Right motor\"}]",
                    "[{\"Message_id\":3,\"Message\":\"Lift the robot\",\"Show_message\":true}]", 1, 2, 3, 4 }));

            BIT bit = Assert.Single(BIT_table);
            Assert.Equal(10, bit.Test_id);
            Assert.Equal("speed", bit.Input_parameters.Single().Name);
            // Actual_input_parameters starts as the very same list as Input_parameters.
            Assert.Same(bit.Input_parameters, bit.Actual_input_parameters);
            Assert.Equal(new[] { "left current", "right current" }, bit.Output_parameters.Select(output => output.Name));
            Assert.All(bit.Output_parameters, output => Assert.Equal(0, output.Value));
            Assert.Equal("Right motor", bit.Error_messages[1].Message);
            Assert.Equal(3, bit.User_messages.Single().Message_id);
        }

        [Fact]
        public void Reference_tables_fill_their_lists_and_publish()
        {
            using EventLog log = new EventLog();

            // Each loader reads columns by their SQL names, spaces included.
            Manager.Insert_model_table_to_list(Table(new[] { "product family id", "model id", "model name", "product line name" },
                new object[] { 4, 7, "Mower 7", "Garden" }));
            Manager.Insert_software_versions_table_to_list(Table(new[] { "Robot Type", "Configuration", "Mainboard Versions", "Software Version Path", "Software Version Release Id", "Software Version Test Id", "ESB", "Comments", "ROM CRC", "Cpu Memory Size" },
                new object[] { 4, 1, "2,3", "rk.hex", 12, 0, "a,b", "", 99, "M512KB" }));
            // Both debug rows belong to debug type 5: the first names speed twice and leaves the
            // third column empty, the second names current, leaves the second column empty and
            // then names hidden.
            Manager.Insert_debug_info_table_to_list(Table(new[] { "product family id", "Debug Type", "Debug Name", "Row Prefix", "Debug Row Number", "Debug Row Param Count", "Debug String", "Debug Group Name", "Param 1", "Param 2", "Param 3" },
                new object[] { 4, 5, "Drive", "D", 1, 2, "", "Motors", "speed", "speed", null },
                new object[] { 4, 5, "Drive", "D", 2, 1, "", "Motors", "current", null, "hidden" }));
            Manager.Insert_robot_user_messages_table_to_list(Table(new[] { "Message Type", "Robot Type", "Message Id", "Message" },
                new object[] { 0, 4, 3, "Lift the robot" }));
            Manager.Insert_robot_edge_end_reasons_table_to_list(Table(new[] { "edge end reason id", "edge end reason description" },
                new object[] { 1, "Wire lost" }));
            // Mail Adresses is split at commas without trimming, so the second address keeps its
            // leading space.
            Manager.Get_mail_configurations(Table(new[] { "Application Type", "Feedback Type", "Source Mail", "Port", "Mail Adresses", "Max Size" },
                new object[] { "Robotools", 0, "service@example.com", 25, "a@example.com, b@example.com", 10 }));
            Manager.Get_robotools_translate_users(Table(new[] { "User Name", "Active", "German" },
                new object[] { "translator", true, true }));

            Assert.Equal("Mower 7", Robot_models_table.Single().model_name);
            SoftwareVerions version = Software_version_table.Single();
            Assert.Equal(new[] { 2, 3 }, version.Mainboard_versions);
            Assert.Equal(new[] { "a", "b" }, version.esb);
            // The ServerSettingEvent carries the same list instance the loader filled.
            Assert.Same(Software_version_table, log.Of<ServerSettingEvent>().Single().Software_verions_table);

            // Parameters stop at the first empty column; a repeated name is flagged; the row
            // count is per debug type.
            Assert.Equal(new[] { false, true }, Debug_info_Table[0].Debug_data.Select(data => data.Is_duplicated));
            Assert.Equal(new[] { "current" }, Debug_info_Table[1].Debug_data.Select(data => data.Name));
            // Debug_row_count is 2 on both rows because it counts the rows of debug type 5, not
            // the parameters of a row.
            Assert.All(Debug_info_Table, row => Assert.Equal(2, row.Debug_row_count));

            Assert.Equal(RobotMessageType.User_message, Robot_user_messages.Single().Message_type);
            Assert.Equal("Wire lost", Robot_edge_end_reasons.Single().Edge_end_reason);
            Assert.Equal(new[] { "a@example.com", " b@example.com" }, Manager.Mails_configuration.Single().Mail_adresses);
            Assert.True(Manager.Robotools_translate_users.Single().German);
            Assert.Same(Manager.Robotools_translate_users, log.Of<LanguageTableEvent>().Single().Robotools_translate_user);
            // Every event published by these loaders has its Publish_time set.
            Assert.All(log.Events, e => Assert.NotEqual(default(DateTime), e.Publish_time));
        }

        [Fact]
        public void A_bad_row_notifies_the_user_and_marks_the_network_down()
        {
            using EventLog log = new EventLog();
            // Definitions are loaded first so test 10 and its two commands exist; the connection
            // flag is then raised so that its clearing can be seen.
            Load_test_definitions();
            Manager.Network_connection = true;

            // The command names a device the test does not have.
            Manager.Insert_test_commands_table_to_list(Table(new[] { "TestID", "CommandID", "LoopID", "TestDeviceID" },
                new object[] { 10, 3, 1, 999 }));

            Assert.Equal("There is a problem with SQL data.", log.Of<UserNotificationEvent>().Single().Notification_message);
            Assert.False(Manager.Network_connection);
            // The rejected command is not added: test 10 keeps its two commands.
            Assert.Equal(2, Test_list.Single().Test_commands.Count);

            // The model loader shows a message instead.
            Manager.Network_connection = true;
            // The product family id is text where a number is expected, so the row fails to
            // convert.
            Manager.Insert_model_table_to_list(Table(new[] { "product family id", "model id", "model name", "product line name" },
                new object[] { "four", 7, "Mower 7", "Garden" }));
            Assert.Equal("SQL DATA", log.Of<UserMessageEvent>().Single().Header);
            Assert.False(Manager.Network_connection);
        }
    }
}
