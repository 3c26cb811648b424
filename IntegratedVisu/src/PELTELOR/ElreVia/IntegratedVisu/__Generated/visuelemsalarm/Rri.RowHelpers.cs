/*
 * Part of an alarm-table element that fills a snapshot of row, scroll and alarm state and picks a
 * scroll position for the last rows. svo copies values from rvb and hvc into hvc.nqw, records the
 * call's error code and clears hvc.rxa. svq walks rows backward from the end, adding their heights
 * until the visible height snw is used up, then passes the resulting offset to skj. The rest
 * returns fixed or chosen values, or hands the element's bounding rectangle to the shared
 * ChartMath helper.
 */
using System;
using System.Windows.Forms;

using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public partial class Rri : 
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, 
      PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, 
      PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2,
         PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cqb,
         PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, 
         Rvp,
         PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ix, 
         PELTELOR.ElreVia.VisuGenerated.IClientManagerListener,
         PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost,
         PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hqh
    {
        public virtual void svo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
           __GlobalContext context = (__GlobalContext)(object)GlobalContext;
           Sgs dataBlock = null;
           bool hasAlarms = false;
           dataBlock = sjr(GlobalContext);
           // Masking with 0xffffffffL keeps only the low 32 bits, so a negative 32-bit result is
           // stored as its unsigned value.
           hvc.nqw.rxc = rvb.sbi(GlobalContext).cs(GlobalContext)  & 0xffffffffL;
           hvc.nqw.nqy = rvb.sak(GlobalContext).cs(GlobalContext)  & 0xffffffffL;
           hvc.nqw.kyq = rvb.sbj(GlobalContext);
           // Sets rvb's first visible row through sar, using the value from __getFirstVisibleRow2,
           // before the snapshot copies further fields.
           rvb.sar(rvb.__getFirstVisibleRow2(GlobalContext), GlobalContext);
           hvc.nqw.kyr = hvc.rws.kyr;
           hvc.nqw.kys = hvc.rws.kys;
           hvc.nqw.rxd = hvc.ryl.rxd;
           hvc.nqw.rwi = hvc.rwi;
           hvc.nqw.rwj = hvc.rwj;
           hvc.nqw.rwn = sqb(GlobalContext);
           // HasAlarms is only asked when a data block exists; otherwise hasAlarms stays false.
           if ((object)dataBlock != context.Visuelembase.Constants2.NullObject) {
             hasAlarms = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) dataBlock).HasAlarms(GlobalContext);
           }
           // rwp is copied only when rwq is false and the block reports alarms; in every other
           // case nqw.rwp keeps its earlier value.
           if (!hvc.rwq&hasAlarms) {
             hvc.nqw.rwp = hvc.rwp;
           }
           hvc.nqw.rwz = hvc.rwz;
           hvc.nqw.rwy = hvc.rwy;
           hvc.nqw.rxn = bff.AlarmStateTransitionCounter;
           hvc.nqw.rxp = rwb(GlobalContext);
           hvc.nqw.rxq = hvc.rxq;
           hvc.nqw.rxr = hvc.rxr;
           // The error code is masked to 32 bits like the counts above.
           lac.rby.qdp = bff.CallError.ErrorCode & 0xffffffffL;
           // Clearing rxa last marks the snapshot as done after every copy has run.
           hvc.rxa = false;
        }
        public virtual void svq(Sgs sgr, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
           short usedHeight = 0;
           short row = 0;
           PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarmStub = null;
           short rowHeight = 0;
           // Starts at the last row index; with 10 rows, row is 9.
           row = (short) (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) sgr).GetCountRows(GlobalContext)-1);
           rvb.sbf(row, GlobalContext);
           usedHeight = 0;  
           // Row 0 is never measured, because the loop stops once row reaches 0.
           while (row>0 & usedHeight<snw(GlobalContext)) {
             alarmStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) sgr).GetAlarmMetaObjectStub(row, (short) 0, GlobalContext);
             rowHeight = sln(alarmStub, GlobalContext);
             // A row is counted only if it fits, but its height is added either way, so the first
             // row that overflows ends the loop. With rows 20 high and snw 50, rows 9 and 8 fit,
             // used reaches 60 at row 7, and row stays 7.
             if (!(usedHeight+rowHeight>snw(GlobalContext))) {
               row--;
             }
             usedHeight += rowHeight;
           }
           // With 10 rows and row 7, the argument to skj is sgt minus 3.
           skj(sgr.sgt(GlobalContext)-(((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) sgr).GetCountRows(GlobalContext)-row), GlobalContext);
        }
        public virtual System.Boolean liq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
           System.Boolean result = false;
           bool value = false;
           result = value;
           return result;
        }
        public virtual System.Int16 svr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
           __GlobalContext context = (__GlobalContext)(object)GlobalContext;
           System.Int16 result = 0;
           System.Int16 value = 0;
           // kzc is used when ryl.rxd is set; otherwise the value is lab.
           if ((object)hvc!=context.Visuelembase.Constants2.NullObject&&hvc.ryl.rxd) {
             value = hvc.ryl.kzc;
           } else {
             value = hvc.lab;
           }
           result = value;
           return result;
        }
        public virtual void cpb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
           // The element's complete surrounding rectangle is passed together with Data and its
           // paint buffer.
           Data.GlobalData.ChartMath.com((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(object)GetCompleteSurroundingRect(GlobalContext), Data, Data.PaintBuffer, GlobalContext);
        }
        public virtual void svs(System.Int32 lvo, System.Int32 lwa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void svt(System.Int32 sod, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual System.Boolean ltb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
           System.Boolean result = false;
           bool value = false;
           result = value;
           return result;
        }
        public virtual void ClientDestroyed(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
}
