namespace PELTELOR.ElreVia.ConvertedIECCode
{
    /// <summary>
    /// The global context of one converted IEC program: every generated constructor and method
    /// gets it and casts it to the program's own <c>__GlobalContext</c>, which holds the library
    /// instances and the global variables.
    /// </summary>
    public interface IGlobalContext
    {
    }

    /// <summary>Marks a global context of the second generator version.</summary>
    public interface IGlobalContext2 : IGlobalContext
    {
    }

    /// <summary>A global context of the third generator version, with its flags (bit 0: the paint buffer writes
    /// multi-byte values in the target's swapped byte order).</summary>
    public interface IGlobalContext3 : IGlobalContext2
    {
        long GetFlags();
    }
}
