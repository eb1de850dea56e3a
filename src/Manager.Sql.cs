/*
 * Moves robot test definitions and test results between in-memory objects and SQL Server, and
 * reads database tables and metadata into backup and upload lists. Insert_client_test_result
 * flattens a list of tests into two DataTables and passes them to
 * Run_insert_client_test_result_stored_procedure, which sends them as table-valued parameters to a
 * stored procedure and publishes a StoredProcedureEvent for success or failure.
 * Run_build_test_stored_procedure does the same for test definitions, making one call per test
 * with four tables. The backup helpers point the shared DatabaseAPI handler at each configured
 * database in turn and append LocalDatabaseBackupType records to global lists.
 * Insert_tests_type_table_to_list rebuilds the global Test_list from a query result, and
 * Insert_test_devices_table_to_list then attaches device rows to those tests by Test_id, so the
 * tests must be loaded first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Newtonsoft.Json;
using System.IO;
using Server.API;
using Server.Events;
using static Server.GlobalVariables;
using static Server.GlobalFunctions;
using System.Data.Common;
using System.Management;                        // need to add System.Management to your references

namespace Server
{
    public static partial class Manager
    {
        #region Sql Respond Method

        /// <summary>
        /// Builds one parent row per test and one detail row per parameter of each performed
        /// command, then makes a single stored-procedure call for the whole list. Errors raised
        /// while building rows reach the caller. Errors from the database call are caught inside
        /// Run_insert_client_test_result_stored_procedure and published as a failure event. When
        /// neither a remote connection nor SQL Express is in use, the rows are built but nothing is
        /// sent.
        /// </summary>
        public static void Insert_client_test_result(List<Test> tests)
        {
            // Get table to insert with new values
            SQLTestingTableType testingTableType = new SQLTestingTableType();

            // Both tables come from SQLTestingTableType, so their columns define which names the
            // indexers below accept. Assigning to a column name that is not in the schema throws
            // ArgumentException, which is rethrown to the caller.
            DataTable client_test_result_table = testingTableType.TVP_client_test_result;
            DataTable client_test_result_details_table = testingTableType.TVP_client_test_result_details;

            try
            {
                DataRow row_in_insert_table;
                DataRow row_in_structure_table;

                foreach (Test test in tests)
                {
                    // One parent row per test. It is filled completely before being added to the
                    // table.
                    row_in_insert_table = client_test_result_table.NewRow();

                    row_in_insert_table["TestID"] = test.Test_id;
                    // Stored as text in local time. A colon, not a period, separates the seconds
                    // from the milliseconds.
                    row_in_insert_table["ResultDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
                    row_in_insert_table["Result"] = test.Test_state;
                    row_in_insert_table["ClientVersion"] = App_version;
                    // The ConnectionType column that follows uses the first Robot device's
                    // Connection_type as its enum integer. Enum GetHashCode returns the underlying
                    // int value. When the test has no Robot device, the value is 0.
                    row_in_insert_table["StationName"] = test.Station_name;

                    // Add robot connection type
                    row_in_insert_table["ConnectionType"] =
                        (test.Devices.Find(device => device.Device_type == DeviceType.Robot) == null) ? 0 :
                        test.Devices.Find(device => device.Device_type == DeviceType.Robot).Connection_type.GetHashCode();

                    // A zero or negative reading is stored as 0. For example, -3 becomes 0 and 25
                    // stays 25.
                    row_in_insert_table["AmbientTemperature"] = (test.Ambient_temperature > 0) ? test.Ambient_temperature : 0;
                    row_in_insert_table["BatteryVoltage"] = test.Battery_voltage;
                    // RobotType is stored as the enum's integer value, as are the other
                    // enum-derived columns in this file.
                    row_in_insert_table["RobotType"] = test.Robot_type.GetHashCode();
                    // Every field from here on reads test.Robot_info, so each test must have
                    // Robot_info set. If it is null, a NullReferenceException is rethrown and
                    // nothing is sent for the batch.
                    row_in_insert_table["RobotModelID"] = test.Robot_info.Model_id;
                    row_in_insert_table["RobotBrandID"] = test.Robot_info.Brand_id;
                    row_in_insert_table["RobotConfiguration"] = test.Robot_info.Robot_configuration;
                    row_in_insert_table["RobotSerialNumber"] = test.Robot_info.Robot_serial_number;
                    row_in_insert_table["MainboardSerial"] = test.Robot_info.Mainboard_serial_number;
                    row_in_insert_table["SoftwareVersionRelease"] = test.Robot_info.Software_release_id;
                    row_in_insert_table["SoftwareVersionTest"] = test.Robot_info.Software_test_id;
                    row_in_insert_table["MonitorSoftwareVersionRelease"] = test.Robot_info.Monitor_release_id;
                    row_in_insert_table["MonitorSoftwareVersionTest"] = test.Robot_info.Monitor_test_id;
                    row_in_insert_table["UISoftwareVersion"] = test.Robot_info.UI_software_id;
                    row_in_insert_table["BLESoftwareVersion"] = test.Robot_info.BLE_software_id;
                    // These are the loop and cycle indices the test reached and its run time,
                    // copied as they are.
                    row_in_insert_table["TestLoop"] = test.Loop_index;
                    row_in_insert_table["TestCycle"] = test.Cycle_index;
                    row_in_insert_table["TestRunTime"] = test.Test_run_time;


                    // The parent row is added before its details are built. A test whose commands
                    // produce no detail rows still gets its parent row.
                    client_test_result_table.Rows.Add(row_in_insert_table);

                    // Only commands flagged as performed produce detail rows. Commands that never
                    // ran contribute nothing, even if they have parameters.
                    List<TestCommand> performed_commands = test.Test_commands.FindAll(comm => comm.Command_performed == true);
                    foreach (TestCommand command in performed_commands)
                    {
                        // One detail row per parameter. A performed command with an empty
                        // Test_param_list adds no rows.
                        foreach (TestCommandParam param in command.Test_param_list)
                        {
                            row_in_structure_table = client_test_result_details_table.NewRow();

                            row_in_structure_table["TestCommandParamsID"] = param.TestCommandParamID;

                            // Formatting.None keeps the JSON on a single line for the
                            // MeasuredResultJSON column. The contract resolver is passed through
                            // to the serializer unchanged.
                            var settings = new JsonSerializerSettings
                            {
                                Formatting = Newtonsoft.Json.Formatting.None,
                                ContractResolver = new DictionaryAsArrayResolver()
                            };

                            // A null Result_values becomes an empty string. Any other value is
                            // stored through its ToString() text.
                            TestMeasuredResultJSONType TestMeasuredResult = new TestMeasuredResultJSONType
                            {
                                Command_name = command.Command_name,
                                Result_name = param.Result_name,

                                Measured_result = (param.Result_values == null) ? string.Empty : param.Result_values.ToString()
                            };

                            // Default IsBIT value
                            TestMeasuredResult.IsBIT = false;

                            // IsBIT can only become true for Api commands. The message id must
                            // resolve to "Bit" through Get_api_message_id for the command's device
                            // type.
                            if (command.Command_function == CommandFunctions.Api)
                            {
                                if (Get_api_message_id(command.Api_message_id, command.Device_type.Device_type) == "Bit")
                                {
                                    TestMeasuredResult.IsBIT = true;

                                    // Get inputs parameters from DB
                                    BIT bit_object = BIT_table.Find(bit => bit.Bit_id == command.Api_message_type && bit.Robot_type == test.Robot_type);
                                    // Uses the first BIT_table entry whose Bit_id equals the
                                    // command's Api_message_type and whose robot type matches the
                                    // test. Such an entry must exist; otherwise the property
                                    // access throws and the exception is rethrown to the caller.
                                    TestMeasuredResult.input_params = bit_object.Input_parameters;
                                    TestMeasuredResult.Output_params = bit_object.Output_parameters;
                                }
                            }

                            // The JSON holds the command name, the result name, the measured text
                            // and the IsBIT flag, plus the BIT input and output parameters when
                            // IsBIT is set.
                            string json = JsonConvert.SerializeObject(TestMeasuredResult, settings);

                            row_in_structure_table["MeasuredResultJSON"] = json;

                            client_test_result_details_table.Rows.Add(row_in_structure_table);
                        }
                    }
                }

                // One call sends the whole batch. The client id is the integer value of the global
                // Client_type enum.
                Run_insert_client_test_result_stored_procedure(Client_type.GetHashCode(), client_test_result_table, client_test_result_details_table);
            }
            catch (Exception ex)
            {
                // Rethrows anything raised while building the rows. No event is published on this
                // path.
                throw ex;
            }
        }

        /// <summary>
        /// Sends the two result tables to dbo.usp_InsertClientTestResult and reports the outcome
        /// only through published events, never by throwing. If neither a remote connection nor SQL
        /// Express is in use, the call does nothing and publishes no event.
        /// </summary>
        public static void Run_insert_client_test_result_stored_procedure(int client_id, DataTable client_test_result_table, DataTable client_test_result_details_table)
        {
            if (Remote_sql_server_connection || IsWorkingWithSQLExpress)
            {
                try
                {
                    // Outside SQL Express, this sets the shared handler's catalog to SW_TESTING.
                    // The setting stays in place for later calls, including the backup methods,
                    // which change it again per database.
                    if (Database_api.Is_sql_express == false)
                    {
                        Database_api.Database_initial_catalog = "SW_TESTING";
                    }

                    // A fresh instance supplies the parameter collection and output-name list. Its
                    // own TVP tables are replaced by the caller's tables before they are added as
                    // parameters.
                    SQLTestingTableType testingTableType = new SQLTestingTableType();

                    testingTableType.Proc_parameters.Add("@ClientID", client_id);
                    // Two output parameters are requested, but only @ClientTestResultID is read
                    // from the result.
                    testingTableType.Stored_proc_output_param = new List<string>() { "@ClientTestResultID", "@ClientTestResultDetailID" };
                    testingTableType.TVP_client_test_result = client_test_result_table;
                    testingTableType.TVP_client_test_result_details = client_test_result_details_table;

                    testingTableType.Proc_parameters.Add("@TVP_ClientTestResult", testingTableType.TVP_client_test_result);
                    testingTableType.Proc_parameters.Add("@TVP_ClientTestResultDetails", testingTableType.TVP_client_test_result_details);

                    // If Database_api is not a SqlAPI, the as-cast yields null. The next line then
                    // throws, and the catch turns that into a failure event.
                    var sql_api = Database_api as SqlAPI;
                    var output = sql_api.Run_stored_procedure("dbo.usp_InsertClientTestResult", testingTableType.Proc_parameters, testingTableType.Stored_proc_output_param);

                    // The success event carries the new result id. If the output is missing or not
                    // a boxed int, the cast throws and a failure event is published instead.
                    Publish(new StoredProcedureEvent("dbo.usp_InsertClientTestResult", true, "") { Client_test_result_id = (int)output["@ClientTestResultID"] });
                }
                catch (Exception ex)
                {
                    // The failure event carries the exception message and an unset result id.
                    Publish(new StoredProcedureEvent("dbo.usp_InsertClientTestResult", false, ex.Message));
                }
            }
        }

        /// <summary>
        /// Uploads test definitions, making one dbo.usp_BuildTest call per test. Each call carries
        /// that test's single test row plus its own device, command and parameter rows. A success
        /// event with the new TestID is published after each call. The first exception ends the
        /// loop: tests already sent stay sent, later tests are skipped, and one failure event is
        /// published.
        /// </summary>
        public static void Run_build_test_stored_procedure(List<Test> tests, int client_id, int project_id)
        {
            if (Remote_sql_server_connection || IsWorkingWithSQLExpress)
            {
                try
                {
                    if (Database_api.Is_sql_express == false)
                    {
                        Database_api.Database_initial_catalog = "SW_TESTING";
                    }

                    foreach (Test test in tests)
                    {
                        // A new instance per test keeps each call's TVP tables and parameter list
                        // from accumulating rows and names from earlier tests.
                        SQLTestingTableType testingTableType = new SQLTestingTableType();
                        testingTableType.Stored_proc_output_param = new List<string>() { "@TestID" };

                        DataRow test_row = testingTableType.TVP_test.NewRow();

                        // Transfer robot configuration from int List to string
                        string robot_configuration = "";
                        // A null Robot_configuration is stored as an empty string. For example,
                        // the list 1, 4, 7 becomes "1,4,7", and an empty list also becomes "".
                        if (test.Robot_configuration != null)
                        {
                            foreach (int item in test.Robot_configuration)
                            {
                                robot_configuration += item.ToString() + ",";
                            }

                            // Drops the trailing comma left by the loop. For example, "1,4,7,"
                            // becomes "1,4,7".
                            if (robot_configuration.EndsWith(","))
                            {
                                robot_configuration = robot_configuration.Remove(robot_configuration.Length - 1);
                            }
                        }

                        test_row["TestName"] = test.Test_name;
                        test_row["RobotType"] = test.Robot_type.GetHashCode();
                        test_row["RobotConfiguration"] = robot_configuration;
                        test_row["RequiredLoops"] = test.Required_loops;
                        test_row["RequiredTime"] = test.Required_time;
                        test_row["ButtonText"] = test.Button_text;
                        test_row["ButtonImagePath"] = test.Button_image_path;
                        test_row["TestMessage"] = test.Test_message;
                        test_row["TestImagePath"] = test.Test_image_path;
                        // These four flags decide in which screens the test is listed. They are
                        // read back into the same fields by Insert_tests_type_table_to_list.
                        test_row["IsTest"] = test.Show_in_tests;
                        test_row["IsCalibration"] = test.Show_in_calibrations;
                        test_row["IsBITTests"] = test.Show_in_bit_test;
                        test_row["IsBITCalibration"] = test.Show_in_bit_calibration;
                        test_row["IndicationID"] = test.Indication_id;
                        test_row["TestDescription"] = test.Test_description;
                        test_row["WhenToRun"] = test.When_to_run;
                        // The software and hardware identifiers come from Robot_info, so it must
                        // be set on every test passed in.
                        test_row["SoftwareReleaseID"] = test.Robot_info.Software_release_id;
                        test_row["SoftwareTestID"] = test.Robot_info.Software_test_id;
                        test_row["MainboardID"] = test.Robot_info.Mainboard_version;
                        test_row["APIVersionID"] = test.Robot_info.Api_version;

                        testingTableType.TVP_test.Rows.Add(test_row);

                        // Device rows must be filled before commands are processed, because the
                        // TestDeviceID choice below reads the device row count.
                        foreach (TestDeviceType device in test.Devices)
                        {
                            DataRow test_Device_row = testingTableType.TVP_test_device.NewRow();

                            test_Device_row["TestDeviceID"] = device.Test_device_id;
                            // The device type, robot type and connection type are stored as enum
                            // integers.
                            test_Device_row["DeviceType"] = device.Device_type.GetHashCode();
                            test_Device_row["RobotType"] = device.Robot_type.GetHashCode();
                            test_Device_row["DeviceName"] = device.Device_name;
                            test_Device_row["DefaultCOM"] = device.Default_com;
                            test_Device_row["ConnectionTypeID"] = device.Connection_type.GetHashCode();

                            testingTableType.TVP_test_device.Rows.Add(test_Device_row);
                        }

                        foreach (TestCommand command in test.Test_commands)
                        {
                            DataRow commands_row = testingTableType.TVP_test_command.NewRow();

                            commands_row["CommandID"] = command.Command_id;
                            commands_row["LoopID"] = command.Loop_id;

                            // NOTE - NOT THE BEST SOLUTION BUT CLIENTS TEST HAS NO DEVICE ID
                            if (testingTableType.TVP_test_device.Rows.Count > 0)
                                commands_row["TestDeviceID"] = command.Device_id;

                            // When the test has no device rows, TestDeviceID above keeps the
                            // column's default instead of command.Device_id.
                            commands_row["CommandFunctionID"] = command.Command_function.GetHashCode();
                            commands_row["CommandName"] = command.Command_name;
                            commands_row["APIMessageID"] = command.Api_message_id;
                            commands_row["APIMessageType"] = command.Api_message_type;
                            commands_row["SubAPIMessageType"] = command.Sub_api_message_type;
                            commands_row["WaitForResult"] = command.Wait_for_result;
                            commands_row["CommandParameters"] = command.Parameters;
                            commands_row["UserMessage"] = command.User_message;
                            commands_row["ImagePath"] = command.Image_path;
                            commands_row["PassNextCommand"] = command.Pass_next_command;
                            commands_row["FailNextCommand"] = command.Fail_next_command;
                            commands_row["PassUserMessage"] = command.Pass_user_message;
                            commands_row["FailUserMessage"] = command.Fail_user_message;
                            commands_row["PassImagePath"] = command.Pass_Image_Path;
                            commands_row["FailImagePath"] = command.Fail_Image_Path;
                            commands_row["OkButtonText"] = command.Ok_button_text;
                            commands_row["CancelButtonText"] = command.Cancel_button_text;
                            commands_row["InternalCommandID"] = command.Internal_command_id;
                            commands_row["InternalTestID"] = command.Internal_test_id;
                            commands_row["MaxCommunicationRetry"] = command.Max_communication_retry;
                            commands_row["CommandDelay"] = command.Delay;
                            commands_row["IsCancelButtonStopTest"] = command.Is_cancel_button_stop_test;

                            // InternalBitCommand is always sent as an empty string from here.
                            commands_row["InternalBitCommand"] = "";

                            testingTableType.TVP_test_command.Rows.Add(commands_row);

                            // One parameter row per entry in the command's Test_param_list.
                            foreach (TestCommandParam param in command.Test_param_list)
                            {
                                DataRow commandParams_row = testingTableType.TVP_test_command_params.NewRow();

                                // Transfer expected values int List to string
                                string expected_values = "";
                                // Expected_values must not be null, because it is iterated without
                                // a check. For example, the values 0 and 255 become "0,255", and
                                // an empty list becomes "".
                                foreach (int item in param.Expected_values)
                                {
                                    expected_values += item.ToString() + ",";
                                }

                                if (expected_values.EndsWith(","))
                                {
                                    expected_values = expected_values.Remove(expected_values.Length - 1);
                                }

                                // CommandID and LoopID are taken from the parameter itself, not
                                // from the enclosing command.
                                commandParams_row["CommandID"] = param.Command_id;
                                commandParams_row["LoopID"] = param.Loop_id;
                                commandParams_row["ParamIndex"] = param.Result_index;
                                commandParams_row["ParamName"] = param.Result_name;
                                commandParams_row["MinExpectedValue"] = param.Min_expected_value;
                                commandParams_row["MaxExpectedValue"] = param.Max_expected_value;
                                // Stored as the enum's integer value.
                                commandParams_row["AnalizeFunction"] = param.Analize_function.GetHashCode();
                                commandParams_row["SamplingTime"] = param.Sampling_time;
                                commandParams_row["SamplingNumber"] = param.Sampling_number;
                                commandParams_row["SamplingDelay"] = param.Sampling_delay;
                                commandParams_row["SamplingTimeout"] = param.Sampling_timeout;
                                commandParams_row["RequiredValueMin"] = param.Required_value_min;
                                commandParams_row["RequiredValueMax"] = param.Required_value_max;
                                commandParams_row["ExpectedValues"] = expected_values;
                                commandParams_row["InputMask"] = param.Input_mask;
                                commandParams_row["MaxRetry"] = param.Max_retry;

                                testingTableType.TVP_test_command_params.Rows.Add(commandParams_row);
                            }
                        }

                        // The same client and project ids are added for every test, since each
                        // test gets its own parameter collection.
                        testingTableType.Proc_parameters.Add("@ClientID", client_id);
                        testingTableType.Proc_parameters.Add("@ProjectID", project_id);
                        testingTableType.Proc_parameters.Add("@TVP_Test", testingTableType.TVP_test);
                        testingTableType.Proc_parameters.Add("@TVP_TestDevice", testingTableType.TVP_test_device);
                        testingTableType.Proc_parameters.Add("@TVP_TestCommand", testingTableType.TVP_test_command);
                        testingTableType.Proc_parameters.Add("@TVP_TestCommandParams", testingTableType.TVP_test_command_params);

                        var sql_api = Database_api as SqlAPI;
                        // @TestID is the only requested output. It is unboxed as int for the
                        // event, so a missing or non-int value throws into the catch.
                        var Out_put = sql_api.Run_stored_procedure("dbo.usp_BuildTest", testingTableType.Proc_parameters, testingTableType.Stored_proc_output_param);

                        Publish(new StoredProcedureEvent("dbo.usp_BuildTest", true, "") { New_test_id = (int)Out_put["@TestID"] });
                    }
                }
                catch (Exception ex)
                {
                    // Reports the first failure and ends the whole loop.
                    Publish(new StoredProcedureEvent("dbo.usp_BuildTest", false, ex.Message));
                }
            }
        }

        #endregion

        #region Safe cast and insert to destination

        /// <summary>
        /// Copies source into destination, converted to T, and leaves destination untouched when
        /// source is null or DBNull or the conversion throws. The caller's previous value therefore
        /// acts as the default. A Nullable T is converted through its underlying type. For example,
        /// T int? with a boxed long 5 converts to int 5, and the cast to int? succeeds. A source of
        /// "abc" with T int throws FormatException, which is swallowed, so destination keeps its
        /// old value.
        /// </summary>
        public static void Get_object_value<T>(ref T destination, object source)
        {
            if (source == null || source == DBNull.Value)
                return;

            Type type = typeof(T);
            type = Nullable.GetUnderlyingType(type) ?? type;

            try
            {
                destination = (T)Convert.ChangeType(source, type);
            }
            catch (Exception)
            {

            }

            return;
        }

        #endregion

        #region Database Backup and Upload

        // SQL Backup
        private static void Sql_server_get_tables(DatabaseAPI db_handler)
        {
            // For each entry in Db_tables_to_backup, this points the handler at the entry's
            // database and reads the whole table, sorted by the entry's column. It passes the
            // table to the entry's Save_table_function and then appends a record holding the data,
            // the last data update time, the last structure change time and the entry's Update
            // flag. A failing entry is logged and skipped, so the list receives only entries that
            // succeeded. Records are appended without clearing the list first.
            DataTable table;

            foreach (var table_to_backup in Db_tables_to_backup)
            {
                table = new DataTable();

                try
                {
                    // In SQL Express mode with an express handler, the database is chosen by .mdf
                    // file, for example Db_name X gives X.mdf under
                    // LOCAL_ROBOTOOLS_SQL_SERVER_PATH. Otherwise it is chosen by initial catalog.
                    // The handler is left pointing at the last database processed.
                    if (IsWorkingWithSQLExpress && db_handler.Is_sql_express)
                    {
                        db_handler.Database_path = Path.Combine(LOCAL_ROBOTOOLS_SQL_SERVER_PATH, table_to_backup.Db_name + ".mdf");
                    }
                    else
                    {
                        db_handler.Database_initial_catalog = table_to_backup.Db_name;
                    }

                    // Save_table_function runs before the timestamps are read. If it or any later
                    // step throws, no record is added for that table.
                    table = db_handler.Get_table(table_to_backup.Table_name, table_to_backup.Column_name_for_sorting);

                    table_to_backup.Save_table_function(table);

                    LocalDatabaseBackupType tableBackup = new LocalDatabaseBackupType(table_to_backup.Db_name, table_to_backup.Table_name,
                        table, db_handler.Get_last_updated_date_time(table_to_backup.Table_name, DataBaseItemType.TABLE), table_to_backup.Update)
                    {
                        Last_modify_structure = db_handler.Get_last_updated_structure_date_time(table_to_backup.Table_name)
                    };

                    Remote_sql_server_tables_to_backup.Add(tableBackup);
                }
                catch (Exception ex)
                {
                    Catch_exception(ex, "Sql_server_get_tables", table_name: table_to_backup.Table_name);
                }
            }
        }

        private static void Sql_server_get_user_defined_tables(DatabaseAPI db_handler)
        {
            // Records user-defined table types. No data is read for them, so each record carries
            // an empty DataTable and the last update time of the USER_DEFINED_TYPE item.
            DataTable table;

            foreach (DbTablesType table_to_backup in Db_user_defined_tables_to_backup)
            {
                table = new DataTable();

                try
                {
                    // Connect to Relevant DB
                    if (IsWorkingWithSQLExpress && db_handler.Is_sql_express)
                    {
                        db_handler.Database_path = Path.Combine(LOCAL_ROBOTOOLS_SQL_SERVER_PATH, table_to_backup.Db_name + ".mdf");
                    }
                    else
                    {
                        db_handler.Database_initial_catalog = table_to_backup.Db_name;
                    }

                    LocalDatabaseBackupType tableBackup = new LocalDatabaseBackupType(table_to_backup.Db_name, table_to_backup.Table_name,
                        table, db_handler.Get_last_updated_date_time(table_to_backup.Table_name, DataBaseItemType.USER_DEFINED_TYPE), table_to_backup.Update);

                    // Appended without clearing. A failure is logged and the loop moves on to the
                    // next type.
                    Remote_sql_server_user_defined_tables_to_backup.Add(tableBackup);
                }
                catch (Exception ex)
                {
                    Catch_exception(ex, "Sql_server_get_user_defined_tables", table_name: table_to_backup.Table_name);
                }
            }
        }

        private static void Sql_server_get_stored_procedures(DatabaseAPI db_handler)
        {
            // Records stored procedures in the same way. Each record has an empty DataTable and
            // the STORED_PROCEDURE item's last update time.
            DataTable table;

            foreach (DbTablesType sp_to_backup in Db_store_procedures_to_backup)
            {
                table = new DataTable();

                try
                {
                    // Connect to Relevant DB
                    if (IsWorkingWithSQLExpress && db_handler.Is_sql_express)
                    {
                        db_handler.Database_path = Path.Combine(LOCAL_ROBOTOOLS_SQL_SERVER_PATH, sp_to_backup.Db_name + ".mdf");
                    }
                    else
                    {
                        db_handler.Database_initial_catalog = sp_to_backup.Db_name;
                    }

                    LocalDatabaseBackupType tableBackup = new LocalDatabaseBackupType(sp_to_backup.Db_name, sp_to_backup.Table_name,
                        table, db_handler.Get_last_updated_date_time(sp_to_backup.Table_name, DataBaseItemType.STORED_PROCEDURE), sp_to_backup.Update);

                    Remote_sql_server_stored_procedures_to_backup.Add(tableBackup);
                }
                catch (Exception ex)
                {
                    Catch_exception(ex, "Sql_server_get_stored_procedures", table_name: sp_to_backup.Table_name);
                }
            }
        }

        /// <summary>
        /// Collects local tables that have rows for upload. Work happens only when SQL Express mode
        /// is on and the handler is an express handler; otherwise every entry is skipped.
        /// </summary>
        private static void Get_local_tables_to_upload(DatabaseAPI db_handler)
        {
            DataTable table;

            foreach (DbTablesType table_to_backup in Db_local_db_tables_to_upload)
            {
                table = new DataTable();

                try
                {
                    if (IsWorkingWithSQLExpress && db_handler.Is_sql_express)
                    {
                        db_handler.Database_path = Path.Combine(LOCAL_ROBOTOOLS_SQL_SERVER_PATH, table_to_backup.Db_name + ".mdf");

                        // Passing null as the sorting column reads the table in the order the
                        // handler returns it.
                        table = db_handler.Get_table(table_to_backup.Table_name, null);

                        // Empty tables are not queued.
                        if (table.Rows.Count > 0)
                        {
                            LocalDatabaseBackupType tableBackup = new LocalDatabaseBackupType(table_to_backup.Db_name, table_to_backup.Table_name,
                                table, db_handler.Get_last_updated_date_time(table_to_backup.Table_name, DataBaseItemType.TABLE), table_to_backup.Update);

                            Local_sql_server_tables_to_upload.Add(tableBackup);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the backup methods, the first failure is rethrown, ending the loop
                    // and leaving the tables queued so far in the list.
                    throw ex;
                }
            }
        }

        #endregion

        #region Insert to list types

        /// <summary>
        /// Replaces Test_list with a new empty list, then builds one Test per row. Each column is
        /// optional, and DBNull values leave the Test's own defaults. The Robot_info fields assume
        /// a new Test already has Robot_info set. On any exception, Test_list keeps only the tests
        /// added before the failing row, a notification is sent and Network_connection is set to
        /// false.
        /// </summary>
        public static void Insert_tests_type_table_to_list(DataTable data_table)
        {
            GlobalVariables.Test_list = new List<Test>();

            try
            {
                foreach (DataRow dataRows in data_table.Rows)
                {
                    Test test_type = new Test();

                    if (data_table.Columns.Contains("TestID"))
                        if (!(dataRows["TestID"] == DBNull.Value)) test_type.Test_id = (int)dataRows["TestID"];

                    if (data_table.Columns.Contains("TestName"))
                        if (!(dataRows["TestName"] == DBNull.Value)) test_type.Test_name = dataRows["TestName"].ToString();

                    if (data_table.Columns.Contains("RobotType"))
                        if (!(dataRows["RobotType"] == DBNull.Value)) test_type.Robot_type = (RobotType)(int)dataRows["RobotType"];

                    if (data_table.Columns.Contains("RobotConfiguration"))
                        if (!(dataRows["RobotConfiguration"] == DBNull.Value)) test_type.Robot_configuration = Convert_db_string_format_to_List_int(dataRows["RobotConfiguration"].ToString());

                    if (data_table.Columns.Contains("RequiredLoops"))
                        if (!(dataRows["RequiredLoops"] == DBNull.Value)) test_type.Required_loops = (int)dataRows["RequiredLoops"];

                    if (data_table.Columns.Contains("RequiredTime"))
                        if (!(dataRows["RequiredTime"] == DBNull.Value)) test_type.Required_time = (TimeSpan)dataRows["RequiredTime"];

                    if (data_table.Columns.Contains("ButtonText"))
                        if (!(dataRows["ButtonText"] == DBNull.Value)) test_type.Button_text = dataRows["ButtonText"].ToString();

                    if (data_table.Columns.Contains("ButtonImagePath"))
                        if (!(dataRows["ButtonImagePath"] == DBNull.Value)) test_type.Button_image_path = dataRows["ButtonImagePath"].ToString();

                    if (data_table.Columns.Contains("TestMessage"))
                        if (!(dataRows["TestMessage"] == DBNull.Value)) test_type.Test_message = dataRows["TestMessage"].ToString();

                    if (data_table.Columns.Contains("TestImagePath"))
                        if (!(dataRows["TestImagePath"] == DBNull.Value)) test_type.Test_image_path = dataRows["TestImagePath"].ToString();

                    if (data_table.Columns.Contains("IsTest"))
                        if (!(dataRows["IsTest"] == DBNull.Value)) test_type.Show_in_tests = (bool)dataRows["IsTest"];

                    if (data_table.Columns.Contains("IsCalibration"))
                        if (!(dataRows["IsCalibration"] == DBNull.Value)) test_type.Show_in_calibrations = (bool)dataRows["IsCalibration"];

                    if (data_table.Columns.Contains("IsBITTests"))
                        if (!(dataRows["IsBITTests"] == DBNull.Value)) test_type.Show_in_bit_test = (bool)dataRows["IsBITTests"];

                    if (data_table.Columns.Contains("IsBITCalibration"))
                        if (!(dataRows["IsBITCalibration"] == DBNull.Value)) test_type.Show_in_bit_calibration = (bool)dataRows["IsBITCalibration"];

                    if (data_table.Columns.Contains("IndicationID"))
                        if (!(dataRows["IndicationID"] == DBNull.Value)) test_type.Indication_id = (int)dataRows["IndicationID"];

                    if (data_table.Columns.Contains("TestDescription"))
                        if (!(dataRows["TestDescription"] == DBNull.Value)) test_type.Test_description = dataRows["TestDescription"].ToString();

                    if (data_table.Columns.Contains("WhenToRun"))
                        if (!(dataRows["WhenToRun"] == DBNull.Value)) test_type.When_to_run = dataRows["WhenToRun"].ToString();

                    if (data_table.Columns.Contains("SoftwareReleaseID"))
                        if (!(dataRows["SoftwareReleaseID"] == DBNull.Value)) test_type.Robot_info.Software_release_id = (int)dataRows["SoftwareReleaseID"];

                    if (data_table.Columns.Contains("SoftwareTestID"))
                        if (!(dataRows["SoftwareTestID"] == DBNull.Value)) test_type.Robot_info.Software_test_id = int.Parse( dataRows["SoftwareTestID"].ToString());

                    if (data_table.Columns.Contains("MainboardID"))
                        if (!(dataRows["MainboardID"] == DBNull.Value)) test_type.Robot_info.Mainboard_version = (int)dataRows["MainboardID"];

                    if (data_table.Columns.Contains("APIVersionID"))
                        if (!(dataRows["APIVersionID"] == DBNull.Value)) test_type.Robot_info.Api_version = (int)dataRows["APIVersionID"];


                    // Keeps only rows for the current Client_type and this test id. A test with no
                    // such rows is dropped from Test_list.
                    List<ClientTestType> query = Client_test_type_table.FindAll(client => client.Client_id == Client_type && test_type.Test_id == client.Test_id);

                    if (query.Count > 0)
                    {
                        foreach (var client_test_type in query)
                        {
                            // Only this client type sets the visibility flags. Several matching
                            // rows can set several flags on the same test.
                            if (client_test_type.Client_id == ClientType.Robotools)
                            {
                                switch (client_test_type.Project_id)
                                {
                                    case (int)RobotoolsProjectType.Realese:
                                        test_type.Show_on_release_version = true;
                                        break;
                                    case (int)RobotoolsProjectType.Beta:
                                        test_type.Show_on_beta_version = true;
                                        break;
                                    case (int)RobotoolsProjectType.Dev:
                                        test_type.Show_on_dev_version = true;
                                        break;
                                    // A literal 4, not an enum member, selects debug mode.
                                    case 4:
                                        test_type.Show_on_debug_mode = true;
                                        break;
                                }
                            }
                        }

                        // The test is added once, however many matching rows there were. This also
                        // holds when none of them set a flag.
                        Test_list.Add(test_type);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while parsing marks the connection as down in addition to being
                // logged.
                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;

                Catch_exception(ex, "Insert_tests_type_table_to_list", table_name: "Insert Test type table");
            }
        }

        /// <summary>
        /// Attaches each device row to the Test in Test_list with the same Test_id, so
        /// Insert_tests_type_table_to_list must run first. Devices whose test is not in the list
        /// are dropped. Existing Devices are not cleared, so repeating the call without rebuilding
        /// Test_list adds duplicates. All seven columns must exist; a missing one throws
        /// ArgumentException, which is caught, notified and logged.
        /// </summary>
        public static void Insert_test_devices_table_to_list(DataTable data_table)
        {
            try
            {
                foreach (DataRow dataRows in data_table.Rows)
                {
                    TestDeviceType device = new TestDeviceType();

                    if (!(dataRows["TestDeviceID"] == DBNull.Value)) device.Test_device_id = (int)dataRows["TestDeviceID"];
                    if (!(dataRows["TestID"] == DBNull.Value)) device.Test_id = (int)dataRows["TestID"];
                    // Unboxing to the enum works only when the boxed value's type matches the
                    // enum's underlying type.
                    if (!(dataRows["ConnectionTypeID"] == DBNull.Value)) device.Connection_type = (ConnectionType)dataRows["ConnectionTypeID"];
                    if (!(dataRows["DeviceType"] == DBNull.Value)) device.Device_type = (DeviceType)dataRows["DeviceType"];
                    if (!(dataRows["RobotType"] == DBNull.Value)) device.Robot_type = (RobotType)dataRows["RobotType"];
                    if (!(dataRows["DeviceName"] == DBNull.Value)) device.Device_name = dataRows["DeviceName"].ToString();
                    // Spaces are removed. For example, "COM 3" becomes "COM3".
                    if (!(dataRows["DefaultCOM"] == DBNull.Value)) device.Default_com = dataRows["DefaultCOM"].ToString().Replace(" ", "");

                    // Find returns the first test with that id, so a duplicate test id would
                    // receive all the devices.
                    var query = GlobalVariables.Test_list.Find(test => test.Test_id == device.Test_id);

                    if (query != null) query.Devices.Add(device);
                }
            }
            catch (Exception ex)
            {
                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;

                Catch_exception(ex, "Insert_test_devices_table_to_list", table_name: "Insert Test devices table");
            }
        }

        #endregion

    }
}
