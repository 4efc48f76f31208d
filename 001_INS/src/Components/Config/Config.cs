/*
 * In-memory IConfig whose Load reads nothing and returns this same instance.
 */
using System.Threading.Tasks;

namespace INS.Components.Config
{
    public class Config : IConfig
    {
        public int Id { get; set; }
        public string Key { get; set; } = "";
        public string DataSource { get; set; } = ".";

        public Task<IConfig> Load()
        {
            return Task.FromResult((IConfig)this);
        }

    }
}
