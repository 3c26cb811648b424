/*
 * Lays out and refreshes a date/time element that shows its format string as a row of segments.
 * xcv parses the format wvy through wws into the part array wwj, which holds literal text and
 * field tokens; wxx is the part count, plus one slot for the spin part when wvz.ljc.baq is set.
 * xcr must run after xcv, because it shares the element's width among those parts in proportion to
 * their rzv units and writes each rectangle into wwr. RefreshContent runs each cycle and works
 * through these steps in order. It resolves the display kind wwi from the bound object kpa, builds
 * a default format and layout once the element has a size, loads the value once into wlq.wyf, wyg
 * and wyh, follows value changes and enablement, and relays out when the sample text of certain
 * fields changes.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	using System;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	using __GlobalContext = PELTELOR.ElreVia.IntegratedVisu.__Generated.GlobalContext;
	using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
	using __StandardFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__StandardFunctions;
	using __StandardFunctionUDINT = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__StandardFunctionUDINT;

	using IECGenericAccess = PELTELOR.ElreVia.VisuGenerated.IECGenericAccess;
	using IGenericAccess = PELTELOR.ElreVia.VisuGenerated.IGenericAccess;
	using StandardFunctionResultType = PELTELOR.ElreVia.VisuGenerated.StandardFunctionResultType;
	using GenericAccessResultType = PELTELOR.ElreVia.VisuGenerated.GenericAccessResultType;
	using GenericAccessExceptionReason = PELTELOR.ElreVia.VisuGenerated.GenericAccessExceptionReason;
	using EvaluationResult = PELTELOR.ElreVia.VisuGenerated.EvaluationResult;
	using ByteConverter = PELTELOR.ElreVia.VisuGenerated.ByteConverter;

	using IArrayForPrimitiveTypeReadAccess = PELTELOR.ElreVia.VisuGenerated.IArrayForPrimitiveTypeReadAccess;
	using IArrayForPrimitiveTypeWriteAccess = PELTELOR.ElreVia.VisuGenerated.IArrayForPrimitiveTypeWriteAccess;
	using IArrayContentForPrimitiveTypeReadAccess = PELTELOR.ElreVia.VisuGenerated.IArrayContentForPrimitiveTypeReadAccess;

	using IVisualElement = PELTELOR.ElreVia.VisuGenerated.IVisualElement;
	using IVisualElementInput = PELTELOR.ElreVia.VisuGenerated.IVisualElementInput;
	using IVisualElementFillColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementFillColor;
	using IVisualElementLineColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementLineColor;
	using IVisualElementTextColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementTextColor;
	using IVisualElementText = PELTELOR.ElreVia.VisuGenerated.IVisualElementText;
	using IVisualElementAccess = PELTELOR.ElreVia.VisuGenerated.IVisualElementAccess;

	using IVisualElementIEC = PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC;
	using IVisualElementIECGenericAccess = PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess;

    using __StandardFunctionMaxUDINT = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__StandardFunctionMaxUDINT;
    using __StandardFunctionMinUDINT = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__StandardFunctionMinUDINT;
    using __STRING = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__STRING;
    using __WSTRING = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__WSTRING;
    using __AnyStringWithMitsubishiSpecialFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__AnyStringWithMitsubishiSpecialFunctions;

	public partial class Wvw : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ihq, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hzv, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cxb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dbn, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
		/// <summary>
		/// Example (not running, spinWidth 0): Position.X 0, Extra1 100 and rzv {3,1,3} give
		/// unitSum 7, unitWidth 14, usedWidth 98, remainingWidth 2 and extraWidth 2/7 = 0. The
		/// segments start at X 1, 42 and 55; the first two are 42 and 14 wide, and the last is
		/// stretched to 45 so it ends at 100.
		/// </summary>
		public  virtual  void xcr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			short index = default(short);
			short totalUnits = default(short);
			short unitWidth = default(short);
			short segmentWidth = default(short);
			short usedWidth = default(short);
			short remainingWidth = default(short);
			short extraWidth = default(short);
			short spinWidth = default(short);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint segmentRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			short unitSum = default(short);
			short lastIndex = default(short);

			// No layout is made without a format, when bit 0 of wws.rzx is set (xcv then builds no
			// parts), or at run time while the unit width wxz is 0.
			if (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(wvy) == 0)
			{
				return;
			}
			if ((wws.rzx & ((short) 1))!= 0)
			{
				return;
			}
			if (f_IecContext.Visuelembase.Commands.IsRunning&&(wxz == 0))
			{
				return;
			}
			if (!wvz.ljc.baq)
			{
				spinWidth = 0;
			}
			else
			{
				spinWidth = (short)(Math.Abs(wyr.ahu[2].vg-wyr.ahu[0].vg));
			}
			// xcv counts one extra slot for the spin part when baq is set, so lastIndex stops one
			// part earlier and only the format parts share the width.
			if (wvz.ljc.baq)
			{
				lastIndex = (short)(wxx-2);
			}
			else
			{
				lastIndex = (short)(wxx-1);
			}
			if (!f_IecContext.Visuelembase.Commands.IsRunning)
			{
				index = 0;
				while (!(index>lastIndex))
				{
					unitSum += wwj[index].rzv;
					index++;
				}
				// Outside run time the unit width is the width left after the spin part divided by
				// the summed units, truncated by integer division; at run time wxz is used as is.
				unitWidth = (short)((Position.Extra1-spinWidth)/unitSum);
			}
			else
			{
				unitWidth = wxz;
			}
			index = 0;
			while (!(index>lastIndex))
			{
				segmentWidth = (short)(unitWidth*wwj[index].rzv);
				totalUnits += wwj[index].rzv;
				usedWidth += segmentWidth;
				index++;
			}
			// remainingWidth is what truncating the unit width left over, and it is spread as
			// extraWidth per unit; totalUnits is raised to 1 when it is zero, so that division
			// cannot fail.
			remainingWidth = (short)(Position.Extra1-usedWidth-spinWidth);
			if (totalUnits==0)
			{
				totalUnits = 1;
			}
			if (remainingWidth>0)
			{
				extraWidth = (short)__ConversionFunctions.DINT_TO_INT(remainingWidth/totalUnits);
			}
			// The first rectangle starts one pixel inside the element's top-left corner; its
			// height loses one pixel when wvz.wwb.wkx is set and one more when lze is 10.
			segmentRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) Position.__getDeepCopy(GlobalContext);
			segmentRect.Y = (short)(segmentRect.Y+((short) 1));
			segmentRect.X = (short)(segmentRect.X+((short) 1));
			if (wvz.wwb.wkx)
			{
				segmentRect.Extra2 = (short)(segmentRect.Extra2-((short) 1));
			}
			if (lze==10)
			{
				segmentRect.Extra2 = (short)(segmentRect.Extra2-((short) 1));
			}
			index = 0;
			while (!(index>lastIndex))
			{
				segmentRect.Extra1 = (short)((unitWidth+extraWidth)*wwj[index].rzv);
				// A segment crossing the right edge, less the spin part, is clipped to it, and the
				// last one is always sized to end exactly there, so rounding leaves no gap. Each
				// next segment starts one pixel before the previous one ends, so neighbours share
				// a border column.
				if (segmentRect.X+segmentRect.Extra1>Position.X+Position.Extra1-spinWidth)
				{
					segmentRect.Extra1 = (short)(Position.X+Position.Extra1-spinWidth-segmentRect.X);
				}
				if (index==lastIndex)
				{
					segmentRect.Extra1 = (short)(Position.X+Position.Extra1-spinWidth-segmentRect.X);
				}
				f_IecContext.Visuelembase.ShapeToRectangle(segmentRect, wwr[index], GlobalContext);
				segmentRect.X = (short)(segmentRect.X+segmentRect.Extra1-((short) 1));
				index++;
			}
		}
		/// <summary>
		/// wws.sbf splits wvy into wws.rzw tokens, each with a 1-based start rzu, a length rzv and
		/// a kind ryq; each token becomes a Wwp part, preceded by a Wwq part for any literal text
		/// before it. Example: tokens {rzu 1, rzv 2} and {rzu 4, rzv 2} give a token part from
		/// characters 0..1, then a literal of length 4-3 = 1 from character 2, then a token part
		/// from characters 3..4.
		/// </summary>
		public  virtual  void xcv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			short tokenIndex = default(short);
			short start = default(short);
			short length = default(short);
			short charIndex = default(short);
			short partIndex = default(short);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString part = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			// These are per-call width caches for kinds 46, 47, 41 and 42. The value -1 means not
			// asked yet or no width given, so a kind occurring twice is looked up once.
			short cachedWidth46 = -((short) 1);
			short cachedWidth47 = -((short) 1);
			short cachedWidth41 = -((short) 1);
			short cachedWidth42 = -((short) 1);

			this.wws.sbf(wvy, GlobalContext);
			wxx = 0;
			if ((wws.rzx & ((short) 1))==0)
			{
				tokenIndex = 0;
				while (!(tokenIndex>wws.rzw-((short) 1)))
				{
					length = (short)0;
					start = (short)0;
					if (tokenIndex == 0)
					{
						// Only the first token can have text before it starting at character 0.
						// start stays 0 here, which keeps the gap block below from adding this
						// literal a second time.
						if (wws.wwt[tokenIndex].rzu-((short) 1) > 0)
						{
							length = (short)(wws.wwt[tokenIndex].rzu-((short) 1));
							start = (short)0;
							charIndex = (short)0;
							while (!(charIndex>length-((short) 1)))
							{
								part.setCharacter(charIndex, wvy.getCharacter(charIndex));
								charIndex++;
							}
							part.setCharacter(length, 0);
							wwj[partIndex].Text.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(part));
							wwj[partIndex].Kind = FormatPartKind.Wwq;
							wwj[partIndex].rzv = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(part);
							wxx = (short)(partIndex+((short) 1));
							partIndex++;
						}
					}
					else
					{
						// A later token has a literal before it only when it does not begin where
						// the previous one ended; start is then 1-based, hence the -1 when
						// copying.
						if (!(wws.wwt[tokenIndex].rzu == wws.wwt[tokenIndex-((short) 1)].rzu + wws.wwt[tokenIndex-((short) 1)].rzv))
						{
							start = (short)(wws.wwt[tokenIndex-((short) 1)].rzu+wws.wwt[tokenIndex-((short) 1)].rzv);
							length = (short)(wws.wwt[tokenIndex].rzu-start);
						}
					}
					if (!(length==0)&!(start==0))
					{
						charIndex = (short)0;
						while (!(charIndex>length-((short) 1)))
						{
							part.setCharacter(charIndex, wvy.getCharacter(charIndex+start-((short) 1)));
							charIndex++;
						}
						part.setCharacter(length, 0);
						wwj[partIndex].Text.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(part));
						wwj[partIndex].Kind = FormatPartKind.Wwq;
						wwj[partIndex].rzv = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(part);
						wxx = (short)(partIndex+((short) 1));
						partIndex++;
					}
					// The token's text is copied from its 0-based start rzu-1, and its width units
					// come from xcd rather than from its character count, as they do for literals.
					start = (short)(wws.wwt[tokenIndex].rzu-((short) 1));
					length = wws.wwt[tokenIndex].rzv;
					charIndex = (short)0;
					while (!(charIndex>length-((short) 1)))
					{
						part.setCharacter(charIndex, wvy.getCharacter(charIndex+start));
						charIndex++;
					}
					part.setCharacter(length, 0);
					wwj[partIndex].Text.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(part));
					wwj[partIndex].rzv = xcd(part, GlobalContext);
					wwj[partIndex].Kind = FormatPartKind.Wwp;
					// Kinds 47, 46, 42 and 41 set wyy and store the token index, not the part
					// index, in wza, wyz, wzc and wzb, from which RefreshContent picks the field
					// for its sample text. At run time a measured width from xce or xbp replaces
					// xcd's unless it is -1.
					if (wws.wwt[tokenIndex].ryq == 47)
					{
						wyy = true;
						wza = tokenIndex;
						if (f_IecContext.Visuelembase.Commands.IsRunning)
						{
							if (cachedWidth47 == -((short) 1))
							{
								cachedWidth47 = xce(47, GlobalContext);
							}
							if (!(cachedWidth47 == -((short) 1)))
							{
								wwj[partIndex].rzv = cachedWidth47;
							}
						}
					}
					else
					{
						if (wws.wwt[tokenIndex].ryq == 46)
						{
							wyy = true;
							wyz = tokenIndex;
							if (f_IecContext.Visuelembase.Commands.IsRunning)
							{
								if (cachedWidth46 == -((short) 1))
								{
									cachedWidth46 = xce(46, GlobalContext);
								}
								if (!(cachedWidth46 == -((short) 1)))
								{
									wwj[partIndex].rzv = cachedWidth46;
								}
							}
						}
						else
						{
							if (wws.wwt[tokenIndex].ryq == 42)
							{
								wyy = true;
								wzc = tokenIndex;
								if (f_IecContext.Visuelembase.Commands.IsRunning)
								{
									if (cachedWidth42 == -((short) 1))
									{
										cachedWidth42 = xbp(42, GlobalContext);
									}
									if (!(cachedWidth42 == -((short) 1)))
									{
										wwj[partIndex].rzv = cachedWidth42;
									}
								}
							}
							else
							{
								if (wws.wwt[tokenIndex].ryq == 41)
								{
									wyy = true;
									wzb = tokenIndex;
									if (f_IecContext.Visuelembase.Commands.IsRunning)
									{
										if (cachedWidth41 == -((short) 1))
										{
											cachedWidth41 = xbp(41, GlobalContext);
										}
										if (!(cachedWidth41 == -((short) 1)))
										{
											wwj[partIndex].rzv = cachedWidth41;
										}
									}
								}
							}
						}
					}
					wxx = (short)(partIndex+((short) 1));
					partIndex++;
					tokenIndex++;
				}
				wws.wxe(f_IecContext.Visuelembase.Dqu.hwc, GlobalContext);
			}
			if (wvz.ljc.baq)
			{
				wxx++;
			}
		}
		/// <summary>
		/// result is never set, so the method returns false on every path, including the early
		/// returns.
		/// </summary>
		public override  bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			bool result = default(bool);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateTime = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
			long currentValue = default(long);
			long expectedValue = default(long);
			int subValue1 = default(int);
			int subValue2 = default(int);
			short elementType = default(short);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString formatted = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues sampleTime = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
			short fieldIndex = default(short);
			bool hasStyle = default(bool);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dyr savedStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Dyr(GlobalContext);

			// wwi 29 marks a kind not yet resolved from kpa. Outside run time, elementType is
			// taken as 20 so resolution goes on. When kpa reports 29, the method returns with wwi
			// still 29, so the next call checks again.
			if ((!(kpa==f_IecContext.Visuelembase.Constants2.NullObject))&(wwi==(int) 29))
			{
				if (f_IecContext.Visuelembase.Commands.IsRunning)
				{
					elementType = kpa.bvz(GlobalContext);
				}
				else
				{
					elementType = (short) 20;
				}
				if (elementType==(short) 29)
				{
					return result;
				}
				// alb runs before bvq is read, and vrf keeps the value kind for later steps.
				// Example: vrf 18 gives wwi 19, and vrf 19 gives 21; an unlisted kind clears wyb,
				// which turns off the value reads below.
				kpa.alb(GlobalContext);
				vrf = kpa.bvq;
				if (vrf==(int) 7)
				{
					wwi = (int) 18;
					// For kinds 7, 19, dog and doe the spin part is dropped: baq is cleared and
					// xcr lays the parts out again at once.
					if (wvz.ljc.baq)
					{
						wvz.ljc.baq = false;
						xcr(GlobalContext);
					}
				}
				else
				{
					if (vrf==(int) 18)
					{
						wwi = (int) 19;
					}
					else
					{
						if (vrf==f_IecContext.Visuelembase.Dhz.dkr)
						{
							wwi = (int) 46;
						}
						else
						{
							if (vrf==(int) 20)
							{
								wwi = (int) 20;
							}
							else
							{
								if (vrf==f_IecContext.Visuelembase.Dhz.dof)
								{
									wwi = (int) 47;
								}
								else
								{
									if ((vrf==(int) 19)||(vrf==f_IecContext.Visuelembase.Dhz.dog))
									{
										if (vrf==(int) 19)
										{
											wwi = (int) 21;
										}
										else
										{
											wwi = (int) 48;
										}
										if (wvz.ljc.baq)
										{
											wvz.ljc.baq = false;
											xcr(GlobalContext);
										}
									}
									else
									{
										if (vrf==f_IecContext.Visuelembase.Dhz.doe)
										{
											wwi = (int) 37;
											if (wvz.ljc.baq)
											{
												wvz.ljc.baq = false;
												xcr(GlobalContext);
											}
										}
										else
										{
											wyb = false;
										}
									}
								}
							}
						}
					}
				}
			}
			// wyc is a layout request, served only once the element has a nonzero width or height,
			// and then cleared.
			if (((!(Position.Extra1==0))|(!(Position.Extra2==0)))&wyc)
			{
				if (f_IecContext.Visuelembase.Commands.IsRunning)
				{
					if ((!(kpa==f_IecContext.Visuelembase.Constants2.NullObject)))
					{
						// An empty format gets a default by kind, with pairs sharing one: 7 and
						// doe get dd HH:mm:ss, 18 and dkr dd.MM.yyyy, 20 and dof dd.MM.yyyy
						// HH:mm:ss, and 19 and dog HH:mm:ss. Other kinds keep the empty format,
						// for which xcr makes no layout.
						if (wvy.getCharacter(0)==0)
						{
							if ((vrf==(int) 7)||(vrf==f_IecContext.Visuelembase.Dhz.doe))
							{
								wvy.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49,"dd HH:mm:ss"));
							}
							else
							{
								if ((vrf==(int) 18)||(vrf==f_IecContext.Visuelembase.Dhz.dkr))
								{
									wvy.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49,"dd.MM.yyyy"));
								}
								else
								{
									if ((vrf==(int) 20)||(vrf==f_IecContext.Visuelembase.Dhz.dof))
									{
										wvy.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49,"dd.MM.yyyy HH:mm:ss"));
									}
									else
									{
										if ((vrf==(int) 19)||(vrf==f_IecContext.Visuelembase.Dhz.dog))
										{
											wvy.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49,"HH:mm:ss"));
										}
									}
								}
							}
						}
						xcv(GlobalContext);
						xam(GlobalContext);
						xcr(GlobalContext);
					}
				}
				xcl(GlobalContext);
				wyk.wyq.Update(GlobalContext);
				wyc = false;
			}
			// The xdb bit of wlq.wye marks the initial value load as done. The XOR sets that bit
			// because the test found it clear, and the mask keeps wye to 8 bits.
			if (f_IecContext.Visuelembase.Commands.IsRunning&((wlq.wye&f_IecContext.Visuelemsdatetime.Xcy.xdb)==0))
			{
				wlq.wye = (short)((wlq.wye ^ f_IecContext.Visuelemsdatetime.Xcy.xdb)&((short) 255));
				if (!(kpa==f_IecContext.Visuelembase.Constants2.NullObject)&wyb)
				{
					currentValue = wqy(GlobalContext);
					// A nonzero value is split by kpa.bvx into dateTime and two sub-values, passed
					// in IntWrapper objects so they can be written back; wnv remembers the loaded
					// value.
					if (currentValue!=0)
					{
						PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues timeRef = dateTime;
						PELTELOR.ElreVia.ConvertedIECCode.IntWrapper subValue1Ref = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(subValue1);
						PELTELOR.ElreVia.ConvertedIECCode.IntWrapper subValue2Ref = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(subValue2);
						kpa.bvx(timeRef, subValue1Ref, subValue2Ref, GlobalContext);
						subValue1 = subValue1Ref.value;
						subValue2 = subValue2Ref.value;
						wnv = currentValue;
					}
				}
				// With no value, Visuelembase.inl fills dateTime, except for kinds 7 and doe,
				// which keep a new SystemTimeDateValues.
				if (currentValue==0&!(vrf==(int) 7)&!(vrf== f_IecContext.Visuelembase.Dhz.doe))
				{
					PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues timeRef = dateTime;
					f_IecContext.Visuelembase.inl(timeRef, GlobalContext);
				}
				wlq.wyf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues) dateTime.__getDeepCopy(GlobalContext);
				wlq.wyg = subValue1&((int) 65535);
				wlq.wyh = subValue2&((int) 65535);
				xaf(wlq.wyf, wlq.wyg, wlq.wyh, GlobalContext);
			}
			if (f_IecContext.Visuelembase.Commands.IsRunning)
			{
				if (pfa(GlobalContext))
				{
					if ((wlq.wye&f_IecContext.Visuelemsdatetime.Xcy.xcx)!=0)
					{
						wzo(13L, 0L, GlobalContext);
					}
					wlq.wyi = -((int) 1);
				}
				if (wnt==0)
				{
					wnt = __ConversionFunctions.INT_TO_UINT(xca(GlobalContext))&((int) 65535);
				}
				wnt = __ConversionFunctions.INT_TO_UINT(xca(GlobalContext))&((int) 65535);
				if (xak(GlobalContext))
				{
					// With wzi 0, xcl draws here. If wlq.ntm.ecc reports a style, the current draw
					// context is saved when ChartMath.Matrix.ecc is true, and wlq.ntm is applied.
					// After xcl the saved context is applied again, which is a new Dyr if nothing
					// was saved.
					if (wzi==(int) 0)
					{
						hasStyle = wlq.ntm.ecc(GlobalContext);
						if (hasStyle)
						{
							if (Data.GlobalData.ChartMath.Matrix.ecc(GlobalContext))
							{
								savedStyle = Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
							}
							Data.GlobalData.ChartMath.CloneSummary(wlq.ntm, GlobalContext);
						}
						xcl(GlobalContext);
						if (hasStyle)
						{
							Data.GlobalData.ChartMath.CloneSummary(savedStyle, GlobalContext);
						}
						wyk.wyq.wqm(GlobalContext);
					}
					wyk.wyq.Update(GlobalContext);
					if (wyk.wyq.wop(GlobalContext))
					{
						cqs(GlobalContext);
					}
				}
				if (wvz.ljc.baq)
				{
					if (wyk.wyq.wlq.rgm&!wyk.wyq.wlq.wml)
					{
						wyk.wyq.amw(GlobalContext);
					}
				}
				// wyw stays set while wlq.wyi is -1, so this waits for an index; then xaf and xbd
				// get the stored value if xbs agrees, and wyw is cleared either way.
				if (wyw)
				{
					if (!(wlq.wyi==-((int) 1)))
					{
						if (xbs(wlq.wyi, wyu, wyv, GlobalContext))
						{
							xaf(wlq.wyf, wlq.wyg, wlq.wyh, GlobalContext);
							xbd(wlq.wyf, wlq.wyg, wlq.wyh, GlobalContext);
						}
						wyw = false;
					}
				}
				// A nonzero bound value that differs from wnv is compared with expectedValue,
				// which is what the stored wyf, wyg and wyh encode (xdq for kinds doe, 7, 19 and
				// dog, wvo with wnt otherwise). Only a mismatch rereads the value through bvx and
				// shows it, and wnv is left unchanged.
				if ((wlq.wye&f_IecContext.Visuelemsdatetime.Xcy.xcx)==0)
				{
					if (!(kpa==f_IecContext.Visuelembase.Constants2.NullObject)&wyb)
					{
						currentValue = wqy(GlobalContext);
						if (!(currentValue==0)& !(wnv==currentValue))
						{
							currentValue = wqy(GlobalContext);
							if ((vrf== f_IecContext.Visuelembase.Dhz.doe)|(vrf==(int) 7)|(vrf==(int) 19)|(vrf== f_IecContext.Visuelembase.Dhz.dog))
							{
								expectedValue = f_IecContext.Visuelemsdatetime.xdq(wlq.wyf, wlq.wyg, wlq.wyh, vrf, GlobalContext);
							}
							else
							{
								expectedValue = f_IecContext.Visuelemsdatetime.wvo(wlq.wyf, wnt, GlobalContext);
							}
							if (!(currentValue == expectedValue))
							{
								PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues timeRef = dateTime;
								PELTELOR.ElreVia.ConvertedIECCode.IntWrapper subValue1Ref = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(subValue1);
								PELTELOR.ElreVia.ConvertedIECCode.IntWrapper subValue2Ref = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(subValue2);
								kpa.bvx(timeRef, subValue1Ref, subValue2Ref, GlobalContext);
								subValue1 = subValue1Ref.value;
								subValue2 = subValue2Ref.value;
								wlq.wyf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues) dateTime.__getDeepCopy(GlobalContext);
								wlq.wyg = subValue1&((int) 65535);
								wlq.wyh = subValue2&((int) 65535);
								xaf(wlq.wyf, wlq.wyg, wlq.wyh, GlobalContext);
							}
						}
					}
				}
			}
			if (!(ijs==f_IecContext.Visuelembase.Constants2.NullObject))
			{
				// ilf goes to ijs before alb and is read back as a deep copy afterwards, so later
				// changes to ijs.ek do not reach ilf. A set ue disables the element, and if xak
				// reports true, cqs is called.
				ijs.ek = ilf;
				ijs.alb(GlobalContext);
				ilf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) ijs.ek.__getDeepCopy(GlobalContext);
				IsEnabled = !ilf.ue;
				if (!IsEnabled&xak(GlobalContext))
				{
					cqs(GlobalContext);
				}
			}
			if (wyy&f_IecContext.Visuelembase.Commands.IsRunning)
			{
				if ((wlq.wye&f_IecContext.Visuelemsdatetime.Xcy.xcx)==0)
				{
					// The sample date is fixed, so wxh's text changes between calls only through
					// wwi, the chosen field or the formatting itself. The field is the first
					// recorded index in the order wzb, wyz, wzc, wza.
					sampleTime.Day = ((short) 1);
					sampleTime.Month = ((short) 10);
					sampleTime.DayOfWeek = ((short) 2);
					if (!(wzb==-((int) 1)))
					{
						fieldIndex = wzb;
					}
					else
					{
						if (!(wyz==-((int) 1)))
						{
							fieldIndex = wyz;
						}
						else
						{
							if (!(wzc==-((int) 1)))
							{
								fieldIndex = wzc;
							}
							else
							{
								if (!(wza==-((int) 1)))
								{
									fieldIndex = wza;
								}
							}
						}
					}
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lengthRef = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
					PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString formatResult = wws.wxh(sampleTime, 0, 0, wwi, __ConversionFunctions.INT_TO_SINT(fieldIndex), lengthRef, GlobalContext);
					formatted.__MOVE(formatResult);
					// The first sample text is only recorded before returning early. A later
					// change calls wzv, lays the parts out again through xcr and calls xaf with
					// the stored value before the new text is saved.
					if (!wlq.wyj.Equals(formatted))
					{
						if (wlq.wyj.Equals(""))
						{
							wlq.wyj.__MOVE(formatted);
							return result;
						}
						wzv(GlobalContext);
						xcr(GlobalContext);
						xaf(wlq.wyf, wlq.wyg, wlq.wyh, GlobalContext);
						wlq.wyj.__MOVE(formatted);
					}
				}
			}
			return result;
		}
	}
}
