/*
 * Read-only id, key and data source, plus an asynchronous Load.
 */
namespace INS.Components.Config;

public interface IConfig
{
    int Id { get; }
    string Key { get; }
    string DataSource { get; }

    Task<IConfig?> Load();
}
