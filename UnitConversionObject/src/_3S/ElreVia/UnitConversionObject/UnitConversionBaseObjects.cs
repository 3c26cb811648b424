/*
 * Persistent record for one unit conversion: its id, name, type, setting, condition with its
 * value, and three GUIDs (function block, Convert method, Reverse method). Attributes on each
 * field set the stored name and copy behaviour. The constructors make sure all three GUIDs are
 * non-empty. Most properties read and write their field directly.
 */
using System;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>
    /// The TypeGuid and StorageVersion on the class identify this type for the component and
    /// storage framework, so they must stay stable for stored objects to load.
    /// </summary>
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{67A80FE1-F960-4052-B2D1-B59286C6FEE8}")]
    [StorageVersion("3.5.4.0")]
    class UnitConversionBaseObjects : GenericObject2, IUnitConversionBase
    {
        #region	[StorageVersion]
        /// <summary>
        /// Each field is stored under its DefaultSerialization name, not its field name. For
        /// example, _Id is stored as "ConversionId". Changing one of these strings changes the
        /// stored key.
        /// </summary>
        [StorageVersion("3.5.4.0")]
        #endregion

        [DefaultSerialization("ConversionId")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
            private int _Id;

        #region	[StorageVersion]
        [StorageVersion("3.5.4.0")]
        #endregion

        [DefaultSerialization("ConversionName")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
            private string _ConversionName;

        #region	[StorageVersion]
        /// <summary>
        /// Shallow duplication applies to this reference field too, so a duplicated object refers
        /// to the same IConversionType instance.
        /// </summary>
        [StorageVersion("3.5.4.0")]
        #endregion

        [DefaultSerialization("ConversionType")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
            private IConversionType _ConversionType;
        
        #region	[StorageVersion]
        [StorageVersion("3.5.4.0")]
        #endregion

        [DefaultSerialization("ConversionSetting")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
            private string _ConversionSetting;

        #region	[StorageVersion]
        [StorageVersion("3.5.4.0")]
        #endregion

        [DefaultSerialization("ConversionCondition")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
            private ConversionCondition _ConversionCondition;

        #region	[StorageVersion]
        [StorageVersion("3.5.4.0")]
        #endregion

        [DefaultSerialization("ConditionValue")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
            private string _ConditionValue;

        #region	[StorageVersion]
        /// <summary>
        /// The three GUIDs are never set from a field initializer. Only the parameterized
        /// constructors or the setters fill them.
        /// </summary>
        [StorageVersion("3.5.4.0")]
        #endregion

        [DefaultSerialization("ConversionFBGuid")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
            private Guid _ConversionFBGuid;

        #region	[StorageVersion]
        [StorageVersion("3.5.4.0")]
        #endregion

        [DefaultSerialization("MethodConvertGuid")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
            private Guid _MethodConvertGuid;

        #region	[StorageVersion]
        [StorageVersion("3.5.4.0")]
        #endregion

        [DefaultSerialization("MethodReverseGuid")]
        [DefaultDuplication(DuplicationMethod.Shallow)]
            private Guid _MethodReverseGuid;

        #region Constructor region
        /// <summary>
        /// Leaves every field at its default: id 0, null strings and type, and Guid.Empty for all
        /// three GUIDs.
        /// </summary>
        public UnitConversionBaseObjects()
        {}

        /// <summary>
        /// Konstruktor der die Objekteigenschaften aller wichtigen Felder vorgibt.
        /// Neue GUIDs werden für die Funktionsbausteine, bzw. Methoden generiert.
        /// </summary>
        /// <param name="id">ID der Konvertierung.</param>
        /// <param name="name">Name der Konvertierung.</param>
        /// <param name="type">Typ der Konvertierung, z.B. ContionalConversion.</param>
        /// <param name="setting">Vorgegebene Einstellungen für die Methoden.</param>
        /// <param name="condition">Bedingung für diese Konvertierung.</param>
        public UnitConversionBaseObjects(ushort id, string name, IConversionType type, string setting, ConversionCondition condition, string conditionvalue)
        {
            // The ushort id widens to int, so ids set through this constructor lie in 0..65535.
            _Id = id;
            this._ConversionName = name;
            this._ConversionType = type;
            this._ConversionSetting = setting;
            this._ConversionCondition = condition;
            this._ConditionValue = conditionvalue;

            // No GUIDs are passed to this constructor, so each check sees whatever the field holds
            // at this point. An empty field gets a fresh GUID, and a non-empty one is kept.
            if (this._ConversionFBGuid == Guid.Empty)
            {
                this._ConversionFBGuid = Guid.NewGuid();
            }

            if (this._MethodConvertGuid == Guid.Empty)
            {
                this._MethodConvertGuid = Guid.NewGuid();
            }

            if (this._MethodReverseGuid == Guid.Empty)
            {
                this._MethodReverseGuid = Guid.NewGuid();
            }
        }

        /// <summary>
        /// Konstruktor der die Objekteigenschaften aller Felder vorgibt.
        /// </summary>
        /// <param name="id">ID der Konvertierung.</param>
        /// <param name="name">Name der Konvertierung.</param>
        /// <param name="type">Typ der Konvertierung, z.B. ContionalConversion.</param>
        /// <param name="setting">Vorgegebene Einstellungen für die Methoden.</param>
        /// <param name="condition">Bedingung für diese Konvertierung.</param>
        /// <param name="FBGuid">GUID des Funktionsbausteins.</param>
        /// <param name="ConvertGuid">GUID der Methode Convert</param>
        /// <param name="ReverseGuid">GUID der Methode Reverse</param>
        public UnitConversionBaseObjects(ushort id, string name, IConversionType type, string setting, ConversionCondition condition, string conditionvalue, Guid FBGuid, Guid ConvertGuid, Guid ReverseGuid)
        {
            // The setters are bypassed here, so an empty name is stored as given.
            _Id = id;
            this._ConversionName = name;
            this._ConversionType = type;
            this._ConversionSetting = setting;
            this._ConversionCondition = condition;
            this._ConditionValue = conditionvalue;
            this._ConversionFBGuid = FBGuid;
            this._MethodConvertGuid = ConvertGuid;
            this._MethodReverseGuid = ReverseGuid;

            // A caller can pass Guid.Empty for any GUID it wants generated. For example, FBGuid =
            // a known value with ConvertGuid = ReverseGuid = Guid.Empty keeps the function block
            // GUID and creates two new method GUIDs.
            if (this._ConversionFBGuid == Guid.Empty)
            {
                this._ConversionFBGuid = Guid.NewGuid();
            }

            if (this._MethodConvertGuid == Guid.Empty)
            {
                this._MethodConvertGuid = Guid.NewGuid();
            }

            if (this._MethodReverseGuid == Guid.Empty)
            {
                this._MethodReverseGuid = Guid.NewGuid();
            }
        }
        #endregion

        #region IUnitConversionBase Members

        /// <summary>
        /// The setter accepts any int, including values beyond the ushort range the constructors
        /// allow.
        /// </summary>
        public int ConversionId
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string ConversionName
        {
            get { return _ConversionName;  }
            set
            {
                // "" leaves the current name unchanged. null is not equal to string.Empty, so null
                // is stored.
                if (value != string.Empty)
                {
                    _ConversionName = value;
                }
            }
        }

        public IConversionType ConversionType
        {
            get { return _ConversionType; }
            set { _ConversionType = value; }
        }

        /// <summary>
        /// Virtual, so a subclass may change how the setting is read or written.
        /// </summary>
        public virtual string ConversionSetting
        {
            get { return _ConversionSetting; }
            set { _ConversionSetting = value; }
        }

        public ConversionCondition ConversionCondition
        {
            get { return _ConversionCondition; }
            set { _ConversionCondition = value; }
        }

        public string ConditionValue
        {
            get { return _ConditionValue; }
            set { _ConditionValue = value; }
        }

        /// <summary>
        /// Unlike the constructors, these setters store Guid.Empty as given and do not regenerate
        /// it.
        /// </summary>
        public Guid ConversionFBGuid
        {
            get { return _ConversionFBGuid; }
            set { _ConversionFBGuid = value; }
        }

        public Guid MethodConvertGuid
        {
            get { return _MethodConvertGuid; }
            set { _MethodConvertGuid = value; }
        }

        public Guid MethodReverseGuid
        {
            get { return _MethodReverseGuid; }
            set { _MethodReverseGuid = value; }
        }
        #endregion
    }
}
