/*
 * Uses xUnit facts to check how the Middleware device tables decide equality, and that a volume
 * create action keeps its action type when seen through its base Action type. A helper builds disk
 * tables that differ only by model. Each fact then changes one field at a time, so a single
 * difference decides each expected result.
 */
using Middleware;
using Xunit;

public class DeviceTableEqualsTests
{
    static DeviceDiskTable Disk(string model)
    {
        // Every field but the model is fixed, so two tables built here differ only by model until
        // a fact changes one.
        return new DeviceDiskTable { deviceHandle = 3, type = DeviceType.DeviceTypeRaidDisk, exported = true, serialNo = "WD-WCAV5123", model = model };
    }

    [Fact]
    public void EqualsComparesHandleTypeExportedAndSerialOnly()
    {
        DeviceDiskTable disk = Disk("WDC WD5000AAKS");

        // Only the model differs, so Equals is expected to ignore it.
        Assert.True(disk.Equals(Disk("WDC WD5000AAKS-00V1A0")));

        DeviceDiskTable otherHandle = Disk(disk.model);
        otherHandle.deviceHandle = 4;
        DeviceDiskTable otherType = Disk(disk.model);
        otherType.type = DeviceType.DeviceTypeNonRaidDisk;
        DeviceDiskTable notExported = Disk(disk.model);
        notExported.exported = false;
        DeviceDiskTable otherSerial = Disk(disk.model);
        otherSerial.serialNo = "WD-WCAV5456";
        Assert.False(disk.Equals(otherHandle));
        Assert.False(disk.Equals(otherType));
        Assert.False(disk.Equals(notExported));
        Assert.False(disk.Equals(otherSerial));
    }

    [Fact]
    public void EqualsComparesSerialOfCacheTables()
    {
        DeviceNVCacheTable cache = new DeviceNVCacheTable { deviceHandle = 7, serialNo = "CVPR1234" };
        DeviceNVCacheTable otherCache = new DeviceNVCacheTable { deviceHandle = 7, serialNo = "CVPR5678" };
        DeviceNvmTable nvm = new DeviceNvmTable { deviceHandle = 8, serialNo = "CVPR1234" };
        DeviceNvmTable otherNvm = new DeviceNvmTable { deviceHandle = 8, serialNo = "CVPR5678" };

        Assert.False(cache.Equals(otherCache));
        Assert.False(nvm.Equals(otherNvm));
        // The cast checks that serialNo reads the same value through the DeviceTable base type.
        Assert.Equal("CVPR1234", ((DeviceTable)nvm).serialNo);
    }

    [Fact]
    public void CreateActionKeepsItsTypeAsBaseAction()
    {
        VolumeActionCreateModify create = new VolumeActionCreateModify { name = "Mirror", raidLevel = RaidLevel.Raid_1 };
        create.actionType = ActionType.VolumeActionCreate;

        Middleware.Action action = create;
        Assert.Equal(ActionType.VolumeActionCreate, action.actionType);
    }
}
