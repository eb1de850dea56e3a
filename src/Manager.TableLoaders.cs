/*
 * Turns DataTables read from the database into the in-memory lists the Manager shares with the
 * rest of the server: test commands and their result parameters, BIT entries, client test types,
 * robot models, software versions, debug info layouts, robot user messages, edge end reasons, mail
 * configurations and translate users. Each loader walks the rows, copies every non-null column
 * into a new object, and then either replaces a shared list or appends the object to a Test
 * already in Test_list. Command rows must be loaded after Test_list is filled, and parameter rows
 * after their commands, because both are attached by looking up their parent. Most loaders catch
 * any failure, send a notice, set Network_connection to false and log the error. A few publish an
 * event once they finish, and the file also reads a table's identity value and stores the chosen
 * language.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using static Server.GlobalFunctions;
using static Server.GlobalVariables;
using static Server.API.PublisherAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.IO;

namespace Server
{
    /// <summary>
    /// All the function related to the server operation and connection can find in this file.
    /// Also, this file contains global variables which are used by all server modules. 
    /// </summary>
    public static partial class Manager
    {
        #region DB Tables

        /// <summary>
        /// Builds one TestCommand per row and appends it to the Test_commands list of the Test in
        /// Test_list whose Test_id matches. Unlike most loaders here, it does not create or clear a
        /// list, so calling it twice with the same rows adds every command twice.
        /// </summary>
        public static void Insert_test_commands_table_to_list(DataTable data_table)
        {
            // Any exception, such as an unboxing cast on a column whose stored type differs from
            // the cast type, jumps to the catch and skips all remaining rows. Commands already
            // appended to their tests stay in place.
            try
            {
                // The same settings are used for every InternalBitCommand value below.
                // DictionaryAsArrayResolver controls how dictionaries inside the JSON are mapped.
                // No indentation is needed because the settings are only used for reading.
                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    Formatting = Newtonsoft.Json.Formatting.None,
                    ContractResolver = new DictionaryAsArrayResolver()
                };
                // An empty table adds nothing and leaves every Test's command list unchanged.
                foreach (DataRow row in data_table.Rows)
                {
                    // A field whose column is missing or holds DBNull keeps whatever default
                    // TestCommand gives it.
                    TestCommand test_commands = new TestCommand();

                    // Each column is read only when the table has it and the cell is not DBNull,
                    // so a query that leaves out optional columns still loads. A (int) cast
                    // unboxes, so the database column must really hold a 32-bit integer or the
                    // cast throws.
                    if (data_table.Columns.Contains("TestID") && !row["TestID"].Equals(System.DBNull.Value)) test_commands.Test_id = (int)row["TestID"];

                    // The Test_list object must contains all the tests loaded from the table Tests.
                    // That's means at first the table Tests must be inserted in Test_list and then the test commands.
                    Test temp_test = Test_list.Find(test => test.Test_id == test_commands.Test_id);
                    // A command whose TestID matches no loaded test is dropped silently. A row
                    // with no TestID keeps the default Test_id and is matched against that value
                    // instead.
                    if (temp_test == null) continue;

                    if (data_table.Columns.Contains("CommandID") && !row["CommandID"].Equals(System.DBNull.Value)) test_commands.Command_id = (int)row["CommandID"];
                    if (data_table.Columns.Contains("LoopID") && !row["LoopID"].Equals(System.DBNull.Value)) test_commands.Loop_id = (int)row["LoopID"];
                    // The integer in CommandFunctionID is unboxed first and then converted to the
                    // CommandFunctions enum. A number with no named member is still accepted as
                    // that enum value.
                    if (data_table.Columns.Contains("CommandFunctionID") && !row["CommandFunctionID"].Equals(System.DBNull.Value)) test_commands.Command_function = (CommandFunctions)row["CommandFunctionID"];
                    if (data_table.Columns.Contains("CommandName") && !row["CommandName"].Equals(System.DBNull.Value)) test_commands.Command_name = row["CommandName"].ToString();
                    if (data_table.Columns.Contains("APIMessageID") && !row["APIMessageID"].Equals(System.DBNull.Value)) test_commands.Api_message_id = (int)row["APIMessageID"];
                    if (data_table.Columns.Contains("APIMessageType") && !row["APIMessageType"].Equals(System.DBNull.Value)) test_commands.Api_message_type = (int)row["APIMessageType"];
                    // byte.TryParse writes 0 on failure, so a value such as "300" or "abc" leaves
                    // Sub_api_message_type at 0 instead of throwing. A value such as "12" gives
                    // 12.
                    if (data_table.Columns.Contains("SubAPIMessageType") && !row["SubAPIMessageType"].Equals(System.DBNull.Value)) { byte.TryParse(row["SubAPIMessageType"].ToString(), out test_commands.Sub_api_message_type); }
                    if (data_table.Columns.Contains("WaitForResult") && !row["WaitForResult"].Equals(System.DBNull.Value)) test_commands.Wait_for_result = (bool)row["WaitForResult"];
                    if (data_table.Columns.Contains("CommandParameters") && !row["CommandParameters"].Equals(System.DBNull.Value)) test_commands.Parameters = row["CommandParameters"].ToString();
                    if (data_table.Columns.Contains("UserMessage") && !row["UserMessage"].Equals(System.DBNull.Value)) test_commands.User_message = row["UserMessage"].ToString();
                    if (data_table.Columns.Contains("ImagePath") && !row["ImagePath"].Equals(System.DBNull.Value)) test_commands.Image_path = row["ImagePath"].ToString();
                    if (data_table.Columns.Contains("PassNextCommand") && !row["PassNextCommand"].Equals(System.DBNull.Value)) test_commands.Pass_next_command = (int)row["PassNextCommand"];
                    // FailNextCommand is kept as text, while PassNextCommand above is unboxed as
                    // an int.
                    if (data_table.Columns.Contains("FailNextCommand") && !row["FailNextCommand"].Equals(System.DBNull.Value)) test_commands.Fail_next_command = row["FailNextCommand"].ToString();
                    if (data_table.Columns.Contains("PassUserMessage") && !row["PassUserMessage"].Equals(System.DBNull.Value)) test_commands.Pass_user_message = row["PassUserMessage"].ToString();
                    if (data_table.Columns.Contains("PassImagePath") && !row["PassImagePath"].Equals(System.DBNull.Value)) test_commands.Pass_Image_Path = row["PassImagePath"].ToString();
                    if (data_table.Columns.Contains("FailUserMessage") && !row["FailUserMessage"].Equals(System.DBNull.Value)) test_commands.Fail_user_message = row["FailUserMessage"].ToString();
                    if (data_table.Columns.Contains("FailImagePath") && !row["FailImagePath"].Equals(System.DBNull.Value)) test_commands.Fail_Image_Path = row["FailImagePath"].ToString();

                    // Enum.TryParse matches the text to a member name or a number and writes the
                    // enum default when it fails, so an unknown button text never stops the load.
                    if (data_table.Columns.Contains("OkButtonText") && !row["OkButtonText"].Equals(System.DBNull.Value)) Enum.TryParse(row["OkButtonText"].ToString(), out test_commands.Ok_button_text);
                    if (data_table.Columns.Contains("CancelButtonText") && !row["CancelButtonText"].Equals(System.DBNull.Value)) Enum.TryParse(row["CancelButtonText"].ToString(), out test_commands.Cancel_button_text);
                    if (data_table.Columns.Contains("InternalCommandID") && !row["InternalCommandID"].Equals(System.DBNull.Value)) test_commands.Internal_command_id = (int)row["InternalCommandID"];
                    if (data_table.Columns.Contains("InternalTestID") && !row["InternalTestID"].Equals(System.DBNull.Value)) test_commands.Internal_test_id = (int)row["InternalTestID"];

                    if (data_table.Columns.Contains("MaxCommunicationRetry") && !row["MaxCommunicationRetry"].Equals(System.DBNull.Value)) test_commands.Max_communication_retry = (int)row["MaxCommunicationRetry"];

                    if (data_table.Columns.Contains("CommandDelay") && !row["CommandDelay"].Equals(System.DBNull.Value)) test_commands.Delay = (int)row["CommandDelay"];

                    if (data_table.Columns.Contains("IsCancelButtonStopTest") && !row["IsCancelButtonStopTest"].Equals(System.DBNull.Value)) test_commands.Is_cancel_button_stop_test = (bool)row["IsCancelButtonStopTest"];

                    if (data_table.Columns.Contains("InternalBitCommand") && !row["InternalBitCommand"].Equals(System.DBNull.Value))
                    {
                        // The column holds a JSON array that becomes the list of BITUserMessage
                        // objects. Malformed JSON throws and ends the whole load through the
                        // catch.
                        test_commands.internal_bit_command = JsonConvert.DeserializeObject<List<BITUserMessage>>(row["InternalBitCommand"].ToString(), settings);
                    }

                    if (data_table.Columns.Contains("TestDeviceID") && !row["TestDeviceID"].Equals(System.DBNull.Value))
                    {
                        // The device is looked up among the devices of this command's test,
                        // matched on Test_device_id.
                        test_commands.Device_id = (int)row["TestDeviceID"];
                        // If no device of the test has this ID, Device_type becomes null and the
                        // next line throws. Control then goes to the catch and the remaining rows
                        // are not loaded.
                        test_commands.Device_type = Test_list.Find(test => test.Test_id == test_commands.Test_id).Devices.Find(device => device.Test_device_id == test_commands.Device_id);
                        // Device_name is copied from the matched device, so later changes to the
                        // device's name are not reflected here.
                        test_commands.Device_name = test_commands.Device_type.Device_name;
                    }

                    // Insert the test command list into the proper test.
                    temp_test.Test_commands.Add(test_commands);
                }
            }
            catch (Exception ex)
            {
                // The three failure steps run in this order: notify the user, mark the network
                // connection as down, then log the exception with its location.
                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;
                Catch_exception(ex, "Insert_test_commands_table_to_list", GetCurrentLineNumber(), "Insert Test commands table");
            }
        }
        /// <summary>
        /// Attaches one TestCommandParam per row to the command that has the same Test_id,
        /// Command_id and Loop_id. It must therefore run after Insert_test_commands_table_to_list
        /// has filled the commands. Nothing is cleared first, so repeated calls add duplicate
        /// parameters.
        /// </summary>
        public static void Insert_test_command_param_table_to_list(DataTable data_table)
        {
            // Most columns are read without checking that they exist, so a table missing any of
            // them throws and stops the load at its first row.
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    // Fill the test_command_param object and insert it into the test command list of the proper test.
                    TestCommandParam test_command_param = new TestCommandParam();

                    // The column is named TestCommandParamsID while the field is
                    // TestCommandParamID.
                    if (!row["TestCommandParamsID"].Equals(DBNull.Value))
                        test_command_param.TestCommandParamID = (int)row["TestCommandParamsID"];

                    if (!row["TestID"].Equals(DBNull.Value))
                        test_command_param.Test_id = (int)row["TestID"];

                    // The Test_list object must contains all the tests loaded from the table Tests.
                    // That's means at first the table Tests must be inserted in Test_list and then the test commands param.
                    Test temp_test = Test_list.Find(test => test.Test_id == test_command_param.Test_id);
                    // Parameters whose TestID is not in Test_list are skipped. A matching test
                    // with no matching command is handled at the final Add.
                    if (temp_test == null) continue;

                    if (!row["CommandID"].Equals(DBNull.Value))
                        test_command_param.Command_id = (int)row["CommandID"];

                    if (!row["LoopID"].Equals(DBNull.Value))
                        test_command_param.Loop_id = (int)row["LoopID"];

                    if (!row["ParamIndex"].Equals(DBNull.Value))
                        test_command_param.Result_index = (int)row["ParamIndex"];

                    if (!row["ParamName"].Equals(DBNull.Value))
                        test_command_param.Result_name = row["ParamName"].ToString();

                    if (!row["MinExpectedValue"].Equals(DBNull.Value))
                        test_command_param.Min_expected_value = (int)row["MinExpectedValue"];

                    if (!row["MaxExpectedValue"].Equals(DBNull.Value))
                        test_command_param.Max_expected_value = (int)row["MaxExpectedValue"];

                    // AnalizeFunction is unboxed as an int and converted to ResultAnalizeFunction.
                    if (!row["AnalizeFunction"].Equals(DBNull.Value))
                        test_command_param.Analize_function = (ResultAnalizeFunction)row["AnalizeFunction"];

                    if (!row["SamplingTime"].Equals(DBNull.Value))
                        test_command_param.Sampling_time = (int)row["SamplingTime"];

                    if (!row["SamplingNumber"].Equals(DBNull.Value))
                        test_command_param.Sampling_number = (int)row["SamplingNumber"];

                    if (!row["SamplingDelay"].Equals(DBNull.Value))
                        test_command_param.Sampling_delay = (int)row["SamplingDelay"];

                    if (!row["SamplingTimeout"].Equals(DBNull.Value))
                        test_command_param.Sampling_timeout = (int)row["SamplingTimeout"];

                    if (!row["RequiredValueMin"].Equals(DBNull.Value))
                        test_command_param.Required_value_min = (int)row["RequiredValueMin"];

                    if (!row["RequiredValueMax"].Equals(DBNull.Value))
                        test_command_param.Required_value_max = (int)row["RequiredValueMax"];

                    // Both DBNull and an empty string count as "no expected values", so only
                    // non-empty text is converted.
                    if (!row["ExpectedValues"].Equals(DBNull.Value) && !row["ExpectedValues"].Equals(string.Empty))
                    {
                        // The text is turned into a list of integers by
                        // Convert_db_string_format_to_List_int.
                        test_command_param.Expected_values = Convert_db_string_format_to_List_int(row["ExpectedValues"].ToString());
                        // Having a list of expected values also sets the result check to
                        // Equal_to_value. Rows without expected values keep the default
                        // Result_function.
                        test_command_param.Result_function = TestResultFunctions.Equal_to_value;
                    }

                    // Only InputMask and MaxRetry are checked for presence, so these two columns
                    // may be left out of the query.
                    if (data_table.Columns.Contains("InputMask") && !row["InputMask"].Equals(DBNull.Value))
                        test_command_param.Input_mask = row["InputMask"].ToString();

                    if (data_table.Columns.Contains("MaxRetry") && !row["MaxRetry"].Equals(DBNull.Value))
                        test_command_param.Max_retry = (int)row["MaxRetry"];

                    // The parent test is looked up again by Test_id, and inside it the command
                    // with the same Command_id and Loop_id. The same Command_id can appear in
                    // several loops, so both fields must match. When no command matches, Find
                    // returns null, the Add throws, and the remaining rows are not loaded.
                    Test_list.Find(test => test.Test_id == test_command_param.Test_id).Test_commands.Find(command => command.Command_id == test_command_param.Command_id && command.Loop_id == test_command_param.Loop_id).Test_param_list.Add(test_command_param);
                }
            }
            catch (Exception ex)
            {

                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;
                Catch_exception(ex, "Insert_test_command_param_table_to_list", GetCurrentLineNumber(), "Insert Test results table");
            }
        }
        /// <summary>
        /// Rebuilds BIT_table from scratch. Each row becomes one BIT whose parameter and message
        /// lists come from JSON columns.
        /// </summary>
        public static void Insert_bit_table_to_list(DataTable data_table)
        {
            try
            {
                // The list is replaced inside the try, so after a failure BIT_table holds only the
                // rows parsed before the exception.
                BIT_table = new List<BIT>();
                JsonSerializerSettings settings = new JsonSerializerSettings
                {
                    Formatting = Newtonsoft.Json.Formatting.None,
                    ContractResolver = new DictionaryAsArrayResolver()
                };
                foreach (DataRow row in data_table.Rows)
                {
                    // Fill the bit_table_row object and insert it into the BIT_table list.
                    BIT bit_table_row = new BIT();

                    if (!row["TestID"].Equals(DBNull.Value))
                        bit_table_row.Test_id = (int)((long)row["TestID"]);

                    if (!row["RobotType"].Equals(DBNull.Value))
                        bit_table_row.Robot_type = (RobotType)row["RobotType"];

                    // RobotConfiguration is stored as text and converted to an integer list by the
                    // shared converter.
                    if (!row["RobotConfiguration"].Equals(DBNull.Value))
                        bit_table_row.Robot_configuration = GlobalFunctions.Convert_db_string_format_to_List_int(row["RobotConfiguration"].ToString());

                    if (!row["BITID"].Equals(DBNull.Value))
                        bit_table_row.Bit_id = (int)row["BITID"];

                    if (!row["BITType"].Equals(DBNull.Value))
                        bit_table_row.Bit_type = (BITType)row["BITType"];

                    if (!row["TestName"].Equals(DBNull.Value))
                        bit_table_row.Bit_name = row["TestName"].ToString();

                    if (!row["InputParameters"].Equals(DBNull.Value))
                    {
                        // InputParameters is a JSON array of NameValue objects read with the same
                        // resolver settings as above.
                        bit_table_row.Input_parameters = JsonConvert.DeserializeObject<List<NameValue>>(row["InputParameters"].ToString(), settings);
                        // Both fields point at the same list object, because List is a reference
                        // type. Changing an item through Actual_input_parameters also changes it
                        // in Input_parameters.
                        bit_table_row.Actual_input_parameters = bit_table_row.Input_parameters;
                    }

                    if (!row["OutputParameters"].Equals(DBNull.Value))
                    {
                        // OutputParameters holds only names, for example ["a","b"]. Each name is
                        // wrapped in a new NameValue, giving two entries built from "a" and "b".
                        bit_table_row.Output_parameters = JsonConvert.DeserializeObject<List<string>>(row["OutputParameters"].ToString(), settings).Select(name => new NameValue(name)).ToList();
                    }

                    // Error messages and user messages are also JSON arrays, read into IDMessage
                    // and BITUserMessage lists.
                    if (!row["ErrorMessages"].Equals(DBNull.Value))
                        bit_table_row.Error_messages = (JsonConvert.DeserializeObject<List<IDMessage>>(row["ErrorMessages"].ToString(), settings));

                    if (!row["UserMessages"].Equals(DBNull.Value))
                        bit_table_row.User_messages = JsonConvert.DeserializeObject<List<BITUserMessage>>(row["UserMessages"].ToString(), settings);

                    if (!row["SoftwareReleaseID"].Equals(DBNull.Value))
                        bit_table_row.Software_release_id = (int)row["SoftwareReleaseID"];

                    if (!row["SoftwareTestID"].Equals(DBNull.Value))
                        bit_table_row.Software_test_id = (int)row["SoftwareTestID"];

                    if (!row["MainboardID"].Equals(DBNull.Value))
                        bit_table_row.Mainboard_id = (int)row["MainboardID"];

                    if (!row["APIVersionID"].Equals(DBNull.Value))
                        bit_table_row.Api_version_id = (int)row["APIVersionID"];

                    // Each row is added in table order, whether or not its columns were null.
                    BIT_table.Add(bit_table_row);
                }
            }
            catch (Exception ex)
            {

                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;
                Catch_exception(ex, "Insert_bit_table_to_list", GetCurrentLineNumber(), "Insert Bit table");
            }
        }
        /// <summary>
        /// Rebuilds Client_test_type_table, which links a client type and project to a test ID.
        /// </summary>
        public static void Insert_client_test_type_table_to_list(DataTable data_table)
        {
            // The list is replaced before the try, so a failure still leaves a new list holding
            // only the rows read so far.
            Client_test_type_table = new List<ClientTestType>();
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    // Fill the client_test_type_row object and insert it into the client_test_type_table list.
                    ClientTestType client_test_type_row = new ClientTestType();
                    // ClientID is unboxed as an int and converted to ClientType.
                    if (data_table.Columns.Contains("ClientID") && !row["ClientID"].Equals(DBNull.Value)) client_test_type_row.Client_id = (ClientType)row["ClientID"];
                    if (data_table.Columns.Contains("ProjectID") && !row["ProjectID"].Equals(DBNull.Value)) client_test_type_row.Project_id = (int)row["ProjectID"];
                    if (data_table.Columns.Contains("TestID") && !row["TestID"].Equals(DBNull.Value)) client_test_type_row.Test_id = (int)row["TestID"];
                    Client_test_type_table.Add(client_test_type_row);
                }
            }
            catch (Exception ex)
            {
                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;
                Catch_exception(ex, "Insert_client_test_type_table_to_list", GetCurrentLineNumber(), "Insert client test type table");
            }
        }
        /// <summary>
        /// Rebuilds Robot_models_table from columns whose names contain spaces. Every column is
        /// read without a presence check, so a missing one throws.
        /// </summary>
        public static void Insert_model_table_to_list(DataTable data_table)
        {
            Robot_models_table = new List<RobotModel>();
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    // Fill the robot_model_row object and insert it into the model_table list.
                    RobotModel robot_model_row = new RobotModel();
                    // "product family id" fills robot_type as a plain int. The debug info loader
                    // reads the same column name as a RobotType enum instead.
                    if (!row["product family id"].Equals(DBNull.Value)) robot_model_row.robot_type = (int)row["product family id"];
                    if (!row["model id"].Equals(DBNull.Value)) robot_model_row.model_id = (int)row["model id"];
                    if (!row["model name"].Equals(DBNull.Value)) robot_model_row.model_name = (row["model name"].ToString());
                    if (!row["product line name"].Equals(DBNull.Value)) robot_model_row.product_line_name = (row["product line name"].ToString());
                    Robot_models_table.Add(robot_model_row);
                }
            }
            catch (Exception ex)
            {
                // This loader reports failure through Show_user_message with a "SQL DATA" title,
                // while the others call Send_notifications.
                Show_user_message("SQL DATA", "There is a problem with SQL data.", null);
                Network_connection = false;
                Catch_exception(ex, "Insert_model_table_to_list", GetCurrentLineNumber(), "Insert model table");
            }
        }
        /// <summary>
        /// Rebuilds Software_version_table, one entry per robot type and configuration, and
        /// publishes it once every row has loaded.
        /// </summary>
        public static void Insert_software_versions_table_to_list(DataTable data_table)
        {
            Software_version_table = new List<SoftwareVerions>();
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    // Fill the software_version_row object and insert it into the software_version_table list for releases.
                    SoftwareVerions software_version_row = new SoftwareVerions();

                    if (!row["Robot Type"].Equals(DBNull.Value)) software_version_row.Robot_type = (int)row["Robot Type"];
                    if (!row["Configuration"].Equals(DBNull.Value)) software_version_row.Configuration = (int)row["Configuration"];

                    // Mainboard versions are stored as text and converted to integers. ESB further
                    // down uses the string-list converter instead.
                    if (!row["Mainboard Versions"].Equals(DBNull.Value)) software_version_row.Mainboard_versions = GlobalFunctions.Convert_db_string_format_to_List_int(row["Mainboard Versions"].ToString());
                    if (!row["Software Version Path"].Equals(DBNull.Value)) software_version_row.Software_version_path = row["Software Version Path"].ToString();
                    if (!row["Software Version Release Id"].Equals(DBNull.Value)) software_version_row.software_version_release_id = (int)row["Software Version Release Id"];
                    if (!row["Software Version Test Id"].Equals(DBNull.Value)) software_version_row.software_version_test_id = (int)row["Software Version Test Id"];
                    if (!row["ESB"].Equals(DBNull.Value)) software_version_row.esb = GlobalFunctions.Convert_db_string_format_to_List(row["ESB"].ToString());

                    if (!row["Comments"].Equals(DBNull.Value)) software_version_row.comments = row["Comments"].ToString();

                    if (!row["ROM CRC"].Equals(DBNull.Value)) software_version_row.Rom_crc = (int)row["ROM CRC"];

                    // Enum.Parse accepts a member name or its numeric text. Any other value
                    // throws, which ends the load before the publish below.
                    if (!row["Cpu Memory Size"].Equals(DBNull.Value)) software_version_row.cpu_memory_size = (RobotCpuMemorySize)Enum.Parse(typeof(RobotCpuMemorySize), row["Cpu Memory Size"].ToString());

                    // Insert a software version row to the list - Software_version_table.
                    Software_version_table.Add(software_version_row);
                }

                // The event carries both the raw table and the built list. It is published only
                // when every row loaded, so listeners never receive a partial list from this
                // method.
                Publish(new Server.Events.ServerSettingEvent(data_table, Software_version_table));
            }
            catch (Exception ex)
            {
                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;
                Catch_exception(ex, "Insert_software_versions_table_to_list", GetCurrentLineNumber(), "Insert software version");
            }
        }

        /// <summary>
        /// Rebuilds Debug_info_Table. Each row holds a debug layout and its parameter names, and
        /// each entry also gets a count of the rows that share its debug type.
        /// </summary>
        public static void Insert_debug_info_table_to_list(DataTable data_table)
        {
            Debug_info_Table = new List<DebugInfoType>();

            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    // Fill the debug_info_row object and insert it into the debug_info_Table list.
                    DebugInfoType debug_info_row = new DebugInfoType();

                    // The integer column is unboxed and converted to RobotType.
                    if (!row["product family id"].Equals(DBNull.Value)) debug_info_row.Robot_type = (RobotType)row["product family id"];
                    if (!row["Debug Type"].Equals(DBNull.Value)) debug_info_row.Debug_id = (int)row["Debug Type"];
                    if (!row["Debug Name"].Equals(DBNull.Value)) debug_info_row.Debug_name = row["Debug Name"].ToString();
                    if (!row["Row Prefix"].Equals(DBNull.Value)) debug_info_row.Row_prefix = row["Row Prefix"].ToString();
                    if (!row["Debug Row Number"].Equals(DBNull.Value)) debug_info_row.Debug_row_number = (int)row["Debug Row Number"];
                    if (!row["Debug Row Param Count"].Equals(DBNull.Value)) debug_info_row.Debug_row_param_count = (int)row["Debug Row Param Count"];
                    if (!row["Debug String"].Equals(DBNull.Value)) debug_info_row.Debug_string = row["Debug String"].ToString();
                    if (!row["Debug Group Name"].Equals(DBNull.Value)) debug_info_row.Debug_gruop_name = row["Debug Group Name"].ToString();

                    // Parameter columns are read in order from "Param 1" up to "Param " +
                    // DEBUG_MAX_PARAM. Each of these columns must exist in the table, or the
                    // lookup throws.
                    for (int i = 1; i <= DEBUG_MAX_PARAM; i++)
                    {
                        // The first DBNull ends the list, so names after a gap are ignored. For
                        // example, Param 1 = "a", Param 2 = null and Param 3 = "b" yields only
                        // "a".
                        if (!row["Param " + i].Equals(DBNull.Value))
                        {
                            // A name is flagged as duplicated when an earlier parameter of the
                            // same row already has it. With "x", "y", "x", the third entry is
                            // flagged and the first is not.
                            var is_duplicated = debug_info_row.Debug_data.Find(name => name.Name == row["Param " + i].ToString()) != null;
                            debug_info_row.Debug_data.Add(new DebugInfoType.DebugParametersType { Name = row["Param " + i].ToString(), Is_duplicated = is_duplicated });
                        }
                        else
                        {
                            break;
                        }
                    }

                    Debug_info_Table.Add(debug_info_row);
                }

                // This pass must run after all rows are added, because it counts across the whole
                // table. If three entries have Debug_id 5, each of them gets Debug_row_count 3.
                for (var i = 0; i < Debug_info_Table.Count(); ++i)
                {
                    // FindAll scans the full list once per entry, so the cost grows with the
                    // square of the row count.
                    Debug_info_Table[i].Debug_row_count = Debug_info_Table.FindAll(same_debug_type => same_debug_type.Debug_id == Debug_info_Table[i].Debug_id).Count();
                }
            }
            catch (Exception ex)
            {
                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;
                Catch_exception(ex, "Insert_debug_info_table_to_list", GetCurrentLineNumber(), "Insert debug info");
            }
        }

        /// <summary>
        /// Rebuilds Robot_user_messages, one entry per message type, robot type and message ID,
        /// with the message text.
        /// </summary>
        public static void Insert_robot_user_messages_table_to_list(DataTable data_table)
        {
            Robot_user_messages = new List<RobotUserMessageType>();
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    // Fill the Robot_user_message_row object and insert it into the Robot_user_message_table list.
                    RobotUserMessageType robot_user_message_row = new RobotUserMessageType();
                    // Message Type and Robot Type are unboxed as ints and converted to their
                    // enums. Message Id stays a plain int.
                    if (!row["Message Type"].Equals(DBNull.Value)) robot_user_message_row.Message_type = (RobotMessageType)row["Message Type"];
                    if (!row["Robot Type"].Equals(DBNull.Value)) robot_user_message_row.Robot_type = (RobotType)row["Robot Type"];
                    if (!row["Message Id"].Equals(DBNull.Value)) robot_user_message_row.Message_id = (int)row["Message Id"];
                    if (!row["Message"].Equals(DBNull.Value)) robot_user_message_row.Message = (row["Message"].ToString());
                    Robot_user_messages.Add(robot_user_message_row);
                }
            }
            catch (Exception ex)
            {
                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;
                Catch_exception(ex, "Insert_robot_user_messages_table_to_list", GetCurrentLineNumber(), "Insert Robot User Messages");
            }
        }

        /// <summary>
        /// Rebuilds Robot_edge_end_reasons, pairing each reason ID with its description text.
        /// </summary>
        public static void Insert_robot_edge_end_reasons_table_to_list(DataTable data_table)
        {
            Robot_edge_end_reasons = new List<RobotEdgeEndReasonType>();
            try
            {
                foreach (DataRow row in data_table.Rows)
                {
                    RobotEdgeEndReasonType robot_edge_end_reason_row = new RobotEdgeEndReasonType();
                    if (!row["edge end reason id"].Equals(DBNull.Value)) robot_edge_end_reason_row.Id = (int)row["edge end reason id"];
                    if (!row["edge end reason description"].Equals(DBNull.Value)) robot_edge_end_reason_row.Edge_end_reason = (row["edge end reason description"].ToString());
                    Robot_edge_end_reasons.Add(robot_edge_end_reason_row);
                }
            }
            catch (Exception ex)
            {
                Send_notifications("There is a problem with SQL data.");
                Network_connection = false;
                Catch_exception(ex, "Insert_robot_edge_end_reasons_table_to_list", GetCurrentLineNumber(), "Insert_robot_edge_end_reasons_table_to_list");
            }
        }

        // Get the current identity value of the given table
        public static int Sql_get_current_identity(string table_name)
        {
            // Tries the servers in Sql_server_dns_list in order and uses the first one that passes
            // Check_sql_connection. The rest of the list is not tried.
            foreach (SqlParamType sql_param_type in Sql_server_dns_list)
            {
                if (Check_sql_connection(sql_param_type.Dns_path, sql_param_type.User_name, sql_param_type.Password, sql_param_type.Port))
                {
                    // A new SqlAPI replaces the shared Database_api, so later database calls
                    // anywhere in the server use this connection.
                    Database_api = new Server.API.SqlAPI(false)
                    {
                        Database_path = sql_param_type.Dns_path + sql_param_type.Port,
                        Database_username = sql_param_type.User_name,
                        Database_password = sql_param_type.Password,
                        Database_initial_catalog = Local_sql_server_path.Default_db
                    };
                    // This flag is only ever set to true here. If no server in the list answers,
                    // its earlier value decides the result below.
                    Remote_sql_server_connection = true;

                    break;
                }
            }

            // The catalog is switched to SW_TESTING after the connection is chosen. The identity
            // query therefore runs against that database, not Default_db.
            Database_api.Database_initial_catalog = "SW_TESTING";

            // Returns -1 when no remote connection is flagged; otherwise returns the identity
            // value SqlAPI reports for the table.
            return (Remote_sql_server_connection) ? Database_api.Get_current_identity(table_name) : -1;
        }
        #endregion DB Tables

        #region Mail
        /// <summary>
        /// Rebuilds Mails_configuration from the table. There is no try/catch here, so any cast
        /// failure goes straight to the caller.
        /// </summary>
        public static void Get_mail_configurations(DataTable data_table)
        {
            Mails_configuration = new List<MailConfigurationType>();
            foreach (DataRow row in data_table.Rows)
            {

                MailConfigurationType mail_configuration = new MailConfigurationType();

                if (data_table.Columns.Contains("Application Type") && !row["Application Type"].Equals(DBNull.Value)) mail_configuration.Application_type = row["Application Type"].ToString();
                // Feedback Type is unboxed as an int and converted to MailFeedbackType.
                if (data_table.Columns.Contains("Feedback Type") && !row["Feedback Type"].Equals(DBNull.Value)) mail_configuration.Feedback_type = (MailFeedbackType)row["Feedback Type"];
                if (data_table.Columns.Contains("Source Mail") && !row["Source Mail"].Equals(DBNull.Value)) mail_configuration.Source_mail = row["Source Mail"].ToString();
                if (data_table.Columns.Contains("User Name") && !row["User Name"].Equals(DBNull.Value)) mail_configuration.User_name = row["User Name"].ToString();
                if (data_table.Columns.Contains("Password") && !row["Password"].Equals(DBNull.Value)) mail_configuration.Password = row["Password"].ToString();
                if (data_table.Columns.Contains("Port") && !row["Port"].Equals(DBNull.Value)) mail_configuration.Port = (int)row["Port"];
                if (data_table.Columns.Contains("Smtp") && !row["Smtp"].Equals(DBNull.Value)) mail_configuration.Smtp = row["Smtp"].ToString();
                // Addresses are split on commas only, without trimming. "a@x,b@y" gives two
                // entries, and "a@x, b@y" keeps the leading space on the second.
                if (data_table.Columns.Contains("Mail Adresses") && !row["Mail Adresses"].Equals(DBNull.Value)) mail_configuration.Mail_adresses = new List<string>(row["Mail Adresses"].ToString().Split(','));
                if (data_table.Columns.Contains("Max Size") && !row["Max Size"].Equals(DBNull.Value)) mail_configuration.Max_size = (int)row["Max Size"];

                Mails_configuration.Add(mail_configuration);
            }
        }
        #endregion Mail

        #region Translate
        /// <summary>
        /// Rebuilds Robotools_translate_users, mostly boolean permission and language flags per
        /// user, then publishes the result. As in the mail loader, exceptions reach the caller.
        /// </summary>
        public static void Get_robotools_translate_users(DataTable data_table)
        {
            Robotools_translate_users = new List<RobotoolsTranslateUserType>();
            foreach (DataRow row in data_table.Rows)
            {
                RobotoolsTranslateUserType robotools_translate_user = new RobotoolsTranslateUserType();

                if (data_table.Columns.Contains("User Name") && !row["User Name"].Equals(DBNull.Value)) robotools_translate_user.User_name = row["User Name"].ToString();
                if (data_table.Columns.Contains("Password") && !row["Password"].Equals(DBNull.Value)) robotools_translate_user.Password = row["Password"].ToString();
                // Each flag column must hold a real boolean value, because (bool) unboxes and a
                // bit stored as another type throws.
                if (data_table.Columns.Contains("Active") && !row["Active"].Equals(DBNull.Value)) robotools_translate_user.Active = (bool)row["Active"];
                if (data_table.Columns.Contains("Translate Tab") && !row["Translate Tab"].Equals(DBNull.Value)) robotools_translate_user.Translate_tab = (bool)row["Translate Tab"];
                if (data_table.Columns.Contains("Version Managemant Tab") && !row["Version Managemant Tab"].Equals(DBNull.Value)) robotools_translate_user.Version_managemant_tab = (bool)row["Version Managemant Tab"];
                if (data_table.Columns.Contains("Admin Managment") && !row["Admin Managment"].Equals(DBNull.Value)) robotools_translate_user.Admin_managment = (bool)row["Admin Managment"];
                if (data_table.Columns.Contains("Admin Name") && !row["Admin Name"].Equals(DBNull.Value)) robotools_translate_user.Admin_name = row["Admin Name"].ToString();
                if (data_table.Columns.Contains("German") && !row["German"].Equals(DBNull.Value)) robotools_translate_user.German = (bool)row["German"];
                if (data_table.Columns.Contains("Danish") && !row["Danish"].Equals(DBNull.Value)) robotools_translate_user.Danish = (bool)row["Danish"];
                if (data_table.Columns.Contains("French") && !row["French"].Equals(DBNull.Value)) robotools_translate_user.French = (bool)row["French"];
                if (data_table.Columns.Contains("Italian") && !row["Italian"].Equals(DBNull.Value)) robotools_translate_user.Italian = (bool)row["Italian"];
                if (data_table.Columns.Contains("Norwegian") && !row["Norwegian"].Equals(DBNull.Value)) robotools_translate_user.Norwegian = (bool)row["Norwegian"];
                if (data_table.Columns.Contains("Swedish") && !row["Swedish"].Equals(DBNull.Value)) robotools_translate_user.Swedish = (bool)row["Swedish"];
                if (data_table.Columns.Contains("Dutch") && !row["Dutch"].Equals(DBNull.Value)) robotools_translate_user.Dutch = (bool)row["Dutch"];
                if (data_table.Columns.Contains("English Validation") && !row["English Validation"].Equals(DBNull.Value)) robotools_translate_user.English_validation = (bool)row["English Validation"];
                if (data_table.Columns.Contains("Language Option") && !row["Language Option"].Equals(DBNull.Value)) robotools_translate_user.Language_option = (bool)row["Language Option"];
                if (data_table.Columns.Contains("Export To Excel") && !row["Export To Excel"].Equals(DBNull.Value)) robotools_translate_user.Export_to_excel = (bool)row["Export To Excel"];
                if (data_table.Columns.Contains("Controller Column") && !row["Controller Column"].Equals(DBNull.Value)) robotools_translate_user.Controller_column = (bool)row["Controller Column"];
                if (data_table.Columns.Contains("Delete Rows") && !row["Delete Rows"].Equals(DBNull.Value)) robotools_translate_user.Delete_rows = (bool)row["Delete Rows"];
                if (data_table.Columns.Contains("First Validation") && !row["First Validation"].Equals(DBNull.Value)) robotools_translate_user.First_validation = (bool)row["First Validation"];

                Robotools_translate_users.Add(robotools_translate_user);
            }

            // The event is published after the list is complete. Its first argument is null and it
            // carries both the raw table and the built user list.
            Publish(new Server.Events.LanguageTableEvent(null, data_table, Robotools_translate_users));
        }
        #endregion Translate

        #region "Language selection"
        /// <summary>
        /// Changes the current language only when it differs from Selected_language, saves it in
        /// the application settings, applies it, and then tells listeners.
        /// </summary>
        public static void Select_language(LanguagesType language)
        {
            // Selecting the language already in use returns at once, with no saving and no event.
            if (language == Selected_language) return;

            Selected_language = language;
            // The settings of an earlier version are taken first, so they do not replace the new
            // choice.
            Server.Properties.Settings.Default.Upgrade();
            // The enum value's hash code is what gets stored in the saved Selected_language
            // setting.
            Server.Properties.Settings.Default.Selected_language = language.GetHashCode();
            // Save writes the settings to disk, so the choice is kept across restarts.
            Server.Properties.Settings.Default.Save();
            // The new language is saved in the settings before being applied, and listeners are
            // told only afterwards.
            Get_selected_language(language);

            // Listeners hear about the change only after the language has been applied by
            // Get_selected_language.
            Publish(new Server.Events.SelectedLanguageChangedEvent(language));

        }
        #endregion "Language selection"
    }
}
