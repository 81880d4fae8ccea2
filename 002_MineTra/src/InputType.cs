/*
 * Kinds of input signal: temperature, RTD or other.
 */
namespace MineTra
{
    public enum InputType
    {
        Temperature,
        Other,
        RTD
    }
}
