// The message that a generated visualisation instance logs to its host (LogMessage, LoggedMessage).
namespace PELTELOR.ElreVia.VisuGenerated
{
    public delegate void LogMessageEventHandler(object sender, LogMessageEventArgs e);

    public class LogMessageEventArgs : System.EventArgs
    {
        public LogMessageEventArgs(int classId, int errorId, int infoId, string message)
        {
            ClassId = classId;
            ErrorId = errorId;
            InfoId = infoId;
            Message = message;
        }

        public int ClassId { get; }
        public int ErrorId { get; }
        public int InfoId { get; }
        public string Message { get; }
    }
}
