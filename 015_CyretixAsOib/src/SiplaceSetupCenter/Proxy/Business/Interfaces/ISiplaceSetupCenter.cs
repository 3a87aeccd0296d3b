/*
 * Defines the business interface of the SetupCenter proxy. It covers a connection check, creating,
 * reading, updating and deleting packaging units, locking, setup and location queries, and
 * configuration access. Several setup and activation members carry the Obsolete attribute, so the
 * compiler warns any code that calls them. The packaging unit operations take arrays of
 * PackagingUnit and return arrays of PackagingUnitResult.
 */
using System;

using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces
{
	public interface ISiplaceSetupCenter
	{
		bool IsConnected();

		#region Set/Refill/TearDown
		[Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
		void Set( PackagingUnitLocation[] packagingUnitLocations );
		[Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
		void Refill( PackagingUnitLocation[] packagingUnitLocations );
		[Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
		void TearDown( string strSetup, ComponentLocation[] componentLocations );

		/// <summary>
		/// Takes a single machine id string, unlike the array-based members around it.
		/// </summary>
		MachineSetup GetReducedActualSetup( string machineId );
		#endregion

		#region PackagingUnit Management
		PackagingUnitResult[] Update( PackagingUnit[] packagingUnits );
		PackagingUnitResult[] Get( PackagingUnit[] packagingUnits );
		PackagingUnitResult[] Create( PackagingUnit[] packagingUnits );
		PackagingUnitResult[] Delete( PackagingUnit[] packagingUnits );
		#endregion


		#region Activate/Deactivate
		[Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
		void Activate( ComponentLocation[] componentLocations );
		[Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
		void Deactivate( ComponentLocation[] componentLocations, string reason );
		#endregion


		#region Lock/Unlock
		/// <summary>
		/// Lock takes a reason string, while Unlock takes only the units.
		/// </summary>
		void Lock( PackagingUnit[] puIDs, string reason );
		void Unlock( PackagingUnit[] puIDs );
		#endregion

		void SetMessageLevel( int messageLevel );

		string GetDatabaseName();


		Configuration GetConfiguration();

		/// <summary>
		/// The verification type lives in a namespace spelled with OIB in upper case. C# namespaces
		/// are case-sensitive, so it is not covered by this file's using directives and is written
		/// fully qualified.
		/// </summary>
		void FireInstantFeederPlacedEvents( Cyretix.As.OIB.SiplaceSetupCenter.Proxy.Business.Types.VerificationType verificationType );

		/// <summary>
		/// Returns ComponentLocationResult entries rather than PackagingUnitResult, so its callers
		/// handle a different result type from the other packaging unit calls.
		/// </summary>
		ComponentLocationResult[] GetPackagingUnitLocation( PackagingUnit[] packagingUnits );

		PackagingUnitResult[] UpdateSinglePackagingUnit( PackagingUnit[] packagingUnits );
	
	}
}
