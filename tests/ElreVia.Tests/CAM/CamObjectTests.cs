/*
 * Exercises the cam object through batch sessions of the launcher and through its factory,
 * archive, properties page and editor. Points are written x:y with an optional third value, which
 * the language model shows as the velocity at that point. The factory sorts points by x and builds
 * one polynomial segment between each neighbouring pair, with the segments sharing the point
 * objects. The page and editor tests add a cam to the primary project and remove it afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.CAMObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using Xunit;

namespace ElreVia.Tests.CAM
{
    /// <summary>The cam object (002): where it may be added, its points and segments, its language model.</summary>
    public class CamObjectTests
    {
        /// <summary>
        /// Adds one motion controller and one plain controller, named Device and Device_1, each
        /// with an Application, so placement can be tried under both.
        /// </summary>
        private const string Session = "project new Plant\nobject add Device \"Demo Motion Controller\"\nobject add Device \"Demo Controller\"\n"
            + "object addbelow Device Application\nobject addbelow Device_1 Application\n";

        [Fact]
        public void ACamGoesBelowTheApplicationOfAMotionControllerOnly()
        {
            var run = Launcher.Run("--noUI --profile=ElreVia", Session
                + "object addbelow Device/Application Cam 0:0 90:45:1 180:180 360:360\n"
                + "object addbelow Device_1/Application Cam 0:0 360:360\n"
                + "object addbelow Device Cam 0:0 360:360\n"
                + "object list\n");
            Assert.Contains("Added 'Cam'.", run.Out);
            Assert.Contains("    Cam (CAMObject)", run.Out);
            // Both refusals are counted: one below the plain controller's Application and one
            // directly below the motion device.
            Assert.Equal(2, run.Err.Split('\n').Count(l => l.Contains("A Cam cannot be placed there.")));
        }

        [Fact]
        public void ALibraryTakesACamAtTheTopAndAnotherProjectDoesNot()
        {
            Assert.Contains("Added 'Cam'.", Launcher.Run("--noUI --profile=ElreVia", "project new MyLibrary\nobject add Cam 0:10 100:20\n").Out);
            // The same command succeeds at the top of the first project and fails at the top of
            // the second; only the project differs.
            Assert.Contains("A Cam cannot be placed there.", Launcher.Run("--noUI --profile=ElreVia", "project new Plant\nobject add Cam 0:10 100:20\n").Err);
        }

        [Fact]
        public void TheLanguageModelHoldsOnePolynomialSegmentBetweenEachTwoPoints()
        {
            var run = Launcher.Run("--noUI --profile=ElreVia", Session
                + "object addbelow Device/Application Cam 0:0 90:45:1 180:180\nobject show Device/Application/Cam\n");
            // Three points give two segments, hence the array bounds 0..1 and nElements 2.
            Assert.Contains("Cam_A : ARRAY[0..1] OF SMC_CAM_SEGMENT := [", run.Out);
            // The 90:45:1 point ends the first segment with y 45 and v 1, while the start at 0:0
            // has everything zero.
            Assert.Contains("(xStart:= 0.0, xEnd:= 90.0, t:= SMC_CAM_SEGMENT_TYPE.POLY, u:= (poly:= (p:= (deg:= 5.0, ad:= [0.0, 0.0, 0.0, 90.0, -45.0, 0.0]), "
                + "left:= (y:= 0.0, v:= 0.0, a:= 0.0, j:= 0.0), right:= (y:= 45.0, v:= 1.0, a:= 0.0, j:= 0.0))))", run.Out);
            Assert.Contains("Cam : MC_CAM_REF := (nElements := 2, byType := 4, xStart := 0.0, xEnd := 360.0, strCAMName := 'Cam', pce := ADR(Cam_A));", run.Out);
        }

        [Fact]
        public void BadPointsAreRefused()
        {
            CAMObjectFactory factory = new CAMObjectFactory();
            // A non-numeric coordinate, two points at the same x, and a point without a colon are
            // each refused with ArgumentException.
            Assert.Contains("Not a number", Assert.Throws<ArgumentException>(() => factory.Create(new[] { "0:0", "90:x" })).Message);
            Assert.Contains("Two points", Assert.Throws<ArgumentException>(() => factory.Create(new[] { "0:0", "90:1", "90:2" })).Message);
            Assert.Throws<ArgumentException>(() => factory.Create(new[] { "90" }));
        }

        [Fact]
        public void PointsAndSegmentsAreStoredAndReadBack()
        {
            Host.Start();
            // The points are given out of order; reading them back shows them sorted by x as 0,
            // 100, 200.
            CAMObject cam = (CAMObject)new CAMObjectFactory().Create(new[] { "100:50", "0:0", "200:0" });
            MemoryStream stream = new MemoryStream();
            XmlArchiveWriter writer = new XmlArchiveWriter();
            writer.Initialize(stream, Encoding.UTF8);
            writer.Save(cam);
            stream.Position = 0;
            XmlArchiveReader reader = new XmlArchiveReader();
            reader.Initialize(stream);
            CAMObject read = (CAMObject)reader.Load();
            Assert.Equal(3, read.NumberOfPoints);
            Assert.Equal(2, read.NumberOfSegments);
            Assert.Equal(new[] { 0.0, 100.0, 200.0 }, Enumerable.Range(0, 3).Select(i => read.GetPoint(i).X));
            // Neighbouring segments share one point object, and this still holds after the reload,
            // not just equal coordinates.
            Assert.Same(read.GetPoint(1), read.GetSegment(0).EndPoint);
            Assert.Same(read.GetPoint(1), read.GetSegment(1).StartPoint);
            Assert.Equal(cam.CalcSlaveValue(30), read.CalcSlaveValue(30), 9);
        }

        [Fact]
        public void TheSlaveFollowsTheSegmentsAndRepeatsOverThePeriod()
        {
            CAMObject cam = (CAMObject)new CAMObjectFactory().Create(new[] { "0:0", "90:45:1", "360:360" });
            Assert.Equal(45.0, cam.CalcSlaveValue(90), 9);
            // With Periodic on, x 420 wraps to 420 - 360 = 60 and gives the same slave value.
            Assert.Equal(cam.CalcSlaveValue(60), cam.CalcSlaveValue(420), 9);
            ICAMSegment first = cam.GetSegment(0);
            Assert.Equal(1.0, first.GetV(90), 9);
            Assert.Equal(0.0, first.GetA(0), 9);
            Assert.True(first.MaxY >= 45.0 - 1e-9 && first.MinY <= 1e-9);
            // Inserting at x 180 splits the segment from 90 to 360, so two segments become three
            // and the curve passes through y 200 there.
            Assert.True(cam.InsertPoint(180, 200, 0, 0, 0));
            Assert.Equal(3, cam.NumberOfSegments);
            Assert.Equal(200.0, cam.CalcSlaveValue(180), 9);
            // After sorting, index 2 is the new point at 180. Deleting it joins its segments
            // again, while a point that is not in the cam is refused with false.
            Assert.True(cam.DeleteObject(cam.GetPoint(2)));
            Assert.False(cam.DeleteObject(new CAMPoint()));
            Assert.Equal(2, cam.NumberOfSegments);
            cam.Periodic = false;
            // Without Periodic, 420 lies past the last point at 360 and is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => cam.CalcSlaveValue(420));
        }
    }
}

namespace ElreVia.Tests.CAM
{
    /// <summary>The cam's properties page (002's factory), as "object properties" makes it.</summary>
    public class CamPropertiesTests
    {
        [Fact]
        public void ThePropertiesPageShowsAndSavesTheCompileType()
        {
            IProject project = Host.PrimaryProject();
            CAMObject cam = (CAMObject)new CAMObjectFactory().Create(new[] { "0:0", "360:360" });
            // Added under the root of the primary project so the properties command can find it by
            // GUID. It is removed at the end because that project is shared.
            Guid guid = SystemInstances.ObjectMgr.AddObject(project.Handle, Guid.Empty, Guid.NewGuid(), cam, "CamProps", -1);
            PELTELOR.ElreVia.Core.Views.PropertiesEditor page = PELTELOR.ElreVia.Core.Commands.ObjectPropertiesCommand.CreatePages(project.Handle, guid).Single();
            Assert.Equal("Cam", page.Name);
            CAMPropertiesControl control = (CAMPropertiesControl)page.View;
            control.SelectCompileType(CAMCompileType.XYVA);
            // Save(true) writes the selection into the stored object, which is then read back
            // through the object manager.
            page.Save(true);
            Assert.Equal(CAMCompileType.XYVA, ((CAMObject)SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, guid).Object).Properties.CompileType);
            SystemInstances.ObjectMgr.RemoveObject(project.Handle, guid);
        }
    }
}

namespace ElreVia.Tests.CAM
{
    /// <summary>The cam editor (002), opened on a cam as the window opens it.</summary>
    public class CamEditorTests
    {
        [Fact]
        public void TheEditorStoresItsPointsAndRefusesABadRow()
        {
            IProject project = Host.PrimaryProject();
            CAMObject cam = (CAMObject)new CAMObjectFactory().Create(new[] { "0:0", "360:360" });
            Guid guid = SystemInstances.ObjectMgr.AddObject(project.Handle, Guid.Empty, Guid.NewGuid(), cam, "CamEdit", -1);
            using (CAMEditor editor = (CAMEditor)PELTELOR.ElreVia.Core.Views.EditorViews.Open(project.Handle, guid))
            {
                // Row 2 is a new third row after the two existing points; the save places it
                // between them by x.
                editor.SetCell(2, 0, "180");
                editor.SetCell(2, 1, "90");
                editor.Save(true);
                Assert.Equal(new[] { 0.0, 180.0, 360.0 }, Enumerable.Range(0, 3).Select(i => cam.GetPoint(i).X));
                Assert.Equal(2, cam.NumberOfSegments);
                editor.SetCell(1, 0, "x");
                // A non-numeric cell makes the save throw.
                Assert.Throws<ArgumentException>(() => editor.Save(true));
                editor.SetCell(1, 0, "360");
                Assert.Throws<ArgumentException>(() => editor.Save(true));
                // Neither refused save changed the cam: it keeps its three points.
                Assert.Equal(3, cam.NumberOfPoints);
            }
            SystemInstances.ObjectMgr.RemoveObject(project.Handle, guid);
        }
    }
}
