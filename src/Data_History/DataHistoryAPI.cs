namespace Server.Data_History
{
    // Only RobotHistoryEvent names this type, as the carrier of a robot's history.
    public class DataHistoryAPI
    {
    }
}
