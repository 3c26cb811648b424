namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The head of a section as written: its name and target.</summary>
    public class SecSyn
    {
        public LPos Pos { get; set; }

        public string Name { get; set; }

        /// <summary>What follows the colon (null if nothing).</summary>
        public string Target { get; set; }
    }
}
