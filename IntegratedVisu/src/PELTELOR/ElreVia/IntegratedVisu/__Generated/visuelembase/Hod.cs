using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>FB interface of handling elements with a One PaintBuffer</summary>
	public interface Hod
	{
		/// <summary>METHOD::FB::Hod::SetItemHeight</summary>
		bool hog(int hoe, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Hod::SetItemWidth</summary>
		bool hoh(int hof, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Hod::Initialize</summary>
		void Initialize(Hoi blu, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Hod::HandleInput</summary>
		bool HandleInput(cmpvisuhandler.VisuEvent vk, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Hod::Paint</summary>
		void Paint(long nb, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Hod::SetRangeHorizontal</summary>
		void hok(int MinValue, int MaxValue, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Hod::SetRangeVertical</summary>
		void hol(int MinValue, int MaxValue, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Hod::SetClientData</summary>
		void SetClientData(ClientData2 qo, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Hod::GetItemWidth</summary>
		int hom(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Hod::GetItemHeight</summary>
		int hon(IGlobalContext GlobalContext);
	}

}
