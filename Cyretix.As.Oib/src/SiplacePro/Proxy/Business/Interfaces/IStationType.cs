/*
 * Station type contract that holds untyped IDictionary maps for version-dependent feeder types,
 * velocity profiles and restrictions, and the software platform.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
	public interface IStationType : IObject
	{
		IDictionary VersionDependentAllowedFeederTypes{get;}
		IDictionary VersionDependentVelocityProfiles{get;}

		/// <summary>
		/// The attribute only records Undef as the default value; the getter supplies the actual
		/// value.
		/// </summary>
		[DefaultValue(SWPlatform.Undef)]
        SWPlatform SWPlatform{get;}
		/// <summary>
		/// Returns an array of 3D stop-edge points for the given fixed conveyor rail orientation.
		/// </summary>
		Objects.Point3d[] GetPIIPCBStopEdges(
		FixedConveyorRailOrientation nFixedRailOrientation);
		IDictionary Restrictions{get;}
    }
}
