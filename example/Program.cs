using System;
using Middleware;

// Two tables for one disk, as read at two times (the model string differs), and one for another disk.
DeviceDiskTable first = new DeviceDiskTable { deviceHandle = 3, type = DeviceType.DeviceTypeRaidDisk, serialNo = "WD-WCAV5123", model = "WDC WD5000AAKS" };
DeviceDiskTable again = new DeviceDiskTable { deviceHandle = 3, type = DeviceType.DeviceTypeRaidDisk, serialNo = "WD-WCAV5123", model = "WDC WD5000AAKS-00V1A0" };
DeviceDiskTable other = new DeviceDiskTable { deviceHandle = 4, type = DeviceType.DeviceTypeRaidDisk, serialNo = "WD-WCAV5456", model = "WDC WD5000AAKS" };
Console.WriteLine($"disk 3 / disk 3 (other model): Equals = {first.Equals(again)}");
Console.WriteLine($"disk 3 / disk 4: Equals = {first.Equals(other)}");
Console.WriteLine($"disk 3 (other model) / disk 4: Equals = {again.Equals(other)}");

// A RAID 1 volume to be created on disks 3 and 4.
VolumeActionCreateModify create = new VolumeActionCreateModify { name = "Mirror", raidLevel = RaidLevel.Raid_1, sizeMb = 476940 };
create.actionType = ActionType.VolumeActionCreate;
create.diskHandles.AddLast(first.deviceHandle);
create.diskHandles.AddLast(other.deviceHandle);
Console.WriteLine($"action: {create.actionType}, name: {create.name}, raid level: {create.raidLevel}, size: {create.sizeMb} MB");
Console.WriteLine($"disks: {string.Join(", ", create.diskHandles)}, strip size: {create.stripSize}, validate: {create.validate}, clone: {create.cngSetting}");

Console.WriteLine($"new NVM table state: {new DeviceNvmTable().nvmState}");
