/*
 * Builds rows for tests, commands, command parameters and BITs through a fluent chain, where each
 * call appends one dictionary. Command attaches to the last Test added and Result to the last
 * Command, so the order of calls decides which test owns each row. Load sets Manager.Client_type,
 * turns each list into a DataTable and passes it to the matching Manager loader. It also adds one
 * client-test row and two device rows for every test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static Server.GlobalVariables;

namespace Server.Tests
{
    // Diagnostic tests as the database holds them, loaded through Manager's own loaders: each test
    // has the robot (device 1) and the rig on COM8 (device 2).
    public class TestCatalogue
    {
        private readonly List<Dictionary<string, object>> tests = new List<Dictionary<string, object>>();
        private readonly List<Dictionary<string, object>> commands = new List<Dictionary<string, object>>();
        private readonly List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();
        private readonly List<Dictionary<string, object>> bits = new List<Dictionary<string, object>>();

        public TestCatalogue Test(int test_id, int required_loops = 1)
        {
            // RobotType and IsTest are fixed, and TestName is built from the id; for example,
            // Test(14, 2) gives "Test 14" with RequiredLoops 2.
            tests.Add(new Dictionary<string, object> { ["TestID"] = test_id, ["TestName"] = "Test " + test_id, ["RobotType"] = (int)RobotType.RK_robot, ["RequiredLoops"] = required_loops, ["IsTest"] = true });
            return this;
        }

        // A command of the last test; columns as the TestCommand table names them.
        public TestCatalogue Command(int command_id, CommandFunctions function, object api_message_id, int pass_next, string fail_next, params (string column, object value)[] columns)
        {
            // Every command defaults to loop 1, device 1 and one communication retry, and the
            // extra columns then overwrite these, as ("LoopID", 2) or ("TestDeviceID", 2) do.
            // Convert.ToInt32 accepts an enum of any message-id type or a plain int, so robot and
            // rig ids share one column.
            Dictionary<string, object> row = new Dictionary<string, object>
            {
                ["TestID"] = tests.Last()["TestID"], ["CommandID"] = command_id, ["LoopID"] = 1, ["CommandFunctionID"] = (int)function, ["CommandName"] = "Command " + command_id,
                ["APIMessageID"] = Convert.ToInt32(api_message_id), ["PassNextCommand"] = pass_next, ["FailNextCommand"] = fail_next, ["TestDeviceID"] = 1, ["MaxCommunicationRetry"] = 1, ["OkButtonText"] = "Ok",
            };
            foreach ((string column, object value) in columns) row[column] = value;
            commands.Add(row);
            return this;
        }

        // A result of the last command.
        public TestCatalogue Result(int result_index, int? min, int? max, params (string column, object value)[] columns)
        {
            Dictionary<string, object> command = commands.Last();
            // TestCommandParamsID counts from 1 across the whole catalogue, so the third Result
            // added gets id 3. TestID, CommandID and LoopID are copied from the last command,
            // including a LoopID that was overridden there.
            Dictionary<string, object> row = new Dictionary<string, object>
            {
                ["TestCommandParamsID"] = parameters.Count + 1, ["TestID"] = command["TestID"], ["CommandID"] = command["CommandID"], ["LoopID"] = command["LoopID"], ["ParamIndex"] = result_index, ["ParamName"] = "Result " + result_index,
                ["MinExpectedValue"] = min, ["MaxExpectedValue"] = max, ["AnalizeFunction"] = 0, ["SamplingTime"] = 0, ["SamplingNumber"] = 1, ["SamplingDelay"] = 0, ["SamplingTimeout"] = 3000, ["RequiredValueMin"] = null, ["RequiredValueMax"] = null, ["ExpectedValues"] = "",
            };
            foreach ((string column, object value) in columns) row[column] = value;
            parameters.Add(row);
            return this;
        }

        public TestCatalogue Bit(int bit_id, string error_messages = "[]", string user_messages = "[]")
        {
            // ErrorMessages and UserMessages are JSON text passed through as given; every BIT
            // declares the same two outputs, first and second.
            bits.Add(new Dictionary<string, object> { ["TestID"] = 0L, ["RobotType"] = (int)RobotType.RK_robot, ["RobotConfiguration"] = "1", ["BITID"] = bit_id, ["BITType"] = (int)BITType.Normal, ["TestName"] = "BIT " + bit_id,
                ["InputParameters"] = "[]", ["OutputParameters"] = "[\"first\",\"second\"]", ["ErrorMessages"] = error_messages, ["UserMessages"] = user_messages, ["SoftwareReleaseID"] = 0, ["SoftwareTestID"] = 0, ["MainboardID"] = 0, ["APIVersionID"] = 0 });
            return this;
        }

        public void Load()
        {
            Manager.Client_type = ClientType.Robotools;
            // One client-test row per test, all under project 1.
            Manager.Insert_client_test_type_table_to_list(Table(tests.Select(test => new Dictionary<string, object> { ["ClientID"] = (int)ClientType.Robotools, ["ProjectID"] = 1, ["TestID"] = test["TestID"] })));
            Manager.Insert_tests_type_table_to_list(Table(tests));
            // Every test gets the same two devices, 1 for the robot on COM7 and 2 for the rig; a
            // command's TestDeviceID chooses between them.
            Manager.Insert_test_devices_table_to_list(Table(tests.SelectMany(test => new[]
            {
                new Dictionary<string, object> { ["TestDeviceID"] = 1, ["TestID"] = test["TestID"], ["ConnectionTypeID"] = (int)ConnectionType.Usb, ["DeviceType"] = (int)DeviceType.Robot, ["RobotType"] = (int)RobotType.RK_robot, ["DeviceName"] = "Robot", ["DefaultCOM"] = "COM7" },
                new Dictionary<string, object> { ["TestDeviceID"] = 2, ["TestID"] = test["TestID"], ["ConnectionTypeID"] = (int)ConnectionType.Usb, ["DeviceType"] = (int)DeviceType.Ate, ["RobotType"] = (int)RobotType.None, ["DeviceName"] = "Rig", ["DefaultCOM"] = "COM 8" },
            })));
            Manager.Insert_test_commands_table_to_list(Table(commands));
            Manager.Insert_test_command_param_table_to_list(Table(parameters));
            Manager.Insert_bit_table_to_list(Table(bits));
        }

        public static Test Find(int test_id)
        {
            // Returns null when no loaded test has this id.
            return Test_list.Find(test => test.Test_id == test_id);
        }

        private static DataTable Table(IEnumerable<Dictionary<string, object>> rows)
        {
            List<Dictionary<string, object>> row_list = rows.ToList();
            // The columns are the union of all rows' keys; a row missing a column gets null
            // through GetValueOrDefault, as a command without CancelButtonText does.
            string[] columns = row_list.SelectMany(row => row.Keys).Distinct().ToArray();
            return EventLog.Table(columns, row_list.Select(row => columns.Select(column => row.GetValueOrDefault(column)).ToArray()).ToArray());
        }
    }
}
