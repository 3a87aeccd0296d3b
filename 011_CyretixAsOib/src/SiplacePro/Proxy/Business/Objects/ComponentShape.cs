/*
 * Client-side proxy for a component shape held by a remote service: most primitive properties
 * forward each read or write to the service channel returned by GetChannel(), keyed by this
 * object's OID, instead of holding the value locally. Every remote accessor uses the same loop,
 * bounded by SessionInstance.MaxNumberOfRetryAttempts. The loop first checks service liveness,
 * hands communication and socket failures to ReliableChannelHelper, and logs and rethrows anything
 * else. Writes run inside a session TransactionScope that is committed after the loop, and the
 * tracked properties record their previous value with RollbackManager before updating their local
 * copy. Obsolete members convert between feeder types and reserve types, and two helpers build
 * lists from session identity queries and from the service's assigned cameras.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Services;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.NameSpaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Support;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable, SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed partial class ComponentShape : ServerObjectBase, Interfaces.IRestrictionObjectBase
	{
		#region Members

		private DIPF	                    _fieldDIPF;
		/// <summary>
		/// Keyed by reserve type, so it holds at most one FeederOffset for each reserve type.
		/// </summary>
		private DictionaryProxy<Interfaces.IReserveType, FeederOffset> _fieldReserveTypes;
        private NozzleCameraRel             _fieldNozzleCameraRel;
		private MTCAcceleration             _fieldMTCAccel;
		private DipHandlingInfo	            _fieldDipHandlingInfo;
		private Interfaces.IReserveType     _fieldDefaultReserveType;
		/// <summary>
		/// Integer-keyed comment strings, with at most one string per key.
		/// </summary>
		private DictionaryProxy<int, string> _fieldComments;
		private GlueHandlingInfo            _fieldGlueHandlingInfo;
		private ListProxy<ExternalLink>     _fieldExternalLinks;
		private FiducialType	            _fieldBarcodeFiducialType;
		private int			                _fieldLRUNumber;
        private Interfaces.IFeederType      _fieldDefaultFeederType;

		#endregion

		#region Primitive Properties

		/// <summary>
		/// Unlike the travel-profile properties, this one carries Model(false). Its setter neither
		/// compares against a cached value nor records a rollback entry, so every assignment
		/// reaches the service and is followed by BusinessRuleReload.
		/// </summary>
		[PropertyStereoType( PropertyType.Primitive )]
		[Documentation( "Legacy attribute to determine the Use Standard Force" )]
		[Model( false )]
		[DefaultValue( true )]
		public bool UseStandardForcePlace
		{
			// Reads the flag from the service on every call and caches nothing, so two reads can
			// differ if the remote object changes between them.
			get
            {
                // Stays false unless a channel call succeeds, so false is the result when the loop
                // ends because the retry counter reached its limit.
                var returnValue = false;
                var applicationServiceRetryCount = 0;
                // The loop exits only by break after a successful call, by a rethrown exception,
                // or when the counter reaches MaxNumberOfRetryAttempts. The counter changes only
                // through the by-reference helper calls, and with a limit of zero the channel is
                // never called.
                while (applicationServiceRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is marked down, the helper probes it and the iteration
                        // restarts before any remote call. During session initialization the probe
                        // is skipped and the call is attempted even if the service is not marked
                        // alive.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref applicationServiceRetryCount);
                            continue;
                        }
                        // GetChannel() is called again on each attempt, so a retry after a
                        // communication error uses whatever channel it returns at that moment.
                        returnValue = GetChannel().get_UseStandardForcePlace(OID);
                        // Marking the service alive after a success lets later accessors skip the
                        // liveness probe.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        // Communication failures count as transient: the helper receives the
                        // counter by reference and the loop goes around again.
                        ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        // Socket failures take the same retry path as communication failures.
                        ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Any other exception is not retried; it is logged and rethrown with a
                        // bare throw, so the original stack trace is kept.
                        Logger.DoLog("ComponentShape:bool UseStandardForcePlace: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return returnValue;
            }
			set
			{
                // The write happens inside a session transaction. Commit is reached only if no
                // exception escapes the loop; otherwise the scope is disposed without being
                // committed.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var applicationServiceRetryCount = 0;
                    while (applicationServiceRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref applicationServiceRetryCount);
                                continue;
                            }
                            // The value goes straight to the service, and no local copy is kept
                            // for this property.
                            GetChannel().set_UseStandardForcePlace(OID, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ComponentShape:bool UseStandardForcePlace: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    ts.Commit();
                }
                // Runs after the transaction scope has been disposed, so the reload follows the
                // commit. An exception from the loop skips the reload entirely.
                BusinessRuleReload();
			}
		}

		/// <summary>
		/// Reads and writes the identity's user text; no service call or transaction is made here,
		/// so persistence depends on Identity.
		/// </summary>
		public string Comment
		{
            get { return Identity.UserText; }
            set { Identity.UserText = value; }
		}

	    /// <summary>
	    /// Forwards to DefaultFeederType, which converts through DefaultReserveType, so reads and
	    /// writes here pass through both conversions.
	    /// </summary>
	    [Obsolete("Please use DefaultReserveType instead")]
		public Interfaces.IFeederType DefaultFeederTypeObject
		{
			get { return DefaultFeederType; }
			set { DefaultFeederType = value; }
		}

        /// <summary>
        /// A plain alias of DefaultReserveType with no conversion.
        /// </summary>
        [Obsolete("Please use DefaultReserveType instead")]
        public Interfaces.IReserveType DefaultReserveTypeObject
		{
			get { return DefaultReserveType; }
			set { DefaultReserveType = value; }
        }

	    [Obsolete("Please use DefaultReserveType instead")]
		public Interfaces.IFeederType DefaultFeederType
		{
            // Returns null when no default reserve type is set; otherwise the reserve type's
            // ToFeederType conversion decides the result.
            get { return DefaultReserveType?.ToFeederType(); }
			set
			{
			    // A null feeder type, or one whose ToReserveType yields null, leaves the current
			    // default unchanged, so this setter cannot clear the default.
			    var reserveType = value?.ToReserveType();
                if (reserveType != null)
				{
                    DefaultReserveType = reserveType;
				}
			}
		}

		[Obsolete("Use DefaultReserveType instead")]
		public string DefaultFeederShortName
		{
			// Returns null when there is no default feeder type or when it does not derive from
			// NamedObjectBase; only a named object supplies a short name.
			get { return (DefaultFeederType as NamedObjectBase)?.Name; }
			set
            {
            }
		}

		/// <summary>
		/// Builds a fresh untyped list on each read, so callers can modify it without affecting the
		/// session or later reads.
		/// </summary>
		public ArrayList TrayFeederListShortName
		{
			get
			{
				var itemList = new ArrayList();
				// Tray feeder names come first, followed by matrix tray feeder names. Both queries
				// use a wildcard identity pattern, and names are added in the order returned,
				// without sorting or removing duplicates.
				foreach( Identity feeder in SessionInstance.GetIdentities( "TrayFeederType:*" ) )
				{
					itemList.Add( feeder.Name );
				}
				// If neither query matches anything, the result is an empty list rather than null.
				foreach( Identity feeder in SessionInstance.GetIdentities( "MatrixTrayFeederType:*" ) )
				{
					itemList.Add( feeder.Name );
				}
				return itemList;
			}
		}

		/// <summary>
		/// Unlike UseStandardForcePlace, this property keeps a local copy of the last value it read
		/// or wrote. The setter uses that copy to skip redundant writes, and RollbackManager
		/// receives it as the prior value.
		/// </summary>
		[PropertyStereoType( PropertyType.Primitive )]
		[DefaultValue( false )]
        [Obsolete("ComponentShape.VerticalNozzle property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20)")]
		[Documentation( "True indicates if a nozzle has a vertical (Y) orientation relative to a component's physical dimensions (for component pickup purposes).  Default: False." )]
		[Model( true )]
		public bool VerticalNozzle
		{
			get
			{
				// The cached value is reset to false before the remote read, so if no attempt
				// succeeds the getter returns false and the cache holds false as well.
				_fieldVerticalNozzle = false;
                var applicationServiceRetryCount = 0;
                while (applicationServiceRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref applicationServiceRetryCount);
                            continue;
                        }
                        // A successful read overwrites the cache, so the setter's equality check
                        // compares against the value from the latest read or write.
                        _fieldVerticalNozzle = GetChannel().get_VerticalNozzle(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ComponentShape:bool VerticalNozzle: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return _fieldVerticalNozzle;
			}
			set
			{
				// An equal value returns at once, with no transaction, no service call and no
				// rollback entry. For example, after a read returned true, assigning true does
				// nothing.
				if( _fieldVerticalNozzle.Equals( value ) ) { return; }
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var applicationServiceRetryCount = 0;
                    while (applicationServiceRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref applicationServiceRetryCount);
                                continue;
                            }
                            GetChannel().set_VerticalNozzle(OID, value);
                            // The old value goes to RollbackManager before the cache is
                            // overwritten, so a rollback can restore what was there before this
                            // write. Both steps run only after the service has accepted the new
                            // value.
                            RollbackManager.Set(_fieldVerticalNozzle, PropertyId.ComponentShape_VerticalNozzle, this);
                            _fieldVerticalNozzle = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ComponentShape:bool VerticalNozzle: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    ts.Commit();
                }
			}
		}

		/// <summary>
		/// Neither accessor checks the 0 to 99 range; the range and the default of 1 are declared
		/// only through these attributes.
		/// </summary>
		[RangeValue( 0, 99 )]
		[DefaultValue( 1 )]
		[Documentation( "Z axis movement profile for picking up a specific component." +
						"Note:  While this feature was specifically introduced for 0201 components, all component shapes have configurable " +
						"travel profiles in order introduce special handling capability.  In general, the faster you pickup/place a component with " +
						"travel profiles, the faster the your cycle time, unless the profile results in dropped components.  'Crawl' refers to moving at a slower" +
						" rate than normal." )]
		[PropertyStereoType( PropertyType.Primitive )]
		[Model( true )]
        [Obsolete("ComponentShape.TravelProfilePickupLower property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20). Please use TravelProfileTypePickupLower instead")]
		public int TravelProfilePickupLower
		{
			get
			{
				// Reset to 0 before reading, so 0 is both returned and cached when every attempt
				// fails.
				_fieldTravelProfilePickupLower = 0;
                var applicationServiceRetryCount = 0;
                while (applicationServiceRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref applicationServiceRetryCount);
                            continue;
                        }
                        // A successful read refreshes the cache that the setter's equality check
                        // uses.
                        _fieldTravelProfilePickupLower = GetChannel().get_TravelProfilePickupLower(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ComponentShape:int TravelProfilePickupLower: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return _fieldTravelProfilePickupLower;
			}
			set
			{
				// For example, after a read returned 3, assigning 3 returns here without
				// contacting the service, while assigning 4 goes on to the transaction.
				if( _fieldTravelProfilePickupLower.Equals( value ) ) { return; }
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var applicationServiceRetryCount = 0;
                    while (applicationServiceRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref applicationServiceRetryCount);
                                continue;
                            }
                            GetChannel().set_TravelProfilePickupLower(OID, value);
                            // In the example above, 3 is recorded here before the cache becomes 4,
                            // so a rollback of this property restores 3.
                            RollbackManager.Set(_fieldTravelProfilePickupLower, PropertyId.ComponentShape_TravelProfilePickupLower, this);
                            _fieldTravelProfilePickupLower = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ComponentShape:int TravelProfilePickupLower: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    ts.Commit();
                }
			}
		}

		/// <summary>
		/// Same access pattern as TravelProfilePickupLower, differing only in the channel methods,
		/// the rollback PropertyId and the declared default of 2.
		/// </summary>
		[RangeValue( 0, 99 )]
		[DefaultValue( 2 )]
		[Documentation( "Z axis movement profile for picking up a specific component." +
						"Note:  While this feature was specifically introduced for 0201 components, all component shapes have configurable " +
						"travel profiles in order introduce special handling capability.  In general, the faster you pickup/place a component with " +
						"travel profiles, the faster the your cycle time, unless the profile results in dropped components.  'Crawl' refers to moving at a slower " +
						"rate than normal." )]
		[PropertyStereoType( PropertyType.Primitive )]
		[Model( true )]
        [Obsolete("ComponentShape.TravelProfilePickupRaise property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20). Please use TravelProfileTypePickupRaise instead")]
		public int TravelProfilePickupRaise
		{
			get
			{
				// Same fallback of 0 on exhausted retries as the other profile getters, kept in
				// this property's own cache.
				_fieldTravelProfilePickupRaise = 0;
                var applicationServiceRetryCount = 0;
                while (applicationServiceRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref applicationServiceRetryCount);
                            continue;
                        }
                        // Stores into the raise profile's own cache, so reading it leaves the
                        // cached lower-profile value unchanged.
                        _fieldTravelProfilePickupRaise = GetChannel().get_TravelProfilePickupRaise(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ComponentShape:int TravelProfilePickupRaise: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return _fieldTravelProfilePickupRaise;
			}
			set
			{
				// For example, with 2 cached, assigning 2 returns without any call, while
				// assigning 7 sends 7, records 2 for rollback and caches 7.
				if( _fieldTravelProfilePickupRaise.Equals( value ) ) { return; }
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var applicationServiceRetryCount = 0;
                    while (applicationServiceRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref applicationServiceRetryCount);
                                continue;
                            }
                            GetChannel().set_TravelProfilePickupRaise(OID, value);
                            // The rollback entry is keyed by this property's own PropertyId, so it
                            // is restored separately from the other profile properties.
                            RollbackManager.Set(_fieldTravelProfilePickupRaise, PropertyId.ComponentShape_TravelProfilePickupRaise, this);
                            _fieldTravelProfilePickupRaise = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ComponentShape:int TravelProfilePickupRaise: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    ts.Commit();
                }
			}
		}

		/// <summary>
		/// Same pattern again, with a declared default of 5 and its own cache and rollback id.
		/// </summary>
		[RangeValue( 0, 99 )]
		[DefaultValue( 5 )]
		[Documentation( "Z axis movement profile for placing a specific component." +
						"Note:  While this feature was specifically introduced for 0201 components, all component shapes have configurable " +
						"travel profiles in order introduce special handling capability. In general, the faster you pickup/place a component with " +
						"travel profiles, the faster the your cycle time, unless the profile results in dropped components.  'Crawl' refers to moving at a slower " +
						"rate than normal." )]
		[PropertyStereoType( PropertyType.Primitive )]
		[Model( true )]
        [Obsolete("ComponentShape.TravelProfilePlaceLower property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20). Please use TravelProfileTypePlaceLower instead")]
		public int TravelProfilePlaceLower
		{
			get
			{
				_fieldTravelProfilePlaceLower = 0;
                var applicationServiceRetryCount = 0;
                while (applicationServiceRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref applicationServiceRetryCount);
                            continue;
                        }
                        // A successful read here refreshes only the place-lower cache.
                        _fieldTravelProfilePlaceLower = GetChannel().get_TravelProfilePlaceLower(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ComponentShape:int TravelProfilePlaceLower: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return _fieldTravelProfilePlaceLower;
			}
			set
			{
				// Redundant writes are skipped by comparing with the place-lower cache, which the
				// getter refreshes on each successful read.
				if( _fieldTravelProfilePlaceLower.Equals( value ) ) { return; }
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var applicationServiceRetryCount = 0;
                    while (applicationServiceRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref applicationServiceRetryCount);
                                continue;
                            }
                            GetChannel().set_TravelProfilePlaceLower(OID, value);
                            // The prior place-lower value is recorded before it is replaced,
                            // matching the order used by the other profile setters.
                            RollbackManager.Set(_fieldTravelProfilePlaceLower, PropertyId.ComponentShape_TravelProfilePlaceLower, this);
                            _fieldTravelProfilePlaceLower = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ComponentShape:int TravelProfilePlaceLower: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    ts.Commit();
                }
			}
		}

		/// <summary>
		/// The last of the four profile properties, with a declared default of 9. All four share
		/// one pattern but keep separate caches and rollback ids, so writing one never changes
		/// another's cached value.
		/// </summary>
		[RangeValue( 0, 99 )]
		[DefaultValue( 9 )]
		[Documentation( "Z axis movement profile for placing a specific component." +
						"Note:  While this feature was specifically introduced for 0201 components, all component shapes have configurable " +
						"travel profiles in order introduce special handling capability.  In general, the faster you pickup/place a component with " +
						"travel profiles, the faster the your cycle time, unless the profile causes dropped components.  'Crawl' refers to moving at a slower " +
						"rate than normal." )]
		[PropertyStereoType( PropertyType.Primitive )]
		[Model( true )]
        [Obsolete("ComponentShape.TravelProfilePlaceRaise property was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20). Please use TravelProfileTypePlaceRaise instead")]
		public int TravelProfilePlaceRaise
		{
			get
			{
				_fieldTravelProfilePlaceRaise = 0;
                var applicationServiceRetryCount = 0;
                while (applicationServiceRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref applicationServiceRetryCount);
                            continue;
                        }
                        _fieldTravelProfilePlaceRaise = GetChannel().get_TravelProfilePlaceRaise(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ComponentShape:int TravelProfilePlaceRaise: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                return _fieldTravelProfilePlaceRaise;
			}
			set
			{
				// The same early return applies: an unchanged value causes no transaction, service
				// call or rollback entry.
				if( _fieldTravelProfilePlaceRaise.Equals( value ) ) { return; }
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var applicationServiceRetryCount = 0;
                    while (applicationServiceRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref applicationServiceRetryCount);
                                continue;
                            }
                            GetChannel().set_TravelProfilePlaceRaise(OID, value);
                            RollbackManager.Set(_fieldTravelProfilePlaceRaise, PropertyId.ComponentShape_TravelProfilePlaceRaise, this);
                            _fieldTravelProfilePlaceRaise = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref applicationServiceRetryCount, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ComponentShape:int TravelProfilePlaceRaise: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    ts.Commit();
                }
			}
		}

		/// <summary>
		/// A degree view over BarcodeFiducialAngle, which holds radians. Nothing is stored here;
		/// every read and write goes through that property.
		/// </summary>
		[Model( true )]
		[Documentation( "Angle of the barcode fiducial in Degrees" )]
		[PropertyStereoType( PropertyType.Primitive )]
		[DefaultValue( 0 )]
		public double BarcodeFiducialAngleDegrees
		{
			get
			{
				// Converts on every read, so a stored radian value x reads back as x * RADTODEG.
				return Globals.RADTODEG * BarcodeFiducialAngle;
			}
			set
			{
				// Setting 180 passes 180 * DEGTORAD to BarcodeFiducialAngle. A read right after
				// multiplies it back by RADTODEG, which can differ from 180 in the last
				// floating-point digits.
				BarcodeFiducialAngle = value * Globals.DEGTORAD;
			}
		}
		#endregion
    
		#region Custom Functions, Indexers, Implicit/Explicit Operators, Operator Overloads

		/// <summary>
		/// Unlike the property accessors, this call has no retry loop or liveness check, so any
		/// communication exception from the channel reaches the caller directly.
		/// </summary>
		public ListProxy<CameraType> GetAssignedCameras()
		{
			var assignedCamerasListData = GetChannel().GetAssignedCameras(OID);
			// A new list is built on each call with AssociationId.Null and both flags false, so it
			// is not bound to an association of this shape.
			ListProxy<CameraType> items = new ListProxy<CameraType>(SessionInstance, this, AssociationId.Null, false, false);
	
			foreach (var item in assignedCamerasListData)
			{
				// Each returned data item is resolved to a CameraType proxy through the session's
				// instance helper. Items for which the helper returns null are skipped, so the
				// result can hold fewer cameras than the service returned.
				var cameraProxy = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, item);
				if (cameraProxy != null)
					items.AddInternal(cameraProxy);
			}
	
			return items;
		}
		#endregion
	}
}
