namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    public static class ApplicationTypeExtensions
    {
        /// <summary>The text of the transport type that the connection dialog shows and compares.</summary>
        public static string GetDisplayString(this ApplicationType type)
        {
            switch (type)
            {
                case ApplicationType.EXCLUSIVEOWNER: return Strings.TransportTypeExclusiveOwner;
                case ApplicationType.LISTENONLY: return Strings.TransportTypeListenOnly;
                case ApplicationType.INPUTONLY: return Strings.TransportTypeInputOnly;
                default: return Strings.TransportTypeRedundantOwner;
            }
        }
    }
}
