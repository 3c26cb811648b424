/*
 * Keeps a table of named client slots in two parallel arrays, ont for names and onu for
 * ClientData2 clients, searched over indexes 0 to onv-1, with ons as the lowest slot that may be
 * free. ooi registers a name, onx drops a name held by a given client, ClientDestroyed drops a
 * client, and ooh tests whether a name is taken by someone else. Each of these finds slots through
 * ooe or ood and changes them only through ony, which also keeps ons up to date.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor {

	public class NamedClientRegistry {
		/// <summary>
		/// While only ony changes it, every slot below ons holds a name or a client; it equals onv
		/// when no empty slot was found.
		/// </summary>
		public short ons;
		public __IecString[] ont;
		public ClientData2[] onu;
		/// <summary>
		/// ony, ooe and ood index ont and onu without a length check, so both arrays need at least
		/// onv entries.
		/// </summary>
		public short onv;
		public NamedClientRegistry (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}


		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			ons =  (short)0;
			ont = null;
			onu = null;
			onv =  (short)0;
		}


		/// <summary>
		/// __MOVE assigns ont and onu by reference, so the copy shares both arrays, and an ony on
		/// either registry changes the other's slots.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			NamedClientRegistry copy = new NamedClientRegistry(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			NamedClientRegistry source = (NamedClientRegistry) obj;
			ons = (short)source.ons;
			ont = source.ont;
			onu = source.onu;
			onv = (short)source.onv;
		}


		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}

		/// <summary>
		/// The slot is cleared only when ook is held by exactly ana, compared by reference; a name
		/// held by another client is left alone.
		/// </summary>
		public virtual void onx (ClientData2 ana, __IecString ook, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			short index = 0;
			ClientData2 client = null;
			index =  ooe(ook,GlobalContext);
			if(0 <= index ){
				client =  oof(index,GlobalContext);
				if((object)client == (object)ana ){
				    ony(index,(__IecString)null,null,GlobalContext);
				}
			}
		}

		public virtual bool arn (bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			return result;
		}

		/// <summary>
		/// Writes slot mm without a bounds check, then moves ons. Emptying a slot below ons makes
		/// it the new ons; any other write rescans from ons for the first slot whose name and
		/// client both equal Constants2.NullObject, or stops at onv. Example with onv 4, slots 0
		/// and 1 in use and ons 2: filling slot 2 scans on to slot 3, so ons becomes 3; clearing
		/// slot 0 then sets ons to 0.
		/// </summary>
		public virtual void ony (short mm, __IecString ool, ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			short index = 0;
			ont[ (int) mm] = ool;
			onu[ (int) mm] = qo;
			if(context.Visuelembase.Constants2.NullObject == (object)ool & context.Visuelembase.Constants2.NullObject == (object)qo  & mm < ons ){
				ons = mm;
			}
			else{
				index =  (short)ons;
				for (; !( index > (onv - 1) );index  += 1) {
					if(context.Visuelembase.Constants2.NullObject == (object)ont[(int) index] & context.Visuelembase.Constants2.NullObject == (object)onu[(int) index] ){
						break;
					}
				}
				ons = index;
			}
		}

		public virtual bool ooc (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			return result;
		}

		/// <summary>
		/// Reference search by client; a null qo matches the first slot whose client is null.
		/// </summary>
		public virtual short ood (ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short result = 0;
			short index = 0;
			index =  (short)0;
			for (; !( index > (onv - 1) );index  += 1) {
				if((object)onu[(int) index] == (object)qo ){
					result = index;
					return result;
				}
			}
			result = (short)(-1);
			return result;
		}

		/// <summary>
		/// Names are compared with Equals and empty names are skipped, so a null-object ool always
		/// yields -1.
		/// </summary>
		public virtual short ooe (__IecString ool, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			short result = 0;
			short index = 0;
			index =  (short)0;
			for (; !( index > (onv - 1) );index  += 1) {
				if(!(context.Visuelembase.Constants2.NullObject == (object)ool) & !(context.Visuelembase.Constants2.NullObject == (object)ont[(int) index]) ){
					if(ont[(int) index].Equals((object)ool) ){
						result = index;
						return result;
					}
				}
			}
			result = (short)(-1);
			return result;
		}

		/// <summary>
		/// Any mm outside 0 to onv-1, such as -1 from a failed search, gives null instead of
		/// throwing.
		/// </summary>
		public virtual ClientData2 oof (short mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			ClientData2 result = null;
			if(mm < 0 |mm >= onv ){
				result = null;
			} else {
				result = onu[(int) mm];
			}
			return result;
		}

		/// <summary>
		/// When the table is full the answer comes from ooc, which returns false, so the result is
		/// -1.
		/// </summary>
		public virtual short oog (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short result = 0;
			if(ons < onv ){
				result = ons;
			}
			else{
				if(ooc(GlobalContext)){
					result = ons;
				} else {
					result = (short)(-1);
				}
			}
			return result;
		}

		/// <summary>
		/// An unknown name, an empty slot client or ana itself gives false.
		/// </summary>
		public virtual bool ooh (ClientData2 ana, __IecString ook, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			bool result = false;
			short index = 0;
			ClientData2 client = null;
			index =  ooe(ook,GlobalContext);
			if( 0 > index ){
				result = false;
			} else {
				client =  oof(index,GlobalContext);
				result = !(context.Visuelembase.Constants2.NullObject == (object)client) & !((object)client == (object)ana);
			}
			return result;
		}

		public virtual bool Initialize (short oom, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			return result;
		}

		/// <summary>
		/// Only the first slot holding qo is cleared; the same client under other names keeps those
		/// slots.
		/// </summary>
		public virtual void ClientDestroyed (ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			short index = 0;
			index =  ood(qo,GlobalContext);
			if (0 > index ){
			} else {
			    ony(index,(__IecString)null,null,GlobalContext);
			}
		}

		public virtual void alb (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		/// <summary>
		/// A slot that already holds ook is reused and its client replaced; otherwise oog supplies
		/// the free slot, and when it returns -1 the call stores nothing.
		/// </summary>
		public virtual void ooi (ClientData2 ana, __IecString ook, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short index = 0;
			index =  ooe(ook,GlobalContext);
			if(0 > index ){
				index =  oog(GlobalContext);
			}
			if(0 <= index ){
			    ony(index,ook,ana,GlobalContext);
			}
		}

		public virtual long ooj (__IecString ook, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long result = 0;
			return result;
		}
	}
}
