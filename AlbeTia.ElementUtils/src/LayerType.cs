/*
 * Names layer positions; zero, the enum's default value, means no position is set.
 */
namespace AlbeTia.ElementUtils {
    /// <summary>
    /// Тип слоя
    /// </summary>
    public enum LayerType {
        Undifiend = 0,
        Top = 1,
        Bottom = 2,
        Interior = 3,
        Exterior = 4,
        Side = 5
    }
}
