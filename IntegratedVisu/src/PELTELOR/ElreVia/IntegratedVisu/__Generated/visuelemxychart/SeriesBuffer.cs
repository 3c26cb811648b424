/*
 * Keeps a fixed store of 51 SamplePoint slots plus an offset, and implements IXYChartSeries. The
 * constructor reaches __init through Initialize. __init allocates the array with
 * __ArrayCopy.__CREATE_71, fills every slot with a zeroed SamplePoint and sets MaxIndex.
 * __getDeepCopy constructs a new buffer, which already owns its own 51 points, and then __MOVE
 * overwrites the offset, the points and MaxIndex from the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {

    
    
    public class SeriesBuffer : IXYChartSeries {
        
        public long Offset;
        
        public SamplePoint[] Points;
        
        public short MaxIndex;
        
        public SeriesBuffer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            // Both flags are passed as false, and the returned value is discarded.
            this.Initialize(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.Offset = 0L;
            SeriesBuffer l = this;
            int i;
            int[] j = new int[1];
            // 51 slots give valid indices 0 to 50. MaxIndex is set to the last valid index, not
            // the count.
            j[0] = 51;
            l.Points = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_71(j, GlobalContext);
            i = 0;
            // Each slot gets its own SamplePoint, so no two indices share an instance. The bound
            // 51 must match the size placed in j above.
            for (; (i < 51); i = (i + 1)) {
                this.Points[i] = new SamplePoint(GlobalContext);
            }
            // Must stay at the array length minus one, i.e. 51 - 1 = 50.
            this.MaxIndex = 50;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            SeriesBuffer i;
            i = new SeriesBuffer(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            SeriesBuffer f = ((SeriesBuffer)(obj));
            this.Offset = f.Offset;
            // Copies into this buffer's existing Points array, so both buffers are expected to
            // hold 51 points.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.Points, this.Points, GlobalContext);
            // MaxIndex is taken from the source rather than recomputed, so the copy keeps whatever
            // value the source held, even if it differs from 50.
            this.MaxIndex = f.MaxIndex;
        }
        
        public virtual bool Initialize(bool retain, bool inCopy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
        
        public virtual void Process(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual System.Object GetSampleValue(long value, short flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            System.Object f = null;
            return f;
        }
        
        public virtual void SetPoints(SamplePoint[] points, short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual void Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual void SetText(char[] text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual int GetPointCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int f = 0;
            f = 0;
            return f;
        }
    }
}
