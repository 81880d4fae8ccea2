/*
 * Defines enums for external configuration software and sensor connection types; reordering
 * members changes their implicit integer values.
 */
using System;

namespace MineTra.Transmitters
{
    public enum ExternalConfigSoftware
    {
        MinIPAQSoft,
        IPro,
        ProfiSoft
    }
}

namespace MineTra._330
{
    [Serializable]
    public enum ConnectionType
    {
        TwoWire,
        ThreeWire,
        ForuWire,
        Tc,
        Vcc,
        Pot,
        None
    }
}
