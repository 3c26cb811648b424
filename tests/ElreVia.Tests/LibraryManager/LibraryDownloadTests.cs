/*
 * Checks how the library download item builds download URLs from the download-server options, and
 * how it handles equality and state-change events. Each test builds an item with Item and writes
 * its options under one sub-key, through Key or the batch "options set" command. The URLs are then
 * read back from DownloadInfo. Every option a test writes is deleted in finally, so the User and
 * Machine roots are left as they were for the next test.
 */
using System;
using System.Collections;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.LibManEditor;
using Xunit;

namespace ElreVia.Tests.LibraryManager
{
    /// <summary>Download URLs of a missing library (047): the download item asks every provider of the plug-ins.</summary>
    public class LibraryDownloadTests
    {
        private const string SubKey = "{816F0281-00D5-4d94-AF82-41F3F6A77C51}";

        /// <summary>
        /// Calls Host.Start before the component manager is asked for an instance, so each test can
        /// build items without setup of its own.
        /// </summary>
        private static ILibraryDownloadItem Item(string stTitle, string stVersion, string stCompany)
        {
            Host.Start();
            ILibraryDownloadItem item = ComponentManager.Singleton.CreateInstance<ILibraryDownloadItem>(new Guid("{7C59A01C-A219-42E8-A516-16D73BA35E8A}"));
            item.Title = stTitle;
            item.Version = stVersion;
            item.Company = stCompany;
            return item;
        }

        /// <summary>
        /// CreateSubKey serves for reading, writing and deleting alike, so no test has to check
        /// first whether the sub-key exists.
        /// </summary>
        private static IOptionKey Key(OptionRoot root) => SystemInstances.OptionStorage.GetRootKey(root).CreateSubKey(SubKey);

        [Fact]
        public void DownloadUrlsComeFromTheConfiguredServersWithoutDuplicates()
        {
            ILibraryDownloadItem item = Item("Util", "3.5.1.0", "Acme");
            // The list holds two usable bases, a string that is no URL, an empty string, and a
            // repeat of the first base ending in a backslash. The expected result keeps only two
            // URLs, so the unusable entries are dropped and the backslash form counts as a
            // duplicate.
            Key(OptionRoot.User)["LibraryDownloadServers"] = new ArrayList { "http://127.0.0.1:8765/libs/", "not a url", "", "http://127.0.0.1:8765/libs\\", "http://localhost:8766/store" };
            try
            {
                Assert.Equal(new[] { "http://127.0.0.1:8765/libs/Acme/Util/3.5.1.0", "http://localhost:8766/store/Acme/Util/3.5.1.0" },
                    item.DownloadInfo.Select(i => i.DownloadUrl.ToString()).ToArray());
                Assert.All(item.DownloadInfo, i => Assert.Equal(LibraryType.LibraryUnit, i.LibraryType));
                // DownloadInfo is read again after the change, and the expected URL stops at the
                // title, so a "*" version adds no version segment.
                item.Version = "*";
                Assert.Equal("http://127.0.0.1:8765/libs/Acme/Util", item.DownloadInfo[0].DownloadUrl.ToString());
            }
            finally
            {
                Key(OptionRoot.User).DeleteValue("LibraryDownloadServers");
            }
        }

        [Fact]
        public void WithoutAServerListTheMachinesDefaultServerIsUsed()
        {
            ILibraryDownloadItem item = Item("Util", "1.0.0.0", "Acme");
            // Only the machine-wide default server is set here, and no user server list exists.
            Host.Batch("options set Machine " + SubKey + " LibraryDownloadDefaultServer http://127.0.0.1:8765/default");
            try
            {
                Assert.Equal("http://127.0.0.1:8765/default/Acme/Util/1.0.0.0", item.DownloadInfo.Single().DownloadUrl.ToString());
                // An empty list is not the same as no list: once the value exists, even empty, the
                // default server is no longer used.
                Key(OptionRoot.User)["LibraryDownloadServers"] = new ArrayList();
                Assert.Empty(item.DownloadInfo);
            }
            finally
            {
                Key(OptionRoot.User).DeleteValue("LibraryDownloadServers");
                Key(OptionRoot.Machine).DeleteValue("LibraryDownloadDefaultServer");
            }
        }

        [Fact]
        public void DownloadItemsAreEqualIgnoringCaseAndTellAStateChangeOnce()
        {
            ILibraryDownloadItem item = Item("Util", "1.0.0.0", "Acme");
            int nChanges = 0;
            item.DownloadStateChanged += (s, e) => nChanges++;
            // The second assignment of the same state must not raise the event again.
            item.DownloadState = ELibraryDownloadState.Downloading;
            item.DownloadState = ELibraryDownloadState.Downloading;
            Assert.Equal(1, nChanges);
            // Title and company differ only in case and still compare equal, while a different
            // version makes the items unequal.
            Assert.Equal(item, Item("UTIL", "1.0.0.0", "acme"));
            Assert.NotEqual(item, Item("Util", "1.0.0.1", "Acme"));
        }
    }
}
