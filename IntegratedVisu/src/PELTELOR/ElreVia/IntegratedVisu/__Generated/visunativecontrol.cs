/*
 * Four classes hold nested state built from a global context: Ach owns one Aci, Aci holds an array
 * of Acj, each Acj owns an Ack, and each Ack owns an ElementList3. Every constructor calls arm,
 * whose only effect is to call __init and reset all fields, so a new object always starts in its
 * initial state. __getDeepCopy creates such a fresh instance and then calls __MOVE to copy the
 * source's fields into it. Nested Aci, Ack and ElementList3 objects are deep-copied, while arrays
 * and the two visuelembase references are shared. Acj can also be filled by string key through
 * SetValueGeneric.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
	using visunativecontrol;
	namespace visunativecontrol {
		using __Predefined;

		public class Ach {
			public Aci gfd;

			public Ach(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				// The cast throws InvalidCastException for any context that is not a
				// __GlobalContext, so construction fails with it.
				__GlobalContext __GC = (__GlobalContext) GlobalContext;
				// Through arm and __init, a new Ach already owns a fresh Aci; the flags and the
				// result are ignored here.
				arm(false,false,GlobalContext);
			}

			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__GlobalContext __GC = (__GlobalContext) GlobalContext;
				gfd = new Aci(GlobalContext);
			}

			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__GlobalContext __GC = (__GlobalContext) GlobalContext;
				Ach result = new Ach(GlobalContext);
				// The result is fully initialized before __MOVE overwrites its fields, so the
				// nested objects built by __init are replaced by the copies.
				result.__MOVE(this,GlobalContext);
				return result;
			}

			public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				Ach __ObjA = (Ach) obj;
				// Because gfd is deep-copied, changes to the copy's Aci do not reach the source.
				gfd = (Aci) __ObjA.gfd.__getDeepCopy(GlobalContext);
			}

			public virtual bool arm(bool azi,bool azj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				// Both flags are ignored and the result is always false.
				__init(GlobalContext);
				bool ____RESULT = false;
				return ____RESULT;
			}
		}

		public class Aci {
			public Acj[] gfe;
			public short gff;

			public Aci(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__GlobalContext __GC = (__GlobalContext) GlobalContext;
				arm(false,false,GlobalContext);
			}

			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__GlobalContext __GC = (__GlobalContext) GlobalContext;
				// gfe starts null, so it must be assigned before it is indexed.
				gfe = null;
				gff = (short) 0;
			}

			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__GlobalContext __GC = (__GlobalContext) GlobalContext;
				Aci result = new Aci(GlobalContext);
				result.__MOVE(this,GlobalContext);
				return result;
			}

			public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				Aci __ObjA = (Aci) obj;
				// Only the array reference is copied, so a copy of Aci shares its Acj elements
				// with the source.
				gfe = __ObjA.gfe;
				gff = __ObjA.gff;
			}

			public virtual bool arm(bool azi,bool azj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__init(GlobalContext);
				bool ____RESULT = false;
				return ____RESULT;
			}
		}

		public class Acj: PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider {
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gfg;
			public visuelembase.BoolVariable gfh;
			public Ack aco;
			public visuelembase.OnlineVariableElement2 gfj;

			public Acj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__GlobalContext __GC = (__GlobalContext) GlobalContext;
				arm(false,false,GlobalContext);
			}

			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__GlobalContext __GC = (__GlobalContext) GlobalContext;
				gfg = new __Predefined.__IecString();
				gfh = null;
				aco = new Ack(GlobalContext);
				gfj = null;
			}

			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__GlobalContext __GC = (__GlobalContext) GlobalContext;
				Acj result = new Acj(GlobalContext);
				result.__MOVE(this,GlobalContext);
				return result;
			}

			public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				Acj __ObjA = (Acj) obj;
				// gfg is updated through its own __MOVE instead of being replaced with the
				// source's object.
				gfg.__MOVE(__ObjA.gfg);
				gfh = __ObjA.gfh;
				// aco is deep-copied, while gfh and gfj stay shared with the source.
				aco = (Ack) __ObjA.aco.__getDeepCopy(GlobalContext);
				gfj = __ObjA.gfj;
			}

			public void SetValueGeneric(string key,object value) {
				try {
					// Keys match case-insensitively, so "StMethod" reaches the first branch;
					// unknown keys change nothing.
					string __key = key.ToLowerInvariant();
					if(__key.Equals("stmethod")) {
						gfg = new __Predefined.__IecString((string) value);
					} else if(__key.Equals("m_pcall")) {
						gfh = (visuelembase.BoolVariable) value;
					} else if(__key.Equals("parameters.methodparameters.parameters")) {
						// This writes into the existing aco, which __init guarantees is present.
						aco.gfi.Elements = (visuelembase.OnlineVariableElement2[]) value;
					} else if(__key.Equals("parameters.methodparameters.iparametercount")) {
						// Convert.ToInt16 accepts numbers or numeric strings: 3 becomes 3, but
						// 40000 throws OverflowException, which is caught below.
						aco.gfi.ElementCount = Convert.ToInt16(value);
					} else if(__key.Equals("resultparameter")) {
						gfj = (visuelembase.OnlineVariableElement2) value;
					}
				} catch(Exception e) {
					Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
					Console.WriteLine(e.StackTrace);
				}
			}

			public virtual bool arm(bool azi,bool azj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__init(GlobalContext);
				bool ____RESULT = false;
				return ____RESULT;
			}
		}

		public class Ack {
			public visuelembase.ElementList3 gfi;

			public Ack(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__GlobalContext __GC = (__GlobalContext) GlobalContext;
				arm(false,false,GlobalContext);
			}

			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__GlobalContext __GC = (__GlobalContext) GlobalContext;
				// Each Ack gets its own list, which __MOVE later replaces with a deep copy.
				gfi = new visuelembase.ElementList3(GlobalContext);
			}

			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__GlobalContext __GC = (__GlobalContext) GlobalContext;
				Ack result = new Ack(GlobalContext);
				result.__MOVE(this,GlobalContext);
				return result;
			}

			public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				Ack __ObjA = (Ack) obj;
				gfi = (visuelembase.ElementList3) __ObjA.gfi.__getDeepCopy(GlobalContext);
			}

			public virtual bool arm(bool azi,bool azj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
				__init(GlobalContext);
				bool ____RESULT = false;
				return ____RESULT;
			}
		}
	}
}
