/*
 * Keeps one flag, isActive, per visual element; Evaluate resets it through __init and returns
 * false, and __getDeepCopy clones by creating an empty instance and copying the flag with __MOVE.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.ConvertedIECCode;
using FS = PELTELOR.ElreVia.IntegratedVisu.__FunctionStubs;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu;

	namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
	{
		public class ElementState
		{
			public ElementState(IGlobalContext GlobalContext)
			{
				__GlobalContext _global_context = (__GlobalContext) GlobalContext;
				// Running Evaluate here leaves isActive false after construction; the cast above
				// throws if GlobalContext is not a __GlobalContext.
				Evaluate((bool)false, (bool)false, GlobalContext);
			}
			public ElementState()
			{
			}
			public bool isActive;
			public virtual void __init(IGlobalContext GlobalContext)
			{
				__GlobalContext _global_context = (__GlobalContext) GlobalContext;
				isActive = false;
			}
			public virtual object __getDeepCopy(IGlobalContext GlobalContext)
			{
				__GlobalContext _global_context = (__GlobalContext) GlobalContext;
				ElementState _temp = new ElementState();
				_temp.__MOVE(this, GlobalContext);
				return _temp;
			}
			public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
			{
				// Throws InvalidCastException when obj is not an ElementState.
				ElementState __temp = (ElementState) obj;
				isActive = __temp.isActive;
			}
			public virtual bool Evaluate(bool input, bool reset, IGlobalContext GlobalContext)
			{
				// input and reset are not read, and every call clears isActive.
				__init(GlobalContext);
				bool result = false;
				return result;
			}
		}
	}
