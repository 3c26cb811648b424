/*
 * Carries the placement, sizing and animation values of an element as plain numeric and boolean
 * fields, with no logic relating them to each other. Construction with a context goes through
 * Activate to __init, which zeroes every number and sets IsAnimated to false. __getDeepCopy
 * creates a bare instance and copies each field across in __MOVE. Since all fields are value
 * types, the copy shares nothing with its source.
 */
using System;
using System;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public unsafe class ElementLayout {
        public sbyte Alignment;
        public short MinWidth;
        public short MaxWidth;
        public short Priority;
        public int Index;
        public int Count;
        public int Mode;
        /// <summary>
        /// Left, Top, Right and Bottom are independent values. Nothing here checks that Left is at
        /// most Right, that Top is at most Bottom, or that MinWidth is at most MaxWidth.
        /// </summary>
        public long Left;
        public long Top;
        public long Right;
        public long Bottom;
        public long Margin;
        public bool IsAnimated;
        public long Scale;
        public long Rotation;
        public long Opacity;
        public long Delay;
        public long Duration;
        public long Shift;
        public long Spacing;
        public long Extent;
        public float Ratio;
        public ElementLayout(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }
        public ElementLayout() {
            
        }
        /// <summary>
        /// Scale, Opacity, Duration and Ratio also start at 0 rather than at a neutral value such
        /// as 1, so a freshly built layout reports zeros until they are assigned.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            Alignment = 0;
            MinWidth = 0;
            MaxWidth = 0;
            Priority = 0;
            Index = 0;
            Count = 0;
            Mode = 0;
            Left = 0;
            Top = 0;
            Right = 0;
            Bottom = 0;
            Margin = 0;
            IsAnimated = false;
            Scale = 0;
            Rotation = 0;
            Opacity = 0;
            Delay = 0;
            Duration = 0;
            Shift = 0;
            Spacing = 0;
            Extent = 0;
            Ratio = 0;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext _globalcontext = (__GlobalContext)GlobalContext;
            var res =  new ElementLayout();
            res.__MOVE(this, GlobalContext);
            return res;
        }
        /// <summary>
        /// A field added to the class must also be copied here. Otherwise __getDeepCopy returns it
        /// at its type default, because the bare constructor does not run __init.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            ElementLayout _ElementLayout = (ElementLayout)obj;
            Alignment = _ElementLayout.Alignment;
            MinWidth = _ElementLayout.MinWidth;
            MaxWidth = _ElementLayout.MaxWidth;
            Priority = _ElementLayout.Priority;
            Index = _ElementLayout.Index;
            Count = _ElementLayout.Count;
            Mode = _ElementLayout.Mode;
            Left = _ElementLayout.Left;
            Top = _ElementLayout.Top;
            Right = _ElementLayout.Right;
            Bottom = _ElementLayout.Bottom;
            Margin = _ElementLayout.Margin;
            IsAnimated = _ElementLayout.IsAnimated;
            Scale = _ElementLayout.Scale;
            Rotation = _ElementLayout.Rotation;
            Opacity = _ElementLayout.Opacity;
            Delay = _ElementLayout.Delay;
            Duration = _ElementLayout.Duration;
            Shift = _ElementLayout.Shift;
            Spacing = _ElementLayout.Spacing;
            Extent = _ElementLayout.Extent;
            Ratio = (float)_ElementLayout.Ratio;
        }
        public virtual bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool RETVAL;
            RETVAL = false;
            return RETVAL;
        }
    }
}
