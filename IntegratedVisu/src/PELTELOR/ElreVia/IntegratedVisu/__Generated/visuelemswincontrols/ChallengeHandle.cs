// `SyncChallengeBuf` creates and deep-copies it and reads no member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class ChallengeHandle
	{
		public ChallengeHandle(IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			return new ChallengeHandle(GlobalContext);
		}
	}
}
