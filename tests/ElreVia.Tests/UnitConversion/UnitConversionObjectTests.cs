/*
 * Exercises the unit-conversion object through its interfaces, without the editor.
 * AddBelowApplication starts the IDE, creates a uniquely named application with one
 * unit-conversion object below it, and returns the object's path. The tests check conversion
 * numbering, lookup by name, position text and where the object may be placed.
 */
using System;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.UnitConversionObject;
using Xunit;

namespace ElreVia.Tests.UnitConversion
{
    /// <summary>The unit-conversion object (135): added through its factory, its conversions and positions.</summary>
    [Collection("TextEditing")]
    public class UnitConversionObjectTests
    {
        private static string AddBelowApplication(out string stApp)
        {
            Ide.Start();
            stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " \"Unit Conversion\"");
            return stApp + "/UnitConversion";
        }

        [Fact]
        public void AddedBelowAnApplicationItNumbersItsConversionsAndNamesTheirPositions()
        {
            string stApp;
            // AddConversion returns the conversion it stores, numbered 1 and then 2, and
            // GetConversion returns that same instance.
            IUnitConversionObject2 uc = (IUnitConversionObject2)Ide.Object(AddBelowApplication(out stApp));
            IUnitConversionBase temp = uc.AddConversion(uc.CreateConversion("Temp", null, "", ConversionCondition.ConversionAlways, ""));
            IUnitConversionBase press = uc.AddConversion(uc.CreateConversion("Press", null, "", ConversionCondition.ConversionAlways, ""));
            Assert.Equal(new[] { 1, 2 }, new[] { temp.ConversionId, press.ConversionId });
            Assert.Same(press, uc.GetConversion("Press"));

            // The position component is created by its class id. With ConversionName set, its text
            // names the conversion that the id points to.
            IUnitConversionSourcePosition2 pos = (IUnitConversionSourcePosition2)ComponentManager.Singleton.CreateInstance(new Guid("{9CCBF4BD-6CE7-4329-B758-DE2319B02385}"));
            pos.ConversionId = press.ConversionId;
            pos.ConversionName = true;
            // GetPositionText gets the position in the upper 16 bits of the value and turns id 2
            // back into "Conversion: Press".
            Assert.Equal("Conversion: Press", uc.GetPositionText(pos.Position << 16));
        }

        [Fact]
        public void OnlyApplicationsTakeAUnitConversion()
        {
            string stApp;
            string stUc = AddBelowApplication(out stApp);
            // A unit-conversion object cannot be placed below another one.
            Assert.ThrowsAny<Exception>(() => Host.Batch("object addbelow " + stUc + " \"Unit Conversion\""));
            // Index 5 lies past the end of the empty conversion list.
            Assert.Throws<IndexOutOfRangeException>(() => ((IUnitConversionObject)Ide.Object(stUc)).InsertConversionAt(5, null));
        }
    }
}
