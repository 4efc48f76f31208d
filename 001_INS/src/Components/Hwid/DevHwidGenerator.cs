/*
 * Returns the fixed hardware id "DEBUG" without reading any hardware.
 */
namespace INS.Components.Hwid;

public class DevHwidGenerator : IHwidGenerator
{
    public string Generate()
    {
        return "DEBUG";
    }
}
