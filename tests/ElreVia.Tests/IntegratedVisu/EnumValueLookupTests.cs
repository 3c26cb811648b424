/*
 * Checks the generated enum table that maps an enum type name and member name to the member's
 * value. CreateLookup starts the host so the generated assembly is loaded, finds that assembly by
 * name and creates its __EnumValueLookup by reflection. ExtensionLookup answers one type name with
 * a fixed value. The tests cover known and unknown names, letter case, when extensions are asked,
 * and which extension wins under one name.
 */
using System;
using System.Linq;
using System.Reflection;
using PELTELOR.ElreVia.ConvertedIECCode;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The generated visualisation's enum table, created as the visualisation host creates it: from
    /// the generated assembly that the default profile loads.
    /// </summary>
    public class EnumValueLookupTests
    {
        private static IEnumValueLookup2 CreateLookup()
        {
            // Starting the host loads the generated assembly; Single throws if no loaded assembly
            // has the name, or more than one has.
            Host.Start();
            Assembly generated = AppDomain.CurrentDomain.GetAssemblies().Single(a => a.GetName().Name == "PELTELOR.ElreVia.IntegratedVisu");
            // The true argument makes GetType throw rather than return null when the type is
            // missing.
            Type type = generated.GetType("PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess.__EnumValueLookup", true);
            return (IEnumValueLookup2)Activator.CreateInstance(type);
        }

        private sealed class ExtensionLookup : IEnumValueLookup
        {
            private readonly string _stType;
            private readonly object _value;

            public ExtensionLookup(string stType, object value) { _stType = stType; _value = value; }

            public object GetEnumValue(string stEnumTypeName, string stEnumValue)
            {
                // Any member of its type gets the same value and every other type gets null, so a
                // non-null answer shows which extension was asked.
                return stEnumTypeName == _stType ? _value : null;
            }
        }

        [Fact]
        public void MapsEnumMemberNamesToTheirValues()
        {
            IEnumValueLookup2 lookup = CreateLookup();
            Assert.Equal((short)1, lookup.GetEnumValue("VISU_TYPES", "TYPE_INT"));
            Assert.Equal((short)3, lookup.GetEnumValue("VISUENUMFILETRANSFERERROR", "IN_PROGRESS"));
            Assert.Null(lookup.GetEnumValue("VISU_TYPES", "TYPE_NOSUCH"));
        }

        [Fact]
        public void IgnoresLetterCaseOfTheNames()
        {
            Assert.Equal((short)8, CreateLookup().GetEnumValue("visu_types", "type_string"));
        }

        [Fact]
        public void AsksTheExtensionsOnlyForNamesItDoesNotKnow()
        {
            IEnumValueLookup2 lookup = CreateLookup();
            lookup.AddExtensionInstance("Ext", new ExtensionLookup("VISU_TYPES", 99));
            lookup.AddExtensionInstance("Ext2", new ExtensionLookup("EXTENUM", 7));

            // The table knows VISU_TYPES itself, so its own 1 wins over the extension's 99.
            Assert.Equal((short)1, lookup.GetEnumValue("VISU_TYPES", "TYPE_INT"));
            Assert.Equal(7, lookup.GetEnumValue("EXTENUM", "ANY"));
            // A type that neither the table nor any extension knows gives null.
            Assert.Null(lookup.GetEnumValue("OTHERENUM", "ANY"));
        }

        [Fact]
        public void KeepsTheFirstExtensionRegisteredUnderAName()
        {
            IEnumValueLookup2 lookup = CreateLookup();
            lookup.AddExtensionInstance("Ext", new ExtensionLookup("EXTENUM", 1));
            lookup.AddExtensionInstance("Ext", new ExtensionLookup("EXTENUM", 2));
            // The second registration under "Ext" is ignored, so the answer stays 1.
            Assert.Equal(1, lookup.GetEnumValue("EXTENUM", "ANY"));
        }
    }
}
