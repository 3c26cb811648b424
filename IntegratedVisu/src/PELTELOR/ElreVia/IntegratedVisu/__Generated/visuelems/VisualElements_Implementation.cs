/*
 * Holds a polygon shape and answers point queries from it, building on ThickLineElement for bounds
 * and line settings. The constructor calls Reset, Reset calls __init, and __init runs the base
 * init before creating a new empty Content, so every Reset drops the attached shape. A copy is
 * made by building a new instance and then letting __MOVE overwrite its fields, with Content
 * deep-copied. AttachContent installs a copy of a shape and returns the rectangle from
 * GetBoundingRect.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    
    
    public class ElementContainer : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ThickLineElement {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape Content;
        
        
        public ElementContainer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // Both flags are passed as false, but this Reset ignores them and only reinitializes.
            this.Reset(false, false, GlobalContext);
        }
        
        
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Content = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape(GlobalContext);
        }
        
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementContainer copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementContainer(GlobalContext);
            // The new instance's fresh Content is replaced here by __MOVE, so the copy ends up
            // with its own deep copy of this element's shape.
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementContainer source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementContainer)(obj));
            this.MinX = source.MinX;
            this.MinY = source.MinY;
            this.MaxX = source.MaxX;
            this.MaxY = source.MaxY;
            this.Kind = source.Kind;
            this.Thickness = source.Thickness;
            this.Resolution = source.Resolution;
            this.Closed = source.Closed;
            // Content is deep-copied rather than shared, so later edits to either element's shape
            // leave the other unchanged.
            this.Content = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape)(source.Content.__getDeepCopy(GlobalContext)));
        }
        
        
        /// <summary>
        /// Neither flag is read, and the result is always false, since it stays at its default.
        /// </summary>
        public override bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
        
        
        /// <summary>
        /// The count is read from Content.kind, not from the length of vertices, so callers looping
        /// over GetPoint from 0 to count - 1 rely on kind matching the filled vertices.
        /// </summary>
        public override short GetPointCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = default(short);
            short count = default(short);
            count = this.Content.kind;
            result = count;
            return result;
        }
        
        
        /// <summary>
        /// The rectangle created first is discarded; the result is wholly the base class's
        /// computation.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetBoundingRect(short offsetX, short offsetY, float factor, bool option, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            result = base.GetBoundingRect(offsetX, offsetY, factor, option, GlobalContext);
            return result;
        }
        
        
        /// <summary>
        /// Prepare does no work for this element.
        /// </summary>
        public override void Prepare(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D GetPoint(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
            // The point is returned as a deep copy, so changing it leaves Content unchanged; index
            // is not checked here, only by the array bounds of vertices.
            result = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)(this.Content.vertices[index].__getDeepCopy(GlobalContext)));
            return result;
        }
        
        
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle AttachContent(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape shape, short offsetX, short offsetY, float factor, bool option, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The shape is copied twice, once into the parameter and again into Content, so the
            // caller's object is never stored or altered.
            shape = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape)(shape.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            this.Content = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape)(shape.__getDeepCopy(GlobalContext)));
            // The rectangle is computed only after Content has been replaced, through the virtual
            // GetBoundingRect.
            result = this.GetBoundingRect(offsetX, offsetY, factor, option, GlobalContext);
            return result;
        }
    }
}
