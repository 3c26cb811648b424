using System;

namespace PELTELOR.ElreVia.UnitConversionEditor.ConversionTypeControls.TypeSwitchable
{
    /// <summary>
    /// One entry of a switchable conversion: the conversion it refers to and the condition value
    /// under which that conversion applies ("de" for a language condition, "nUnit==1" for a
    /// variable condition).
    /// </summary>
    public interface ISwitchableTypeEntry : ICloneable
    {
        int EntryId { get; set; }

        string RefConversionName { get; set; }

        string SwitchConditionValue { get; set; }
    }
}
