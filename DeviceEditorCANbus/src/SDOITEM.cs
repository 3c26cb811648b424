/*
 * Holds one SDO item's settings as public fields and derives typed views from two of them. The
 * data type is kept only as a name string: eDataType parses it into a TypeClass, and assigning
 * eDataType rewrites the name and, for scalar types, uiSize. IsSignedType is computed from
 * eDataType, so it follows every change to sDataType. The access rights enum drives sAccessType,
 * bReadOnly and bIsWritable, none of which are stored.
 */
using System;
using PELTELOR.ElreVia.EdsFiles;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    public class SDOITEM
    {
        /// <summary>
        /// Starts every string except sGroupName as empty and grants read-write access. An empty
        /// sDataType reads back as TypeClass.NONE, and the default access makes a new item
        /// writable.
        /// </summary>
        public SDOITEM()
        {
            uiLine = 0;
            uiIndex = 0;
            usSubIndex = 0;
            uiSize = 0;
            sName = "";
            sDataType = "";
            sValue = "";
            sDefault = "";
            sComment = "";
            bAbortWhenError = false;
            bJumpLineWhenError = false;
            uiJumpLine = 0;
            eAccessRights = AccessType.AttrReadWrite;
            uiStartBit = 0;
            uiEndBit = 0;
            bIsMappable = false;
            module = null;
            bSendBeforeConfig = false;
        }

        public uint uiLine;
        public uint uiIndex;
        public ushort usSubIndex;
        /// <summary>
        /// When eDataType is assigned, uiSize is written as a bit count: BIT gives 1, INT gives 16
        /// and TIME_OF_DAY gives 48. Assigning sDataType directly leaves uiSize as it was.
        /// </summary>
        public uint uiSize;
        public string sName;
        /// <summary>
        /// The constructor does not set this field, so it stays null until a caller assigns it.
        /// </summary>
        public string sGroupName;

        private string _sDataType;
        public string sDataType
        {
            get { return _sDataType; }
            set { _sDataType = value; }
        }

        /// <summary>
        /// The getter matches the stored name case-insensitively, so "dint" and "DINT" both read as
        /// TypeClass.DINT. Both accessors call ToUpperInvariant on the stored string, so sDataType
        /// must not be null when this property is read.
        /// </summary>
        public TypeClass eDataType
        {
            get
            {
                switch (_sDataType.ToUpperInvariant())
                {
                    case "BIT": return TypeClass.BOOL;
                    case "SINT": return TypeClass.SINT;
                    case "INT": return TypeClass.INT;
                    case "DINT": return TypeClass.DINT;
                    case "USINT": return TypeClass.USINT;
                    case "UINT": return TypeClass.UINT;
                    case "UDINT": return TypeClass.UDINT;
                    case "REAL": return TypeClass.REAL;
                    case "LREAL": return TypeClass.LREAL;
                    case "LINT": return TypeClass.LINT;
                    case "LWORD": return TypeClass.LWORD;
                    case "TIME_OF_DAY": return TypeClass.TOD;
                    default:
                        // Array names carry more text after the keyword, so they are matched by
                        // prefix. For example "Array[0..3] of INT" reads as TypeClass.Array, while
                        // a name such as "WORD" falls through to NONE.
                        if (_sDataType.ToUpperInvariant().StartsWith("ARRAY"))
                            return TypeClass.Array;
                        break;
                }
                return TypeClass.NONE;
            }
            set
            {
                // Assigning INT stores "INT" with uiSize 16, and reading it back gives INT again.
                // Each listed scalar type round-trips this way.
                TypeClass type = value;
                // NONE and any unlisted value leave both the name and uiSize unchanged.
                switch (type)
                {
                    case TypeClass.BOOL:
                        this._sDataType = "BIT";
                        uiSize = 1;
                        break;
                    case TypeClass.SINT:
                        this._sDataType = "SINT";
                        uiSize = 8;
                        break;
                    case TypeClass.INT:
                        this._sDataType = "INT";
                        uiSize = 16;
                        break;
                    case TypeClass.DINT:
                        this._sDataType = "DINT";
                        uiSize = 32;
                        break;
                    case TypeClass.USINT:
                        this._sDataType = "USINT";
                        uiSize = 8;
                        break;
                    case TypeClass.UINT:
                        this._sDataType = "UINT";
                        uiSize = 16;
                        break;
                    case TypeClass.UDINT:
                        this._sDataType = "UDINT";
                        uiSize = 32;
                        break;
                    case TypeClass.REAL:
                        this._sDataType = "REAL";
                        uiSize = 32;
                        break;
                    case TypeClass.LREAL:
                        this._sDataType = "LREAL";
                        uiSize = 64;
                        break;
                    case TypeClass.LINT:
                        this._sDataType = "LINT";
                        uiSize = 64;
                        break;
                    case TypeClass.LWORD:
                        this._sDataType = "LWORD";
                        uiSize = 64;
                        break;
                    case TypeClass.TOD:
                        this._sDataType = "TIME_OF_DAY";
                        uiSize = 48;
                        break;
                    // Only the bare keyword is stored, which replaces any fuller array name
                    // already held. uiSize keeps whatever value it had before.
                    case TypeClass.Array:
                        this._sDataType = "ARRAY";
                        break;
                }
            }
        }

        /// <summary>
        /// Only SINT, INT, DINT and LINT count as signed. REAL, LREAL, BIT, arrays and NONE all
        /// return false.
        /// </summary>
        public bool IsSignedType
        {
            get
            {
                if (eDataType == TypeClass.SINT
                    || eDataType == TypeClass.INT
                    || eDataType == TypeClass.DINT
                    || eDataType == TypeClass.LINT)
                    return true;
                else
                    return false;
            }
        }

        public string sValue;
        public string sDefault;
        public string sComment;
        public bool bAbortWhenError;
        public bool bJumpLineWhenError;
        public uint uiJumpLine;
        public uint uiStartBit;
        public uint uiEndBit;
        public bool bIsMappable;
        public bool bSendBeforeConfig;
        public RemoteModules module;

        public AccessType eAccessRights;
        public string sAccessType
        {
            get
            {
                // Produces a short code for display or output and is never parsed back. No-access
                // and any unlisted value give "RO", the same code as read-only, so the code alone
                // cannot tell those cases apart.
                switch (eAccessRights)
                {
                    case AccessType.AttrConstant: return "CONST";
                    case AccessType.AttrNoAccess: return "RO";
                    case AccessType.AttrReadWrite: return "RW";
                    case AccessType.AttrReadWriteOnce: return "RWR";
                    case AccessType.AttrReadWriteRead: return "RWW";
                    case AccessType.AttrReadOnly: return "RO";
                    default: return "RO";
                }
            }
        }
        /// <summary>
        /// Constant, no-access and read-only entries are read-only, and bIsWritable is always the
        /// opposite.
        /// </summary>
        public bool bReadOnly
        {
            get
            {
                return (eAccessRights == AccessType.AttrConstant || eAccessRights == AccessType.AttrNoAccess || eAccessRights == AccessType.AttrReadOnly);
            }
        }
        public bool bIsWritable
        {
            get
            {
                return !bReadOnly;
            }
        }
    }
}
