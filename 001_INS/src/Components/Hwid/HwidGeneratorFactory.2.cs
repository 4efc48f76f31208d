/*
 * Get returns a new DefaultHwidGenerator on every call.
 */
namespace INS.Components.Hwid;

public abstract class HwidGeneratorFactory
{
    public static IHwidGenerator Get()
    {
        return new DefaultHwidGenerator();
    }
}
