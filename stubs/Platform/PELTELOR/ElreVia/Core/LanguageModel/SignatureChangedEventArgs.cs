// Stand-in for the IDE platform: a signature of the language model that has changed.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class SignatureChangedEventArgs : EventArgs
    {
        /// <summary>The application of the signature; empty for a library's or when not known.</summary>
        public Guid ApplicationGuid { get; set; }
    }
}
