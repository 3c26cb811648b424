/*
 * Checks that the array source sends each cell query to the host's complex element call and reads
 * the host's answer back from the call parameter. ArrayCall plays the host with a 2 x 2 REAL
 * table. It answers per call type: a string for 4, a real for 5, a checksum for 10. It flags any
 * index past 1 as out of bounds. The test reads two cells, the checksum through cs, and one cell
 * outside the table.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The mnvisuelem elements' array source (visuelembase.ArrayDataSource): each query goes to the host's complex
    /// element call with the call type of VISUENUMARRAYCOMPLEXELEMENTCALLTYPE, and the host answers
    /// into the call parameter.
    /// </summary>
    public class ArraySourceTests
    {
        /// <summary>The host's call for a 2 x 2 REAL array, answering the queries it knows.</summary>
        private class ArrayCall : IComplexElementCall
        {
            /// <summary>
            /// Indexed [IndexX, IndexY], so cell (1, 0) is 3.5 and (1, 1) is 4.5.
            /// </summary>
            private readonly float[,] cells = { { 1.5f, 2.5f }, { 3.5f, 4.5f } };

            public bool ElementCall(IVisualElementIEC pVisElement, IVisualisationIEC parentVis, long dwFlags, IGlobalContext globalContext)
            {
                return false;
            }

            public bool ElementCall(IVisualElementIEC pVisElement, IVisualisationIEC parentVis, object callParams, IGlobalContext globalContext)
            {
                ArrayElementCallParam call = (ArrayElementCallParam)callParams;
                // The flag is written on every call, so an earlier out-of-bounds result never
                // lingers in the shared parameter.
                bool outside = call.IndexX > 1 || call.IndexY > 1;
                call.IndexOutOfBounds = outside;
                // Out-of-range cells get only the flag and no value; the checksum answer for type
                // 10 ignores the indexes.
                if (call.CallType == 4 && !outside)
                    call.StringValue = cells[call.IndexX, call.IndexY].ToString(System.Globalization.CultureInfo.InvariantCulture);
                else if (call.CallType == 5 && !outside)
                    call.RealValue = cells[call.IndexX, call.IndexY];
                else if (call.CallType == 10)
                    call.DiChecksum = 4711;
                return true;
            }

            public void PreprocessDynamicArray(ref object[] array)
            {
            }
        }

        [Fact]
        public void QueriesAskTheHostWithTheArrayCallTypesAndReadItsAnswers()
        {
            __GlobalContext context = new __GlobalContext();
            ArrayDataSource source = new ArrayDataSource(context);
            source.ComplexElementCall = new ArrayCall();
            ShortWrapper type = new ShortWrapper();
            BoolWrapper outOfBounds = new BoolWrapper();

            Assert.Equal("3.5", source.GetValueAsString(1, 0, type, outOfBounds, context).GetString());
            Assert.Equal(4.5f, source.GetCellReal(1, 1, type, outOfBounds, context));
            Assert.False(outOfBounds.value);
            Assert.Equal(4711L, source.cs(context));
            // X index 2 is past the table, so the host sets the flag and the test expects it back
            // in outOfBounds.
            source.GetCellReal(2, 0, type, outOfBounds, context);
            Assert.True(outOfBounds.value);
        }
    }
}
