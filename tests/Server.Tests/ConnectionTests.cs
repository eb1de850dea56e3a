/*
 * Checks, against the robot run by the shared RobotFixture, what the server read when it first
 * connected, and that a robot which stops answering is dropped and then found again, even after a
 * robot of another family was connected in between. A second class reaches Manager's private
 * validity check by reflection and traces how a background state's retry budget is spent and
 * refilled. The tests change static Manager state, so the connection test puts a default StandIn
 * back on the fixture before it ends, leaving an RK robot connected for the next test in the
 * collection.
 */
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Server.Events;
using Server.Properties;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    [Collection("Robot")]
    public class ConnectionTests
    {
        private readonly RobotFixture fixture;

        public ConnectionTests(RobotFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void The_start_finds_the_robot_and_reads_it()
        {
            // Start_events holds what was published while the fixture started; the first
            // connected-robot change is the one that found the robot.
            ConnectedRobotChangeEvent change = fixture.Start_events.Of<ConnectedRobotChangeEvent>().First();
            Assert.Equal(RobotType.RK_robot, change.Robot_type);
            Assert.Equal(ConnectionType.Usb, change.Communication_type);

            Assert.Equal("RK2024000123", Manager.Robot_info.Robot_serial_number);
            Assert.Equal("MB0099887", Manager.Robot_info.Mainboard_serial_number);
            Assert.Equal("MB-REV-C", Manager.Robot_info.Mainboard_version_name);
            Assert.True(Manager.Robot_info.Robot_configuration_recived);
            Assert.Equal(1, fixture.Start_events.Of<RobotConfigurationEvent>().First().Robot_configuration);

            // First with All_params_returned picks the response flagged as complete, the one
            // holding all four values checked below.
            EepromParametersResponseEvent settings = fixture.Start_events.Of<EepromParametersResponseEvent>().First(e => e.All_params_returned == true);
            Assert.Equal(new long[] { 40, 1, 1, 0 }, settings.Eeprom_param_values.Select(parameter => parameter.Parameter_value));
            Assert.Equal("COM7", Settings.Default.Last_used_com_ports[0]);
            Assert.True(Manager.Ble_dongle_driver_install);
        }

        [Fact]
        public void A_silent_robot_is_lost_and_found_again_after_one_of_another_family()
        {
            // An earlier test may have left the robot disconnected, so the test waits until it is
            // back before cutting it off.
            RobotFixture.Wait_for_robot();
            using EventLog log = new EventLog();
            // The log is opened before the robot goes away so the loss is recorded; disposing the
            // StandIn leaves the port without replies.
            fixture.Stand_in.Dispose();

            // No reply comes; one for another message does not count.
            RobotAPI robot = Manager.Robot_api;
            // Send_api_message waits up to 1000 ms for an answer, so it runs on a task while the
            // test feeds a packet; the 200 ms sleep lets the request go out first.
            Task<bool> configuration = Task.Run(() => robot.Send_api_message((int)RkAPI.ApiMessageId.Robot_configuration, null, true, 1000));
            Thread.Sleep(200);
            // Long_packet builds a 10-byte acknowledge whose data byte names the message after
            // Robot_configuration, so it does not answer the pending request.
            robot.Analyze_incoming_packet(EventLog.Long_packet((byte)RkAPI.ApiMessageId.Acknowledge, (byte)RkAPI.ApiMessageId.Robot_configuration + 1));
            Assert.False(configuration.Result);

            StandIn.Wait_for(() => log.Of<ConnectedRobotChangeEvent>().Any(), "the robot lost", 20000);
            // Exactly one change event, to RobotType.None: the loss is announced once, together
            // with one EEPROM event flagged Get_settings_init.
            Assert.Equal(RobotType.None, log.Of<ConnectedRobotChangeEvent>().Single().Robot_type);
            Assert.False(Manager.Robot_info.Is_connected);
            Assert.True(log.Of<EepromParametersResponseEvent>().Single().Get_settings_init);

            // A robot of another family first; the probe still reads the RK robot after it.
            fixture.Stand_in = new StandIn("--robot-type 1");
            StandIn.Wait_for(() => log.Of<ConnectedRobotChangeEvent>().Last().Robot_type == RobotType.RS_robot, "the RS robot found", 20000);
            fixture.Stand_in.Dispose();
            // After the RS robot a default StandIn replaces it and stays on the fixture, so later
            // tests find the RK robot connected.
            fixture.Stand_in = new StandIn();
            StandIn.Wait_for(() => log.Of<ConnectedRobotChangeEvent>().Last().Robot_type == RobotType.RK_robot, "the robot found again", 20000);
            Assert.True(Manager.Robot_info.Is_connected);
        }
    }

    public class BackgroundStateTests
    {
        [Fact]
        public void A_state_is_granted_until_its_retry_budget_runs_out()
        {
            // The check is private and static, so it is looked up by reflection and invoked with a
            // null target.
            MethodInfo is_vaild = typeof(Manager).GetMethod("Backgrownd_thread_state_is_vaild", BindingFlags.NonPublic | BindingFlags.Static);
            bool Is_vaild(BackgroundThreadState state) => (bool)is_vaild.Invoke(null, new object[] { state });
            // Is_connected is shared static state the robot tests rely on, so it is saved here and
            // restored at the end.
            bool was_connected = Manager.Robot_info.Is_connected;
            Manager.Robot_info.Is_connected = true;
            Manager.Robot_get_setting_enable = true;
            Manager.Background_thread_state = BackgroundThreadState.Finish;

            // A new state loads a budget of 10; each repeat costs one; at 0 it is refused once.
            int grants = 0;
            // Trace: the first call sees a change from Finish, is granted and loads 10; the next
            // ten calls repeat Get_settings and each spends one, reaching 0; the twelfth call is
            // refused, so grants ends at 11.
            while (Is_vaild(BackgroundThreadState.Get_settings))
            {
                Manager.Background_thread_state = BackgroundThreadState.Get_settings;
                grants++;
            }
            Assert.Equal(11, grants);
            Assert.Equal(10, Manager.Backgrownd_thread_state_max_retry);

            // With Robot_get_setting_enable off, Get_settings is refused outright, while a switch
            // to Finish is granted and the budget reads 20.
            Manager.Robot_get_setting_enable = false;
            Assert.False(Is_vaild(BackgroundThreadState.Get_settings));
            Assert.True(Is_vaild(BackgroundThreadState.Finish));
            Assert.Equal(20, Manager.Backgrownd_thread_state_max_retry);
            Manager.Robot_info.Is_connected = was_connected;
        }
    }
}
