/*
 * Declares lookups that return Signal records by SPN, by PGN or by search text, plus closing and a
 * closed check.
 */
using System.Collections.Generic;
using System.Data.SQLite;

namespace PELTELOR.ElreVia.DeviceEditorJ1939.DAOLayer
{
    public interface ISignalDAO
    {
        List<Signal> GetAllSignals();
        /// <summary>
        /// Returns a single Signal, while the PGN and text lookups return lists.
        /// </summary>
        Signal FindSignalBySPN(uint SPN);
        List<Signal> FindSignalsByPGN(uint PGN);
        List<Signal> FindByText(string stSearchText);
        void Close();
        bool IsClosed();
    }
}
