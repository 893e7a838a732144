namespace AlbeTia.ElementUtils.StorageClasses {
    /// <summary>
    /// Тип элемента для ЧПУ
    /// </summary>
    public enum CNCElementType {
        /// <summary>
        /// none is 0, so a default-initialised value reads as none; the other numbers are explicit.
        /// </summary>
        none = 0,
        chord = 1,
        /// <summary>
        /// Элемент обозначается как Раскоску(Web)
        /// </summary>
        web = 2,
        /// <summary>
        /// Элемент обозначается как Накладка(Plate)
        /// </summary>
        plate = 3,
        hole = 4,
        stud = 5,
        /// <summary>
        /// Элемент обозначается как Бревно (Log)
        /// </summary>
        log = 6,
        /// <summary>
        /// Элемент обозначается как FrameBeam
        /// </summary>
        frameBeam = 7,
        detail = 8,
        panel = 9,
        /// <summary>
        /// Add new types with the next unused number, since reusing one would merge two kinds.
        /// </summary>
        sheathing = 10

    }
}
