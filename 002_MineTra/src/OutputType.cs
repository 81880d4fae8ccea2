/*
 * Kinds of output quantity: resistance, voltage or current.
 */
namespace MineTra
{
    public enum OutputType
    {
        Resistance,
        Voltage,
        Current
    }
}
