namespace IXVEVO.HotKeySupportUWP.HPFusionManager
{
    /// <summary>
    /// Calls a CMI service of the BIOS: its output, or null when not served.
    /// </summary>
    interface ICmiService
    {
        /// <summary>
        /// Callers treat a null result as the service not being served.
        /// </summary>
        byte[] Execute(int service, byte[] input, InputOutputDataBytes outputBytes);
    }
}
