/*
 * A source position inside a unit-conversion object: a conversion id, an info entry, flags for the
 * part meant (type, condition setting or name), and the long Position value. The two Set methods
 * return such a long for a conversion id and an info index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>A position inside a unit-conversion object: conversion id, section and info entry.</summary>
    public interface IUnitConversionSourcePosition
    {
        long Position { get; set; }
        int ConversionId { get; set; }
        int InfoEntry { get; set; }
        bool ConversionType { get; set; }
        bool ConditionSetting { get; set; }
        bool ConversionName { get; set; }
        long SetConversionTypePos(int ConversionId, int TypeInfo);
        long SetConditionSettingPos(int ConversionId, int ConditionInfo);
    }
}
