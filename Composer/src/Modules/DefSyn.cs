namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A definition as written: its name and the text of its value.</summary>
    public class DefSyn
    {
        public LPos Pos { get; set; }

        public string Name { get; set; }

        public string ValueText { get; set; }
    }
}
