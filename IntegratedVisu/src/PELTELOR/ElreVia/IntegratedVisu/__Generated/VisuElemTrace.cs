/*
 * Defines Abf, a five-field trace record that can be reset, deep-copied, and read or written by
 * lower-case key names, and Abg, which holds four short constants. Abf's constructor goes through
 * arm and __init. Every new instance, including each deep copy before it is overwritten, therefore
 * starts from defaults taken from the global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	namespace visuelemtrace
	{
		
		public class Abf : PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider, PELTELOR.ElreVia.ConvertedIECCode.IGenericGetterProvider
		{
			public short ehi; 
			public long ftq; 
			public long frh; 
			public long ftr; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString col; 
			/// <summary>
			/// The context must be a __GlobalContext, or the cast here and in __init throws
			/// InvalidCastException.
			/// </summary>
			public Abf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				__GlobalContext __ctx = (__GlobalContext) GlobalContext;
				arm( false ,  false , GlobalContext);
			}

			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				__GlobalContext __ctx = (__GlobalContext) GlobalContext;
				// ehi starts from the context's SlotThree value, while the longs start at 0 and
				// col starts as an empty-constructed string.
				ehi = __ctx.Visuelemtrace.TraceSlotLimits.SlotThree;
				ftq = 0;
				frh = 0;
				ftr = 0;
				col = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			}

			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				__GlobalContext __ctx = (__GlobalContext) GlobalContext;
				// The copy is first fully initialised by its constructor, and __MOVE then
				// overwrites every field from this instance.
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abf __c = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abf(GlobalContext);
				__c.__MOVE(this, GlobalContext);
				return __c;
			}

			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				// Throws InvalidCastException when obj is not an Abf. col is updated through its
				// own __MOVE rather than by taking the source's reference.
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abf __copysrc = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abf) obj;
				ehi = (short)__copysrc.ehi;
				ftq = (long)__copysrc.ftq;
				frh = (long)__copysrc.frh;
				ftr = (long)__copysrc.ftr;
				col.__MOVE(__copysrc.col);
			}

			public void SetValueGeneric(string key, object value)
			{
				try
				{
					// Keys match case-insensitively, and unknown keys are ignored. A failed
					// conversion, such as "icalltype" with 40000 (beyond short range) or a
					// non-string for "svalue", is only logged to the console and leaves the field
					// unchanged.
					switch(key.ToLowerInvariant())
					{
						case "icalltype":
							ehi = System.Convert.ToInt16(value);
							break;
						case "dwvariableindex":
							ftq = System.Convert.ToInt64(value);
							break;
						case "dwtimestamp":
							frh = System.Convert.ToInt64(value);
							break;
						case "dwtimestamppos":
							ftr = System.Convert.ToInt64(value);
							break;
						case "svalue":
							col = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
							break;
						default:
							break;
					}
				}
				catch(System.Exception ex)
				{
					System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
					System.Console.WriteLine(ex.StackTrace);
				}
			}

			public object GetValueGeneric(string key)
			{
				object val = null;
				// A null key throws here, because this call is not inside a try. Unknown keys
				// return null, and "svalue" returns the col object itself.
				switch(key.ToLowerInvariant())
				{
					case "icalltype":
						val = ehi;
						break;
					case "dwvariableindex":
						val = ftq;
						break;
					case "dwtimestamp":
						val = frh;
						break;
					case "dwtimestamppos":
						val = ftr;
						break;
					case "svalue":
						val = col;
						break;
					default:
						break;
				}
				return val;
			}

			public virtual bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				// Resets all five fields to their __init defaults and always returns false.
				__init(GlobalContext);
				bool arn = false;
				return arn;
			}
		}
		
		public class Abg
		{
			public short ftt; 
			public short fts; 
			public short ftu; 
			public short ftv; 
			public Abg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				// These constants are set only here, since __Init assigns nothing.
				ftt = (short)500L;
				fts = (short)3L;
				ftu = (short)4L;
				ftv = (short)5L;
			}

			public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				__GlobalContext __ctx = (__GlobalContext) GlobalContext;
			}
		}
	}
}
