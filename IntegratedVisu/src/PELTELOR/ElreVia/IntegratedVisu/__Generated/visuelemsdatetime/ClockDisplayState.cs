/*
 * Keeps the state of a clock display: a mode, a Ggb object, integer date and time values, the last
 * second seen, a text buffer, a last-update time, a VisuRectangle and a Ddw. Construction goes
 * through InitInstance into __init, which allocates fresh Ggb, __IecString, VisuRectangle and Ddw
 * objects. __getDeepCopy creates such an instance and lets __MOVE overwrite it from the source.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    public class ClockDisplayState
    {
        public short Mode;
        public Ggb Clock;
        public int Date;
        public int Time;
        public short LastSecond;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
        public long LastUpdate;
        public VisuRectangle Handler;
        public Ddw DisplayElement;

        public ClockDisplayState(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            InitInstance(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            Mode = 0;
            Clock = new Ggb(GlobalContext);
            Date = 0;
            Time = 0;
            // Unlike the other numeric fields LastSecond starts at -1, so a stored 0 can be told
            // apart from the initial state.
            LastSecond = -1;
            Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            LastUpdate = 0L;
            Handler = new VisuRectangle(GlobalContext);
            DisplayElement = new Ddw(GlobalContext);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalPackage;
            __globalPackage = (__GlobalContext) GlobalContext;
            ClockDisplayState copy;
            copy = new ClockDisplayState(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ClockDisplayState source;
            source = (ClockDisplayState) obj;
            Mode = source.Mode;
            // The three object fields are replaced by deep copies of the source's objects, so the
            // copy shares no Ggb, VisuRectangle or Ddw with it and the objects created by __init
            // are dropped.
            Clock = (Ggb) source.Clock.__getDeepCopy(GlobalContext);
            Date = source.Date;
            Time = source.Time;
            LastSecond = source.LastSecond;
            // Text keeps its own __IecString instance and only takes over the source's content.
            Text.__MOVE(source.Text);
            LastUpdate = source.LastUpdate;
            Handler = (VisuRectangle) source.Handler.__getDeepCopy(GlobalContext);
            DisplayElement = (Ddw) source.DisplayElement.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// initRetains and inCopyCode are ignored; each call reinitialises all fields and returns
        /// false.
        /// </summary>
        public virtual bool InitInstance(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result;
            return result = false;
        }
    }
}
