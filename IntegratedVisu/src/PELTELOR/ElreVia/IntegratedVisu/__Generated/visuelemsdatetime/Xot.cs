/*
 * Groups six child objects, one each of Xou, Xoz, Xpe, Xpj, Xpo and Mlv, which __init creates
 * afresh whenever arm runs. __MOVE replaces every child with a deep copy from the source, so an
 * instance and its copy never share a child, and edits to one never reach the other.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
#pragma warning disable 108
#pragma warning disable 109

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	public class Xot {
		public Xou lxc;
		public Xoz xoy;
		public Xpe xpd;
		public Xpj xpi;
		public Xpo xpn;
		public Mlv mko;
		public Xot(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			this.lxc = new Xou(GlobalContext);
			this.xoy = new Xoz(GlobalContext);
			this.xpd = new Xpe(GlobalContext);
			this.xpi = new Xpj(GlobalContext);
			this.xpn = new Xpo(GlobalContext);
			this.mko = new Mlv(GlobalContext);
		}
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			// This constructor already builds six reset children through arm, and __MOVE then
			// discards them in favour of the copies.
			Xot returnValue = new Xot(GlobalContext);
			returnValue.__MOVE(this, GlobalContext);
			return returnValue;
		}
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			Xot castobj = (Xot)obj;
			// A null child in the source throws NullReferenceException here, and any children
			// already replaced stay replaced.
			this.lxc = (Xou)castobj.lxc.__getDeepCopy(GlobalContext);
			this.xoy = (Xoz)castobj.xoy.__getDeepCopy(GlobalContext);
			this.xpd = (Xpe)castobj.xpd.__getDeepCopy(GlobalContext);
			this.xpi = (Xpj)castobj.xpi.__getDeepCopy(GlobalContext);
			this.xpn = (Xpo)castobj.xpn.__getDeepCopy(GlobalContext);
			this.mko = (Mlv)castobj.mko.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Ignores both bool arguments, rebuilds all children and returns false.
		/// </summary>
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool returnValue = false;
			return returnValue;
		}
	}
}
