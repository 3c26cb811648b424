using System.IO;

namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    /// <summary>
    /// A PROFIBUS GSD file (device data base): lines "Keyword = Value", ';' starts a comment. It
    /// reads what the group dialog asks: whether the slave supports the freeze and sync modes
    /// (Freeze_Mode_supp, Sync_Mode_supp; 1 supported).
    /// </summary>
    internal class GsdFile
    {
        private readonly Stream _stream;

        internal GsdFile(Stream stream, string stPath, ErrorLog errorLog)
        {
            _stream = stream;
        }

        internal bool IsFreezeModeSupported { get; private set; }

        internal bool IsSyncModeSupported { get; private set; }

        internal void Import()
        {
            using (StreamReader reader = new StreamReader(_stream))
            {
                string stLine;
                while ((stLine = reader.ReadLine()) != null)
                {
                    int nComment = stLine.IndexOf(';');
                    string st = (nComment >= 0 ? stLine.Substring(0, nComment) : stLine).Trim();
                    int nEquals = st.IndexOf('=');
                    if (nEquals < 0)
                    {
                        continue;
                    }
                    string stKey = st.Substring(0, nEquals).Trim();
                    string stValue = st.Substring(nEquals + 1).Trim();
                    if (string.Equals(stKey, "Freeze_Mode_supp", System.StringComparison.OrdinalIgnoreCase))
                    {
                        IsFreezeModeSupported = stValue == "1";
                    }
                    else if (string.Equals(stKey, "Sync_Mode_supp", System.StringComparison.OrdinalIgnoreCase))
                    {
                        IsSyncModeSupported = stValue == "1";
                    }
                }
            }
        }
    }
}
