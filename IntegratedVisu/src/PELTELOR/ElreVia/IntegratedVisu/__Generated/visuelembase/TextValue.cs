/*
 * Holds visualisation element data in two classes that share one lifecycle: the constructor calls
 * ResetState, which calls __init to set defaults, and __getDeepCopy builds a fresh instance and
 * then pulls the source's fields in through __MOVE. TextValue pairs an __IecString with a Modified
 * flag. Extent holds four long edges, a SizedText reference and an Options value. TextValue's
 * Execute, Update, Refresh and SetActive have empty bodies.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    public class TextValue
    {
        public __IecString Text;

        public bool Modified;

        public TextValue(IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException unless GlobalContext is a __GlobalContext or
            // null, so construction needs that concrete context type.
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            // Both flag expressions evaluate to false, and this reset is what gives a new instance
            // its defaults through __init.
            this.ResetState((false && (false != false)), (false && (false != false)), GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            // A fresh __IecString here means Text is never null after construction, which __MOVE
            // relies on when it calls Text.__MOVE.
            this.Text = new __IecString();
            this.Modified = false;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            TextValue __deepCopy = new TextValue(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TextValue __src = ((TextValue)(obj));
            // Text is filled through its own __MOVE rather than by taking the source's reference,
            // so the copy keeps the string object that __init created.
            this.Text.__MOVE(__src.Text);
            this.Modified = __src.Modified;
        }

        public virtual bool ResetState(bool retainValues, bool coldStart, IGlobalContext GlobalContext)
        {
            // retainValues and coldStart are not read, so every call restores the defaults and
            // returns false.
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// Execute, Update, Refresh and SetActive do nothing here; derived types can override them.
        /// </summary>
        public virtual void Execute(IGlobalContext GlobalContext)
        {
        }

        public virtual void Update(IGlobalContext GlobalContext)
        {
        }

        public virtual void Refresh(BoolWrapper result, IGlobalContext GlobalContext)
        {
        }

        public virtual void SetActive(bool active, IGlobalContext GlobalContext)
        {
        }
    }

    public class Extent
    {
        public long Left;

        public long Top;

        public long Right;

        public long Bottom;

        public SizedText Text;

        public long Options;

        public Extent(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            this.ResetState((false && (false != false)), (false && (false != false)), GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            this.Left = ((long)(0));
            this.Top = ((long)(0));
            this.Right = ((long)(0));
            this.Bottom = ((long)(0));
            // Text starts as null, so code reading it needs a null check.
            this.Text = null;
            this.Options = ((long)(0));
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            Extent __deepCopy = new Extent(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Extent __src = ((Extent)(obj));
            this.Left = __src.Left;
            this.Top = __src.Top;
            this.Right = __src.Right;
            this.Bottom = __src.Bottom;
            // Only the reference is copied, so an Extent from __getDeepCopy shares the same
            // SizedText object with its source.
            this.Text = __src.Text;
            this.Options = __src.Options;
        }

        public virtual bool ResetState(bool retainValues, bool coldStart, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
