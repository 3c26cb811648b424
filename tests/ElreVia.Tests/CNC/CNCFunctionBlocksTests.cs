/*
 * Runs command scripts through CNCExample.Program over an IFBAccess2 instance created by type
 * GUID. Each Run starts the host, clears the path, runs the commands and returns what they printed
 * with carriage returns removed. Segments keeps only the lines that "run" prints for the path
 * elements: element number, type, start and end point, an optional centre and radius, length,
 * velocity and end velocity. In these lines type 1 is a line, 3 a counter-clockwise arc, 2 a
 * clockwise arc, and 10 and 11 cubic and quintic splines. The tests compare them with coordinates
 * worked out by hand from the square and other paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.Core.Components;
using Xunit;

namespace ElreVia.Tests.CNC
{
    /// <summary>
    /// The CNC function blocks (025): FBAccess created by its type GUID from the default profile, as
    /// the host example does, driven by the example's commands on paths made here.
    /// </summary>
    public class CNCFunctionBlocksTests
    {
        /// <summary>Runs the commands on a fresh path and gives what they printed.</summary>
        private static string Run(params string[] commands)
        {
            Host.Start();
            IFBAccess2 access = ComponentManager.Singleton.CreateInstance<IFBAccess2>(new Guid("{E463E1FA-94F1-4bf4-AAB6-700DDF6F090A}"));
            StringWriter output = new StringWriter();
            CNCExample.Program program = new CNCExample.Program(access, output);
            program.Execute("clear");
            foreach (string st in commands)
                program.Execute(st);
            return output.ToString().Replace("\r", "");
        }

        private static string[] Segments(string stOutput)
        {
            return stOutput.Split('\n').Where(l => Regex.IsMatch(l, @"^\d+ type ")).ToArray();
        }

        /// <summary>
        /// Starting at the origin, these three lines trace three sides of a 10 by 10 square: to
        /// (10,0), (10,10) and (0,10).
        /// </summary>
        private static readonly string[] Square = { "line 10 0", "line 10 10", "line 0 10" };

        [Fact]
        public void ChainRoundsTheCornersAndRotatesThePath()
        {
            // Rounding with radius 2 gives (0,0)->(8,0), an arc to (10,2) about (8,2), a line to
            // (10,8), an arc to (8,10) about (8,8), and a line to (0,10). Rotating by 90 maps
            // (x,y) to (-y,x), giving the expected lines. Each quarter arc is 2π·2/4 = 3.142 long
            // and carries the number of the line that follows it.
            string[] seg = Segments(Run(Square.Concat(new[] { "chain SMC_RoundPath(dRadius:2);SMC_RotateQueue2D(dPhi:90)", "run" }).ToArray()));
            Assert.Equal(new[]
            {
                "1 type 1 (0 0 0) -> (0 8 0) length 8 vel 100 end 100",
                "2 type 3 (0 8 0) -> (-2 10 0) centre (-2 8) r 2 length 3.142 vel 100 end 100",
                "2 type 1 (-2 10 0) -> (-8 10 0) length 6 vel 100 end 100",
                "3 type 3 (-8 10 0) -> (-10 8 0) centre (-8 8) r 2 length 3.142 vel 100 end 100",
                "3 type 1 (-10 8 0) -> (-10 0 0) length 8 vel 100 end 100",
            }, seg);
        }

        [Fact]
        public void FiltersAreListedWithTheirParametersAndDefaults()
        {
            string st = Run("filters");
            // Multiline makes ^ match at each line start, so this counts the 18 filter headings.
            // Their parameters follow on lines indented two spaces as "name = default:".
            Assert.Equal(18, Regex.Matches(st, @"^SMC_\w+:", RegexOptions.Multiline).Count);
            Assert.Contains("\n  dRadius = 1: ", st);
            Assert.Contains("\n  dPhi = 0: ", st);
            Assert.Contains("\n  eMode = SP_SPLINE3: ", st);
        }

        [Fact]
        public void RoundPathFitsTheArcIntoHalfTheShorterLineAndKeepsCornersWithinTheTolerance()
        {
            // The lines are 10 and 2 long, so the radius 5 shrinks to 1, half the shorter line.
            // The arc then runs from (9,0) to (10,1) about (9,1) with length π/2 = 1.571. With a
            // tolerance of 95 the 90-degree corner is left as it is, and only the two lines
            // remain.
            string[] seg = Segments(Run("line 10 0", "line 10 2", "chain SMC_RoundPath(dRadius:5)", "run"));
            Assert.Equal("2 type 3 (9 0 0) -> (10 1 0) centre (9 1) r 1 length 1.571 vel 100 end 100", seg[1]);
            Assert.Equal(2, Segments(Run("line 10 0", "line 10 2", "chain SMC_RoundPath(dRadius:5,dAngleTol:95)", "run")).Length);
            // A right turn gets a clockwise arc.
            Assert.Contains("type 2 (9 0 0) -> (10 -1 0) centre (9 -1) r 1", Run("line 10 0", "line 10 -2", "chain SMC_RoundPath(dRadius:5)", "run"));
        }

        [Fact]
        public void SmoothPathInsertsACubicOrQuinticSplineAtEachCorner()
        {
            // With edge distance 3 each corner is replaced by a spline from 3 before it to 3 after
            // it, for example (7,0) to (10,3). Two corners give line, spline, line, spline, line,
            // which is 5 segments.
            string[] seg = Segments(Run(Square.Concat(new[] { "chain SMC_SmoothPath(dEdgeDistance:3)", "run" }).ToArray()));
            Assert.Equal(5, seg.Length);
            Assert.StartsWith("2 type 10 (7 0 0) -> (10 3 0) length 4.6", seg[1]);
            Assert.StartsWith("1 type 1 (0 0 0) -> (7 0 0)", seg[0]);
            seg = Segments(Run(Square.Concat(new[] { "chain SMC_SmoothPath(dEdgeDistance:3,eMode:SP_SPLINE5)", "run" }).ToArray()));
            Assert.StartsWith("2 type 11 (7 0 0) -> (10 3 0)", seg[1]);
            // Lines in one direction have no corner.
            Assert.Equal(2, Segments(Run("line 5 0", "line 10 0", "chain SMC_SmoothPath(dEdgeDistance:3)", "run")).Length);
        }

        [Fact]
        public void ScaleAndTranslateMoveEveryPoint()
        {
            // Scaling by 2 turns (0,0)->(10,0) into (0,0)->(20,0), and the shift by (5,1) gives
            // (5,1)->(25,1). The half circle about (5,0) with radius 5 becomes one about (15,1)
            // with radius 10, so its length is π·10 = 31.416.
            string[] seg = Segments(Run("line 10 0", "arc ccw 0 0 5 0", "chain SMC_ScaleQueue3D(dScaleFactor:2);SMC_TranslateQueue3D(dX:5,dY:1)", "run"));
            Assert.Equal("1 type 1 (5 1 0) -> (25 1 0) length 20 vel 100 end 100", seg[0]);
            Assert.Equal("2 type 3 (25 1 0) -> (5 1 0) centre (15 1) r 10 length 31.416 vel 100 end 100", seg[1]);
        }

        [Fact]
        public void VelocityFiltersLowerEndVelocitiesAndFeedRates()
        {
            // The second line turns 90 degrees, but the counter-clockwise arc from (10,10) about
            // (5,10) starts heading +y, the same way the line ends.
            string[] seg = Segments(Run("line 10 0", "line 10 10", "arc ccw 0 10 5 10", "chain SMC_CheckVelocities()", "run"));
            // A stop at the corner and at the end; none where the arc goes on along the line.
            Assert.Equal(new[] { "end 0", "end 100", "end 0" }, seg.Select(s => s.Substring(s.LastIndexOf("end"))).ToArray());
            seg = Segments(Run("line 10 0", "line 10 10", "arc ccw 0 10 5 10", "chain SMC_LimitDynamics(wAxis:1,dMaxVel:20,dMaxAccDec:100);SMC_LimitCircularVelocity(dMaxAcc:100)", "run"));
            // The first line runs along x and is capped at 20, while the second line runs along y
            // and keeps 100; the arc's velocity is lowered to 17.674.
            Assert.Contains("vel 20 ", seg[0]);
            Assert.Contains("vel 100 ", seg[1]);
            Assert.Contains("vel 17.674 ", seg[2]);
        }

        [Fact]
        public void ToolRadiusCorrectionOffsetsThePathAndAvoidLoopCutsTheLoop()
        {
            // With a left offset of 1, the line going +y moves to x=9 and the line going -x moves
            // to y=9, so they meet at (9,9) and each is 9 long.
            string[] seg = Segments(Run("tool left 1", "line 10 0", "line 10 10", "line 0 10", "chain SMC_ToolRadiusCorr()", "run"));
            Assert.Equal("2 type 1 (9 0 0) -> (9 9 0) length 9 vel 100 end 100", seg[1]);
            Assert.Equal("3 type 1 (9 9 0) -> (0 9 0) length 9 vel 100 end 100", seg[2]);
            seg = Segments(Run("loops on", "line 10 0", "line 10 5", "line 5 5", "line 5 -5", "loops off", "line 15 -5", "chain SMC_AvoidLoop()", "run"));
            Assert.Equal(new[] { "1 type 1 (0 0 0) -> (5 0 0)", "4 type 1 (5 0 0) -> (5 -5 0)", "5 type 1 (5 -5 0) -> (15 -5 0)" }, seg.Select(s => s.Substring(0, s.IndexOf(" length"))).ToArray());
        }

        [Fact]
        public void BSplineMergesMarked3DLinesAndRefuses2DLines()
        {
            // Five marked 3D lines merge into a single type 11 element from start to end. The same
            // lines without "3d on" are refused with error 1902.
            string[] seg = Segments(Run("3d on", "feature 1", "line 1 0", "line 2 0.5", "line 3 0.7", "line 4 0.5", "line 5 0", "chain SMC_SmoothBSpline(wFeatureFlag:0)", "run"));
            Assert.Single(seg);
            Assert.StartsWith("1 type 11 (0 0 0) -> (5 0 0)", seg[0]);
            Assert.Contains("error: SMC_SmoothBSpline: error 1902", Run("feature 1", "line 1 0", "line 2 1", "chain SMC_SmoothBSpline(wFeatureFlag:0)", "run"));
        }

        [Fact]
        public void InterpolatorRunsThePathAtTheIpoCycleAndStopsAtItsEnd()
        {
            // The number after the profile is the jerk limit that Quadratic needs, and the next
            // one is the override. The three sides of the square give a path of 30, ending at
            // (0,10,0) with velocity 0.
            string st = Run(Square.Concat(new[] { "ipo 10000 Trapezoid 0 1 1000" }).ToArray());
            Assert.Matches(@"cycle \d+ line 3 pos \(0 10 0\) vel 0 status Finished\ndone after (\d+) cycles, path 30, max vel 100\n$", st);
            int iStops = int.Parse(Regex.Match(st, @"done after (\d+)").Groups[1].Value);
            // Half the override halves the velocity; a profile of limited jerk takes longer.
            Assert.Contains("path 30, max vel 50", Run(Square.Concat(new[] { "ipo 10000 Trapezoid 0 0.5 1000" }).ToArray()));
            int iJerk = int.Parse(Regex.Match(Run(Square.Concat(new[] { "ipo 10000 Quadratic 20000 1 1000" }).ToArray()), @"done after (\d+) cycles, path 30,").Groups[1].Value);
            Assert.True(iJerk > iStops, iJerk + " > " + iStops);
            // The interpolator stops where SMC_CheckVelocities set the end velocity 0 (a corner),
            // and goes on where the path keeps its direction.
            int iThrough = int.Parse(Regex.Match(Run("line 10 0", "line 20 0", "chain SMC_CheckVelocities()", "ipo 10000 Trapezoid 0 1 1000"), @"done after (\d+) cycles, path 20,").Groups[1].Value);
            int iStop = int.Parse(Regex.Match(Run("line 10 0", "line 10 10", "chain SMC_CheckVelocities()", "ipo 10000 Trapezoid 0 1 1000"), @"done after (\d+) cycles, path 20,").Groups[1].Value);
            Assert.True(iThrough < iStop, iThrough + " < " + iStop);
        }

        [Fact]
        public void InterpolatorReportsBadInput()
        {
            Assert.Contains("error: SMC_Interpolator: error 1010: Input dJerkMax is not positive", Run("line 10 0", "ipo 1000 Quadratic"));
            // A Quadratic run with no jerk given fails with error 1010. A feed whose first value
            // is 0 fails with error 1001.
            Assert.Contains("error: SMC_Interpolator: error 1001: ", Run("feed 0 1000 1000", "line 10 0", "ipo 1000 Trapezoid"));
        }

        [Fact]
        public void ConfigurationIsSavedAndLoadedAsText()
        {
            string stFile = Path.GetTempFileName();
            // The save writes "v1;" followed by each block with all its parameters, defaults
            // included, such as dAngleTol 0.001. Loading replaces the chain set after the save and
            // echoes one "block" line per block.
            string st = Run("chain SMC_RoundPath(dRadius:2.5);SMC_RotateQueue2D(dPhi:45)", "save " + stFile, "chain SMC_ScaleQueue3D()", "load " + stFile);
            Assert.Equal("v1;SMC_RoundPath(dRadius:2.5,dAngleTol:0.001);SMC_RotateQueue2D(dPhi:45)", File.ReadAllText(stFile));
            Assert.EndsWith("block SMC_RoundPath(dRadius:2.5,dAngleTol:0.001)\nblock SMC_RotateQueue2D(dPhi:45)\n", st);
            File.WriteAllText(stFile, "v1;SMC_RoundPath(dRadius:2;SMC_ScaleQueue3D(dScaleFactor:2)");
            // A missing ')' and a version other than v1 are both reported as errors.
            Assert.Equal("error: ) expected.\n", Run("load " + stFile));
            File.WriteAllText(stFile, "v2;SMC_RoundPath(dRadius:2)");
            Assert.Contains("error: Unsupported format version 2", Run("load " + stFile));
            // An empty chain is saved as just "v1", and loading it prints nothing.
            Assert.Equal("saved 0 block(s)\n", Run("save " + stFile, "load " + stFile));
            Assert.Equal("v1", File.ReadAllText(stFile));
            File.Delete(stFile);
        }
    }
}
