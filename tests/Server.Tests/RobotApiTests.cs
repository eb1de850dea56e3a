/*
 * Checks RkAPI against the robot shared through RobotFixture. Each test first waits until the
 * robot is connected and its settings have been received. It then sends API messages through
 * Manager.Robot_api and reads the decoded parameters back from Response_info. The first test
 * checks configuration, telemetry and A2d values, and checks that an A2d packet with a count of 0,
 * passed straight to Analyze_incoming_packet, leaves the readings as they were. The second test
 * counts lines printed by the StandIn process to show that a BIT started before a reconnect is not
 * polled again.
 */
using System;
using System.Linq;
using System.Threading;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    /// <summary>
    /// Puts this class in the Robot collection, so it shares the one RobotFixture and xUnit does
    /// not run its tests in parallel with the collection's other tests.
    /// </summary>
    [Collection("Robot")]
    public class RobotApiTests
    {
        private readonly RobotFixture fixture;

        public RobotApiTests(RobotFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Indexes Response_info by the message id cast to int and returns the parameter at that
        /// index, so it reads whatever the last response of that message left there.
        /// </summary>
        private static long Value(RkAPI robot, RkAPI.ApiMessageId message_id, int index)
        {
            return robot.Response_info[(int)message_id].api_parameters[index].parameter;
        }

        [Fact]
        public void RkApi_reads_configuration_telemetry_and_a2d_from_the_robot()
        {
            RobotFixture.Wait_for_robot();
            RkAPI robot = (RkAPI)Manager.Robot_api;

            Assert.True(robot.Send_api_message((int)RkAPI.ApiMessageId.Robot_configuration, null, true, 2000));
            Assert.Equal(RobotType.RK_robot, (RobotType)Value(robot, RkAPI.ApiMessageId.Robot_configuration, 0));
            Assert.Equal(1234, Manager.Robot_info.Software_release_id);
            Assert.Equal(300, Manager.Robot_info.Monitor_release_id);
            Assert.Equal(7, Manager.Robot_info.Model_id);
            Assert.Equal(12, Manager.Robot_info.BLE_software_id);

            // Widths up to the next field: two bytes signed, one byte unsigned.
            Assert.True(robot.Send_api_message((int)RkAPI.ApiMessageId.Telemetry, null, true, 2000));
            Assert.Equal(25123, Value(robot, RkAPI.ApiMessageId.Telemetry, (int)RkAPI.TelemetryIndex.battery_voltage));
            Assert.Equal(-850, Value(robot, RkAPI.ApiMessageId.Telemetry, (int)RkAPI.TelemetryIndex.battery_current));
            Assert.Equal(36, Value(robot, RkAPI.ApiMessageId.Telemetry, Manager.Get_index_of_enum_value("TelemetryIndex", "mainboard_temperature")));

            Assert.True(robot.Send_api_message((int)RkAPI.ApiMessageId.A2d, null, true, 2000));
            long[] readings = Enumerable.Range(0, 5).Select(index => Value(robot, RkAPI.ApiMessageId.A2d, index)).ToArray();
            Assert.Equal(new long[] { 3120, 2800, 150, 160, 900 }, readings);

            // A count of 0 changes no reading.
            robot.Analyze_incoming_packet(EventLog.Long_packet((byte)RkAPI.ApiMessageId.A2d, 0));
            Assert.Equal(3120, Value(robot, RkAPI.ApiMessageId.A2d, 0));
        }

        [Fact]
        public void A_running_bit_is_not_polled_after_the_robot_is_connected_again()
        {
            RobotFixture.Wait_for_robot();
            RkAPI robot = (RkAPI)Manager.Robot_api;
            // Counts the StandIn lines that contain this exact text; comparing the count before
            // and after isolates any poll made during this test.
            Func<int> polls = () => fixture.Stand_in.Lines.Count(line => line.Contains("robot <- 3 ind 1 255"));
            int polls_before = polls();

            // BIT 1 ends 0.3 s after it starts; the robot is connected again while it runs.
            Assert.True(robot.Send_api_message((int)RkAPI.ApiMessageId.Bit, null, true, 2000, 1, 0));
            RkAPI.Instance(robot.Connection_type, robot.Communication_device.Port_name);

            // The result is asked for again 5 s after the BIT started, if at all.
            Thread.Sleep(6000);
            // Equal counts mean no such line was printed during the 6 s sleep, which spans the 5 s
            // point at which the result would be asked for.
            Assert.Equal(polls_before, polls());
        }
    }
}
