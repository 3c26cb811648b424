/*
 * Runs two internal test commands. The constant evaluator tester is clicked in the IDE on an
 * application whose global constants name two installed libraries. DetermineInitialValue runs in a
 * separate launcher process on a script that builds a project. Library writes a project
 * information object and named objects to a .library file with the XML archive writer, which
 * "library install" then installs. The tester writes one message for each expression that fails,
 * plus a final error or success line, and the tests count these messages.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.GVLObject;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.ProjectInfoObject;
using Xunit;

namespace ElreVia.Tests.TextEditing
{
    /// <summary>The "Internal tests" commands of 031 on projects built for them: the constant evaluator and the initial values.</summary>
    [Collection("TextEditing")]
    public class InternalTestCommandsTests
    {
        private const string CONSTANTEVALUATORTESTER = "{ECE52E7E-0D01-4209-92EB-E7A41F696741}";

        /// <summary>
        /// Wraps one list's text in quotes for a batch argument, with the header given, so the same
        /// constants can be declared CONSTANT or plain; C_SEVEN is used before its own declaration,
        /// and 5 + C_SEVEN - 3 with C_SEVEN = 7 gives 9, repeated by 2(...).
        /// </summary>
        private static string Constants(string stSection) => "\"" + stSection + "\\n g_c_IntStruct : ST_C := (var1 := 200);\\n g_c_IntArr : ARRAY[0..2] OF INT := [2 * 28, 0, 16#FF];\\n"
            + " g_c_IntEnum : E_C := E_C.zero;\\n g_c_IntMultiArr : ARRAY[0..2, 0..1] OF INT := [1, 2, 3, 4, C_SEVEN, 8];\\n"
            + " g_c_IntMultiArrStruct : ARRAY[0..1, -1..0] OF ST_C := [(var1 := 1), (var3 := 1), 2((var3 := 5 + C_SEVEN - 3))];\\n"
            + " g_c_Lib1 : INT := 1;\\n C_SEVEN : INT := 3 + 4;\\nEND_VAR\"";

        /// <summary>A library file of the title (version 1.0.0.0, company AC) holding the objects, by name.</summary>
        internal static string Library(string dir, string stTitle, params object[] namesAndObjects)
        {
            ProjectInfoObject info = new ProjectInfoObject();
            info.PutValue("Title", stTitle);
            info.PutValue("Version", VersionValue.Parse("1.0.0.0"));
            info.PutValue("Company", "AC");
            // The project information is stored under a key that joins its name and a Guid with a
            // bar; the other keys are plain object names.
            Hashtable objects = new Hashtable { { "Project Information|{11C0FC3A-9BCF-4dd8-AC38-EFB93363E521}", info } };
            // namesAndObjects must alternate name and object; Hashtable.Add throws on a repeated
            // name.
            for (int i = 0; i < namesAndObjects.Length; i += 2)
                objects.Add(namesAndObjects[i], namesAndObjects[i + 1]);
            // The file is named after the title inside dir, and File.Create overwrites an existing
            // file.
            string stPath = Path.Combine(dir, stTitle + ".library");
            using (FileStream stream = File.Create(stPath))
            {
                XmlArchiveWriter writer = new XmlArchiveWriter();
                writer.Initialize(stream, Encoding.UTF8);
                writer.Save(objects);
            }
            return stPath;
        }

        /// <summary>AC_LIB1, which references AC_Lib1_1: the libraries whose constants the command's qualified expressions name.</summary>
        private static void InstallLibraries()
        {
            string dir = StandAlone.Tool.TempFolder();
            Host.Batch("library install " + Library(dir, "AC_Lib1_1",
                "Types", new POUObject("TYPE\nST_LibFlex : STRUCT varflex : INT := 12567; vararrflex : ARRAY[0..2] OF INT; END_STRUCT;\n"
                    + "ST_Lib : STRUCT var1 : INT; varflex1 : ST_LibFlex; END_STRUCT;\nEND_TYPE", ""),
                "FB_Lib", new POUObject("FUNCTION_BLOCK FB_Lib\nVAR\n varflex : INT := 9000 + 567;\nEND_VAR", ""),
                "Constants", new GVLObject("VAR_GLOBAL CONSTANT\n g_c_LibFB : FB_Lib;\n g_c_LibStruct : ST_Lib := (var1 := 234);\n g_c_Lib1_1 : INT := 11;\n"
                    + " g_c_LibArr : ARRAY[0..1] OF INT := [123, 456];\n"
                    + " g_c_LibArrStruct : ARRAY[0..1, 0..1] OF ST_LibFlex := [(varflex := 1), (vararrflex := [4, 5, 6]), (varflex := 2), (varflex := 226)];\nEND_VAR"),
                "Parameters", new GVLObject("VAR_GLOBAL CONSTANT\n g_c_ParLib1_1 : INT := 14;\nEND_VAR")));
            LibManObject references = new LibManObject();
            // AC_LIB1's library manager gets a reference to AC_Lib1_1 by name and version;
            // AC_Lib1_1 is installed first, before the library that references it.
            references.Add(references.CreateManagedLibManItem("AC_Lib1_1, 1.0.0.0 (AC)", -1));
            Host.Batch("library install " + Library(dir, "AC_LIB1", "Library Manager", references,
                "Types", new POUObject("TYPE\nST_Lib1 : STRUCT var1 : INT; arr1 : ARRAY[0..2] OF INT; END_STRUCT;\nE_Lib1 : (e_a := 3, e_b := 17);\nEND_TYPE", ""),
                "Constants", new GVLObject("VAR_GLOBAL CONSTANT\n g_c_Lib1 : INT := 1;\n g_c_StructArr : ARRAY[0..1] OF ST_Lib1 := [(var1 := 43), (arr1 := [11, 22, 33])];\n"
                    + " g_c_Lib1Enum : E_Lib1 := E_Lib1.e_b;\nEND_VAR"),
                "Parameters", new GVLObject("VAR_GLOBAL CONSTANT\n g_c_ParLib1 : INT := 2;\nEND_VAR")));
            // The reference list is disposed after it has been written into the library file.
            references.Dispose();
        }

        /// <summary>
        /// Every expression evaluates once the application references AC_LIB1 (the library ones under its namespace and
        /// that of AC_Lib1_1 below it); before, the library ones are reported, and those of variables that are not constant.
        /// </summary>
        [Fact]
        public void TheConstantEvaluatorTesterReportsTheExpressionsThatDoNotEvaluate()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " POU LibModule \"FUNCTION_BLOCK LibModule\\nVAR\\nEND_VAR\" \"\"");
            Host.Batch("object addbelow " + stApp + " POU " + stApp + "_Types \"TYPE\\nST_C : STRUCT var1 : INT; var2 : INT := 2; var3 : INT; END_STRUCT;\\nE_C : (zero, one);\\nEND_TYPE\" \"\"");
            Host.Batch("object addbelow " + stApp + " GVL Consts " + Constants("VAR_GLOBAL CONSTANT"));
            Ide.Click(CONSTANTEVALUATORTESTER);
            Assert.Equal("Error: Not all tests were passed (see additional messages)", Ide.Messages.Last());
            string[] wrong = Ide.Messages.Where(m => m.EndsWith("was evaluated wrong.")).ToArray();
            // Before any library is referenced, 13 expressions fail, and all of them are the
            // library-qualified ones starting with AC_LIB1.
            Assert.Equal(13, wrong.Length);
            Assert.All(wrong, m => Assert.StartsWith("Error: Expression AC_LIB1.", m));

            InstallLibraries();
            // Once the application references AC_LIB1, every expression evaluates, and the success
            // line is the only message.
            Host.Batch("library add \"AC_LIB1, 1.0.0.0 (AC)\" " + stApp);
            // Messages are cleared first so that only this run's messages are compared.
            Ide.Messages.Clear();
            Ide.Click(CONSTANTEVALUATORTESTER);
            Assert.Equal(new[] { "Information: Successfully passed all tests" }, Ide.Messages.ToArray());

            Ide.Messages.Clear();
            // Rewriting the list as plain VAR_GLOBAL makes its variables non-constant, and seven
            // expressions fail again.
            Host.Batch("object settext " + stApp + "/Consts 0 " + Constants("VAR_GLOBAL"));
            Ide.Click(CONSTANTEVALUATORTESTER);
            Assert.Equal(7, Ide.Messages.Count(m => m.EndsWith("was evaluated wrong.")));
        }

        /// <summary>
        /// The script runs line by line in the launcher and ends by calling DetermineInitialValue
        /// on PLC_PRG; %AIREC% is replaced by the second element of aiRec.
        /// </summary>
        private const string InitialValueProject = "project new Plant\nobject add Device \"Demo Controller\"\nobject addbelow Device \"Plc Logic\"\n"
            + "object addbelow \"Device/Plc Logic\" Application\n"
            + "object addbelow \"Device/Plc Logic/Application\" POU Types \"TYPE\\nST1 : STRUCT i1 : INT; END_STRUCT;\\nST2 : STRUCT i2 : INT := 2; struct1 : ST1 := (i1 := 3); END_STRUCT;\\nEND_TYPE\" \"\"\n"
            + "object addbelow \"Device/Plc Logic/Application\" POU FB_One \"FUNCTION_BLOCK FB_One\\nVAR\\n i3 : INT := 7;\\n struct2 : ST2 := (i2 := 5, struct1 := (i1 := 6));\\n struct1 : ST1 := (i1 := 4);\\n as2 : ARRAY[0..2] OF ST2 := [(struct1 := (i1 := 11))];\\nEND_VAR\" \"\"\n"
            + "object addbelow \"Device/Plc Logic/Application\" POU FB_Two \"FUNCTION_BLOCK FB_Two\\nVAR\\n fbOne : FB_One := (struct2 := (i2 := 8, struct1 := (i1 := 9)));\\nEND_VAR\" \"\"\n"
            + "object addbelow \"Device/Plc Logic/Application\" POU FB_Four \"FUNCTION_BLOCK FB_Four\\nVAR\\n i4 : INT := 14;\\n i5 : INT := 15;\\nEND_VAR\" \"\"\n"
            + "object addbelow \"Device/Plc Logic/Application\" POU FB_Five \"FUNCTION_BLOCK FB_Five EXTENDS FB_Four\\nVAR\\n i6 : INT;\\nEND_VAR\" \"\"\n"
            + "object addbelow \"Device/Plc Logic/Application\" POU PLC_PRG \"PROGRAM PLC_PRG\\nVAR\\n structGibtsNicht : ST_GibtsNicht;\\n struct1 : ST1 := (i1 := 1);\\n struct2 : ST2;\\n fbOne : FB_One;\\n fbTwo : FB_Two;\\n"
            + " fbThree : FB_Two := (fbOne := (struct2 := (i2 := 12, struct1 := (i1 := 13))));\\n fbFour : FB_Four;\\n fbFive : FB_Five := (i4 := 177, i5 := 101);\\n atest : ARRAY[99..101] OF INT := [7, 8, 6];\\n"
            + " aiMultiDim : ARRAY[0..1, 2..3, 0..1, -1..0] OF INT := [1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16];\\n aiRec : ARRAY[-7..-6] OF ARRAY[3..5] OF INT := [[1, 2, 3], %AIREC%];\\nEND_VAR\" \"fbOne();\"\n"
            + "Test DetermineInitialValue()\n";

        private static string Run(string stAiRec)
        {
            var result = Launcher.Run("--noUI --profile=ElreVia", InitialValueProject.Replace("%AIREC%", stAiRec));
            // Standard output and error are joined and carriage returns removed, so expected texts
            // can use \n alone.
            return (result.Out + result.Err).Replace("\r", "");
        }

        [Fact]
        public void DetermineInitialValueFindsTheInitialValuesOfPlcPrg()
        {
            // With [4, 5, 6] all 44 checks pass.
            Assert.Contains("Performed 44 Test(s) successfully", Run("[4, 5, 6]"));
            // "2(0), 6" fills aiRec[-6][3..5] with 0, 0, 6, so indices 3 and 4 fail against 4 and
            // 5 while index 5 still matches 6.
            Assert.Contains("2 of 44 Test(s) failed:\nAccess path 'aiRec[-6][3]': unexpected initial '0', expected '4'\nAccess path 'aiRec[-6][4]': unexpected initial '0', expected '5'\n", Run("2(0), 6"));
        }
    }
}
