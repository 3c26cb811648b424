using System;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Event data of one value.</summary>
    public class EventArgsT<T> : EventArgs
    {
        public EventArgsT(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
