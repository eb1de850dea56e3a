/*
 * A top-level console program drives the server in one straight line while a lambda on
 * PublisherAPI.Server_event reacts on whatever thread raises each event. The two ManualResetEvents
 * are the only state the handler and the main flow share. The main flow blocks on robot_connected
 * before loading any test, waits synchronously for the task from Testing.Start_test, and finally
 * blocks on robot_lost. The exit code is 1 when no robot shows up within a minute, and 0
 * otherwise.
 */
using System;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using Server;
using Server.API;
using Server.Events;
using static Server.GlobalVariables;

// The client program's part: it listens to the server's events, starts the server, says it is up,
// prints what the server reads from the robot, runs a sample test and answers its prompts with Ok,
// then waits until the robot is gone.
ManualResetEvent robot_connected = new ManualResetEvent(false);
// Both events are manual-reset, so once set they stay set and every later WaitOne returns at once;
// WaitOne(0) in the handler only tests robot_connected without blocking.
ManualResetEvent robot_lost = new ManualResetEvent(false);

// The handler is attached before Manager.Start, so events raised from the start onward reach it.
PublisherAPI.Server_event += (sender, e) =>
{
    // Guarded cases come before the unguarded ones of the same type. A TestResultEvent with a
    // message, or an UpdateTestTreeEvent with Command_end, takes its guarded case; the others fall
    // through to the silent cases further down.
    switch (e)
    {
        case ConnectedRobotChangeEvent change:
            Console.WriteLine("Robot " + change.Robot_type + " over " + change.Communication_type);
            // The sample test is an RK robot's; the robot lost is the one it ran on.
            if (change.Robot_type == RobotType.RK_robot)
                robot_connected.Set();
            else if (change.Robot_type == RobotType.None && robot_connected.WaitOne(0))
                robot_lost.Set();
            break;
        case RobotConfigurationEvent configuration:
            Console.WriteLine("Configuration " + configuration.Robot_configuration + ", software " + Manager.Robot_info.Software_release_id + "." + Manager.Robot_info.Software_test_id + ", model " + Manager.Robot_info.Model_id);
            break;
        // Only the event with All_params_returned prints, so the settings are listed once, when
        // the whole set has come.
        case EepromParametersResponseEvent settings when settings.All_params_returned == true:
            foreach (APIEepromParameterType parameter in settings.Eeprom_param_values)
                Console.WriteLine("Setting " + parameter.Parameter_name + " = " + parameter.Parameter_value);
            break;
        case UserNotificationEvent notification:
            Console.WriteLine("Notification: " + notification.Notification_message + notification.Robot_message + notification.Robot_system_failure + notification.Robot_stop_reson + (notification.Clear ? "(clear)" : ""));
            break;
        case TestResultEvent prompt when prompt.User_message != "":
            Console.WriteLine("Prompt: " + prompt.User_message + " -> Ok");
            // The answer goes from a pool thread that polls every 10 ms until
            // Manager.Wait_for_user_response is true. The handler returns at once, and
            // User_response_ready is called only once the server waits for an answer.
            Task.Run(() =>
            {
                while (!Manager.Wait_for_user_response) Thread.Sleep(10);
                Testing.User_response_ready(DialogsUserButton.Ok);
            });
            break;
        case UpdateTestTreeEvent tree when tree.Command_end:
            Console.WriteLine("Test tree: " + tree.Test_tree.Command_Name + " / " + tree.Test_tree.Result_Name + " = " + tree.Test_tree.Result_value + " [" + tree.Test_tree.Result_min_value + ", " + tree.Test_tree.Result_max_value + "] " + tree.Test_tree.Result_status);
            break;
        case UpdateTestTreeEvent:
        case TestResultEvent:
        case ServerPropertiesEvent:
            // Sent every round while there is no file server: nothing to show.
            break;
        default:
            Console.WriteLine(e.GetType().Name);
            break;
    }
};

Manager.Start();
Manager.Client_up(ClientType.Robotools, "Client example", "1.0", 1);

// Waits up to 60 seconds for the handler to see an RK robot; on timeout the program ends with 1
// without loading a test.
if (!robot_connected.WaitOne(TimeSpan.FromSeconds(60)))
{
    Console.WriteLine("No RK robot found.");
    return 1;
}
Console.WriteLine("Robot serial number " + Manager.Robot_info.Robot_serial_number + ", mainboard " + Manager.Robot_info.Mainboard_serial_number + " (" + Manager.Robot_info.Mainboard_version_name + ")");

// A sample test as the database holds it: an operator prompt, the battery voltage, a BIT that waits
// for the operator, and the rig's pistons.
DataTable Table(string columns, params object[][] rows)
{
    // Each column's type comes from the first row whose value in it is not null. For example,
    // MinExpectedValue is null in the first row and 20000 in the second, so the column is Int32; a
    // column that is null in every row gets object. Nulls are stored as DBNull.Value.
    DataTable table = new DataTable();
    string[] names = columns.Split(',');
    for (int column = 0; column < names.Length; column++)
        table.Columns.Add(names[column], Array.Find(rows, row => row[column] != null)?[column].GetType() ?? typeof(object));
    foreach (object[] row in rows)
        table.Rows.Add(Array.ConvertAll(row, value => value ?? DBNull.Value));
    return table;
}

// Every table is tied together by TestID 100: one client-test row, one test, two devices, four
// commands and one parameter row per CommandID.
Manager.Insert_client_test_type_table_to_list(Table("ClientID,ProjectID,TestID", new object[] { 1, 1, 100 }));
Manager.Insert_tests_type_table_to_list(Table("TestID,TestName,RobotType,RequiredLoops,IsTest", new object[] { 100, "Robot on the rig", 4, 1, true }));
Manager.Insert_test_devices_table_to_list(Table("TestDeviceID,TestID,ConnectionTypeID,DeviceType,RobotType,DeviceName,DefaultCOM",
    new object[] { 1, 100, 4, 0, 4, "Robot", "COM7" }, new object[] { 2, 100, 4, 1, 0, "Rig", "COM8" }));
// PassNextCommand chains the commands 1, 2, 3, 4, and the last names -1. The first three name
// TestDeviceID 1 (Robot), the pistons name 2 (Rig), and only command 3 sets WaitForResult.
Manager.Insert_test_commands_table_to_list(Table("TestID,CommandID,CommandFunctionID,CommandName,APIMessageID,APIMessageType,WaitForResult,CommandParameters,UserMessage,PassNextCommand,FailNextCommand,OkButtonText,TestDeviceID,MaxCommunicationRetry",
    new object[] { 100, 1, 1, "Place the robot", 0, 0, false, "", "Place the robot on the rig", 2, "-1", "Ok", 1, 1 },
    new object[] { 100, 2, 3, "Battery", 2, 0, false, "", "", 3, "-1", "Ok", 1, 1 },
    new object[] { 100, 3, 3, "Lift sensor BIT", 3, 3, true, "", "", 4, "-1", "Ok", 1, 1 },
    new object[] { 100, 4, 3, "Open the pistons", 1, 2, false, "0,1:1,1", "", -1, "-1", "Ok", 2, 1 }));
Manager.Insert_test_command_param_table_to_list(Table("TestCommandParamsID,TestID,CommandID,LoopID,ParamIndex,ParamName,MinExpectedValue,MaxExpectedValue,AnalizeFunction,SamplingTime,SamplingNumber,SamplingDelay,SamplingTimeout,RequiredValueMin,RequiredValueMax,ExpectedValues",
    new object[] { 1, 100, 1, 1, 0, "Answer", null, null, 0, 0, 1, 0, 1000, null, null, "" },
    new object[] { 2, 100, 2, 1, 69, "battery_voltage", 20000, 30000, 0, 0, 1, 0, 1000, null, null, "" },
    new object[] { 3, 100, 3, 1, 0, "BIT result", null, null, 0, 0, 1, 0, 5000, null, null, "" },
    new object[] { 4, 100, 4, 1, 0, "Rig", null, null, 0, 0, 1, 0, 1000, null, null, "" }));
// The literal 100L makes this table's TestID column Int64, where the other tables get Int32.
Manager.Insert_bit_table_to_list(Table("TestID,RobotType,RobotConfiguration,BITID,BITType,TestName,InputParameters,OutputParameters,ErrorMessages,UserMessages,SoftwareReleaseID,SoftwareTestID,MainboardID,APIVersionID",
    new object[] { 100L, 4, "1", 3, 1, "Lift sensor", "[]", "[\"lift\",\"reference\"]", "[]", "[{\"Message_id\":7,\"Message\":\"Lift the robot\",\"OK_button_text\":1,\"Show_message\":true}]", 0, 0, 0, 0 }));

// .Result blocks the main thread until the test task completes, and the events it raises meanwhile
// still reach the handler.
TestState state = Testing.Start_test(GlobalVariables.Test_list.Find(test => test.Test_id == 100)).Result;
Console.WriteLine("Test ended: " + state);

Console.WriteLine("Stop the robot stand-in to see the robot lost.");
// Returns 0 whether robot_lost was set or the ten minutes ran out.
robot_lost.WaitOne(TimeSpan.FromMinutes(10));
return 0;
