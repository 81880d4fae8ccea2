namespace MineTra.Services
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using MineTra.Transmitters;

    /// <summary>
    /// Lookups are only meaningful after LoadAsync has completed; the result of LoadAsync reports
    /// whether loading succeeded.
    /// </summary>
    public interface ITransmitterService
    {
        /// <summary>
        /// Get all the transmitters information.
        /// </summary>
        IEnumerable<Transmitter> Transmitters { get; }
        /// <summary>
        /// Get a transmiter use its name.
        /// </summary>
        /// <param name="name">transmitter name</param>
        /// <returns>a transmitter</returns>
        Transmitter GetTransmitterByName(string name);

        /// <summary>
        /// Get a transmiter use its id.
        /// </summary>
        /// <param name="id">transmitter id</param>
        /// <returns>a transmitter</returns>
        Transmitter GetTransmitterByDeviceId(string id);

        /// <summary>
        /// Load the transmitters.
        /// </summary>
        /// <returns>transmitters list asynchronized</returns>
        Task<bool> LoadAsync();
    }
}
