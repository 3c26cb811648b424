/*
 * Holds the tick parameters of one axis scale: step, value bounds, tick count, first tick and a
 * millisecond flag. Initialize stores the caller's values, while the constructor and Configure
 * reset every field to zero or false through __init. __getDeepCopy builds a new instance and
 * copies each field over with __MOVE.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    namespace visufplot
    {
        public class TickScale : object
        {
            /// <summary>
            /// Distance between ticks in value units; Initialize never leaves it at zero.
            /// </summary>
            public long TickStep;
            public long MinValue;
            public long MaxValue;
            public long TickCount;
            public long FirstTick;
            public bool UseMilliseconds;
            
            public TickScale(IGlobalContext GlobalContext) : base()
            {
                Configure(false,false,GlobalContext) /* Init-Methode aufrufen */;
            }
            public virtual void __init(IGlobalContext GlobalContext)
            {
                TickStep = 0L;
                MinValue = 0L;
                MaxValue = 0L;
                TickCount = 0L;
                FirstTick = 0L;
                UseMilliseconds = false;
            }
            public virtual object __getDeepCopy(IGlobalContext GlobalContext)
            {
                TickScale p = new TickScale(GlobalContext);
                p.__MOVE(this, GlobalContext);
                return p;
            }
            /// <summary>
            /// Every field is a long or a bool, so this field-by-field copy is a complete copy.
            /// </summary>
            public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
            {
                TickScale p = (TickScale)obj;
                TickStep = p.TickStep;
                MinValue = p.MinValue;
                MaxValue = p.MaxValue;
                TickCount = p.TickCount;
                FirstTick = p.FirstTick;
                UseMilliseconds = p.UseMilliseconds;
            }
            public virtual bool Configure( bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
            {
                
                __init(GlobalContext);
                bool Configure = false;
                return Configure;
            }
            /// <summary>
            /// A step or count of zero becomes 1, so neither is zero after this call. The count is
            /// masked to the unsigned 32-bit range before the check, so a count of −1 becomes
            /// 4,294,967,295 rather than 1.
            /// </summary>
            public virtual void Initialize (long minimum, long maximum, long step, long count, IGlobalContext GlobalContext)
            {
                TickStep = step;
                MinValue = minimum;
                MaxValue = maximum;
                TickCount = count & 0xFFFFFFFFL;
                if (TickStep == 0L)
                {
                    TickStep = 1L;
                }
                if (TickCount == 0L)
                {
                    TickCount = 1L;
                }
            }
            public virtual void Refresh(IGlobalContext GlobalContext)
            {
            }
        }
    } /* ENDNAMESPACE visufplot */
} /* ENDNAMESPACE PELTELOR.ElreVia.IntegratedVisu.__Generated */
