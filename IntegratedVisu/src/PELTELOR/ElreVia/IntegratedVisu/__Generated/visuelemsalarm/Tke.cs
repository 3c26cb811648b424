/*
 * Declares five alarm-namespace members. tkf and tkl both accept an Snn under the parameter name
 * sdp, and tkw hands back an IAlarmDataBlock2.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public interface Tke
    {
        /// <summary>
        /// tkf takes two IAlarmMetaObjectStub3 arrays, placed among three shorts and the Snn
        /// argument.
        /// </summary>
        void tkf(short tkg, short tkh, global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3[] tki, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Snn sdp, global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3[] tkj, short tkk, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void tkl(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Snn sdp, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// tkm takes two long arrays, each followed by a short and a bool, then two more shorts.
        /// </summary>
        void tkm(long[] tkn, short tko, bool tkp, long[] tkq, short tkr, bool tks, short tkt, short tku, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int tkv(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>
        /// The result type is the interface that Tfa extends, so a Tfa implementer can be returned
        /// here.
        /// </summary>
        global::PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2 tkw(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
