namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.MathFunctions
{
/// <summary>
    /// Univ. Parameters of math function
    /// </summary>
    public enum Parameters : int
    {
        /// <summary>
        /// Parameter 'G' of formula
        /// </summary>
        G,

        /// <summary>
        /// Parameter 'H' of formula
        /// </summary>
        H,

        /// <summary>
        /// Parameter 'I' of formula
        /// </summary>
        I,

        /// <summary>
        /// Parameter 'J' of formula
        /// </summary>
        J,

        /// <summary>
        /// Parameter 'K' of formula
        /// </summary>
        K,

        /// <summary>
        /// Parameter 'L' of formula
        /// </summary>
        L,

        /// <summary>
        /// Parameter 'M' of formula
        /// </summary>
        M,

        /// <summary>
        /// Parameter 'N' of formula
        /// </summary>
        N,

        /// <summary>
        /// Parameter 'O' of formula
        /// </summary>
        O,

        /// <summary>
        /// Parameter 'P' of formula
        /// </summary>
        P,

        /// <summary>
        /// Parameter 'Q' of formula
        /// </summary>
        Q,

        /// <summary>
        /// Parameter 'R' of formula
        /// </summary>
        R,

        /// <summary>
        /// Parameter 'S' of formula
        /// </summary>
        S,

        /// <summary>
        /// Parameter 'T' of formula
        /// </summary>
        T,

        /// <summary>
        /// Parameter 'U' of formula
        /// </summary>
        U,

        /// <summary>
        /// Parameter 'V' of formula
        /// </summary>
        V,

        /// <summary>
        /// Parameter 'W' of formula
        /// </summary>
        W,

        /// <summary>
        /// Parameter 'X' of formula
        /// </summary>
        X,

        /// <summary>
        /// Parameter 'Y' of formula
        /// </summary>
        Y,

        /// <summary>
        /// Parameter 'Z' of formula
        /// </summary>
        Z,
    };
}
