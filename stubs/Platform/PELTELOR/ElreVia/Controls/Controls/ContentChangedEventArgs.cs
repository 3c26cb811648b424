// Stand-in for the IDE platform: text inserted into or removed from a text editor control.
using System;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class ContentChangedEventArgs : EventArgs
    {
        public ContentChangedEventArgs(int nOffset, int nLength)
        {
            Offset = nOffset;
            Length = nLength;
        }

        public int Offset { get; }

        public int Length { get; }
    }
}
