/*
 * Contract for an identified, keyed configuration with a data source, loaded asynchronously into
 * an IConfig.
 */
using System.Threading.Tasks;

namespace INS.Components.Config
{
    public interface IConfig
    {
        int Id { get; }
        string Key { get; }

        string DataSource { get; }

        Task<IConfig> Load();
    }
}
