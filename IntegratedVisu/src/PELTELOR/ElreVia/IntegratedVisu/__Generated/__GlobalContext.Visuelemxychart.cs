namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The separator between a namespace and a name (XYChartElement.AxisLayout puts it between the visualisation's
        /// namespace and an axis's number format, as XYChartElement.RefreshData puts its "." between the namespace and a label).
        /// </summary>
        public static readonly PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString DotText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(".");

        /// <summary>
        /// The XY chart library's globals. A holder field is named after its class, as those that the
        /// constructor creates are.
        /// </summary>
        public partial class __Visuelemxychart
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartErrorCodes ChartErrorCodes;

            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Xdh Xdh;

            /// <summary>The complex element call's error codes.</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementCallErrors ElementCallErrors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ElementCallErrors();

            /// <summary>
            /// Compares two texts of the chart (labels, image paths, axis and curve names): 0 when
            /// they are equal, else the order that CompareStrings gives.
            /// </summary>
            public short CompareText(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString first, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                return context.Stringutils.CompareStrings(first.value, second.value, GlobalContext);
            }

            /// <summary>
            /// Whether a REAL is a usable number (no other stands): the range pass skips samples
            /// that fail it, and an axis whose min or max limit fails it is not scaled.
            /// </summary>
            public bool IsValidReal(float value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return !float.IsNaN(value) && !float.IsInfinity(value);
            }

            /// <summary>
            /// The same for an LREAL (no other stands): the axis layout stops when its
            /// computed min or max fails it, and the pixel-to-value pass keeps its old range then.
            /// </summary>
            public bool IsValidLReal(double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return !double.IsNaN(value) && !double.IsInfinity(value);
            }

            /// <summary>
            /// The image name of an image id: the id is copied into imageName, 0; -1 when it
            /// holds a character that a STRING cannot carry (XYChartElement.RefreshData then reports MessageId17, "UNICODE
            /// characters into 'image name ID'", and clears the stored name).
            /// </summary>
            public short LoadImage(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString imageId, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString imageName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                string id = imageId.GetString();
                foreach (char c in id)
                {
                    if (c > 255) return -1;
                }
                imageName.__MOVE(id);
                return 0;
            }

            /// <summary>
            /// Splits a label's text reference "textlist.textid" at its last '.' into the text list and the text id
            /// (XYChartElement.RefreshData prefixes the namespace with a '.'): 0; -1 when it holds a
            /// character that a STRING cannot carry (the caller reports MessageId18, "UNICODE characters into 'label
            /// text ID'"); -2 when it names no list or no id (the caller clears the label's text silently).
            /// </summary>
            public short SplitFontName(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textList, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                string reference = text.GetString();
                foreach (char c in reference)
                {
                    if (c > 255) return -1;
                }
                int dot = reference.LastIndexOf('.');
                if (dot <= 0 || dot == reference.Length - 1) return -2;
                textList.__MOVE(reference.Substring(0, dot));
                textId.__MOVE(reference.Substring(dot + 1));
                return 0;
            }

            /// <summary>
            /// Copies a label's text into the chart's text buffer for measuring and counts its line breaks:
            /// a CR before an LF is dropped, the index after each LF is kept in lineStarts (as
            /// many as it holds), and the result is the number of LFs, which MeasureText stores in the label's Row and
            /// XYChartElement.DataLabels/.AxisLayout/.Layout read as the lines beyond the first (height times 1 + Row).
            /// </summary>
            public short CopyTextAndCountLineBreaks(char[] text, char[] buffer, short[] lineStarts, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                short breaks = 0;
                int length = 0;
                for (int i = 0; i < text.Length && text[i] != '\0' && length < buffer.Length - 1; i++)
                {
                    if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n') continue;
                    buffer[length++] = text[i];
                    if (text[i] == '\n')
                    {
                        if (breaks < lineStarts.Length) lineStarts[breaks] = (short)length;
                        breaks++;
                    }
                }
                buffer[length] = '\0';
                return breaks;
            }
        }
    }
}
