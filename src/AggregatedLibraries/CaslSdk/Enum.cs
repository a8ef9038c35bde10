namespace IXVEVO.HotKeySupportUWP.HPFusionManager
{
    /// <summary>
    /// Indicating the bytes to be used as input or output for a CMI service.
    /// </summary>
    enum InputOutputDataBytes
    {
        /// <summary>
        /// Each value equals its byte count, so a cast gives the buffer length.
        /// </summary>
        Bytes0 = 0,
        Bytes1 = 1,
        Bytes4 = 4,
        Bytes6 = 6,
        Bytes8 = 8,
        Bytes128 = 128
    }
}
