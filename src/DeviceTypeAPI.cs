using static Server.GlobalVariables;

namespace Server
{
    // The base of every device the server talks to: the robot and the test rig.
    public class DeviceTypeAPI
    {
        public ConnectionType Connection_type;
        public DeviceType Device_type;

        // Each whole packet that comes in on the device's port.
        public virtual void Analyze_incoming_packet(byte[] packet)
        {
        }
    }
}
