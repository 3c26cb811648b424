/*
 * Exposes fixed GUID identifiers as static read-only fields, parsed once when the class is first
 * initialized.
 */
using System;

namespace PELTELOR.ElreVia.VisualPaintCommands
{
    public abstract class Guids
    {
        protected Guids()
        {
        }

        /// <summary>
        /// Editing a string changes the identifier that every caller of this field compares
        /// against.
        /// </summary>
        public static readonly Guid OfflinePaintCommandStream = new Guid("{B0CD9AB3-DC28-4A8A-852B-38666E5E9D7F}");
        public static readonly Guid ImagePoolSearcher = new Guid("{9FA073FA-1519-4c3e-9695-624712FC4C88}");
        public static readonly Guid VisualMessageCategory = new Guid("{8287E7E9-1EBD-4310-B0F8-4E70247E8C0E}");
    }
}
