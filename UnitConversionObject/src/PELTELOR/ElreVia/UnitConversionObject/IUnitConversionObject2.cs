/*
 * Second version of the object contract: creation with given guids for the function block and its
 * convert and reverse methods, the guid of the init program, text for a source position, and the
 * next conversion id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>The unit-conversion object with positions and the generated init program.</summary>
    public interface IUnitConversionObject2 : IUnitConversionObject
    {
        IUnitConversionBase CreateConversion(string name, IConversionType type, string setting, ConversionCondition condition, string conditionvalue, Guid FBGuid, Guid ConvertGuid, Guid ReverseGuid);
        Guid InitPrgGuid { get; set; }
        string GetPositionText(long nPosition);
        ushort GetNextId();
    }
}
