// Stand-in for the IDE platform: the handler of the signature events.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public delegate void SignatureChangedEventHandler(object sender, SignatureChangedEventArgs e);
}
