/*
 * Defines class Onc, which only holds two public Int16 constants, Ond equal to 0 and ktt equal to
 * 1.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using _3S.ElreVia;
using _3S.ElreVia.DeviceObject;

using _3S.ElreVia.IntegratedVisu;
using _3S.ElreVia.IntegratedVisu.Connection;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
#endregion Using directives

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    public class Onc
   {
    /// <summary>
    /// Since these are const, other assemblies compile the literal values into their own code, so a
    /// changed value reaches them only after they are rebuilt.
    /// </summary>
    public const System.Int16 Ond = 0;
    public const System.Int16 ktt = 1;
    }
}
