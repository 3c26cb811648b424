/*
 * Implements a date/time picker element that shows its value as a row of cell slots in urk, where
 * only slots with uup equal to 1 are active. An optional embedded sub-element, utf.utq, is active
 * when uqz.juf.baq is set, and slot uss-1 then stands for that part. AttachVisualisation resolves
 * the visu mode and styles and builds the sub-element once. GetUpdateCounter folds the visible
 * state into a 32-bit checksum so a redraw is triggered when it changes. ads moves keyboard focus
 * through the active cells using ugv.utd as the focused slot index, with -1 meaning no cell. Bit1
 * of ugv.usz marks the sub-element as open.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	using System;
	using PELTELOR.ElreVia;

	using PELTELOR.ElreVia.IntegratedVisu;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;

	
//Code For Class PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Uqs
//Declaration Code For Class PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Uqs
public partial class Uqs : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gy, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
{	
	/// <summary>
	/// Always returns false, because i is never changed. kkh must be set before ukq runs, because
	/// ukq and GetCompleteSurroundingRect branch on it (values 8, 9 and 10). The embedded
	/// sub-element is built only once, because kca is cleared inside the guarded block.
	/// </summary>
	public override bool AttachVisualisation( PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		__GlobalContext GF = (__GlobalContext) GlobalContext;
		bool i = false;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] j;

		int k;

		int[] kb = new int[1];
		kb[0] = 256;
		j = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0( kb, GlobalContext );
		k = 0;
		for( ; k < 256; k++)
		{
			j[k] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint( GlobalContext );
		}
		
		kkh = GF.Visuelembase.GetVisuMode( GlobalContext );
		uku( GlobalContext );
		ukq( GlobalContext );
		// Client data is registered only while uhu is still -1 and commands are running; uhu then
		// becomes 0, which SetClientData later checks. The non-short-circuit & evaluates both
		// operands.
		if ( uhu == -1 & GF.Visuelembase.Commands.IsRunning )
		{
			uhu = 0;
			if ( uhu == -1 )
			{
				GF.Visuelembase.LogMessage( new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( 83, "Visu.VisuFbDateTimePickerElement.Initialize: Registering clientspecific data failed"), GF.Cmplog.EventFlags.FlagC, GlobalContext );
			}
		}
		uqy.__MOVE( qei );
		uua.uiu( GlobalContext );
		// The setup needs kca still set and both Position.Extra1 and Position.Extra2 non-zero, so
		// an element with a zero size gets no sub-element until a later attach.
		if ( kca &  !(Position.Extra2 == 0) &  !(Position.Extra1 == 0) )
		{
			kca = false;
			// Deep copies give the sub-element its own instances, so later edits in utf do not
			// reach uuk or uji.
			utf.lmc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Uth) uuk.__getDeepCopy( GlobalContext );
			utf.utm = uuj;
			utf.utq.uji = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeVisu) uji.__getDeepCopy( GlobalContext );
			utf.utq.ujg = ujg;
			// Order matters: the sub-element is initialized before aov and ukt configure it, and
			// uve runs after it to compute utr, the rectangle of the sub-element's slot.
			utf.utq.Initialize( adv, GlobalContext );       
			utf.utq.aov( adv, GlobalContext );       
			utf.utq.ukt( utf.utp, GlobalContext );       
			GF.Visuelembase.Ddy.gjf.Initialize( GlobalContext );
			uxz( GlobalContext );
			uve( GlobalContext );
			uxu( GlobalContext );
		}
		return i;
	}
	
	
	/// <summary>
	/// Chains every visible property through VisuFctAddChecksum, masking each step with 4294967295L
	/// to keep the running value in 32-bit unsigned range. For example, 0x100000005 becomes 5. Any
	/// change in flags, uta fields, utb, utc, the focused slot, the sub-element or the cell texts
	/// changes the result.
	/// </summary>
	public override long GetUpdateCounter( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		__GlobalContext GF = (__GlobalContext) GlobalContext;
		long i = 0;
		char[] j;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString k = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Gth l = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Gth( GlobalContext );
		long m = 0;
		short n = 0;
		short o = 0;
		short p = 0;
		int q = 0;
		// Bit1 of ugv.usz is reduced to 0 or 1 before it is added, so only the on/off state
		// counts.
		i = GF.Visuelembase.VisuFctAddChecksum( base.GetUpdateCounter( GlobalContext ), PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT( ! ( ( ugv.usz & GF.Visuelemsdatetime.DateTimeMasks.Bit1 ) == 0 ) ), GlobalContext ) & 4294967295L;
		i = GF.Visuelembase.VisuFctAddChecksum( i, ugv.uta.bpb, GlobalContext ) & 4294967295L;
		i = GF.Visuelembase.VisuFctAddChecksum( i, ugv.uta.bpc, GlobalContext ) & 4294967295L;
		i = GF.Visuelembase.VisuFctAddChecksum( i, ugv.uta.bpd, GlobalContext ) & 4294967295L;
		i = GF.Visuelembase.VisuFctAddChecksum( i, ugv.uta.bpe, GlobalContext ) & 4294967295L;
		i = GF.Visuelembase.VisuFctAddChecksum( i, ugv.uta.bpf, GlobalContext ) & 4294967295L;
		i = GF.Visuelembase.VisuFctAddChecksum( i, ugv.uta.bpg, GlobalContext ) & 4294967295L;
		i = GF.Visuelembase.VisuFctAddChecksum( i, ugv.uta.bph, GlobalContext ) & 4294967295L;
		i = GF.Visuelembase.VisuFctAddChecksum( i, ugv.utb, GlobalContext ) & 4294967295L;
		i = GF.Visuelembase.VisuFctAddChecksum( i, ugv.utc, GlobalContext ) & 4294967295L;
		i = GF.Visuelembase.VisuFctAddChecksum( i, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT( ugv.utd ), GlobalContext ) & 4294967295L;
		// The sub-element's own checksum is included only while it exists (baq), so changes inside
		// it also force a redraw.
		if ( uqz.juf.baq )
		{
			m = utf.utq.cs( GlobalContext ) & 4294967295L;
			i = GF.Visuelembase.VisuFctAddChecksum( i, m, GlobalContext ) & 4294967295L;
		}
		// gwe and jag are added only when they are not NullObject, so a missing object leaves the
		// chain unchanged.
		if (  !( gwe == GF.Visuelembase.Constants2.NullObject ) )
		{
			i = GF.Visuelembase.VisuFctAddChecksum( i, gwe.GetChecksum( GlobalContext ), GlobalContext ) & 4294967295L;
		}
		if (  !( jag == GF.Visuelembase.Constants2.NullObject ) )
		{
			i = GF.Visuelembase.VisuFctAddChecksum( i, jag.GetChecksum( GlobalContext ), GlobalContext ) & 4294967295L;
		}
		// With uub set and Bit0 clear, the whole value is checksummed as one formatted string. The
		// format index n takes the first of uue, uuf, uuc and uud that is not -1. For example,
		// uue=-1 and uuf=3 give n=3; if all four are -1, n stays 0.
		if ( uub )
		{
			if ( ( ugv.usz & GF.Visuelemsdatetime.DateTimeMasks.Bit0 ) == 0 )
			{
				j = k.value;
				// l is a fresh Gth whose bpk and bpc are set to 1 before formatting.
				l.bpk = 1;
				l.bpc = 1;
				if (  !( uue == -1 ) )
				{
					n = uue;
				}
				else
				{
					if (  !( uuf == -1 ) )
					{
						n = uuf;
					}
					else
					{
						if (  !( uuc == -1 ) )
						{
							n = uuc;
				}
				else
				{
							if (  !( uud == -1 ) )
							{
								n = uud;
				}
						}
					}
				}
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper R1 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
				// The ShortWrapper R1 receives an out value from usc that is not read afterwards.
				PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString S1 = urm.usc( l, 0, 0, urj, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_SINT( n ), R1, GlobalContext );
				k.__MOVE( S1 );
				// The character count from Bs is multiplied by Ct.zn to give the length passed to
				// ComputeChecksum.
				m = GF.Visuelembase.ComputeChecksum( j, GF.Visuelembase.GetStringLength( j, GlobalContext ) * GF.Visuelembase.Commands.ErrorCode, GlobalContext ) & 4294967295L;
				i = GF.Visuelembase.VisuFctAddChecksum( i, m, GlobalContext ) & 4294967295L;
			}
		}
		// With Bit0 set, each active cell's text is checksummed on its own. The length argument is
		// twice the count returned by esg.
		if ( ( ugv.usz & GF.Visuelemsdatetime.DateTimeMasks.Bit0 ) != 0 )
		{
			// With the sub-element present, the last slot uss-1 holds no text and is excluded. For
			// example, uss=6 scans slots 0..4 instead of 0..5.
			if ( uqz.juf.baq )
			{
				p = ( short ) ( uss - 2 );

			}
			else
			{
				p = ( short ) ( uss - 1 );
			}
			for( o = 0; !( o > p ); o ++ )
			{
				if ( urk[o].uup == 1 )
				{
					j = urk[o].uuo.value;
					q = GF.Stringutils.esg( urk[o].uuo.value, GlobalContext );
					m = GF.Visuelembase.ComputeChecksum( j, q * 2, GlobalContext ) & 4294967295L;
					i = GF.Visuelembase.VisuFctAddChecksum( i, m, GlobalContext ) & 4294967295L;
				}
			}

		}
		i = GF.Visuelembase.VisuFctAddChecksum( i, gxs, GlobalContext );
		return i;
	}
	
	
	/// <summary>
	/// Assigns qft to active cells by their format code. The code is read from urm.uro[o], where o
	/// counts active cells only, while urk is indexed by slot i. Codes 47 and 46 are resolved
	/// through uwy, and 42 and 41 through uwv. Each result is cached in k, j, m or l, so every code
	/// is looked up at most once per call, unless the lookup returned -1, in which case it is
	/// retried for the next cell. Cells with other codes keep their qft.
	/// </summary>
	public virtual void uvc( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		short i = 0;
		short j = -1;
		short k = -1;
		short l = -1;
		short m = -1;
		short n = 0;
		short o = 0;
		if ( uqz.juf.baq )
		{
			n = ( short ) ( uss - 2 );

		}
		else
		{
			n = ( short ) ( uss - 1 );
		}
		for( i = 0; !( i > n ); i ++ )
		{
			if ( urk[i].uup == 1 )
			{
				if ( urm.uro[o].qeo == 47 )
				{
					if ( k == -1 )
					{
						k = uwy( 47, GlobalContext );
					}
					if (  !( k == -1 ) )
					{
						urk[i].qft = k;
					}
				}
				else
				{
						if ( urm.uro[o].qeo == 46 )
						{
							if ( j == -1 )
							{
								j = uwy( 46, GlobalContext );
							}
							if (  !( j == -1 ) )
							{
								urk[i].qft = j;
					}
				}
				else
				{
							if ( urm.uro[o].qeo == 42 )
							{
								if ( m == -1 )
								{
									m = uwv( 42, GlobalContext );
								}
								if (  !( m == -1 ) )
								{
									urk[i].qft = m;
						}
					}
					else {
								if ( urm.uro[o].qeo == 41 )
						{
									if ( l == -1 )
							{
										l = uwv( 41, GlobalContext );
							}
									if (  !( l == -1 ) )
							{
										urk[i].qft = l;
							}
						}
					}
				}
				}
				// o advances only for active slots, which keeps it aligned with the format list in
				// urm.uro.
				o ++;
			}
		}
	}
	
	
	/// <summary>
	/// Computes utr, the square for the sub-element's slot at the right edge of Position, with
	/// Extra2 used for both sides. For example, X=10, Extra1=100 and Extra2=20 give X=90 and a
	/// 21×21 square after the +1. Without baq, the default ShapePoint is converted unchanged.
	/// </summary>
	public virtual void uve( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		__GlobalContext GF = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint( GlobalContext );
		if ( uqz.juf.baq )
		{
			i.Y = Position.Y;
			i.Extra2 = Position.Extra2;
			i.Extra1 = i.Extra2;
			i.X = ( short ) ( Position.X + Position.Extra1 - i.Extra1 );
			i.Extra2 = ( short ) ( Position.Extra2 + 1 );
			i.Extra1 = i.Extra2;
		}
		GF.Visuelembase.ShapeToRectangle( i, utr, GlobalContext );
	}
	
	
	/// <summary>
	/// Handles focus navigation and returns a level code. If no redraw is needed it returns
	/// LevelOne. On the first entry (states not equal) it focuses the element and its first active
	/// cell and returns LevelZero. Otherwise acf selects forward, backward or enter handling. m
	/// starts as LevelZero, so a scan that finds no active cell returns LevelZero with utd
	/// unchanged.
	/// </summary>
	public virtual long ads( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState uy, long acf, long acg, short ada, short adb, short adc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		__GlobalContext GF = (__GlobalContext) GlobalContext;
		long i = 0;
		short j = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle k = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle( GlobalContext );
		PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC l = null;
		long m = GF.Visuelembase.Constants.LevelZero;
		short n = 0;
		bool o = false;
		short p = 0;
		bool q = false;
		if ( ShouldRedraw( GlobalContext ) )
		{
			if ( GF.Visuelembase.StatesEqual( ux, uy, ada, adb, adc, GlobalContext ) )
			{
				q = false;
				// While the sub-element is open and holds the focus, input is passed to it. A
				// LevelOne result means it gave the focus back: focus moves to slot uss-1, Bit1 is
				// cleared and LevelFive is returned. Any other result is returned at once with utd
				// reset to -1.
				if ( uqz.juf.baq & ! ( ( ugv.usz & GF.Visuelemsdatetime.DateTimeMasks.Bit1 ) == 0 ) )
				{
					l = utf.utq;
					if ( ux.Element == (object) l )
					{
						m = utf.utq.ads( qo, ux, uy, acf, acg, ada, adb, adc, GlobalContext ) & 4294967295L;
						if ( m == GF.Visuelembase.Constants.LevelOne )
						{
							ugv.utd = ( short ) ( uss - 1 );
							o = true;
							if ( ( ugv.usz & GF.Visuelemsdatetime.DateTimeMasks.Bit1 ) != 0 )
							{
								// XOR only clears Bit1 here, because the line runs only when the
								// bit is set. The & 255 keeps usz within a byte.
								ugv.usz = ( short ) ( (int) ( ugv.usz ^ GF.Visuelemsdatetime.DateTimeMasks.Bit1 ) & 255);
							}
							utt = false;
							m = GF.Visuelembase.Constants.LevelFive & 4294967295L;
							q = true;
						}
						else
						{
							i = m & 4294967295L;
							ugv.utd = -1;
							return i;
						}
					}
				}
				if (  !( q ) )
				{
					// Forward move (StatusOne or StatusSeven). From -1, utd first becomes 0 and
					// the scan starts at slot 1. From the last slot uss-1, focus leaves the
					// element with LevelOne after uwq(false).
					if ( acf == GF.Visuelembase.Constants.StatusOne || acf == GF.Visuelembase.Constants.StatusSeven )
					{

						if ( ugv.utd == -1 )
						{
							ugv.utd = 0;
						}
						if ( uqz.juf.baq & ! ( ( ugv.usz & GF.Visuelemsdatetime.DateTimeMasks.Bit1 ) == 0 ) )
						{
							ugv.usz = ( short ) ( (int) ( ugv.usz ^ GF.Visuelemsdatetime.DateTimeMasks.Bit1 ) & 255);
						}
						if ( ugv.utd == -1 )
						{
							m = GF.Visuelembase.Constants.LevelOne & 4294967295L;
						}
						else
						{
							if ( ugv.utd == uss - 1 )
							{
								ugv.utd = -1;
								uwq( false,GlobalContext );
								m = GF.Visuelembase.Constants.LevelOne & 4294967295L;
							}
							else
							{
								// With the sub-element present, the step into slot uss-1 is taken
								// directly. For example, uss=5 and utd=3 give utd=4 with o set, so
								// the focus rectangle becomes utr. Otherwise the scan stops at
								// n=uss-2.
								if ( uqz.juf.baq )
								{
									n = ( short ) ( uss - 2 );
									if ( ugv.utd + 1 == uss - 1 )
									{
										ugv.utd = ( short ) ( ugv.utd + 1 );
										m = GF.Visuelembase.Constants.LevelFive & 4294967295L;
										o = true;
									}
								}
								else
								{
									n = ( short ) ( uss - 1 );
								}
								if (  ! ( o ) )
								{
									// Skips inactive slots. For example, utd=0 with only slot 2
									// active after it gives utd=2 and LevelFive.
									for( j = ( short ) ( ugv.utd + 1 ); !( j > n ); j ++ )
									{
										if ( urk[j].uup == 1 )
										{
											ugv.utd = j;
											m = GF.Visuelembase.Constants.LevelFive & 4294967295L;
											break;
										}
									}
								}
							}
						}
					}
					else
					{
						// Backward move (StatusTwo or StatusFive). From -1, utd starts at uss-1
						// and the scan begins at uss-2, so leaving the sub-element's slot lands on
						// the last active cell before it. From slot 0, focus leaves with LevelOne.
						if ( acf == GF.Visuelembase.Constants.StatusTwo || acf == GF.Visuelembase.Constants.StatusFive )
						{
							if ( ugv.utd == -1 )
							{
								ugv.utd = ( short ) ( uss - 1 );
							}
							if ( uqz.juf.baq & ! ( ( ugv.usz & GF.Visuelemsdatetime.DateTimeMasks.Bit1 ) == 0 ) )
							{
								ugv.usz = ( short ) ( (int) ( ugv.usz ^ GF.Visuelemsdatetime.DateTimeMasks.Bit1 ) & 255);
							}
							if ( ugv.utd == 0 )
							{
								ugv.utd = -1;
								uwq( false,GlobalContext );
								m = GF.Visuelembase.Constants.LevelOne & 4294967295L;
							}
							else
							{
								for( j = ( short ) ( ugv.utd - 1 ); !( j < 0 ); j -- )
								{
									if ( urk[j].uup == 1 )
									{
										ugv.utd = j;
										m = GF.Visuelembase.Constants.LevelFive & 4294967295L;
										break;
									}
									}
								}
						}
						else
						{
							// Enter-like input (StatusEight or StatusSix). While the sub-element
							// is open, its secondary slot at adc is cleared and the input is
							// passed on; a LevelZero reply becomes LevelFive with utd=-1. On slot
							// uss-1, focus leaves with LevelOne. Otherwise focus stays, moving to
							// slot 0 if none was set.
							if ( acf == GF.Visuelembase.Constants.StatusEight || acf == GF.Visuelembase.Constants.StatusSix )
							{
								if ( uqz.juf.baq & ! ( ( ugv.usz & GF.Visuelemsdatetime.DateTimeMasks.Bit1 ) == 0 ) )
								{
									ux.SecondarySlots[adc] = -1;
									m = utf.utq.ads( qo, ux, uy, acf, acg, ada, adb, adc, GlobalContext ) & 4294967295L;
									if ( m == GF.Visuelembase.Constants.LevelZero )
									{
										m = GF.Visuelembase.Constants.LevelFive & 4294967295L;
										ugv.utd = -1;
									}
									i = m & 4294967295L;
									return i;
								}
								else
								{
									if ( uqz.juf.baq & ugv.utd == uss - 1 )
									{
										m = GF.Visuelembase.Constants.LevelOne & 4294967295L;
										ugv.utd = -1;
									}
									else
									{
										if ( ugv.utd == -1 )
										{
											ugv.utd = 0;
										}
										m = GF.Visuelembase.Constants.LevelFive & 4294967295L;
							}
						}
					}
					else
					{
								// Any other acf value leaves the element with LevelOne.
								m = GF.Visuelembase.Constants.LevelOne & 4294967295L;
					}
				}
				}
				}
			}
			else
			{
				// First focus: the element rectangle is set at level adc, then the first active
				// slot's region at level adc+1.
				GF.Visuelembase.SetFocusedItem( Data, uy, ( PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ) GetSurroundingRect( GlobalContext ), ada, adb, adc, GlobalContext );
				uy.Element = this;
				p = 0;
				for( ; !( p > uss- 1 ); p ++ )
				{
					if ( urk[p].uup == 1 )
					{
						break;
					}
				}
				k = GF.Visuelembase.RegionToRect( url[p], GlobalContext );
				GF.Visuelembase.SetFocusedItem( Data, uy, k, 0, 0, ( short ) ( adc + 1 ), GlobalContext );
				i = GF.Visuelembase.Constants.LevelZero & 4294967295L;
				return i;
			}
		}
		else
		{
			m = GF.Visuelembase.Constants.LevelOne & 4294967295L;
		}
		// For LevelZero or LevelFive the focus rectangles are refreshed. The cell region url[utd]
		// is used, or utr when o marks that focus just moved onto the sub-element's slot.
		if ( m == GF.Visuelembase.Constants.LevelZero | m == GF.Visuelembase.Constants.LevelFive )
		{
			GF.Visuelembase.SetFocusedItem( Data, uy, ( PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ) GetSurroundingRect( GlobalContext ), ada, adb, adc, GlobalContext );
			uy.Element = this;
			if (  !( o ) )
			{
				k = GF.Visuelembase.RegionToRect( url[ugv.utd], GlobalContext );
			}
			else
			{
				k = GF.Visuelembase.RegionToRect( utr, GlobalContext );
			}
			GF.Visuelembase.SetFocusedItem( Data, uy, k, 1, 1, ( short ) ( adc + 1 ), GlobalContext );
		}
		i = m & 4294967295L;
		return i;
	}
	
	
	/// <summary>
	/// Builds the rectangle from Position through a region. In mode 10 only the last DeflateRegion
	/// argument is -1; otherwise the last two are.
	/// </summary>
	public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		__GlobalContext GF = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle( GlobalContext );
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots j = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots( GlobalContext );
		GF.Visuelembase.ShapeToRectangle( Position, j, GlobalContext );
		if ( kkh == 10 )
		{
			GF.Visuelembase.DeflateRegion( j, 0, 0, 0, -1, GlobalContext );
		}
		else
		{
			GF.Visuelembase.DeflateRegion( j, 0, 0, -1, -1, GlobalContext );
		}
		i = GF.Visuelembase.RegionToRect( j, GlobalContext );
		return i;
	}
	
	
	/// <summary>
	/// Stores in ust the result of ChartMath.aui for the cell font uqz.urb.rg, the characters of a
	/// "0" string, IsPaused and the paint buffer.
	/// </summary>
	public virtual void uvl( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		__GlobalContext GF = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( "0" );
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString j = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( "0" );
		char[] k = j.value;
		ust = Data.GlobalData.ChartMath.aui( uqz.urb.rg, k, GF.Visuelembase.Commands.IsPaused, Data.PaintBuffer, GlobalContext );
	}
	
	
	/// <summary>
	/// DrawRegion gets a deep copy of Bounds, so it never works on the Bounds instance itself. Its
	/// result is returned as the visibility.
	/// </summary>
	public override bool ComputeVisibility( long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		bool i = false;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots j = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots( GlobalContext );
		long k = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 l = null;
		j = ( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ) Bounds.__getDeepCopy( GlobalContext );
		i = Data.GlobalData.ChartMath.DrawRegion( j, Data, GlobalContext );
		return i;
	}
	
	
	/// <summary>
	/// When uuh is 0, colours and fonts come from the style theme, with the given defaults when a
	/// key is absent. Otherwise they are copied from uui, with fonts deep-copied so uqz does not
	/// share FontSettings instances with uui. The kkh-dependent block afterwards fills mme from the
	/// resulting back colour.
	/// </summary>
	public virtual void ukq( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		__GlobalContext GF = (__GlobalContext) GlobalContext;
		long i = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings j = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings( GlobalContext );
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample k = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample( GlobalContext );
		if ( uuh == 0 )
		{
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper R1 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			R1.value = i;
			long S1 = GF.Visuelembase.Commands.Style.GetColor( "Element-DateTimePicker-ElemRect-BackColor", 4292137160L, R1, GlobalContext );
			i = R1.value;
			uqz.ure.mwi = S1 & 4294967295L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper R2 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			R2.value = i;
			long S2 = GF.Visuelembase.Commands.Style.GetColor( "Element-DateTimePicker-SelectedCell-BackColor", 4292137160L, R2, GlobalContext );
			i = R2.value;
			uqz.urd.mwi = S2 & 4294967295L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper R3 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			R3.value = i;
			long S3 = GF.Visuelembase.Commands.Style.GetColor( "Element-DateTimePicker-SelectedCell-FrameColor", 4292137160L, R3, GlobalContext );
			i = R3.value;
			uqz.urd.qv = S3 & 4294967295L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper R4 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			R4.value = i;
			PELTELOR.ElreVia.VisuGenerated.IVisuStructFont S4 = GF.Visuelembase.Commands.Style.GetFontWithColor( GF.Visuelembase.Fvn.fvo.GetString(), ( PELTELOR.ElreVia.VisuGenerated.IVisuStructFont ) j, "Element-DateTimePicker-SelectedCell-FontColor", 4278190080L, R4, GlobalContext );
			i = R4.value;
			uqz.urd.rg = ( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings ) S4;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper R5 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			R5.value = i;
			long S5 = GF.Visuelembase.Commands.Style.GetColor( "Element-DateTimePicker-Cell-BackColor", 4294967295L, R5, GlobalContext );
			i = R5.value;
			uqz.urb.mwi = S5 & 4294967295L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper R6 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			R6.value = i;
			long S6 = GF.Visuelembase.Commands.Style.GetColor( "Element-DateTimePicker-Cell-FrameColor", 4294967295L, R6, GlobalContext );
			i = R6.value;
			uqz.urb.qv = S6 & 4294967295L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper R7 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			R7.value = i;
			PELTELOR.ElreVia.VisuGenerated.IVisuStructFont S7 = GF.Visuelembase.Commands.Style.GetFontWithColor( GF.Visuelembase.Fvn.fvo.GetString(), ( PELTELOR.ElreVia.VisuGenerated.IVisuStructFont ) j, "Element-DateTimePicker-Cell-FontColor", 4278190080L, R7, GlobalContext );
			i = R7.value;
			uqz.urb.rg = ( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings ) S7;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper R8 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			R8.value = i;
			long S8 = GF.Visuelembase.Commands.Style.GetColor( "Element-DateTimePicker-Arrow-ArrowColor", 4278190080L, R8, GlobalContext );
			i = R8.value;
			uqz.juf.juh = S8 & 4294967295L;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper R9 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			R9.value = i;
			long S9 = GF.Visuelembase.Commands.Style.GetColor( "Element-DateTimePicker-Arrow-ArrowPressedColor", 4278190080L, R9, GlobalContext );
			i = R9.value;
			uqz.juf.ufr = S9 & 4294967295L;
		}
		else
		{
			uqz.ure.mwi = uui.ure.mwi & 4294967295L;
			uqz.urd.mwi = uui.urd.mwi & 4294967295L;
			uqz.urd.qv = uui.urd.qv & 4294967295L;
			uqz.urd.rg = ( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings ) uui.urd.rg.__getDeepCopy( GlobalContext );
			uqz.urb.mwi = uui.urb.mwi & 4294967295L;
			uqz.urb.qv = uui.urb.qv & 4294967295L;
			uqz.urb.rg = ( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings ) uui.urb.rg.__getDeepCopy( GlobalContext );
			uqz.juf.juh = uui.juf.juh & 4294967295L;
			uqz.juf.ufr = uui.juf.ufr & 4294967295L;
		}
		// uts must be read here, before the mode-10 branch below copies it into mme.afj.
		if ( kkh == 10 )
		{
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper R10 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			R10.value = i;
			long S10 = GF.Visuelembase.Commands.Style.GetColor( GF.Visuelembase.Fvn.fxi.GetString(), 4288256409L, R10, GlobalContext );
			i = R10.value;
			uts = S10 & 4294967295L;
		}
		mme.tw = uqz.ure.mwi & 4294967295L;
		// mme.lh is derived from the back colour according to kkh. For 8 it is equal, for 9 it
		// goes through Fq with 225, and for 10 it comes from the theme. Any other value goes
		// through CounterSample.Update, which also supplies afj. For 8 and 9, afj is left unchanged.
		if ( kkh == 8 )
		{
			mme.lh = mme.tw & 4294967295L;

		}
		else
		{
			if ( kkh == 9 )
			{
				mme.lh = GF.Visuelembase.AdjustBrightness( mme.tw, 225, GlobalContext ) & 4294967295L;
			}
			else
			{
				if ( kkh == 10 )
				{
					PELTELOR.ElreVia.ConvertedIECCode.LongWrapper R11 = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
					R11.value = i;
					long S11 = GF.Visuelembase.Commands.Style.GetColor( GF.Visuelembase.Fvn.fxg.GetString(), 4294967295L, R11, GlobalContext );
					i = R11.value;
					mme.lh = S11 & 4294967295L;
					mme.afj = uts & 4294967295L;
				}
				else
				{
					k.BaseValue = mme.tw & 4294967295L;
					k.Update( GlobalContext );
					mme.lh = k.ResultHigh & 4294967295L;
					mme.afj = k.ResultLow & 4294967295L;
				}
			}
		}
	}
	
	
	/// <summary>
	/// Always returns false. The same client data is given to this element, its base and the
	/// sub-element. Once registration has happened (uhu not -1), the first call with Bit2 clear
	/// sets Bit2, because XOR on a clear bit sets it, and resets the focus to none. Later calls
	/// skip this while Bit2 stays set.
	/// </summary>
	public override bool SetClientData( PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		__GlobalContext GF = (__GlobalContext) GlobalContext;
		bool i = false;
		Data = ( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ) qo;
		base.SetClientData( ( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ) qo, GlobalContext );
		utf.utq.SetClientData( ( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ) qo, GlobalContext );
		if (  ! ( uhu == -1 ) )
		{
			if ( ( ugv.usz & GF.Visuelemsdatetime.DateTimeMasks.Bit2 ) == 0 )
			{
				ugv.usz = ( short ) ( (int) ( ugv.usz ^ GF.Visuelemsdatetime.DateTimeMasks.Bit2 ) & 255);
				ugv.utd = -1;
			}
		}
		return i;
	}
	
	
	public virtual bool uvm( PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Gth czb, int usi, int usj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		// The deep copy keeps the caller's Gth unchanged while usc reads from it.
		czb = ( PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.Gth ) czb.__getDeepCopy( GlobalContext );
		bool i = false;
		short j = 0;
		short k = 0;
		short l = 0;
		if ( uqz.juf.baq )
		{
			k = ( short ) ( uss - 2 );

		}
		else
		{
			k = ( short ) ( uss - 1 );
		}
		// Fills each active cell's text from usc, using l as the format position among active
		// cells only (0, 1, 2, …). An empty result is replaced by __lit97. Always returns false.
		for( j = 0; !( j > k ); j ++ )
		{
			if ( urk[j].uup == 1 )
			{
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper R1 = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString S1 = urm.usc( czb, usi, usj, urj, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_SINT( l ), R1, GlobalContext );
				urk[j].uuo.__MOVE( S1 );
				if ( urk[j].uuo.Equals( "" ) )
				{
					urk[j].uuo.__MOVE( __GlobalContext.__lit97 );
				}
				l ++;
			}
		}
		return i;
	}
	
	
	/// <summary>
	/// Returns the numeric value of the cell in slot uyi. uxm maps the slot to a format index, and
	/// -1 gives 0. Codes 41, 42, 46, 47, 71 and 72 give 0. The listed numeric codes parse the cell
	/// text as UINT, kept to 16 bits; for example, code 44 with text "15" gives 15. Any other code
	/// also gives 0.
	/// </summary>
	public virtual int uvn( short uyi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		int i = 0;
		short j = 0;
		j = uxm( uyi,GlobalContext );
		if ( j == -1 )
		{
			return i;
		}
		else
		{
			if ( urm.uro[j].qeo == 42 || urm.uro[j].qeo == 41 || urm.uro[j].qeo == 47 || urm.uro[j].qeo == 46 || urm.uro[j].qeo == 71 || urm.uro[j].qeo == 72 )
			{
				i = 0;
			}
			else
			{
				if ( urm.uro[j].qeo == 44 || urm.uro[j].qeo == 43 || urm.uro[j].qeo == 40 || urm.uro[j].qeo == 45 || urm.uro[j].qeo == 49 || urm.uro[j].qeo == 48 || urm.uro[j].qeo == 52 || urm.uro[j].qeo == 51 || urm.uro[j].qeo == 50 || urm.uro[j].qeo == 63 || urm.uro[j].qeo == 62 || urm.uro[j].qeo == 61 || urm.uro[j].qeo == 60 || urm.uro[j].qeo == 68 || urm.uro[j].qeo == 67 || urm.uro[j].qeo == 70 || urm.uro[j].qeo == 69 || urm.uro[j].qeo == 64 ||urm.uro[j].qeo == 65 || urm.uro[j].qeo == 66 )
				{
					i = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_UINT( urk[uyi].uuo ) & 65535;
				}
			}
			return i;
		}
	}
	
	
	/// <summary>
	/// Closes the sub-element's focus. If the animation focus is on utq, it returns to this element
	/// with the primary slot at the current level zeroed, and utr is set as the focus rectangle one
	/// level deeper.
	/// </summary>
	public virtual void uvo( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext )
	{
		__GlobalContext GF = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC i = null;
		short j = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle k = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle( GlobalContext );
		utt = false;
		i = utf.utq;
		if ( Data.InputData.Animation.Element == (object) i )
		{
			Data.InputData.Animation.PrimarySlots[Data.InputData.Animation.Level] = 0;
			Data.InputData.Animation.Element = this;
			k = GF.Visuelembase.RegionToRect( utr, GlobalContext );
			j = Data.InputData.Animation.Level;
			GF.Visuelembase.SetFocusedItem( Data, Data.InputData.Animation, k, 0, 0, ( short ) ( j + 1 ), GlobalContext );
		}
	}
}
}
