/* AUTOMATICALLY GENERATED CODE - DO NOT CHANGE!                        */
/* $Date:: 28.09.17 07:40                                              $ */
/* $Revision:: 1                                                       $ */

using System;


using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;











namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
public partial class Toa:PositionedVisualElement,PELTELOR.ElreVia.VisuGenerated.IClientManagerListener,IElementLayoutHandler,PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC,PELTELOR.ElreVia.VisuGenerated.IGenericAccess
{
/// <summary>
/// Builds the on-screen point buffers for the curves. For each curve index below tuj it resets the
/// unk/unl range. It then either reports zero points through upo(0, j, 0) when the curve cannot be
/// drawn, or converts the curve's samples into screen coordinates and reports how many it wrote.
/// When ozi is false and gxj.tpa[j].tql is false, the curve is skipped with no upo call, so passing
/// ozi as true forces every enabled, unfilled curve to be rebuilt.
/// </summary>
public virtual Boolean uqj(Boolean ozi,IGlobalContext GlobalContext)
{__GlobalContext f= (__GlobalContext)GlobalContext;

Boolean i= false;
Int16 j= 0;
Int32 n= 0;
Int16 o= 0;
Int16 p= 0;
Int16 q= 0;
Int32 r= 0;
Int32 s= 0;
Int32 t= 0;
Int32 u= 0;
Int32 v= 0;
Int64 x= 0;
Int32 y= 0;
Int64 z= 0;
__IecString ab= new __IecString();
Single ac= 0;
Single ad= 0;
Ucl ag= null;
Ucl ah= null;
Int16[] aj= null;
Tqq an= null;
Tqq ao= new Tqq(GlobalContext);
Boolean ap= false;
Single aq= 0;
Single ar= 0;
CurveWorkingData at= null;
XyChartAxisWorkingData au= null;
Int32 av= 0;
Int32 aw= 0;
Int32 ax= 0;
Int32 ay= 0;
for (j= 0; !(j > this.tuj - 1); j++)
{
    // Only curves whose working data is not the null object are processed; the others are passed
    // over with no upo call.
    at= (CurveWorkingData)this.tra.GetPntWorkingDataCurve( j, GlobalContext);
    if (!( at==f.Visuelembase.Constants2.NullObject))
    {
        // Both range fields start at zero, so a curve left early keeps neither an old range nor
        // values from an earlier pass.
        at.unl= 0;
        at.unk= 0;
        // Disabled curves, and below them filled curves, produce no points here; upo is told 0 for
        // them.
        if (!(Boolean)at.Enabled)
        {
            this.upo(0,j,(UInt32)0U, GlobalContext);
        }
        else
        { if ((Boolean)at.VisuData.Filled)
            {
                this.upo(0,j,(UInt32)0U, GlobalContext);
            }
            else
            { if ( !ozi & !(Boolean)this.gxj.tpa[j].tql)
                {
                    continue;
                }
                // uqr gives the index of the curve's own axis, or -1 when its category is invalid;
                // valid results lie in 0..tuh-1 and never equal tui.
                q= this.uqr( j, GlobalContext);
                if (q< 0)
                {
                    this.upo(0,j,(UInt32)0U, GlobalContext);
                }
                else
                {
                    
                    // ag takes the plot settings of the curve's own axis, which map the Y values
                    // below; a disabled axis drops the curve at once.
                    au= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( q, GlobalContext);
                    if (!( au==f.Visuelembase.Constants2.NullObject))
                    {
                        if (!(Boolean)au.IsEnabled)
                        {
                            this.upo(0,j,(UInt32)0U, GlobalContext);
                            continue;
                        }
                        ag= au.CurrentPlotSettings;
                    }
                    
                    
                    // ah comes from axis tui, the last axis, whose settings map the X values of
                    // every curve.
                    au= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( this.tui, GlobalContext);
                    if (!( au==f.Visuelembase.Constants2.NullObject))
                    {
                        ah= au.CurrentPlotSettings;
                    }
                    
                    if (( ag==f.Visuelembase.Constants2.NullObject | ah==f.Visuelembase.Constants2.NullObject))
                    {
                        this.upo(0,j,(UInt32)0U, GlobalContext);
                    }
                    else
                    {
                        // utr fills r and s through IntWrapper boxes that act as by-reference
                        // outputs; a true result gives zero points.
                        IntWrapper bb= new IntWrapper();
                        bb.value= r;
                        IntWrapper bc= new IntWrapper();
                        bc.value= s;
                        Boolean bd=  this.utr( j, bb, bc, GlobalContext);
                        r= bb.value;
                        s= bc.value;
                        if (bd)
                        {
                            this.upo(0,j,(UInt32)0U, GlobalContext);
                        }
                        else
                        {
                            at.unk= r;
                            at.unl= s;
                      
                            // r and s are inclusive sample indices, so r greater than s is an
                            // empty range.
                            if (at.unk> at.unl)
                            {
                                this.upo(0,j,(UInt32)0U, GlobalContext);
                            }
                            else
                            {
                                
                                // The borders for dimensions 0 and 1 of the data provider are
                                // inclusive, hence the +1: borders 0..99 and 0..49 give t = 100
                                // and u = 50.
                                av= at.DataProvider.GetLowerBorder( (Int16)0, GlobalContext);
                                aw= at.DataProvider.GetUpperBorder( (Int16)0, GlobalContext);
                                ax= at.DataProvider.GetLowerBorder( (Int16)1, GlobalContext);
                                ay= at.DataProvider.GetUpperBorder( (Int16)1, GlobalContext);
                                
                                t= aw- av+ 1;
                                u= ay- ax+ 1;
                                
                                // v is the smaller extent, the most samples both dimensions can
                                // supply, and x is twice that as an unsigned 32-bit value; with v
                                // = 50, x = 100.
                                v= Math.Min(t,u);
                                x= __ConversionFunctions.DINT_TO_UDINT( v* 2)& 0xFFFFFFFF;
                                
                                // Buffers are set up only while tpa[j].tqn is still null; later
                                // passes reuse them.
                                if (this.gxj.tpa[j].tqn== f.Visuelembase.Constants2.NullObject)
                                {
                                    // SampleCount is VisuData.ums when that is positive, otherwise
                                    // 1.
                                    if (at.VisuData.ums> 0)
                                    {
                                        at.SampleCount= at.VisuData.ums;
                                    }
                                    else
                                    {
                                        at.SampleCount= 1;
                                    }
                                    // While Commands.IsRunning holds, tqn is not taken from at.uni
                                    // and stays null, so the else branch below sets SampleCount to
                                    // 0 and reports the error for this curve.
                                    if ( f.Visuelembase.Commands.IsRunning)
                                    {
                                        
                                    }
                                    else
                                    {
                                        this.gxj.tpa[j].tqn= at.uni;
                                    }
                                    
                                    
                                    
                                    if (this.gxj.tpa[j].tqn!= f.Visuelembase.Constants2.NullObject)
                                    {
                                        // Each of the SampleCount entries in tqn gets its tqr
                                        // cleared and its own azb array from the client manager,
                                        // tied to this element's Owner and Data.
                                        o= 0;
                                        while (!(o > at.SampleCount - 1))
                                        {
                                            an= this.gxj.tpa[j].tqn[o];
                                            an.tqr= 0;
                                            // y = x + x and z is y masked to 32 bits, so z = 4v;
                                            // with v = 50, z = 200, which goes to AllocateMemory2
                                            // together with 2.
                                            y= __ConversionFunctions.UDINT_TO_DINT( x)+ __ConversionFunctions.UDINT_TO_DINT( x);
                                            z= __ConversionFunctions.DINT_TO_UDINT( y)& 0xFFFFFFFF;
                                            an.azb= (Int16[])f.Visuelembase.Commands.ClientManager.AllocateMemory2( this.Owner, (PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)this.Data, z, (UInt32)2UL, GlobalContext);
                                            // A failed allocation is reported with the curve index
                                            // as text, and the loop goes on with the next entry.
                                            if (an.azb== f.Visuelembase.Constants2.NullObject)
                                            {
                                                ab.__MOVE( __ConversionFunctions.INT_TO_STRING( j));
                                                f.Visuelembase.Gd( this.uel, this.trc.ttc(f.Visuelemxychart.ChartErrorCodes.trp,(Boolean)false, GlobalContext), ab, f.Visuelemxychart.Uvk.djo, GlobalContext);
                                            }
                                            o+= 1;
                                        }
                                        // tqo is reset to 0 in both branches, whether or not the
                                        // buffers exist.
                                        this.gxj.tpa[j].tqo= 0;
                                    }
                                    else
                                    {
                                        // Without a tqn array, the curve is marked as having no
                                        // samples and the same error code is reported.
                                        at.SampleCount= 0;
                                        this.gxj.tpa[j].tqo= 0;
                                        ab.__MOVE( __ConversionFunctions.INT_TO_STRING( j));
                                        f.Visuelembase.Gd( this.uel, this.trc.ttc(f.Visuelemxychart.ChartErrorCodes.trp,(Boolean)false, GlobalContext), ab, f.Visuelemxychart.Uvk.djo, GlobalContext);
                                    }
                                }
                                
                                at.unq= at.VisuData.umt;
                                
                                ap = false;
                                // urr(j, 0) gives the Tqq whose azb array receives the points; a
                                // null azb gives zero points.
                                ao = this.urr( j, (UInt32)0U, GlobalContext);
                                
                                aj = ao.azb;
                                if (aj== f.Visuelembase.Constants2.NullObject)
                                {
                                    this.upo(0,j,(UInt32)0U, GlobalContext);
                                }
                                else
                                {
                                    p= 0;
                                    // Samples r..s inclusive are read, and each one becomes one
                                    // X/Y pair written to aj[p] and aj[p+1].
                                    n= r;
                                    while (!(n > s))
                                    {
                                        if (!ap)
                                        {
                                            // The unchecked getters are used, so the r..s range
                                            // from utr is the only bound on n.
                                            ad= (Single)at.DataProvider.GetDataYUnchecked( n, GlobalContext);
                                            ac= (Single)at.DataProvider.GetDataXUnchecked( n, GlobalContext);
                                        }
                                        else
                                        { if ( f.Visuelembase.Commands.IsRunning)
                                            {
                                                
                                            }
                                            else
                                            {
                                                ad= 0F;
                                                ac= 0F;
                                            }
                                        } 
                                        // X goes through axis tui's settings (ah) and Y through
                                        // the curve's axis (ag). Both results are clamped to
                                        // ±32760 so that REAL_TO_INT stays within Int16; for
                                        // example, an X mapped to 40000 is stored as 32760.
                                        aq= (Single)ah.uda((Single)ac, GlobalContext);
                                        ar= (Single)ag.uda((Single)ad, GlobalContext);
                                        if (aq< -32760F)
                                        {
                                            aq= -32760f;
                                        }
                                        if (aq> 32760F)
                                        {
                                            aq= 32760f;
                                        }
                                        if (ar< -32760F)
                                        {
                                            ar= -32760f;
                                        }
                                        if (ar> 32760F)
                                        {
                                            ar= 32760f;
                                        }
                                        
                                        aj[p]= __ConversionFunctions.REAL_TO_INT( (Single)aq);
                                        aj[p+ 1]= __ConversionFunctions.REAL_TO_INT( (Single)ar);
                                        p+= 2;
                                        
                                        n++;
                                    }
                                    // p counted two array slots per sample, so halving it gives
                                    // the point count: r = 5 and s = 9 write ten values, and upo
                                    // receives 5.
                                    p/= 2;
                                    
                                    this.upo(p,j,(UInt32)0U, GlobalContext);
                                }
                                
                            }
                        }
                    }
                }
            }
        }
    }
}

// i is never changed, so this method returns false.
return i;
}
/// <summary>
/// Returns false and does no other work.
/// </summary>
public virtual Boolean uqk(IGlobalContext GlobalContext)
{
Boolean i= false;

return i;
}
/// <summary>
/// Draws grid lines or grid dots onto tzr when tyu.twq is nonzero and tyu.txp is not empty. utu
/// maps txp to a curve index, which uqr then maps to an axis. That axis's plot settings (k) give Y
/// positions, and axis tui's settings (l) give X positions. Modes 1 and 2 draw lines, and modes 3
/// and 4 draw dots at each X/Y crossing; o is true for modes 1 and 3 and is passed to every udb
/// call.
/// </summary>
public virtual void uqq(Ttj tzr,Boolean tzs,IGlobalContext GlobalContext)
{__GlobalContext f= (__GlobalContext)GlobalContext;

Int16 i= 0;
Int16 j= 0;
Ucl k= null;
Ucl l= null;
Boolean m= false;
Boolean n= false;
Boolean o= false;
Single p= 0;
Single q= 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint r= new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint s= new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
Int16 t= 0;
XyChartAxisWorkingData u= null;
VisuRectangle v= new VisuRectangle(GlobalContext);
Int16 w= 0;
Int16 x= 0;
if (!(this.tyu.twq== 0)& !this.tyu.txp.Equals( ""))
{
    j= this.utu(new __IecString( this.tyu.txp), GlobalContext);
    i= this.uqr( j, GlobalContext);
    if (!( i== -1))
    {
        u= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( i, GlobalContext);
        if (!( u==f.Visuelembase.Constants2.NullObject))
        {
            k= u.CurrentPlotSettings;
        }
        
        u= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( this.tui, GlobalContext);
        if (!( u==f.Visuelembase.Constants2.NullObject))
        {
            l= u.CurrentPlotSettings;
        }
        
        if (!( k==f.Visuelembase.Constants2.NullObject)& !( l==f.Visuelembase.Constants2.NullObject))
        {
            // v = l.udq(1) is a rectangle whose X range w..x limits where vertical lines and dots
            // appear. When ueh is false, the bounds widen by one on each side, so the strict
            // comparisons below still include the original edges.
            v= l.udq( 1, GlobalContext);
            t= this.usu( this.tyu.tww, GlobalContext);
            w= v.TopLeft.X;
            x= v.BottomRight.X;
            if (!this.ueh)
            {
                w--;
                x++;
            }
            if (this.tyu.twq== 1| this.tyu.twq== 2)
            {
                o= false;
                if (this.tyu.twq== 1)
                {
                    o= true;
                }
                r.X= v.TopLeft.X;
                s.X= v.BottomRight.X;
                // With ueh set, horizontal lines are inset by one at each end.
                if (this.ueh)
                {
                    r.X+= 1;
                    s.X-= 1;
                }
                // m is true only on the first udb call of a loop and false afterwards. The loop
                // ends when udb returns -1 or less, or when a position lies above gxj.tou's top,
                // and lines are drawn only for positions above v's top edge.
                m= true;
                while (true)
                {
                    p= (Single)k.udb( m, o, GlobalContext);
                    if (p<= -1)
                    {
                        break;
                    }
                    r.Y= __ConversionFunctions.REAL_TO_INT( (Single)p);
                    if (r.Y< this.gxj.tou.TopLeft.Y)
                    {
                        break;
                    }
                    s.Y= r.Y;
                    if (r.Y< v.TopLeft.Y)
                    {
                        f.Visufplot.DrawLine( tzr,r,s,this.tzl,(Int16)1,t, tzs, GlobalContext);
                    }
                    m= false;
                }
                // Vertical lines span the full height of gxj.tou and stop at its right edge; only
                // X values strictly between w and x are drawn.
                r.Y= this.gxj.tou.TopLeft.Y;
                s.Y= this.gxj.tou.BottomRight.Y;
                m= true;
                while (true)
                {
                    p= (Single)l.udb(m,o, GlobalContext);
                    if (p<= -1)
                    {
                        break;
                    }
                    r.X= __ConversionFunctions.REAL_TO_INT( (Single)p);
                    if (!(r.X< this.gxj.tou.BottomRight.X))
                    {
                        break;
                    }
                    s.X= r.X;
                    if ((r.X> w)& (r.X< x))
                    {
                        f.Visufplot.DrawLine( tzr,r,s,this.tzl,(Int16)1,t, tzs, GlobalContext);
                    }
                    m= false;
                }
                
            }
            if (this.tyu.twq== 3| this.tyu.twq== 4)
            {
                o= false;
                if (this.tyu.twq== 3)
                {
                    o= true;
                }
                
                // For dots, the X sequence restarts with n = true for every Y position, so each
                // row steps across all X values. A dot goes to uxd only where the same Y and X
                // tests used for lines both pass.
                m= true;
                while (true)
                {
                    p= (Single)k.udb( m, o, GlobalContext);
                    if (p<= -1)
                    {
                        break;
                    }
                    
                    r.Y= __ConversionFunctions.REAL_TO_INT( (Single)p);
                    if (r.Y< this.gxj.tou.TopLeft.Y)
                    {
                        break;
                    }
                    s.Y= r.Y;
                    n= true;
                    while (true)
                    {
                        q= (Single)l.udb(n,o, GlobalContext);
                        if (q<= -1)
                        {
                            break;
                        }
                        r.X= __ConversionFunctions.REAL_TO_INT( (Single)q);
                        if (!(r.X< this.gxj.tou.BottomRight.X))
                        {
                            break;
                        }
                        s.X= r.X;
                        if (r.Y< v.TopLeft.Y)
                        {
                            if ((r.X> w)& (r.X< x))
                            {
                                f.Visufplot.uxd( tzr,r,this.tzl, tzs, GlobalContext);
                            }
                        }
                        n= false;
                    }
                    m= false;
                }
                
                
            }
        }
    }
}
}
/// <summary>
/// Returns the axis index stored as curve uey's Category, or -1 when tra is null, uey is outside
/// 0..tuj-1, or the category is outside 0..tuh-1. Casting uey to UInt32 turns a negative index into
/// a large value that fails the upper bound. Since ly sets tuh to one less than the axis count, tui
/// is never returned: with four axes, categories 0..2 pass and 3 gives -1.
/// </summary>
public virtual Int16 uqr(Int16 uey,IGlobalContext GlobalContext)
{__GlobalContext f= (__GlobalContext)GlobalContext;

Int16 i= 0;
Int16 j= -1;
CurveWorkingData k= null;
if (!( this.tra==f.Visuelembase.Constants2.NullObject))
{
    if ((UInt32)uey>= 0 & (UInt32)uey<= this.tuj - 1)
    {
        k= (CurveWorkingData)this.tra.GetPntWorkingDataCurve( uey, GlobalContext);
        j= k.Category;
        if (j< 0| j> this.tuh - 1)
        {
            j= -1;
        }
    }
}
i= j;
return i;
}

/// <summary>
/// Rebuilds the working data from tra. Curves are disabled, set to category -1 and given their name
/// fields and data provider, while axes get a zero range and their name; ust then runs once per
/// curve. The last axis index is kept in tui, and tuh becomes the count of the remaining axes, so
/// loops to tuh-1 skip tui and loops to tuh cover every axis.
/// </summary>
public virtual void ly(IGlobalContext GlobalContext)
{__GlobalContext f= (__GlobalContext)GlobalContext;

Int16 i= 0;
CurveVisuData j= null;
CurveWorkingData k= null;
XyChartAxisVisuSettings l= null;
XyChartAxisWorkingData m= null;
this.ial= (Tuk)this.tra.GetPntData( GlobalContext);
this.tuj= this.tra.GetNumberOfCurves( GlobalContext);
i= 0;
while (!(i > this.tuj - 1))
{
    j= (CurveVisuData)this.tra.GetPntCurve( i, GlobalContext);
    k= (CurveWorkingData)this.tra.GetPntWorkingDataCurve( i, GlobalContext);
    // Entries lacking either the visu data or the working data are left unchanged.
    if (!( k==f.Visuelembase.Constants2.NullObject)& !( j==f.Visuelembase.Constants2.NullObject))
    {
        k.Enabled= (Boolean)false;
        k.Category= -1;
        k.une= j.umc;
        k.unf= j.AxisName;
        k.DataProvider= this.tra.GetDataProviderCurve( i, GlobalContext);
    }
    
    i+= 1;
}
// With four axes, tui = 3 and tuh = 3.
this.tuh= this.tra.GetNumberOfAxes( GlobalContext);
this.tui= (Int16)(this.tuh- 1);
this.tuh-= 1;
i= 0;
// This loop runs to tuh inclusive, so axis tui is reset too.
while (!(i > this.tuh))
{
    
    l= (XyChartAxisVisuSettings)this.tra.GetPntAxis( i, GlobalContext);
    m= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( i, GlobalContext);
    if (!( m==f.Visuelembase.Constants2.NullObject)&
        !( l==f.Visuelembase.Constants2.NullObject))
    {
        m.VisuSettings.RangeMin= 0F;
        m.VisuSettings.RangeMax= 0F;
        m.ufv= l.AxisName;
    }
    i+= 1;
}
i= 0;
// ust runs only after all curve and axis working data have been reset above.
while (!(i > this.tuj - 1))
{
    this.ust(i, GlobalContext);
    i+= 1;
}


// The update type and the variable interfaces at indices 0, 1 and 2 are cached from tra.
this.tyn= this.tra.GetUpdateType( GlobalContext);
this.tyr= this.tra.GetVariableItf( (Int16)0, GlobalContext);
this.tyt= this.tra.GetVariableItf( (Int16)1, GlobalContext);
this.tys= this.tra.GetVariableItf( (Int16)2, GlobalContext);
}
/// <summary>
/// Sets up the chart after base initialization. When olz accepts the Initialize step, it binds tra
/// and trb and rebuilds working data through ly. It then enables curves that have a category and a
/// data provider, copies font settings, registers the client listener and clears the client slots,
/// and returns true.
/// </summary>
public override Boolean Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv,IGlobalContext GlobalContext)
{__GlobalContext f= (__GlobalContext)GlobalContext;

Boolean i= false;
Int16 j= 0;
__IecString k= new __IecString();
Int16 n= 0;
CurveWorkingData o= null;
Boolean q= false;
Uqv r= new Uqv(GlobalContext);


base.Initialize(adv, GlobalContext);

if (this.gyy==-1)
{
    this.gyy= 0;
    if (this.gyy==-1)
    {
        f.Visuelembase.ReportError( uel, trc.ttc( f.Visuelemxychart.ChartErrorCodes.trj, true, GlobalContext), f.Visuelemxychart.Uvk.djo, GlobalContext);
    }
}
if (this.suh==-1)
{
    if (this.uej> 0)
    {
        n= (Int16)(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Uxj.Uxq* 2);
        n*= this.uej;
        this.suh= 0;
        if (this.suh==-1)
        {
            f.Visuelembase.ReportError( uel, trc.ttc( f.Visuelemxychart.ChartErrorCodes.trk, true, GlobalContext), f.Visuelemxychart.Uvk.djo, GlobalContext);
        }
    }
}
if (this.olz( f.Visuelemxychart.Uxr.Initialize, GlobalContext))
{
    // tra must be set before ly, which reads everything through it.
    this.tra= bff.tqu;
    this.trb= bff.nfe;
    this.ly(GlobalContext);
}

// Curves still at category -1 after ly, or without a data provider, are reported by a 1-based
// number (j + 1) and stay disabled as ly left them.
j= 0;
while (!(j > this.tuj - 1))
{
    o= (CurveWorkingData)this.tra.GetPntWorkingDataCurve( j, GlobalContext);
    q= true;
    if (!( o==f.Visuelembase.Constants2.NullObject))
    {
        if (o.Category== -1)
        {
            q= false;
        }
        if (( o.DataProvider==f.Visuelembase.Constants2.NullObject))
        {
            q= false;
        }
    }
    if (!q)
    {
        k.__MOVE( __ConversionFunctions.INT_TO_STRING((Int16)( j+ 1)));
        f.Visuelembase.Gd( f.Visuelemxychart.Uvi.uel, this.trc.ttc(f.Visuelemxychart.ChartErrorCodes.tro,(Boolean)false, GlobalContext), k, f.Visuelemxychart.Uvk.djo, GlobalContext);
    }
    else
    {
        
        o.Enabled= true;
    }
    
    j+= 1;
}
// Only a non-empty face name and a positive height override the font entry tud[uek]; style and
// weight are always copied, masked to 32 bits.
if (!this.mad.rg.aha.Equals( ""))
{
    this.tud[this.uek].FaceName.__MOVE( this.mad.rg.aha);
}
if (this.mad.rg.ahb> 0)
{
    this.tud[this.uek].Height= this.mad.rg.ahb;
}
this.tud[this.uek].Style= this.mad.rg.agl& 0xFFFFFFFF;
this.tud[this.uek].Weight= this.mad.rg.ahc& 0xFFFFFFFF;
this.ttf.ttu( this.rha, this.oed(GlobalContext), GlobalContext);
this.ttf.tty( new __IecString(this.Visualisation.GetNamespace(GlobalContext)), GlobalContext);

// ubi, ubj, ubk and ubl all start at -1000.
this.ubi= -1000;
this.ubj= -1000;
this.ubk= -1000;
this.ubl= -1000;
((PELTELOR.ElreVia.VisuGenerated.IClientManager2)f.Visuelembase.Commands.ClientManager).AddClientManagerListener( this.kpv, GlobalContext);
// ueu = 0 marks a slot as free, which ClientCreated relies on to find room for a new client.
j= 0;
while (!(j > this.uen - 1))
{
    this.ubh[j].ueu= 0;
    this.ubh[j].abs= null;
    j+= 1;
}

i = true;

return i;
}
/// <summary>
/// Computes the layout inside uwy, working on a deep copy so the caller's rectangle is untouched.
/// It decides ueh and sizes tug for axis tui. It lays out the axes on the left (positions 0 and 1)
/// and on the right (position 2) through usf, then lays out axis tui. Finally it derives the plot
/// area gxj.tou and its copy tov, which is one larger.
/// </summary>
public virtual void ure(VisuRectangle uwy,IGlobalContext GlobalContext)
{__GlobalContext f= (__GlobalContext)GlobalContext;

uwy= (VisuRectangle)uwy.__getDeepCopy( GlobalContext);

Int16 i= 0;
Boolean j= false;
Int16 k= 0;
Int16 l= 0;
XyChartAxisWorkingData m= null;
Int16 n= 0;
// ueh stays true only if no axis, tui included, has the uyb flag.
this.ueh= true;

i= 0;
while (!(i > this.tuh))
{
    m= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( i, GlobalContext);
    if (!( m==f.Visuelembase.Constants2.NullObject))
    {
        if ((m.VisuSettings.Flags& f.Visuelemxychart.Uxt.uyb)!= 0)
        {
            this.ueh= false;
            break;
        }
    }
    i+= 1;
}

// tug starts at ueo and grows when axis tui has a nonzero position: by 4, then, if its limits
// differ, by uep without flag uxz, by the font height without flag uxu, and by ifj*(1 + tog) + 2
// when toh is positive. With ueo = 0, uep = 5, height 12, ifj = 10 and tog = 2, that is 4 + 5 + 12
// + 30 + 2 = 53.
this.tuf= this.ueo;
this.tug= this.ueo;

i= this.tui;

m= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( i, GlobalContext);
if (!( m==f.Visuelembase.Constants2.NullObject))
{
    if (m.VisuSettings.Position!= 0)
    {
        this.tug+= 4;
        if (!( m.MinLimit== m.MaxLimit))
        {
            if ((m.VisuSettings.Flags& f.Visuelemxychart.Uxt.uxz)== 0)
            {
                this.tug+= this.uep;
            }
            if ((m.VisuSettings.Flags& f.Visuelemxychart.Uxt.uxu)== 0)
            {
                this.tug+= this.tud[this.uek].Height;
            }
            
            if (this.gxj.toz[i].tqb.toh> 0)
            {
                this.tug= (Int16)(this.tug+ this.gxj.toz[i].tqb.ifj+ this.gxj.toz[i].tqb.ifj* this.gxj.toz[i].tqb.tog);
                this.tug+= 2;
                }
        }
    }
}

// too and top hold uwy's left and right edges, which serve as fallbacks when no axis occupies a
// side.
this.gxj.too= uwy.TopLeft.X;
this.gxj.top= uwy.BottomRight.X;

i= 0;
// Every axis below tui starts disabled and inactive before the usf calls.
while (!(i > this.tuh - 1))
{
    m= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( i, GlobalContext);
    if (!( m==f.Visuelembase.Constants2.NullObject))
    {
        m.IsEnabled= (Boolean)false;
        m.IsActive= (Boolean)false;
    }
    i+= 1;
}
// j stays true only when every positioned axis below tui has flag uxu, and it is passed to usf for
// those axes.
j= true;
i= 0;
while (!(i > this.tuh - 1))
{
    m= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( i, GlobalContext);
    if (!( m==f.Visuelembase.Constants2.NullObject))
    {
        if (m.VisuSettings.Position!= 0)
        {
            if ((m.VisuSettings.Flags& f.Visuelemxychart.Uxt.uxu)== 0L)
            {
                j= false;
                break;
            }
        }
    }
    i+= 1;
}
// k is the axis of the curve named by tyu.txp when txq is 1, 2 or 3, otherwise -1.
k= -1;
if (!this.tyu.txp.Equals( ""))
{
    if (this.tyu.txq== 1| this.tyu.txq== 2| this.tyu.txq== 3)
    {
        
        
        n= this.utu( new __IecString(this.tyu.txp), GlobalContext);
        k= this.uqr( n, GlobalContext);
    }
}
// tos is filled with 9999 in every coordinate, while toq and tor carry 9999 only in TopLeft.X as
// an untouched marker.
this.gxj.tos.TopLeft.X= 9999;
this.gxj.tos.TopLeft.Y= 9999;
this.gxj.tos.BottomRight.X= 9999;
this.gxj.tos.BottomRight.Y= 9999;
this.gxj.toq.TopLeft.X= 9999;
this.gxj.toq.TopLeft.Y= 0;
this.gxj.toq.BottomRight.X= 0;
this.gxj.toq.BottomRight.Y= 0;
l= -1;
// Left-side axes are laid out in ascending order; when txq is 1 or 3, axis k is held back in l and
// laid out last.
for (i= 0; !(i > this.tuh - 1); i+= 1)
{
    m= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( i, GlobalContext);
    if (!( m==f.Visuelembase.Constants2.NullObject))
    {
        if (m.VisuSettings.Position== 0| m.VisuSettings.Position== 1)
        {
            if (!(k== -1))
            {
                
                if (k== i)
                {
                    
                    if (this.tyu.txq== 1| this.tyu.txq== 3)
                    {
                        l= i;
                        continue;
                    }
                }
            }
            this.usf(uwy, i, j, GlobalContext);
        }
    }
}
if (!(l== -1))
{
    this.usf(uwy, l, j, GlobalContext);
}
// If toq's marker survived, the left area collapses to zero width at too with uwy's full height.
if (this.gxj.toq.TopLeft.X== 9999)
{
    this.gxj.toq.TopLeft.X= this.gxj.too;
    this.gxj.toq.TopLeft.Y= uwy.TopLeft.Y;
    this.gxj.toq.BottomRight.X= this.gxj.too;
    this.gxj.toq.BottomRight.Y= uwy.BottomRight.Y;
}
this.gxj.tor.TopLeft.X= 9999;
this.gxj.tor.TopLeft.Y= 0;
this.gxj.tor.BottomRight.X= 0;
this.gxj.tor.BottomRight.Y= 0;
l= -1;
// Right-side axes go in descending order, with the same deferral of axis k.
for (i= (Int16)(this.tuh - 1); !(i < 0); i--)
{
    
    m= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( i, GlobalContext);
    if (!( m==f.Visuelembase.Constants2.NullObject))
    {
        if (m.VisuSettings.Position== 2)
        {
            
            if (!(k== -1))
            {
                
                if (k== i)
                {
                    
                    if (this.tyu.txq== 1| this.tyu.txq== 3)
                    {
                        l= i;
                        continue;
                    }
                }
            }
            this.usf(uwy, i, j, GlobalContext);
        }
    }
}
if (!(l== -1))
{
    this.usf(uwy, l, j, GlobalContext);
}
if (this.gxj.tor.TopLeft.X== 9999)
{
    this.gxj.tor.TopLeft.X= this.gxj.top;
    this.gxj.tor.TopLeft.Y= uwy.TopLeft.Y;
    this.gxj.tor.BottomRight.X= this.gxj.top;
    this.gxj.tor.BottomRight.Y= uwy.BottomRight.Y;
}

// For txq 2 or 3, axis k, if enabled, has ude(true) called on its plot settings.
if (!(k== -1)& (this.tyu.txq== 2| this.tyu.txq== 3))
{
    m= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( k, GlobalContext);
    if (!( m==f.Visuelembase.Constants2.NullObject))
    {
        if (m.IsEnabled)
        {
            m.CurrentPlotSettings.ude( true, GlobalContext);
        }
    }
}

// Axis tui is laid out after both sides, with false in place of j.
i= this.tui;

m= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( i, GlobalContext);
if (!( m==f.Visuelembase.Constants2.NullObject))
{
    m.IsEnabled= (Boolean)false;
    m.IsActive= (Boolean)false;
}
this.usf(uwy, i, false, GlobalContext);

m= (XyChartAxisWorkingData)this.tra.GetPntWorkingDataAxis( this.tui, GlobalContext);
if (!( m==f.Visuelembase.Constants2.NullObject))
{
    // When tui is active, the plot area takes its horizontal span from tot, widened by one on the
    // right. Its bottom is just above tot's top when tui's position is nonzero, or tug above uwy's
    // bottom otherwise. If tui is not active, the area spans from toq's left to tor's right over
    // uwy's full height.
    if (m.IsActive)
    {
        this.gxj.tou.TopLeft.X= this.gxj.tot.TopLeft.X;
        this.gxj.tou.BottomRight.X= (Int16)(this.gxj.tot.BottomRight.X + 1);
        this.gxj.tou.TopLeft.Y= uwy.TopLeft.Y;
        if (m.VisuSettings.Position!= 0)
        {
            this.gxj.tou.BottomRight.Y= (Int16)(this.gxj.tot.TopLeft.Y - 1);
        }
        else
        {
            this.gxj.tou.BottomRight.Y= (Int16)(uwy.BottomRight.Y - this.tug);
        }
    }
    else
    {
        this.gxj.tou.TopLeft.X= this.gxj.toq.TopLeft.X;
        this.gxj.tou.BottomRight.X= this.gxj.tor.BottomRight.X;
        this.gxj.tou.BottomRight.Y= uwy.BottomRight.Y;
        this.gxj.tou.TopLeft.Y= uwy.TopLeft.Y;
    }
}

// tov is a deep copy of tou grown by one on the right and at the bottom.
this.gxj.tov= (VisuRectangle)this.gxj.tou.__getDeepCopy( GlobalContext);
this.gxj.tov.BottomRight.X= (Int16)(this.gxj.tov.BottomRight.X + 1);
this.gxj.tov.BottomRight.Y= (Int16)(this.gxj.tov.BottomRight.Y + 1);
}
/// <summary>
/// Registers client qo in the fixed slot table ubh. Any slot already holding qo is cleared first,
/// so a repeated call leaves one entry, and then the first slot with ueu = 0 is claimed. If no slot
/// is free, i ends at uen and an error is reported; with uen = 4 and all slots in use, i reaches 4.
/// </summary>
public virtual void ClientCreated(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, IGlobalContext GlobalContext)
{__GlobalContext f= (__GlobalContext)GlobalContext;

Int16 i= 0;
i= 0;
while (!(i > this.uen - 1))
{
    if ( this.ubh[i].abs== (ClientData2)qo)
    {
        this.ubh[i].abs= null;
        this.ubh[i].ueu= 0;
    }
    
    i+= 1;
}

i= 0;
while (!(i > this.uen - 1))
{
    if (this.ubh[i].ueu== 0)
    {
        this.ubh[i].ueu= 1;
        this.ubh[i].abs= (ClientData2)qo;
        break;
    }
    
    i+= 1;
}

if (i > this.uen - 1)
{
    f.Visuelembase.ReportError( uel, trc.ttc(f.Visuelemxychart.ChartErrorCodes.tru,false, GlobalContext), f.Visuelemxychart.Uvk.djn, GlobalContext);
}
}

}

}
