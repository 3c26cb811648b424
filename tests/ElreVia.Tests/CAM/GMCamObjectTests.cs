/*
 * Tests the cam object by running the program in batch mode without a user interface. Each test
 * sends a script of commands on standard input, starting with a shared session that builds a
 * project, a device and an application. It then adds a "GM Cam" below the application and edits,
 * shows, checks or compiles it with the gmcam and object commands. Each test asserts only on
 * substrings of the combined output.
 */
using Xunit;

namespace ElreVia.Tests.CAM
{
    /// <summary>The OEM's electronic cam (052) as its batch editing and the language model reach it.</summary>
    public class GMCamObjectTests
    {
        /// <summary>
        /// Every script starts with these lines, so each cam is added below Device/Application. The
        /// program reads the script one command per newline.
        /// </summary>
        private const string Session = "project new Plant\nobject add Device \"Demo Motion Controller\"\nobject addbelow Device Application\n";

        /// <summary>What the program writes: the results on its standard output, the messages on its error output.</summary>
        private static string Run(string stInput, string stArguments = "")
        {
            // The extra arguments are appended with no separator, so they must begin with a space,
            // as " --textPrompts" does in the rotary-knife test.
            var run = Launcher.Run("--noUI --profile=ElreVia" + stArguments, Session + stInput);
            // Both streams go into one string because the checks use only Contains and
            // DoesNotContain. The text of the error output follows the standard output, so order
            // across the two streams is not kept.
            return run.Out + run.Err;
        }

        [Fact]
        public void AProfileOfEachSegmentTypeIsBuiltEditedAndChecked()
        {
            // The leading space lets the path follow each command word directly.
            const string cam = " Device/Application/GMCam";
            // Each segment starts where the one before it ends. The trapezoid takes two extra
            // numbers after its end point, and "modify 2 end" moves the Poly5's end to 170:140.
            // One point is inserted past the master end at 400 and one before the start at -10.
            var run = Run("object addbelow Device/Application \"GM Cam\" XYVA\ngmcam clear" + cam + "\n"
                + "gmcam segment" + cam + " Line 0:0 60:30\ngmcam segment" + cam + " Poly3 60:30 120:100\ngmcam segment" + cam + " Poly5 120:100 180:150\n"
                + "gmcam segment" + cam + " \"Spline 4-3-4 beginning seg\" 180:150 200:170\ngmcam segment" + cam + " \"Spline 4-3-4\" 200:170 230:185\n"
                + "gmcam segment" + cam + " \"Spline 4-3-4 end seg\" 230:185 260:200\ngmcam segment" + cam + " \"Floating Trapezoid\" 260:200 360:360 25 25\n"
                + "gmcam modify" + cam + " 2 end 170:140\ngmcam insertpoint" + cam + " 400 380\ngmcam insertpoint" + cam + " -10 0\n"
                + "gmcam show" + cam + "\ngmcam check" + cam + "\n");
            // The printed points are master:slave:velocity:acceleration. For the Line from 0:0 to
            // 60:30, the velocity is 30 / 60 = 0.5 with no acceleration.
            Assert.Contains("0: Line 0:0:0.5:0 .. 60:30:0.5:0", run);
            Assert.Contains("2: Poly5 120:100:0.5:-0.066667 .. 170:140:", run);
            // The next segment now starts at 170:140, so moving segment 2's end also moved the
            // start of segment 3.
            Assert.Contains("3: Spline 4-3-4 beginning seg 170:140:", run);
            Assert.Contains("5: Spline 4-3-4 end seg 230:185:", run);
            Assert.Contains("6: Floating Trapezoid 260:200:", run);
            // The point at 400 is joined to the former end 360:360 by an eighth segment with no
            // type, which is shown as not complete.
            Assert.Contains("7: unknown 360:360:0.5:-0.058667 .. 400:380:0:0 (not complete)", run);
            // The point at -10 is refused with this message rather than being added before segment
            // 0.
            Assert.Contains("No point of the cam lies left of -10.", run);
            Assert.Contains("Continuity of velocity and acceleration: no", run);
            Assert.Contains("Period: the ends are set to rest, period 360", run);
        }

        [Fact]
        public void TheSlaveValuesComeFromTheSegmentAtTheMasterPosition()
        {
            var run = Run("object addbelow Device/Application \"GM Cam\"\ngmcam values Device/Application/GMCam 60\n"
                + "gmcam values Device/Application/GMCam 180\ngmcam values Device/Application/GMCam 400\n");
            // This cam is added without a compile type, unlike the first test. 180 falls in the
            // Line of the cam as created, which runs from 120:120 to 240:240 as the rotary-knife
            // test shows. There the slave equals the master and the velocity is 1.
            Assert.Contains("X = 60: position 41.25, velocity 1.4375, acceleration 0.0125, jerk -0.001042", run);
            Assert.Contains("X = 180: position 180, velocity 1, acceleration 0, jerk 0", run);
            // The lookup also fails for the master position 400.
            Assert.Contains("No complete segment of the cam holds the master position 400.", run);
        }

        [Fact]
        public void TheLanguageModelDeclaresTheCamAsPointsOrAsATable()
        {
            var run = Run("object addbelow Device/Application \"GM Cam\" XYVA\nobject show Device/Application/GMCam\n"
                + "object addbelow Device/Application \"GM Cam\" VARTABLE 128\nobject show Device/Application/GMCam_1\n"
                + "object addbelow Device/Application \"GM Cam\" VARTABLE 100\nobject addbelow Device/Application \"GM Cam\" POLYNOMIAL\n");
            // The cam as created has four points, indices 0..3, which matches nElements := 4 on
            // the reference below.
            Assert.Contains("GMCam_A: ARRAY[0..3] OF SMC_CAMXYVA := [", run);
            Assert.Contains("(dX := 120.0, dY := 120.0, dV := 1.0, dA := 0.0),", run);
            Assert.Contains("GMCam: MC_CAM_REF := (nElements := 4, byType := 3, xStart := 0.0, xEnd := 360.0, nTappets := 0, strCAMName := 'GMCam', pce := ADR(GMCam_A), xPartofLM := TRUE);", run);
            // The point count 128 is part of the table type's name.
            Assert.Contains("GMCam_1_A: SMC_CAMTable_LREAL_128_1 := (", run);
            Assert.Contains("GMCam_1: MC_CAM_REF := (nElements := 128, byType := 1, byVarType := 6,", run);
            // 100 is not one of the listed sizes, so the third addbelow fails with this message.
            Assert.Contains("A cam table has 128, 256, 1001, 3601, 10001, 30001 points: 100", run);
            Assert.Contains("The compile type is VARTABLE, VARTABLESECOND or XYVA: POLYNOMIAL", run);
        }

        [Fact]
        public void TheCheckDropsTheSegmentsThatStartPastTheMasterEnd()
        {
            const string cam = " Device/Application/GMCam";
            // Both points lie past the master end of 360.
            var run = Run("object addbelow Device/Application \"GM Cam\"\ngmcam insertpoint" + cam + " 400 380\ngmcam insertpoint" + cam + " 500 400\n"
                + "gmcam check" + cam + "\ngmcam show" + cam + "\n");
            Assert.Contains("Dimension: points were moved into 0..360 x 0..360", run);
            Assert.Contains("2: Poly5 240:240:1:0 .. 360:360:0:0", run);
            // The segment from 400 to 500 starts past the master end and is gone after the check.
            Assert.DoesNotContain("4: unknown", run);
        }

        [Fact]
        public void TheCheckClampsAPointAboveTheSlaveRangeInItsOwnSegment()
        {
            const string cam = " Device/Application/GMCam";
            // The two Lines leave a gap from 100 to 200. The point inserted into it has slave 500,
            // above the range 0..360.
            var run = Run("object addbelow Device/Application \"GM Cam\"\ngmcam clear" + cam + "\ngmcam segment" + cam + " Line 0:0 100:100\n"
                + "gmcam segment" + cam + " Line 200:200 360:360\ngmcam insertpoint" + cam + " 150 500\ngmcam check" + cam + "\ngmcam show" + cam + "\n");
            Assert.Contains("Dimension: points were moved into 0..360 x 0..360", run);
            // Only the slave value is clamped, from 500 to 360. The master value stays at 150.
            Assert.Contains("1: unknown 100:100:1:0 .. 150:360:0:0 (not complete)", run);
            Assert.Contains("2: Line 100:100:1:0 .. 360:360:1:0", run);
        }

        [Fact]
        public void ARotaryKnifeProfileReplacesTheSegmentsWhenTheUserAgrees()
        {
            const string cam = " Device/Application/GMCam";
            // With --textPrompts, the knife command asks a question that the next input line
            // answers. The answer "c" leaves the cam as it was, and "o" replaces its segments.
            var run = Run("object addbelow Device/Application \"GM Cam\"\ngmcam knife" + cam + " \"Rotary knife A\" 2 20\nc\n"
                + "gmcam show" + cam + "\ngmcam knife" + cam + " \"Rotary knife A\" 2 20\no\ngmcam show" + cam + "\n"
                + "gmcam values" + cam + " 10\ngmcam knife" + cam + " \"Rotary knife A\" 1.5 40\ngmcam values" + cam + " 10\n", " --textPrompts");
            // After the answer "c", the Line from 120 to 240 of the cam as created is still shown.
            Assert.Contains("The rotary-knife profile was not made.", run);
            Assert.Contains("1: Line 120:120:1:0 .. 240:240:1:0", run);
            Assert.Contains("0: Rotary knife A 0:0:2:0 .. ", run);
            // A knife velocity of 2 gives position 2 × 10 = 20 at the master position 10.
            Assert.Contains("X = 10: position 20, velocity 2, acceleration 0, jerk 0", run);
            // The second knife command is not followed by an answer line, yet the value at 10
            // becomes 1.5 × 10 = 15.
            Assert.Contains("X = 10: position 15, velocity 1.5, acceleration 0, jerk 0", run);
        }
    }
}
