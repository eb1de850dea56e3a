/*
 * Runs diagnostic test scripts against a robot or test rig one step at a time and reports the
 * outcome of each step. Start_test stores the test and the cancellation token, and Test_init
 * resets results and picks the first command. Test_perform then loops on a pool thread:
 * Test_command_performe shows the step's dialog and sends it, Get_command_results samples its
 * values and resamples when needed, Analyze_command_results judges them, Update_test_tree
 * publishes rows, and handle_diagnostic_find_next_command picks the next command or calls
 * Finish_diagnostic_test, which changes Test_state and so ends the loop. All state lives in static
 * fields shared by these methods, so two runs at once would overwrite each other's state. Waits
 * for the user, a BIT result or a production procedure poll Manager flags that outside callers
 * clear through User_response_ready, Diagnostic_bit_result_handler and Production_procedure_end.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Server.Events;

namespace Server
{
    public static class Testing
    {
        #region Varibles
        /// <summary>
        /// Assigned by Set_Device_under_test, and only when the device type is Robot.
        /// </summary>
        private static RobotAPI Robot_api;

        /// <summary>
        /// Marks the end of a loop or test. It is compared with the integer Pass_next_command
        /// directly and with the string Fail_next_command through ToString, which gives "-1".
        /// </summary>
        public const int TEST_END_SIGN = -1;

        /// <summary>
        /// The test whose commands are running. Start_test replaces it, a Sub_test step swaps in
        /// another test from Test_list and restores the parent afterwards, and a calibration cycle
        /// puts First_diagnostic_test back in it before calling Test_init.
        /// </summary>
        private static GlobalVariables.Test Current_test = new GlobalVariables.Test();
        /// <summary>
        /// Captured by Test_init. A sub-test never calls Test_init, so this stays the outer test
        /// while a sub-test runs. Update_test_tree reads its Show_in_tests, and calibration cycles
        /// restart from it.
        /// </summary>
        private static GlobalVariables.Test First_diagnostic_test;
        /// <summary>
        /// Holds the id of the latest BIT request, from a Bit step, or of the latest BIT result,
        /// from Bit_result_handler.
        /// </summary>
        private static int Current_bit_test_id = 0;
        /// <summary>
        /// Set by User_response_ready. User_message and User_question steps record it as their
        /// result, and Analyze_command_results compares it with the command's Ok_button_text.
        /// </summary>
        private static GlobalVariables.DialogsUserButton User_selected_button;

        /// <summary>
        /// Raised by User_response_ready when Cancel is pressed on a command whose
        /// Is_cancel_button_stop_test is set. Every wait loop and the resampling loop stop on it.
        /// Test_init clears it, and so does Finish_diagnostic_test for a cancel of the top-level
        /// test.
        /// </summary>
        public static bool Test_canceled = false;
        /// <summary>
        /// The BIT verdict. Diagnostic_bit_result_handler and Bit_result_handler decide it, a
        /// timeout in Waiting_for_bit_result clears it, and Analyze_command_results reads it for
        /// Bit steps.
        /// </summary>
        public static bool Bit_test_pass = false;
        /// <summary>
        /// Raised by Run_bit_internal_command and cleared by Waiting_for_bit_result after it has
        /// run the requested command or dialog.
        /// </summary>
        public static bool Execute_bit_internal_command = false;
        public static GlobalVariables.BITUserMessage Current_bit_user_message;

        /// <summary>
        /// Cleared to an empty string by every Test_init.
        /// </summary>
        public static string System_failure = "";
        /// <summary>
        /// Values saved by Save_configuration_parameter steps, keyed by the command's Parameters
        /// text. Test_init recreates it, and a later step with the same key, as in the next loop,
        /// replaces the value.
        /// </summary>
        private static Dictionary<string, object> Configuration_parameters = new Dictionary<string, object>();
        /// <summary>
        /// Created fresh by each Production_procedures step. Production_procedure_end replaces it
        /// with the finished procedure, and Get_command_results then writes that procedure's result
        /// to EEPROM.
        /// </summary>
        public static GlobalVariables.ProductionProcedures Production_procedures;

        /// <summary>
        /// Runs from Start_test across every loop and calibration cycle. Finish_diagnostic_test
        /// compares it with Required_time to decide whether another calibration cycle starts.
        /// </summary>
        private static Stopwatch Total_test_time = new Stopwatch();
        /// <summary>
        /// Restarted by each Test_init and resumed, not reset, for each further loop. Its elapsed
        /// time therefore covers all loops of one cycle and becomes Test_run_time.
        /// </summary>
        private static Stopwatch Test_time = new Stopwatch();
        /// <summary>
        /// Restarted for each command just before the send, so a response time includes the dialog
        /// wait, the command Delay and every Sampling_delay. Get_command_results calls Start for
        /// each parameter and Stop after it, so time adds up across parameters: the second
        /// parameter's Response_time includes the first parameter's sampling time.
        /// </summary>
        private static Stopwatch Response_time_stopwatch = new Stopwatch();

        /// <summary>
        /// Set to false before each send. The retry loop in Test_command_performe runs while it is
        /// false, and Get_command_results gives every parameter a null result, and so a fail, when
        /// it is still false.
        /// </summary>
        private static bool Get_response = false;
        /// <summary>
        /// True while a Sub_test step runs its child test. While it is set, Finish_diagnostic_test
        /// leaves Test_time running and keeps Test_canceled raised, and Send_test_message_event
        /// shows the child as in progress.
        /// </summary>
        private static bool Is_sub_test = false;
        /// <summary>
        /// Stored by Start_test and checked by every loop here. A new Start_test replaces it for
        /// anything still running.
        /// </summary>
        private static System.Threading.CancellationToken Cancellation_token;
        /// <summary>
        /// The parameter currently being sampled. Diagnostic_bit_result_handler copies BIT output
        /// values into it.
        /// </summary>
        private static GlobalVariables.TestCommandParam Current_command_result;

        /// <summary>
        /// Bit_errors_messages starts as an empty list, so Diagnostic_bit_result_handler can append
        /// to it before any Bit step has run.
        /// </summary>
        static Testing()
        {
            GlobalVariables.Bit_errors_messages = new List<string>();
        }
        #endregion

        #region public functions
        /// <summary>
        /// Other device types are ignored. For a robot, a tested_robot that is not a RobotAPI
        /// throws InvalidCastException.
        /// </summary>
        public static void Set_Device_under_test(DeviceTypeAPI tested_robot, GlobalVariables.DeviceType deviceType)
        {
            switch (deviceType)
            {
                case GlobalVariables.DeviceType.Robot:
                    Robot_api = (RobotAPI)tested_robot;
                    break;
            }
        }

        /// <summary>
        /// With command_id, finds that id within loop_id. Without it, finds the command in loop_id
        /// whose id equals the smallest Command_id of the whole test, with the minimum taken over
        /// every loop. Example: commands 1 and 2 in loop 1 and commands 3 and 4 in loop 2 give no
        /// match for loop 2. When nothing matches, FindIndex returns -1 and the indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static GlobalVariables.TestCommand Find_first_command(int loop_id, int? command_id = null)
        {
            int index;
            if (command_id.HasValue)
                index = Current_test.Test_commands.FindIndex(command => (command.Command_id == command_id.Value && command.Loop_id == loop_id));
            else
                index = Current_test.Test_commands.FindIndex(command => (command.Command_id == Current_test.Test_commands.Min(id => id.Command_id) && command.Loop_id == loop_id));

            return Current_test.Test_commands[index];
        }

        /// <summary>
        /// Puts every command back to Init and sets each result and response time to an empty
        /// string, not null, so the first tree update of a command shows empty values rather than
        /// skipping the row. Result_state, Command_performed and Test_tree are left as they are.
        /// </summary>
        public static void Clear_results(GlobalVariables.Test test)
        {
            foreach (var command in test.Test_commands)
            {
                command.Command_state = GlobalVariables.TestState.Init;
                foreach (var param in command.Test_param_list)
                {
                    param.Result_values = "";
                    param.Response_time = "";
                }
            }
        }

        /**************** Diagnostics ****************/
        /* This function initializes the diagnostics */
        /* flow before the test is performed.        */
        /*********************************************/
        public static void Test_init()
        {
            // Called by Start_test before the background loop starts and by Finish_diagnostic_test
            // for each new calibration cycle. Exceptions from a cancelled token therefore reach
            // the caller of Start_test, while those from a new cycle are caught there and set the
            // test to Unknown.
            Test_time = new Stopwatch();
            Test_time.Start();

            Current_test.Loop_index = 1;
            Current_test.Cycle_index = 1;
            Current_test.Test_run_time = new TimeSpan();
            
            Current_test.Test_state = GlobalVariables.TestState.Canceled;//If another test canceld then all task will be reset to canceled
            // Sleep blocks the calling thread for 150 ms while the state reads Canceled. On the
            // Start_test path this is the caller's own thread, because Test_init runs before
            // Task.Run.
            System.Threading.Thread.Sleep(150);
            Current_test.Test_state = GlobalVariables.TestState.InProgress;
            
            Test_canceled = false;
            System_failure = string.Empty;
            Configuration_parameters = new Dictionary<string, object>();
            // Only the top-level test is cleared. A sub-test's commands keep their earlier results
            // until its steps overwrite them.
            Clear_results(Current_test);
            // Start_from and Single_command begin at Start_command in Start_loop. Every other mode
            // begins at the lowest command id of loop 1, since Loop_index was just set to 1.
            if (Current_test.Test_mode == GlobalVariables.TestMode.Start_from || Current_test.Test_mode == GlobalVariables.TestMode.Single_command) Current_test.Current_command = Find_first_command(Current_test.Start_loop, Current_test.Start_command);
            else Current_test.Current_command = Find_first_command(Current_test.Loop_index);
            Current_test.Test_state = GlobalVariables.TestState.InProgress;
            // Captured after Current_test is set, so a calibration restart returns to this exact
            // object.
            First_diagnostic_test = Current_test;
            // Records robot info, the mainboard temperature as Ambient_temperature and the battery
            // voltage, each telemetry value cast to int.
            Get_test_parameter();
            Cancellation_token.ThrowIfCancellationRequested();
        }

        /// <summary>
        /// The default token can never be cancelled. Test_init runs on the caller's thread, and the
        /// loop then runs through Task.Run, whose async overload unwraps to the final TestState.
        /// The result is Unknown when Test_perform catches an exception.
        /// </summary>
        public static async System.Threading.Tasks.Task<GlobalVariables.TestState > Start_test(GlobalVariables.Test test, System.Threading.CancellationToken cancellation_token = new System.Threading.CancellationToken())
        {
            Total_test_time = new Stopwatch();
            Total_test_time.Start();
            // The token is a static field, so a second Start_test replaces it for any run still
            // going.
            Cancellation_token = cancellation_token;
            Cancellation_token.ThrowIfCancellationRequested();
            Current_test = test;

            Test_init();

            return await System.Threading.Tasks.Task.Run(() => Test_perform());
        }

        /// <summary>
        /// Runs commands until Test_state leaves InProgress. Finish_diagnostic_test and the catch
        /// blocks in the next-command logic make that change. A Sub_test step calls this method
        /// recursively for its child test, and the child's final state becomes the step's result.
        /// </summary>
        private static async System.Threading.Tasks.Task<GlobalVariables.TestState > Test_perform()
        {
            try
            {
                while (Current_test.Test_state == GlobalVariables.TestState.InProgress)
                {
                    Cancellation_token.ThrowIfCancellationRequested();
                    // The command is marked and published as running before anything is sent, so
                    // receivers can show progress during dialogs and retries.
                    Current_test.Current_command.Command_state = GlobalVariables.TestState.InProgress;
                    Update_test_tree(Current_test.Current_command);
                    // Cleared here so the send loop in Test_command_performe runs at least once
                    // for this command.
                    Get_response = false;
                    // Read now, because Current_command may change before the delay after the
                    // step; a disabled command has none.
                    var command_sleep = Current_test.Current_command.Command_enable ? Current_test.Current_command.Delay : 0;
                    // Restart sets the count to zero, so this command's response time does not
                    // carry over from the previous one.
                    Response_time_stopwatch.Restart();
                    if (Current_test.Current_command.Command_enable)
                    {
                        // Send first, then sample. The token is checked between the two because
                        // either can spend a long time in user or BIT waits.
                        await Test_command_performe(Current_test.Current_command);
                        Cancellation_token.ThrowIfCancellationRequested();
                        await Get_command_results(Current_test.Current_command);
                        Cancellation_token.ThrowIfCancellationRequested();
                        Current_test.Current_command.Command_performed = true;
                    }
                    else Current_test.Current_command.Command_state = GlobalVariables.TestState.Skip;

                    // Analysis sets Command_state, which decides the route taken next. The second
                    // tree update passes command_end true.
                    Analyze_command_results(Current_test.Current_command);
                    Update_test_tree(Current_test.Current_command, true);

                    // Single_command stops after one command, whatever its outcome. The returned
                    // state is then still InProgress unless the step itself ended the test.
                    if (Current_test.Test_mode == GlobalVariables.TestMode.Single_command)
                    {
                        break;
                    }
                    // This call may move Current_command, start a new loop or calibration cycle,
                    // or finish the test.
                    await handle_diagnostic_find_next_command(Current_test.Current_command);
                    // The delay belongs to the command just run, not to the next one.
                    await System.Threading.Tasks.Task.Delay(command_sleep);

                }
                return Current_test.Test_state;
            }
            catch (Exception ex)
            {
                // Every exception ends the run, including the OperationCanceledException from a
                // cancelled token, and Test_state is left unchanged. In a sub-test the parent
                // records Unknown, and that Sub_test step then fails.
                Manager.Catch_exception(ex, "Test_perform", 230);
                return GlobalVariables.TestState.Unknown;
            }
        }

        /// <summary>
        /// Each value is looked up by the name of a TelemetryIndex member and cast to int.
        /// Test_init calls this once per cycle.
        /// </summary>
        private static void Get_test_parameter()
        {
            Current_test.Robot_info = Manager.Robot_info;
            Current_test.Ambient_temperature = (int)Manager.Get_robot_telemetry_by_index(Manager.Get_index_of_enum_value("TelemetryIndex", "mainboard_temperature"), true);
            Current_test.Battery_voltage = (int)Manager.Get_robot_telemetry_by_index(Manager.Get_index_of_enum_value("TelemetryIndex", "battery_voltage"), false);
        }

        /// <summary>
        /// Shows the step's dialog first, then sends it up to Max_communication_retry times until
        /// Get_response turns true, with no pause between tries. When Max_communication_retry is 0
        /// or less, nothing is sent and every parameter of the step later gets a null result.
        /// Exceptions are logged and swallowed, so Test_perform goes on to sampling.
        /// </summary>
        private static async System.Threading.Tasks.Task Test_command_performe(GlobalVariables.TestCommand command, bool show_user_message = true)
        {
            try
            {
                int communication_retry = command.Max_communication_retry;

                // Resampling from Get_command_results passes false, so the dialog is not shown
                // again. A Production_procedures step hands its User_message to the procedure
                // event instead.
                if (show_user_message && command.Command_function != GlobalVariables.CommandFunctions.Production_procedures)
                {
                    await Send_test_message_event(command.User_message, command.Image_path, command.Ok_button_text, command.Cancel_button_text);
                }
                // Get_response is the shared field, so an internal command run by
                // Check_for_internal_command can change it before the branch below sets the final
                // value.
                while (!Get_response && communication_retry > 0)
                {
                    switch (command.Device_type.Device_type)
                    {
                        case GlobalVariables.DeviceType.Robot:
                            switch (command.Command_function)
                            {
                                // Get_response is set before anything else so the retry loop runs
                                // once. The child test is taken from Test_list by
                                // Internal_test_id, starts at the lowest command id of its loop 1,
                                // and runs in this same call chain. Current_test is restored only
                                // after the child's Test_perform returns.
                                case GlobalVariables.CommandFunctions.Sub_test:
                                    Get_response = true;
                                    Is_sub_test = true;
                                    await Check_for_internal_command(command);
                                    GlobalVariables.Test parent_test = Current_test;
                                    Current_test = GlobalVariables.Test_list.Find(Test => Test.Test_id == command.Internal_test_id);
                                    Current_test.Current_command = Find_first_command(1);
                                    Current_test.Test_state = GlobalVariables.TestState.InProgress;
                                    GlobalVariables.TestState state = await Test_perform();
                                    command.Internal_test_result = state;
                                    Is_sub_test = false;
                                    Current_test = parent_test;
                                    break;
                                // The dialog was already shown before the loop, so only the
                                // internal command runs here. The button the user chose is read in
                                // Get_command_results.
                                case GlobalVariables.CommandFunctions.User_message:
                                case GlobalVariables.CommandFunctions.User_question:
                                    Get_response = true;
                                    await Check_for_internal_command(command);
                                    break;
                                case GlobalVariables.CommandFunctions.Api:
                                    // Maps the numeric Api_message_id to a name string, and that
                                    // name selects the branch both here and in the result and
                                    // analysis steps.
                                    string api_message_id = Manager.Get_api_message_id(command.Api_message_id, command.Device_type.Device_type);
                                    switch (api_message_id)
                                    {
                                        // The internal command runs first, and the response comes
                                        // from Telemetry_send.
                                        case "Telemetry":
                                            await Check_for_internal_command(command);
                                            Get_response = Manager.Telemetry_send(command.Device_type, false, 500);
                                            break;
                                        case "Miscellaneous":
                                            // Parameters is parsed into ranges of keys (range1)
                                            // and values (range2), and the values are sent as
                                            // bytes. Each range needs at least as many values as
                                            // keys. A value cast to byte keeps only its low 8 bits
                                            // in an unchecked context, so 300 becomes 44. With
                                            // nothing parsed, null is sent instead of an empty
                                            // list.
                                            List<byte> parameters = null;
                                            List<GlobalVariables.DBComplexStringParse> db_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                            if (db_complex_string.Count > 0)
                                            {
                                                parameters = new List<byte>();
                                                foreach (GlobalVariables.DBComplexStringParse range in db_complex_string)
                                                {
                                                    for (int i = 0; i < range.range1.Count; i++)
                                                    {
                                                        parameters.Add((byte)range.range2[i]);
                                                    }
                                                }
                                            }
                                            await Check_for_internal_command(command);
                                            Get_response = Manager.Miscellaneous_send(command.Device_type, command.Api_message_type, parameters, true);
                                            parameters = null;
                                            db_complex_string = null;
                                            break;
                                        // The parsed bytes must include at least two. The first
                                        // two form the EEPROM parameter index through
                                        // Convert_byte_array_to_ushort_value, and the same index
                                        // is decoded again when the result is read.
                                        case "Eeprom_param_get":
                                        case "Eeprom_param_get_default":
                                            List<byte> decoder = null;
                                            List<GlobalVariables.DBComplexStringParse> decoder_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                            if (decoder_complex_string.Count > 0)
                                            {
                                                decoder = new List<byte>();
                                                foreach (GlobalVariables.DBComplexStringParse range in decoder_complex_string)
                                                {
                                                    for (int i = 0; i < range.range1.Count; i++)
                                                    {
                                                        decoder.Add((byte)range.range2[i]);
                                                    }
                                                }
                                            }
                                            await Check_for_internal_command(command);
                                            UInt16 index = GlobalFunctions.Convert_byte_array_to_ushort_value(decoder.ToArray(), 0);
                                            Get_response = Manager.Eeprom_param_get(command.Device_type, index, false);
                                            decoder = null;
                                            decoder_complex_string = null;
                                            break;
                                        // Nothing is sent for this step. The string is read in
                                        // Get_command_results.
                                        case "Eeprom_string_get":
                                            await Check_for_internal_command(command);
                                            Get_response = true;
                                            break;
                                        // Only the first parsed byte is passed to Factory_defualt,
                                        // so Parameters must yield at least one value.
                                        case "Factory_default":
                                            List<byte> factory_default_applay = new List<byte>();
                                            List<GlobalVariables.DBComplexStringParse> factory_default_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                            if (factory_default_complex_string.Count > 0)
                                            {
                                                foreach (GlobalVariables.DBComplexStringParse range in factory_default_complex_string)
                                                {
                                                    for (int i = 0; i < range.range1.Count; i++)
                                                    {
                                                        factory_default_applay.Add((byte)range.range2[i]);
                                                    }
                                                }
                                            }
                                            await Check_for_internal_command(command);
                                            Get_response = Manager.Factory_defualt(command.Device_type, factory_default_applay[0], true, 2000);
                                            factory_default_applay = null;
                                            factory_default_complex_string = null;
                                            break;
                                        // Needs four parsed bytes: bytes 0-1 give the parameter
                                        // index and bytes 2-3 the value. The value goes through
                                        // the ushort converter, so only 0..65535 can be written
                                        // even though it is widened to UInt32.
                                        case "Eeprom_param_set":
                                            List<byte> set_eeprom_parameters = new List<byte>();
                                            List<GlobalVariables.DBComplexStringParse> set_eeprom_param_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                            if (set_eeprom_param_complex_string.Count > 0)
                                            {
                                                foreach (GlobalVariables.DBComplexStringParse range in set_eeprom_param_complex_string)
                                                {
                                                    for (int i = 0; i < range.range1.Count; i++)
                                                    {
                                                        set_eeprom_parameters.Add((byte)range.range2[i]);
                                                    }
                                                }
                                            }
                                            await Check_for_internal_command(command);
                                            int param_index = GlobalFunctions.Convert_byte_array_to_ushort_value(set_eeprom_parameters.ToArray(), 0);
                                            UInt32 param_value = GlobalFunctions.Convert_byte_array_to_ushort_value(set_eeprom_parameters.ToArray(), 2);
                                            Get_response = Manager.Eeprom_param_set(command.Device_type, param_index, param_value, true, 500);
                                            set_eeprom_parameters = null;
                                            set_eeprom_param_complex_string = null;
                                            break;
                                        // Keys become BIT input indexes and values become strings.
                                        // A duplicate key makes Dictionary.Add throw
                                        // ArgumentException, which the method's catch logs.
                                        case "Bit":
                                            Dictionary<int, string> input_parameters = null;
                                            List<GlobalVariables.DBComplexStringParse> bit_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                            if (bit_complex_string.Count > 0)
                                            {
                                                input_parameters = new Dictionary<int, string>();
                                                foreach (GlobalVariables.DBComplexStringParse range in bit_complex_string)
                                                {
                                                    for (int i = 0; i < range.range1.Count; i++)
                                                    {
                                                        input_parameters.Add(range.range1[i], range.range2[i].ToString());
                                                    }
                                                }
                                            }

                                            Current_bit_test_id = command.Api_message_type;
                                            // Each BIT step starts with no errors of its own.
                                            GlobalVariables.Bit_errors_messages = new List<string>();
                                            GlobalVariables.Bit_test_errors_bit = new List<int>();
                                            // The wait flag is raised before Bit_send, so a result
                                            // handled at once by Diagnostic_bit_result_handler
                                            // clears it instead of being overwritten afterwards.
                                            // Get_response is true because the verdict is awaited
                                            // later in Get_command_results.
                                            Manager.Wait_for_bit_result = true;
                                            Manager.Bit_send(command.Device_type, command.Sub_api_message_type, command.Api_message_type, input_parameters, false);
                                            await Check_for_internal_command(command);
                                            Get_response = true;
                                            input_parameters = null;
                                            bit_complex_string = null;
                                            break;
                                        // Every other API message is sent with the parsed bytes.
                                        // When Wait_for_result is false, the step counts as
                                        // answered even if the send reported failure.
                                        default:
                                            List<byte> api_parameters = new List<byte>();
                                            List<GlobalVariables.DBComplexStringParse> api_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                            if (api_complex_string.Count > 0)
                                            {
                                                foreach (GlobalVariables.DBComplexStringParse range in api_complex_string)
                                                {
                                                    for (int i = 0; i < range.range1.Count; i++)
                                                    {
                                                        api_parameters.Add((byte)range.range2[i]);
                                                    }
                                                }
                                            }
                                            await Check_for_internal_command(command);
                                            Get_response = Manager.Device_send_api_message(command.Device_type, command.Api_message_id, api_parameters, true, 500);
                                            if (!command.Wait_for_result) Get_response = true;
                                            api_parameters = null;
                                            api_complex_string = null;
                                            break;
                                    }
                                    break;
                                case GlobalVariables.CommandFunctions.Save_configuration_parameter:
                                    // Reads an EEPROM value that the robot already holds and keeps
                                    // it for later steps; the value kept is the step's response.
                                    Configuration_parameters[command.Parameters] = Get_configuration_param_value(command);
                                    Get_response = true;
                                    break;
                                // A new procedure object is built from the step. Only
                                // Set_robot_params publishes an event and sets Get_response. Any
                                // other type leaves Get_response false, so the loop repeats until
                                // retries run out.
                                case GlobalVariables.CommandFunctions.Production_procedures:
                                    Production_procedures = new GlobalVariables.ProductionProcedures();
                                    Production_procedures.Production_procedures_type = (GlobalVariables.ProductionProceduresType)command.Api_message_id;
                                    Production_procedures.user_message = command.User_message;
                                    switch (Production_procedures.Production_procedures_type)
                                    {
                                        case GlobalVariables.ProductionProceduresType.Set_robot_params:
                                            // The flag is raised before Publish, so a
                                            // Production_procedure_end that runs during Publish
                                            // clears it rather than being overwritten.
                                            Manager.Wait_for_production_procedure_result = true;
                                            Get_response = true;
                                            Manager.Publish(new ProductionProcedureTestEvent(Production_procedures));
                                            break;
                                    }
                                    break;
                            }
                            break;
                        // Steps for this device count as answered at once, so the loop runs once.
                        // The byte layouts below are garden type, length and wire thickness;
                        // piston and state (0 closes, any other value is true); and left
                        // direction, right direction, then two more values passed through to
                        // Motor_parameters.
                        case GlobalVariables.DeviceType.Ate:
                            Get_response = true;
                            List<byte> ate_parameters = new List<byte>();
                            List< GlobalVariables.DBComplexStringParse> ate_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                            if (ate_complex_string.Count > 0)
                            {
                                foreach (GlobalVariables.DBComplexStringParse range in ate_complex_string)
                                {
                                    for (int i = 0; i < range.range1.Count; i++)
                                    {
                                        ate_parameters.Add((byte)range.range2[i]);
                                    }
                                }
                            }
                            await Check_for_internal_command(command);
                            switch (command.Api_message_id)
                            {
                                case (int)AteAPI.AteMessageId.API_ATE_ID_MOWING_MOTORS:
                                    switch (command.Api_message_type)
                                    {
                                        case (int)AteAPI.AteMotorMessageId.API_ATE_ID_GET_MOTOR_PARAMETERS:
                                            AteAPI.GardenType garden_type = (AteAPI.GardenType)ate_parameters[0];
                                            AteAPI.GardenLength garden_length = (AteAPI.GardenLength)ate_parameters[1];
                                            AteAPI.WireThickness wire_thcikness = (AteAPI.WireThickness)ate_parameters[2];
                                            Manager.Set_garden_parameters(garden_type, garden_length, wire_thcikness, true);
                                            break;
                                        case (int)AteAPI.AteMotorMessageId.API_ATE_ID_OPEN_CLOSE_PISTON:
                                            AteAPI.PneumaticPistons pneumatic_piston = (AteAPI.PneumaticPistons)ate_parameters[0];
                                            bool pneumatic_state =  ate_parameters[1] == 0 ? false : true;
                                            Manager.Switch_pneumatic_pistons(pneumatic_piston, pneumatic_state);
                                            break;
                                    }
                                    break;
                                case (int)AteAPI.AteMessageId.API_ATE_ID_COES:
                                    AteAPI.MotorDirection right_direction = (AteAPI.MotorDirection)ate_parameters[1];
                                    AteAPI.MotorDirection left_direction = (AteAPI.MotorDirection)ate_parameters[0];
                                    Manager.Motor_parameters(right_direction, left_direction, ate_parameters[2], ate_parameters[3]);
                                    break;
                            }

                            ate_parameters = null;
                            ate_complex_string = null;
                            break;
                        // No action for these device types. Get_response stays false, so every
                        // retry is used up and each parameter of the step gets a null result.
                        case GlobalVariables.DeviceType.Docking_station:
                            break;
                        case GlobalVariables.DeviceType.Mulitimeter:
                            break;
                        case GlobalVariables.DeviceType.Gsm:
                            break;
                    }
                    // The loop ends after Max_communication_retry passes or as soon as a branch
                    // sets Get_response.
                    communication_retry--;
                }
                // A cancel pressed during the dialog marks both the test and the command Canceled.
                // Test_perform still samples once; analysis then returns early, and the
                // next-command step finishes the test as Canceled.
                if (Test_canceled)
                {
                    Current_test.Test_state = GlobalVariables.TestState.Canceled;
                    Current_test.Current_command.Command_state = GlobalVariables.TestState.Canceled;
                }
            }
            catch (Exception ex)
            {
                Manager.Catch_exception(ex, "Test_command_performe");
            }
        }

        /// <summary>
        /// Parameters holds the name of an EepromParameterId member, and its index, cast to short,
        /// selects the stored value to read.
        /// </summary>
        private static Int64 Get_configuration_param_value(GlobalVariables.TestCommand command)
        {
            return Manager.Get_robot_eeprom_parameter_value_by_index((short)Manager.Get_index_of_enum_value("EepromParameterId", command.Parameters), false);
        }

        /// <summary>
        /// For each parameter it reads the result that matches the step type. When the reading
        /// parses as an int and is out of range, it re-sends the step without the dialog and reads
        /// again. Without a response, every parameter gets null, which analysis treats as a fail.
        /// Exceptions stop sampling, and any remaining parameters keep their earlier values.
        /// </summary>
        private static async System.Threading.Tasks.Task Get_command_results(GlobalVariables.TestCommand command)
        {
            try
            {
                // Baseline for Added_value telemetry. It is set once per call, by the first
                // Added_value parameter read, and reused by later parameters and resamples.
                // Example: a baseline of 120 and a later reading of 150 record 30.
                long? first_measured_value=null;
                for (int i = 0; i < command.Test_param_list.Count(); i++)
                {
                    // Published so Diagnostic_bit_result_handler writes BIT outputs into this
                    // parameter.
                    Current_command_result = command.Test_param_list[i];
                    // Start resumes the watch without clearing it, so the Sampling_timeout test
                    // below uses time counted from the command's send.
                    Response_time_stopwatch.Start();
                    if (!Get_response)
                    {
                        command.Test_param_list[i].Result_values = null;
                    }
                    else
                    {
                        int retry_counter = 0;
                        bool continue_sampling_condition = false;
                        do
                        {
                            Cancellation_token.ThrowIfCancellationRequested();
                            // Set by the previous pass when a resample is due. The interim state
                            // is published, Get_response is cleared so the retry loop sends again,
                            // and the command's Delay passes before the re-send.
                            if (continue_sampling_condition)
                            {
                                continue_sampling_condition = false;
                                Update_test_tree(command);
                                Get_response = false;
                                await System.Threading.Tasks.Task.Delay(Current_test.Current_command.Delay);
                                await Test_command_performe(command, false);
                            }
                            // The delay comes before every read, the first one included.
                            await System.Threading.Tasks.Task.Delay(command.Test_param_list[i].Sampling_delay);
                            switch (command.Command_function)
                            {
                                case GlobalVariables.CommandFunctions.Sub_test:
                                    // The result is the child test's final TestState. Its ToString
                                    // gives a member name, so int.TryParse fails below and no
                                    // resampling happens.
                                    command.Test_param_list[i].Result_values = command.Internal_test_result;
                                    break;
                                case GlobalVariables.CommandFunctions.User_message:
                                case GlobalVariables.CommandFunctions.User_question:
                                    // The button enum gives a name as well, so these steps are
                                    // never resampled.
                                    command.Test_param_list[i].Result_values = User_selected_button;
                                    break;
                                case GlobalVariables.CommandFunctions.Api:
                                    string api_message_id = Manager.Get_api_message_id(command.Api_message_id, command.Device_type.Device_type);
                                    switch (api_message_id)
                                    {
                                        // With Wait_for_result, this waits until
                                        // Diagnostic_bit_result_handler runs or Sampling_timeout
                                        // passes. The recorded value is the error message count,
                                        // for example 0 when the BIT passed. Without
                                        // Wait_for_result it reads the list that was cleared when
                                        // the BIT was sent.
                                        case "Bit":
                                            if (command.Wait_for_result)
                                                await Waiting_for_bit_result(command.Test_param_list[i].Sampling_timeout);
                                            command.Test_param_list[i].Result_values = GlobalVariables.Bit_errors_messages.Count();
                                            break;
                                        case "Telemetry":
                                            if (command.Test_param_list[i].Analize_function == GlobalVariables.ResultAnalizeFunction.Added_value)
                                            {
                                                if (first_measured_value == null)
                                                    first_measured_value=Manager.Get_robot_telemetry_by_index(command.Test_param_list[i].Result_index, false);
                                                command.Test_param_list[i].Result_values = Manager.Get_telemetry_result(command.Device_type, command.Test_param_list[i].Result_index) - first_measured_value;
                                            }
                                            else
                                                command.Test_param_list[i].Result_values = Manager.Get_telemetry_result(command.Device_type, command.Test_param_list[i].Result_index);
                                            break;
                                        // Miscellaneous and A2d results are read from Manager by
                                        // Result_index.
                                        case "Miscellaneous":
                                            command.Test_param_list[i].Result_values = Manager.Get_miscellaneous_result(command.Device_type, command.Test_param_list[i].Result_index);
                                            break;
                                        case "A2d":
                                            command.Test_param_list[i].Result_values = Manager.Get_A2d_result(command.Device_type, command.Test_param_list[i].Result_index);
                                            break;
                                        // The index is decoded from the first two parsed bytes, as
                                        // in the send step.
                                        case "Eeprom_param_get":
                                            List<byte> decoder = null;
                                            List<GlobalVariables.DBComplexStringParse> decoder_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                            if (decoder_complex_string.Count > 0)
                                            {
                                                decoder = new List<byte>();
                                                foreach (GlobalVariables.DBComplexStringParse range in decoder_complex_string)
                                                {
                                                    for (int i_decoder = 0; i_decoder < range.range1.Count; i_decoder++)
                                                    {
                                                        decoder.Add((byte)range.range2[i_decoder]);
                                                    }
                                                }
                                            }
                                            command.Test_param_list[i].Result_values = Manager.Get_eeprom_param_result(command.Device_type, GlobalFunctions.Convert_byte_array_to_ushort_value(decoder.ToArray(), 0));
                                            decoder = null;
                                            break;
                                        // The string result never parses as an int unless it is
                                        // all digits, so it is normally not resampled.
                                        case "Eeprom_string_get":
                                            List<byte> decoder_string = null;
                                            List<GlobalVariables.DBComplexStringParse> decoder_complex_string_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                            if (decoder_complex_string_string.Count > 0)
                                            {
                                                decoder_string = new List<byte>();
                                                foreach (GlobalVariables.DBComplexStringParse range in decoder_complex_string_string)
                                                {
                                                    for (int i_decoder = 0; i_decoder < range.range1.Count; i_decoder++)
                                                    {
                                                        decoder_string.Add((byte)range.range2[i_decoder]);
                                                    }
                                                }
                                            }
                                            int param_index = GlobalFunctions.Convert_byte_array_to_ushort_value(decoder_string.ToArray(), 0);
                                            command.Test_param_list[i].Result_values = Manager.Eeprom_string_get(command.Device_type , param_index);
                                            decoder_string = null;
                                            break;
                                        case "Eeprom_param_get_default":
                                            List<byte> decoder_default = null;
                                            List<GlobalVariables.DBComplexStringParse> decoder_default_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                            if (decoder_default_complex_string.Count > 0)
                                            {
                                                decoder_default = new List<byte>();
                                                foreach (GlobalVariables.DBComplexStringParse range in decoder_default_complex_string)
                                                {
                                                    for (int i_decoder = 0; i_decoder < range.range1.Count; i_decoder++)
                                                    {
                                                        decoder_default.Add((byte)range.range2[i_decoder]);
                                                    }
                                                }
                                            }
                                            command.Test_param_list[i].Result_values = Manager.Get_default_eeprom_param_result(command.Device_type, GlobalFunctions.Convert_byte_array_to_ushort_value(decoder_default.ToArray(), 0));
                                            decoder_default = null;
                                            break;
                                        // These steps record 0 without reading the device.
                                        case "Automatic_operation":
                                            command.Test_param_list[i].Result_values = 0;
                                            break;
                                        case "drive_motor":
                                        case "Mow_motor":
                                            command.Test_param_list[i].Result_values = 0;
                                            break;
                                        // Records the value that was written, taken from parsed
                                        // bytes 2-3, not a value read back from the device.
                                        case "Eeprom_param_set":
                                            if (Get_response)
                                            {
                                                List<byte> set_eeprom_parameters_get = new List<byte>();
                                                List<GlobalVariables.DBComplexStringParse> set_eeprom_param_complex_string_get = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                                if (set_eeprom_param_complex_string_get.Count > 0)
                                                {
                                                    foreach (GlobalVariables.DBComplexStringParse range in set_eeprom_param_complex_string_get)
                                                    {
                                                        for (int i_decoder = 0; i_decoder < range.range1.Count; i_decoder++)
                                                        {
                                                            set_eeprom_parameters_get.Add((byte)range.range2[i_decoder]);
                                                        }
                                                    }
                                                }
                                                command.Test_param_list[i].Result_values = (UInt32)GlobalFunctions.Convert_byte_array_to_ushort_value(set_eeprom_parameters_get.ToArray(), 2);
                                                set_eeprom_parameters_get = null;
                                            }
                                            break;
                                        // Records the first parsed byte, which is the value sent
                                        // to Factory_defualt.
                                        case "Factory_default":
                                            if (Get_response)
                                            {
                                                List<byte> factory_default_applay = null;
                                                List<GlobalVariables.DBComplexStringParse> factory_default_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                                if (factory_default_complex_string.Count > 0)
                                                {
                                                    factory_default_applay = new List<byte>();
                                                    foreach (GlobalVariables.DBComplexStringParse range in factory_default_complex_string)
                                                    {
                                                        for (int i_decoder = 0; i_decoder < range.range1.Count; i_decoder++)
                                                        {
                                                            factory_default_applay.Add((byte)range.range2[i_decoder]);
                                                        }
                                                    }
                                                }
                                                command.Test_param_list[i].Result_values = factory_default_applay[0];
                                                factory_default_applay = null;
                                            }
                                            break;
                                    }
                                    break;
                                case GlobalVariables.CommandFunctions.Save_configuration_parameter:
                                    // Reads the value the step stored. A missing key gives the
                                    // default pair, whose null Value fails in analysis.
                                    command.Test_param_list[i].Result_values = Configuration_parameters.Where(param => param.Key == command.Parameters).FirstOrDefault().Value;
                                    break;
                                case GlobalVariables.CommandFunctions.Production_procedures:
                                    // Waits without a timeout until Production_procedure_end runs,
                                    // the test is cancelled or the token fires. The first parsed
                                    // byte selects the EEPROM string slot, and Result_values is
                                    // set only when Eeprom_string_set reports success.
                                    await Waiting_for_production_procedure_result(null);
                                    List<byte> decoder_value = new List<byte>();
                                    List<GlobalVariables.DBComplexStringParse> decoder_string_complex = GlobalFunctions.Convert_db_complex_string_to_list(command.Parameters);
                                    if (decoder_string_complex.Count > 0)
                                    {
                                        foreach (GlobalVariables.DBComplexStringParse range in decoder_string_complex)
                                        {
                                            for (int i_decoder = 0; i_decoder < range.range1.Count; i_decoder++)
                                            {
                                                decoder_value.Add((byte)range.range2[i_decoder]);
                                            }
                                        }
                                    }
                                    int string_param_index = decoder_value[0];
                                    if(Manager.Eeprom_string_set(command.Device_type, string_param_index, Production_procedures.result)) command.Test_param_list[i].Result_values = Production_procedures.result;
                                    break;
                            }
                            int result_int = 0;

                            if (command.Test_param_list[i].Result_values != null && int.TryParse(command.Test_param_list[i].Result_values.ToString(), out result_int))
                            {
                                // Resamples in two cases. The first is a reading outside
                                // Required_value_min..max, or missing from a non-empty
                                // Expected_values, while the elapsed response time is under
                                // Sampling_timeout. The second is a reading outside
                                // Min_expected_value..Max_expected_value while retry_counter is
                                // below Max_retry. A null bound makes its comparison false.
                                // Example: Min and max 10..20 for both ranges, Max_retry 2,
                                // timeout 1000, readings of 25 at about 600, 1200 and 1800 ms: the
                                // counter reaches 1 and then 2, and the third reading stops the
                                // loop.
                                if ((((result_int < command.Test_param_list[i].Required_value_min) ||
                                      (result_int > command.Test_param_list[i].Required_value_max) ||
                                      ((command.Test_param_list[i].Expected_values.Count() > 0) && !command.Test_param_list[i].Expected_values.Contains(result_int))) &&
                                     (Response_time_stopwatch.ElapsedMilliseconds < command.Test_param_list[i].Sampling_timeout)) ||
                                    (((result_int < command.Test_param_list[i].Min_expected_value) || (result_int > command.Test_param_list[i].Max_expected_value)) &&
                                     (command.Test_param_list[i].Max_retry > retry_counter)))
                                {
                                    continue_sampling_condition = true;
                                    // The counter grows on every resample, whichever case caused
                                    // it.
                                    retry_counter++;
                                }
                                else continue_sampling_condition = false;
                            }
                            else
                            {
                                // Null results and values that are not int, such as strings,
                                // lists, enum names or numbers beyond int range, end sampling
                                // after one read.
                                continue_sampling_condition = false;
                            }
                        }
                        while (continue_sampling_condition && !Test_canceled);

                        Response_time_stopwatch.Stop();
                        // The hh:mm:ss format drops fractions, so any time under one second shows
                        // as 00:00:00.
                        command.Test_param_list[i].Response_time = Response_time_stopwatch.Elapsed.ToString(@"hh\:mm\:ss");
                    }
                }
            }
            catch (Exception ex)
            {
                // The watch is stopped here too, so the next command's Restart starts from a known
                // state.
                Response_time_stopwatch.Stop();
                Manager.Catch_exception(ex, "Get_command_results");
            }
        }

        /* analyze all the command results   */
        /* in the execution process.         */
        /*                                   */
        /* parameters:                       */
        /* command - last command            */
        /* baed on the analyze the next      */
        /* command in the recived by the     */
        /* command result state.             */
        /*                                   */
        /* returns: void                     */
        /*************************************/
        private static void Analyze_command_results(GlobalVariables.TestCommand command)
        {
            // Called after every command. It sets each parameter's Result_state and then the
            // command's state, and that state selects the next route in
            // handle_diagnostic_find_next_command.
            try
            {
                // During a cancel, the Canceled state set on the command is kept and nothing is
                // judged.
                if (Current_test.Test_state == GlobalVariables.TestState.Canceled)
                    return;
                if (command.Command_state == GlobalVariables.TestState.Skip)
                    return;
                foreach (GlobalVariables.TestCommandParam param in command.Test_param_list)
                {
                    // Pass is the starting point. A function or API name without a case here
                    // leaves it Pass, as drive_motor and Mow_motor do.
                    param.Result_state = GlobalVariables.TestState.Pass;
                    // A null result, from a missing response or a skipped read, fails and stops
                    // checking further parameters.
                    if (param.Result_values == null)
                    {
                        param.Result_state = GlobalVariables.TestState.Fail;
                        break;
                    }
                    switch (command.Command_function)
                    {
                        case GlobalVariables.CommandFunctions.Sub_test:
                            // Only Finish_Success from the child passes. Finish_Fail, Canceled,
                            // Unknown or a child left InProgress all fail.
                            if (command.Internal_test_result == GlobalVariables.TestState.Finish_Success)
                            {
                                param.Result_state = GlobalVariables.TestState.Pass;
                            }
                            else
                            {
                                param.Result_state = GlobalVariables.TestState.Fail;
                            }
                            break;
                        case GlobalVariables.CommandFunctions.User_message:
                        case GlobalVariables.CommandFunctions.User_question:
                            // Passes when the user pressed the button that the command configures
                            // as its OK button.
                            if (User_selected_button == command.Ok_button_text)
                            {
                                param.Result_state = GlobalVariables.TestState.Pass;
                            }
                            else
                            {
                                param.Result_state = GlobalVariables.TestState.Fail;
                            }
                            break;
                        case GlobalVariables.CommandFunctions.Api:
                            string api_message_id = Manager.Get_api_message_id(command.Api_message_id, command.Device_type.Device_type);
                            switch (api_message_id)
                            {
                                case "Bit":
                                    // The numeric error count is replaced by a list, either "Test
                                    // Pass" or the error messages, and Update_test_tree joins that
                                    // list into one string.
                                    if (Bit_test_pass)
                                    {
                                        param.Result_state = GlobalVariables.TestState.Pass;
                                        param.Result_values = new List<string>() { "Test Pass" };
                                    }
                                    else
                                    {
                                        param.Result_state = GlobalVariables.TestState.Fail;
                                        param.Result_values = GlobalVariables.Bit_errors_messages;
                                    }
                                    break;
                                case "Automatic_operation":
                                case "Eeprom_param_get_default":
                                case "Eeprom_param_get":
                                case "Telemetry":
                                    // Between_Thresholds fails outside
                                    // Min_expected_value..Max_expected_value, where a null bound
                                    // never fails. Equal_to_value fails when the value is not in
                                    // Expected_values. Any other Result_function passes.
                                    if ((param.Result_function == GlobalVariables.TestResultFunctions.Between_Thresholds && (param.Result_values < param.Min_expected_value || param.Result_values > param.Max_expected_value)) ||
                                        (param.Result_function == GlobalVariables.TestResultFunctions.Equal_to_value && !param.Expected_values.Contains((int)param.Result_values)))
                                    {
                                        param.Result_state = GlobalVariables.TestState.Fail;
                                    }
                                    else
                                    {
                                        param.Result_state = GlobalVariables.TestState.Pass;
                                    }
                            
                                    break;
                                case "Miscellaneous":
                                case "A2d":
                                    // The threshold check runs only when at least one bound is
                                    // set, otherwise it works like the case above.
                                    if ((param.Result_function == GlobalVariables.TestResultFunctions.Between_Thresholds && (param.Min_expected_value != null || param.Max_expected_value != null) && (param.Result_values < param.Min_expected_value || param.Result_values > param.Max_expected_value)) ||
                                        (param.Result_function == GlobalVariables.TestResultFunctions.Equal_to_value && !param.Expected_values.Contains((int)param.Result_values)))
                                    {
                                        param.Result_state = GlobalVariables.TestState.Fail;
                                    }
                                    else
                                    {
                                        param.Result_state = GlobalVariables.TestState.Pass;
                                    }
                                    break;
                                case "Factory_default":
                                case "Eeprom_param_set":
                                    // These steps pass or fail only on whether a response arrived.
                                    if (Get_response) param.Result_state = GlobalVariables.TestState.Pass;
                                    else param.Result_state = GlobalVariables.TestState.Fail;
                                    break;
                                case "Eeprom_string_get":
                                    // Regex.IsMatch finds a match anywhere in the text unless the
                                    // mask is anchored, so a mask of \d{4} matches "AB1234CD". An
                                    // invalid mask makes the Regex constructor throw, which the
                                    // catch below turns into Finish_Fail.
                                    if (param.Input_mask != null && param.Input_mask != string.Empty)
                                    {
                                        Regex test_regex = new Regex(param.Input_mask);
                                        if (test_regex.IsMatch(param.Result_values)) param.Result_state = GlobalVariables.TestState.Pass;
                                        else param.Result_state = GlobalVariables.TestState.Fail;
                                    }
                                    else
                                    {
                                        if (param.Result_values != null) param.Result_state = GlobalVariables.TestState.Pass;
                                        else param.Result_state = GlobalVariables.TestState.Fail;
                                    }
                                    break;

                            }
                            break;
                        case GlobalVariables.CommandFunctions.Save_configuration_parameter:
                            // A stored value of -1 fails, and any other value passes.
                            if (param.Result_values == -1) param.Result_state = GlobalVariables.TestState.Fail;
                            else param.Result_state = GlobalVariables.TestState.Pass;

                            break;
                        case GlobalVariables.CommandFunctions.Production_procedures:
                            // Judged like Eeprom_string_get: the result must match Input_mask when
                            // one is set.
                            if(param.Input_mask != null && param.Input_mask != string.Empty)
                            {
                                Regex test_regex = new Regex(param.Input_mask);
                                if (test_regex.IsMatch(param.Result_values)) param.Result_state = GlobalVariables.TestState.Pass;
                                else param.Result_state = GlobalVariables.TestState.Fail;
                            }
                            else
                            {
                                if (param.Result_values != null) param.Result_state = GlobalVariables.TestState.Pass;
                                else param.Result_state = GlobalVariables.TestState.Fail;
                            }
                            break;
                    }
                    // The first failing parameter ends the checks, and later parameters keep the
                    // Result_state they already had.
                    if (param.Result_state == GlobalVariables.TestState.Fail)
                    {
                        break;
                    }
                }

                // The command passes when every parameter passed. Pass_next_command equal to -1
                // turns a pass into the end of the test; Fail_next_command "-1" does the same for
                // a fail.
                if (command.Test_param_list.Count > 0 && command.Test_param_list.TrueForAll(res => res.Result_state == GlobalVariables.TestState.Pass))
                {
                    if (command.Pass_next_command == Testing.TEST_END_SIGN) command.Command_state = GlobalVariables.TestState.Finish_Success;
                    else command.Command_state = GlobalVariables.TestState.Pass;
                }
                else
                {
                    // A command with no parameters also lands here, because the pass branch needs
                    // at least one.
                    if (command.Fail_next_command == TEST_END_SIGN.ToString()) command.Command_state = GlobalVariables.TestState.Finish_Fail;
                    else command.Command_state = GlobalVariables.TestState.Fail;
                }
            }
            catch (Exception ex)
            {
                // Any exception during analysis, such as a failed cast or an invalid regex, ends
                // the test as a failure through the next-command step.
                command.Command_state = GlobalVariables.TestState.Finish_Fail;
            }
        }

        /// <summary>
        /// Turns the analysed command state into the next Current_command, or ends the test. Only
        /// the Finish_diagnostic_test calls and the catch change Test_state, and that change ends
        /// Test_perform's loop.
        /// </summary>
        private static async System.Threading.Tasks.Task handle_diagnostic_find_next_command(GlobalVariables.TestCommand command)
        {
            try
            {
                // A pending cancel overrides whatever analysis decided.
                if (Test_canceled)
                    command.Command_state = GlobalVariables.TestState.Canceled;
                GlobalVariables.TestState test_state;
                test_state = command.Command_state;


                // In Ignor_fail mode the state is replaced by Pass, or by Finish_Success at the
                // end marker, so failures follow the pass route.
                if (Current_test.Test_mode == GlobalVariables.TestMode.Ignor_fail)
                {
                    if (command.Pass_next_command == Testing.TEST_END_SIGN) test_state = GlobalVariables.TestState.Finish_Success;
                    else test_state = GlobalVariables.TestState.Pass;
                }

                switch (test_state)
                {
                    case GlobalVariables.TestState.Skip:
                        // A skipped command at the end marker either starts the next loop directly
                        // or finishes with the Skip state. Finish_diagnostic_test has no case for
                        // Skip, so it shows nothing and sets the test to Skip, which ends the run.
                        if (command.Pass_next_command == TEST_END_SIGN)
                        {
                            if (Current_test.Required_loops > Current_test.Loop_index)
                            {
                                Current_test.Loop_index++;
                                Current_test.Current_command = Find_first_command(Current_test.Loop_index);
                            }
                            else
                                await Finish_diagnostic_test(command.Command_state);
                        }
                        else
                        {
                            // A Cancel button is offered only when both a message and an image are
                            // set.
                            GlobalVariables.DialogsUserButton cancel_button_text = (command.Pass_user_message != string.Empty && command.Pass_Image_Path != string.Empty) ? GlobalVariables.DialogsUserButton.Cancel : GlobalVariables.DialogsUserButton.None;
                            await Send_test_message_event(command.Pass_user_message, command.Pass_Image_Path, GlobalVariables.DialogsUserButton.Ok, cancel_button_text);
                            // Pass_next_command must name a command in the current loop. Find
                            // returns null otherwise, and the next iteration of Test_perform then
                            // throws and ends the run as Unknown.
                            Current_test.Current_command = Current_test.Test_commands.Find(next_command => next_command.Command_id == command.Pass_next_command && next_command.Loop_id == Current_test.Loop_index);
                        }
                        break;
                    case GlobalVariables.TestState.Pass:
                        GlobalVariables.DialogsUserButton pass_cancel_button_text = (command.Pass_user_message != string.Empty && command.Pass_Image_Path != string.Empty) ? GlobalVariables.DialogsUserButton.Cancel : GlobalVariables.DialogsUserButton.None;
                        await Send_test_message_event(command.Pass_user_message, command.Pass_Image_Path, GlobalVariables.DialogsUserButton.Ok, pass_cancel_button_text);
                        // Same lookup as for a skipped command, limited to the current loop.
                        Current_test.Current_command = Current_test.Test_commands.Find(next_command => next_command.Command_id == command.Pass_next_command && next_command.Loop_id == Current_test.Loop_index);
                        break;
                    case GlobalVariables.TestState.Fail:
                        int next_command_id;
                        GlobalVariables.DialogsUserButton fail_cancel_button_text = (command.Fail_user_message != string.Empty && command.Fail_Image_Path != string.Empty) ? GlobalVariables.DialogsUserButton.Cancel : GlobalVariables.DialogsUserButton.None;

                        // A plain number jumps to the first command with that id in any loop,
                        // because this lookup has no Loop_id filter.
                        if (int.TryParse(command.Fail_next_command, out next_command_id))
                        {
                            await Send_test_message_event(command.Fail_user_message, command.Fail_Image_Path, GlobalVariables.DialogsUserButton.Ok, fail_cancel_button_text);
                            Current_test.Current_command = Current_test.Test_commands.Find(next_command => next_command.Command_id == next_command_id);
                        }
                        else
                        {
                            // Otherwise the text maps BIT error ids (range1) to next command ids
                            // (range2). Ranges and keys are tried in order, and the first key
                            // found in Bit_test_errors_bit wins. Example: keys 3 and 7 with values
                            // 12 and 15, and a reported error 7, jump to command 15. No match ends
                            // the test as Finish_Fail.
                            List<GlobalVariables.DBComplexStringParse> db_complex_string = GlobalFunctions.Convert_db_complex_string_to_list(command.Fail_next_command);
                            bool test_end = true;
                            foreach (GlobalVariables.DBComplexStringParse range in db_complex_string)
                            {
                                foreach (int errorId in range.range1)
                                {
                                    if (GlobalVariables.Bit_test_errors_bit.Contains(errorId))
                                    {
                                        next_command_id = range.range2[range.range1.FindIndex(a => a == errorId)];
                                        Current_test.Current_command = Current_test.Test_commands.Find(next_command => next_command.Command_id == next_command_id);
                                        test_end = false;
                                        break;
                                    }
                                }
                                if (!test_end)
                                    break;
                            }
                            if (test_end)
                            {
                                await Finish_diagnostic_test(GlobalVariables.TestState.Finish_Fail);
                            }
                            else await Send_test_message_event(command.Fail_user_message, command.Fail_Image_Path, GlobalVariables.DialogsUserButton.Ok, fail_cancel_button_text);
                        }
                        break;
                    case GlobalVariables.TestState.Finish_Success:
                    case GlobalVariables.TestState.Finish_Fail:
                        // Both finish states go on with the command's own state.
                        await Finish_diagnostic_test(command.Command_state);
                        break;
                    case GlobalVariables.TestState.Canceled:
                        await Finish_diagnostic_test(command.Command_state);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The test ends rather than running the same command again.
                Manager.Catch_exception(ex, "handle_diagnostic_find_next_command");
                Current_test.Test_state = GlobalVariables.TestState.Unknown;
            }
        }

        /// <summary>
        /// Handles the end of a loop, a calibration cycle or the whole test. Returning early leaves
        /// Test_state InProgress so Test_perform runs on with the chosen command; otherwise the
        /// final state set at the end stops the loop.
        /// </summary>
        private static async System.Threading.Tasks.Task Finish_diagnostic_test(GlobalVariables.TestState test_state)
        {
            try
            {
                // Only this heading is passed on, as test_tree_string.
                string test_tree = "Test Diagram:" + Environment.NewLine;
                string end_message = String.Empty;
                string end_image_path = String.Empty;
                // Recorded before any restart, so it includes every loop of this cycle so far.
                Current_test.Test_run_time = Test_time.Elapsed;
                // The watch is the whole run's: a sub-test's end leaves it running for its parent.
                if (!Is_sub_test) Test_time.Stop();
                switch (test_state)
                {
                    case GlobalVariables.TestState.Finish_Fail:
                        // A failure ends the test at once with no further loops, and its end
                        // message comes from the command that failed. Auto mode stores the result.
                        end_message = Current_test.Current_command.Fail_user_message;
                        end_image_path = Current_test.Current_command.Fail_Image_Path;
                        Current_test.Test_state = GlobalVariables.TestState.Finish_Fail;
                        if (Current_test.Test_mode == GlobalVariables.TestMode.Auto)
                            Manager.Insert_client_test_result(new List<GlobalVariables.Test>() { Current_test });
                        break;
                    case GlobalVariables.TestState.Finish_Success:
                        Current_test.Test_state = GlobalVariables.TestState.Finish_Success;
                        // Auto mode stores a result after every successful loop, so a test with
                        // three loops stores three results.
                        if (Current_test.Test_mode == GlobalVariables.TestMode.Auto)
                            Manager.Insert_client_test_result(new List<GlobalVariables.Test>() { Current_test});
                        if (Current_test.Required_loops > Current_test.Loop_index)
                        {
                            // Start resumes Test_time without resetting it, and the next loop
                            // begins at its lowest command id.
                            Test_time.Start();
                            Current_test.Test_state = GlobalVariables.TestState.InProgress;
                            Current_test.Loop_index++;
                            Current_test.Current_command = Find_first_command(Current_test.Loop_index);
                            return;
                        }
                        else
                        {
                            // Example: Required_time of 10 minutes and cycles of 3 minutes. Checks
                            // at 3, 6 and 9 minutes start new cycles, and the check at 12 minutes
                            // ends the test after cycle 4. Test_init resets Cycle_index to 1, so
                            // the incremented value is saved first and written back after.
                            if (Current_test.Test_mode == GlobalVariables.TestMode.Calibration && Total_test_time.Elapsed < Current_test.Required_time)
                            {
                                int cycle_index = Current_test.Cycle_index + 1;
                                Current_test = First_diagnostic_test;
                                Test_init();
                                Current_test.Cycle_index = cycle_index;
                                return;
                            }
                            else
                            {
                                // The end message is the pass message of the last command run.
                                Total_test_time.Stop();
                                end_message = Current_test.Current_command.Pass_user_message;
                                end_image_path = Current_test.Current_command.Pass_Image_Path;
                            }
                        }
                        break;
                    case GlobalVariables.TestState.Canceled:
                        // A cancel is reported with an empty message. The end message below is
                        // empty too, so Send_test_message_event shows nothing and does not wait.
                        Manager.Publish(new TestResultEvent(Current_test, String.Empty, String.Empty, GlobalVariables.DialogsUserButton.Ok, GlobalVariables.DialogsUserButton.Cancel, false, false));
                        break;
                }
                // With a message or image this waits for the user's OK before the run ends.
                await Send_test_message_event(end_message, end_image_path, GlobalVariables.DialogsUserButton.Ok, GlobalVariables.DialogsUserButton.None, test_tree);
                // A canceled sub-test leaves the flag raised, so its parent stops too.
                if (test_state == GlobalVariables.TestState.Canceled && !Is_sub_test) Test_canceled = false;
                // The final state leaves InProgress, so Test_perform's loop ends after this call.
                Current_test.Test_state = test_state;
                
                // Publishes the last command's rows once more. Update_test_tree returns early when
                // the state is Canceled.
                Update_test_tree(Current_test.Current_command);
            }
            catch (Exception ex)
            {
                // The test ends rather than running the same command again.
                Manager.Catch_exception(ex, "Finish_diagnostic_test");
                Current_test.Test_state = GlobalVariables.TestState.Unknown;
            }
        }

        /// <summary>
        /// Internal_command_id 0 means none. The command is searched across all loops of the
        /// current test, waits its own Delay, and then runs with its dialog before the calling step
        /// sends. Its results are not sampled, and it may call further internal commands in turn.
        /// The id must exist in Current_test, because a null from Find throws in the caller's try.
        /// </summary>
        private static async System.Threading.Tasks.Task Check_for_internal_command(GlobalVariables.TestCommand command)
        {
            if(command.Internal_command_id != 0)
            {                              
                GlobalVariables.TestCommand internal_test_command = Current_test.Test_commands.Find(internal_command => internal_command.Command_id == command.Internal_command_id);
                await System.Threading.Tasks.Task.Delay(internal_test_command.Delay);
                await Test_command_performe(internal_test_command);
            }
        }

        /// <summary>
        /// Publishes one row per parameter. A row is also appended to Current_test.Test_tree
        /// whenever the result is not null, so one command can gain rows at its start, at each
        /// resample and at its end.
        /// </summary>
        private static void Update_test_tree(GlobalVariables.TestCommand command, bool command_end = false)
        {
            try
            {
                // Nothing is published during a cancel.
                if (Current_test.Test_state == GlobalVariables.TestState.Canceled)
                    return;
                List<GlobalVariables.TestCommandParam> test_param = command.Test_param_list;
                // The test name comes from Test_list by the command's Test_id. A missing entry
                // throws, and the empty catch below drops the update silently.
                string test_name = GlobalVariables.Test_list.Find(test => test.Test_id == command.Test_id).Test_name;
                GlobalVariables.TestTreeType test_tree;
                string min_val, max_val;
                // Show_in_tests comes from the outer test, while Show_in_calibrations comes from
                // the running test, which may be a sub-test.
                bool show_in_tests = First_diagnostic_test.Show_in_tests, show_in_calibrations = Current_test.Show_in_calibrations;
                foreach (var param in test_param)
                {
                    if (param.Result_values == null)
                    {
                        // Rows with a null result are published but not appended to Test_tree.
                        test_tree = new GlobalVariables.TestTreeType(command.Test_id, param.Command_id, param.Result_index, command.Command_state, test_name, command.Command_name, param.Result_name, String.Empty, param.Min_expected_value.ToString(), param.Max_expected_value.ToString());
                        test_tree.Response_time = param.Response_time;
                        Manager.Publish(new UpdateTestTreeEvent(test_tree, Current_test.Loop_index, false, show_in_tests, show_in_calibrations, command_end, Current_test));
                    }
                    else if (param.Result_values.GetType().IsGenericType)
                    {
                        string strResult = string.Empty;

                        foreach (var item in (System.Collections.IEnumerable)param.Result_values)
                            strResult += item.ToString() + Environment.NewLine;
                        // Removes the final newline.
                        if (strResult.EndsWith(Environment.NewLine))
                            strResult = strResult.Remove(strResult.Length - Environment.NewLine.Length);
                        param.Result_values = strResult;
                        test_tree = new GlobalVariables.TestTreeType(command.Test_id, param.Command_id, param.Result_index, command.Command_state, test_name, command.Command_name, param.Result_name, param.Result_values.ToString(), param.Min_expected_value.ToString(), param.Max_expected_value.ToString());
                        test_tree.Response_time = param.Response_time;
                        Current_test.Test_tree.Add(test_tree);
                        Manager.Publish(new UpdateTestTreeEvent(test_tree, Current_test.Loop_index, false, show_in_tests, show_in_calibrations, command_end, Current_test));
                    }
                    else
                    {
                        min_val = param.Required_value_min.HasValue ? param.Required_value_min.ToString() : param.Min_expected_value.ToString();
                        max_val = param.Required_value_max.HasValue ? param.Required_value_max.ToString() : param.Max_expected_value.ToString();
                        // The row holds the value's ToString together with Min_expected_value and
                        // Max_expected_value.
                        test_tree = new GlobalVariables.TestTreeType(command.Test_id, param.Command_id, param.Result_index, command.Command_state, test_name, command.Command_name , param.Result_name, param.Result_values.ToString(), param.Min_expected_value.ToString(), param.Max_expected_value.ToString());
                        test_tree.Response_time = param.Response_time;
                        Current_test.Test_tree.Add(test_tree);
                        Manager.Publish(new UpdateTestTreeEvent(test_tree, Current_test.Loop_index, false, show_in_tests, show_in_calibrations, command_end, Current_test));
                    }
                }
            }
            catch (Exception ex) {}
        }

        public async static System.Threading.Tasks.Task Send_test_message_event(string message, string image_path = null, GlobalVariables.DialogsUserButton ok_button_text = GlobalVariables.DialogsUserButton.Ok, GlobalVariables.DialogsUserButton cancel_button_text = GlobalVariables.DialogsUserButton.Cancel, string test_tree_string = null, List<GlobalVariables.TestTreeType> test_tree = null)
        {
            // Replaces the two-character sequence backslash-n, as stored in test text, with a real
            // line break.
            message = message?.Replace("\\n", Environment.NewLine);
            // Nothing is published and nothing waits unless there is a message or an image.
            if ((message != null && message != String.Empty) || (image_path != null && image_path != String.Empty))
            {
                // During a sub-test the child is shown as InProgress while the event is published,
                // and its real state is put back afterwards.
                if (Is_sub_test)
                {
                    GlobalVariables.TestState state = Current_test.Test_state;
                    Current_test.Test_state = GlobalVariables.TestState.InProgress;
                    Manager.Publish(new TestResultEvent(Current_test, message, image_path, ok_button_text, cancel_button_text, false, false));
                    Current_test.Test_state = state;
                }
                else
                    Manager.Publish(new TestResultEvent(Current_test, message, image_path, ok_button_text, cancel_button_text, false, false));

                // Waits for User_response_ready whenever at least one button is offered.
                if (ok_button_text != GlobalVariables.DialogsUserButton.None || cancel_button_text != GlobalVariables.DialogsUserButton.None)
                    await Waiting_for_user_resonse();
            }
        }

        /// <summary>
        /// Polls every 20 ms until User_response_ready clears the flag or the test is cancelled,
        /// resetting the robot's sleep counter on each pass. A cancelled token throws inside the
        /// try and the empty catch swallows it, so the caller continues until its own next token
        /// check.
        /// </summary>
        public async static System.Threading.Tasks.Task Waiting_for_user_resonse()
        {
            try
            {
                Manager.Wait_for_user_response = true;
                while (Manager.Wait_for_user_response)
                {
                    await System.Threading.Tasks.Task.Delay(20);
                    Manager.Robot_api.Robot_reset_sleep_counter();
                    Cancellation_token.ThrowIfCancellationRequested();
                    if (Test_canceled)
                    {
                        Manager.Wait_for_user_response = false;
                    }
                }
            }
            catch (Exception ex) {}
        }

        /// <summary>
        /// Called when a production procedure finishes. The returned object replaces the one built
        /// by the step, so its result is what Get_command_results writes to EEPROM.
        /// </summary>
        public static void Production_procedure_end(GlobalVariables.ProductionProcedures production_procedures)
        {
            Production_procedures = production_procedures;
            Manager.Wait_for_production_procedure_result = false;
        }

        /// <summary>
        /// Polls every 50 ms. time_out is in milliseconds, and null waits until
        /// Production_procedure_end, a cancel or the token. The flag is cleared after the loop so
        /// the next step starts clear.
        /// </summary>
        public async static System.Threading.Tasks.Task Waiting_for_production_procedure_result(int? time_out = null)
        {
            try
            {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Restart();
                while (Manager.Wait_for_production_procedure_result)
                {
                    Cancellation_token.ThrowIfCancellationRequested();
                    if (time_out != null && stopwatch.ElapsedMilliseconds > time_out)
                    {
                        break;
                    }
                    await System.Threading.Tasks.Task.Delay(50);
                    if (Test_canceled)
                    {
                        Manager.Wait_for_production_procedure_result = false;
                    }
                }
                Manager.Wait_for_production_procedure_result = false;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Called when a running BIT asks for an internal command or dialog. A matching entry in
        /// the current command's internal_bit_command list takes priority, and only its empty
        /// fields are filled from the incoming message. Those filled fields stay on the stored
        /// entry for later runs. Without a match the incoming message is used as it is.
        /// </summary>
        public static void Run_bit_internal_command(GlobalVariables.BITUserMessage bit_user_message)
        {
            Current_bit_user_message = Current_test.Current_command.internal_bit_command.Find(bum => bum.Message_id == bit_user_message.Message_id);
            if (Current_bit_user_message != null)
            {
                if (Current_bit_user_message.Message == null || Current_bit_user_message.Message == "")
                    Current_bit_user_message.Message = bit_user_message.Message;
                if (Current_bit_user_message.Image_path == null || Current_bit_user_message.Image_path == "")
                    Current_bit_user_message.Image_path = bit_user_message.Image_path;
                if (Current_bit_user_message.OK_button_text == GlobalVariables.DialogsUserButton.None)
                    Current_bit_user_message.OK_button_text = bit_user_message.OK_button_text;
                if (Current_bit_user_message.Cancel_button_text == GlobalVariables.DialogsUserButton.None)
                    Current_bit_user_message.Cancel_button_text = bit_user_message.Cancel_button_text;
                if (Current_bit_user_message.Internal_command_id == 0)
                    Current_bit_user_message.Internal_command_id = bit_user_message.Internal_command_id;
            }
            else Current_bit_user_message = bit_user_message;

            // Picked up by the next poll of Waiting_for_bit_result.
            Execute_bit_internal_command = true;
        }

        /// <summary>
        /// Polls every 50 ms until Diagnostic_bit_result_handler clears Wait_for_bit_result,
        /// time_out milliseconds pass, the test is cancelled or the token fires. A timeout adds a
        /// failure message and sets Bit_time_out_reached, so a result that arrives later adds its
        /// own timeout message as well.
        /// </summary>
        public async static System.Threading.Tasks.Task Waiting_for_bit_result(int? time_out = null)
        {
            try
            {
                Manager.Bit_time_out_reached = false;
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Restart();
                while (Manager.Wait_for_bit_result)
                {
                    Cancellation_token.ThrowIfCancellationRequested();
                    if (time_out != null && stopwatch.ElapsedMilliseconds > time_out)
                    {
                        GlobalVariables.Bit_errors_messages.Add("Failed due to timeout");
                        Bit_test_pass = false;
                        Manager.Bit_time_out_reached = true;
                        break;
                    }
                    if (Execute_bit_internal_command)
                    {
                        if (Current_bit_user_message.Internal_command_id != 0)
                        {
                            // Cleared so the internal command's retry loop sends, since
                            // Get_response is shared with the BIT step.
                            Get_response = false;
                            await Test_command_performe(Current_test.Test_commands.Find(command => command.Command_id == Current_bit_user_message.Internal_command_id));
                        }
                        // When Show_message is false, the else branch calls User_response_ready
                        // with Ok. Wait_for_bit_result is still true at that point, so this sends
                        // the robot an OK fake button press without asking the user.
                        if (Current_bit_user_message.Show_message)
                            await Send_test_message_event(Current_bit_user_message.Message, Current_bit_user_message.Image_path, Current_bit_user_message.OK_button_text, Current_bit_user_message.Cancel_button_text);
                        else //This option only if we do before internal command and then we wana send message to user
                            User_response_ready(GlobalVariables.DialogsUserButton.Ok);
                        Execute_bit_internal_command = false;
                    }
                    await System.Threading.Tasks.Task.Delay(50);
                    if (Test_canceled)
                    {
                        Manager.Wait_for_bit_result = false;
                    }
                }
                Manager.Wait_for_bit_result = false;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Records the user's button and always releases Waiting_for_user_resonse. Cancel stops the
        /// test only when the running command allows it, and during a sub-test that is the child's
        /// command. OK during a BIT wait is also sent to the robot as a fake OK press.
        /// </summary>
        public static void User_response_ready(GlobalVariables.DialogsUserButton user_selected_button)
        {
            User_selected_button = user_selected_button;
            if (user_selected_button == GlobalVariables.DialogsUserButton.Cancel && Current_test.Current_command.Is_cancel_button_stop_test)
            {
                Test_canceled = true;
            }
            else if (Manager.Wait_for_bit_result && user_selected_button == GlobalVariables.DialogsUserButton.Ok)
            {
                Manager.Robot_fake_button_press((byte)Manager.Get_index_of_enum_value("FakeButtonPressType", "button_ok"));
            }
            Manager.Wait_for_user_response = false;
        }

        /// <summary>
        /// Resets the error lists and records the verdict for a BIT result. Only smart Normal BITs
        /// are decoded and published. A failure whose code maps to no known error gets a single
        /// entry with id 0 that shows the raw code. Unlike Diagnostic_bit_result_handler, this does
        /// not end a BIT wait.
        /// </summary>
        public static void Bit_result_handler(GlobalVariables.BIT bit)
        {
            GlobalVariables.Bit_errors_messages = new List<string>();
            GlobalVariables.Bit_test_errors_bit = new List<int>();
            bit.Bit_recived_errors = new List<GlobalVariables.IDMessage>();
            Current_bit_test_id = bit.Bit_id;
            Bit_test_pass = bit.Test_pass;
            if (bit.Is_smart_test && bit.Bit_type == GlobalVariables.BITType.Normal)
            {
                if (bit.Test_pass == false)
                {
                    bit.Bit_recived_errors = Manager.Get_bit_error_ids(bit, bit.Bit_error);
                    GlobalVariables.Bit_test_errors_bit = bit.Bit_recived_errors.Select(err => err.ID).ToList();
                    if (bit.Bit_recived_errors.Count() == 0)
                        bit.Bit_recived_errors.Add(new GlobalVariables.IDMessage(0, "Unknown error - (" + bit.Bit_error + ")"));
                }
                Manager.Publish(new BitTestResultsEvent(bit));
            }
        }

        /// <summary>
        /// Ends the wait in Waiting_for_bit_result and sets the verdict read by
        /// Analyze_command_results. For a smart test with no parameter being sampled it returns
        /// before clearing Wait_for_bit_result, and the wait then ends only by timeout, cancel or
        /// token.
        /// </summary>
        public static void Diagnostic_bit_result_handler(GlobalVariables.BIT bit)
        {
            Bit_test_pass = false;
            if (bit.Is_smart_test)
            {
                if (Current_command_result == null) return;
                // The BIT's output values are stored on the parameter being sampled.
                Current_command_result.BIT_output_values = bit.Output_parameters.Select(outp => outp.Value).ToList();
                if (Manager.Bit_time_out_reached)
                {
                    GlobalVariables.Bit_errors_messages.Add("Timeout reached");

                    Bit_test_pass = false;
                }
                else if (bit.Test_pass == false)
                {
                    // Error ids drive the Fail_next_command mapping and messages become the step's
                    // result. When no message maps, the raw code is used.
                    List<GlobalVariables.IDMessage> bit_errors = Manager.Get_bit_error_ids(bit, bit.Bit_error);
                    GlobalVariables.Bit_test_errors_bit = bit_errors.Select(err => err.ID).ToList();
                    GlobalVariables.Bit_errors_messages = bit_errors.Select(err => err.Message).ToList();
                    if (GlobalVariables.Bit_errors_messages.Count() == 0)
                        GlobalVariables.Bit_errors_messages.Add("error number: " + bit.Bit_error);
                }
                else
                {
                    Bit_test_pass = true;
                }
            }
            else
            {
                // A non-smart BIT always adds a message, even when Bit_error is 0. That case
                // passes, yet its error count, the step's numeric result before analysis, is 1.
                GlobalVariables.Bit_errors_messages.Add("error number: " + bit.Bit_error);
                Bit_test_pass = bit.Bit_error == 0 ? true : false;
            }

            // The verdict of the branches above holds, and fails too when the robot's own
            // Test_pass does.
            Bit_test_pass = Bit_test_pass && bit.Test_pass;

            // Cleared last, so the waiting loop sees the final verdict and message list when it
            // wakes.
            Manager.Wait_for_bit_result = false;
        }
        #endregion
    }
}
