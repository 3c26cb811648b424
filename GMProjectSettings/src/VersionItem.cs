/*
 * Pairs a Version with a flag saying whether it is supported, for use as a combo box item whose
 * text comes from ToString.
 */
namespace Lorvolin.GMProgrammer.GMProjectSettings.SoftMotionOptionEditor
{
    using System;

   
    class VersionItem
    {
        public VersionItem(Version v, bool bAvailable)
        {
            // A null version is accepted only when the item is marked available.
            if (!bAvailable && v == null)
            {
                throw new ArgumentException();
            }
            this.mVersion = v;
            this.bAvailable = bAvailable;
        }

        readonly Version mVersion;

        public Version Version
        {
            get { return this.mVersion; }
        }

        readonly bool bAvailable;

        public bool Available
        {
            get { return this.bAvailable; }
        }

        public override string ToString()
        {
            if (bAvailable)
            {
                return this.mVersion.ToString();
            }
            return string.Format("{0} ({1})", this.mVersion, GMCommon.Properties.Resources.InfoVersionNotAvailable);
        }
    }
}
