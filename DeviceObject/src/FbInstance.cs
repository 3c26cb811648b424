namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>A function block instance of a required library: its variable and the function block that diagnoses the device.</summary>
    public class FbInstance : IFbInstance3
    {
        private class Mapping : IVariableMapping
        {
            public string Variable { get; set; }

            public bool CreateVariable => true;
        }

        public FbInstance(string stVariable, string stFbNameDiag)
        {
            Instance = new Mapping { Variable = stVariable };
            FbNameDiag = stFbNameDiag;
        }

        public IVariableMapping Instance { get; }

        public string FbNameDiag { get; }

        /// <summary>The function block's name (the description's attribute fbname).</summary>
        public string FbName { get; set; } = string.Empty;
    }
}
