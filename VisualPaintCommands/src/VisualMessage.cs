using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.VisualPaintCommands
{
    /// <summary>The category of the messages of painting visualisations; its painters create one for each message, so all are one category.</summary>
    [TypeGuid("{8287E7E9-1EBD-4310-B0F8-4E70247E8C0E}")]
    public class VisualMessageCategory : IMessageCategory
    {
        public string Text => "Visualization";

        public override bool Equals(object obj) => obj is VisualMessageCategory;

        public override int GetHashCode() => typeof(VisualMessageCategory).GetHashCode();
    }

    /// <summary>A message of painting a visualisation, tied to no object or position.</summary>
    public class VisualMessage : IMessage
    {
        public VisualMessage(Severity severity, string stText)
        {
            Severity = severity;
            Text = stText;
        }

        public string Text { get; }

        public Severity Severity { get; }

        public int ProjectHandle => -1;

        public Guid ObjectGuid => Guid.Empty;

        public long Position => -1;

        public short PositionOffset => 0;

        public short Length => 0;
    }
}
