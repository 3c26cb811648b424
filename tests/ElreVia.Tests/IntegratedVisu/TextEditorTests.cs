using System.Collections;
using System.Drawing;
using PELTELOR.ElreVia.Core.Visualization;
using G = PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using ElreVia.VisualEditorCommands;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The text editor (visufbelemtexteditor) through the host: its text variable (TextBinding.TextValue) in the host's
    /// variables, cycles of the instance drawn into the host's picture.
    /// </summary>
    public class TextEditorTests
    {
        private const long TextKey = 4132196440L;
        // The editor's font name (TextFontSettings.FontName): a face that this machine has, whose size the rows follow.
        private const long FontKey = 4127561890L;
        private const string VARIABLE = "PLC_PRG.sText";

        [Fact]
        public void TheEditorDrawsTheTextOfItsVariable()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables[VARIABLE] = "ab\ncd";
            Editor(host, context);
            // Two rows of text one character height (19 here) apart, and nothing below them.
            Assert.True(Dark(host, 102, 52, 100, 17) > 10);
            Assert.True(Dark(host, 102, 71, 100, 17) > 10);
            Assert.Equal(0, Dark(host, 102, 90, 100, 17));
        }

        [Fact]
        public void AClickPlacesTheCaretAndATypedCharacterIsInsertedThereAndWrittenBack()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables[VARIABLE] = "ab\ncd";
            G.visuelemtexteditor.TextEditorElement editor = Editor(host, context);
            // A click in the second row, right of its first character (10 wide here).
            host.PostPointer(VisualizationHost.EventMouseDown, 115, 78);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 115, 78);
            host.RunCycle();
            Assert.Equal(1, (int)editor.state.SelectionStartRow);
            Assert.Equal(1, (int)editor.state.SelectionStartColumn);
            host.PostKeyText('X');
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.Equal("ab\ncXd", host.Variables[VARIABLE]);
            Assert.Equal(2, (int)editor.state.SelectionStartColumn);
        }

        [Fact]
        public void BackspaceRemovesTheCharacterBeforeTheCaretAndWritesBack()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables[VARIABLE] = "ab\ncd";
            G.visuelemtexteditor.TextEditorElement editor = Editor(host, context);
            // A click in the second row after its first character, then Backspace (8).
            host.PostPointer(VisualizationHost.EventMouseDown, 115, 78);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 115, 78);
            host.RunCycle();
            host.PostKey(true, 8, false, false);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.Equal("ab\nd", host.Variables[VARIABLE]);
            Assert.Equal(0, (int)editor.state.SelectionStartColumn);
            // The second row now holds one character (10 wide here): nothing right of it.
            Assert.True(Dark(host, 102, 71, 8, 17) > 5);
            Assert.Equal(0, Dark(host, 113, 71, 90, 17));
        }

        [Fact]
        public void ADragSelectsCharactersOfARowWhichAreDrawnSelectedAndDeleteRemovesThem()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables[VARIABLE] = "abcd\nef";
            Editor(host, context);
            // A drag over the first row from column 1 to column 3 (characters 10 wide here): "bc".
            host.PostPointer(VisualizationHost.EventMouseDown, 115, 60);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseMove, 135, 60);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 135, 60);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            // "bc" is drawn on the selection's background, "a" and "d" beside it are not (the rows start 2 px inside the frame).
            Assert.True(Selected(host, 113, 53, 18, 14) > 200);
            Assert.Equal(0, Selected(host, 104, 53, 8, 14) + Selected(host, 133, 53, 8, 14));
            host.PostKey(true, 46, false, false);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.Equal("ad\nef", host.Variables[VARIABLE]);
        }

        [Fact]
        public void ADragOverTwoRowsDrawsTheFullySelectedRowsTextOnTheSelectionBackground()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables[VARIABLE] = "abcd\nefgh";
            Editor(host, context);
            // A drag from row 0 column 0 to row 1 column 2: row 0 is selected whole, row 1 up to "ef".
            host.PostPointer(VisualizationHost.EventMouseDown, 105, 60);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseMove, 125, 75);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 125, 75);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.True(Selected(host, 101, 53, 38, 14) > 300);
        }

        [Fact]
        public void DownOnTheLastVisibleRowScrollsALongerTextByARow()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables[VARIABLE] = "L0\nL1\nL2\nL3\nL4\nL5\nL6\nL7\nL8\nL9\nL10\nL11";
            Editor(host, context);
            // Nine rows (19 high here) fit above the horizontal bar: a click on the last one, then Down (40).
            host.PostPointer(VisualizationHost.EventMouseDown, 115, 212);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 115, 212);
            host.RunCycle();
            host.PostKey(true, 40, false, false);
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            // The first row now shows the text's second line: a character typed after its first one goes there.
            host.PostPointer(VisualizationHost.EventMouseDown, 115, 60);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 115, 60);
            host.RunCycle();
            host.PostKeyText('X');
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.Equal("L0\nLX1\nL2\nL3\nL4\nL5\nL6\nL7\nL8\nL9\nL10\nL11", host.Variables[VARIABLE]);
        }

        [Fact]
        public void AChangeOfTheVariableIsDrawnFromTheRowsOfTheNewText()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables[VARIABLE] = "ab\ncd";
            Editor(host, context);
            // The caret after the second row's first character; then the controller puts a character before the text.
            host.PostPointer(VisualizationHost.EventMouseDown, 115, 78);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 115, 78);
            host.RunCycle();
            host.Variables[VARIABLE] = "Qab\ncd";
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            // The first row holds three characters (10 wide here), the second two.
            Assert.True(Dark(host, 122, 52, 8, 17) > 5);
            Assert.True(Dark(host, 112, 71, 8, 17) > 5);
            Assert.Equal(0, Dark(host, 123, 71, 80, 17));
        }

        [Fact]
        public void TheScrollBarsAreDrawnWithTheVerticalThumbAsLongAsTheVisibleRowsOfTheText()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables[VARIABLE] = "L0\nL1\nL2\nL3\nL4\nL5\nL6\nL7\nL8\nL9\nL10\nL11";
            Editor(host, context);
            // The horizontal bar's face below the rows (the bars are 20 wide, 2 px inside the frame).
            Assert.True(host.Picture.GetPixel(250, 238).GetBrightness() < 0.95f);
            // The vertical thumb, 9 of 12 lines of the 136 px track below the 20 px button (72..173): its lower edge.
            Assert.Equal(0, Dark(host, 385, 100, 6, 10));
            Assert.True(Dark(host, 385, 170, 6, 5) > 0);
        }

        [Fact]
        public void AClickOnTheVerticalBarsLowerButtonScrollsTheTextByARow()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables[VARIABLE] = "L0\nL1\nL2\nL3\nL4\nL5\nL6\nL7\nL8\nL9\nL10\nL11";
            Editor(host, context);
            host.PostPointer(VisualizationHost.EventMouseDown, 388, 218);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 388, 218);
            host.RunCycle();
            // The first row now shows the text's second line: a character typed after its first one goes there.
            host.PostPointer(VisualizationHost.EventMouseDown, 115, 60);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 115, 60);
            host.RunCycle();
            host.PostKeyText('X');
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.Equal("L0\nLX1\nL2\nL3\nL4\nL5\nL6\nL7\nL8\nL9\nL10\nL11", host.Variables[VARIABLE]);
        }

        [Fact]
        public void AClickOnTheVerticalBarsUpperButtonScrollsAScrolledTextBackByARow()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables[VARIABLE] = "L0\nL1\nL2\nL3\nL4\nL5\nL6\nL7\nL8\nL9\nL10\nL11";
            Editor(host, context);
            // Two clicks on the vertical bar's lower button, then one on its upper button.
            foreach (int y in new[] { 218, 218, 62 })
            {
                host.PostPointer(VisualizationHost.EventMouseDown, 388, y);
                host.RunCycle();
                host.PostPointer(VisualizationHost.EventMouseUp, 388, y);
                host.RunCycle();
            }
            // The first row shows the text's second line again: a character typed after its first one goes there.
            host.PostPointer(VisualizationHost.EventMouseDown, 115, 60);
            host.RunCycle();
            host.PostPointer(VisualizationHost.EventMouseUp, 115, 60);
            host.RunCycle();
            host.PostKeyText('X');
            for (int i = 0; i < 3; i++)
                host.RunCycle();
            Assert.Equal("L0\nLX1\nL2\nL3\nL4\nL5\nL6\nL7\nL8\nL9\nL10\nL11", host.Variables[VARIABLE]);
        }

        /// <summary>The sunken frame stays whole once the rows are drawn (after the host answered the font's measuring): its
        /// dark inner lines on the top edge and on the left edge beside the first row (the rows' areas start at the
        /// element's corner; their backgrounds covered the edges).</summary>
        [Fact]
        public void TheEditorsFrameStaysWholeBesideItsRows()
        {
            VisualizationHost host = new VisualizationHost();
            G.__GlobalContext context = (G.__GlobalContext)host.GlobalContext;
            host.Variables[VARIABLE] = "ab";
            Editor(host, context);
            Assert.Equal(100, Dark(host, 200, 51, 100, 1));
            Assert.Equal(15, Dark(host, 101, 52, 1, 15));
        }

        private static G.visuelemtexteditor.TextEditorElement Editor(VisualizationHost host, G.__GlobalContext context)
        {
            G.visuelemtexteditor.TextEditorElement editor = (G.visuelemtexteditor.TextEditorElement)new __VisuElementFactory().CreateElement("visufbelemtexteditor", context);
            editor.CreateAnimationInstances(new Hashtable { { TextKey, VARIABLE } }, context);
            editor.SetValuesGeneric(new Hashtable { { TextKey, VARIABLE }, { FontKey, "DejaVu Sans Mono" } });
            editor.Position.X = 100;
            editor.Position.Y = 50;
            editor.Position.Extra1 = 300;
            editor.Position.Extra2 = 200;
            ElementPage page = new ElementPage("Page", context);
            page.Add(editor, context);
            page.Register(context);
            for (int i = 0; i < 5; i++)
                host.RunCycle();
            return editor;
        }

        // The count of the selection's background pixels (blue, not grey) in the rectangle.
        private static int Selected(VisualizationHost host, int nX, int nY, int nWidth, int nHeight)
        {
            int nCount = 0;
            for (int x = nX; x < nX + nWidth; x++)
                for (int y = nY; y < nY + nHeight; y++)
                    if (host.Picture.GetPixel(x, y).B > host.Picture.GetPixel(x, y).R + 40)
                        nCount++;
            return nCount;
        }

        // The count of dark pixels (text) in the rectangle.
        private static int Dark(VisualizationHost host, int nX, int nY, int nWidth, int nHeight)
        {
            int nCount = 0;
            for (int x = nX; x < nX + nWidth; x++)
                for (int y = nY; y < nY + nHeight; y++)
                    if (host.Picture.GetPixel(x, y).GetBrightness() < 0.3f)
                        nCount++;
            return nCount;
        }
    }
}
