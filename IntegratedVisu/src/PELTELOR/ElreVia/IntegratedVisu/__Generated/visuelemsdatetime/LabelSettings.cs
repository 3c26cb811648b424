/*
 * Holds two flags and one LabelPair; __init sets IsActive to true, IsLocked to false and creates a
 * new LabelPair. __MOVE copies the flags and deep-copies Text, so a result of __getDeepCopy never
 * shares its LabelPair with the source.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class LabelSettings
	{
		public bool IsActive;
		public bool IsLocked;
		public LabelPair Text;
		public LabelSettings(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			IsActive = true;
			IsLocked = false;
			Text = new LabelPair(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			LabelSettings result = new LabelSettings(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		/// <summary>
		/// src.Text must be non-null, since its __getDeepCopy is called.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			LabelSettings src = (LabelSettings)obj;
			IsActive = src.IsActive;
			IsLocked = src.IsLocked;
			Text = (LabelPair)src.Text.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Restores the defaults set in __init, dropping the current Text object, and always
		/// returns false.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
