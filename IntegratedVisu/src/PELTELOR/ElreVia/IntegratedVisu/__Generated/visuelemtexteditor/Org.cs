/*
 * Aggregates five owned sub-objects and two boolean links into one state record. __init, reached
 * through arm from the constructor, creates a new Ori, Orz, Osh, Osr and Otk with the same context
 * and leaves otm and otn null. __getDeepCopy therefore first builds fresh sub-objects, and __MOVE
 * then replaces each one with a deep copy of the source's, so copies never share those five
 * objects.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor {

	public class Org {
		public Ori orh;
		public Orz ory;
		public Osh osg;
		public Osr osq;
		public Otk ErrorHandling;
		public BoolVariable otm;
		public BoolVariable otn;
		public Org (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}


		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			orh = new Ori(GlobalContext);
			ory = new Orz(GlobalContext);
			osg = new Osh(GlobalContext);
			osq = new Osr(GlobalContext);
			ErrorHandling = new Otk(GlobalContext);
			otm = null;
			otn = null;
		}


		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Org copy = new Org(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		/// <summary>
		/// Sub-objects are deep copied, while otm and otn stay shared references.
		/// </summary>
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Org source = (Org) obj;
			// Each source sub-object must be non-null. __init always creates them, but these
			// fields are public, so one set to null by a caller would throw here.
			orh = (Ori)         source.orh.__getDeepCopy(GlobalContext);
			ory = (Orz)         source.ory.__getDeepCopy(GlobalContext);
			osg = (Osh)         source.osg.__getDeepCopy(GlobalContext);
			osq = (Osr)         source.osq.__getDeepCopy(GlobalContext);
			ErrorHandling = (Otk)         source.ErrorHandling.__getDeepCopy(GlobalContext);
			otm = source.otm;
			otn = source.otn;
		}


		/// <summary>
		/// Ignores both flags and returns false. Calling it again discards the current sub-objects
		/// and creates new ones.
		/// </summary>
		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
	}
}
