/*
 * Defines the shapes used to describe storage devices and to request operations on them: enums for
 * device kinds, states, cache and policy settings, error codes and action types; table classes for
 * a port, array, volume, disk or cache device; and action classes that carry one request each.
 * Every device table derives from DeviceTable, which supplies the handle, kind, export flag and
 * serial number, and every request derives from Action, which pairs an ActionType with a target
 * handle. The classes hold public fields only and have no behavior beyond constructors and one
 * field-wise comparison, so the surrounding code fills and reads them. Most state enums give each
 * value its own bit and add an All member of -1, while the raid level, health, sub-state and error
 * enums use plain sequential numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IAStorCommon;

namespace Middleware 
{
	/// <summary>
	/// Device Type enumeration
	/// </summary>
    public enum DeviceType
	{
        /// <summary>
        /// Each kind except DeviceTypeAll is a distinct single bit from 0x01 to 0x80, so a kind can
        /// be tested with a bitwise AND. DeviceTypeAll is -1, which in two's complement has every
        /// bit set, and it is the type a freshly constructed DeviceTable starts with.
        /// </summary>
        DeviceTypeNVCache  = 0x80,
        DeviceTypePort     = 0x40,
		DeviceTypeArray    = 0x20,
		DeviceTypeVolume   = 0x10,
		DeviceTypeAtapi    = 0x08,
		DeviceTypeNonRaidDisk = 0x04,
		DeviceTypeRaidDisk = 0x02,
		DeviceTypeUnknown  = 0x01,
		DeviceTypeAll      = -1
	};
	/// <summary>
	/// disk usage flags
	/// </summary>
	[FlagsAttribute]
    public enum DiskUsage
	{
        /// <summary>
        /// DiskUsage is the only enum here with FlagsAttribute, so one value may hold several bits:
        /// DiskUsageSpare | DiskUsagePassThru is 0x20 | 0x08 = 0x28, and ToString then lists both
        /// member names. A new DeviceDiskTable leaves usage at 0, which matches no member.
        /// </summary>
        DiskUsagePassThruReadOnlyMount = 0x0080,
        DiskUsageArrayMbrReadOnlyMount = 0x0040,
		DiskUsageSpare       = 0x0020,
		DiskUsageOfflineArray  = 0x0010,
        DiskUsagePassThru    = 0x0008,
        DiskUsageNone        = 0x0004,
        DiskUsageArrayMember = 0x0002,
        DiskUsageUnknown     = 0x0001,
        DiskUsageAll         = -1
	};
	/// <summary>
	/// disk state
	/// </summary>
	public enum DiskState
	{
        /// <summary>
        /// These are single bits from 0x001 to 0x200, but without FlagsAttribute a combined value
        /// still fits in the field yet ToString prints it as a plain number. DeviceDiskTable's
        /// constructor does not set its state field, so it starts at 0, which is no named member.
        /// </summary>
        DiskStateNvcDevice   = 0x00200,
        DiskStateLocked      = 0x00100,
		DiskStateNormal      = 0x00080,
		DiskStateConfigIsUprev = 0x00040,
		DiskStateSmartEventTriggered = 0x00020,
		DiskStateFailed      = 0x00010,
		DiskStateFormatting  = 0x00008,
		DiskStateMissing     = 0x00004,
		DiskStateOffline     = 0x00002,
		DiskStateUnknown     = 0x00001,
        DiskStateAll         = -1
	};
	/// <summary>
	/// Volume state
	/// </summary>
    public enum VolumeState
    {
        /// <summary>
        /// Sixteen single-bit values from 0x1 to 0x8000 plus All (-1). DeviceVolumeTable holds two
        /// fields of this type, state and rawState, and both start at 0, which matches no member.
        /// </summary>
        VolumeStateNvmOffline       = 0x00008000, // (volume is in NVM safe mode offline)
        VolumeStateLocked           = 0x00004000, // (from set/get volume state)
        VolumeStateBrokenClone      = 0x00002000,
        VolumeStateVerifyingAndFix  = 0x00001000,
        VolumeStateUnknownMigrType  = 0x00000800,
        VolumeStateDiskReplace      = 0x00000400, 
        VolumeStateStateChanging    = 0x00000200,
        VolumeStateGeneralMigration = 0x00000100,
        VolumeStateVerifying        = 0x00000080,
        VolumeStateRebuilding       = 0x00000040,
        VolumeStateInitializing     = 0x00000020,
        VolumeStateUnknownMapState  = 0x00000010,
        VolumeStateFailed           = 0x00000008,
        VolumeStateDegraded         = 0x00000004,
        VolumeStateUninitialized    = 0x00000002,
        VolumeStateNormal           = 0x00000001,
        VolumeStateAll              = -1
    };
    /// <summary>
    /// indicate device encryption state
    /// </summary>
    public enum DiskEncryptionState
    {
        /// <summary>
        /// Unencrypted is 0, the default, so a new DeviceDiskTable reads as unencrypted until
        /// encryptionState is assigned.
        /// </summary>
        DiskEncryptionStateEncrypted = 1,
        DiskEncryptionStateUnencrypted = 0,
    };
    /// <summary>
    /// indicates if array is encrypted, not encrypted, or mixed
    /// </summary>
    public enum ArrayEncryptionState
    {
        /// <summary>
        /// DeviceArrayTable has no constructor, so its encryption field starts at 0, Unencrypted,
        /// until set.
        /// </summary>
        Mixed = 2,
        Encrypted = 1,
        Unencrypted = 0,
    };

    /// <summary>
    /// There is no member for 0, so the default value of this enum is not one of its named values.
    /// </summary>
    public enum DiskEncryptionMigrationType
    {
        Encrypt = 1,
        Decrypt = 2,
    }

    /// <summary>
	/// indicate device port state
	/// </summary>
	public enum PortState
	{
		/// <summary>
		/// PortStateNormal is the only real value; DevicePortTable's constructor assigns it
		/// explicitly because the default 0 is not a member.
		/// </summary>
		PortStateNormal = 0x00000001,
		PortStateAll = -1
	};
	/// <summary>
	/// indicate device array state
	/// </summary>
	public enum ArrayState
    {
        /// <summary>
        /// Single bits from 0x1 to 0x40 plus All. DeviceArrayTable has no constructor, so its state
        /// starts at 0, which matches no member.
        /// </summary>
        ArrayStateReplacingDisks        = 0x00000040,
        ArrayStateInitializing          = 0x00000020,
        ArrayStateDeletingDisks         = 0x00000010,
        ArrayStateAddingDisks           = 0x00000008,
		ArrayStateRebuilding            = 0x00000004,
		ArrayStateVolumeMigrating       = 0x00000002,
        ArrayStateStable                = 0x00000001,
        ArrayStateAll                   = -1
    };
    
	/// <summary>
	/// Each member other than None (0) and All (-1) is a single bit from 0x1 to 0x100, so several
	/// can be ORed into VolumeActionCreateModify.validate; e.g. Name | Size is 0x4 | 0x20 = 0x24.
	/// That field starts at None, and All sets every bit.
	/// </summary>
	public enum VolumeActionValidate
	{
        VolumeValidateAll = -1,
        VolumeValidateModify = 0x100,
        VolumeValidateCnGMaster = 0x80,
        VolumeValidateCnGState = 0x40,
		VolumeValidateSize = 0x20,
		VolumeValidateRaidLevel = 0x10,
		VolumeValidateStripSize = 0x8,
		VolumeValidateName = 0x4,
		VolumeValidateDisks = 0x2,
		VolumeValidateSourceDiskHandle = 0x1,
		VolumeValidateNone = 0
	};
    /// <summary>
    /// NA is -1 while NotAllocated is 0, so a DeviceVolumeTable whose cacheType was never assigned
    /// reads as NotAllocated rather than NA.
    /// </summary>
    public enum VolumeCacheType
    {
        VolumeCacheTypeOn = 2,
        VolumeCacheTypeOff = 1,
        VolumeCacheTypeNotAllocated = 0,
        VolumeCacheTypeNA = -1
    }
    /// <summary>
    /// Off is 0, the default, which is what DeviceVolumeTable.cacheReadPolicy holds until assigned;
    /// NA (-1) has to be set explicitly, as VolumeActionCachePolicy's constructor does.
    /// </summary>
    public enum VolumeCacheReadPolicy
    {
        VolumeCacheReadPolicyNormal = 1,
        VolumeCacheReadPolicyOff = 0,
        VolumeCacheReadPolicyNA = -1
    }
    /// <summary>
    /// Off is 0 and NA is -1, the same pattern as the read policy; the non-zero values are
    /// sequential codes 1 to 3, not bits.
    /// </summary>
    public enum VolumeCacheWritePolicy
    {
        VolumeCacheWriteThruCache = 3,
        VolumeCacheWriteDriverWriteThru = 2,
        VolumeCacheWriteToCache = 1,
        VolumeCacheWritePolicyOff = 0,
        VolumeCacheWritePolicyNA = -1
    }

    /// <summary>
    /// On is 4 here and 8 in the write policy, so the two On values occupy different bits; Off (0)
    /// and NA (-1) match across both enums.
    /// </summary>
    public enum VolumeCoalescerReadPolicy
    {
        VolumeCoalescerReadPolicyOn = 4,
        VolumeCoalescerReadPolicyOff = 0,
        VolumeCoalescerReadPolicyNA = -1
    }
    public enum VolumeCoalescerWritePolicy
    {
        VolumeCoalescerWritePolicyOn = 8,
        VolumeCoalescerWritePolicyOff = 0,
        VolumeCoalescerWritePolicyNA = -1
    }

    /// <summary>
    /// Each mode, including those whose names join two modes, has its own bit from 0x1 to 0x80.
    /// Unknown is -1 rather than 0, so the 0 a DeviceNVCacheTable starts with names no member,
    /// while NvcModeActionParams starts at Off (0x1).
    /// </summary>
    public enum NVCacheMode
    {
        NVCacheModeInconsistent = 0x80,
        NVCacheModePerformanceToSafe = 0x40,
        NVCacheModePerformanceToOff = 0x20,
        NVCacheModePerformance = 0x10,
        NVCacheModeSafe = 0x8,
        NVCacheModeOffToPerformance = 0x4,
        NVCacheModeOffToSafe = 0x2,
        NVCacheModeOff = 0x1,
        NVCacheModeUnknown = -1
    }

    /// <summary>
    /// Sequential codes from 0 to 5, so they are compared by equality rather than by bit. Healthy
    /// is 0, the default, so DeviceNVCacheTable.cacheHealth reads Healthy until assigned.
    /// </summary>
    public enum NVCacheHealth
    {
        NvcCacheRemoved = 5,
        NvcCacheInvalid = 4,
        NvcCacheFailed = 3,
        NvcCacheReadOnly = 2,
        NvcCacheFailing = 1,
        NvcCacheHealthy = 0
    }

    /// <summary>
    /// Size16MB and Size4MB carry the megabyte count in their value; the other members are small
    /// codes. SystemActionSetVolCacheSize does not set cacheSize, so it starts at Size0.
    /// </summary>
    public enum SysVolCacheSize
    {
        Size16MB = 16,
        Size4MB = 4,
        Inbox = 2,
        SafeMode = 1,
        Size0 = 0
    }

    /// <summary>
    /// Single bits from 0x01 to 0x80 with no zero member; NvmStateChangeParams starts at
    /// NvmStateOff so its newState holds a named value.
    /// </summary>
    public enum NvmState
    {
        NvmStateTransitioningPerfToSafe     = 0x80,
        NvmStateTransitioningPerfToOff      = 0x40,
        NvmStatePerformanceChanged          = 0x20, 
        NvmStatePerformanceHotPlugged       = 0x10,
        NvmStateSafeHotplugged              = 0x08,
        NvmStatePerformance                 = 0x04,
        NvmStateSafe                        = 0x02,
        NvmStateOff                         = 0x01    
    }

    /// <summary>
    /// Sequential codes from 0 to 7; Unknown is 0 and is therefore the starting value of
    /// DeviceVolumeTable.volumeSubState.
    /// </summary>
    public enum VolumeSubState
    {
        VolumeSubStateReverseSyncing    = 7,
        VolumeSubStateFastSyncLost      = 6,
        VolumeSubStateFastSyncing       = 5,
        VolumeSubStateInvalidPartner    = 4,
        VolumeSubStatePartnerMounted    = 3,
        VolumeSubStateSyncing           = 2,
        VolumeSubStateNormal            = 1,
        VolumeSubStateUnknown           = 0 
    }

    /// <summary>
    /// Manual, Automatic and AutoBrkOnDc are separate bits (0x1, 0x2, 0x4) and Unknown is -1.
    /// VolumeActionCreateModify starts with Unknown, while DeviceVolumeTable.cngSetting starts at
    /// 0, which is no member.
    /// </summary>
    public enum ClonenGoSetting
    {
        ClonenGoSettingAutoBrkOnDc  = 0x4,    // for report
        ClonenGoSettingAutomatic = 0x2,
        ClonenGoSettingManual = 0x1,  // for save data
        ClonenGoSettingUnknown = -1,
    };


    /// <summary>
    /// ErrorOk is 0 and ErrorNotExecuted is -1; each failure is a distinct positive code, running
    /// without gaps from 1 to 88, so any value other than ErrorOk means the call did not simply
    /// succeed. The trailing comments name the call that reports the code.
    /// </summary>
    public enum IsdiError 		
    {
        ErrorFailedToGetPartitionInfo           = 88,  // diskGetSystemRescanInfo()
        SystemRescanReenumerateError            = 87,  // diskGetSystemRescanInfo()
        ErrorSystemRescanLocateError            = 86,  // diskGetSystemRescanInfo()
        ErrorSystemRescanBusy                   = 85,  // diskGetSystemRescanInfo()
        ErrorInvalidInputParams                 = 84,  // VolumeSetCacheSize()
        ErrorFailedToSetRestorePoint            = 83,  // VolumeSetCacheSize()
        ErrorFailedToSetCacheSize               = 82,  // VolumeSetCacheSize()
        ErrorPasswordLimitReached               = 81,
        ErrorInvalidPassword                    = 80,
        ErrorOperationFailed                    = 79,
        ErrorUnknownVolumeSubState              = 78,
	    ErrorFailedToUnMount                    = 77,
        ErrorFailedToMount                      = 76,
        ErrorFailedToSync                       = 75,
	    ErrorFailedToBreak                      = 74,
        ErrorInvalidSyncState                   = 73,
        ErrorFailedToVerifyAndFix               = 72,
        ErrorFailedAbortMigration               = 71,
        ErrorFailedToSetCoalescerPolicy         = 70,
        ErrorDiskTooSmallForArray               = 69,
        ErrorFailedToMarkOnline                 = 68,
        ErrorFailedToMarkOffline                = 67,
        ErrorFailedToVerifyParity               = 66,
        ErrorFailedToInitParity                 = 65,
        ErrorEventIsBusy                        = 64,
        ErrorInvalidEvent                       = 63,
        ErrorEventIdAlreadyExist                = 62,
        ErrorFailedToSetCachePolicy             = 61,
        ErrorInvalidActionData                  = 60,
        ErrorInvalidStripSizeMigration          = 59,
        ErrorInvalidRaidLevelMigration          = 58,
        ErrorMigrationRequiresDiskAdd           = 57,
        ErrorVolumeLimitPerArray                = 56,
        ErrorNotOddMembersSelected              = 55,
        ErrorNotEvenMembersSelected             = 54,
        ErrorTooFewMembersSelected              = 53,
        ErrorTooManyMembersSelected             = 52,
        ErrorBadVolumeOrArrayStatus             = 51,
        ErrorFailedToFindVolume                 = 50,
        ErrorInvalidStripSize                   = 49,
        ErrorVolumeSizeTooLarge                 = 48,
        ErrorVolumeSizeTooSmall                 = 47,
        ErrorFailedPostCreateCleanup            = 46,
        ErrorFailedToCreate                     = 45,
        ErrorFailedVolumeSizeCheck              = 44,
        ErrorFailedToSelectDisks                = 43,
        ErrorFailedToClaimDisks                 = 42,
        ErrorFailedToSetSourceDisk              = 41,
        ErrorArrayPassthruMismatch              = 40,
        ErrorInvalidMemberDiskHandle            = 39,
        ErrorInvalidSourceDiskHandle            = 38,
        ErrorVolumeNameNotProvided              = 37,
        ErrorVolumeNameIllegalChars             = 36,
        ErrorVolumeNameNotUnique                = 35,
        ErrorVolumeNameTooLong                  = 34,
        ErrorVolumeNameTooShort                 = 33,
        ErrorFailedToDeleteVolume               = 32,
        ErrorInvalidRaidLevel                   = 31,
        ErrorFailedToSetSmartEvent              = 30,
        ErrorFailedToMarkAsFailed               = 29,
        ErrorTargetDiskNotFound                 = 28,
        ErrorInvalidActionForRaidLevel          = 27,
        ErrorFailedToRecoverVolume              = 26,
        ErrorInvalidAction                      = 25,
        ErrorFailedToEnableArrayDiskCache       = 24,
        ErrorFailedToDisableArrayDiskCache      = 23,
        ErrorFailedToClaimDevice                = 22,
        ErrorFailedToMarkAsSpare                = 21,
        ErrorFailedToMarkAsNormal               = 20,
        ErrorFailedToEraseConfiguration         = 19,
        ErrorFailedToMarkAsPassthru             = 18,
        ErrorFailedToResetSmartEvent            = 17,
        ErrorDeviceHasSystemFiles               = 16,
        ErrorInvalidActionForDeviceType         = 15,
        ErrorBufferNotLargeEnough               = 14,
        ErrorResourceAllocation                 = 13,
        ErrorInvalidDeviceHandle                = 12,
        ErrorInvalidTableVersion                = 11,
        ErrorDriverNotLoaded                    = 10,
        ErrorDeviceNotFound                     = 9,
        ErrorUnknownRaidLevel                   = 8,
        ErrorUnknownVolumeState                 = 7,
        ErrorUnknownArrayState                  = 6,
        ErrorUnknownDiskUsage                   = 5,
        ErrorUnknownDiskState                   = 4,
        ErrorUnknownDeviceType                  = 3,
        ErrorNotImplemented                     = 2,
        ErrorUnknown                            = 1,
        ErrorOk                                 = 0,
        ErrorNotExecuted                        = -1,

    }

    /// <summary>
    /// RAID levels
    /// </summary>
    public enum RaidLevel
    {
        /// <summary>
        /// Levels are sequential numbers from 0 to 7, not bits. Raid_Max follows the last level and
        /// is the starting raidLevel of VolumeActionCreateModify, whereas
        /// DeviceVolumeTable.raidLevel starts at 0, which is Raid_0.
        /// </summary>
        Raid_0      = 0,
        Raid_1      = 1,
        Raid_10     = 2,
        Raid_1E     = 3,
        Raid_5      = 4,
        Raid_Irrt   = 5,
        Raid_SDR0   = 6,
        Raid_Max    = 7
    }

    /// <summary>
    /// Unknown is 0, so DeviceDiskTable.partitionType reads Unknown until assigned.
    /// </summary>
    public enum PartitionType
    {
        PartitionTypeUnknown    = 0,
        PartitionTypeGpt        = 1,
        PartitionTypeMbr        = 2
    }

    /// <summary>
    /// NVM state change parameters table
    /// </summary>
    public class NvmStateChangeParams : Action
    {
        /// <summary>
        /// deviceHandle is a field of its own, separate from the handle inherited from Action; both
        /// start at 0, the same value as Isdi.InvalidDeviceHandle.
        /// </summary>
        public uint deviceHandle;
        public NvmState newState;

        /// <summary>
        /// Action's parameterless constructor runs first and sets actionType to DiskActionInvalid,
        /// which stays until a caller stores a real type such as NvmActionStateChange.
        /// </summary>
        public NvmStateChangeParams()
        {
            deviceHandle     = 0;
            newState = NvmState.NvmStateOff;
        }
    }
    
    /// <summary>
    /// NVC mode change parameters table
    /// </summary>
    public class NvcModeActionParams : Action
    {
        /// <summary>
        /// As with NvmStateChangeParams, this deviceHandle is separate from the inherited handle,
        /// and both start at 0.
        /// </summary>
        public uint deviceHandle;
        public NVCacheMode newMode;

        /// <summary>
        /// actionType is left at DiskActionInvalid by the base constructor; only the handle and
        /// mode get starting values here.
        /// </summary>
        public NvcModeActionParams()
        {
            deviceHandle = 0;
            newMode = NVCacheMode.NVCacheModeOff;
        }
    }

	/// <summary>
	/// Device Table
	/// </summary>
	public class DeviceTable
	{
		/// <summary>
		/// A handle of 0 equals Isdi.InvalidDeviceHandle, so a table that has not been filled
		/// carries the invalid handle.
		/// </summary>
		public uint deviceHandle;
		public DeviceType type;
		public bool exported;
		public string serialNo;     /// serial #

		/// <summary>
		/// Every derived table's constructor runs this one first, so all tables start with handle
		/// 0, type DeviceTypeAll and exported false before their own fields are set.
		/// </summary>
		public DeviceTable()
		{
			deviceHandle = 0;  
			type = DeviceType.DeviceTypeAll;
			exported = false;		
			serialNo = "";
		}

		/// <summary>
		/// Compares only the four base fields, so two DeviceDiskTable objects with the same handle,
		/// type, export flag and serial number compare equal even if their state or size differ.
		/// This overload does not override object.Equals or GetHashCode, so the == operator and
		/// hash-based collections still compare references. The argument is dereferenced directly,
		/// so it must not be null; serial numbers are compared by string value.
		/// </summary>
		public bool Equals(DeviceTable table)
		{
			bool retVal = false;
			if (         deviceHandle == table.deviceHandle && type == table.type && exported == table.exported 
                  && serialNo == table.serialNo)
				retVal = true;
			return retVal;
		}

	};

	/// <summary>
	/// Device Port Table
	/// </summary>
	public class DevicePortTable : DeviceTable
	{
		/// <summary>
		/// The constructor sets state to PortStateNormal; scsiId is a struct, so it starts as
		/// all-zero bytes and is never null.
		/// </summary>
		public PortState state;
		public ScsiId scsiId;
		public bool external;
		public bool populated;
        public bool multiplier;
        public bool hotPlugCap;
        public bool interlock;
        public bool coldPresDet;
        public uint numPmPorts;
        /// <summary>
        /// The constructor creates this list empty, so a new port table never holds null here;
        /// nothing in this class ties the list's length to numPmPorts.
        /// </summary>
        public LinkedList<uint> pmDevPresent;

        public DevicePortTable()
        {
            this.pmDevPresent = new LinkedList<uint>();
            this.state = PortState.PortStateNormal;
        }
	};

    /// <summary>
    /// Device NVCache Table
    /// </summary>
    public class DeviceNVCacheTable : DeviceTable
    {
        /// <summary>
        /// The class has no constructor, so handles and counts start at 0, nvcMode at 0 (no
        /// NVCacheMode member) and cacheHealth at NvcCacheHealthy.
        /// </summary>
        public uint accelVolHandle;
        public uint volUsedAsCache;
        public uint cacheSize;
        public NVCacheMode nvcMode;
        public NVCacheHealth cacheHealth;
        public uint numDirtyFrames;
        public uint numDirtyFramesAtStartOfTransition;
    };
    

    /// <summary>
	/// Device Array Table
	/// </summary>
	public class DeviceArrayTable : DeviceTable
	{
		/// <summary>
		/// With no constructor, all numeric fields start at 0, writeCacheOn at false, state at 0
		/// (no ArrayState member) and encryption at Unencrypted.
		/// </summary>
		public ArrayState state;
		public uint totalMB;
		public uint freeMB;
		public bool writeCacheOn;
		public uint numDisks;
		public uint numVols;
        public ArrayEncryptionState encryption;
        public uint minDiskSizeHigh;
        public uint minDiskSizeLow;
	};

	/// <summary>
	/// Device Volume Table
	/// </summary>
	public class DeviceVolumeTable : DeviceTable
	{
		/// <summary>
		/// The class has no constructor, so defaults apply: state and rawState are 0 (no
		/// VolumeState member), raidLevel is Raid_0, cacheType is NotAllocated, both cache policies
		/// are Off, cngSetting is 0 and volumeSubState is Unknown.
		/// </summary>
		public VolumeState state;
		public RaidLevel raidLevel;
		public uint totalMB;
		public StripSize stripSize;
		public uint domainsOrMirrors;
		public uint numDisks;
		public uint migrProgress;
		public uint migrRange;
		public uint migrPercent;
		public uint arrayHandle; // parent hndl (device hndl of Array)
		public VolumeCacheType cacheType;
		public VolumeCacheReadPolicy cacheReadPolicy;
		public VolumeCacheWritePolicy cacheWritePolicy;
		public bool systemVolume;
		public bool migrating;
        public VolumeState rawState;

        public uint verifyErrors;
        public uint verifyBadBlocks;
        public ClonenGoSetting cngSetting;
        public VolumeSubState volumeSubState;

        public uint physSectorSize;
        public uint logSectorSize;

        public bool initialized;

        public bool isNVCache;
        public bool isAccelerated;
        public bool isExtraSpaceVol;

    };

	/// <summary>
	/// Device Disk Table
	/// </summary>
	public class DeviceDiskTable : DeviceTable
	{
        /// <summary>
        /// These three strings start as empty strings from the constructor below, so they are not
        /// null on a new instance.
        /// </summary>
        public string altSerialNo;
        public string model;
        public string firmware;
        public uint arrayHandle;
        public DiskState state;
        public DiskUsage usage;
        public uint totalMB;
        public ScsiId scsiId;
        public bool writeCacheOn;
        public bool atapiDevice;
        public bool systemDisk;
        public bool ncqSupport;
        public bool masterDisk;
        public bool isSsd;
        public uint currentSpeed;
        public uint ncqDepth;
		public uint portHandle;

        public uint physSectorSize;
        public uint logSectorSize;

        public DiskEncryptionState encryptionState;
        public bool encryptionMigrating;

        public DiskSecurity security;
        public bool passwordLimitReached;

        public bool spaceForMetadata;

        public bool hasPartition;
        public PartitionType partitionType;

        public uint diskSizeHigh;
        public uint diskSizeLow;

        public ulong usedPartitionSpaceInMB;

        /// <summary>
        /// A static field shared by all DeviceDiskTable instances, holding 512; since it is not
        /// const or readonly, an assignment anywhere changes it for every reader.
        /// </summary>
        public static uint SmartDataLength = 512;

		/// <summary>
		/// Strings become empty and numeric and bool fields 0 or false; the enum fields are not set
		/// here, so state and usage start at 0 (no member), encryptionState at Unencrypted,
		/// security at DiskSecurityUnknown and partitionType at PartitionTypeUnknown. serialNo and
		/// the other base fields come from DeviceTable's constructor.
		/// </summary>
		public DeviceDiskTable()
		{
			altSerialNo  = ""; 	
	        model        = "";							
	        firmware     = "";							
			arrayHandle  = 0;		
	        totalMB      = 0;
			writeCacheOn = false;
	        atapiDevice  = false;
			systemDisk   = false;
			ncqSupport   = false; 
			masterDisk   = false;
			currentSpeed = 0;
			ncqDepth     = 0;
			portHandle   = 0;
            physSectorSize = 0;
            logSectorSize = 0;
		}
	};


	/// <summary>
	/// Disk Security level for software password protection.
	/// </summary>
	public enum DiskSecurity
	{
		/// <summary>
		/// Unknown
		/// </summary>
		DiskSecurityUnknown		= 0x000,
		/// <summary>
		/// No password exists on disk
		/// </summary>
		DiskSecurityNone		= 0x001,
		/// <summary>
		/// User password is enabled on disk
		/// </summary>
		DiskSecurityHigh		= 0x002,
		/// <summary>
		/// Master password is enabled on disk
		/// </summary>
		DiskSecurityMax			= 0x003
	};


	/// <summary>
	/// Type of Action on Device in action Table. Same definition in ISDI SDK
	/// </summary>
	public enum ActionType
	{
		/// <summary>
		/// Invalid or not used
		/// </summary>
		DiskActionInvalid           = 0x0,
		/// <summary>
		/// Reset disk
		/// </summary>
		DiskActionReset             = 0x1001,
		/// <summary>
		/// Mark as normal disk status
		/// </summary>
		DiskActionMarkAsNormal      = 0x1002,
		/// <summary>
		/// Mark as spare disk status
		/// </summary>
		DiskActionMarkAsSpare       = 0x1003,
		/// <summary>
		/// Mark disk as failed, disk must be a member of broken RAID 1 or broken RAID 5.
		/// </summary>
		DiskActionMarkAsFailed      = 0x1004,
		/// <summary>
		/// Enable SMART events.
		/// </summary>
		DiskActionSetSmart          = 0x1005,
		/// <summary>
		/// Claim disk, disk must be normal usage.
		/// </summary>
		DiskActionClaim             = 0x1006,
		/// <summary>
		/// Bring a disk offline
		/// </summary>
		DiskActionMarkOffline       = 0x1007,
		/// <summary>
		/// Bring disk online.
		/// </summary>
		DiskActionMarkOnline        = 0x1008,
		/// <summary>
		/// Not used
		/// </summary>
		DiskActionGetPhysicalMap    = 0x1009,

		/// <summary>
		/// Try to unlock user password protected disk.
		/// </summary>
		DiskActionUnlock 			= 0x100A,
		/// <summary>
		/// Allow RST to use this disk as part of disk cache for a disk array.
		/// </summary>
		DiskActionAccelerate 		= 0x100B,
		/// <summary>
		/// Reset disk SMART
		/// </summary>
		DiskActionResetSmart        = 0x1000,
		/// <summary>
		/// Recover a broken volume.
		/// </summary>
		VolumeActionRecover         = 0x2000,
		/// <summary>
		/// Rebuild a failed member of a redundant volume.
		/// </summary>
		VolumeActionRebuild         = 0x2001,
		/// <summary>
		/// Delete a volume.
		/// </summary>
		VolumeActionDelete          = 0x2002,
		/// <summary>
		/// Create a volume.
		/// </summary>
		VolumeActionCreate          = 0x2003,
		/// <summary>
		/// Modify a volume, for migration.
		/// </summary>
		VolumeActionModify          = 0x2004,
		/// <summary>
		/// Set volume cache.
		/// </summary>
		VolumeActionSetCachePolicy  = 0x2005,
		/// <summary>
		/// Initialize parity for redundant volume.
		/// </summary>
		VolumeActionInitParity      = 0x2006,
		/// <summary>
		/// Verify parity for redundant volume.
		/// </summary>
		VolumeActionVerifyParity    = 0x2007,
		/// <summary>
		/// Stop a migration (Change capacity, migrate RAID level, or add disk).
		/// </summary>
		VolumeActionAbortMigration  = 0x2009,
		/// <summary>
		/// Set dynamic coalescer policy.
		/// </summary>
		VolumeActionSetCoalescerPolicy = 0x2008,
		/// <summary>
		/// Break a clone volume.
		/// </summary>
		VolumeActionCnGBreak = 0x200A,
		/// <summary>
		/// Sync a clone volume.
		/// </summary>
		VolumeActionCnGSync = 0x200B,
		/// <summary>
		/// Disable volume's mount point.
		/// </summary>
		VolumeActionToggleMountPartner = 0x200C,
		/// <summary>
		/// Swap managed and auto disk in a clone volume
		/// </summary>
		VolumeActionCnGSwapDisks = 0x200D,
		/// <summary>
		/// Disable manual sync of a clone volume.
		/// </summary>
		VolumeActionToggleManualSync = 0x200E,
		/// <summary>
		/// Dissociate an NVC volume from a HDD array
		/// </summary>
		VolumeActionDisassociateNvc = 0x200F,
		/// <summary>
		/// Set the cache policy (write, read) on the NVC volume
		/// </summary>
		VolumeActionSetNvcMode = 0x2010,
		/// <summary>
		/// Enable or disable array write cache.
		/// </summary>
		ArrayActionEnableWriteCache = 0x3000,
		/// <summary>
		/// Enable or disable array write cache.
		/// </summary>
		ArrayActionDisableWriteCache = 0x3001,
		/// <summary>
		/// Locate a port LED.
		/// </summary>
		PortActionLocate			= 0x4000,

        /// <summary>
        /// NVM state change
        /// </summary>
        NvmActionStateChange        = 0x8001,
        /// <summary>
        /// NVM disassociate
        /// </summary>
        NvmActionDisassociate       = 0x8000,

		/// <summary>
		/// Set system volume cache size, before a system restart.
		/// </summary>
		SystemActionSetVolCacheSize = 0x7000,
		/// <summary>
		/// For both internal specific and for unit test RescanSystem->Dservice->Dserver->Dsal->Dep->IaStorSvc.sys
		/// </summary>
		SystemActionRescan = 0x7001,
		/// <summary>
		/// For both internal specific and for unit test RefreshPartitionInfo->Dservice->Dserver->Dsal->Dep->IaStorSvc.sys
		/// </summary>
		SystemActionRefreshPartitionInfo = 0x7002
	};

	/// <summary>
	/// Action Table of changes, dirty status and content of the Action Table. 
	/// </summary>
	public class Action
	{
		/// <summary>
		/// ActionType values group by their leading hex digit: 0x1xxx disk, 0x2xxx volume, 0x3xxx
		/// array, 0x4xxx port, 0x7xxx system and 0x8xxx NVM actions. Values are explicit, so
		/// declaration order does not matter; DiskActionResetSmart (0x1000) is declared after
		/// 0x100B and VolumeActionSetCoalescerPolicy (0x2008) after 0x2009.
		/// </summary>
		public ActionType actionType;  
		public uint handle;

        /// <summary>
        /// Sets both the action type and the target handle.
        /// </summary>
        public Action(ActionType type, uint hand)
        {
            actionType  = type;
            handle      = hand;
        }
        /// <summary>
        /// The handle is left at 0, equal to Isdi.InvalidDeviceHandle.
        /// </summary>
        public Action(ActionType type)
        {
            actionType = type;
            handle = 0;
        }
        /// <summary>
        /// Every derived action class in this file calls this constructor implicitly, so each
        /// starts as DiskActionInvalid with handle 0.
        /// </summary>
        public Action()
        {
            actionType = ActionType.DiskActionInvalid;
            handle = 0;
        }

	}

	public class VolumeActionCoalescerPolicy : Action
	{
		public VolumeCoalescerReadPolicy coalescerReadPolicy;
		public VolumeCoalescerWritePolicy coalescerWritePolicy;

		/// <summary>
		/// Both policies start at NA (-1), unlike DeviceVolumeTable's cache fields, whose 0 default
		/// reads as Off.
		/// </summary>
		public VolumeActionCoalescerPolicy()
		{
			coalescerReadPolicy = VolumeCoalescerReadPolicy.VolumeCoalescerReadPolicyNA;
			coalescerWritePolicy = VolumeCoalescerWritePolicy.VolumeCoalescerWritePolicyNA;
		}
	};

    public class VolumeActionCachePolicy : Action
    {
        public VolumeCacheReadPolicy cacheReadPolicy;
        public VolumeCacheWritePolicy cacheWritePolicy;

        /// <summary>
        /// NA (-1) is set explicitly because the default 0 would mean Off for both policies.
        /// </summary>
        public VolumeActionCachePolicy()
        {
            cacheReadPolicy = VolumeCacheReadPolicy.VolumeCacheReadPolicyNA;
            cacheWritePolicy = VolumeCacheWritePolicy.VolumeCacheWritePolicyNA;
        }
    };

	public class VolumeActionRebuild : Action
	{
		/// <summary>
		/// Separate from the inherited handle; both start at 0.
		/// </summary>
		public uint diskHandle;

		public VolumeActionRebuild()
		{	
			diskHandle = 0;
		}
	};
    public class SystemActionSetVolCacheSize : Action
	{
        public SysVolCacheSize cacheSize;

		/// <summary>
		/// The base constructor has already set handle to 0; cacheSize is left at its default,
		/// Size0.
		/// </summary>
		public SystemActionSetVolCacheSize()
		{
			handle = 0;
		}
	};

	public class VolumeActionCreateModify : Action
	{
		public uint sourceHandle;
		/// <summary>
		/// The constructor creates this list empty, so a new request never holds null here.
		/// </summary>
		public LinkedList<uint> diskHandles;
		public string name;
		public StripSize stripSize;
		public RaidLevel raidLevel;
		public uint sizeMb;
		public VolumeActionValidate validate;
        public ClonenGoSetting cngSetting;
        public uint cngMaster;
        public bool isNvCacheVolCreate;        

		/// <summary>
		/// Starting values: sourceHandle 0, no member disks, empty name, stripSize StripSize_2K,
		/// raidLevel Raid_Max, sizeMb 0, validate None, cngSetting Unknown, cngMaster 0 and no
		/// cache-volume creation.
		/// </summary>
		public VolumeActionCreateModify()
		{	
			sourceHandle = 0;
			diskHandles = new LinkedList<uint>();
			name = "";
			stripSize = StripSize.StripSize_2K;
			raidLevel = RaidLevel.Raid_Max;
			sizeMb = 0;
			validate = VolumeActionValidate.VolumeValidateNone;
			cngSetting = Middleware.ClonenGoSetting.ClonenGoSettingUnknown;
            cngMaster = 0;
            // The base constructor has already set this same value, so actionType stays
            // DiskActionInvalid until the caller stores the request type, for example
            // VolumeActionCreate or VolumeActionModify.
            actionType = Middleware.ActionType.DiskActionInvalid;
            isNvCacheVolCreate = false;
		}
	};

	/// <summary>
	/// volume verify action
	/// </summary>
	public class VolumeActionVerify : Action
	{
		public bool doRepair;			// true: fix-up the inconsistency it finds.

		public VolumeActionVerify()
		{	
			doRepair = false;           
		}
	};

    /// <summary>
    /// disk unlock action
    /// </summary>
    public class DiskActionUnlock : Action
    {
        public string password;

        public DiskActionUnlock()
        {
            password = "";
        }
    };

	/// <summary>
	/// RAID Level support
	/// </summary>
	public class RaidLevelSupport
	{	
        /// <summary>
        /// One bool per level, named like the RaidLevel members, except that Raid_CnG has no
        /// RaidLevel counterpart and Raid_Irrt has no field here; all start false.
        /// </summary>
        public bool Raid_0;          
        public bool Raid_1;          
        public bool Raid_10;         
        public bool Raid_1E;         
        public bool Raid_5;          
        public bool Raid_CnG;        
        public bool Raid_SDR0;

        public RaidLevelSupport()
		{	
            Raid_0 = false;          
            Raid_1 = false;          
            Raid_10 = false;         
            Raid_1E = false;         
            Raid_5 = false;          
            Raid_CnG = false;        
            Raid_SDR0 = false;
		}
	};

	/// <summary>
	/// strip Size support
	/// </summary>
	public class StripSizeSupport
	{
        /// <summary>
        /// Sixteen flags for the powers of two from 2 kB to 64 MB, nine in kilobytes and seven in
        /// megabytes; all start false.
        /// </summary>
        public bool StripSize2kB;           
        public bool StripSize4kB;           
        public bool StripSize8kB;           
        public bool StripSize16kB;          
        public bool StripSize32kB;          
        public bool StripSize64kB;          
        public bool StripSize128kB;         
        public bool StripSize256kB;         
        public bool StripSize512kB;         
        public bool StripSize1MB;           
        public bool StripSize2MB;           
        public bool StripSize4MB;           
        public bool StripSize8MB;           
        public bool StripSize16MB;          
        public bool StripSize32MB;          
        public bool StripSize64MB;          
        
        public StripSizeSupport()
		{
            StripSize2kB    = false;           
            StripSize4kB    = false;           
            StripSize8kB    = false;           
            StripSize16kB   = false;          
            StripSize32kB   = false;          
            StripSize64kB   = false;          
            StripSize128kB  = false;         
            StripSize256kB  = false;         
            StripSize512kB  = false;         
            StripSize1MB    = false;           
            StripSize2MB    = false;           
            StripSize4MB    = false;           
            StripSize8MB    = false;           
            StripSize16MB   = false;          
            StripSize32MB   = false;          
            StripSize64MB   = false;          
		}
	};
	/// <summary>
	/// RAID Level Table
	/// </summary>
	public class RaidLevelTable
	{
		public uint minDisks;
		public uint maxDisks;
		/// <summary>
		/// Typed as System.Enum, so it holds a boxed enum value and must be cast back to StripSize
		/// to be used as one; the constructor stores StripSize.StripSize_2K.
		/// </summary>
		public Enum defaultStripSize;
		public uint defaultDomainsOrMirrors;
		public string text;
		/// <summary>
		/// The constructor does not create migrSupport, migrDiskAdd, stripSizeSupport or
		/// defaultSsdStripSize, so these are null until assigned and readers must check.
		/// </summary>
		public RaidLevelSupport migrSupport;
		public RaidLevelSupport migrDiskAdd;
		public bool supported;
		public bool evenDiskCount;
		public bool oddDiskCount;
		public bool multiStripSize;
        public StripSizeSupport stripSizeSupport;
        public Enum defaultSsdStripSize;


		public RaidLevelTable()
		{
			minDisks = 0;
			maxDisks = 0;
			defaultStripSize = StripSize.StripSize_2K;
			defaultDomainsOrMirrors = 0;
			text = "";
			supported = false;
			evenDiskCount = false;
			oddDiskCount = false; 
			multiStripSize = false;
		}
	};
	/// <summary>
	/// software version structure
	/// </summary>
	public class SoftwareVerTable
	{
		/// <summary>
		/// No constructor, so all four parts start at 0.
		/// </summary>
		public uint majorVersion;
		public uint minorVersion;
		public uint hotfixNumber;
		public uint buildNumber;
	}

	/// <summary>
	/// hardware version structure
	/// </summary>
	public class HardwareVerTable
	{
		public ushort vendorId;
		public ushort deviceId;
		public ushort subSystemId;
        public byte hardwareRevisionId;
        public byte subClassCode;
		public ushort subVendorId;
	}

	/// <summary>
	/// version & configuration structure
	/// </summary>
	public class VersionTable
	{
        /// <summary>
        /// No constructor, so these and the turboMem version references are null until assigned,
        /// while counts start at 0 and flags at false.
        /// </summary>
        public SoftwareVerTable driverVer;
        public SoftwareVerTable oromVer;
        public SoftwareVerTable libVer; 
        public HardwareVerTable hardwareVer;

        public uint disksPerArray;
        public uint totalDisksSupported;
        public uint volumesPerArray;
        public uint volumesPerHba;

        public bool flagDriverLoaded;
        public bool flagOromLoaded;
        public bool flagDriverFeatureSetEqual;
        public bool flagOromFeatureSetEqual;
        public bool flagHardwareFeatureSetEqual;
        public bool flagRaidEnabled;
        public bool flagSimulator;
        public bool flagLocateLed;
        public bool flagTurboMemSupported;

        public uint numPorts;

        public bool attribNvcSupported;
        public bool attribTwoTbVol;
        public bool attribTwoTbDisk;
        public bool attribChecksumVerify;

        public bool capDisableESata;
        public bool capTurboMemory;
        public bool capHddPassword;
        public bool capEncryption;

        public SoftwareVerTable turboMemDriverVer;
        public SoftwareVerTable turboMemOromVer;
        public HardwareVerTable turboMemHardwareVer;
        public uint turboMemFlashSize;

        public bool supportEmailNotification;
        public bool supportOEMAPI;
        public bool PerformanceMode;
        public bool Allow2TbMigr;

	};


    /// <summary>
    /// SCSI ID structure
    /// </summary>
    public struct ScsiId
    {
        /// <summary>
        /// A value type of four bytes: assigning it copies all four, and a field of this type is
        /// never null and starts as all zeros.
        /// </summary>
        public byte lun;
        public byte device;
        public byte port;
        public byte controller;
    }

	/// <summary>
	/// Isdi top level class defines some major constants used by Isdi
	/// </summary>
	public class Isdi
	{
		/// <summary>
		/// Invalid input of device index when debug Isdi
		/// </summary>
        public static uint InvalidDeviceHandle = 0;
	}
}
