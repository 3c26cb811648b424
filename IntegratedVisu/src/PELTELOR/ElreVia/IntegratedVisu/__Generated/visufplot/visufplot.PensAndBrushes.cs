/*
 * Provides a plot brush and pen, a set of zone constants, and a base object that holds a line
 * renderer's marker and pen. Every class with state follows the same lifecycle: the constructor
 * calls FbInit, which calls __init to reset fields, and __getDeepCopy builds a fresh default
 * instance and then fills it through __MOVE. Colors are masked to the low 32 bits both when stored
 * and when read. Each pen owns one brush, and GetBrush pushes the pen's current color into that
 * brush before returning it. LineRendererBase owns a PlotPen and reaches it through the
 * interface-typed pen field.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    public class PlotBrush : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush {
        public long color;
        /// <summary>
        /// Construction runs FbInit, so color is already 0 without any further call.
        /// </summary>
        public PlotBrush(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            color = 0L;
        }
        /// <summary>
        /// The copy starts in its default state and then takes this object's color through __MOVE,
        /// so the two objects share no state.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotBrush copy = new PlotBrush(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        /// <summary>
        /// A null obj passes the cast but throws at source.color, and an object of another type
        /// throws at the cast.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotBrush source = (PlotBrush)obj;
            color = source.color;
        }
        /// <summary>
        /// Both flags are ignored; the method resets fields through __init and returns false in
        /// every case.
        /// </summary>
        public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        public virtual void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void SetColor(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Only the low 32 bits are kept, so the stored value always lies in 0..4294967295; for
            // example -1 becomes 4294967295 and 4294967296 becomes 0.
            color = value & 4294967295L;
        }
        public virtual long GetColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            // Masking again on read keeps the result in range even when the public color field was
            // written directly.
            result = color & 4294967295L;
            return result;
        }
    }
    public class PlotPen : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen {
        public short dashing;
        public long color;
        public PlotBrush brush;
        public PlotPen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            dashing = 0;
            color = 0L;
            // Each pen gets its own brush here, and because __init runs from the constructor,
            // brush is set once construction finishes.
            brush = new PlotBrush(GlobalContext);
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotPen copy = new PlotPen(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotPen source = (PlotPen)obj;
            dashing = source.dashing;
            color = source.color;
            // The brush is deep-copied, so the new pen and the source never share a brush
            // instance.
            brush = (PlotBrush)source.brush.__getDeepCopy(GlobalContext);
        }
        public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        public virtual long GetColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            result = color & 4294967295L;
            return result;
        }
        public virtual void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Every call overwrites the brush color with the pen's color, so a color set on the brush
        /// in between is lost. The caller receives the pen's own brush and not a copy.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush GetBrush(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush result = null;
            brush.SetColor(color, GlobalContext);
            result = brush;
            return result;
        }
        public virtual void SetDashing(short value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            dashing = value;
        }
        public virtual void SetColor(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Uses the same masking as the brush, so 4294967297 is stored as 1.
            color = value & 4294967295L;
        }
        public virtual void ApplyConfig(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Works on a copy, so the caller's config object is never changed. Passing anything
            // that is not a PenConfig fails at this cast.
            config = (PenConfig)((PenConfig)config).__getDeepCopy(GlobalContext);
            SetColor(((PenConfig)config).Color, GlobalContext);
            SetDashing(((PenConfig)config).Width, GlobalContext);
        }
        public virtual short GetDashing(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            result = dashing;
            return result;
        }
    }
    /// <summary>
    /// Holds only the three short constants 0, 1 and 2 and has no instance state.
    /// </summary>
    public class ValueZone {
        public const short First = 0;
        public const short Middle = 1;
        public const short Last = 2;
        public ValueZone() {
        }
    }
    /// <summary>
    /// Shared state for line renderers: the marker and a pen. Initialize resets the pen to a
    /// default PenConfig.
    /// </summary>
    public class LineRendererBase {
        public Adn marker;
        public PlotPen penObject;
        /// <summary>
        /// After __init this field refers to the same object as penObject, so changes made through
        /// pen show up in penObject.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen;
        public LineRendererBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            FbInit(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            marker = null;
            penObject = new PlotPen(GlobalContext);
            pen = penObject;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            LineRendererBase copy = new LineRendererBase(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            LineRendererBase source = (LineRendererBase)obj;
            // The marker reference is assigned as it is, so the copy and the source point to the
            // same marker object.
            marker = source.marker;
            // The copy gets its own PlotPen with the same dashing, color and brush color as the
            // source pen.
            penObject = (PlotPen)source.penObject.__getDeepCopy(GlobalContext);
            pen = source.pen;
        }
        public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        public virtual void FbExit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void Initialize(Adn marker, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // A new PenConfig is built on each call, so the pen is reset to the values that
            // PenConfig's constructor sets, whatever it held before. Because ApplyConfig works on
            // a copy, defaultPenConfig itself is left unchanged.
            PenConfig defaultPenConfig = new PenConfig(GlobalContext);
            this.marker = marker;
            pen.ApplyConfig((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)defaultPenConfig, GlobalContext);
        }
    }
}
