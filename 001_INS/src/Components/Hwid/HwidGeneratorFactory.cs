/*
 * Supplies the hardware id generator, always asking HwidFactory for the non-development variant.
 */
using ClientRuntime.Hwid;

namespace INS.Components.Hwid
{
    public static class HwidGeneratorFactory
    {
        private const bool IsDevelopment = false;

        public static IHwidGenerator Get() => HwidFactory.Get(IsDevelopment);
    }
}
