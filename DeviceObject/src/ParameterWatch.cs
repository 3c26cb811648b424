using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The online value of a parameter while the active application of the device's project is
    /// logged in: the value, when the watch is made (monitoring starts at the login), of the parameter that the description
    /// names as its online source (else of the parameter itself), as a .NET value of the parameter's
    /// IEC type. Without a login the state is NOT_AVAILABLE.
    /// </summary>
    internal class ParameterWatch : IOnlineVarRef2
    {
        internal ParameterWatch(Parameter parameter, Parameter source, DeviceObject device)
        {
            IMetaObject meta = device.MetaObject;
            IProject project = meta == null ? null : SystemInstances.Engine.Projects.GetProjectByHandle(meta.ProjectHandle);
            IOnlineApplication application = project == null ? null : SystemInstances.OnlineMgr?.GetApplication(project.ActiveApplication);
            if (application == null || !application.IsLoggedIn || source == null)
                return;
            Value = ToValue(source.Value, parameter.BaseType);
            State = VarRefState.OK;
        }

        public event OnlineVarRefEventHandler Changed;

        public VarRefState State { get; private set; } = VarRefState.NOT_AVAILABLE;

        public object Value { get; private set; }

        public byte[] RawValue => Value == null ? new byte[0] : System.Text.Encoding.UTF8.GetBytes(Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture));

        public object Tag { get; set; }

        /// <summary>A device parameter is no expression of the language.</summary>
        public PELTELOR.ElreVia.Core.LanguageModel.IExpression Expression => null;

        /// <summary>Device parameters are not forced.</summary>
        public bool Forced => false;

        /// <summary>Parameters are written through the device's parameter set, not through their watch.</summary>
        public object PreparedValue { get; set; }

        /// <summary>The value is read once, when the watch is made: there is nothing to suspend.</summary>
        public void SuspendMonitoring()
        {
        }

        public void ResumeMonitoring()
        {
        }

        public void Release()
        {
            State = VarRefState.NOT_AVAILABLE;
            Value = null;
            Changed = null;
        }

        private static object ToValue(string stValue, string stType)
        {
            IConverterFromIEC converter = SystemInstances.LanguageModelMgr.GetConverterFromIEC();
            switch (stType.ToUpperInvariant())
            {
                case "BOOL": return converter.GetBoolean(stValue);
                case "REAL": return float.Parse(stValue, System.Globalization.CultureInfo.InvariantCulture);
                case "LREAL": return double.Parse(stValue, System.Globalization.CultureInfo.InvariantCulture);
            }
            Type type = IntegerType(stType);
            if (type == null)
                return stValue;
            object value = null;
            TypeClass typeClass = TypeClass.TYPE_ANY;
            converter.GetInteger(stValue, ref value, ref typeClass);
            return Convert.ChangeType(value, type);
        }

        private static Type IntegerType(string stType)
        {
            switch (stType.ToUpperInvariant())
            {
                case "SINT": return typeof(sbyte);
                case "USINT": case "BYTE": return typeof(byte);
                case "INT": return typeof(short);
                case "UINT": case "WORD": return typeof(ushort);
                case "DINT": return typeof(int);
                case "UDINT": case "DWORD": return typeof(uint);
                case "LINT": return typeof(long);
                case "ULINT": case "LWORD": return typeof(ulong);
                default: return null;
            }
        }
    }
}
