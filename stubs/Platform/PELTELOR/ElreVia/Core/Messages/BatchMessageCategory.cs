// Stand-in for the IDE platform: the category of the messages of batch commands and of the frame.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Messages
{
    [TypeGuid("{3C9E1B62-5D6F-4A1B-8F0E-2B7D4E9A6C15}")]
    public class BatchMessageCategory : IMessageCategory
    {
        public static readonly BatchMessageCategory Instance = new BatchMessageCategory();

        public string Text => "Batch";
    }
}
