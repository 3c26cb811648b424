// Stand-in for the IDE platform: a signature of the language model that has changed.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class SignatureChangedEventArgs : EventArgs
    {
    }
}
