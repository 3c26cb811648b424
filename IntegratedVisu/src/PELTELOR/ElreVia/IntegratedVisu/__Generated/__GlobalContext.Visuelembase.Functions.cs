namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using __Predefined;

	/// <summary>
	/// The string, time and checksum functions of the element base library, moved out of
	/// __GlobalContext.Visuelembase.TypeMapping.cs, whose other members wait on the client data.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// The range check of a client's element slot: the index is one of the count slots
			/// (Commands.Counter, the element count that the _3S InitElementCounts sets), so that GetUpdateRects may index
			/// the client's element data with it; otherwise the callers return at once.
			/// </summary>
			public bool IsUpdateRequired(int index, int count, IGlobalContext GlobalContext)
			{
				return index >= 0 && index < count;
			}

			/// <summary>
			/// Uppercase liefert den string in Grossbuchstaben
			/// (the boolean bindings compare a variable's value text with "TRUE" after it)
			/// </summary>
			/// <param name="text">string convert</param>
			/// <returns>converted string</returns>
			public __IecString ToUpperCase(__IecString text, IGlobalContext GlobalContext)
			{
				/* private class platform support begins */
				__IecString upper;
				// Output buffer holds 255 characters. The loop may write up to index 255 and then
				// the terminator at the index it stopped on.
				upper = new __IecString(255);
				short index = 0;
				short character = 0;
				// Stops at the first NUL or after index 255, whichever comes first.
				while (((index <= 255) 
							&& ((( text.getCharacter(index) ) != '\0' )))) {
					character = (short) text.getCharacter(index);
					// Only ASCII 'a' to 'z' are shifted, by 32 to 'A' to 'Z'. All other
					// characters, including accented letters, are copied as they are.
					upper.setCharacter(index, ( ( ( character >= 'a' ) && ( character <= 'z' ) ) ? ( ( short ) ( character - 32 ) ) : character ));
					index++;
				}
				// Explicit terminator so the result ends where the input text ended.
				upper.setCharacter(index, 0);
				return upper;
				/* private class platform support ends */
			}

			/// <summary>
			/// Returns -1 for a null array, so callers can tell a missing buffer apart from an
			/// empty string (length 0).
			/// </summary>
			public int GetStringLength(char[] text, IGlobalContext GlobalContext)
			{
				__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
				int length = 0;
				if ((!(text==__globalcontext.Visuelembase.Constants2.NullObject))) {
					length = __globalcontext.Stringutils.esg(text, GlobalContext);
				}
				else {
					length = -1;
				}
				return length;
			}

			/// <summary>
			/// The characters of a UTF-8 text, counted as the text field counts them (beside Dhk,
			/// GetUtf8SequenceLength): a sequence of four bytes counts as
			/// two characters, as TextFieldElement's walk from a character index to a byte position counts them.
			/// TextFieldElement keeps it as the caret state's Index beside the byte count of GetStringLength.
			/// </summary>
			public int Dhj(char[] text, IGlobalContext GlobalContext)
			{
				int length = GetStringLength(text, GlobalContext);
				int position = 0;
				int count = 0;
				while (position < length)
				{
					short sequence = GetUtf8SequenceLength((short) text[position], GlobalContext);
					count += sequence < 4 ? 1 : 2;
					position += sequence;
				}
				return count;
			}

			/// <summary>
			/// The length of a UTF-8 sequence by its lead byte (the text field
			/// steps through its UTF-8 text by it and counts a four-byte sequence as two characters).
			/// Classifies by lead byte only: below 128 is one byte, below 224 two, below 240 three,
			/// anything else four. Continuation bytes (128 to 191) are not told apart and count as
			/// 2.
			/// </summary>
			public short GetUtf8SequenceLength(short leadByte, IGlobalContext GlobalContext)
			{
				short byteCount = 0;
				if ((leadByte < 128)) {
					byteCount = 1;
				}
				else {
					if ((leadByte < 224)) {
						byteCount = 2;
					}
					else {
						if ((leadByte < 240)) {
							byteCount = 3;
						}
						else {
							byteCount = 4;
						}
					}
				}
				return byteCount;
			}

			public long ComputeCrc(long value, bool flag, IGlobalContext GlobalContext)
			{
				long crc = 0L;
				visuelembase.Crc32State crcState = new visuelembase.Crc32State(GlobalContext);
				// Result is masked to 32 bits, the unsigned range of a CRC-32 value.
				crc = ((crcState.UpdateCrc(value, __ConversionFunctions.BOOL_TO_UDINT(flag), GlobalContext)) & 0x00000000ffffffff);
				return crc;
			}

			/// <summary>
			/// Folds value into the running 32-bit checksum, the CRC-32 step that ComputeCrc takes for a
			/// BOOL; the elements' checksums chain their members through it.
			/// </summary>
			public long VisuFctAddChecksum(long checksum, long value, IGlobalContext GlobalContext)
			{
				visuelembase.Crc32State crcState = new visuelembase.Crc32State(GlobalContext);
				return crcState.UpdateCrc(checksum, value, GlobalContext) & 0x00000000ffffffff;
			}

			/// <summary>
			/// The checksum of the first count points, each point's X and Y folded in turn into a CRC-32 as
			/// VisuFctAddChecksum folds a value (the polygon animation's ArrayElement.ComputeValue, which
			/// VisualElement2 folds into the element's update counter so that moved points repaint it).
			/// </summary>
			public long lae(cmpvisuhandler.VisuPoint[] points, short count, IGlobalContext GlobalContext)
			{
				long checksum = 0L;
				for (int index = 0; index < count; index++)
				{
					checksum = VisuFctAddChecksum(checksum, points[index].X, GlobalContext);
					checksum = VisuFctAddChecksum(checksum, points[index].Y, GlobalContext);
				}
				return checksum;
			}

			/// <summary>
			/// The checksum of a text by which the elements see that it changed (each
			/// generation of the date/time and alarm elements hashes its texts on the same lines, with a length of
			/// the character count times the character size, or a STRING's 81): the text's characters up to its
			/// terminator (the length, counted in bytes, bounds it too), folded one by one into a CRC-32 as
			/// VisuFctAddChecksum folds a value.
			/// </summary>
			public long ComputeChecksum(char[] text, long length, IGlobalContext GlobalContext)
			{
				visuelembase.Crc32State crcState = new visuelembase.Crc32State(GlobalContext);
				long checksum = 0L;
				for (int index = 0; index < length && index < text.Length && text[index] != '\0'; index++)
				{
					checksum = crcState.UpdateCrc(checksum, text[index], GlobalContext) & 0x00000000ffffffff;
				}
				return checksum;
			}

			/// <summary>
			/// Sets the mask bits of a byte flag in place and keeps it within the low eight bits; the
			/// counterpart of ClearWrapperBits. Always returns false.
			/// </summary>
			public bool Visu_FctSetByteFlag(ConvertedIECCode.ShortWrapper value, short mask, IGlobalContext GlobalContext)
			{
				value.value = (short) ((value.value | mask) & 255);
				return false;
			}

			/// <summary>
			/// Clears the mask bits and every bit above the low eight, so the result is always
			/// 0..255. Example: value 499 with mask 1 gives 498, then 242 after masking with 255.
			/// Always returns false. The callers clear a
			/// flag that gwr found set, and Visu_FctSetByteFlag sets it again where the change is undone.
			/// </summary>
			public   bool ClearWrapperBits(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper value, short mask, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
				bool result=default(bool);
				value.value = ((short)(((short)(((short)(value.value & ~mask)) 
							& 255))));
				return result;
			}

			/// <summary>
			/// Each generation of the trace element appends its
			/// tooltip's header, names, " : ", values and line breaks through it, chaining the end it returns.
			/// Copies source into target from start until either array ends, so longer text is cut
			/// off without notice. It then returns the index of the first NUL in target, searched
			/// from 0, not from start. If no NUL is found, it returns the last written index + 1.
			/// maxSize is not used.
			/// </summary>
			public long CopyIntoBuffer(__IecString target, __IecString source, long start, long maxSize, IGlobalContext GlobalContext)
			{
				char[] targetChars = target.value;
				char[] sourceChars = source.value;
				long targetIndex = start;
				long position = 0;
				int sourceIndex = 0;
				long length = 0;
				while (( targetIndex < targetChars.Length ) && (sourceIndex < sourceChars.Length)) {
					targetChars[targetIndex] = sourceChars[sourceIndex];
					targetIndex++; sourceIndex++;}
				char terminator = '\0';
				position = 0;
				bool temp_boolean = false;
				while ((temp_boolean == false) && (position < targetIndex))

				{
					if ((terminator == targetChars[position])) {
						temp_boolean = true;
					}
					else {
						position++;
					}
				}
				length = position;
				return length;
			}

			public long SecondsToMilliseconds(long seconds, IGlobalContext GlobalContext)
			{
				long milliseconds = 0L;
				// Multiplication is unchecked, so values beyond long range wrap.
				milliseconds = seconds * 1000L;
				return milliseconds;
			}

			public long NanosecondsToSeconds(long nanoseconds, IGlobalContext GlobalContext)
			{
				long seconds = 0L;
				// Integer division truncates toward zero. For example, 1999999999 ns gives 1 s and
				// -1 ns gives 0.
				seconds = ((long) (nanoseconds / 1000000000));
				return seconds;
			}

			/// <summary>
			/// Returns true only for an exact match with one of 27 date and time tokens. Partial or
			/// longer tokens, such as "dddddd", do not match.
			/// </summary>
			public bool IsFormatPlaceholder(__IecString token, IGlobalContext GlobalContext)
			{
				__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
				bool isPlaceholder = false;
				short index = 0;
				__IecString[] placeholders = null;
				int slot = 0;
				short lastIndex = 0;
				// The count 27 here, the loop bound and lastIndex 26 must be changed together when
				// tokens are added.
				placeholders = __ArrayCopy.__CREATE_10(new int[] {((int) 27)}, GlobalContext);
				slot = 0;
				while ((slot < 27)) {
					// Each slot holds at most 5 characters, which fits the longest token, "ddddd".
					placeholders[slot] = new __IecString(5);
					slot++;
				}
				placeholders[0].__MOVE(new __IecString(5, "ddddd"));
				placeholders[1].__MOVE(new __IecString(5, "dddd"));
				placeholders[2].__MOVE(new __IecString(5, "ddd"));
				placeholders[3].__MOVE(new __IecString(5, "dd"));
				placeholders[4].__MOVE(new __IecString(5, "d"));
				placeholders[5].__MOVE(new __IecString(5, "jjj"));
				placeholders[6].__MOVE(new __IecString(5, "MMMM"));
				placeholders[7].__MOVE(new __IecString(5, "MMM"));
				placeholders[8].__MOVE(new __IecString(5, "MM"));
				placeholders[9].__MOVE(new __IecString(5, "M"));
				placeholders[10].__MOVE(new __IecString(5, "YYYY"));
				placeholders[11].__MOVE(new __IecString(5, "YY"));
				placeholders[12].__MOVE(new __IecString(5, "Y"));
				placeholders[13].__MOVE(new __IecString(5, "HH"));
				placeholders[14].__MOVE(new __IecString(5, "H"));
				placeholders[15].__MOVE(new __IecString(5, "hh"));
				placeholders[16].__MOVE(new __IecString(5, "h"));
				placeholders[17].__MOVE(new __IecString(5, "ms"));
				placeholders[18].__MOVE(new __IecString(5, "us"));
				placeholders[19].__MOVE(new __IecString(5, "ns"));
				placeholders[20].__MOVE(new __IecString(5, "mm"));
				placeholders[21].__MOVE(new __IecString(5, "m"));
				placeholders[22].__MOVE(new __IecString(5, "ss"));
				placeholders[23].__MOVE(new __IecString(5, "s"));
				placeholders[24].__MOVE(new __IecString(5, "tt"));
				placeholders[25].__MOVE(new __IecString(5, "t"));
				placeholders[26].__MOVE(new __IecString(5, "Z"));
				lastIndex = 26;
				isPlaceholder = false;
				index = 0;
				while ((!((index>lastIndex)))) {
					// Returns on the first entry for which the comparison gives 0. Since only
					// equality matters, the order of the list does not change the result.
					if ((__globalcontext.Stringutils.CompareChars(token.value, placeholders[index - 0].value, GlobalContext) == 0)) {
						isPlaceholder = true;
						return isPlaceholder;
					}
					index++;
				}
				return isPlaceholder;
			}

			/// <summary>
			/// The colour with its red, green and blue bytes each scaled by factor / 128 and held to 0..255, the
			/// alpha byte kept (DateTimeElement4.CalendarDrawing.cs calls AdjustBrightness(colors.SecondaryColor, 80)).
			/// 128 keeps the colour: the 3D
			/// frames take their light edge with factors above it (180, 182, 158) and their dark edge with factors
			/// below (80, 43, 98), the edges that other styles read as ElementControlColorBright and
			/// ElementControlDarkColor.
			/// </summary>
			public long AdjustBrightness(long color, long factor, IGlobalContext GlobalContext)
			{
				long result = color & 0xFF000000L;
				for (int shift = 0; shift <= 16; shift += 8)
				{
					long channel = ((color >> shift) & 255L) * factor / 128;
					result |= Math.Max(0L, Math.Min(255L, channel)) << shift;
				}
				return result & 4294967295L;
			}

			/// <summary>
			/// Splits an ARGB colour into hue (degrees, 0..359), saturation and lightness (0..255 each) and its alpha
			/// byte (CounterSample.Update, the 3D frame's edge colours that TextEditorState takes for its
			/// cursor frame, splits its BaseValue so and rebuilds it with glh at the lightness 128 + L / 2 for the light
			/// edge and L / 3 for the dark one; lightness spans the byte that those two
			/// lines take it as).
			/// </summary>
			public void gko(long color, ShortWrapper hue, ShortWrapper saturation, ShortWrapper lightness, ShortWrapper alpha, IGlobalContext GlobalContext)
			{
				int red = (int) ((color >> 16) & 255L), green = (int) ((color >> 8) & 255L), blue = (int) (color & 255L);
				int max = Math.Max(red, Math.Max(green, blue)), min = Math.Min(red, Math.Min(green, blue));
				int delta = max - min;
				double h = 0.0;
				if (delta > 0)
				{
					if (max == red) h = 60.0 * (((green - blue) / (double) delta + 6.0) % 6.0);
					else if (max == green) h = 60.0 * ((blue - red) / (double) delta + 2.0);
					else h = 60.0 * ((red - green) / (double) delta + 4.0);
				}
				int sum = max + min;
				double s = delta == 0 ? 0.0 : delta / (double) (sum <= 255 ? sum : 510 - sum);
				hue.value = (short) (Math.Round(h) % 360);
				saturation.value = (short) Math.Round(s * 255.0);
				lightness.value = (short) Math.Round(sum / 2.0);
				alpha.value = (short) ((color >> 24) & 255L);
			}

			/// <summary>
			/// The ARGB colour of a hue, saturation and lightness in gko's ranges and an alpha byte (the
			/// light and dark edge colours of CounterSample.Update).
			/// </summary>
			public long glh(short hue, short saturation, short lightness, short alpha, IGlobalContext GlobalContext)
			{
				double l = Math.Max(0, Math.Min(255, (int) lightness)) / 255.0, s = Math.Max(0, Math.Min(255, (int) saturation)) / 255.0;
				double c = (1.0 - Math.Abs(2.0 * l - 1.0)) * s;
				double hp = (((hue % 360) + 360) % 360) / 60.0;
				double x = c * (1.0 - Math.Abs(hp % 2.0 - 1.0));
				double r = 0, g = 0, b = 0;
				if (hp < 1) { r = c; g = x; }
				else if (hp < 2) { r = x; g = c; }
				else if (hp < 3) { g = c; b = x; }
				else if (hp < 4) { g = x; b = c; }
				else if (hp < 5) { r = x; b = c; }
				else { r = c; b = x; }
				double m = l - c / 2.0;
				long result = ((long) (alpha & 255)) << 24;
				result |= ((long) Math.Round((r + m) * 255.0)) << 16;
				result |= ((long) Math.Round((g + m) * 255.0)) << 8;
				result |= (long) Math.Round((b + m) * 255.0);
				return result & 4294967295L;
			}
		}
	}
}
