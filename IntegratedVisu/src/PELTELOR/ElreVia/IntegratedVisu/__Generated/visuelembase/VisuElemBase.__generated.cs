/*
 * Connects visual elements to online variables and pulls a percent-prefixed format token out of a
 * character array. Every class here follows one lifecycle: the constructor calls Prepare, which
 * calls __init to reset the fields. __getDeepCopy builds a fresh instance and fills it through
 * __MOVE. OnlineVariableElement2 registers its variable lazily in EnsureVariable, using the
 * VariableName and OwningElement set earlier through SetValueGeneric or AttachElement, and reads
 * or writes only while the variable reports IsGood. OnlineStringVariable registers eagerly in
 * BindVariable and releases the variable in Reset, while ElementList3 hands its element array to a
 * render target.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using System;
	using System.Windows.Forms;
	using System.Diagnostics;
	using PELTELOR.ElreVia;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	
	using f = PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;
	
	/// <summary>
	/// Base for variable wrappers: the base methods return neutral values (false, 0, null), and
	/// OnlineVariableElement2 overrides them with the online behaviour.
	/// </summary>
	public class VariableBase2 {
		public long VarType;
		public long VarSize;
		            /// <summary>
		            /// Prepare is virtual, so when a derived object is built this call already runs
		            /// the derived override and resets the derived fields too; derived constructors
		            /// then call Prepare a second time.
		            /// </summary>
		            public	VariableBase2(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
            	   Prepare(false, false, GlobalContext); 
			}        
		            public virtual void __init(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
				VarType = 0L;
				VarSize = 0L;
			}
		
		/// <summary>
		/// The copy shares any reference-typed fields with the source, because __MOVE assigns
		/// references rather than cloning them.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			f __GLOBAL = (f)GlobalContext;
			VariableBase2 _tmp = new VariableBase2(GlobalContext); 
			_tmp.__MOVE(this, GlobalContext); 
			return _tmp;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			VariableBase2 tObj = (VariableBase2)obj;
			this.VarType = tObj.VarType;
			this.VarSize = tObj.VarSize;
		}
		
		            /// <summary>
		            /// Returns false whatever the flags are; its only effect is the __init reset.
		            /// </summary>
		            public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            	__init(GlobalContext);

				bool result = default;

				return result;

            }
		
		            public virtual void Cleanup(IGlobalContext GlobalContext) {

			}
		
		            public virtual void SetValue(object value, IGlobalContext GlobalContext) {
            	DialogEntry fDataExchange = new DialogEntry(GlobalContext); 
			}
		
		            /// <summary>
		            /// Goes through the virtual SetValue, so on an OnlineVariableElement2 this
		            /// becomes a guarded write to the online variable; it returns false in every
		            /// case.
		            /// </summary>
		            public virtual bool AssignValue(object value, ClientData2 clientData, short mode, IGlobalContext GlobalContext) {

				bool result = default;

				SetValue(value, GlobalContext);

				return result;

            }
		
		            public virtual long GetChecksum(IGlobalContext GlobalContext) {

				long result = default;

				return result;

            }
		
		            public virtual object GetValue(IGlobalContext GlobalContext) {

				object result = default;

				return result;

            }
		
		            public virtual bool AttachElement(IVisualElementIEC element, IGlobalContext GlobalContext) {

				bool result = default;

				return result;

            }
		
	}
	
	/// <summary>
	/// Holds text and a character array; Reset and BindVariable are hooks that OnlineStringVariable
	/// fills in.
	/// </summary>
	public class StringVariableBase {
		public __Predefined.__IecString Text;
		public char[] Chars;
		            public	StringVariableBase(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
            	   Prepare(false, false, GlobalContext); 
			}        
		            public virtual void __init(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
				Text = new __Predefined.__IecString();
			}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			f __GLOBAL = (f)GlobalContext;
			StringVariableBase _tmp = new StringVariableBase(GlobalContext); 
			_tmp.__MOVE(this, GlobalContext); 
			return _tmp;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			StringVariableBase tObj = (StringVariableBase)obj;
			this.Text.__MOVE(tObj.Text);
			// The array reference is shared, so a copy and its source see the same characters.
			this.Chars = tObj.Chars;
		}
		
		            public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            	__init(GlobalContext);

				bool result = default;

				return result;

            }
		
		            public virtual void Cleanup(IGlobalContext GlobalContext) {

			}
		
		            /// <summary>
		            /// Restores Text from the shared f.EmptyText; Chars is left untouched here, and
		            /// only the OnlineStringVariable override clears it.
		            /// </summary>
		            public virtual void Reset(IGlobalContext GlobalContext) {

				Text.__MOVE(f.EmptyText);
			}
		
		            public virtual void BindVariable(IVisualElementIEC element, string variableName, IGlobalContext GlobalContext) {

			}
		
	}
	
	public class OnlineVariableElement2 : VariableBase2, PELTELOR.ElreVia.ConvertedIECCode.IVariableResetter, PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider {
		public IVisuOnlineVariable OnlineVariable;
		public string VariableName;
		public IVisualElementIEC OwningElement;
		            public	OnlineVariableElement2(IGlobalContext GlobalContext) : base(GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
            	   Prepare(false, false, GlobalContext); 
			}        
		            public override void __init(IGlobalContext GlobalContext) {
				base.__init(GlobalContext);f __GLOBAL = (f)GlobalContext;
				OnlineVariable = null;
				VariableName = "";
				OwningElement = null;
			}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			f __GLOBAL = (f)GlobalContext;
			OnlineVariableElement2 _tmp = new OnlineVariableElement2(GlobalContext); 
			_tmp.__MOVE(this, GlobalContext); 
			return _tmp;
		}
		
		public override void __MOVE(object obj, IGlobalContext GlobalContext) {
			OnlineVariableElement2 tObj = (OnlineVariableElement2)obj;
			this.VarType = tObj.VarType;
			this.VarSize = tObj.VarSize;
			this.OnlineVariable = tObj.OnlineVariable;
			this.VariableName = tObj.VariableName;
			this.OwningElement = tObj.OwningElement;
		}
		
		/// <summary>
		/// Keys are matched after ToLowerInvariant, so "PVar" and "pvar" both set VariableName, and
		/// unknown keys do nothing. A failed cast or conversion, or a null key, is caught and
		/// printed to the console, and the field keeps its old value. For example, ("dwVarSize",
		/// "16") stores 16 through Convert.ToInt64.
		/// </summary>
		public void SetValueGeneric(string key, object value) {
			try {
			string lowerKey = key.ToLowerInvariant();
			if(lowerKey.Equals("pvar")) { 
				this.VariableName = (string)value; 
			} else if(lowerKey.Equals("_owningelement")) { 
				this.OwningElement = (IVisualElementIEC)value; 
			} else if(lowerKey.Equals("dwvartype")) { 
				this.VarType = System.Convert.ToInt64(value); 
			} else if(lowerKey.Equals("dwvarsize")) { 
				this.VarSize = System.Convert.ToInt64(value); 
			}
			} catch(System.Exception e) {
				System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				System.Console.WriteLine(e.StackTrace);
			}
		}		
		        public override bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            	__init(GlobalContext);

				bool result = default;

				return result;

            }
		
		        public override void Cleanup(IGlobalContext GlobalContext) {

			}
		
		            /// <summary>
		            /// Releases the registered variable and clears the field, so the next
		            /// EnsureVariable registers it again with the current OwningElement and
		            /// VariableName.
		            /// </summary>
		            public virtual void ResetVariables(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
				if (this.OnlineVariable != __GLOBAL.Visuelembase.Constants2.NullObject) {
					this.OnlineVariable.Release(GlobalContext);
					this.OnlineVariable = null;
				}
			}
		
		            /// <summary>
		            /// The write is dropped with no error when no variable could be obtained or
		            /// when IsGood is false.
		            /// </summary>
		            public override void SetValue(object value, IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
				this.EnsureVariable(GlobalContext);
				if (this.OnlineVariable != __GLOBAL.Visuelembase.Constants2.NullObject) {
					if (this.OnlineVariable.IsGood(GlobalContext)) {
						this.OnlineVariable.WriteValue(value, GlobalContext);
					}
				}
			}
		
		            /// <summary>
		            /// Registers on demand; gives null when the field still matches the NullObject
		            /// sentinel after the attempt.
		            /// </summary>
		            public virtual IVisuOnlineVariable GetOnlineVariable(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;

				IVisuOnlineVariable result = default;

				this.EnsureVariable(GlobalContext);
				if (this.OnlineVariable != __GLOBAL.Visuelembase.Constants2.NullObject) {
					result = this.OnlineVariable;
				} else {
					result = null;
				}

				return result;

            }
		
		        public override long GetChecksum(IGlobalContext GlobalContext) {

				long result = default;

				this.EnsureVariable(GlobalContext);
				// Keeps only the low 32 bits, so a checksum of -1 comes back as 4294967295.
				result = this.OnlineVariable.GetChecksum(GlobalContext) & 0xFFFFFFFFL;

				return result;

            }
		
		        /// <summary>
		        /// Gives null both when there is no variable and when IsGood is false, so a caller
		        /// can't tell those two cases apart.
		        /// </summary>
		        public override object GetValue(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;

				object result = default;

				this.EnsureVariable(GlobalContext);
				result = null;
				if (this.OnlineVariable != __GLOBAL.Visuelembase.Constants2.NullObject) {
					if (this.OnlineVariable.IsGood(GlobalContext)) {
						result = this.OnlineVariable.GetValue(GlobalContext);
					}
				}

				return result;

            }
		
		            /// <summary>
		            /// Registration happens only while the field still matches the NullObject
		            /// sentinel. OwningElement and VariableName must be set before the first read
		            /// or write, and changing them afterwards has no effect until ResetVariables
		            /// runs. Each new registration is followed by Resume.
		            /// </summary>
		            public virtual void EnsureVariable(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
				if (this.OnlineVariable == __GLOBAL.Visuelembase.Constants2.NullObject) {
					this.OnlineVariable = __GLOBAL.Visuelembase.EventHub.OnlineManager.RegisterVariable(OwningElement, VariableName, GlobalContext);
					this.OnlineVariable.Resume(GlobalContext);
				}
			}
		
		        /// <summary>
		        /// Only stores the element; a variable that is already registered keeps the element
		        /// it was registered with. Returns false.
		        /// </summary>
		        public override bool AttachElement(IVisualElementIEC element, IGlobalContext GlobalContext) {

				bool result = default;

				this.OwningElement = element;

				return result;

            }
		
		
	}
	
	/// <summary>
	/// Stores the variable name as characters and keeps a string form of the online variable in
	/// Text.
	/// </summary>
	public class OnlineStringVariable : StringVariableBase {
		public IVisuOnlineVariable OnlineVariable;
		            public	OnlineStringVariable(IGlobalContext GlobalContext) : base(GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
            	   Prepare(false, false, GlobalContext); 
			}        
		            public override void __init(IGlobalContext GlobalContext) {
				base.__init(GlobalContext);f __GLOBAL = (f)GlobalContext;
				OnlineVariable = null;
			}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			f __GLOBAL = (f)GlobalContext;
			OnlineStringVariable _tmp = new OnlineStringVariable(GlobalContext); 
			_tmp.__MOVE(this, GlobalContext); 
			return _tmp;
		}
		
		public override void __MOVE(object obj, IGlobalContext GlobalContext) {
			OnlineStringVariable tObj = (OnlineStringVariable)obj;
			this.Text.__MOVE(tObj.Text);
			this.Chars = tObj.Chars;
			this.OnlineVariable = tObj.OnlineVariable;
		}
		
		        public override bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            	__init(GlobalContext);

				bool result = default;

				return result;

            }
		
		        /// <summary>
		        /// Releases the variable only if one was bound, then always clears the field, Chars
		        /// and Text, so calling Reset twice is harmless.
		        /// </summary>
		        public override void Reset(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
				if (OnlineVariable != __GLOBAL.Visuelembase.Constants2.NullObject) {
					OnlineVariable.Release(GlobalContext);
				}
				OnlineVariable = null;
				Chars = null;
				Text.__MOVE(f.EmptyText);
			}
		
		            public override void Cleanup(IGlobalContext GlobalContext) {

			}
		
		        /// <summary>
		        /// Chars holds the characters of the variable name, not of its value. Text is taken
		        /// once from Visu_FctAnyToStringConverted at bind time, and nothing in this class
		        /// refreshes it afterwards.
		        /// </summary>
		        public override void BindVariable(IVisualElementIEC element, string variableName, IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;

				OnlineVariable = __GLOBAL.Visuelembase.EventHub.OnlineManager.RegisterVariable(element, variableName, GlobalContext);
				OnlineVariable.Resume(GlobalContext);
				Chars = __Predefined.__IecString.__toCharArray(variableName);
				Text.__MOVE(__GLOBAL.Visuelembase.Visu_FctAnyToStringConverted(OnlineVariable, GlobalContext));
			}
		
		
	}
	
	/// <summary>
	/// Reads a character array byte by byte for ReadToken.
	/// </summary>
	public class StringCursor {
		public char[] Source;
		public int Length;
		/// <summary>
		/// Stands in for any character above 255; CharAt returns it masked to a byte.
		/// </summary>
		public short DefaultChar;
		public short FirstIndex;
		/// <summary>
		/// HexKind and OctalKind are the codes ReadToken writes into its numberKind argument.
		/// </summary>
		public short HexKind;
		public short OctalKind;
		            public	StringCursor(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
            	   Prepare(false, false, GlobalContext); 
			}        
		            public virtual void __init(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
				Length = 0;
				DefaultChar = 255;
				FirstIndex = 0;
				HexKind = 1;
				OctalKind = 2;
			}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			f __GLOBAL = (f)GlobalContext;
			StringCursor _tmp = new StringCursor(GlobalContext); 
			_tmp.__MOVE(this, GlobalContext); 
			return _tmp;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			StringCursor tObj = (StringCursor)obj;
			this.Source = tObj.Source;
			this.Length = tObj.Length;
			this.DefaultChar = tObj.DefaultChar;
			this.FirstIndex = tObj.FirstIndex;
			this.HexKind = tObj.HexKind;
			this.OctalKind = tObj.OctalKind;
		}
		
		            public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            	__init(GlobalContext);

				bool result = default;

				return result;

            }
		
		            /// <summary>
		            /// Length comes from GetStringLength. When source matches the NullObject
		            /// sentinel, Length keeps its previous value.
		            /// </summary>
		            public virtual void Initialize(char[] source, IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
				this.Source = source;
				if (this.Source != __GLOBAL.Visuelembase.Constants2.NullObject) {
					this.Length = __GLOBAL.Visuelembase.GetStringLength(this.Source, GlobalContext);
				}
			}
		
		            /// <summary>
		            /// Gives 0 when there is no source or the index is above Length, and ReadToken
		            /// treats that 0 as the end of the text. A character above 255 gives
		            /// DefaultChar &amp; 0xFF, so 8364 becomes 255, while 65 stays 65 after
		            /// WORD_TO_BYTE.
		            /// </summary>
		            public virtual short CharAt(short index, IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;

				short result = default;

				if (this.Source == __GLOBAL.Visuelembase.Constants2.NullObject) {
					return result;
				}
				if (index > this.Length) {
					return result;
				}
				if (this.Source[(int)index] > 255) {
					result = (short)(DefaultChar & 0xFF);
				} else {
					result = (short)(__Predefined.__ConversionFunctions.WORD_TO_BYTE(this.Source[(int)index]) & 0xFF);
				}

				return result;

            }
		
		            /// <summary>
		            /// Scans from index 0 until CharAt gives 0. Characters before the first single
		            /// percent are skipped, and a doubled percent skips both characters. After a
		            /// single percent, result starts as f.PercentSign and each following character
		            /// is appended. The scan stops once a character from aConv has been appended.
		            /// For example, if the CharCodes match the letters their names suggest,
		            /// "a%%b%5.2fz" gives PercentSign + "5.2f". A percent at the very end gives an
		            /// empty result, and a token that ends without a conversion letter comes back
		            /// partial.
		            /// </summary>
		            public virtual __Predefined.__IecString ReadToken(ShortWrapper numberKind, IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;

				__Predefined.__IecString result = new __Predefined.__IecString();

				short w = 0;
				short ch = 0;
				bool fSign = false;
				bool fZ = false;
				// A one-character string, overwritten for each character before it is concatenated
				// onto result.
				__Predefined.__IecString sTmp = new __Predefined.__IecString(1);
				// The 14 characters that end a token, at indices 0 to 13, which matches the swTmp
				// bound below.
				short[] aConv = __Predefined.__ArrayCopy.__CREATE_1(new int[] {14}, GlobalContext);
				aConv[0] = __GLOBAL.Visuelembase.CharCodes.CharLowerD;
				aConv[1] = __GLOBAL.Visuelembase.CharCodes.CharLowerE;
				aConv[2] = __GLOBAL.Visuelembase.CharCodes.CharLowerF;
				aConv[3] = __GLOBAL.Visuelembase.CharCodes.CharLowerG;
				aConv[4] = __GLOBAL.Visuelembase.CharCodes.CharLowerI;
				aConv[5] = __GLOBAL.Visuelembase.CharCodes.CharLowerO;
				aConv[6] = __GLOBAL.Visuelembase.CharCodes.CharLowerP;
				aConv[7] = __GLOBAL.Visuelembase.CharCodes.CharLowerS;
				aConv[8] = __GLOBAL.Visuelembase.CharCodes.CharLowerU;
				aConv[9] = __GLOBAL.Visuelembase.CharCodes.CharLowerX;
				aConv[10] = __GLOBAL.Visuelembase.CharCodes.CharUpperE;
				aConv[11] = __GLOBAL.Visuelembase.CharCodes.CharUpperG;
				aConv[12] = __GLOBAL.Visuelembase.CharCodes.CharUpperS;
				aConv[13] = __GLOBAL.Visuelembase.CharCodes.CharUpperX;
				short swTmp = 0;

				if (this.Source == __GLOBAL.Visuelembase.Constants2.NullObject) {
					return result;
				}
				ch = (short)(CharAt((short)(w), GlobalContext) & 0xFF);
				while (ch != 0) {
					if (!fSign) {
						if (ch == __GLOBAL.Visuelembase.CharCodes.CharPercent) {
							// Looks ahead one character: a terminator here ends the scan with an
							// empty result.
							ch = (short)(CharAt((short)(w + 1), GlobalContext) & 0xFF);
							if (ch == 0) {
								return result;
							}
							if (ch == __GLOBAL.Visuelembase.CharCodes.CharPercent) {
								// Moves past the second percent of the pair; the increment at the
								// bottom of the loop then moves past the first.
								w = (short)(w + 1);
							} else {
								fSign = true;
								result.__MOVE(f.PercentSign);
							}
						}
					} else {
						swTmp = 0;
						while (!(swTmp > 13)) {
							if (ch == aConv[swTmp]) {
								fZ = true;
								// numberKind changes only for the octal or hex letters; the other
								// ending characters leave the caller's value as it was.
								if (ch == __GLOBAL.Visuelembase.CharCodes.CharLowerO) {
									numberKind.value = OctalKind;
								} else if ((ch == __GLOBAL.Visuelembase.CharCodes.CharLowerX) | (ch == __GLOBAL.Visuelembase.CharCodes.CharUpperX)) {
									numberKind.value = HexKind;
								}
								break;
							}
							swTmp++;
						}
						sTmp.setCharacter(0, ch);
						result.__MOVE(__Predefined.__IecString.__CONCAT(result, sTmp));
						if (fZ) {
							break;
						}
					}
					w = (short)(w + 1);
					ch = (short)(CharAt((short)(w), GlobalContext) & 0xFF);
				}

				return result;

            }
		
		            public virtual void Cleanup(IGlobalContext GlobalContext) {

			}
		
	}
	
	/// <summary>
	/// An array of online variable elements plus a count, handed on as a pair.
	/// </summary>
	public class ElementList3 {
		public OnlineVariableElement2[] Elements;
		/// <summary>
		/// Kept separately from Elements.Length and passed along unchanged, so the receiver relies
		/// on the count given here.
		/// </summary>
		public short ElementCount;
		            public	ElementList3(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
            	   Prepare(false, false, GlobalContext); 
			}        
		            public virtual void __init(IGlobalContext GlobalContext) {
				f __GLOBAL = (f)GlobalContext;
				Elements = null;
				ElementCount = 0;
			}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			f __GLOBAL = (f)GlobalContext;
			ElementList3 _tmp = new ElementList3(GlobalContext); 
			_tmp.__MOVE(this, GlobalContext); 
			return _tmp;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			ElementList3 tObj = (ElementList3)obj;
			// The copy shares the same element array, so changes to the elements show through both
			// lists.
			this.Elements = tObj.Elements; 
			this.ElementCount = tObj.ElementCount;
		}
		
		            public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            	__init(GlobalContext);

				bool result = default;

				return result;

            }
		
		            public virtual void Cleanup(IGlobalContext GlobalContext) {

			}
		
		            /// <summary>
		            /// Passes its arguments together with Elements and ElementCount on to
		            /// renderTarget.amb, and returns false in every case.
		            /// </summary>
		            public virtual bool Dispatch(long firstValue, long secondValue, __Predefined.__IecString text, VariableBase2 variable, RenderTarget renderTarget, IGlobalContext GlobalContext) {

				bool result = default;

				renderTarget.amb(firstValue, secondValue, text, Elements, ElementCount, variable, GlobalContext);

				return result;

            }
		
	}
}
