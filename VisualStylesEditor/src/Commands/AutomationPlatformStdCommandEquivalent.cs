/*
 * Lets a derived command reuse a standard command's type identity by reporting that command's Guid
 * as its CommandTypeGuid.
 */
using System;

namespace PELTELOR.VisualStylesEditor.Commands
{
    public abstract class AutomationPlatformStdCommandEquivalent : StdCommand
    {
        protected abstract Guid EquivalentStdCommandGuid { get; }

        protected override Guid CommandTypeGuid
        {
            get
            {
                return EquivalentStdCommandGuid;
            }
        }
    }
}
