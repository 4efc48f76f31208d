/*
 * Disposes any object that implements IDisposable and leaves all other objects unchanged.
 */
using System;

namespace BRITETO.Extensions;

public static class ObjectExtensions
{
    public static void DisposeIfDisposable(this object obj)
    {
        if (obj is IDisposable disposable)
        {
            disposable.Dispose();
        }
    }
}
