using System.Collections;
using System.Drawing;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.Core.Visualization;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.VisuGenerated;
using ElreVia.VisualEditorCommands;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The table (visufbelemtable) as a generated page sets it up: its columns made by the object factory
    /// (VisuFbTableColumnSimple), each with a cell (VisuFbElemSimple) and a text variable (VisuFbAnalyzeTextVarsConverted) per
    /// row, the text variables naming the elements of the array that the host's online manager serves; its settings and the
    /// page's table call through SetValuesGeneric; on a page, cycled and clicked through the host.
    /// </summary>
    public class TableTests
    {
        private const int Rows = 3;
        private readonly VisualizationHost _host = new VisualizationHost();
        private G.__GlobalContext Context => (G.__GlobalContext)_host.GlobalContext;

        /// <summary>The page's table call (the complex element call that the code generation gives every table): the cells
        /// and their variables are set up by the page already, so it has nothing to answer.</summary>
        private class TableCall : IComplexElementCall
        {
            public bool ElementCall(IVisualElementIEC pVisElement, IVisualisationIEC parentVis, long dwFlags, IGlobalContext globalContext)
            {
                return false;
            }

            public bool ElementCall(IVisualElementIEC pVisElement, IVisualisationIEC parentVis, object callParams, IGlobalContext globalContext)
            {
                return true;
            }

            public void PreprocessDynamicArray(ref object[] array)
            {
            }
        }

        /// <summary>A table at 100,50 (300 x 200) with two shown columns 100 wide, rows 20 high, column 0 showing
        /// PLC_PRG.aData[i].nValue and column 1 PLC_PRG.aData[i].sName.</summary>
        private G.visuelemswincontrols.TableVisualElement Table(Hashtable values)
        {
            __PublicObjectFactory objects = new __PublicObjectFactory();
            G.visuelemswincontrols.TableVisualElement table = (G.visuelemswincontrols.TableVisualElement)new __VisuElementFactory().CreateElement("visufbelemtable", Context);
            G.visuelemswincontrols.TableColumnControl[] columns = (G.visuelemswincontrols.TableColumnControl[])objects.CreateArray("VisuFbTableColumnSimple", 2, Context);
            string[] members = { "nValue", "sName" };
            for (int c = 0; c < columns.Length; c++)
            {
                object[] texts = objects.CreateArray("VisuFbAnalyzeTextVarsConverted", Rows, Context);
                for (int r = 0; r < Rows; r++)
                {
                    ((G.visuelembase.TextVariableElement)texts[r]).SetValueGeneric("pvartext", "PLC_PRG.aData[" + r + "]." + members[c]);
                    ((G.visuelembase.TextVariableElement)texts[r]).SetValueGeneric("_owningelement", table);
                }
                columns[c].SetValueGeneric("m_arrcells", objects.CreateArray("VisuFbElemSimple", Rows, Context));
                columns[c].SetValueGeneric("m_icountcells", Rows);
                columns[c].SetValueGeneric("m_arrvisufbanalyzetextvars", texts);
                columns[c].SetValueGeneric("width", 100);
                columns[c].SetValueGeneric("rowcount", Rows);
                columns[c].SetValueGeneric("selected", true);
            }
            for (int r = 0; r < Rows; r++)
            {
                _host.Variables["PLC_PRG.aData[" + r + "].nValue"] = (short)(10 + r);
                _host.Variables["PLC_PRG.aData[" + r + "].sName"] = "Row" + r;
            }
            // The columns and their count, the rectangle, the row height, the page's table call and the shown columns.
            values[2702530833L] = columns;
            values[1217457711L] = 2;
            values[1649127785L] = 100;
            values[357335551L] = 50;
            values[2422045748L] = 300;
            values[2134141914L] = 200;
            values[3649724534L] = 20;
            values[72808681L] = new TableCall();
            values[1890135627L] = 2;
            table.CreateAnimationInstances(values, Context);
            table.SetValuesGeneric(values);
            ElementPage page = new ElementPage("Page", Context);
            page.Add(table, Context);
            page.Register(Context);
            return table;
        }

        private void Cycles(int nCount)
        {
            for (int i = 0; i < nCount; i++)
                _host.RunCycle();
        }

        [Fact]
        public void TheTableDrawsARowOfCellsPerArrayElementWithItsValues()
        {
            G.visuelemswincontrols.TableVisualElement table = Table(new Hashtable());
            Cycles(3);
            // The cells' frames: the lines below the three rows, between the columns and at the second column's right, white
            // inside; nothing below the last row.
            foreach (Point line in new[] { new Point(150, 70), new Point(150, 90), new Point(150, 110), new Point(200, 80), new Point(300, 80) })
                Assert.Equal(Color.Black.ToArgb(), _host.Picture.GetPixel(line.X, line.Y).ToArgb());
            Assert.Equal(Color.White.ToArgb(), _host.Picture.GetPixel(110, 75).ToArgb());
            Assert.NotEqual(Color.Black.ToArgb(), _host.Picture.GetPixel(150, 130).ToArgb());
            // Each cell's text is its array element's value, formatted into the column's "%s".
            G.visuelembase.DateTimeVariable[] names = table.Columns.Children[1].GetSlots(Context);
            Assert.Equal("11", new string(table.Columns.Children[0].GetSlots(Context)[1].Buffer.Caption).TrimEnd('\0'));
            Assert.Equal("Row2", new string(names[2].Buffer.Caption).TrimEnd('\0'));
        }

        [Fact]
        public void AClickOnACellSelectsItAndWritesTheSelectionVariables()
        {
            // The selection's column, row and their flags, cell selection (mode 1), the selection colour.
            Hashtable values = new Hashtable
            {
                { 1420305297L, "PLC_PRG.iColumn" }, { 1137915858L, "PLC_PRG.iRow" }, { 4052804203L, "PLC_PRG.bColumn" },
                { 1822360349L, "PLC_PRG.bRow" }, { 1041310536L, 1 }, { 1176519758L, 0xFF0000FFL },
            };
            _host.Variables["PLC_PRG.iColumn"] = (short)-1;
            _host.Variables["PLC_PRG.iRow"] = (short)-1;
            _host.Variables["PLC_PRG.bColumn"] = false;
            _host.Variables["PLC_PRG.bRow"] = false;
            Table(values);
            Cycles(3);
            Assert.Equal(Color.White.ToArgb(), _host.Picture.GetPixel(210, 76).ToArgb());
            _host.PostPointer(VisualizationHost.EventMouseDown, 250, 80);
            Cycles(2);
            _host.PostPointer(VisualizationHost.EventMouseUp, 250, 80);
            Cycles(3);
            Assert.Equal((short)1, _host.Variables["PLC_PRG.iColumn"]);
            Assert.Equal((short)1, _host.Variables["PLC_PRG.iRow"]);
            Assert.Equal(true, _host.Variables["PLC_PRG.bColumn"]);
            Assert.Equal(true, _host.Variables["PLC_PRG.bRow"]);
            Assert.Equal(Color.Blue.ToArgb(), _host.Picture.GetPixel(210, 76).ToArgb());
            Assert.Equal(Color.White.ToArgb(), _host.Picture.GetPixel(110, 76).ToArgb());
        }

        [Fact]
        public void ATableWithRowHeadersAndOnlyTheLabelsThatWideTextDoesNotUseDrawsItsCells()
        {
            // The row header shown, its row buttons, rows shown and in all, and the labels that wide text does not use.
            __PublicObjectFactory objects = new __PublicObjectFactory();
            Hashtable values = new Hashtable
            {
                { 3866084034L, true }, { 1032896603L, objects.CreateArray("VisuFbElemButton", Rows, Context) }, { 135702470L, Rows },
                { 2444347858L, Rows }, { 3195096111L, objects.CreateArray("__IecString", Rows, Context) },
            };
            G.visuelemswincontrols.TableVisualElement table = Table(values);
            Cycles(3);
            Assert.Equal("11", new string(table.Columns.Children[0].GetSlots(Context)[1].Buffer.Caption).TrimEnd('\0'));
        }
    }
}
