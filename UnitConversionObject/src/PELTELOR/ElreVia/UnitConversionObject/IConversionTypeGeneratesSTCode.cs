using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>A conversion type that gives the ST expressions of its conversion and its reverse.</summary>
    public interface IConversionTypeGeneratesSTCode
    {
        string GetConversionExpression(string stVariable, IUnitConversionBase conversion, int nProjectHandle, Guid ObjGuid, out IMessage message, out List<string> lstVariableForAssignment);
        string GetRevertExpression(string stVariable, IUnitConversionBase conversion, int nProjectHandle, Guid ObjGuid, out IMessage message);
    }
}
