/*
 * The unit-conversion object with its ordered list of conversions, and calls to create, add,
 * insert, renumber, remove and look up conversions by name or id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>The unit-conversion object: its list of conversions.</summary>
    public interface IUnitConversionObject : IObject
    {
        List<IUnitConversionBase> ConversionList { get; }
        IUnitConversionBase CreateConversion(string name, IConversionType type, string setting, ConversionCondition condition, string conditionvalue);
        IUnitConversionBase AddConversion(IUnitConversionBase conversion);
        IUnitConversionBase InsertConversionAt(int iIndex, IUnitConversionBase input);
        void SetConversionId(IUnitConversionBase conversion, int Id);
        void RemoveConversion(string name);
        /// <summary>
        /// The switchable type treats a null result for a name as a reference to a conversion the
        /// object does not hold.
        /// </summary>
        IUnitConversionBase GetConversion(string name);
        IUnitConversionBase GetConversion(int id);
        string GetLanguageModel();
    }
}
