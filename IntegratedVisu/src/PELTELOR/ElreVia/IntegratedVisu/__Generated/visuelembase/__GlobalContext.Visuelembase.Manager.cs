namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        public partial class __Visuelembase
        {
            /// <summary>
            /// The visu manager's register and unregister results (the callers' holder Cu).
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseCuHandler Cu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBaseCuHandler();

            /// <summary>
            /// A visualisation's name without what its full name adds: the part after the last
            /// ".". The visu manager's FindVisuIndex and the dialog manager's FindDialogIndexByName compare it
            /// with GetName(false) once the full name, GetName(true), did not match; the GETNAME method that
            /// 138's STCodeGenerator generates gives the namespace, ".", and the path for the full name and
            /// the object's own name for the short one.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RemoveInstanceNumber(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                string text = name.GetString();
                return new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, text.Substring(text.LastIndexOf('.') + 1));
            }

            /// <summary>
            /// The number of elements that a visualisation holds, as a DWORD: the dialog manager
            /// gives each shown dialog the element positions from its first one on by this count (and reads
            /// GetElementArray's count for the same dialog beside it); the input slot table keeps the largest
            /// count of the registered visualisations and the sum over the dialogs.
            /// </summary>
            public long GetElementCount(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper count = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                visualisation.GetElementArray(count, GlobalContext);
                return count.value & 4294967295L;
            }
        }
    }

    namespace visuelembase
    {
        /// <summary>
        /// The results that the visu manager's RegisterVisu and UnregisterVisu hand to the host. No line
        /// gives them a value: these are this build's own, 0 for success and negative for a failure, as the
        /// library's other result codes.
        /// </summary>
        public class ElementBaseCuHandler
        {
            /// <summary>RegisterVisu: the visualisation list refused the visualisation.</summary>
            public short aag = -2;
            /// <summary>UnregisterVisu: the visualisation was not removed.</summary>
            public short aah = -1;
            /// <summary>Registered or unregistered.</summary>
            public short aai = 0;
        }
    }
}
