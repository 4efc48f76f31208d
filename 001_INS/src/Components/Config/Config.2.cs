/*
 * Holds an id, key and data source in memory; Load just returns this instance.
 */
namespace INS.Components.Config;

public class Config : IConfig
{
    public int Id { get; set; }
    public string Key { get; set; } = "";
    public string DataSource { get; set; } = ".";
    public Task<IConfig?> Load()
    {
        return Task.FromResult<IConfig?>(this);
    }
}
