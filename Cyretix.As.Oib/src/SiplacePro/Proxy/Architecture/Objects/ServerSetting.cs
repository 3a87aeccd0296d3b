/*
 * Keys that name server settings, numbered from Security (0) in declaration order. Because the
 * values follow position, inserting a member in the middle shifts the number of every member after
 * it, so new keys appended at the end keep the existing values.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	public enum ServerSetting
	{
		Security,
		MSMQ,
		VisionDataManager,
		WorkgroupLogon,
		SupportXSeries,
		DefaultFeederInventory,
		DefaultTrayOffsetX,
		DefaultTrayOffsetY,
		ConcurrentDBAccess,
		MaxRecipesOptimized,
		ComponentShapeDensityValue,
		GetObjectsInUseCacheWaitTime,
		MaxXMLFileSize,
		IsBrightnessClassEditable,
		UseAutoLock,
		AutoLockTimeout,
		DefaultOptRestrictions,
		IsWLFOEnabled,
		IsSProgrammingEnabled,
        PlatformTwoSupport,
        ExtendedOidValueRange, // Opens OID Range 1 - 99999999 instead of the default range 1 - 1000000
		InformUserOnParallelEditting
	}
}
