// Stand-in for the IDE platform: a watched variable of a controller (its online value).
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineVarRef
    {
        event OnlineVarRefEventHandler Changed;

        VarRefState State { get; }

        /// <summary>The watched expression; null when the watch is of no expression (a device parameter).</summary>
        LanguageModel.IExpression Expression { get; }

        /// <summary>Whether the controller holds the variable at a forced value.</summary>
        bool Forced { get; }

        /// <summary>The value read last, as a .NET value of the variable's type; null unless State is OK.</summary>
        object Value { get; }

        /// <summary>The value as the controller gave it; empty while none was read.</summary>
        byte[] RawValue { get; }

        /// <summary>The value to write with the next write of the device; null: none.</summary>
        object PreparedValue { get; set; }

        /// <summary>Stops reading the value until ResumeMonitoring.</summary>
        void SuspendMonitoring();

        void ResumeMonitoring();

        /// <summary>Ends the watch.</summary>
        void Release();
    }
}
