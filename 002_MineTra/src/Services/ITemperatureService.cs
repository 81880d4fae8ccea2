namespace MineTra.Services
{
    /// <summary>
    /// Switches the temperature scale used across the views.
    /// </summary>
    public interface ITemperatureService
    {
        /// <summary>
        /// Settle the temperature value between Celsius and Fahrenheit scale
        /// </summary>
        /// <param name="unit">temperature scale</param>
        /// <returns>returns true or false if process works well or not</returns>  
        bool SelectTemperature(string unit);
    }
}
