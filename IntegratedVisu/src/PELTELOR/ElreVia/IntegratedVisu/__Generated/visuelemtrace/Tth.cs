/*
 * Tracks a rectangle that one client drags out and decides, call by call, how it should be drawn.
 * tvg starts a gesture: it sets phase tuf to 1, marks the latched edges ttm..ttp as unset with
 * tuh, and stores the start rectangle in ttq and the previous rectangle in ttv. tvf stores each
 * new rectangle in ttu, moves tuf from 1 to 2 and increments the tug counter. tvc compares ttu
 * with ttv to latch edges and return a draw mode. tul records the owning client, and tve or Reset
 * end the gesture.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	/// <summary>
	/// tti..ttl hold the start rectangle's X and Y extent. ttm..ttp hold the latched edges and
	/// ttw..ttz the last direction of each edge. tua..tud count down each edge's hold, tui sets the
	/// hold length, tuj is the span threshold and tuh is the unset marker.
	/// </summary>
	public class Tth {
// Orginal line VAR
		public short tti;
// Orginal line VAR
		public short ttj;
// Orginal line VAR
		public short ttk;
// Orginal line VAR
		public short ttl;
// Orginal line VAR
		public short ttm;
// Orginal line VAR
		public short ttn;
// Orginal line VAR
		public short tto;
// Orginal line VAR
		public short ttp;
// Orginal line VAR
		public CornerRectangle ttq;
// Orginal line VAR
		public CornerRectangle ttu;
// Orginal line VAR
		public CornerRectangle ttv;
// Orginal line VAR
		public bool ttw;
// Orginal line VAR
		public bool ttx;
// Orginal line VAR
		public bool tty;
// Orginal line VAR
		public bool ttz;
// Orginal line VAR
		public short tua;
// Orginal line VAR
		public short tub;
// Orginal line VAR
		public short tuc;
// Orginal line VAR
		public short tud;
// Orginal line VAR
		public ClientData2 tue;
// Orginal line VAR
		public short tuf;
// Orginal line VAR
		public short tug;
// Orginal line VAR
		public short tuh;
// Orginal line VAR
		public short tui;
// Orginal line VAR
		public short tuj;
		/// <summary>
		/// arm only calls __init, so a new instance is already initialised.
		/// </summary>
		public Tth(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			tti=0;
			ttj=0;
			ttk=0;
			ttl=0;
			ttm=0;
			ttn=0;
			tto=0;
			ttp=0;
			ttq = new CornerRectangle(GlobalContext);
			ttu = new CornerRectangle(GlobalContext);
			ttv = new CornerRectangle(GlobalContext);
			ttw=false;
			ttx=false;
			tty=false;
			ttz=false;
			tua=0;
			tub=0;
			tuc=0;
			tud=0;
			tue=null;
			tuf=0;
			tug=0;
			// With tuh at -1, an edge reads as unset until tvc latches it. With tui at 0, an edge
			// latches on the same call its direction changes. tuj at 10 is the span threshold tvc
			// tests.
			tuh=-1;
			tui=0;
			tuj=10;
		}
		/// <summary>
		/// The copy is built by the constructor and then overwritten field by field through __MOVE.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			Tth __deepCopyObject=new Tth(GlobalContext);
			__deepCopyObject.__MOVE(this, GlobalContext);
			return __deepCopyObject;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Tth __MOVE_TYPE = (Tth)obj;
			tti=__MOVE_TYPE.tti;
			ttj=__MOVE_TYPE.ttj;
			ttk=__MOVE_TYPE.ttk;
			ttl=__MOVE_TYPE.ttl;
			ttm=__MOVE_TYPE.ttm;
			ttn=__MOVE_TYPE.ttn;
			tto=__MOVE_TYPE.tto;
			ttp=__MOVE_TYPE.ttp;
			// Rectangles are deep-copied so the copy and the source never share them, while tue on
			// the next lines is copied as a reference.
			ttq=(CornerRectangle)__MOVE_TYPE.ttq.__getDeepCopy(GlobalContext);
			ttu=(CornerRectangle)__MOVE_TYPE.ttu.__getDeepCopy(GlobalContext);
			ttv=(CornerRectangle)__MOVE_TYPE.ttv.__getDeepCopy(GlobalContext);
			ttw=__MOVE_TYPE.ttw;
			ttx=__MOVE_TYPE.ttx;
			tty=__MOVE_TYPE.tty;
			ttz=__MOVE_TYPE.ttz;
			tua=__MOVE_TYPE.tua;
			tub=__MOVE_TYPE.tub;
			tuc=__MOVE_TYPE.tuc;
			tud=__MOVE_TYPE.tud;
			tue=__MOVE_TYPE.tue;
			tuf=__MOVE_TYPE.tuf;
			tug=__MOVE_TYPE.tug;
			tuh=__MOVE_TYPE.tuh;
			tui=__MOVE_TYPE.tui;
			tuj=__MOVE_TYPE.tuj;
		}
		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool __CurrentMethod_arm = false;
			return __CurrentMethod_arm;
		}
		public virtual void Reset(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			tue=null;
			tuf= 0;
		}
		public virtual void tul(ClientData2 qo, IGlobalContext GlobalContext) {
			tue=qo;
		}
		/// <summary>
		/// Outputs are in the order X min, Y min, X max, Y max.
		/// </summary>
		public virtual void tum(ShortWrapper Tvi, ShortWrapper tvj, ShortWrapper tvk, ShortWrapper tvl, IGlobalContext GlobalContext) {
			Tvi.value=tti;
			tvj.value=ttk;
			tvk.value=ttj;
			tvl.value=ttl;
		}
		/// <summary>
		/// Overwrites the tug counter that tvf increments. The result is always false.
		/// </summary>
		public virtual bool tun(short tuk, IGlobalContext GlobalContext) {
			bool __CurrentMethod_tun=false;
			tug=tuk;
			return __CurrentMethod_tun;
		}
		public virtual short tuo(IGlobalContext GlobalContext) {
// Orginal line VAR
			short counter=0;
			short __CurrentMethod_tuo = 0;
			counter=tug;
			__CurrentMethod_tuo= counter;
			return __CurrentMethod_tuo;
		}
		public virtual short tvc(ClientData2 qo, IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
// Orginal line VAR
			short drawMode=0;
// Orginal line VAR
			short spanX=0;
// Orginal line VAR
			short spanY=0;
// Orginal line VAR
			bool startXFalling=false;
// Orginal line VAR
			bool endXFalling=false;
// Orginal line VAR
			bool startYFalling=false;
// Orginal line VAR
			bool endYFalling=false;
// Orginal line VAR
			short minX=0;
// Orginal line VAR
			short maxX=0;
// Orginal line VAR
			short minY=0;
// Orginal line VAR
			short maxY=0;
// Orginal line VAR
			bool flag=false;
// Orginal line VAR
			short holdCycles=0;
			short __CurrentMethod_tvc = 0;
			holdCycles=tui;
			// Runs only while a gesture is active and the caller owns it or no owner is set.
			// Otherwise the result is 0.
			if( ( (object)tue==__IECGlobalContext.Visuelembase.Constants2.NullObject || tue==qo )  && tuf!= 0 ) {
				// Orders each axis low to high, but only when ttq and ttu run the same way. For
				// example, ttq start X 50 and end X 20 give tti 20 and ttj 50. When the two run
				// different ways, the fields keep their earlier values and the locals stay 0.
				if( ttq.tts.Origin.X<= ttq.ttt.Origin.X ) {
					if( ttu.tts.Origin.X<= ttu.ttt.Origin.X ) {
						tti=ttq.tts.Origin.X;
						ttj=ttq.ttt.Origin.X;
						minX=ttu.tts.Origin.X;
						maxX=ttu.ttt.Origin.X;
						spanX=(short)(ttu.ttt.Origin.X-ttu.tts.Origin.X);
					}
				} else {
					if( ttq.tts.Origin.X>= ttq.ttt.Origin.X ) {
						if( ttu.tts.Origin.X>= ttu.ttt.Origin.X ) {
							tti=ttq.ttt.Origin.X;
							ttj=ttq.tts.Origin.X;
							minX=ttu.ttt.Origin.X;
							maxX=ttu.tts.Origin.X;
							spanX=(short)(ttu.tts.Origin.X-ttu.ttt.Origin.X);
						}
					}
				}
				if( ttq.tts.Origin.Y<= ttq.ttt.Origin.Y ) {
					if( ttu.tts.Origin.Y<= ttu.ttt.Origin.Y ) {
						ttk=ttq.tts.Origin.Y;
						ttl=ttq.ttt.Origin.Y;
						minY=ttu.tts.Origin.Y;
						maxY=ttu.ttt.Origin.Y;
						spanY=(short)(ttu.ttt.Origin.Y-ttu.tts.Origin.Y);
					}
				} else {
					if( ttq.tts.Origin.Y>= ttq.ttt.Origin.Y ) {
						if( ttu.tts.Origin.Y>= ttu.ttt.Origin.Y ) {
							ttk=ttq.ttt.Origin.Y;
							ttl=ttq.tts.Origin.Y;
							minY=ttu.ttt.Origin.Y;
							maxY=ttu.tts.Origin.Y;
							spanY=(short)(ttu.tts.Origin.Y-ttu.ttt.Origin.Y);
						}
					}
				}
				// A flag is true when that edge moved down or stayed put since the last call. For
				// example, start X 25 after 30 gives -5, so the flag is true.
				startXFalling=ttu.tts.Origin.X-ttv.tts.Origin.X<=0;
				endXFalling=ttu.ttt.Origin.X-ttv.ttt.Origin.X<=0;
				startYFalling=ttu.tts.Origin.Y-ttv.tts.Origin.Y<=0;
				endYFalling=ttu.ttt.Origin.Y-ttv.ttt.Origin.Y<=0;
				// ttv is replaced only after the comparison, so the next call measures against
				// this call's rectangle.
				ttv=(CornerRectangle)ttu.__getDeepCopy(GlobalContext);
				// On the first call after tvg, every edge still holds tuh. The current directions
				// become the reference and all hold counters are cleared.
				if( ttm==tuh && ttn==tuh && tto==tuh && ttp==tuh ) {
					ttw=startXFalling;
					ttx=endXFalling;
					tty=startYFalling;
					ttz=endYFalling;
					tua=0;
					tub=0;
					tuc=0;
					tud=0;
				}
				// A direction change reloads the hold counter, and the edge latches only once its
				// counter reaches 0. With tui 3, a flip sets tua to 3 and the next three calls
				// decrement it. The fourth call then latches minX into ttm.
				if( ttw!=startXFalling ) {
					ttw=startXFalling;
					tua=holdCycles;
					if( tua<= 0 ) {
						ttm=minX;
					}
				} else {
					if( tua<= 0 ) {
						ttm=minX;
					} else {
						tua--;
					}
				}
				if( ttx!=endXFalling ) {
					ttx=endXFalling;
					tub=holdCycles;
					if( tub<= 0 ) {
						ttn=maxX;
					}
				} else {
					if( tub<= 0 ) {
						ttn=maxX;
					} else {
						tub--;
					}
				}
				if( tty!=startYFalling ) {
					tty=startYFalling;
					tuc=holdCycles;
					if( tuc<= 0 ) {
						tto=minY;
					}
				} else {
					if( tuc<= 0 ) {
						tto=minY;
					} else {
						tuc--;
					}
				}
				if( ttz!=endYFalling ) {
					ttz=endYFalling;
					tud=holdCycles;
					if( tud<= 0 ) {
						ttp=maxY;
					}
				} else {
					if( tud<= 0 ) {
						ttp=maxY;
					} else {
						tud--;
					}
				}
				// A mode is chosen only after all four edges are latched.
				if( ttm!=tuh && ttn!=tuh && tto!=tuh && ttp!=tuh ) {
					flag=false;
					// Mode 1 applies when an axis's edges move opposite ways and its span exceeds
					// tuj. For example, spanX 15 against tuj 10 sets the flag.
					if( startXFalling && ! endXFalling || ! startXFalling && endXFalling ) {
						if( spanX> tuj ) {
							flag= true;
						}
					}
					if( startYFalling && ! endYFalling || ! startYFalling && endYFalling ) {
						if( spanY> tuj ) {
							flag= true;
						}
					}
					if( flag ) {
						drawMode= 1;
					}
					// Otherwise mode 2 applies when either axis moves both of its edges the same
					// way.
					if( drawMode!= 1 ) {
						flag=false;
						if( startXFalling && endXFalling || ! startXFalling && ! endXFalling ) {
							flag= true;
						}
						if( startYFalling && endYFalling || ! startYFalling && ! endYFalling ) {
							flag= true;
						}
						if( flag ) {
							drawMode= 2;
						}
					}
				}
			}
			__CurrentMethod_tvc= drawMode;
			return __CurrentMethod_tvc;
		}
		public virtual bool tvd(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			bool __CurrentMethod_tvd = false;
			// True only when no owner is set and no gesture is active.
			__CurrentMethod_tvd= (object)tue==__IECGlobalContext.Visuelembase.Constants2.NullObject && tuf== 0;
			return __CurrentMethod_tvd;
		}
		public virtual bool tve(ClientData2 qo, IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			bool __CurrentMethod_tve = false;
			// Ends the gesture for the owner or when no owner is set. Any other caller gets false
			// and changes nothing.
			if( (object)tue==__IECGlobalContext.Visuelembase.Constants2.NullObject || tue==qo ) {
				tue=null;
				tuf= 0;
				__CurrentMethod_tve= true;
			} else {
				__CurrentMethod_tve= false;
			}
			return __CurrentMethod_tve;
		}
		public virtual bool tvf(ClientData2 qo, CornerRectangle tvm, IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			// Works on a copy, so ttu never aliases the caller's rectangle.
			tvm = (CornerRectangle)tvm.__getDeepCopy(GlobalContext);
			bool __CurrentMethod_tvf = false;
			if( ( (object)tue==__IECGlobalContext.Visuelembase.Constants2.NullObject || tue==qo )  && tuf!= 0 ) {
				// The first move after tvg changes phase 1 to 2, and later moves leave it at 2.
				if( tuf== 1 ) {
					tuf= 2;
				}
				ttu=(CornerRectangle)tvm.__getDeepCopy(GlobalContext);;
				tug++;
				__CurrentMethod_tvf= true;
			} else {
				__CurrentMethod_tvf= false;
			}
			return __CurrentMethod_tvf;
		}
		public virtual void alb(IGlobalContext GlobalContext) {
		}
		public virtual bool tvg(ClientData2 qo, CornerRectangle tvm, IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			tvm = (CornerRectangle)tvm.__getDeepCopy(GlobalContext);
			bool __CurrentMethod_tvg = false;
			// tue is left unchanged here. The owner is set only through tul.
			if( (object)tue==__IECGlobalContext.Visuelembase.Constants2.NullObject || tue==qo ) {
				tuf= 1;
				ttm=tuh;
				ttn=tuh;
				tto=tuh;
				ttp=tuh;
				ttq=(CornerRectangle)tvm.__getDeepCopy(GlobalContext);;
				ttv=(CornerRectangle)tvm.__getDeepCopy(GlobalContext);;
				__CurrentMethod_tvg= true;
			} else {
				__CurrentMethod_tvg= false;
			}
			return __CurrentMethod_tvg;
		}
		/// <summary>
		/// Outputs the latched edges in the order X min, Y min, X max, Y max.
		/// </summary>
		public virtual void tvh(ShortWrapper tuv, ShortWrapper tux, ShortWrapper tuw, ShortWrapper tuy, IGlobalContext GlobalContext) {
			tuv.value=ttm;
			tux.value=tto;
			tuw.value=ttn;
			tuy.value=ttp;
		}
	} // class Tth
}
