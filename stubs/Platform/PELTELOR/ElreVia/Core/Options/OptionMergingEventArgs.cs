// Stand-in for the IDE platform: the data of the event raised before a value is merged; a handler
// may cancel the merge of that value.
namespace PELTELOR.ElreVia.Core.Options
{
    public class OptionMergingEventArgs : OptionEventArgs
    {
        public OptionMergingEventArgs(IOptionKey optionKey, string stValue, object newValue)
            : base(optionKey, stValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; }

        public bool Cancel { get; set; }
    }
}
