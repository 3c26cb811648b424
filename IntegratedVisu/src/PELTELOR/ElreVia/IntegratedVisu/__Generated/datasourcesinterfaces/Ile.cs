using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
	/// <summary>FB interface for function block instances implementing the datasource functionality</summary>
	public interface Ile
	{
		/// <summary>METHOD::FB::Ile::Open</summary>
		long ilf(Ilh ilg, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::SetFilter</summary>
		long ils(__Predefined.__IecString ilt, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::GetColumns</summary>
		Ilv ilu(long imm, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::Close</summary>
		long imn(Ilv imo, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::Compare</summary>
		long imp(Imr imq, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::Invalidate</summary>
		long ims(Ilv imo, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::SetSort</summary>
		long imt(__Predefined.__IecString ilt, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::IsDirty</summary>
		long imu(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::IsUsed</summary>
		long imv(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::SetDirty</summary>
		long imw(bool imx, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::Delete</summary>
		long imy(Imr imq, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::GetDataObject</summary>
		Ily imz(__Predefined.__IecString ilt, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::Export</summary>
		long ina(__Predefined.__GenericWrapper aeb, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::GetColumnsEx</summary>
		long inb(Ilv inc, IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::IsContentLocked</summary>
		long ind(IGlobalContext GlobalContext);
		/// <summary>METHOD::FB::Ile::GetCurrentSortInfo(V:1.2);</summary>
		Inf ine(__Predefined.__IecString aha, IGlobalContext GlobalContext);
	}

}
