namespace AlbeTia.ElementUtils {
    /// <summary>
    /// Ориентация стержня арматуры
    /// </summary>
    public enum RebarOrientation {
        /// <summary>
        /// Horizontal is implicitly 0, so a default value is Horizontal, not None.
        /// </summary>
        Horizontal,
        Vertical,
        None
    }
}
