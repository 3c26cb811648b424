/*
 * Holds nine flags, three FieldStateData records and three ChildSlots values as one structure;
 * DateTimeElementData keeps two of them. Construction with a context runs FbInit, which calls
 * __init to clear the flags and allocate each nested object with that same context. __getDeepCopy
 * builds such an instance and hands it to __MOVE. __MOVE copies the flags by value and replaces
 * each nested object with what that object's own __getDeepCopy returns for the source.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class InputStateData 
	{
		public bool flag1;
		public bool flag2;
		public bool flag3;
		public bool flag4;
		public bool flag5;
		public bool flag6;
		public bool flag7;
		public bool flag8;
		public bool flag9;
		public FieldStateData field1;
		public FieldStateData field2;
		public FieldStateData field3;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots element1;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots element2;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots element3;

		#region Constructors
		public InputStateData (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			// All six child fields are set by __init before the constructor returns.
			FbInit(false, false, GlobalContext);
		}
		#endregion
		//structure initialization function for Structure 
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			this.flag1 = false;
			this.flag2 = false;
			this.flag3 = false;
			this.flag4 = false;
			this.flag5 = false;
			this.flag6 = false;
			this.flag7 = false;
			this.flag8 = false;
			this.flag9 = false;
			// Each FieldStateData is built with the context constructor, so it runs its own __init
			// and starts at false and 0.
			this.field1 = new FieldStateData(GlobalContext);
			this.field2 = new FieldStateData(GlobalContext);
			this.field3 = new FieldStateData(GlobalContext);
			this.element1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			this.element2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			this.element3 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			// The six children this constructor allocated are replaced by __MOVE, so none of them
			// survive into the copy.
			InputStateData newInstanceOfStructure =  new InputStateData(GlobalContext);
			newInstanceOfStructure.__MOVE(this, GlobalContext);
			return newInstanceOfStructure;
		}
		//__MOVE-Functions for Structure
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Every nested field of the source must be non-null, since its __getDeepCopy is
			// called. A null there throws NullReferenceException after the flags and any earlier
			// children have been overwritten.
			InputStateData structValue = (InputStateData) obj;
			this.flag1 = structValue.flag1;
			this.flag2 = structValue.flag2;
			this.flag3 = structValue.flag3;
			this.flag4 = structValue.flag4;
			this.flag5 = structValue.flag5;
			this.flag6 = structValue.flag6;
			this.flag7 = structValue.flag7;
			this.flag8 = structValue.flag8;
			this.flag9 = structValue.flag9;
			this.field1 = (FieldStateData) structValue.field1.__getDeepCopy(GlobalContext);
			this.field2 = (FieldStateData) structValue.field2.__getDeepCopy(GlobalContext);
			this.field3 = (FieldStateData) structValue.field3.__getDeepCopy(GlobalContext);
			this.element1 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) structValue.element1.__getDeepCopy(GlobalContext);
			this.element2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) structValue.element2.__getDeepCopy(GlobalContext);
			this.element3 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) structValue.element3.__getDeepCopy(GlobalContext);
		}
		public virtual bool FbInit(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// structure initializer code in ST language 
			this.__init(GlobalContext);
			// Always returns false, whatever the two flags hold.
			bool result = false;
			return result;
		}
    }
}
