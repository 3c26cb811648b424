namespace PELTELOR.ElreVia.ProfinetIO.GsdmlDB
{
    // The entries of the GSDML database (a device access point, a module, a submodule of the installed
    // descriptions) that the module match of a scan (ScanDevice, left out with the database) fills;
    // their fields stand with that database, which no file holds (README, 043).

    /// <summary>A device access point of an installed description.</summary>
    internal class DevdescEntry
    {
    }

    /// <summary>A module that a device access point can hold.</summary>
    internal class ModuleEntry
    {
    }

    /// <summary>A submodule that a module can hold.</summary>
    internal class SubmoduleEntry
    {
    }
}
