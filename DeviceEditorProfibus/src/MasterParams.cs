using PELTELOR.ElreVia.DeviceEditorProfibus.Data;

namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    /// <summary>The parameters of a DP master.</summary>
    public static class MasterParams
    {
        /// <summary>The eight groups, ids GroupPrm.Id to GroupPrm.Id + 7: the group's name, its value the modes (1 freeze, 2 sync).</summary>
        public static readonly ParamDescription GroupPrm = new ParamDescription(300, "Group", "BYTE");
    }
}
