namespace AlbeTia.ElementUtils.WallUtils
{
    /// <summary>
    /// Typ punktu na ścianie
    /// </summary>
    public enum WallEndType
    {
        /// <summary>
        /// Niewłaściwy typ
        /// </summary>
        Invalid = -1,

        /// <summary>
        /// Początek linii krzywej ściany
        /// </summary>
        Start = 0,

        /// <summary>
        /// Koniec linii krzywej ściany
        /// </summary>
        End = 1,

        /// <summary>
        /// Punkt na środku
        /// </summary>
        Midlle = 2
    }
}
