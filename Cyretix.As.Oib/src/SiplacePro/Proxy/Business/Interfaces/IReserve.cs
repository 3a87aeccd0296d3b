/*
 * Defines a reserve, a position that holds one component, with a fixed flag, cycle and head wait
 * times, and a feeder offset. Component is read-only, while ComponentObject has the same type and
 * is settable. ReserveType links the reserve to its type, and the OID is an int.
 */
using System;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    public interface IReserve : IObject
    {
		Boolean ComponentIsFixed
		{
		    get;
			
			set;
		}

		/// <summary>
		/// Sets the component, the feeder offset and the fixed flag in one call and returns a
		/// Boolean result.
		/// </summary>
		Boolean AssignComponentAndOffset(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component pComponent, FeederOffset pFeederOffset, Boolean bIsFixed);
		Int32 CycleTime
		{
		    get;
			
			set;
		}

		Int32 HeadWaitTime
		{
		    get;
			
			set;
		}

		FeederOffset FeederOffset
		{
		    get;
		}

		Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component Component
		{
		    get;
		}

		/// <summary>
		/// The settable counterpart of the read-only Component property above.
		/// </summary>
		Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component ComponentObject
		{
		    get;
		
			set;
		}
		IReserveType ReserveType { get; }

		/// <summary>
		/// An int OID that is not marked obsolete here.
		/// </summary>
		Int32 OID{get;}
    }
}
