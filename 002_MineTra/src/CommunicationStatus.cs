/*
 * States a communication attempt can be in, including a wrong-transmitter case.
 */
namespace MineTra
{
    public enum CommunicationStatus
    {
        Wait,
        Done,
        ErrorState,
        WrongTransmitterConnected
    }
}
