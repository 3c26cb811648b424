/*
 * Lays out the XY chart's level lines and their text labels, and handles the element's calls, hit
 * testing, per-sample updates and release. GetUpdateRects is the per-client update entry. When the
 * update counter, the value read through tyr, a curve's tqk, or the tox/tol flags change, it runs
 * a recompute sequence that includes upb, and then invalidates the affected canvas region. upb
 * writes line end points into gxj.toz and pushes label geometry, fonts and colours into the label
 * elements held in each axis's working data. ComputeHitMask and GetUpdateRects share gxj: a missed
 * hit sets gxj.ton, and the next update pass clears it after invalidating the tom region.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
public partial class Toa : PositionedVisualElement, IClientManagerListener, IElementLayoutHandler, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
{
	/// <summary>
	/// Positions each enabled level line and its label for axes 0 to tuh inclusive. Axis tui gives
	/// vertical lines; the others give horizontal ones. All coordinates are Int16 pixels, and every
	/// derived value is cast back to Int16.
	/// </summary>
	public virtual void upb ( IGlobalContext GlobalContext )
	{
		
		__GlobalContext globals = (__GlobalContext) GlobalContext;
		Int16 axisIndex =0;
		Int16 labelIndex =0;
		bool verticalAxes =false;
		Int16 textWidth =0;
		Int16 textHeight =0;
		bool rotated =false;
		// labelRect is reused across levels and axes and is rewritten only in the uff branches
		// below, each of which sets all four edges.
		VisuRectangle labelRect =new VisuRectangle (GlobalContext);
		Int64 drawFlags =0;
		Int16 rectWidth =0;
		Int16 rectHeight =0;
		Int16 widthPadding =0;
		Int16 heightPadding =0;
		Ukz labelElement =null;
		Ucl scale =null;
		ChildSlots labelPolygon =new ChildSlots (GlobalContext);
		visuelembase.FontSettings labelFont =new visuelembase.FontSettings (GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint swapPoint =new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint (GlobalContext);
		bool hasLabel =false;
		XyChartAxisWorkingData axisData =null;
		VisuRectangle limitRect =new VisuRectangle (GlobalContext);
		
		// Axis tui is read first only to take limitRect from its scale (udq with argument 1). If
		// tui has working data but no plot settings, the whole layout is skipped. If it has no
		// working data, limitRect keeps its constructed value.
		axisData = (XyChartAxisWorkingData)tra . GetPntWorkingDataAxis ( tui , GlobalContext );
		if ( ! ( axisData == globals.Visuelembase.Constants2.NullObject ) ) 
		{
			scale = axisData . CurrentPlotSettings;
			if ( scale == globals.Visuelembase.Constants2.NullObject ) 
			{
				return ;
			}
			limitRect = scale . udq ( 1 , GlobalContext );
		}
		// The bound is inclusive, so tuh + 1 axes are visited. Axes without working data or plot
		// settings are skipped by the continue below.
		for ( axisIndex = 0 ; ! ( axisIndex > tuh ) ; axisIndex++ ) 
		{
			axisData = (XyChartAxisWorkingData)tra . GetPntWorkingDataAxis ( axisIndex , GlobalContext );
			if ( ! ( axisData == globals.Visuelembase.Constants2.NullObject ) ) 
			{
				scale = axisData . CurrentPlotSettings;
				if ( scale == globals.Visuelembase.Constants2.NullObject ) 
				{
					continue;
				}
				// verticalAxes is not reset inside the loop, so once axis tui is reached it stays
				// true for every later index as well.
				if ( axisIndex == tui ) 
				{
					verticalAxes = true ;
				}
				// Levels are numbered 1 to uuo inclusive, while the Levels, tqc, tqd and ull
				// arrays are indexed with labelIndex - 1.
				labelIndex = 1;
				while ( ! (	labelIndex > globals.Visuelemxychart.Jjz . uuo ) ) 
				{
					if ( axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . IsEnabled ) 
					{
						textWidth = 0;
						textHeight = 0;
						rotated = false ;
						// With toh at zero both sizes stay 0, and the label rectangle below is not
						// built for this level.
						if ( gxj . toz[ axisIndex ] . tqc[ ( labelIndex ) - 1 ] . toh > 0 ) 
						{
							textWidth = gxj . toz[ axisIndex ] . tqc[ ( labelIndex ) - 1 ] . ifj;
							textHeight = gxj . toz[ axisIndex ] . tqc[ ( labelIndex ) - 1 ] . toh;
							// Only angles 90 and 270 count as rotated. For these, the four
							// ChartMath calls adjust the size pair before the length and height
							// roles are swapped below.
							if ( axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . ufm == 90 | axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . ufm == 270 ) 
							{
								rotated = true ;
								textHeight = Data . GlobalData . ChartMath . auv ( textHeight , GlobalContext );
								textWidth = Data . GlobalData . ChartMath . auu ( textWidth , GlobalContext );
								textHeight = Data . GlobalData . ChartMath . cgf ( textHeight , GlobalContext );
								textWidth = Data . GlobalData . ChartMath . bzj ( textWidth , GlobalContext );
							}
						}
						// The box length along the text is textWidth scaled by (1 + tog). For
						// example, textWidth 40 and tog 1 give 80; the Int16 cast truncates any
						// fraction.
						rectWidth = (Int16)( textWidth + textWidth * gxj . toz[ axisIndex ] . tqc[ ( labelIndex ) - 1 ] . tog );
						rectHeight = textHeight;
						widthPadding = 0;
						heightPadding = 2;
						// For rotated text the long side runs vertically, so length and height
						// trade places, and so do their paddings.
						if ( rotated ) 
						{
							rectHeight = (Int16)( textWidth + textWidth * gxj . toz[ axisIndex ] . tqc[ ( labelIndex ) - 1 ] . tog );
							rectWidth = textHeight;
							widthPadding = 2;
							heightPadding = 0;
						}
						hasLabel = false ;
						// Horizontal-line branch: the scale maps the level value dx to a Y pixel,
						// and the line spans the width of tou.
						if ( ! ( verticalAxes ) ) 
						{
							gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y = scale . ucn ( (Single)axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . dx , GlobalContext );
							// -1 marks a line outside the plot, either above tou or below
							// limitRect. The label code below checks this marker and builds no
							// rectangle.
							if ( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y < gxj . tou . TopLeft . Y | gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y > limitRect . TopLeft . Y ) 
							{
								gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y = (Int16) (-1);
							}
							gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqh . Y = gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y;
							gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X = gxj . tou . TopLeft . X;
							gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqh . X = (Int16)( gxj . tou . BottomRight . X - 1 );
							// With ueh set, the line is shortened by one pixel at each end.
							if ( ueh ) 
							{
								gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X + 1 );
								gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqh . X = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqh . X - 1 );
							}
							if ( gxj . toz[ axisIndex ] . tqc[ ( labelIndex ) - 1 ] . toh > 0 ) 
							{
								if ( ! ( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y == (Int16) (-1) ) ) 
								{
									// uff 0 centres the label on the line: with Y 100 and
									// rectWidth 20 it runs from 90 to 110. It also cuts a gap of
									// rectHeight + 4 out of the line, at the start when Position
									// is 2 and otherwise at the end, and places the label in that
									// gap.
									if ( axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . uff == 0 ) 
									{
										labelRect . TopLeft . Y = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y - rectWidth / 2 );
										labelRect . BottomRight . Y = (Int16)( labelRect . TopLeft . Y + rectWidth + widthPadding );
										if ( axisData . VisuSettings . Position == 2 ) 
										{
											labelRect . TopLeft . X = gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X;
											labelRect . BottomRight . X = (Int16)( labelRect . TopLeft . X + rectHeight + heightPadding );
											gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X + rectHeight + 4 );
										}
										else
										{
											gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqh . X = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqh . X - rectHeight - 4 );
											labelRect . TopLeft . X = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqh . X + 2 );
											labelRect . BottomRight . X = (Int16)( labelRect . TopLeft . X + rectHeight + heightPadding );
										}
									}
									// uff 1 puts the label above the line, its bottom at Y - 4 +
									// widthPadding. Its width is textHeight + heightPadding, set 2
									// pixels in from the line start (Position 2) or ending near
									// the line end. The line itself is not shortened.
									if ( axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . uff == 1 ) 
									{
										labelRect . TopLeft . Y = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y - rectWidth - 4 );
										labelRect . BottomRight . Y = (Int16)( labelRect . TopLeft . Y + rectWidth + widthPadding );
										if ( axisData . VisuSettings . Position == 2 ) 
										{
											labelRect . TopLeft . X = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X + 2 );
											labelRect . BottomRight . X = (Int16)( labelRect . TopLeft . X + textHeight + heightPadding );
										}
										else
										{
											labelRect . TopLeft . X = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqh . X - textHeight - 2 );
											labelRect . BottomRight . X = (Int16)( labelRect . TopLeft . X + textHeight + heightPadding );
										}
									}
									// uff 2 mirrors uff 1 below the line: the bottom is Y +
									// rectWidth + 4, so with widthPadding 0 the top lies 4 pixels
									// below the line.
									if ( axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . uff == 2 ) 
									{
										labelRect . BottomRight . Y = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y + rectWidth + 4 );
										labelRect . TopLeft . Y = (Int16)( labelRect . BottomRight . Y - rectWidth - widthPadding );
										if ( axisData . VisuSettings . Position == 2 ) 
										{
											labelRect . TopLeft . X = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X + 2 );
											labelRect . BottomRight . X = (Int16)( labelRect . TopLeft . X + textHeight + heightPadding );
										}
										else
										{
											labelRect . TopLeft . X = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqh . X - textHeight - 2 );
											labelRect . BottomRight . X = (Int16)( labelRect . TopLeft . X + textHeight + heightPadding );
										}
									}
									// Only uff values 0, 1 and 2 set the rectangle in this branch.
									// The clamp to tou rebuilds the opposite edge from rectWidth
									// without the padding.
									if ( labelRect . BottomRight . Y > gxj . tou . BottomRight . Y ) 
									{
										labelRect . BottomRight . Y = gxj . tou . BottomRight . Y;
										labelRect . TopLeft . Y = (Int16)( labelRect . BottomRight . Y - rectWidth );
									}
									if ( labelRect . TopLeft . Y <= gxj . tou . TopLeft . Y ) 
									{
										labelRect . TopLeft . Y = gxj . tou . TopLeft . Y;
										labelRect . BottomRight . Y = (Int16)( labelRect . TopLeft . Y + rectWidth );
									}
									hasLabel = true ;
								}
							}
						}
						else
						{
							// Vertical-line branch: dx maps to an X pixel, and an X outside tou
							// gets the -1 marker. The line runs from 2 pixels below tou's top to
							// tou's bottom.
							gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X = scale . ucn ( (Single)axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . dx , GlobalContext );
							if ( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X < gxj . tou . TopLeft . X | gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X > gxj . tou . BottomRight . X ) 
							{
								gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X = (Int16) (-1);
							}
							gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqh . X = gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X;
							gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y = (Int16)( gxj . tou . TopLeft . Y + 2 );
							gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqh . Y = gxj . tou . BottomRight . Y;
							if ( gxj . toz[ axisIndex ] . tqc[ ( labelIndex ) - 1 ] . toh > 0 ) 
							{
								if ( ! ( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X == (Int16) (-1) ) ) 
								{
									// uff 0 centres the label horizontally on the line at its top.
									// It then moves the line start down by rectWidth + 4, so the
									// line begins below the label.
									if ( axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . uff == 0 ) 
									{
										labelRect . TopLeft . Y = gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y;
										labelRect . BottomRight . Y = (Int16)( labelRect . TopLeft . Y + rectWidth + widthPadding );
										labelRect . TopLeft . X = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X - rectHeight / 2 );
										labelRect . BottomRight . X = (Int16)( labelRect . TopLeft . X + rectHeight + heightPadding );
										gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y + rectWidth + 4 );
									}
									// uff 3 places the label left of the line, its left edge at X
									// - rectHeight - 4. uff 4 below mirrors this, with the right
									// edge at X + rectHeight + 4.
									if ( axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . uff == 3 ) 
									{
										labelRect . TopLeft . Y = gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y;
										labelRect . BottomRight . Y = (Int16)( labelRect . TopLeft . Y + rectWidth + widthPadding );
										labelRect . TopLeft . X = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X - rectHeight - 4 );
										labelRect . BottomRight . X = (Int16)( labelRect . TopLeft . X + rectHeight + heightPadding );
									}
									if ( axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . uff == 4 ) 
									{
										labelRect . TopLeft . Y = gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . Y;
										labelRect . BottomRight . Y = (Int16)( labelRect . TopLeft . Y + rectWidth + widthPadding );
										labelRect . BottomRight . X = (Int16)( gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqg . X + rectHeight + 4 );
										labelRect . TopLeft . X = (Int16)( labelRect . BottomRight . X - rectHeight - heightPadding );
									}
									// The horizontal clamp to tou rebuilds the opposite edge from
									// rectWidth, not from the rectHeight used for the X extent
									// above.
									if ( labelRect . BottomRight . X > gxj . tou . BottomRight . X ) 
									{
										labelRect . BottomRight . X = gxj . tou . BottomRight . X;
										labelRect . TopLeft . X = (Int16)( labelRect . BottomRight . X - rectWidth );
									}
									if ( labelRect . TopLeft . X <= gxj . tou . TopLeft . X ) 
									{
										labelRect . TopLeft . X = gxj . tou . TopLeft . X;
										labelRect . BottomRight . X = (Int16)( labelRect . TopLeft . X + rectWidth );
									}
									hasLabel = true ;
								}
							}
						}
					}
					// A label element is configured only when a rectangle was built in the
					// branches above.
					if ( hasLabel ) 
					{
						// The font is deep-copied from the level's settings. A font whose face
						// name is empty is replaced by a copy of tud[uek].
						labelFont = (visuelembase.FontSettings)gxj . toz[ axisIndex ] . tqc[ ( labelIndex ) - 1 ] . rg . __getDeepCopy ( GlobalContext );
						if ( labelFont . FaceName . Equals ( "" ) ) 
						{
							labelFont = (visuelembase.FontSettings)tud[ uek ] . __getDeepCopy ( GlobalContext );
						}
						// The draw flags are the bitwise OR of 1 and 4, giving 5.
						drawFlags = (Int64)( (UInt32)( (UInt32)( __ConversionFunctions . INT_TO_DWORD ( 1 ) ) | (UInt32)( __ConversionFunctions . INT_TO_DWORD ( 4 ) ) ) );
						// kqv is copied into ukx.uli before alb runs and copied back after it, so
						// whatever ukx.uli holds after alb is kept in kqv for the next pass.
						axisData . ull[ ( labelIndex ) - 1 ] . ukx . uli = (Int32)gxj . toz[ axisIndex ] . tqc[ ( labelIndex ) - 1 ] . kqv;
						axisData . ull[ ( labelIndex ) - 1 ] . ukx . mad = (visuelembase.FontSettings)labelFont . __getDeepCopy ( GlobalContext );
						axisData . ull[ ( labelIndex ) - 1 ] . ukx . uhw = drawFlags;
						axisData . ull[ ( labelIndex ) - 1 ] . ukx . alb ( GlobalContext );
						gxj . toz[ axisIndex ] . tqc[ ( labelIndex ) - 1 ] . kqv = (Int16)axisData . ull[ ( labelIndex ) - 1 ] . ukx . uli;
						labelElement = axisData . ull[ ( labelIndex ) - 1 ] . ulj;
						if ( ! ( labelElement == globals.Visuelembase.Constants2.NullObject ) ) 
						{
							// Colour slot 1 takes the level's colour tqi, and slot 2 takes tzf.
							labelElement . SetColor ( 1 , gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqi , GlobalContext );
							labelElement . SetColor ( 2 , tzf , GlobalContext );
							labelElement . ulc ( true , GlobalContext );
							globals . Visuelembase.SetRectangleCorners ( labelRect . TopLeft , labelRect . BottomRight , labelPolygon , GlobalContext );
							// For 270 the corners rotate one step clockwise: bottom-left takes
							// bottom-right, bottom-right takes top-right, top-right takes
							// top-left, and top-left takes the saved bottom-left. swapPoint keeps
							// that first corner so it is not lost when overwritten.
							if ( axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . ufm == 270 ) 
							{
								swapPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelPolygon . Items[ globals.Visuelembase.Constants2.CornerBottomLeft ] . __getDeepCopy ( GlobalContext );
								labelPolygon . Items[ globals.Visuelembase.Constants2.CornerBottomLeft ] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelPolygon . Items[ globals.Visuelembase.Constants2.CornerBottomRight ] . __getDeepCopy ( GlobalContext );
								labelPolygon . Items[ globals.Visuelembase.Constants2.CornerBottomRight ] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelPolygon . Items[ globals.Visuelembase.Constants2.CornerTopRight ] . __getDeepCopy ( GlobalContext );
								labelPolygon . Items[ globals.Visuelembase.Constants2.CornerTopRight ] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelPolygon . Items[ globals.Visuelembase.Constants2.CornerTopLeft ] . __getDeepCopy ( GlobalContext );
								labelPolygon . Items[ globals.Visuelembase.Constants2.CornerTopLeft ] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)swapPoint . __getDeepCopy ( GlobalContext );
							}
							// For 90 the corners rotate one step the other way: bottom-left takes
							// top-left, top-left takes top-right, top-right takes bottom-right,
							// and bottom-right takes the saved bottom-left.
							if ( axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . ufm == 90 ) 
							{
								swapPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelPolygon . Items[ globals.Visuelembase.Constants2.CornerBottomLeft ] . __getDeepCopy ( GlobalContext );
								labelPolygon . Items[ globals.Visuelembase.Constants2.CornerBottomLeft ] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelPolygon . Items[ globals.Visuelembase.Constants2.CornerTopLeft ] . __getDeepCopy ( GlobalContext );
								labelPolygon . Items[ globals.Visuelembase.Constants2.CornerTopLeft ] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelPolygon . Items[ globals.Visuelembase.Constants2.CornerTopRight ] . __getDeepCopy ( GlobalContext );
								labelPolygon . Items[ globals.Visuelembase.Constants2.CornerTopRight ] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)labelPolygon . Items[ globals.Visuelembase.Constants2.CornerBottomRight ] . __getDeepCopy ( GlobalContext );
								labelPolygon . Items[ globals.Visuelembase.Constants2.CornerBottomRight ] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)swapPoint . __getDeepCopy ( GlobalContext );
							}
							labelElement . nex ( labelPolygon , GlobalContext );
							// fwv receives the level angle only for 90 and 270; every other angle
							// is passed as 0.
							if ( axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . ufm == 90 | axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . ufm == 270 ) 
							{
								labelElement . fwv ( axisData . VisuSettings . Levels[ ( labelIndex ) - 1 ] . ufm , GlobalContext );
							}
							else
							{
								labelElement . fwv ( 0 , GlobalContext );
							}
						}
					}
					// This runs for every level that has a label element, enabled or not. It
					// stores the element's udq result in tpz and sets tqa.
					if ( ! ( axisData . ull[ ( labelIndex ) - 1 ] . ulj == globals.Visuelembase.Constants2.NullObject ) ) 
					{
						gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tpz = axisData . ull[ ( labelIndex ) - 1 ] . ulj . udq ( GlobalContext );
						gxj . toz[ axisIndex ] . tqd[ ( labelIndex ) - 1 ] . tqa = true ;
					}
					labelIndex++;
				} // while ( !(	labelIndex > globals.Visuelemxychart.Jjz . uuo ) ) 
				
			}
		} // for axisIndex
		
	}
	/// <summary>
	/// Ignores both arguments and always returns true.
	/// </summary>
	public virtual bool upk ( Int64 uwq , IGlobalContext GlobalContext )
	{
		
		bool result =false;
		
		result = true ;
		return result;
		
	}
	/// <summary>
	/// Forwards jjl to uer through bff and returns whether uer handled it. When uer is null it
	/// returns false and reports nothing.
	/// </summary>
	public virtual bool olz ( Int16 jjl , IGlobalContext GlobalContext )
	{
		
		__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result =false;
		bool handled =false;
		__IecString argument =new __IecString ();
		Int16 textId =0;
		
		if ( ! ( uer == globals.Visuelembase.Constants2.NullObject ) ) 
		{
			bff . jjl = jjl ;
			handled = uer . ElementCall ( this , Visualisation , bff , GlobalContext );
			if ( ! ( handled ) ) 
			{
				// The defaults are text tri with the literal argument. uwu switches to tsb with
				// jjl as text, uwv to tsc with tqv, and uwx to tsc keeping the literal. Any other
				// tqt keeps the defaults.
				textId = globals.Visuelemxychart.ChartErrorCodes.tri;
				argument . __MOVE ( __GlobalContext.__lit120 );
				if ( bff . tqt == globals.Visuelemxychart.Uws.uwu ) 
				{
					textId = globals.Visuelemxychart.ChartErrorCodes.tsb;
					argument . __MOVE ( __ConversionFunctions . INT_TO_STRING ( bff . jjl ) );
				}
				else
				{
					if ( bff . tqt == globals.Visuelemxychart.Uws.uwv ) 
					{
						textId = globals.Visuelemxychart.ChartErrorCodes.tsc;
						argument . __MOVE ( __ConversionFunctions . INT_TO_STRING ( bff . tqv ) );
					}
					else
					{
						if ( bff . tqt == globals.Visuelemxychart.Uws.uwx ) 
						{
							textId = globals.Visuelemxychart.ChartErrorCodes.tsc;
						}
					}
				}
				// The message text comes from trc.ttc for the chosen id and is passed to Gd with
				// the argument.
				globals . Visuelembase.Gd ( globals.Visuelemxychart.Uvi . uel , trc . ttc ( textId , false , GlobalContext ) , argument , globals.Visuelemxychart.Uvk . djo , GlobalContext );
			}
		}
		
		result = handled ;
		return result;
		
	}
	/// <summary>
	/// Always returns false.
	/// </summary>
	public virtual bool arn ( bool baj , IGlobalContext GlobalContext )
	{
		
		__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result =false;
		
		// Pump handles are released only when baj is false. Each is set to -1 afterwards, so a
		// later call skips the release. The listener removal and memory release below run in every
		// case.
		if ( ! ( baj ) ) 
		{
			if ( ! ( gyy == (Int32) (-1) ) ) 
			{
				globals . Visuelembase.Commands . Pump . Release ( (Int32)gyy , GlobalContext );
				gyy = (Int32) (-1);
			}
			if ( ! ( suh == (Int32) (-1) ) ) 
			{
				globals . Visuelembase.Commands . Pump . Release ( (Int32)suh , GlobalContext );
				suh = (Int32) (-1);
			}
		}
		(( (IClientManager2 ) globals.Visuelembase.Commands.ClientManager) ) . RemoveClientManagerListener (kpv , GlobalContext );
		(( (IClientManager2 ) globals.Visuelembase.Commands.ClientManager) ) . FreeMemoryForVisualElement ( Owner , GlobalContext );
		
		return result;
		
	}
	/// <summary>
	/// Returns LevelOne, masked to 32 bits, unless ShouldRedraw holds and the event acf is
	/// accepted. An accepted event makes this element the locked target in uy, sets lxp, calls
	/// ksq(true) and returns the mask from Bq for the surrounding rectangle.
	/// </summary>
	public virtual Int64 ComputeHitMask ( ClientData2 qo , VisualElementState ux , VisualElementState uy , Int64 acf , Int64 acg , Int16[] ach , IVisualElementIEC aci , Int16 ada , Int16 adb , Int16 adc , IGlobalContext GlobalContext )
	{
		
		__GlobalContext globals = (__GlobalContext) GlobalContext;
		Int64 result =0;
		bool handled =false;
		
		result = (Int64)( (UInt32)( globals.Visuelembase.Constants . LevelOne ) & 4294967295 );
		if ( ShouldRedraw ( GlobalContext ) ) 
		{
			// StatusNine is accepted only when ach[adc] equals adb, and StatusSixteen only when
			// aci is Owner. Otherwise ksq(false) is called.
			if ( acf == globals.Visuelembase.Constants . StatusNine ) 
			{
				if ( ach[ adc ] == adb ) 
				{
					handled = true ;
				}
				else
				{
					ksq ( false , GlobalContext );
				}
			}
			else
			{
				if ( acf == globals.Visuelembase.Constants . StatusSixteen ) 
				{
					if ( aci == Owner ) 
					{
						handled = true ;
					}
					else
					{
						ksq ( false , GlobalContext );
					}
				}
				else
				{
					// For StatusOne and StatusTwo the hit is the negation of Bp. On a miss while
					// gyy holds a handle, gxj.ton is set, so the next GetUpdateRects invalidates
					// the tom region.
					if ( acf == globals.Visuelembase.Constants . StatusOne | acf == globals.Visuelembase.Constants . StatusTwo ) 
					{
						handled = !globals.Visuelembase.Bp ( ux , uy , ada , adb , adc , GlobalContext );
						if ( ! ( handled ) ) 
						{
							if ( ! ( gyy == (Int32) (-1) ) ) 
							{
								gxj . ton = true ;
							}
						}
					}
					else
					{
						// Statuses Seven, Five, Six and Eight use the same Bp test, but only while
						// tok is false. Otherwise handled stays false and nothing changes.
						if ( acf == globals.Visuelembase.Constants . StatusSeven | acf == globals.Visuelembase.Constants . StatusFive | acf == globals.Visuelembase.Constants . StatusSix | acf == globals.Visuelembase.Constants . StatusEight ) 
						{
							if ( ! tok ) 
							{
								handled = !globals.Visuelembase.Bp ( ux , uy , ada , adb , adc , GlobalContext );
							}
						}
					}
				}
			}
			if ( handled ) 
			{
				uy . Element = this ;
				uy . IsLocked = true ;
				lxp = true ;
				ksq ( true , GlobalContext );
				result = (Int64)( (UInt32)( globals.Visuelembase.Bq ( Data , uy , (VisuRectangle)GetSurroundingRect ( GlobalContext ) , ada , adb , adc , GlobalContext ) ) & 4294967295 );
			}
		}
		
		return result;
		
	}
	/// <summary>
	/// Stores ecb in tqr of sample uvt of curve tqv. tqv is accepted from 0 to tuj inclusive and
	/// uvt from 0 to SampleCount - 1. The curve, the point array and the point's azb must be
	/// non-null; any failed check leaves everything unchanged.
	/// </summary>
	public virtual void upo ( Int16 ecb , Int16 tqv , Int16 uvt , IGlobalContext GlobalContext )
	{
		
		__GlobalContext globals = (__GlobalContext) GlobalContext;
		Tqq point =null;
		CurveWorkingData curve =null;
		
		if ( tqv >= 0 & tqv <= tuj ) 
		{
			curve = (CurveWorkingData)tra . GetPntWorkingDataCurve ( tqv , GlobalContext );
			if ( ! ( curve == globals.Visuelembase.Constants2.NullObject ) ) 
			{
				if ( uvt >= 0 & uvt < curve . SampleCount ) 
				{
					if ( ! ( gxj . tpa[ tqv ] . tqn == globals.Visuelembase.Constants2.NullObject ) ) 
					{
						point = gxj . tpa[ tqv ] . tqn[ uvt ];
						if ( ! ( point . azb == globals.Visuelembase.Constants2.NullObject ) ) 
						{
							point . tqr = ecb;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Decides, for client acb, whether the chart must be recomputed and which canvas area to
	/// invalidate. It always returns false and stops early when ald rejects acb or gxj is null.
	/// </summary>
	public override bool GetUpdateRects ( Int16 acb , IGlobalContext GlobalContext )
	{
		
		__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result =false;
		VisuElement2 state =null;
		VisuRectangle updateRect =new VisuRectangle (GlobalContext);
		Int64 checksum =0;
		VisuRectangle clipRect =new VisuRectangle (GlobalContext);
		ChildSlots polygon =new ChildSlots (GlobalContext);
		bool clipped =false;
		Int16 curveIndex =0;
		bool curveChanged =false;
		bool invalidate =false;
		bool recalculate =false;
		bool valueChanged =false;
		Int64 newValue =0;
		CurveWorkingData curve =null;
		
		if ( ! ( globals.Visuelembase.ald ( acb , globals.Visuelembase.Commands . bw , GlobalContext ) ) ) 
		{
			return result;
		}
		if ( gxj == globals.Visuelembase.Constants2.NullObject ) 
		{
			return result;
		}
		invalidate = false ;
		// The update counter is kept per client in state.Flags. A mismatch, or tol or tox, starts
		// the update path with Bounds as the region to invalidate.
		checksum = (Int64)( (UInt32)( GetUpdateCounter ( GlobalContext ) ) & 4294967295 );
		state = Data . Info . Items[ acb ];
		if ( ! ( checksum == state . Flags ) | gxj . tol | gxj . tox ) 
		{
			state . Flags = (Int64)( (UInt32)( checksum ) & 4294967295 );
			invalidate = true ;
			recalculate = true ;
			polygon = (ChildSlots)Bounds . __getDeepCopy ( GlobalContext );
			// A new value is read only when tyn is 0 and tyr exists. Otherwise newValue equals
			// gxj.tow, and only tox or tol can mark it changed.
			if ( tyn == 0 ) 
			{
				if ( ! ( tyr == globals.Visuelembase.Constants2.NullObject ) ) 
				{
					newValue = (Int64)( (UInt32)( tyr . GetValueUDINT ( GlobalContext ) ) & 4294967295 );
				}
				else
				{
					newValue = (Int64)( (UInt32)( gxj . tow ) & 4294967295 );
				}
			}
			else
			{
				newValue = (Int64)( (UInt32)( gxj . tow ) & 4294967295 );
			}
			if ( ! ( newValue == gxj . tow ) | gxj . tox | gxj . tol ) 
			{
				gxj . tow = (Int64)( (UInt32)( newValue ) & 4294967295 );
				valueChanged = true ;
				recalculate = false ;
			}
			else
			{
				curveChanged = false ;
				curveIndex = 0;
				// Otherwise, each enabled curve from 0 to tuj - 1 whose tqk differs from the
				// stored copy has it copied (low 16 bits) and its tql flag set.
				while ( ! (	curveIndex > tuj - 1 ) ) 
				{
					curve = (CurveWorkingData)tra . GetPntWorkingDataCurve ( curveIndex , GlobalContext );
					if ( ! ( curve == globals.Visuelembase.Constants2.NullObject ) ) 
					{
						if ( curve . Enabled & ! ( curve . VisuData . tqk == gxj . tpa[ curveIndex ] . tqk ) ) 
						{
							gxj . tpa[ curveIndex ] . tqk = curve . VisuData . tqk & 65535;
							gxj . tpa[ curveIndex ] . tql = true ;
							curveChanged = true ;
						}
					}
					curveIndex++;
				} // while ( !(	curveIndex > tuj - 1 ) ) 
				
				// A curve change calls uqj(false) and skips the full recompute. It also narrows
				// the region to tou shrunk by one pixel on each side.
				if ( curveChanged ) 
				{
					uqj ( false , GlobalContext );
					globals . Visuelembase.SetRectangleCorners ( gxj . tou . TopLeft , gxj . tou . BottomRight , polygon , GlobalContext );
					globals . Visuelembase.DeflateRegion ( polygon , 1 , 1 , 1 , 1 , GlobalContext );
					recalculate = false ;
				}
			}
			// The full recompute runs when the value changed, or when the counter or flags changed
			// with no value or curve change. Order: unz, ure(tyv), ulo, upb, uqj(true), urp. urp
			// runs again right after, so on this path it runs twice.
			if ( ( valueChanged ) | ( recalculate ) ) 
			{
				unz ( GlobalContext );
				ure ( tyv , GlobalContext );
				ulo ( GlobalContext );
				upb ( GlobalContext );
				uqj ( true , GlobalContext );
				urp ( GlobalContext );
			}
			urp ( GlobalContext );
		}
		// The ton flag set by hit testing replaces polygon with tom grown by one pixel. When the
		// counter path also ran, only this region is invalidated.
		if ( gxj . ton ) 
		{
			invalidate = true ;
			polygon = (ChildSlots)gxj . tom . __getDeepCopy ( GlobalContext );
			globals . Visuelembase.DeflateRegion ( polygon , -1 , -1 , -1 , -1 , GlobalContext );
			gxj . ton = false ;
		}
		// The region passes through ChartMath.re, becomes a rectangle, grows by LineWidth and is
		// clipped to clipRect when rt returns true. tox and tol are cleared only here, after
		// invalidation.
		if ( invalidate ) 
		{
			if ( Data . GlobalData . ChartMath . rt ( clipRect , GlobalContext ) ) 
			{
				clipped = true ;
			}
			updateRect = globals . Visuelembase.RegionToRect ( Data . GlobalData . ChartMath . re ( polygon , GlobalContext ) , GlobalContext );
			globals . Visuelembase.InflateRect ( updateRect , LineWidth , GlobalContext );
			if ( clipped ) 
			{
				updateRect = globals . Visuelembase.IntersectRects ( updateRect , clipRect , GlobalContext );
			}
			Data . GlobalData . Canvas . Invalidate ( updateRect , GlobalContext );
			gxj . tox = false ;
			gxj . tol = false ;
		}
		// toy invalidates the tpg region grown by one pixel on its own, without LineWidth growth
		// or clipping.
		if ( gxj . toy ) 
		{
			gxj . toy = false ;
			polygon = (ChildSlots)gxj . tpg . __getDeepCopy ( GlobalContext );
			globals . Visuelembase.DeflateRegion ( polygon , -1 , -1 , -1 , -1 , GlobalContext );
			updateRect = globals . Visuelembase.RegionToRect ( Data . GlobalData . ChartMath . re ( polygon , GlobalContext ) , GlobalContext );
			Data . GlobalData . Canvas . Invalidate ( updateRect , GlobalContext );
		}
		
		return result;
		
	}
	
}
}
