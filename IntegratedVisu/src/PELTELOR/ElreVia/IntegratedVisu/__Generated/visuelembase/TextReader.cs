namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	
	public class TextReader
	{
		public __IecString text;
		public char[] chars;
		public __IecString delimiter;
		public short delimiterLength;
		public short position;
		public int length;
		
		
		/// <summary>
		/// Constructor with FB instantiation
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public TextReader(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			Reset(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Default initialization
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			this.text = new __IecString();
			this.delimiter = new __IecString();
			this.delimiterLength = 0;
			this.position = 0;
			this.length = 0;
		}
		
		/// <summary>
		/// Creates a copy of this instance. 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			TextReader copy = new TextReader(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		/// <summary>
		/// Copy the values of one instance to another instance. 
		/// </summary>
		/// <param name="obj">Instance which values are copied.</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			TextReader source = ((TextReader)(obj));
			this.text.__MOVE(source.text);
			// chars is copied as a reference, so the copy and the source share one character
			// buffer until either one loads new text.
			this.chars = source.chars;
			this.delimiter.__MOVE(source.delimiter);
			this.delimiterLength = source.delimiterLength;
			this.position = source.position;
			this.length = source.length;
		}
		
		/// <summary>
		/// Aufruf beim Laden der Viss im Editor. Defaultwerte für alle Variablen setzen. 
		/// </summary>
		/// <param name="retainFlag">IN/OUT, TYPE BOOL</param>
		/// <param name="copyFlag">IN/OUT, TYPE BOOL</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
		
		/// <summary>
		/// When an instance disposes, all allocated resources should released. 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void OnCleanup(IGlobalContext GlobalContext)  // Visuelembase_inl
		{		
		} // OnCleanup
		
		/// <summary>
		/// Liefert den CurIndex der String-Parameter zurück 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual short GetPosition(IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			short result = 0;
			short current = 0;
			current = this.position;
			result = current;
			return result;
		} // GetPosition
		
		/// <summary>
		/// Initialisert den ParameterString, argv ist der eigentliche String, delim beinhaltet auch den String nach dem gesucht wird z.B. &quot;,&quot; 
		/// </summary>
		/// <param name="argv">IN/OUT, TYPE T_AnsiString</param>
		/// <param name="delim">IN/OUT, TYPE T_AnsiString</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool Initialize(__IecString argv, __IecString delim, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			argv = argv.__getDeepCopy();
			delim = delim.__getDeepCopy();
			bool result = false;
			// text is overwritten by value and then passed to LoadText, so chars points at this
			// reader's own text field rather than the caller's argument.
			this.text.__MOVE(argv);
			this.LoadText(this.text, delim, GlobalContext);
			return result;	
		} // Initialize
		
		/// <summary>
		/// Getter-Methode des Parameters. curPos liefert die Anfangsposition des ersten gefundenen Strings und pos die Endposition zurück. 
		/// </summary>
		/// <param name="isEnd">IN/OUT, TYPE BOOL</param>
		/// <param name="curPos">IN/OUT, TYPE INT</param>
		/// <param name="pos">IN/OUT, TYPE INT</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual __IecString NextToken(BoolWrapper isEnd, IntWrapper curPos, IntWrapper pos, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__IecString token = new __IecString();
			int index = 0;
			int start = 0;
			bool found = false;
			int end = 0;
			start = this.position;
			curPos.value = start;
			// The outer loop advances position by one per character, so each call consumes exactly
			// one token plus the delimiter that ended it; the next call starts right after that
			// delimiter.
			while ((this.position < this.length))
			{
				index = 0;
				// With an empty delimiter this inner loop never runs, so no token is ever found
				// and the call just walks position to the end of the text.
				while (( ! ( index > this.delimiterLength - 1) ))
				{
					// A token ends either at a character that matches any one delimiter character
					// or at the last character of the text, so a trailing token without a closing
					// delimiter is still returned.
					if ((this.chars[this.position] == this.delimiter.getCharacter(index)) | ((this.position == this.length - 1) ))
					{
						// On the last character the end index stays on that character unless it is
						// itself a delimiter, in which case the token stops one character earlier.
						if ((this.position == this.length - 1) )
						{
							end = this.position;
							if (this.chars[this.position] == this.delimiter.getCharacter(index) )
							{
								// A delimiter that is the only remaining character yields an empty
								// token: found is set but no characters are copied and pos keeps
								// its previous value.
								if (start == this.position)
								{
									found = true;
									break;
								}
								else
								{
									end = end - 1;
								}
							}
						}
						else
						{
							// For a delimiter found before the end, the token runs from start up
							// to the character before the delimiter; for "ab,c" with delimiter ","
							// the first call gives "ab", curPos 0 and pos 1, and leaves position
							// at 3.
							end = this.position - 1;
						}
						// Caps the token at 257 characters (start through start + 256), so a
						// longer run between delimiters is cut rather than copied in full.
						end = System.Math.Min(start + 256, end);
						// The delimiter loop counter is reused here as the copy index; the break
						// below leaves the delimiter loop before index could be misread as a
						// delimiter position.
						index = start;
						while (( ! ( index > end) ))
						{
							token.setCharacter(index - start, this.chars[index]);
							index = index + 1;
						}
						// Writes a terminating zero after the copied characters, at offset end -
						// start + 1.
						token.setCharacter(index - start, '\0');
						pos.value = end;
						found = true;
						break;
					}
					index = index + 1;
				}
				// Incremented even when a token was found, which steps over the delimiter;
				// position is a short, so texts longer than 32767 characters would wrap it.
				this.position = (short)(this.position + 1);
				if (found)
				{
					break;
				}
			}
			// isEnd is only ever set to true here, never reset, so the caller has to clear it
			// before calling again; it turns true once the whole text has been consumed.
			if (this.position == this.length)
			{
				isEnd.value = true;
			}
			return token;
		} // NextToken
		
		/// <summary>
		/// Initialisert den ParameterString, argv ist der eigentliche String, delim beinhaltet auch den String nach dem gesucht wird z.B. &quot;,&quot; 
		/// </summary>
		/// <param name="argv">IN/OUT, TYPE T_AnsiString</param>
		/// <param name="delim">IN/OUT, TYPE T_AnsiString</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void LoadText(__IecString argv, __IecString delim, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			delim = delim.__getDeepCopy();
			// chars refers to the text's character buffer instead of copying it, so a later change
			// to that string object is seen by the next NextToken call.
			this.chars = argv.value;
			this.delimiter.__MOVE(delim);
			// Both lengths come from the same string-length helper and are narrowed from DINT to
			// INT, so they must stay within the short/int ranges used by position and the loops.
			this.delimiterLength =  __ConversionFunctions.DINT_TO_INT(globals.Stringutils.eba(delim.value, GlobalContext));
			// Loading new text always restarts reading at the first character.
			this.position = 0;
			this.length =  __ConversionFunctions.DINT_TO_INT(globals.Stringutils.eba(argv.value, GlobalContext));
		} // LoadText
		
		/// <summary>
		/// Setzen des CurIndex 
		/// </summary>
		/// <param name="newPosition">IN/OUT, TYPE INT</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool SetPosition(short newPosition, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			bool result = false;
			// No bounds check is made; a value outside 0..length makes NextToken either return
			// nothing or index outside chars.
			position = newPosition;
			return result;
		} // SetPosition
	}
}
