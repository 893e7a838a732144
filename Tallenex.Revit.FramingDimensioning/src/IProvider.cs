namespace AlbeTia.Common.ValueProviders.Interfaces;

/// <summary>
/// Provides an item to the caller.
/// </summary>
public interface IProvider<T>
{
    /// <summary>
    /// Provides an item to the caller.
    /// </summary>
    T Provide();
}
