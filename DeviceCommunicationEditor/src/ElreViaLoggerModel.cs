namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// The IDE's own log on the log page (its "ElreVia logging" option). The page offers it only
    /// where the platform has a logging service (APEnvironment.LoggingOrNull); the platform
    /// stand-in has none, so it holds no entries.
    /// </summary>
    internal class ElreViaLoggerModel : AbstractLoggerModel
    {
        internal ElreViaLoggerModel(DeviceCommunicationEditor comEditor)
        {
        }

        protected override string LoggerName => "ElreVia";

        public override void StartLogger()
        {
        }

        public override void StopLogger()
        {
        }

        public override void Timer()
        {
        }
    }
}
