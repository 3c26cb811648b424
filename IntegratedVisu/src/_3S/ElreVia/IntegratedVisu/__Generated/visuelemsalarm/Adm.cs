/*
 * Declares an alarm-element contract of five members, each taking an IGlobalContext; one returns
 * an IAlarmDataBlock and one returns an int.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
   using _3S.ElreVia.ConvertedIECCode;
   using _3S.ElreVia.VisuInterfaceExtensions.AlarmTable;

   public interface Adm
   {
      IAlarmDataBlock giu(IGlobalContext GlobalContext);

      /// <summary>
      /// Takes two stub arrays, and only the second one comes with a separate short count.
      /// </summary>
      void giv(short firstValue, short secondValue, IAlarmMetaObjectStub[] alarmStubs, Abq alarmSource, IAlarmMetaObjectStub[] otherAlarmStubs, short otherCount, IGlobalContext GlobalContext);

      void gqf(Abr alarmInfo, IGlobalContext GlobalContext);

      int gqg(IGlobalContext GlobalContext);

      void gqh(long[] firstIds, short firstCount, bool firstFlag, long[] secondIds, short secondCount, bool secondFlag, short firstOption, short secondOption, IGlobalContext GlobalContext);
   }
}
