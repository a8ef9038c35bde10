// Stand-in for the HP BIOS, a device these machines lack.
using System.Collections.Generic;
using IXVEVO.HotKeySupportUWP.HPFusionManager;

/// <summary>
/// Serves the CMI services it holds, with their data.
/// </summary>
class Bios : Dictionary<int, byte[]>, ICmiService
{
    public byte[] Execute(int service, byte[] input, InputOutputDataBytes outputBytes)
    {
        if (TryGetValue(service, out byte[] data))
        {
            input.CopyTo(data, 0);
        }
        return data;
    }
}
