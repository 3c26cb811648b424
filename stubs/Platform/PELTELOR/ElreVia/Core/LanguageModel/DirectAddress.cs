// Stand-in for the IDE platform: the AT address of a variable (%IX0.0, %MW4, ...).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class DirectAddress : IDirectVariable
    {
        private readonly string _stText;

        public DirectAddress(string stText)
        {
            _stText = stText;
        }

        public override string ToString() => _stText;
    }
}
