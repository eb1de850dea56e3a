using System;
using System.Threading;
using Server;
using Server.API;
using Server.Events;
using static Server.GlobalVariables;

// The client program's part: it listens to the server's events, starts the server, says it is up,
// and prints what the server reads from the robot until the robot is gone.
ManualResetEvent robot_connected = new ManualResetEvent(false);
ManualResetEvent robot_lost = new ManualResetEvent(false);

PublisherAPI.Server_event += (sender, e) =>
{
    switch (e)
    {
        case ConnectedRobotChangeEvent change:
            Console.WriteLine("Robot " + change.Robot_type + " over " + change.Communication_type);
            (change.Robot_type == RobotType.None ? robot_lost : robot_connected).Set();
            break;
        case RobotConfigurationEvent configuration:
            Console.WriteLine("Configuration " + configuration.Robot_configuration + ", software " + Manager.Robot_info.Software_release_id + "." + Manager.Robot_info.Software_test_id + ", model " + Manager.Robot_info.Model_id);
            break;
        case EepromParametersResponseEvent settings when settings.All_params_returned == true:
            foreach (APIEepromParameterType parameter in settings.Eeprom_param_values)
                Console.WriteLine("Setting " + parameter.Parameter_name + " = " + parameter.Parameter_value);
            break;
        case UserNotificationEvent notification:
            Console.WriteLine("Notification: " + notification.Notification_message + notification.Robot_message + notification.Robot_system_failure + notification.Robot_stop_reson + (notification.Clear ? "(clear)" : ""));
            break;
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

if (!robot_connected.WaitOne(TimeSpan.FromSeconds(30)))
{
    Console.WriteLine("No robot found.");
    return 1;
}
Console.WriteLine("Robot serial number " + Manager.Robot_info.Robot_serial_number + ", mainboard " + Manager.Robot_info.Mainboard_serial_number + " (" + Manager.Robot_info.Mainboard_version_name + ")");

Console.WriteLine("Stop the robot stand-in to see the robot lost.");
robot_lost.WaitOne(TimeSpan.FromMinutes(10));
return 0;
