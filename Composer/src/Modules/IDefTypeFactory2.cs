namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The composer's types of definition values.</summary>
    public interface IDefTypeFactory2
    {
        /// <summary>An identifier (a string).</summary>
        IDefType GetDefTypeId();

        /// <summary>TEXTLIST.ID (an ITextRef).</summary>
        IDefType GetDefTypeTextListEntry();

        /// <summary>A time literal T#... (its text).</summary>
        IDefType GetDefTypeTimeLiteral();

        /// <summary>A string literal '...' (its content).</summary>
        IDefType GetDefTypeStringLiteral();

        /// <summary>TRUE or FALSE (a bool).</summary>
        IDefType GetDefTypeBoolFlag();

        /// <summary>A number literal, maybe negative (its text).</summary>
        IDefType GetDefTypeLiteral();

        /// <summary>An access to a variable of the module's function block (an IInstanceAccess).</summary>
        IDefType GetDefTypeInstancePath();
    }
}
