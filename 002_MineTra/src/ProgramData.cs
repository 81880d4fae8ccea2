namespace MineTra
{
    /// <summary>
    /// Fixed value limits of the transmitter models, one nested class a model.
    /// </summary>
    internal static class ProgramData
    {
        internal static class ProgramData220
        {
            /// <summary>
            /// Lowest code of Transmitter220.OutputFunctionType (Channel1).
            /// </summary>
            public const int OutputFunctionTypeMin = (int)Transmitter220.OutputFunctionType.Channel1;
        }
    }
}
