namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The attributes that element descriptions give their type nodes, as the code generation reads them.</summary>
    public static class CommonAttributes
    {
        /// <summary>The node takes the address of the visualisation's input instance.</summary>
        public const string Input = "input";

        /// <summary>The node takes the instance that initialises the element; its value is that instance's type.</summary>
        public const string ComplexElementInitProvider = "complexelementinitprovider";
    }
}
