/*
 * Reads the library download settings from the option storage and writes the user's server list
 * back to it. The server list never comes back null: when the user root holds no list, it is built
 * from the default server, so a download URL provider always gets a list, which may be empty. The
 * sub keys are opened again on each access and are not cached.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// The not-supported flag and the default server are read from the machine root, and the server
    /// list from the user root, all under the same fixed sub key.
    /// </summary>
    internal static class LibraryDownloadOptionsHelper
    {
        private static readonly String LIBRARY_DOWNLOAD_NOT_SUPPORTED = "LibraryDownloadNotSupported";
        private static readonly String LIBRARY_DOWNLOAD_DEFAULT_SERVER = "LibraryDownloadDefaultServer";
        private static readonly String LIBRARY_DOWNLOAD_SERVERS = "LibraryDownloadServers";

        private static readonly String SUB_KEY = "{816F0281-00D5-4d94-AF82-41F3F6A77C51}";

        public static bool LibraryDownloadNotSupported
        {
            get
            {
                // The && short-circuits, so the cast runs only when a Boolean is stored; if no
                // value is stored, the flag reads false, meaning download is supported.
                return MachineOptionKey.HasValue(LIBRARY_DOWNLOAD_NOT_SUPPORTED, typeof(Boolean)) && (Boolean)MachineOptionKey[LIBRARY_DOWNLOAD_NOT_SUPPORTED];
            }
        }

        public static String LibraryDownloadDefaultServer
        {
            get
            {
                // A string stored on the machine root replaces the built-in default and is
                // returned unchanged, even if it is blank.
                if (MachineOptionKey.HasValue(LIBRARY_DOWNLOAD_DEFAULT_SERVER, typeof(String)))
                {
                    return (String) MachineOptionKey[LIBRARY_DOWNLOAD_DEFAULT_SERVER];
                }
                return "https://store.vendor.example/VendorLibs/";
            }
        }

        public static ArrayList LibraryDownloadServers
        {
            get
            {
                // A stored user list replaces the default completely, even when it is empty; in
                // that case the default server is not added.
                if (OptionKey.HasValue(LIBRARY_DOWNLOAD_SERVERS, typeof(System.Collections.ArrayList)))
                {
                    return (ArrayList)OptionKey[LIBRARY_DOWNLOAD_SERVERS];
                }

                // Fallback list: one entry holding the default server, or no entries when that
                // server is null or whitespace.
                ArrayList ret = new ArrayList();
                string stDefault = LibraryDownloadDefaultServer;
                if (!string.IsNullOrWhiteSpace(stDefault))
                {
                    ret.Add(stDefault);
                }
                return ret;
            }

            set
            {
                // Writes to the user root only; the machine default is never changed here.
                OptionKey[LIBRARY_DOWNLOAD_SERVERS] = value;
            }
        }

        private static IOptionKey OptionKey
        {
            get { return APEnvironment.OptionStorage.GetRootKey(OptionRoot.User).CreateSubKey(SUB_KEY); }
        }

        private static IOptionKey MachineOptionKey
        {
            get { return APEnvironment.OptionStorage.GetRootKey(OptionRoot.Machine).CreateSubKey(SUB_KEY); }
        }
    }
}
