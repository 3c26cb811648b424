/*
 * Turns an IEC text document into a list of styled print chunks and hands them, with a set of
 * syntax styles and a line range, to a SynPrint object that paints the pages. The constructor does
 * all the work up front. It scans the full text line by line and maps each scanner token type to a
 * style id. CreateSynPrintChunks splits each token into whitespace and non-whitespace runs. The
 * constructor then works out which lines to print from an optional position and length. PrintPage
 * only forwards to the prepared SynPrint, and does nothing when no range could be resolved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.Core.Printing;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.IECTextEditor
{
	/// <summary>
	/// Provides a strategy for printing documents with arbitrary content (like IEC text). Rather than
	/// sub-classing <see cref="IPrintPainter" />, and therefore deriving the semantics of how to print,
	/// the intelligence is factored out to anybody willing to provide his services.
	/// </summary>
	internal class TextPrintPainter: IPrintPainter
	{
		/// <summary>
		/// Holds the prepared chunks, styles and line range; it stays null when the requested start
		/// line cannot be found in the document, and PrintPage checks for that.
		/// </summary>
		SynPrint _synPrint;

        /// <summary>
        /// Passing -1 for nPosition or 0 for nLength prints every line. Otherwise nPosition is a
        /// packed line id and in-line offset that, with nLength, selects the lines covering that
        /// character span. The whole text is tokenized even when only a range is printed, since
        /// every chunk carries its line index and SynPrint is given the range separately.
        /// </summary>
        public TextPrintPainter(ITextDocument textDocument, long nPosition, int nLength)
        {
            // Define syntax styles for code printing
            Controls.Controls.Properties props = new Controls.Controls.Properties();
            // The style table is keyed by the marker ids that the chunks below carry, so each id
            // the switch can produce needs an entry here for its chunks to get colors and a font
            // style.
            props.Font = OptionsHelper.Font;
            // Each style takes its foreground, background and font style from the ThemeHelper
            // defaults for that token kind.
            props.SyntaxStyles[AbstractTokenMarker.BOOLEAN] = new SyntaxStyle(props, ThemeHelper.DefaultBooleanForegroundColor, ThemeHelper.DefaultBooleanBackgroundColor, ThemeHelper.DefaultBooleanFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.DATE] = new SyntaxStyle(props, ThemeHelper.DefaultDateForegroundColor, ThemeHelper.DefaultDateBackgroundColor, ThemeHelper.DefaultDateFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.DATE_AND_TIME] = new SyntaxStyle(props, ThemeHelper.DefaultDateAndTimeForegroundColor, ThemeHelper.DefaultDateAndTimeBackgroundColor, ThemeHelper.DefaultDateAndTimeFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.DURATION] = new SyntaxStyle(props, ThemeHelper.DefaultDurationForegroundColor, ThemeHelper.DefaultDurationBackgroundColor, ThemeHelper.DefaultDurationFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.TIME_OF_DAY] = new SyntaxStyle(props, ThemeHelper.DefaultTimeOfDayForegroundColor, ThemeHelper.DefaultTimeOfDayBackgroundColor, ThemeHelper.DefaultTimeOfDayFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.DOUBLE_BYTE_STRING] = new SyntaxStyle(props, ThemeHelper.DefaultDoubleByteStringForegroundColor, ThemeHelper.DefaultDoubleByteStringBackgroundColor, ThemeHelper.DefaultDoubleByteStringFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.SINGLE_BYTE_STRING] = new SyntaxStyle(props, ThemeHelper.DefaultSingleByteStringForegroundColor, ThemeHelper.DefaultSingleByteStringBackgroundColor, ThemeHelper.DefaultSingleByteStringFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.INTEGER] = new SyntaxStyle(props, ThemeHelper.DefaultIntegerForegroundColor, ThemeHelper.DefaultIntegerBackgroundColor, ThemeHelper.DefaultIntegerFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.REAL] = new SyntaxStyle(props, ThemeHelper.DefaultRealForegroundColor, ThemeHelper.DefaultRealBackgroundColor, ThemeHelper.DefaultRealFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.COMMENT] = new SyntaxStyle(props, ThemeHelper.DefaultCommentForegroundColor, ThemeHelper.DefaultCommentBackgroundColor, ThemeHelper.DefaultCommentFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.DOC_COMMENT] = new SyntaxStyle(props, ThemeHelper.DefaultDocCommentForegroundColor, ThemeHelper.DefaultDocCommentBackgroundColor, ThemeHelper.DefaultDocCommentFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.PRAGMA] = new SyntaxStyle(props, ThemeHelper.DefaultPragmaForegroundColor, ThemeHelper.DefaultPragmaBackgroundColor, ThemeHelper.DefaultPragmaFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.REGION_PRAGMA] = new SyntaxStyle(props, ThemeHelper.DefaultRegionPragmaForegroundColor, ThemeHelper.DefaultRegionPragmaBackgroundColor, ThemeHelper.DefaultRegionPragmaFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.DIRECT_VARIABLE] = new SyntaxStyle(props, ThemeHelper.DefaultDirectVariableForegroundColor, ThemeHelper.DefaultDirectVariableBackgroundColor, ThemeHelper.DefaultDirectVariableFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.IDENTIFIER] = new SyntaxStyle(props, ThemeHelper.DefaultIdentifierForegroundColor, ThemeHelper.DefaultIdentifierBackgroundColor, ThemeHelper.DefaultIdentifierFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.OPERATOR] = new SyntaxStyle(props, ThemeHelper.DefaultOperatorForegroundColor, ThemeHelper.DefaultOperatorBackgroundColor, ThemeHelper.DefaultOperatorFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.KEYWORD] = new SyntaxStyle(props, ThemeHelper.DefaultKeywordForegroundColor, ThemeHelper.DefaultKeywordBackgroundColor, ThemeHelper.DefaultKeywordFontStyle);
            props.SyntaxStyles[AbstractTokenMarker.ERROR] = new SyntaxStyle(props, ThemeHelper.DefaultErrorForegroundColor, ThemeHelper.DefaultErrorBackgroundColor, ThemeHelper.DefaultErrorFontStyle);

            // StringReader drops each line ending, so after a line's tokens a "\r\n" chunk with
            // the whitespace id is appended and nLine advances. nLine is the line index stored in
            // every chunk of that line.
            List<SynPrintChunk> lstSynPrintChunks = new List<SynPrintChunk>();
            IScanner scanner = (APEnvironment.LanguageModelMgr as ILanguageModelManager21).CreateScanner(textDocument.Text, true, true, true, true);
            Debug.Assert(scanner != null);
            StringReader srReader = new StringReader(textDocument.Text);
            ILineScanner lineScanner = APEnvironment.CreateLineScanner();
            Debug.Assert(lineScanner != null);
            ILineScannerContext lineScannerContext = null;
            string stLine = null;
            int nLine = 0;
            while ((stLine = srReader.ReadLine()) != null)
            {
                ILineScannerToken[] lineScannerTokens;
                // Each call gets the context returned for the previous line, starting from null,
                // so lines must be scanned in document order.
                lineScannerContext = lineScanner.ScanLine(scanner, stLine, lineScannerContext, true, out lineScannerTokens);
                Debug.Assert(lineScannerTokens != null);
                foreach (ILineScannerToken lineScannerToken in lineScannerTokens)
                {
                    // Each token's text is cut from the current line by its line offset and
                    // length, then split into chunks tagged with the style id chosen by its type.
                    // Several token types share one style; for example, TIME and LTIME both print
                    // as durations.
                    switch (lineScannerToken.Type)
                    {
                        case TokenType.BOOLEAN:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.BOOLEAN, nLine));
                            break;
                        case TokenType.COMMENT:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.COMMENT, nLine));
                            break;
                        case TokenType.DOCUMENT_COMMENT:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.DOC_COMMENT, nLine));
                            break;
                        case TokenType.PRAGMA:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.PRAGMA, nLine));
                            break;
                        case TokenType.DATE:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.DATE, nLine));
                            break;
                        case TokenType.DATE_AND_TIME:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.DATE_AND_TIME, nLine));
                            break;
                        case TokenType.DIRECT_VARIABLE:
                        case TokenType.ANALYZED_DIRECT_VARIABLE:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.DIRECT_VARIABLE, nLine));
                            break;
                        case TokenType.DOUBLE_BYTE_STRING:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.DOUBLE_BYTE_STRING, nLine));
                            break;
                        case TokenType.TIME:
                        case TokenType.LTIME:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.DURATION, nLine));
                            break;
                        case TokenType.IDENTIFIER:
                        // IDENTIFIER and every token type without its own case fall through to the
                        // identifier style.
                        default:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.IDENTIFIER, nLine));
                            break;
                        case TokenType.INTEGER:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.INTEGER, nLine));
                            break;
                        case TokenType.OPERATOR:
                            // An operator whose text begins with a letter gets the keyword style,
                            // and any other operator, such as a symbol, gets the operator style;
                            // no other case yields KEYWORD.
                            if (Char.IsLetter(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), 0))
                            {
                                lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.KEYWORD, nLine));
                            }
                            else
                            {
                                lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.OPERATOR, nLine));
                            }
                            break;
                        case TokenType.REAL:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.REAL, nLine));
                            break;
                        case TokenType.SINGLE_BYTE_STRING:
                        case TokenType.SINGLE_BYTE_STRING_WITH_TYPE_PREFIX:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.SINGLE_BYTE_STRING, nLine));
                            break;
                        case TokenType.TIME_OF_DAY:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.TIME_OF_DAY, nLine));
                            break;
                        case TokenType.NEWLINE:
                        case TokenType.WHITESPACE:
                            // Newlines and whitespace are tagged with Token.WHITESPACE rather than
                            // an AbstractTokenMarker id, the same id as the appended line breaks.
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), Token.WHITESPACE, nLine));
                            break;
                        case TokenType.UNKNOWN:
                            lstSynPrintChunks.AddRange(CreateSynPrintChunks(stLine.Substring(lineScannerToken.LineOffset, lineScannerToken.Length), AbstractTokenMarker.ERROR, nLine));
                            break;

                    }
                } // foreach (ILineScannerToken lineScannerToken in lineScannerTokens)

                // add new line
                lstSynPrintChunks.AddRange(CreateSynPrintChunks("\r\n", Token.WHITESPACE, nLine));

                // next line
                nLine++;
            } // while ((stLine = srReader.ReadLine()) != null)

            int nFirstLineToPrint = nLine, nLastLineToPrint = 0;
            // A range is used only when a position is given and the length is non-zero.
            if ((nPosition != -1) && (nLength != 0))
            {
                Int64 nFirstLineIdToPrint;
                Int16 nOffsetInFirstLine;
                // The position packs a line id, not a line index, plus an offset inside that line;
                // the id is then looked up in the document to get the line's current index.
                PositionHelper.SplitPosition(nPosition, out nFirstLineIdToPrint, out nOffsetInFirstLine);

                // find first line to print
                nFirstLineToPrint = textDocument.FindLineById(nFirstLineIdToPrint);
                // An unknown line id leaves _synPrint null, so printing yields nothing rather than
                // throwing.
                if (nFirstLineToPrint < 0)
                {
                    _synPrint = null;
                    return;
                }

                // find last line to print
                int nOffsetToLastCharToPrint = textDocument.GetLineStartOffset(nFirstLineToPrint) + nOffsetInFirstLine + nLength - 1;
                // The last printed character lies nLength - 1 past the start. For example, a line
                // starting at offset 100 with in-line offset 4 and length 10 ends at offset 113,
                // and the line holding offset 113 becomes the last line.
                int nLastCharToPrint = textDocument.FindLineByOffset(nOffsetToLastCharToPrint);
                // Clamping keeps the last line inside the document even when the span runs past
                // its end.
                nLastLineToPrint = Math.Min(nLastCharToPrint, textDocument.LineCount - 1);
                // Min and Max keep the range ascending in case the computed last line comes before
                // the first.
                _synPrint = new SynPrint(lstSynPrintChunks.ToArray(), props, Math.Min(nFirstLineToPrint, nLastLineToPrint), Math.Max(nFirstLineToPrint, nLastLineToPrint));
            }
            else
            {
                // Without a range, all lines from 0 to LineCount - 1 are printed.
                _synPrint = new SynPrint(lstSynPrintChunks.ToArray(), props, 0, textDocument.LineCount - 1);
            }
        }

		/// <summary>
		/// Splits text into alternating runs of whitespace and non-whitespace, all tagged with the
		/// same style id and line. For "a  b" it yields "a", "  " and "b", and empty text yields
		/// nothing. As an iterator it runs only when enumerated, which AddRange does at once.
		/// </summary>
		static IEnumerable<SynPrintChunk> CreateSynPrintChunks(string text, byte id, int line)
		{
			if (text.Length > 0)
			{
				// The kind of the first character sets the kind of the first run.
				bool inWhitespace = Char.IsWhiteSpace(text[0]);
				int start = 0;

				for (int pos = 1; pos < text.Length; pos++)
				{
					// A chunk ends wherever the whitespace kind flips. The run up to, but not
					// including, pos is emitted, and a new run starts at pos.
					if ((Char.IsWhiteSpace(text[pos]) && !inWhitespace) ||
						(!Char.IsWhiteSpace(text[pos]) && inWhitespace))
					{
						yield return new SynPrintChunk(text.Substring(start, pos - start), id, line);
						start = pos;
						inWhitespace = !inWhitespace;
					}
				}

				// Emits the final run, which the loop never closes. start only takes values below
				// the text length, so this runs for any non-empty text.
				if (start < text.Length)
				{
					yield return new SynPrintChunk(text.Substring(start), id, line);
				}
			}
		}


		#region IPrintPainter Impl
		/// <summary>
		/// Forwards to SynPrint, which paints onto g within pageRect and reports the height it
		/// used.
		/// </summary>
		public bool PrintPage(Graphics g, Rectangle pageRect, out int nConsumedHeight)
		{
			if (_synPrint != null)
			{
				return _synPrint.PrintPage(g, pageRect, out nConsumedHeight);
			}
			else
			{
				// With no prepared SynPrint, reports zero height and returns false.
				nConsumedHeight = 0;
				return false;
			}
		}
		#endregion
	}
}
