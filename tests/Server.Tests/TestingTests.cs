/*
 * Runs the catalogue's diagnostic tests end to end against the robot and the rig. The constructor,
 * which xUnit runs before each fact, waits for the robot and loads nineteen tests and three BITs.
 * Run starts one test through Testing.Start_test while a temporary Server_event handler answers
 * prompts and production procedures as a client would. Afterwards Command looks up a command in
 * the loaded Test_list so the facts can check its results and states, and the EventLog records
 * what the server published. RobotApiTests shares the same RobotFixture, so StandIn's printed
 * lines and Manager's static state build up across facts.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Server.API;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    // Diagnostic tests run through Testing.Start_test against the robot stand-in and the rig.
    [Collection("Robot")]
    public class TestingTests
    {
        /// <summary>
        /// A short name for the command function that most catalogue rows use.
        /// </summary>
        private const CommandFunctions Api = CommandFunctions.Api;
        private readonly RobotFixture fixture;

        public TestingTests(RobotFixture fixture)
        {
            this.fixture = fixture;
            RobotFixture.Wait_for_robot();
            // Each Command takes an id, a function, a message id, the command to run next on a
            // pass (with -1 as the pass target, as in test 1, closing the test) and fail-next
            // text. In CommandParameters the indexes come before the colon and the values after.
            // In test 7's fail text, the error ids come before the colon and the commands after,
            // paired by position, so error 2 leads to command 3, as its fact checks. Tests 14 and
            // 18 run two loops, so each repeats command 1 with LoopID 2.
            new TestCatalogue()
                .Test(1).Command(1, Api, RkAPI.ApiMessageId.Telemetry, -1, "-1").Result((int)RkAPI.TelemetryIndex.battery_voltage, 20000, 30000)
                .Test(2).Command(1, Api, RkAPI.ApiMessageId.Telemetry, -1, "-1").Result((int)RkAPI.TelemetryIndex.battery_voltage, 26000, 30000)
                .Test(3).Command(1, Api, RkAPI.ApiMessageId.Eeprom_param_set, 2, "-1", ("CommandParameters", "0,1,2,3:0,0,55,0")).Result(0, null, null)
                    .Command(2, Api, RkAPI.ApiMessageId.Eeprom_param_get, 3, "-1", ("CommandParameters", "0,1:0,0")).Result(0, null, null, ("ExpectedValues", "55"))
                    .Command(3, Api, RkAPI.ApiMessageId.Factory_default, 4, "-1", ("CommandParameters", "0:1")).Result(0, null, null)
                    .Command(4, Api, RkAPI.ApiMessageId.Eeprom_param_get, 5, "-1", ("CommandParameters", "0,1:0,0")).Result(0, 40, 40)
                    .Command(5, Api, RkAPI.ApiMessageId.Eeprom_param_get_default, -1, "-1", ("CommandParameters", "0,1:0,0")).Result(0, 40, 40)
                .Test(4).Command(1, Api, RkAPI.ApiMessageId.Eeprom_string_get, 2, "-1", ("CommandParameters", "0,1:0,0")).Result(0, null, null, ("InputMask", @"^RK\d+$"))
                    .Command(2, Api, RkAPI.ApiMessageId.Eeprom_string_get, -1, "-1", ("CommandParameters", "0,1:1,0")).Result(0, null, null, ("InputMask", "^RK"))
                .Test(5).Command(1, Api, RkAPI.ApiMessageId.Miscellaneous, 2, "-1", ("APIMessageType", 1)).Result(1, -50, 0)
                    .Command(2, Api, RkAPI.ApiMessageId.A2d, -1, "-1").Result((int)RkAPI.A2dIndex.mow_current, 800, 1000)
                .Test(6).Command(1, Api, RkAPI.ApiMessageId.Bit, -1, "-1", ("APIMessageType", 1), ("WaitForResult", true), ("CommandParameters", "0:250")).Result(0, null, null)
                .Test(7).Command(1, Api, RkAPI.ApiMessageId.Bit, -1, "0,2:5,3", ("APIMessageType", 2), ("WaitForResult", true), ("FailUserMessage", "The BIT found a fault")).Result(0, null, null)
                    .Command(3, CommandFunctions.User_message, 0, -1, "-1", ("UserMessage", "Check the blade")).Result(0, null, null)
                    .Command(5, CommandFunctions.User_message, 0, -1, "-1", ("UserMessage", "Check the left motor")).Result(0, null, null)
                .Test(8).Command(1, Api, RkAPI.ApiMessageId.Bit, -1, "-1", ("APIMessageType", 3), ("WaitForResult", true)).Result(0, null, null)
                .Test(9).Command(1, CommandFunctions.Sub_test, 0, -1, "-1", ("InternalTestID", 1)).Result(0, null, null)
                .Test(10).Command(1, CommandFunctions.User_message, 0, 2, "-1", ("UserMessage", "Press OK")).Result(0, null, null)
                    .Command(2, CommandFunctions.User_question, 0, -1, "-1", ("UserMessage", "Is the lamp green?"), ("OkButtonText", "Yes"), ("CancelButtonText", "No")).Result(0, null, null)
                .Test(11).Command(1, CommandFunctions.Save_configuration_parameter, 0, 2, "-1", ("CommandParameters", "mow_height")).Result(0, null, null)
                    .Command(2, CommandFunctions.Save_configuration_parameter, 0, -1, "-1", ("CommandParameters", "no_such_parameter")).Result(0, null, null)
                .Test(12).Command(1, CommandFunctions.Production_procedures, ProductionProceduresType.Set_robot_params, -1, "-1", ("CommandParameters", "0:2"), ("UserMessage", "Scan the label")).Result(0, null, null, ("InputMask", "^MB-REV-"))
                .Test(13).Command(1, Api, AteAPI.AteMessageId.API_ATE_ID_MOWING_MOTORS, -1, "-1", ("APIMessageType", 2), ("CommandParameters", "0,1:1,1"), ("TestDeviceID", 2)).Result(0, null, null)
                .Test(14, 2).Command(1, Api, RkAPI.ApiMessageId.Telemetry, -1, "-1").Result((int)RkAPI.TelemetryIndex.battery_voltage, 20000, 30000)
                    .Command(1, Api, RkAPI.ApiMessageId.Telemetry, -1, "-1", ("LoopID", 2)).Result((int)RkAPI.TelemetryIndex.mainboard_temperature, 30, 40)
                .Test(15).Command(1, CommandFunctions.User_message, 0, -1, "-1", ("UserMessage", "Stop here?"), ("CancelButtonText", "Cancel"), ("IsCancelButtonStopTest", true)).Result(0, null, null)
                .Test(16).Command(1, Api, RkAPI.ApiMessageId.Telemetry, 2, "-1").Result((int)RkAPI.TelemetryIndex.battery_voltage, 26000, 30000)
                    .Command(2, Api, RkAPI.ApiMessageId.Telemetry, -1, "-1").Result((int)RkAPI.TelemetryIndex.mainboard_temperature, 30, 40)
                .Test(17).Command(1, Api, RkAPI.ApiMessageId.Telemetry, -1, "-1").Result((int)RkAPI.TelemetryIndex.battery_voltage, 20000, 30000).Result((int)RkAPI.TelemetryIndex.mainboard_temperature, 40, 50)
                .Test(18, 2).Command(1, CommandFunctions.Save_configuration_parameter, 0, -1, "-1", ("CommandParameters", "mow_height")).Result(0, null, null)
                    .Command(1, CommandFunctions.Save_configuration_parameter, 0, -1, "-1", ("CommandParameters", "mow_height"), ("LoopID", 2)).Result(0, null, null)
                .Test(19).Command(1, CommandFunctions.Sub_test, 0, 2, "-1", ("InternalTestID", 15)).Result(0, null, null)
                    .Command(2, CommandFunctions.User_message, 0, -1, "-1", ("UserMessage", "After the sub-test")).Result(0, null, null)
                .Bit(1).Bit(2, "[{\"ID\":0,\"Message\":\"Left motor\"},{\"ID\":2,\"Message\":\"Blade motor\"}]")
                .Bit(3, user_messages: "[{\"Message_id\":7,\"Message\":\"Lift the robot\",\"Image_path\":\"\",\"OK_button_text\":1,\"Cancel_button_text\":0,\"Show_message\":true}]")
                .Load();
        }

        // As the client program: every prompt is answered through User_response_ready, a
        // production procedure through Production_procedure_end.
        private static TestState Run(int test_id, EventLog log, Func<string, DialogsUserButton> answer = null, TestMode mode = TestMode.Auto, int start_command = 0)
        {
            // These fields persist on the shared Test object between runs of the same id, so every
            // run sets all three.
            Test test = TestCatalogue.Find(test_id);
            test.Test_mode = mode;
            test.Start_loop = 1;
            test.Start_command = start_command;

            // The answer is sent from a pool task that first waits for
            // Manager.Wait_for_user_response, so it goes in only once the server is waiting. With
            // no answer function, every prompt gets Ok.
            EventHandler<BaseEventArgs> client = (sender, e) =>
            {
                // Only a TestResultEvent that carries a user message counts as a prompt.
                if (e is TestResultEvent prompt && !string.IsNullOrEmpty(prompt.User_message))
                {
                    Task.Run(() =>
                    {
                        StandIn.Wait_for(() => Manager.Wait_for_user_response, "the prompt's wait");
                        Testing.User_response_ready(answer?.Invoke(prompt.User_message) ?? DialogsUserButton.Ok);
                    });
                }
                else if (e is ProductionProcedureTestEvent)
                {
                    // Every production procedure ends with the result MB-REV-D, which test 12's
                    // input mask ^MB-REV- accepts.
                    Task.Run(() => Testing.Production_procedure_end(new ProductionProcedures() { Production_procedures_type = ProductionProceduresType.Set_robot_params, result = "MB-REV-D" }));
                }
            };
            // Subscribed only for this run and removed in finally, so a run that throws leaves no
            // handler on the static event for later facts.
            PublisherAPI.Server_event += client;
            try
            {
                // Result blocks until the Task from Start_test completes and returns the final
                // state; an exception inside it comes out wrapped in AggregateException.
                return Testing.Start_test(test).Result;
            }
            finally
            {
                PublisherAPI.Server_event -= client;
            }
        }

        private static TestCommand Command(int test_id, int command_id, int loop_id = 1)
        {
            // Matches both the command id and the loop id, because tests 14 and 18 have command 1
            // in loops 1 and 2; returns null when none matches.
            return TestCatalogue.Find(test_id).Test_commands.Find(command => command.Command_id == command_id && command.Loop_id == loop_id);
        }

        [Fact]
        public void Telemetry_passes_within_its_thresholds_and_fails_outside()
        {
            using EventLog log = new EventLog();
            Assert.Equal(TestState.Finish_Success, Run(1, log));
            // 25123 is the battery voltage RobotApiTests also reads. It lies inside test 1's range
            // of 20000 to 30000 but below test 2's minimum of 26000.
            Assert.Equal(25123L, Command(1, 1).Test_param_list[0].Result_values);
            // Equals the mainboard_temperature value of 36 read in RobotApiTests.
            Assert.Equal(36, TestCatalogue.Find(1).Ambient_temperature);
            Assert.Contains(log.Of<UpdateTestTreeEvent>(), e => e.Test_tree.Result_value == "25123");

            Assert.Equal(TestState.Finish_Fail, Run(2, log));
            Assert.Equal(TestState.Fail, Command(2, 1).Test_param_list[0].Result_state);
            // Each end in Auto mode saves the result; without a server the save reports failure.
            Assert.Equal(2, log.Of<StoredProcedureEvent>().Count(e => !e.Success));

            // One result out of its thresholds fails the command, though the other passes.
            Assert.Equal(TestState.Finish_Fail, Run(17, log));
            // In test 17, the battery voltage 25123 passes 20000 to 30000, while the temperature
            // 36 fails 40 to 50.
            Assert.Equal(TestState.Pass, Command(17, 1).Test_param_list[0].Result_state);
            Assert.Equal(TestState.Fail, Command(17, 1).Test_param_list[1].Result_state);
        }

        [Fact]
        public void Eeprom_set_get_default_and_factory_default()
        {
            using EventLog log = new EventLog();
            // Test 3 sets a parameter to 55 and reads back 55, then restores factory defaults and
            // reads 40, and the default read is 40 as well.
            Assert.Equal(TestState.Finish_Success, Run(3, log));
            Assert.Equal(55L, Command(3, 2).Test_param_list[0].Result_values);
            Assert.Equal(40L, Command(3, 4).Test_param_list[0].Result_values);
            // Requires StandIn to have logged a line of this form sent to the robot.
            Assert.Contains(fixture.Stand_in.Lines, line => line.Contains("robot <- 8 "));
        }

        [Fact]
        public void Eeprom_strings_are_checked_against_their_input_mask()
        {
            using EventLog log = new EventLog();
            // Command 1 reads RK2024000123, which matches ^RK\d+$ and passes; command 2 reads
            // MB0099887, which ^RK rejects, so the test fails.
            Assert.Equal(TestState.Finish_Fail, Run(4, log));
            Assert.Equal(TestState.Pass, Command(4, 1).Command_state);
            Assert.Equal("RK2024000123", Command(4, 1).Test_param_list[0].Result_values);
            Assert.Equal("MB0099887", Command(4, 2).Test_param_list[0].Result_values);
            Assert.Equal(TestState.Finish_Fail, Command(4, 2).Command_state);
        }

        [Fact]
        public void Miscellaneous_and_a2d_results()
        {
            using EventLog log = new EventLog();
            Assert.Equal(TestState.Finish_Success, Run(5, log));
            // The Miscellaneous read gives -45, inside -50 to 0, and the mow current of 900 lies
            // inside 800 to 1000.
            Assert.Equal(-45L, Command(5, 1).Test_param_list[0].Result_values);
            Assert.Equal(900L, Command(5, 2).Test_param_list[0].Result_values);
        }

        [Fact]
        public void Bit_passes_and_keeps_its_outputs()
        {
            using EventLog log = new EventLog();
            Assert.Equal(TestState.Finish_Success, Run(6, log));
            TestCommandParam result = Command(6, 1).Test_param_list[0];
            // A passing BIT stores the text "Test Pass" as its result and keeps both outputs; the
            // first output, 250, matches the value in its CommandParameters.
            Assert.Equal("Test Pass", result.Result_values);
            Assert.Equal(new[] { 250, 200 }, result.BIT_output_values);
        }

        [Fact]
        public void A_failing_bit_leads_to_the_command_of_its_error()
        {
            using EventLog log = new EventLog();
            // The test still succeeds, because the BIT's failure leads along the fail path to
            // command 3, which passes.
            Assert.Equal(TestState.Finish_Success, Run(7, log));
            Assert.Equal("Blade motor", Command(7, 1).Test_param_list[0].Result_values);
            Assert.Equal(TestState.Finish_Success, Command(7, 3).Command_state);
            Assert.False(Command(7, 5).Command_performed);
            TestResultEvent fault = log.Of<TestResultEvent>().Single(e => e.User_message == "The BIT found a fault");
            // The FailUserMessage prompt offers only an Ok button.
            Assert.Equal((DialogsUserButton.Ok, DialogsUserButton.None), (fault.Ok_button_text, fault.Cancel_button_text));
        }

        [Fact]
        public void A_bit_waits_for_the_operator()
        {
            using EventLog log = new EventLog();
            Assert.Equal(TestState.Finish_Success, Run(8, log));
            // "Lift the robot" comes from BIT 3's UserMessages JSON, so the run waits until the
            // handler answers it.
            Assert.Contains(log.Of<TestResultEvent>(), e => e.User_message == "Lift the robot");
            Assert.Contains(fixture.Stand_in.Lines, line => line.Contains("robot <- 11 ind 0 0 data 00"));
        }

        [Fact]
        public void A_sub_test_runs_inside_its_parent()
        {
            using EventLog log = new EventLog();
            Assert.Equal(TestState.Finish_Success, Run(9, log));
            // The sub-test's final state is kept on the parent's command, and the child test's own
            // command is marked performed.
            Assert.Equal(TestState.Finish_Success, Command(9, 1).Internal_test_result);
            Assert.True(Command(1, 1).Command_performed);
        }

        [Fact]
        public void User_message_and_question_take_the_operators_answer()
        {
            using EventLog log = new EventLog();
            // Ok for the message and No for the question; No fails command 2 and with it the test,
            // and the button itself is stored as the result.
            TestState state = Run(10, log, message => message == "Press OK" ? DialogsUserButton.Ok : DialogsUserButton.No);
            Assert.Equal(TestState.Finish_Fail, state);
            Assert.Equal(TestState.Pass, Command(10, 1).Command_state);
            Assert.Equal(DialogsUserButton.No, Command(10, 2).Test_param_list[0].Result_values);
        }

        [Fact]
        public void Save_configuration_parameter_keeps_the_robots_value()
        {
            using EventLog log = new EventLog();
            Assert.Equal(TestState.Finish_Fail, Run(11, log));
            // The saved value equals the robot's mow_height entry in Eeprom_param_values.
            Assert.Equal(Eeprom_param_values.Single(parameter => parameter.Parameter_name == "mow_height").Parameter_value, Command(11, 1).Test_param_list[0].Result_values);
            Assert.Equal(TestState.Pass, Command(11, 1).Command_state);
            // A parameter the robot does not have reads -1 and fails.
            Assert.Equal(-1L, Command(11, 2).Test_param_list[0].Result_values);

            // The same parameter saved again in the next loop.
            Assert.Equal(TestState.Finish_Success, Run(18, log));
            // Loop 2 of test 18 saves the same value that test 11's first command saved.
            Assert.Equal(Command(11, 1).Test_param_list[0].Result_values, Command(18, 1, 2).Test_param_list[0].Result_values);
        }

        [Fact]
        public void Production_procedure_writes_the_clients_result()
        {
            using EventLog log = new EventLog();
            Assert.Equal(TestState.Finish_Success, Run(12, log));
            Assert.Equal("MB-REV-D", Command(12, 1).Test_param_list[0].Result_values);
            // Requires StandIn to have logged a write to the robot carrying these exact bytes.
            Assert.Contains(fixture.Stand_in.Lines, line => line.Contains("robot <- 23 ind 0 0 data 02 4d 42 2d 52 45 56 2d 44"));
        }

        [Fact]
        public void The_rig_receives_its_command()
        {
            using EventLog log = new EventLog();
            Assert.Equal(TestState.Finish_Success, Run(13, log));
            // Polled rather than checked once, giving the rig's line up to 5000 ms to appear.
            StandIn.Wait_for(() => fixture.Stand_in.Lines.Any(line => line.EndsWith("rig <- 1 ind 2 0 data 01 01")), "the rig's command");
        }

        [Fact]
        public void Modes_loops_ignor_fail_single_command_and_start_from()
        {
            using EventLog log = new EventLog();
            Assert.Equal(TestState.Finish_Success, Run(14, log));
            // Both loops ran; loop 2's command 1 reads the temperature 36, inside 30 to 40.
            Assert.Equal(2, TestCatalogue.Find(14).Loop_index);
            Assert.Equal(36L, Command(14, 1, 2).Test_param_list[0].Result_values);

            // A failure goes on along the pass path.
            Assert.Equal(TestState.Finish_Success, Run(16, log, mode: TestMode.Ignor_fail));
            // In Ignor_fail mode the failed voltage does not stop the run, so command 2 still runs
            // and the test ends as a success.
            Assert.Equal(TestState.Fail, Command(16, 1).Test_param_list[0].Result_state);
            Assert.True(Command(16, 2).Command_performed);

            // Single_command runs only command 2 and leaves the test InProgress instead of
            // finishing it.
            Assert.Equal(TestState.InProgress, Run(5, log, mode: TestMode.Single_command, start_command: 2));
            Assert.False(Command(5, 1).Command_performed);
            Assert.Equal(TestState.Finish_Success, Command(5, 2).Command_state);

            // Start_from runs from command 2 to the end, which finishes the test.
            Assert.Equal(TestState.Finish_Success, Run(5, log, mode: TestMode.Start_from, start_command: 2));
            Assert.False(Command(5, 1).Command_performed);
        }

        [Fact]
        public void Cancel_stops_the_test()
        {
            using EventLog log = new EventLog();
            Assert.Equal(TestState.Canceled, Run(15, log, message => DialogsUserButton.Cancel));
            Assert.Equal(TestState.Canceled, Command(15, 1).Command_state);
            // Testing.Test_canceled is false again once the canceled run has returned.
            Assert.False(Testing.Test_canceled);

            // A cancel inside a sub-test stops its parent too.
            Assert.Equal(TestState.Canceled, Run(19, log, message => message == "Stop here?" ? DialogsUserButton.Cancel : DialogsUserButton.Ok));
            Assert.False(Command(19, 2).Command_performed);
            Assert.False(Testing.Test_canceled);
        }
    }
}
