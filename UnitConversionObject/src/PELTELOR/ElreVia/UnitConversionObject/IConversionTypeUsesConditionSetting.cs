/*
 * Contract for conversion types that produce the whole ST body of a conversion's convert and
 * revert methods. Each call returns the body and its error messages; only the convert body also
 * reports assignmentValues, which the switchable type fills with the compared sides of Variable
 * conditions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>A conversion type that generates whole method bodies from its conditions (switchable conversions).</summary>
    public interface IConversionTypeUsesConditionSetting
    {
        string GetConversionMethodBody(string stVariable, string stResult, IUnitConversionBase conversion, string stObjectName, int nProjectHandle, Guid objectGuid, out IMessage[] messages, out List<string> assignmentValues);
        string GetRevertMethodBody(string stVariable, string stResult, IUnitConversionBase conversion, string stObjectName, int nProjectHandle, Guid objectGuid, out IMessage[] messages);
    }
}
