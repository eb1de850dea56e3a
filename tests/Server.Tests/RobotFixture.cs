using System;
using System.Threading;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    // The server as its client program runs it: started once, with the robot stand-in on COM7,
    // for every test that talks to the robot.
    public sealed class RobotFixture : IDisposable
    {
        public StandIn Stand_in;
        // What the server published from its start on.
        public readonly EventLog Start_events = new EventLog();

        public RobotFixture()
        {
            Stand_in = new StandIn();
            Environment.SetEnvironmentVariable("WMI_STANDIN_DEVICES", "Win32_PnPEntity:Caption=STMicroelectronics Virtual COM Port (COM7)");
            // The dongle driver as an earlier run saved it installed.
            Server.Properties.Settings.Default.Ble_dongle_driver_install = true;
            Manager.Start();
            // The SQL server the background thread looks for is on this machine, and not there.
            Manager.Sql_server_dns_list = new System.Collections.Generic.List<SqlParamType> { new SqlParamType("127.0.0.1", "No server", "user", "password", ",1", SQL_SERVER_GENERAL) };
            Manager.Client_up(ClientType.Robotools, "Server tests", "1.0", 1);
            Manager.Ftp_server_dns_list.Clear();
            Wait_for_robot();
        }

        public static void Wait_for_robot()
        {
            StandIn.Wait_for(() => Manager.Robot_info.Is_connected && Received_all_robot_settings, "the robot and its settings", 20000);
        }

        public void Dispose()
        {
            // The server pauses after its round, as before the client was up.
            Manager.Client_up_pause_event.Reset();
            Thread.Sleep(1000);
            Stand_in.Dispose();
            Start_events.Dispose();
        }
    }

    [CollectionDefinition("Robot")]
    public class RobotCollection : ICollectionFixture<RobotFixture>
    {
    }
}
