namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>A system event of the controller and the function that handles it.</summary>
    public interface ISysEvent : System.ICloneable
    {
        string Eventname { get; }

        string Description { get; }

        /// <summary>The function that the event calls; empty while none is mapped.</summary>
        string FunctionToCallName { get; set; }

        bool Active { get; set; }

        /// <summary>The place of the event in the configuration's list.</summary>
        short Position { get; set; }

        /// <summary>The library that declares the event's parameter structure; may be empty.</summary>
        string Library { get; }

        /// <summary>The type of the handler's in-out parameter.</summary>
        string ParameterStruct { get; }

        /// <summary>Whether the other event is the same event (by name).</summary>
        bool IsEqualEvent(ISysEvent other);

        /// <summary>The variable of the event's instance that holds the last call's result.</summary>
        string GetEventResultVariable();

        /// <summary>The variable of the event's instance that counts its calls.</summary>
        string GetCallCounterVariable();
    }
}
