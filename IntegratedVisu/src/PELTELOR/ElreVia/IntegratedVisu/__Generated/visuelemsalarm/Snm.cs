/*
 * Alarm-table visual element that works out how many rows fit its height, copies table and scroll
 * state into the iqn.olo record on each refresh, scrolls so the newest alarms fill the visible
 * area, and routes hit testing by status code. GetAdditionalClientDataSize stores the row count in
 * tco and sizes ltw.tcn from it. tuy reads sri, iqn and bff, so those fields must be set before it
 * runs. Several members are fixed stubs that return false, zero or null.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;

using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

/// <summary>visuelemsalarm.Snm: FUNCTION_BLOCK</summary>
public class Snm : PositionedVisualElement, IVisualElementIEC, IVisualElementIEC2, Cqb, IElementLayoutHandler, Srw, Ix, IClientManagerListener, Iln {
    public Snn bff;
    public Srj sri;
    public Ssr iqn;
    public Tck ltw;
    /// <summary>
    /// Number of rows that fit the element's height, rounded up. Only GetAdditionalClientDataSize
    /// sets it, and it also sets the length of ltw.tcn.
    /// </summary>
    public short tco;

    /// <summary>visuelemsalarm.Snm.GetAdditionalClientDataSize: FUNCTION</summary>
    public virtual int GetAdditionalClientDataSize(IGlobalContext GlobalContext) {
        __GlobalContext context = (__GlobalContext)GlobalContext;
        int Result = 0;
        short x = 0;
        
        // Element height in pixels, taken as the bottom-left corner's Y minus the top-left
        // corner's Y.
        x = (short)(Bounds.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].Y - Bounds.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y);
        // Ceiling division by the row height. For example, a height of 100 with ssg returning 30
        // gives 3, and the remainder of 10 raises it to 4. ssg must not return 0, or the division
        // throws.
        tco = (short)(x / ssg(GlobalContext));
        if (x % ssg(GlobalContext) != 0) {
            tco++;
        }
        // As defined here, mdj always returns false, so this decrement does not run.
        if (mdj(GlobalContext)) {
            tco--;
        }
        // Each call replaces ltw.tcn with a new zeroed array of tco entries, so earlier contents
        // are lost.
        ltw.tcn = new long[tco];
        // The return value is always 0. The useful output is the side effect on tco and ltw.tcn.
        return Result;
    }

    /// <summary>
    /// Returns the tfm count of the data source when tjj yields a Tff, otherwise 0.
    /// </summary>
    public virtual int ssn(IGlobalContext GlobalContext) {
        int Result = 0;
        Tff visualElement = null;
        
        if ((visualElement = tjj(GlobalContext) as Tff) != null) {
            Result = visualElement.tfm(GlobalContext);
        }
        return Result;
    }

    public virtual long ComputeHitMask(ClientData2 qo, VisualElementState ux, VisualElementState uy, long acf, long acg, short[] ach, IVisualElementIEC aci, short ada, short adb, short adc, IGlobalContext GlobalContext) {
        __GlobalContext context = (__GlobalContext)GlobalContext;
        long Result = 0;
        
        // The default result is LevelOne. StatusSixteen falls through the empty branch and keeps
        // it.
        Result = (long)(context.Visuelembase.Constants.LevelOne) & 0xFFFFFFFF;
        if (acf == context.Visuelembase.Constants.StatusNine) {
            // Masking with 0xFFFFFFFF keeps the low 32 bits, so an int result of -1 becomes
            // 4294967295.
            Result = (long)(adq(qo, ux, uy, ach, ada, adb, adc, GlobalContext)) & 0xFFFFFFFF;
        } else if (acf == context.Visuelembase.Constants.StatusSixteen) {
        } else {
            Result = (long)(ads(qo, ux, uy, acf, acg, ada, adb, adc, GlobalContext)) & 0xFFFFFFFF;
        }
        return Result;
    }

    /// <summary>
    /// Always returns 0.
    /// </summary>
    public virtual short mdx(IGlobalContext GlobalContext) {
        short Result = 0;
        short props = 0;
        
        Result = props;
        return Result;
    }

    public virtual void tuy(IGlobalContext GlobalContext) {
        __GlobalContext context = (__GlobalContext)GlobalContext;
        Tfa alarmDataSource = null;
        bool hasAlarms = false;
        
        alarmDataSource = tjj(GlobalContext);
        // The same 32-bit mask as in ComputeHitMask is applied to both results of cs.
        iqn.olo.stn = ((long)(sri.sxw(GlobalContext).cs(GlobalContext))) & 0xFFFFFFFF;
        iqn.olo.olq = ((long)(sri.sxc(GlobalContext).cs(GlobalContext))) & 0xFFFFFFFF;
        iqn.olo.lsj = sri.sxx(GlobalContext);
        // This runs after sxx has been read into lsj, so lsj holds the value from before sxf is
        // applied with the first visible row.
        sri.sxf(sri.__getFirstVisibleRow2(GlobalContext), GlobalContext);
        iqn.olo.lsk = iqn.stc.lsk;
        iqn.olo.lsl = iqn.stc.lsl;
        iqn.olo.sto = iqn.sux.sto;
        iqn.olo.sss = iqn.sss;
        iqn.olo.sst = iqn.sst;
        iqn.olo.ssx = tqi(GlobalContext);
        // With no data source, hasAlarms stays false and sud keeps its earlier value.
        if ((object)alarmDataSource != context.Visuelembase.Constants2.NullObject) {
            hasAlarms = ((IAlarmDataBlockBase2)alarmDataSource).HasAlarms(GlobalContext);
            iqn.olo.sud = alarmDataSource.tfb(GlobalContext);
        }
        // ssz is copied only while sta is false and alarms exist. Otherwise olo.ssz keeps its
        // earlier value.
        if (iqn.sta == false && hasAlarms) {
            iqn.olo.ssz = iqn.ssz;
        }
        iqn.olo.stk = iqn.stk;
        iqn.olo.stj = iqn.stj;
        iqn.olo.sty = bff.sod;
        iqn.olo.sua = ssj(GlobalContext);
        iqn.olo.sub = iqn.sub;
        iqn.olo.suc = iqn.suc;
        ltw.rxm.qyx = ((long)(bff.ces.qyx)) & 0xFFFFFFFF;
        // Clears stl once the copy into olo is done.
        iqn.stl = false;
    }

    public virtual void tva(Tfa tez, IGlobalContext GlobalContext) {
        __GlobalContext context = (__GlobalContext)GlobalContext;
        short usedHeight = 0;
        int rowIndex = 0;
        IAlarmMetaObjectStub3 alarm = null;
        short alarmHeight = 0;
        Tff sm = null;
        
        sm = tez as Tff;
        // Both the Tff cast and the source itself must be non-null. Otherwise nothing is scrolled.
        if ((object)tez != context.Visuelembase.Constants2.NullObject & (object)sm != context.Visuelembase.Constants2.NullObject) {
            // The walk starts at the last row, tfm minus 1.
            rowIndex = sm.tfm(GlobalContext) - 1;
            sri.sxv(rowIndex, GlobalContext);
            usedHeight = 0;
            // This walks back from the last row while space remains in tnw. For example, with tnw
            // of 50, rows 20 high and tfm of 10, rowIndex goes 9 to 8 to 7. The third row would
            // reach 60, so rowIndex stays at 7 and the loop stops. The walk also stops at row 0.
            while (rowIndex > 0 & usedHeight < tnw(GlobalContext)) {
                alarm = sm.tfh(rowIndex, 0, GlobalContext);
                alarmHeight = tlg(alarm, GlobalContext);
                if (!(usedHeight + alarmHeight > tnw(GlobalContext))) {
                    rowIndex--;
                }
                usedHeight = (short)(usedHeight + alarmHeight);
            }
            // The scroll target is the tfb total minus the rows from rowIndex to the end. In the
            // example that is tfb minus 3.
            tkc(tez.tfb(GlobalContext) - (sm.tfm(GlobalContext) - rowIndex), GlobalContext);
        }
    }

    /// <summary>
    /// Always returns false.
    /// </summary>
    public virtual bool mdj(IGlobalContext GlobalContext) {
        bool Result = false;
        bool runMode = false;
        
        Result = runMode;
        return Result;
    }

    /// <summary>visuelemsalarm.Snm.tvb: FUNCTION</summary>
    public virtual short tvb(IGlobalContext GlobalContext) {
        __GlobalContext context = (__GlobalContext)GlobalContext;
        short Result = 0;
        short k = 0;
        
        // The value from sux is used only when iqn is set and sva is true; otherwise ltv is
        // returned, or 0 while iqn is unset.
        if ((object)iqn != context.Visuelembase.Constants2.NullObject && iqn.sux.sva) {
            k = iqn.sux.lsv;
        } else if ((object)iqn != context.Visuelembase.Constants2.NullObject) {
            k = iqn.ltv;
        }
        Result = k;
        return Result;
    }

    public virtual void cpb(IGlobalContext GlobalContext) {
        cmpvisuhandler.VisuRectangle menuItem = new cmpvisuhandler.VisuRectangle(GlobalContext);
    }

    public virtual void tvc(int mov, int mre, IGlobalContext GlobalContext) {
        // EMPTY
    }

    /// <summary>
    /// No tooltip text is supplied.
    /// </summary>
    public override char[] GetTooltip(IGlobalContext GlobalContext) {
        char[] Result = null;
        return Result;
    }

    public virtual void tvd(int toi, IGlobalContext GlobalContext) {
        // EMPTY
    }

    public virtual bool tve(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint jaa, IGlobalContext GlobalContext) {
        // The parameter is reassigned to a deep copy, so the caller's point is not changed. The
        // method returns false.
        jaa = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(jaa.__getDeepCopy(GlobalContext));
        bool Result = false;
        return Result;
    }

    /// <summary>
    /// Always returns false.
    /// </summary>
    public virtual bool mic(IGlobalContext GlobalContext) {
        bool Result = false;
        bool solid = false;
        
        Result = solid;
        return Result;
    }

    #region Client Callbacks
    /// <summary>
    /// Nothing is released when a client is destroyed.
    /// </summary>
    public virtual void ClientDestroyed(IVisuStructClientData visuclientdata, IGlobalContext GlobalContext) {
        // EMPTY
    }
    #endregion
}
