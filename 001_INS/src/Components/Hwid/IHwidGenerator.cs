/*
 * Contract for producing a hardware id string for the license check.
 */
namespace INS.Components.Hwid;

public interface IHwidGenerator
{
    string Generate();
}
