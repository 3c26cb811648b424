/*
 * Groups short constants into three holder classes: element levels 0 to 3, control flag bits and
 * pad state codes 0 to 3. The flag values are powers of two, so they combine with bitwise OR into
 * one mask.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode ;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class ElementModes
    {
        public const short Off = 0;
        public const short Low = 1;
        public const short Medium = 2;
        public const short High = 3;
    }

    public class ControlFlags 
    {
        public const short None = 0;
        public const short Visible = 1;
        public const short Clickable = 2;
        public const short Resizable = 4;
        public const short Draggable = 8;
        public const short Selectable = 16;
        public const short Editable = 32;
        /// <summary>
        /// 7 is Visible (1) + Clickable (2) + Resizable (4). As a static field rather than a const,
        /// its value can be reassigned at run time.
        /// </summary>
        public static short DefaultMask = 7;
    }

    public class PadStates
    {
        public const short Idle = 0;
        public const short Pressed = 1;
        public const short Held = 2;
        public const short Released = 3;
    }
}
