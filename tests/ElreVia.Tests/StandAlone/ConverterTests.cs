/*
 * Drives the converter's two dialogs by filling their text boxes and clicking buttons. It then
 * checks that SaveId writes an ID.txt file holding the fields as URL-safe Base64. The remaining
 * tests pin down the encoder: no padding, "-" and "_" in place of "+" and "/", an offset-and-count
 * overload, and refusal of impossible lengths and null.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ElreviaConverter;
using Xunit;

namespace ElreVia.Tests.StandAlone
{
    /// <summary>The converter's dialogs (098) and its URL-safe Base64.</summary>
    public class ConverterTests
    {
        [Fact]
        public void ConversionDialogTakesNamesAndFolder()
        {
            // The dialog is shown first so its button can be selected, which PerformClick needs
            // before it raises Click.
            using (Beckhoff dialog = new Beckhoff())
            {
                dialog.Show();
                dialog.tbSolution.Text = "SolA";
                dialog.tbProject.Text = "ProjB";
                dialog.tbDir.Text = Path.GetTempPath();
                ((Button)dialog.Controls["BtnClose"]).PerformClick();
                // With solution, project and folder filled in, BtnClose ends the dialog with OK.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void ContactFormSavesIdFileThatDecodesToTheFields()
        {
            using (Info info = new Info())
            {
                info.Show();
                info.TbName.Text = "Ada Lovelace";
                info.TbStreet.Text = "1 Main St";
                info.TbCity.Text = "Springfield";
                info.TbCountry.Text = "USA";
                info.TbZip.Text = "62701";
                info.TbPhone.Text = "555-1234";
                ((Button)info.Controls["BtnNo"]).PerformClick();
                // BtnNo ends this form with OK as well.
                Assert.Equal(DialogResult.OK, info.DialogResult);
                string stPath = ElreviaConverter.Program.SaveId(info, Tool.TempFolder());
                Assert.Equal("ID.txt", Path.GetFileName(stPath));
                // Each field ends with a newline; the empty line between city and country is a
                // field that this test leaves unset.
                Assert.Equal("Ada Lovelace\n1 Main St\nSpringfield\n\nUSA\n62701\n555-1234\n", Base64UrlEncoder.Decode(File.ReadAllText(stPath)));
            }
        }

        /// <summary>
        /// Standard Base64 pads 1, 2 and 3 bytes to 4 characters, for example "f" gives "Zg==";
        /// dropping the "=" leaves 2, 3 and 4 characters.
        /// </summary>
        [Theory]
        [InlineData("f", "Zg")]
        [InlineData("fo", "Zm8")]
        [InlineData("foo", "Zm9v")]
        public void UrlSafeBase64DropsPaddingAndRoundTrips(string stText, string stEncoded)
        {
            Assert.Equal(stEncoded, Base64UrlEncoder.Encode(stText));
            Assert.Equal(stText, Base64UrlEncoder.Decode(stEncoded));
        }

        [Fact]
        public void UrlSafeBase64UsesMinusAndUnderscore()
        {
            // In standard Base64 these three bytes give "+/+/" (sextets 62, 63, 62, 63), which the
            // URL-safe alphabet writes as "-_-_".
            byte[] bytes = { 0xfb, 0xff, 0xbf };
            Assert.Equal("-_-_", Base64UrlEncoder.Encode(bytes));
            Assert.Equal(bytes, Base64UrlEncoder.DecodeBytes("-_-_"));
            // Offset 1 with count 1 encodes only 0xff: the sextets 63 and 48 give "/w==", which
            // becomes "_w".
            Assert.Equal("_w", Base64UrlEncoder.Encode(bytes, 1, 1));
        }

        [Fact]
        public void UrlSafeBase64RejectsALengthThatEncodingNeverGives()
        {
            // Five characters leave a remainder of 1 mod 4, which no byte count produces (1, 2 and
            // 3 bytes give 2, 3 and 4), so decoding throws.
            Assert.Throws<FormatException>(() => Base64UrlEncoder.Decode("Zm9vY"));
            Assert.Throws<ArgumentNullException>(() => Base64UrlEncoder.Decode(null));
        }
    }
}
