/*
 * Holds one entry of a switchable conversion as a stored platform object: each of its three fields
 * is serialised under its own name, and the ISwitchableTypeEntry properties read and write those
 * fields directly, with no checks.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls.TypeSwitchable
{
    /// <summary>An entry of a switchable conversion (see ISwitchableTypeEntry).</summary>
    [TypeGuid("{9DA0AC87-C8DD-4BAE-BE9C-9A21B95EFD8F}")]
    [StorageVersion("3.5.5.0")]
    public class SwitchableTypeEntry : GenericObject2, ISwitchableTypeEntry
    {
        /// <summary>
        /// Starts at -1, the same id that SwitchableConversionModel.InsertEntry gives a pasted row.
        /// </summary>
        [DefaultSerialization("EntryId")]
        [StorageVersion("3.5.5.0")]
        private int _nEntryId = -1;

        /// <summary>
        /// Names the referred conversion. InsertEntry accepts a pasted entry only if this name is
        /// in the model's list.
        /// </summary>
        [DefaultSerialization("RefConversionName")]
        [StorageVersion("3.5.5.0")]
        private string _stRefConversionName = string.Empty;

        [DefaultSerialization("SwitchConditionValue")]
        [StorageVersion("3.5.5.0")]
        private string _stSwitchConditionValue = string.Empty;

        public int EntryId
        {
            get { return _nEntryId; }
            set { _nEntryId = value; }
        }

        public string RefConversionName
        {
            get { return _stRefConversionName; }
            set { _stRefConversionName = value; }
        }

        public string SwitchConditionValue
        {
            get { return _stSwitchConditionValue; }
            set { _stSwitchConditionValue = value; }
        }
    }
}
