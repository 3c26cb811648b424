/*
 * Extends the base visual element with a short Limit that defaults to 1000 and is read and written
 * through GetLimit and SetLimit. The base constructor already calls the virtual Reset, which
 * dispatches to this class's override. So __init runs once there and again from this constructor,
 * and both passes assign the same defaults.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ExtendedVisualElement : VisualisationElement, IShortHandler
    {
        public short Limit;

        public ExtendedVisualElement(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            Reset(false, false, GlobalContext);
        }

        // initialize data
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            this.Limit = 1000;
        }

        // Deep copy of struct instance
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            ExtendedVisualElement tmp = new ExtendedVisualElement(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        /// <summary>
        /// Copies every base field itself rather than calling base.__MOVE, so a field added to
        /// VisualisationElement must also be added here. Parent and Owner are copied as references,
        /// so source and copy share them.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ExtendedVisualElement f = (ExtendedVisualElement)obj;
            this.Width = f.Width;
            this.Height = f.Height;
            this.Left = f.Left;
            this.Top = f.Top;
            this.Depth = f.Depth;
            this.Scale = f.Scale;
            this.ElementId = f.ElementId;
            this.Flags = f.Flags;
            this.Parent = f.Parent;
            this.Owner = f.Owner;
            this.Limit = f.Limit;
        }

        public override bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool rtval = default(bool);
            return rtval;
        }

        public override void Commit(IGlobalContext GlobalContext)
        {
        }

        public override bool Activate(bool inCopyCode, IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        /// <summary>
        /// Stores any value with no range check and returns false in every case, so the result
        /// carries no success information.
        /// </summary>
        public virtual bool SetLimit(short limit, IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            this.Limit = limit;
            return rtval;
        }

        public virtual short GetLimit(IGlobalContext GlobalContext)
        {
            short rtval = default(short);
            short ret = 0;
            ret = this.Limit;
            rtval = ret;
            return rtval;
        }
    }
}
