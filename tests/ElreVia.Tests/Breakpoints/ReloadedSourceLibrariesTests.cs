/*
 * Reaches the internal map between compiled library projects and the source projects opened for
 * them by reflection. It creates the map through its non-public constructor and calls its
 * non-public instance methods by name. Projects are created in the running engine, and a project
 * counts as open while the engine still finds it by its handle. The map answers in both
 * directions, closes a source project when it is replaced or cleared, and leaves compiled
 * libraries open.
 */
using System;
using System.Reflection;
using PELTELOR.ElreVia.Core;
using Xunit;

namespace ElreVia.Tests.Breakpoints
{
    /// <summary>The source projects opened for compiled libraries, kept and closed by the part's map.</summary>
    public class ReloadedSourceLibrariesTests
    {
        private readonly object _map;

        public ReloadedSourceLibrariesTests()
        {
            Host.Start();
            Type t = Type.GetType("PELTELOR.ElreVia.Breakpoints.ReloadedSourceLibraries, PELTELOR.ElreVia.Breakpoints", true);
            _map = Activator.CreateInstance(t, true);
        }

        private object Call(string stMethod, params object[] args)
        {
            return _map.GetType().GetMethod(stMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_map, args);
        }

        private static IProject Open(string stName)
        {
            // The GUID suffix keeps project names unique across tests that share one engine.
            return SystemInstances.Engine.Projects.CreateProject("", stName + "_" + Guid.NewGuid().ToString("N"), null);
        }

        private static bool IsOpen(IProject p)
        {
            return SystemInstances.Engine.Projects.GetProjectByHandle(p.Handle) != null;
        }

        [Fact]
        public void SourceProjectsAreFoundBothWaysAndClosedByClear()
        {
            IProject libA = Open("LibA"), srcA = Open("LibA_source"), libB = Open("LibB"), srcB = Open("LibB_source");
            Call("PutSourceLibrary", libA.Handle, srcA.Handle);
            Call("PutSourceLibrary", libB.Handle, srcB.Handle);

            Assert.True((bool)Call("HasSourceLibrary", libA.Handle));
            Assert.Equal(srcB.Handle, Call("GetSourceLibraryProjectHandle", libB.Handle));
            Assert.Equal(libA.Handle, Call("GetCompiledLibraryProjectHandle", srcA.Handle));

            Call("Clear");
            Assert.False(IsOpen(srcA));
            Assert.False(IsOpen(srcB));
            Assert.True(IsOpen(libA));
            Assert.False((bool)Call("HasSourceLibrary", libA.Handle));
        }

        [Fact]
        public void PuttingASecondSourceClosesTheFirst()
        {
            IProject lib = Open("Lib"), first = Open("Lib_source1"), second = Open("Lib_source2");
            Call("PutSourceLibrary", lib.Handle, first.Handle);
            Call("PutSourceLibrary", lib.Handle, second.Handle);

            Assert.False(IsOpen(first));
            Assert.Equal(second.Handle, Call("GetSourceLibraryProjectHandle", lib.Handle));
            // Once replaced, the first source is no longer in the map, so asking for its compiled
            // library answers its own handle.
            Assert.Equal(first.Handle, Call("GetCompiledLibraryProjectHandle", first.Handle));
            Call("Clear");
        }

        [Fact]
        public void WithoutASourceTheHandleItselfIsAnsweredAndAClosedSourceIsPassedOver()
        {
            IProject lib = Open("Lib"), src = Open("Lib_source");
            // With no entry, the source lookup answers the library's own handle.
            Assert.Equal(lib.Handle, Call("GetSourceLibraryProjectHandle", lib.Handle));
            Call("PutSourceLibrary", lib.Handle, src.Handle);
            src.Close();
            // Clear passes over a source that is already closed without throwing, and still
            // empties the map.
            Call("Clear");
            Assert.False((bool)Call("HasSourceLibrary", lib.Handle));
        }
    }
}
