using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>A conversion type whose settings are a list of texts that can be read and written back.</summary>
    public interface IConversionTypeReplacer
    {
        List<string> GetTypeSetting();
        void UpdateTypeSetting(List<string> lstUpdatedValues);
    }
}
