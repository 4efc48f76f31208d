using System;

namespace BRITETO.Extensions;

public static class NumberExtensions
{
    const float Tolerance = 0.001f;

    public static bool IsEqual(this float? f1, float? f2)
    {
        if (!f1.HasValue)
            return !f2.HasValue;
        if (!f2.HasValue)
            return false;

        // Two values count as equal when within 0.001 of each other; two nulls are equal, one null
        // is not.
        return MathF.Abs(f1.Value - f2.Value) < Tolerance;
    }
}
