using System;

using AlbeTia.Common.ValueProviders.Interfaces;

namespace Tallenex.Revit.FramingDimensioning.Common.Providers;

/// <summary>
/// Provides an item using a function.
/// </summary>
public class FuncProvider<T> : IProvider<T>
{
    private readonly Func<T> _itemProvider;

    /// <summary>
    /// Initializes a new instance of the <see cref="FuncProvider{T}"/> class for the specified function.
    /// </summary>
    /// <param name="itemProvider">A function to invoke to provide an item to the caller.</param>
    public FuncProvider(Func<T> itemProvider)
    {
        // A null function is accepted here and fails only when Provide runs.
        _itemProvider = itemProvider;
    }

    /// <summary>
    /// Provides an item to the caller.
    /// </summary>
    public virtual T Provide()
    {
        // Runs the function on every call without caching; any exception it throws reaches the
        // caller.
        return _itemProvider();
    }
}
