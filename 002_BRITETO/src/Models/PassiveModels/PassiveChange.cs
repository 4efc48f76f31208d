/*
 * Collects added, changed and removed items of type T, keeping old and new values for changes.
 * Each list is capped at 1000 entries, and extra entries are dropped without notice. Lookups read
 * either a new-state view (Added plus the new side of Changed) or an old-state view (Removed plus
 * the old side of Changed).
 */
using MemoryPack;

namespace BRITETO.Models.PassiveModels;

public class PassiveChange<T>
{
    /// <summary>
    /// Per-list cap checked separately by Add, Change and Remove.
    /// </summary>
    const int Limit = 1000;

    public List<PassiveChangeObject<T>> Added { get; set; } = [];
    public List<PassiveChangeObjectDouble<T>> Changed { get; set; } = [];
    public List<PassiveChangeObject<T>> Removed { get; set; } = [];

    public void Add(PassiveChangeObject<T> item)
    {
        if (Added.Count >= Limit) return;
        Added.Add(item);
    }

    /// <summary>
    /// Searches Removed, then new values in Changed, then Added. The first non-null match wins, so
    /// a removed item hides a matching added one.
    /// </summary>
    public T? FirstOrDefault(Func<T, bool> match) => Removed.Select(x => x.Item).FirstOrDefault(match) ?? Changed.Select(x => x.NewItem).FirstOrDefault(match) ?? Added.Select(x => x.Item).FirstOrDefault(match);
    public T? FirstOrDefault(Func<T, bool> match, bool old) => old == false ? FirstOrDefaultNew(match) : FirstOrDefaultOld(match);
    public T? FirstOrDefaultNew(Func<T, bool> match) => Changed.Select(x => x.NewItem).FirstOrDefault(match) ?? Added.Select(x => x.Item).FirstOrDefault(match);
    /// <summary>
    /// Checks old values in Changed before Removed.
    /// </summary>
    public T? FirstOrDefaultOld(Func<T, bool> match) => Changed.Select(x => x.OldItem).FirstOrDefault(match) ?? Removed.Select(x => x.Item).FirstOrDefault(match);

    public IEnumerable<T> Where(Func<T, bool> match, bool old) => old == false ? WhereNew(match) : WhereOld(match);
    /// <summary>
    /// Lazy: the lists are read when the result is enumerated, not when this is called.
    /// </summary>
    public IEnumerable<T> WhereNew(Func<T, bool> match) => Added.Select(x => x.Item).Concat(Changed.Select(x => x.NewItem)).Where(match);
    public IEnumerable<T> WhereOld(Func<T, bool> match) => Removed.Select(x => x.Item).Concat(Changed.Select(x => x.OldItem)).Where(match);

    public void Change(PassiveChangeObjectDouble<T> item)
    {
        if (Changed.Count >= Limit) return;
        Changed.Add(item);
    }

    public void Remove(PassiveChangeObject<T> item)
    {
        if (Removed.Count >= Limit) return;
        Removed.Add(item);
    }

    public void Clear() { Added.Clear(); Changed.Clear(); Removed.Clear(); }

    /// <summary>
    /// Uses &gt; rather than &gt;=, so lists filled only through Add, Change and Remove, which stop
    /// at 1000, never trip it.
    /// </summary>
    public bool IsExceedLimits() => Added.Count > Limit || Changed.Count > Limit || Removed.Count > Limit;
}
