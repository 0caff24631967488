
/*
 * Holds one device's NVM details (part number, volume, health, cache state, flash presence and
 * size) as public fields, with the cache state set to off on construction.
 */
namespace Middleware
{
    /// <summary>
    /// Health levels have fixed values 0 to 2, ordered from healthy to failed.
    /// </summary>
    public enum NvmHealth
    {
        NvmHealthy  = 0,
        NvmFailing  = 1,
        NvmFailed   = 2
    }

    public class DeviceNvmTable : DeviceTable
    {
        public string partNo;
        public string volumeName;
        public NvmHealth nvmHealth;
        /// <summary>
        /// The status of the NVM Cache enabling / disabling.
        /// </summary>
        public NvmState nvmState;
        public bool flashPresent;
        public bool missingVolume;
        public uint flashSize;

        public DeviceNvmTable()
            : base()
        {
            nvmState = NvmState.NvmStateOff;
        }
    }
}
