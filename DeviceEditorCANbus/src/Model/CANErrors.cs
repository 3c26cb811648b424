using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// An error that the check of a CAN network finds. Its text is the format string of its type
    /// (Strings.resx, "CANError_" + type) filled with its arguments; the language model carries it
    /// as an error pragma, so that the application does not build with a faulty network.
    /// </summary>
    public class CANErrors
    {
        public enum CANErrorType
        {
            DOUBLE_NODEID,
            BAUDRATE,
            DCF_BAUDRATE,
            HEARTBEAT_CONSUMING,
            MULTIPLE_SYNC_PRODUCER,
            REDUNDANCY_NO_HEARTBEAT,
            SELFREFERENCING_HEARTBEAT_CONSUMER,
            AUTO_SOLVE_INFO
        }

        readonly string _key;
        protected readonly string[] _args;

        public CANErrors(CANErrorType type, Guid objectGuid, string[] args)
            : this("CANError_" + type, objectGuid, args)
        {
            ErrorType = type;
        }

        protected CANErrors(string key, Guid objectGuid, string[] args)
        {
            _key = key;
            ObjectGuid = objectGuid;
            _args = args ?? new string[0];
        }

        public CANErrorType ErrorType { get; private set; }

        /// <summary>The arguments of the text (a caller may extend one, as the list of SYNC producers).</summary>
        public string[] Params
        {
            get { return _args; }
        }

        public Guid ObjectGuid { get; private set; }

        public virtual Severity Severity
        {
            get { return ErrorType == CANErrorType.AUTO_SOLVE_INFO ? Severity.Information : Severity.Error; }
        }

        public virtual string Text
        {
            get { return string.Format(Strings.ResourceManager.GetString(_key), _args); }
        }

        public string LanguageModel
        {
            get { return Severity == Severity.Error ? "{error '" + Text.Replace("'", "$'") + "'}\n" : string.Empty; }
        }
    }

    /// <summary>A time of the network that does not fit the bus cycle, or a heartbeat consumer faster than its producer.</summary>
    public class TimingError : CANErrors
    {
        public enum TimingErrorType
        {
            SYNC_TIME,
            HEARTBEAT,
            REDUNDANCY,
            TIME,
            NODEGUARDING,
            CONSUMING
        }

        public TimingError(TimingErrorType type, Guid objectGuid, string[] args)
            : base("TimingError_" + type, objectGuid, args)
        {
            TimingType = type;
        }

        public TimingErrorType TimingType { get; private set; }

        public override Severity Severity
        {
            get { return Severity.Error; }
        }
    }

    /// <summary>A PDO COB-ID that is not valid, or one that several PDOs of the network send or receive.</summary>
    public class PDOCOBIDError : CANErrors
    {
        public enum PDOCOBIDErrorType
        {
            INVALID_COBID,
            DUPLICATE_COBID
        }

        public List<PDO> lAffectedPDOs = new List<PDO>();

        public PDOCOBIDError(PDOCOBIDErrorType type, Guid objectGuid)
            : base("PDOCOBIDError_" + type, objectGuid, null)
        {
            PDOErrorType = type;
        }

        public PDOCOBIDErrorType PDOErrorType { get; private set; }

        public override Severity Severity
        {
            get { return Severity.Error; }
        }

        /// <summary>{0}: the COB-ID, {1}: the PDOs as "device: 16#index".</summary>
        public override string Text
        {
            get
            {
                uint cobId = lAffectedPDOs.Count > 0 ? lAffectedPDOs[0].pdodata.uiCobID & 0xBFFFFFFF : 0;
                string pdos = string.Join(", ", lAffectedPDOs.Select(pdo => string.Format("{0}: 16#{1:X}", pdo.stDeviceName, pdo.uiPDOIndex)));
                return string.Format(Strings.ResourceManager.GetString("PDOCOBIDError_" + PDOErrorType), "16#" + cobId.ToString("X"), pdos);
            }
        }
    }
}
