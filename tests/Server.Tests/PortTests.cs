/*
 * Checks the port classes that carry the robot's bytes: Usb finding serial ports in the device
 * list given by an environment variable, BLE scanning names through the dongle of the fixture's
 * StandIn and passing a robot's reply to its owner, and ComPort framing raw bytes from a
 * pseudo-terminal into whole packets. A Recorder subclass of DeviceTypeAPI is set as each port's
 * Owner and keeps every packet handed to it, so the tests can check what got through.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using Server.Events;
using Xunit;

namespace Server.Tests
{
    [Collection("Robot")]
    public class PortTests
    {
        private readonly RobotFixture fixture;

        public PortTests(RobotFixture fixture)
        {
            this.fixture = fixture;
        }

        // Keeps each packet its port hands over.
        private class Recorder : DeviceTypeAPI
        {
            /// <summary>
            /// Locked because the port may add packets from a thread other than the test's.
            /// </summary>
            public readonly List<byte[]> Packets = new List<byte[]>();

            public override void Analyze_incoming_packet(byte[] packet)
            {
                lock (Packets) Packets.Add(packet);
            }
        }

        [Fact]
        public void Usb_lists_the_stmicro_ports_and_announces_them()
        {
            using EventLog log = new EventLog();
            // The variable lists the entries the Usb class reads: two serial port entries, only
            // one matching the virtual COM port caption, and a signed driver entry.
            Environment.SetEnvironmentVariable("WMI_STANDIN_DEVICES",
                "Win32_PnPEntity:Caption=Other Serial Port (COM3);Win32_PnPEntity:Caption=STMicroelectronics Virtual COM Port (COM7);Win32_PnPSignedDriver:DeviceName=CSR8510 A10");

            Usb usb = new Usb(new AutoResetEvent(false));

            // Only the matching entry's port is kept, and the same list is published in one
            // ServerSettingEvent.
            Assert.Equal(new[] { "COM7" }, usb.Ports_name);
            Assert.Equal(new[] { "COM7" }, log.Of<ServerSettingEvent>().Single().Server_com_ports);
        }

        [Fact]
        public void Ble_scans_the_dongle_and_connects_a_robot()
        {
            StandIn stand_in = fixture.Stand_in;
            Recorder robot = new Recorder();
            // The fixed BLE port is the dongle the StandIn answers on; the Recorder receives the
            // robot's packets.
            BLE ble = new BLE(new AutoResetEvent(false)) { Port_name = BLE.BLE_FIXED_COMPORT, Owner = robot };

            // The names come one at a time; "RK??bad" and "RK_1" are dropped, the repeat too.
            Assert.Equal(new[] { "RK_Mower_0042", "RK_Mower_0077" }, ble.Scan());

            // Connect by name, then send a 9-byte packet with message id 15 and no data; byte 5 of
            // the reply is its message id, per the Long_packet layout.
            ble.Connect("RK_Mower_0042");
            ble.Write(EventLog.Long_packet(15), 0, 9);
            StandIn.Wait_for(() => robot.Packets.Count > 0, "the robot configuration");
            Assert.Equal(15, robot.Packets[0][5]);

            ble.Disconnect();
            // Disconnect sends $DISCONNECT to the dongle and Terminate closes it; both show in the
            // lines the StandIn printed.
            ble.Terminate();
            StandIn.Wait_for(() => stand_in.Lines.Any(line => line.Contains("dongle terminated")), "the dongle's terminate");
            Assert.Contains(stand_in.Lines, line => line.EndsWith("dongle <- $DISCONNECT"));
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int openpty(out int master, out int slave, IntPtr name, IntPtr termios, IntPtr winsize);

        [DllImport("libc")]
        private static extern IntPtr ttyname(int fd);

        [Fact]
        public void Incoming_bytes_are_framed_into_whole_packets()
        {
            // openpty gives a pseudo-terminal pair: the master end plays the robot, and the
            // slave's device path from ttyname is what ComPort opens.
            Assert.Equal(0, openpty(out int master, out int slave, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero));
            using FileStream robot_side = new FileStream(new SafeFileHandle((IntPtr)master, true), FileAccess.ReadWrite);
            Recorder owner = new Recorder();
            AutoResetEvent incoming = new AutoResetEvent(false);
            ComPort port = new ComPort(incoming) { Owner = owner };
            port.Connect(Marshal.PtrToStringAnsi(ttyname(slave)));
            Assert.True(port.Is_open());

            byte[] first = EventLog.Long_packet(4, 15);
            byte[] bad = EventLog.Long_packet(4, 16);
            // Raising the last byte breaks the checksum, which Long_packet makes the low byte of
            // the sum of all other bytes.
            bad[^1]++;
            // Noise, a packet split over two writes, a bad checksum, then a good packet.
            robot_side.Write(new byte[] { 0x55, 0xAA, 0x37 });
            robot_side.Write(first, 0, 5);
            robot_side.Flush();
            // Only five bytes of the first packet have arrived, so nothing may be delivered yet.
            Thread.Sleep(200);
            Assert.Empty(owner.Packets);
            robot_side.Write(first, 5, first.Length - 5);
            robot_side.Write(bad);
            robot_side.Write(EventLog.Long_packet(4, 17));
            robot_side.Flush();

            StandIn.Wait_for(() => owner.Packets.Count >= 2, "two packets");
            Thread.Sleep(200);
            // Byte 8 is the first data byte: 15 and 17 arrive, 16 with the bad checksum is
            // dropped, and the extra sleep shows no late third packet.
            Assert.Equal(new byte[] { 15, 17 }, owner.Packets.Select(packet => packet[8]));
            // The AutoResetEvent passed to ComPort was signalled for the incoming data.
            Assert.True(incoming.WaitOne(0));
            port.Close();
        }
    }
}
