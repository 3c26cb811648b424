/*
 * Defines a row element on top of ViewElementBase. It adds a selection flag, a relative position,
 * a text-changed flag, and column and item numbers. Constructing one runs ResetState, which calls
 * __init: the base fields are set up first, and then the row's own fields go back to false and 0.
 * __getDeepCopy builds a fresh instance this way and then copies the source's base and row state
 * into it through __MOVE.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class TableRowElement : ViewElementBase
    {
        public bool IsSelected;

        public short RelativePosition;

        public bool TextChanged;

        public short Column;

        public short Item;

        public TableRowElement(IGlobalContext GlobalContext) :
            base(GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            // HINT: This call could be an overwritten method (virtual call in constructor)
            ResetState(false, false, (__GlobalContext)GlobalContext);
        }

        /// <summary>
        /// base.__init must run first so that the base element's fields are set before the row's
        /// own defaults.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            IsSelected = false;
            RelativePosition = 0;
            TextChanged = false;
            Column = 0;
            Item = 0;
        }

        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
            TableRowElement tmp = new TableRowElement(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        /// <summary>
        /// Copies the base element's flags and timestamps by assignment and clones zoomElement,
        /// status and bounds with __getDeepCopy; each of these three must be non-null in the
        /// source. The row's own value fields are copied last.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TableRowElement typedObj = (TableRowElement)obj;
            isInitialized = typedObj.isInitialized;
            isVisible = typedObj.isVisible;
            isEnabled = typedObj.isEnabled;
            hasFocus = typedObj.hasFocus;
            needsRedraw = typedObj.needsRedraw;
            zoomElement = (ZoomableElement)typedObj.zoomElement.__getDeepCopy(GlobalContext);
            status = (ElementStatus)typedObj.status.__getDeepCopy(GlobalContext);
            lastTimestamp = typedObj.lastTimestamp;
            currentTimestamp = typedObj.currentTimestamp;
            bounds = (VisuRectangle)typedObj.bounds.__getDeepCopy(GlobalContext);

            // columnIds and rowIds are copied element by element into this object's existing arrays,
            // not re-referenced.
            __ArrayCopy.__MOVE(typedObj.columnIds, this.columnIds, GlobalContext);
            __ArrayCopy.__MOVE(typedObj.rowIds, this.rowIds, GlobalContext);
            IsSelected = typedObj.IsSelected;
            RelativePosition = typedObj.RelativePosition;
            TextChanged = typedObj.TextChanged;
            Column = typedObj.Column;
            Item = typedObj.Item;
        }

        /// <summary>
        /// Restores every field through __init and returns false whatever the arguments are.
        /// </summary>
        public virtual bool ResetState(bool retain, bool copying, IGlobalContext GlobalContext)
        {
            // Start with default initialization
            __init(GlobalContext);

            bool result = false;

            return result;
        }
    }
}
