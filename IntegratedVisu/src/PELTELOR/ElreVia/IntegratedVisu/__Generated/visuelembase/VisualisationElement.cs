/*
 * Provides a base visual element that implements both the visualisation and the element
 * interfaces, with geometry fields and mostly default results. Position and size are the only
 * values taken from state: GetPosition reports Left and Top, and GetSize reports Width and Height,
 * each as a new point. Other members do nothing or return false, 0, null, an empty string or a
 * fresh object. Subclasses override what they need, as ExtendedVisualElement does with __init,
 * __MOVE and Reset. The constructor calls the virtual Reset, so the most derived __init sets the
 * defaults.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class VisualisationElement : IVisualisationIEC, IVisualElementIEC
    {
        public short Width;
        public short Height;
        public short Left;
        public short Top;
        public short Depth;
        public short Scale;
        /// <summary>
        /// __init sets this to -1, while the other numeric fields start at 0.
        /// </summary>
        public int ElementId;
        public short Flags;
        /// <summary>
        /// Parent and Owner are references that __init clears to null and that __MOVE copies
        /// without cloning.
        /// </summary>
        public IVisualisationIEC Parent;
        public IVisualisationIEC Owner;

        public VisualisationElement(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            Reset(false, false, GlobalContext);
        }

        // initialize data
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            this.Width = 0;
            this.Height = 0;
            this.Left = 0;
            this.Top = 0;
            this.Depth = 0;
            this.Scale = 0;
            this.ElementId = -1;
            this.Flags = 0;
            this.Parent = null;
            this.Owner = null;
        }

        // Deep copy of struct instance
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            // The copy is always a plain VisualisationElement, so a subclass must override this
            // method to keep its own type and fields, as ExtendedVisualElement does.
            VisualisationElement tmp = new VisualisationElement(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            VisualisationElement f = (VisualisationElement)obj;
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
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool rtval = default(bool);
            return rtval;
        }

        public virtual bool GetUpdateRects(short clientId, IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual bool ContainsPoint(IVisuStructPoint point, IGlobalContext GlobalContext)
        {
            // The parameter is replaced by a deep copy, so the caller's point is never changed.
            // The cast requires a cmpvisuhandler.VisuPoint and throws InvalidCastException for any
            // other IVisuStructPoint. The result is false.
            point = (IVisuStructPoint)((cmpvisuhandler.VisuPoint)point).__getDeepCopy(GlobalContext);
            bool rtval = default(bool);
            return rtval;
        }

        public virtual bool SetStaticState(IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual bool Update(IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual char[] GetTooltip(IGlobalContext GlobalContext)
        {
            char[] rtval = default(char[]);
            return rtval;
        }

        /// <summary>
        /// Reports false, so callers see no pending update from a base element.
        /// </summary>
        public virtual bool HasPendingUpdate(IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            rtval = false;
            return rtval;
        }

        public virtual string GetNamespace(IGlobalContext GlobalContext)
        {
            // Returns an empty string rather than null, as GetName does.
            string rtval = "";
            return rtval;
        }

        public virtual IVisuTextTranslator GetTranslator(IGlobalContext GlobalContext)
        {
            IVisuTextTranslator rtval = default(IVisuTextTranslator);
            return rtval;
        }

        public virtual bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual IVisuStructClientData GetClientData(IGlobalContext GlobalContext)
        {
            IVisuStructClientData rtval = default(IVisuStructClientData);
            return rtval;
        }

        public virtual bool Paint(long flags, IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual IVisualElementIEC[] GetElementArray(ShortWrapper count, IGlobalContext GlobalContext)
        {
            // Returns null and leaves count untouched. A caller that reads the count first, as
            // DialogElementCounter does with a wrapper started at 0, therefore never indexes the
            // array.
            IVisualElementIEC[] rtval = default(IVisualElementIEC[]);
            return rtval;
        }

        public virtual bool SetVisuFlagsInternal(long flags, long mask, IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual char[] GetText(IGlobalContext GlobalContext)
        {
            // GetText, like GetTooltip, returns null rather than an empty array.
            char[] rtval = default(char[]);
            return rtval;
        }

        public virtual bool GetTextProperties(IVisuStructFont font, LongWrapper color, LongWrapper flags, IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual bool Destruct(IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
        {
            // Returns a new default rectangle on each call; it is not derived from Left, Top,
            // Width or Height.
            IVisuStructSimpleRectangle rtval = new cmpvisuhandler.VisuRectangle(GlobalContext);
            return rtval;
        }

        public virtual string GetName(bool qualified, IGlobalContext GlobalContext)
        {
            string rtval = "";
            return rtval;
        }

        public virtual __Predefined.__IecString GetElementString(IVisualElementIEC element, IGlobalContext GlobalContext)
        {
            // A new __IecString is returned on each call, never null.
            __Predefined.__IecString rtval = new __Predefined.__IecString();
            return rtval;
        }

        public virtual IVisuStructPoint GetSize(IGlobalContext GlobalContext)
        {
            // A new point is created on each call, so changing the returned X or Y does not resize
            // the element. Example: Width 120 and Height 40 give X 120 and Y 40.
            IVisuStructPoint rtval = new cmpvisuhandler.VisuPoint(GlobalContext);
            ((cmpvisuhandler.VisuPoint)rtval).X = this.Width;
            ((cmpvisuhandler.VisuPoint)rtval).Y = this.Height;
            return rtval;
        }

        public virtual short[] GetChildIndices(ShortWrapper count, IGlobalContext GlobalContext)
        {
            // Returns null with count left unchanged, like GetElementArray.
            short[] rtval = default(short[]);
            return rtval;
        }

        public virtual bool Activate(bool inCopyCode, IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual short[] GetElementIdArray(ShortWrapper count, IGlobalContext GlobalContext)
        {
            short[] rtval = default(short[]);
            return rtval;
        }

        public virtual void Commit(IGlobalContext GlobalContext)
        {
        }

        public virtual bool HandleInput(IVisuStructEvent inputEvent, IGlobalContext GlobalContext)
        {
            bool rtval = default(bool);
            return rtval;
        }

        public virtual short ElementInfo(IVisu_StructElementInfo elementInfo, IGlobalContext GlobalContext)
        {
            short rtval = default(short);
            return rtval;
        }

        public virtual IVisuStructPoint GetPosition(IGlobalContext GlobalContext)
        {
            // Follows the same pattern as GetSize, taking X from Left and Y from Top.
            IVisuStructPoint rtval = new cmpvisuhandler.VisuPoint(GlobalContext);
            ((cmpvisuhandler.VisuPoint)rtval).X = this.Left;
            ((cmpvisuhandler.VisuPoint)rtval).Y = this.Top;
            return rtval;
        }
    }
}
