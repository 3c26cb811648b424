namespace PELTELOR.ElreVia.ProfinetIO.PNStructures
{
    /// <summary>An entry of a channel diagnosis: its channel error type.</summary>
    internal class ChannelDiagnosisData
    {
        internal ushort channelErrorType;
    }

    /// <summary>An entry of an extended channel diagnosis: the error type, its extended error type and added value.</summary>
    internal class ExtChannelDiagnosisData : ChannelDiagnosisData
    {
        internal ushort extChannelErrorType;
        internal uint extChannelAddValue;
    }

    /// <summary>An entry of a qualified channel diagnosis: an extended one with its qualifier.</summary>
    internal class QualifiedChannelDiagnosisData : ExtChannelDiagnosisData
    {
        internal uint qualifiedChannelQualifier;
    }
}
