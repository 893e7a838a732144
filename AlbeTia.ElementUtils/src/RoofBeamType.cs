using System;

namespace AlbeTia.ElementUtils {
    /// <summary>
    /// Тип элемента каркаса крыши
    /// </summary>
    [Flags]
    public enum RoofBeamType {
        /// <summary>
        /// Тип не задан
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// Стропило
        /// </summary>
        Rafter = 1, 
        /// <summary>
        /// Диагональное ребро
        /// </summary>
        Hip = 2,
        /// <summary>
        /// Прямоугольное ребро
        /// </summary>
        Valley = 4,
        /// <summary>
        /// Конёк
        /// </summary>
        Ridge = 8,
        /// <summary>
        /// Подрожник
        /// </summary>
        Trimer = 16,
        /// <summary>
        /// Подкос
        /// </summary>
        Girder = 32,
        /// <summary>
        /// Ригель
        /// </summary>
        Sleeper = 64
    }
}
