/*
 * Defines two display elements, StatusControl and PushButton, each configured from a Hashtable
 * whose keys are boxed long numbers. The constructor resets every field through Activate and
 * __init. CreateAnimationInstances then creates the optional objects that some keys write into,
 * and SetValuesGeneric copies each key it knows into its field, skipping bad values one at a time,
 * so the two methods must be called in that order with the same table. __getDeepCopy builds a
 * fresh instance and fills it with __MOVE. GetCurrentFrame returns the Animation binding, and
 * GetBaseFlags reduces ComputeFlags over Config to 32 bits.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	using System;
	using System.Collections;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
	
	
		/// <summary>
		/// Status display element. Its fields are filled from keyed tables where each key maps to
		/// one field, and absent keys leave the defaults in place.
		/// </summary>
		public class StatusControl:StyledSwitchElement, IVisualElementIECGenericAccess
		{
			/// <summary>
			/// Holds the bound variable; it stays null until CreateAnimationInstances sees key
			/// 743958181 or 652264245, and GetCurrentFrame returns it as is, so callers can receive
			/// null.
			/// </summary>
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Animation;
			/// <summary>
			/// Collects the three texts, the flag and the four numbers that SetValuesGeneric
			/// writes, and it is the element data GetBaseFlags passes to ComputeFlags.
			/// </summary>
			public ElementProperties Config;
			/// <summary>
			/// Starts at 0 and is changed only by SetErrorState; __init does not touch it, so
			/// Activate keeps the stored code.
			/// </summary>
			protected long errorState = 0;
			/// <summary>
			/// __MOVE does not copy this field, so a deep copy starts again with "???" whatever
			/// text the source held.
			/// </summary>
			protected string errorText = "???"; 	// Errortext
	
			public StatusControl(IGlobalContext GlobalContext):base(GlobalContext)
			{
				// The cast throws InvalidCastException unless the context is a __GlobalContext, so
				// this element can only be built with that concrete context.
				__GlobalContext __f_GlobalContext = (__GlobalContext)GlobalContext;
				// The constructor runs Activate, which runs __init, so every field already has its
				// default before the caller fills it from the keyed tables.
				Activate(false, false, GlobalContext);
			}
			
			
			/// <summary>
			/// Runs the base reset first and then clears this class's own fields; Config is
			/// replaced by a new object, so values written earlier are dropped rather than cleared
			/// in place.
			/// </summary>
			public override void __init(IGlobalContext GlobalContext)
			{
				base.__init(GlobalContext);
				__GlobalContext __f_GlobalContext = (__GlobalContext)GlobalContext;
				Animation = null;
				Config = new ElementProperties(GlobalContext);
			}
	
			public override object __getDeepCopy(IGlobalContext GlobalContext)
			{
				__GlobalContext __f_GlobalContext = (__GlobalContext)GlobalContext;
				StatusControl copy = new StatusControl(GlobalContext);
				
				// The copy is built with fresh defaults by its constructor and then overwritten
				// field by field. Nested structures are deep-copied, while Data, Owner,
				// Visualisation, childElement and Animation stay shared with the source.
				copy.__MOVE(this, GlobalContext);
				return copy;
			}	
			
			
			
			/// <summary>
			/// obj must be a StatusControl or a subclass or the cast throws InvalidCastException,
			/// and a null obj fails at the first field read with NullReferenceException.
			/// </summary>
			public override void __MOVE(object obj, IGlobalContext GlobalContext)
			{
				StatusControl src = (StatusControl)obj;	
				
	
				//  Movement of value attributes 
				this.Data = src.Data;
				this.Visualisation = src.Visualisation;
				this.Owner = src.Owner;
				// Each nested structure is rebuilt from the source's own deep copy; if any source
				// member is null, the call throws part way and the fields already assigned stay
				// overwritten.
				this.Toggle = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)src.Toggle.__getDeepCopy(GlobalContext);
				this.StaticStateSet = src.StaticStateSet;
				this.IsEnabled = src.IsEnabled;
				this.LineWidth = src.LineWidth;
				this.LastIndex = src.LastIndex;
				this.Position = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)src.Position.__getDeepCopy(GlobalContext);
				this.Bounds = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)src.Bounds.__getDeepCopy(GlobalContext);
				// These four texts are moved into the objects this element already owns, so any
				// outside reference to them sees the new content, unlike Toggle or Position, which
				// are replaced by new objects.
				ActiveText.__MOVE(src.ActiveText);
				TextWhenTrue.__MOVE(src.TextWhenTrue);
				TextWhenFalse.__MOVE(src.TextWhenFalse);
				AltText.__MOVE(src.AltText);
				OffsetX = src.OffsetX;
				OffsetY = src.OffsetY;
				this.ViewState = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)src.ViewState.__getDeepCopy(GlobalContext);
				this.TooltipElementRef = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)src.TooltipElementRef.__getDeepCopy(GlobalContext);
				this.frame = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)src.frame.__getDeepCopy(GlobalContext);
				this.IsLatched = src.IsLatched;
				this.NeedsSetup = src.NeedsSetup;
				this.inputElement = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.ToggleInputElement)src.inputElement.__getDeepCopy(GlobalContext);
				this.caption = src.caption;
				this.tooltipInfo = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)src.tooltipInfo.__getDeepCopy(GlobalContext);
				this.childElement = src.childElement;
				// StyleName is moved in place while styleSource gets a new object, so only the
				// styleSource instance changes identity after a copy.
				this.StyleName.__MOVE(src.StyleName);
				this.styleSource = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.SpecialControlText)src.styleSource.__getDeepCopy(GlobalContext);
				// Animation is shared by reference, not copied, so a later SetValuesGeneric on
				// either element writes the same binding and sets its back reference to that
				// element.
				this.Animation = src.Animation;
				// Config is deep copied, so a later SetValuesGeneric on the copy changes only the
				// copy's texts and numbers, not the source's.
				this.Config = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ElementProperties)src.Config.__getDeepCopy(GlobalContext);
			}
			
	
	
			/// <summary>
			/// Keys are compared with Equals on boxed values, so a table must store them as long; a
			/// boxed int 296037572 does not match the long 296037572 and is ignored. Keys are
			/// checked in a fixed order and absent keys leave their fields as they are.
			/// </summary>
			public virtual void SetValuesGeneric(Hashtable values) {
				object id = null;
				object val = null;
				// Each key has its own try block, so one bad entry does not stop the rest. The
				// outer catch only sees failures outside those blocks, such as a null table, and
				// then logs the id and value it reached.
				try { 
					
					// id is stored in the shared local before each lookup so the outer catch can
					// print the last key it reached.
					id = 743958181L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// Animation is null after __init and is only created by
							// CreateAnimationInstances, so that must run first; otherwise this
							// line throws, the inner catch swallows it, and the binding text is
							// silently lost.
							this.Animation.VariableName = (String)((String)(val));
							// The binding is pointed back at this element only after the text
							// assignment succeeds, so a non-string value leaves the back reference
							// unset.
							this.Animation.Element = this;
						}
						catch {}
					}
					id = 296037572L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// A value that is not a string fails the cast, the inner catch
							// swallows the InvalidCastException and primaryText keeps its previous
							// object.
							this.Config.primaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((String)((String)(val)));
						}
						catch {}
					}
					id = 427565733L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							this.Config.secondaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((String)((String)(val)));
						}
						catch {}
					}
					id = 3148411668L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							this.Config.tertiaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((String)((String)(val)));
						}
						catch {}
					}
					id = 1357176423L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// Only a real boxed bool is applied; a string such as "true" is
							// ignored without an error.
							if (val is bool) {
								this.Config.isFlagged = (bool)((bool)(val));
							}
						}
						catch {}
					}
					id = 318782457L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// Convert.ToInt64 returns 0 for a null value, so a key present with
							// null sets longValue to 0; a double is rounded to the nearest even
							// integer, so 2.5 stores 2 and 3.5 stores 4.
							long value_as_int;
							// A string that parses is stored; a string that does not parse is
							// skipped without an error, keeping the old value. Non-strings go
							// through Convert, which throws on overflow, and the inner catch then
							// keeps the old value too.
							if(val is string && long.TryParse((string)val, out value_as_int))
								this.Config.longValue = value_as_int;
							else if(!(val is string))
								this.Config.longValue = (long)(Convert.ToInt64(val)); 
						}
						catch {}
					}
					id = 977183128L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							// Values outside the short range, such as "40000" or 40000, are
							// rejected and not wrapped: TryParse fails or Convert.ToInt16 throws,
							// and the field is unchanged.
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Config.index = value_as_int;
							else if(!(val is string))
								this.Config.index = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 1485826586L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							// The string branch accepts a leading sign and surrounding spaces, so
							// " -12 " stores -12, while hexadecimal text such as "0x0C" fails to
							// parse and is skipped.
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Config.offset = value_as_int;
							else if(!(val is string))
								this.Config.offset = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 658287759L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// A boxed bool is not a string, so it goes through Convert.ToInt16,
							// and true stores 1, false stores 0.
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Config.length = value_as_int;
							else if(!(val is string))
								this.Config.length = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 4062784938L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// This key sets styleSource.Text here, while in PushButton the same
							// key sets identity.Text; since __MOVE gives each element its own
							// styleSource, the write stays on this element.
							this.styleSource.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((String)((String)(val)));
						}
						catch {}
					}
					id = 3438453433L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// This key and the two tooltip keys after it convert the text with
							// __toCharArray and not into a new __IecString; a non-string value
							// again leaves the field unchanged.
							this.caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((String)((String)(val)));
						}
						catch {}
					}
					id = 390574330L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							this.tooltipInfo.Caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((String)((String)(val)));
						}
						catch {}
					}
					id = 571893170L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							this.tooltipInfo.Hint = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((String)((String)(val)));
						}
						catch {}
					}
					id = 2880254039L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							if (val is bool) {
								// childElement exists only if CreateAnimationInstances saw one of
								// the five child keys; __MOVE shares it by reference, so on a deep
								// copy these four flags also change the source element's
								// DualElement.
								this.childElement.Source.IsEnabled = (bool)((bool)(val));
							}
						}
						catch {}
					}
					id = 2496894244L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							if (val is bool) {
								this.childElement.Source.IsFocused = (bool)((bool)(val));
							}
						}
						catch {}
					}
					id = 2032199554L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							if (val is bool) {
								// Like the other flags, only a boxed bool is written, so values
								// such as 1 or "false" leave IsVisible unchanged.
								this.childElement.Source.IsVisible = (bool)((bool)(val));
							}
						}
						catch {}
					}
					id = 684573748L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							if (val is bool) {
								this.childElement.Source.IsLocked = (bool)((bool)(val));
							}
						}
						catch {}
					}
					id = 1992176533L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							int value_as_int;
							// ChangeMask uses the int range, so the text "3000000000" fails
							// TryParse and is skipped, and a long 3000000000 makes Convert.ToInt32
							// throw OverflowException, which the inner catch swallows.
							if(val is string && int.TryParse((string)val, out value_as_int))
								this.childElement.ChangeMask = value_as_int;
							else if(!(val is string))
								this.childElement.ChangeMask = (int)(Convert.ToInt32(val)); 
						}
						catch {}
					}
					id = 550940142L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							// ViewState is deep copied by __MOVE, so X and Y written here never
							// reach the element it was copied from.
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.ViewState.X = value_as_int;
							else if(!(val is string))
								this.ViewState.X = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 1473355128L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.ViewState.Y = value_as_int;
							else if(!(val is string))
								this.ViewState.Y = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 1649127785L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							// Each coordinate has its own key, so a table with only 1649127785
							// moves X and leaves Y and the three extra values as they were.
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Position.X = value_as_int;
							else if(!(val is string))
								this.Position.X = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 357335551L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Position.Y = value_as_int;
							else if(!(val is string))
								this.Position.Y = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 2422045748L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Position.Extra1 = value_as_int;
							else if(!(val is string))
								this.Position.Extra1 = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 2134141914L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Position.Extra2 = value_as_int;
							else if(!(val is string))
								this.Position.Extra2 = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 3719097617L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Position.Extra3 = value_as_int;
							else if(!(val is string))
								this.Position.Extra3 = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
				}
				catch(Exception e) {
					// With a null table the first ContainsKey throws, so the output reads "Invalid
					// assignment: id = 743958181, value = " with an empty value, since
					// concatenating null adds nothing.
					System.Console.WriteLine("Invalid assignment: id = " +id+", value = "+val);
					System.Console.WriteLine(e.StackTrace);
				}
			}
			/// <summary>
			/// Creates new objects only for keys present in the table and reads none of their
			/// values; calling it again replaces Animation and childElement, which discards what
			/// SetValuesGeneric wrote into the old instances.
			/// </summary>
			public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext) {
				object id = null; 
				try { 	
					// All keys share one try block here, so the first exception stops the
					// remaining keys, and the catch prints only the stack trace, not this id.
					id = 743958181L;
					if (values.ContainsKey(id))
					{
						// Either key 743958181 or 652264245 creates the binding; if both are
						// present the second one replaces the first, so only one instance
						// survives.
						Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
					}
					id = 652264245L;
					if (values.ContainsKey(id))
					{
						Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
					}
					id = 2880254039L;
					if (values.ContainsKey(id))
					{
						// All five child keys share one DualElement slot, so each matching key
						// replaces the previous instance, and only the last one created remains.
						// SetValuesGeneric then writes to that survivor.
						childElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
					id = 2496894244L;
					if (values.ContainsKey(id))
					{
						childElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
					id = 2032199554L;
					if (values.ContainsKey(id))
					{
						childElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
					id = 684573748L;
					if (values.ContainsKey(id))
					{
						childElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
					id = 1992176533L;
					if (values.ContainsKey(id))
					{
						childElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
				}
				catch(Exception e) {
					System.Console.WriteLine(e.StackTrace);
				}
			}
			/// <summary>
			/// There are no multiple-usage instances, so this method does nothing.
			/// </summary>
			public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext) {
				object id = null; 
				try { 	
				}
				catch(Exception e) {
					System.Console.WriteLine(e.StackTrace);
				}
			}
			
			
			/// <summary>
			/// The stored code is kept for the element's error reporting; nothing is checked or
			/// done on it here.
			/// </summary>
			public void SetErrorState( long dwError )
			{
				errorState = dwError;
			}
			/// <summary>
			/// The text is stored as given, including null, and replaces the "???" default.
			/// </summary>
			public void SetErrorText( string stError )
			{
				errorText = stError;
			}
	
	
			
			public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
			{
				// Activate does no more than reset to the defaults from __init, so calling it
				// again discards Animation, Config and any values set from the tables.
				__init(GlobalContext);
				// initRetains and inCopyCode are ignored and the result is always false.
				bool ReturnValue = false;
				return ReturnValue;
			}
			
			/// <summary>
			/// Does nothing, so fields keep their values after deactivation.
			/// </summary>
			public override void Deactivate(IGlobalContext GlobalContext)
			{
			}
			
			
			/// <summary>
			/// Returns the same Animation object the element holds, not a copy, so changes made
			/// through the returned binding affect this element.
			/// </summary>
			public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding GetCurrentFrame(IGlobalContext GlobalContext)
			{
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding ReturnValue = null;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding binding = null;
				binding = this.Animation;
				ReturnValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding)binding;
				return ReturnValue;
			}
			
			/// <summary>
			/// Returns false in every case; no field is read.
			/// </summary>
			public virtual bool GetFlag(IGlobalContext GlobalContext)
			{
				bool ReturnValue = false;
				bool flag = false;
				flag = false;
				ReturnValue = (bool)flag;
				return ReturnValue;
			}
	
			public override bool Cancel(bool inCopyCode, IGlobalContext GlobalContext)
			{
				// Always false and inCopyCode is ignored.
				bool ReturnValue = false;
				return ReturnValue;
			}
			/// <summary>
			/// Always 0 for this element, while PushButton returns its Level field.
			/// </summary>
			public override short GetLevel(IGlobalContext GlobalContext)
			{
				short ReturnValue = 0;
				short level = 0;
				level = 0;
				ReturnValue = (short) level;
				return ReturnValue;
			}
			public override long GetBaseFlags(IGlobalContext GlobalContext)
			{
				long ReturnValue = 0L;
				long flags = 0L;
				// Config is read at call time, so values written by SetValuesGeneric take effect
				// on the next call without any other step.
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ElementProperties properties = this.Config;
				long computed = ComputeFlags(properties, GlobalContext);
				// Masks to the low 32 bits, so the result is always in 0..4294967295. For example,
				// a computed value of -1 becomes 4294967295.
				flags = computed & 4294967295L;
				// The second mask repeats the first on a value already within 0..4294967295, so
				// the result is the same; for example 4294967295 stays 4294967295.
				ReturnValue = (long)flags & 4294967295L;
				return ReturnValue;
			}
		}
	
	
		/// <summary>
		/// Push button element. It adds a level, a default toggle state and an input source to the
		/// shared element fields, and it builds the On, Off and Pushed style names.
		/// </summary>
		public class PushButton:VisualElementBase, IVisualElementIECGenericAccess
		{
			/// <summary>
			/// Same life cycle as in StatusControl: null after __init and created only by
			/// CreateAnimationInstances for key 743958181 or 652264245.
			/// </summary>
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Animation;
			public ElementProperties Config;
			/// <summary>
			/// Written from key 1931512087 with the short parsing rules, copied by value in __MOVE
			/// and returned by GetLevel.
			/// </summary>
			public short Level;
			/// <summary>
			/// Written only from a boxed bool under key 300685745 and read by GetDefaultToggle as
			/// the starting toggle state.
			/// </summary>
			public bool IsActive;
			/// <summary>
			/// __MOVE copies this reference, so a button and its deep copy share one input object.
			/// </summary>
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputSource;
			protected long errorState = 0;
			/// <summary>
			/// Like errorState, this field is neither reset by __init nor copied by __MOVE.
			/// </summary>
			protected string errorText = "???"; 	// Errortext
	
			public PushButton(IGlobalContext GlobalContext):base(GlobalContext)
			{
				__GlobalContext __f_GlobalContext = (__GlobalContext)GlobalContext;
				// VisualElementBase's constructor already calls Activate, which dispatches to this
				// class's override, so __init runs twice in all; the second run replaces the
				// Config and other objects the first run created.
				Activate(false, false, GlobalContext);
			}
			
			
			public override void __init(IGlobalContext GlobalContext)
			{
				// base.__init runs VisualElementBase.__init, which creates styleName and identity
				// before this class sets its own fields.
				base.__init(GlobalContext);
				__GlobalContext __f_GlobalContext = (__GlobalContext)GlobalContext;
				Animation = null;
				Config = new ElementProperties(GlobalContext);
				Level = (short)0;
				IsActive = false;
				// Every new button starts bound to the shared input from the global context, so
				// GetInputElement never returns null unless a table entry assigns null.
				InputSource = __f_GlobalContext.Visuinputs.ToggleInputDefinition.ToggleElement;
			}
	
			public override object __getDeepCopy(IGlobalContext GlobalContext)
			{
				__GlobalContext __f_GlobalContext = (__GlobalContext)GlobalContext;
				PushButton copy = new PushButton(GlobalContext);
				
				// The copy's constructor has already set InputSource to the shared default input,
				// and __MOVE then replaces it with the source's reference.
				copy.__MOVE(this, GlobalContext);
				return copy;
			}	
			
			
			
			public override void __MOVE(object obj, IGlobalContext GlobalContext)
			{
				// obj must be a PushButton or a subclass; any other type throws
				// InvalidCastException before any field is changed.
				PushButton src = (PushButton)obj;	
				
	
				//  Movement of value attributes 
				this.Data = src.Data;
				this.Visualisation = src.Visualisation;
				this.Owner = src.Owner;
				this.Toggle = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)src.Toggle.__getDeepCopy(GlobalContext);
				this.StaticStateSet = src.StaticStateSet;
				this.IsEnabled = src.IsEnabled;
				this.LineWidth = src.LineWidth;
				this.LastIndex = src.LastIndex;
				this.Position = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)src.Position.__getDeepCopy(GlobalContext);
				this.Bounds = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)src.Bounds.__getDeepCopy(GlobalContext);
				ActiveText.__MOVE(src.ActiveText);
				TextWhenTrue.__MOVE(src.TextWhenTrue);
				TextWhenFalse.__MOVE(src.TextWhenFalse);
				AltText.__MOVE(src.AltText);
				OffsetX = src.OffsetX;
				OffsetY = src.OffsetY;
				this.ViewState = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)src.ViewState.__getDeepCopy(GlobalContext);
				this.TooltipElement = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)src.TooltipElement.__getDeepCopy(GlobalContext);
				this.ElementInfo2 = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)src.ElementInfo2.__getDeepCopy(GlobalContext);
				this.ToggleState = src.ToggleState;
				this.ClientDataIndex = src.ClientDataIndex;
				this.IsPendingLayout = src.IsPendingLayout;
				this.InputList = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.ToggleInputElement)src.InputList.__getDeepCopy(GlobalContext);
				this.TooltipText = src.TooltipText;
				this.SourceElement = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)src.SourceElement.__getDeepCopy(GlobalContext);
				this.DisplayStyle = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementReferenceHolder)src.DisplayStyle.__getDeepCopy(GlobalContext);
				this.ChildElement = src.ChildElement;
				this.styleName.__MOVE(src.styleName);
				this.identity = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.SpecialControlText)src.identity.__getDeepCopy(GlobalContext);
				// Animation is shared, so the copy and the source hold one binding, and writing
				// key 743958181 through either element changes both.
				this.Animation = src.Animation;
				// Config is the one nested field of this class that is deep copied; Level and
				// IsActive are plain values and InputSource stays shared.
				this.Config = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ElementProperties)src.Config.__getDeepCopy(GlobalContext);
				this.Level = src.Level;
				this.IsActive = src.IsActive;
				this.InputSource = src.InputSource;
			}
			
	
	
			/// <summary>
			/// Uses most of StatusControl's keys, but the style and tooltip keys write identity,
			/// TooltipText and SourceElement here, and it adds Level, IsActive, InputSource and the
			/// DisplayStyle reference.
			/// </summary>
			public virtual void SetValuesGeneric(Hashtable values) {
				object id = null;
				object val = null;
				try { 
					
					id = 743958181L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// As in StatusControl, this needs the Animation made by
							// CreateAnimationInstances; a null Animation throws, and the inner
							// catch hides it.
							this.Animation.VariableName = (String)((String)(val));
							this.Animation.Element = this;
						}
						catch {}
					}
					id = 296037572L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							this.Config.primaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((String)((String)(val)));
						}
						catch {}
					}
					id = 427565733L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							this.Config.secondaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((String)((String)(val)));
						}
						catch {}
					}
					id = 3148411668L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							this.Config.tertiaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((String)((String)(val)));
						}
						catch {}
					}
					id = 1357176423L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							if (val is bool) {
								this.Config.isFlagged = (bool)((bool)(val));
							}
						}
						catch {}
					}
					id = 318782457L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							long value_as_int;
							if(val is string && long.TryParse((string)val, out value_as_int))
								this.Config.longValue = value_as_int;
							else if(!(val is string))
								this.Config.longValue = (long)(Convert.ToInt64(val)); 
						}
						catch {}
					}
					id = 977183128L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Config.index = value_as_int;
							else if(!(val is string))
								this.Config.index = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 1485826586L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Config.offset = value_as_int;
							else if(!(val is string))
								this.Config.offset = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 658287759L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Config.length = value_as_int;
							else if(!(val is string))
								this.Config.length = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 1931512087L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							// Only values within the short range are stored; " 7 " stores 7, while
							// "70000" is skipped by TryParse.
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Level = value_as_int;
							else if(!(val is string))
								this.Level = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 300685745L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// A string such as "True" is not a boxed bool, so it is ignored and
							// IsActive keeps its value.
							if (val is bool) {
								this.IsActive = (bool)((bool)(val));
							}
						}
						catch {}
					}
					id = 2831247615L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// A value that is not a VisuFbInputBase throws here, the inner catch
							// swallows it, and InputSource keeps its previous value, which is the
							// default from __init unless already changed.
							this.InputSource = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)val;
						}
						catch {}
					}
					id = 4062784938L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// identity.Text feeds CreateEmptyText, so the On, Off and Pushed style
							// names follow this key only when UpdateOnOffLabels runs after it.
							this.identity.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((String)((String)(val)));
						}
						catch {}
					}
					id = 3438453433L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// The key that sets caption in StatusControl sets TooltipText here,
							// converted through __toCharArray.
							this.TooltipText = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((String)((String)(val)));
						}
						catch {}
					}
					id = 390574330L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							this.SourceElement.Caption = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((String)((String)(val)));
						}
						catch {}
					}
					id = 571893170L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							this.SourceElement.Hint = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((String)((String)(val)));
						}
						catch {}
					}
					id = 3796103138L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							// DisplayStyle.Reference must have been created by
							// CreateAnimationInstances for this key; a value such as "-5" then
							// stores -5.
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.DisplayStyle.Reference.CurrentValue = value_as_int;
							else if(!(val is string))
								this.DisplayStyle.Reference.CurrentValue = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 2880254039L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							if (val is bool) {
								// ChildElement is shared by reference in __MOVE, so on a copied
								// button these flags also change the source's DualElement.
								this.ChildElement.Source.IsEnabled = (bool)((bool)(val));
							}
						}
						catch {}
					}
					id = 2496894244L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							if (val is bool) {
								this.ChildElement.Source.IsFocused = (bool)((bool)(val));
							}
						}
						catch {}
					}
					id = 2032199554L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							if (val is bool) {
								this.ChildElement.Source.IsVisible = (bool)((bool)(val));
							}
						}
						catch {}
					}
					id = 684573748L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							if (val is bool) {
								this.ChildElement.Source.IsLocked = (bool)((bool)(val));
							}
						}
						catch {}
					}
					id = 1992176533L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							int value_as_int;
							// Same int rules as in StatusControl: text outside the int range is
							// skipped and an out-of-range number throws inside the inner try.
							if(val is string && int.TryParse((string)val, out value_as_int))
								this.ChildElement.ChangeMask = value_as_int;
							else if(!(val is string))
								this.ChildElement.ChangeMask = (int)(Convert.ToInt32(val)); 
						}
						catch {}
					}
					id = 550940142L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.ViewState.X = value_as_int;
							else if(!(val is string))
								this.ViewState.X = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 1473355128L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.ViewState.Y = value_as_int;
							else if(!(val is string))
								this.ViewState.Y = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 1649127785L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Position.X = value_as_int;
							else if(!(val is string))
								this.Position.X = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 357335551L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Position.Y = value_as_int;
							else if(!(val is string))
								this.Position.Y = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 2422045748L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Position.Extra1 = value_as_int;
							else if(!(val is string))
								this.Position.Extra1 = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 2134141914L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Position.Extra2 = value_as_int;
							else if(!(val is string))
								this.Position.Extra2 = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					id = 3719097617L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							short value_as_int;
							if(val is string && short.TryParse((string)val, out value_as_int))
								this.Position.Extra3 = value_as_int;
							else if(!(val is string))
								this.Position.Extra3 = (short)(Convert.ToInt16(val)); 
						}
						catch {}
					}
					// This key is above the 32-bit range used by the other keys; when present it
					// is applied last and overrides any InputSource set under key 2831247615
					// earlier in this method.
					id = 9223372036854775793L;
					if (values.ContainsKey(id))
					{
						try { 
							val = values[id];
							// A null value passes this cast, so this key and key 2831247615 are
							// the ways InputSource can become null.
							this.InputSource = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)val;
						}
						catch {}
					}
				}
				catch(Exception e) {
					// Reached only for failures outside the per-key blocks, such as a null table;
					// val still holds the last value read, if any.
					System.Console.WriteLine("Invalid assignment: id = " +id+", value = "+val);
					System.Console.WriteLine(e.StackTrace);
				}
			}
			/// <summary>
			/// Creates Animation, DisplayStyle.Reference and ChildElement for the keys present;
			/// DisplayStyle must already exist, or the assignment throws and the single catch skips
			/// every key after it.
			/// </summary>
			public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext) {
				object id = null; 
				try { 	
					id = 743958181L;
					if (values.ContainsKey(id))
					{
						Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
					}
					id = 652264245L;
					if (values.ContainsKey(id))
					{
						Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
					}
					id = 3796103138L;
					if (values.ContainsKey(id))
					{
						// This creates the reference that key 3796103138 writes in
						// SetValuesGeneric; without it that assignment fails, and the failure is
						// swallowed.
						DisplayStyle.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShortPairState(GlobalContext);
					}
					id = 2880254039L;
					if (values.ContainsKey(id))
					{
						ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
					id = 2496894244L;
					if (values.ContainsKey(id))
					{
						ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
					id = 2032199554L;
					if (values.ContainsKey(id))
					{
						ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
					id = 684573748L;
					if (values.ContainsKey(id))
					{
						ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
					id = 1992176533L;
					if (values.ContainsKey(id))
					{
						ChildElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
				}
				catch(Exception e) {
					System.Console.WriteLine(e.StackTrace);
				}
			}
			/// <summary>
			/// No keys are handled, so the table is not read and nothing changes.
			/// </summary>
			public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext) {
				object id = null; 
				try { 	
				}
				catch(Exception e) {
					System.Console.WriteLine(e.StackTrace);
				}
			}
			
			
			public void SetErrorState( long dwError )
			{
				// Stores the code only; nothing shown in this class reads it back.
				errorState = dwError;
			}
			public void SetErrorText( string stError )
			{
				errorText = stError;
			}
	
	
			
			public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
			{
				// Called from both constructors during construction; initRetains and inCopyCode
				// are ignored and the result is always false.
				__init(GlobalContext);
				bool ReturnValue = false;
				return ReturnValue;
			}
			
			public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding GetCurrentFrame(IGlobalContext GlobalContext)
			{
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding ReturnValue = null;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding binding = null;
				// Returns null when neither animation key was in the table given to
				// CreateAnimationInstances.
				binding = this.Animation;
				ReturnValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding)binding;
				return ReturnValue;
			}
			
			public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase GetInputElement(IGlobalContext GlobalContext)
			{
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase ReturnValue = null;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase input = null;
				// Returns the shared input object itself, normally the one from the global context
				// set in __init.
				input = this.InputSource;
				ReturnValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)input;
				return ReturnValue;
			}
			
			/// <summary>
			/// Rebuilds the style names from identity.Text; with an identifier of "Lamp",
			/// TextWhenTrue becomes "__VisualizationStyle.Lamp-On" and TextWhenFalse becomes
			/// "__VisualizationStyle.Lamp-Off". It always returns false.
			/// </summary>
			public override bool UpdateOnOffLabels(IGlobalContext GlobalContext)
			{
				__GlobalContext __f_GlobalContext = (__GlobalContext)GlobalContext;
				bool ReturnValue = false;
				// Holds a copy of FalseText so its plain string can be passed as the fallback to
				// the style lookup.
				PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString defaultText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
				PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString setting = null;
				// Style names are the empty text plus a fixed suffix, so TextWhenTrue ends in
				// "-On" and TextWhenFalse ends in "-Off"; both are rewritten on every call,
				// replacing any values copied in by __MOVE.
				this.TextWhenTrue.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-On"));
				this.TextWhenFalse.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-Off"));
				defaultText.__MOVE(__GlobalContext.FalseText);
				// Looks up a setting by key, passing FalseText as the fallback, so a missing entry
				// reads as false and the pushed style is skipped.
				setting = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(__f_GlobalContext.Visuelembase.Commands.Style.GetString(__f_GlobalContext.Visuelemsspecialcontrols.SwitchImageSettings.PowerSwitchUsePushedImage.GetString(), defaultText.GetString(), (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, GlobalContext));
				// The pushed style name is only built when the looked-up setting equals "TRUE"
				// exactly; any other text, including the default taken from FalseText when the key
				// is absent, leaves AltText unchanged from before this call.
				if (setting.Equals("TRUE")) {
					// With the "Lamp" identifier, AltText becomes
					// "__VisualizationStyle.Lamp-Pushed"; CreateEmptyText is called again here, so
					// it reads identity.Text as it is at this moment.
					this.AltText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-Pushed"));
				}
				return ReturnValue;
			}
			
			public override bool GetDefaultToggle(IGlobalContext GlobalContext)
			{
				bool ReturnValue = false;
				bool flag = false;
				// The starting toggle state comes from IsActive, which is false unless table key
				// 300685745 supplies a bool.
				flag = (bool)this.IsActive;
				ReturnValue = (bool)flag;
				return ReturnValue;
			}
			
			
			/// <summary>
			/// Does nothing; Level, IsActive and InputSource keep their values.
			/// </summary>
			public override void Deactivate(IGlobalContext GlobalContext)
			{
			}
			public override short GetLevel(IGlobalContext GlobalContext)
			{
				short ReturnValue = 0;
				short level = 0;
				// Returns the level from key 1931512087, or 0 by default.
				level = (short)this.Level;
				ReturnValue = (short) level;
				return ReturnValue;
			}
			public override bool Cancel(bool inCopyCode, IGlobalContext GlobalContext)
			{
				// Always false and inCopyCode is ignored.
				bool ReturnValue = false;
				return ReturnValue;
			}
			public override long GetBaseFlags(IGlobalContext GlobalContext)
			{
				long ReturnValue = 0L;
				long flags = 0L;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols.ElementProperties properties = this.Config;
				// ComputeFlags receives this button's own Config, so two buttons share no flag
				// data unless their Config objects were written alike.
				long computed = ComputeFlags(properties, GlobalContext);
				// For example, a computed value of 0x100000001 keeps only its low 32 bits and
				// becomes 1.
				flags = computed & 4294967295L;
				ReturnValue = (long)flags & 4294967295L;
				return ReturnValue;
			}
		}
	
	
	
}
