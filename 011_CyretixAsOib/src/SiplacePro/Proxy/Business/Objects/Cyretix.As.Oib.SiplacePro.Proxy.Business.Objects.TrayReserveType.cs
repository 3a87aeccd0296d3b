/*
 * Exposes a tray reserve type as a client-side proxy that caches each property value in a field
 * and forwards every change to a remote service channel keyed by the object's OID. Getters return
 * only the cached field and make no remote call. Each scalar setter takes the same path: it
 * returns silently on resource objects and skips unchanged values. Otherwise, inside a
 * TransactionScope on the session, it tries the channel call in a retry loop, records the old
 * value with RollbackManager, updates the cache and marks the service alive. SessionInstance holds
 * the liveness flags and the retry limit that every setter reads, and the two collection
 * properties have no setters.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Auto-generated code block

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Constants;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Tracing;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.General;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Server;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using OIB = Cyretix.As.Oib.Common;
	using BIZ_TYPES = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using SEC_TYPES = Cyretix.As.Oib.SiplacePro.Proxy.Security.Types;
	using PROP_IDS = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
	using BIZ_OBJECTS = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed partial class TrayReserveType : ServerObjectBase, IReserveType
	{
		#region Class members

		#region Property accessors

		/// <summary>
		/// In case the attribute is true, the geometry of the tray has to be defined on the station in a dynamic editing workflow.\n\n<br/>Max:&#160;true<br/>Min:&#160;false<br/>Default:&#160;false<br/>
		/// </summary>
		[DefaultValue( false )]
		[Model(true)]
		[Documentation("In case the attribute is true, the geometry of the tray has to be defined on the station in a dynamic editing workflow.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool IncompleteTrayDescription
		{
			// Returns the cached field only; reading it never contacts the service, so it shows
			// the last value this proxy holds rather than a fresh server value.
			get { return _fieldIncompleteTrayDescription; }
			set
			{
				// Resource objects can't be changed through this proxy: the setter logs a warning
				// and returns without throwing, so the caller sees no error and the value stays as
				// it was.
				if (IsResourceObject)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.IncompleteTrayDescription: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", OIB.Proxy.Logging.Logger.LogLevel.Warn);
					return;
				}
				// An unchanged value returns before any transaction, channel call or rollback
				// record is made, so assigning the current value costs no round trip.
				if (_fieldIncompleteTrayDescription.Equals(value))
				{
					return;
				}

			    // The scope spans the whole retry loop. It is disposed on leaving the using block,
			    // and Commit is reached only when the loop exits normally, not when the catch-all
			    // branch rethrows.
			    using (TransactionScope scope = new TransactionScope(SessionInstance))
			    {
			        // The loop never increments attempt itself; it is passed by reference to the
			        // helper methods, which is how failures count toward the limit. With a limit
			        // of 3 the body runs only while attempt is 0, 1 or 2.
			        int attempt = 0;
			        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                // While the session reports the service as down and is not
			                // initializing, no channel call is made: ForceCheckAlive gets the
			                // counter and the loop restarts to test the flags again.
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
			                    continue;
			                }
			                // The remote set comes first, so a call that throws leaves both the
			                // rollback record and the cached field untouched.
			                GetChannel().set_IncompleteTrayDescription(OID, value);
			                // Must run before the field is overwritten, because it is handed the
			                // old field value together with the property id and this object.
			                RollbackManager.Set(_fieldIncompleteTrayDescription, PROP_IDS.TrayReserveType_IncompleteTrayDescription, this);
			                _fieldIncompleteTrayDescription = value;
			                // A successful call shows the channel works, so the liveness flag on
			                // the session is set for later setters and the loop ends.
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                // Communication faults are not rethrown; the helper receives the
			                // counter by reference, and the loop tries again while attempt is
			                // below the limit.
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                // Socket-level errors take the same recovery path as communication
			                // faults.
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
			                // Any other exception is logged at Error level and rethrown as is,
			                // which leaves the using block without Commit and with the cached
			                // field unchanged.
			                OIB.Proxy.Logging.Logger.DoLog("TrayReserveType:bool IncompleteTrayDescription: Got exception!",
			                    OIB.Proxy.Logging.Logger.LogLevel.Error, ex);
			                throw;
			            }
			        }

			        // Reached whenever the loop ends without an exception escaping it, whether by
			        // the break after success or because attempt reached the limit.
			        scope.Commit();
			    }

			    return;
				
			}
		}
		
		/// <summary>
		/// Table of externl links.\n\n Collection which contains references to external documents.\n\n Max:&#160; Min:&#160; Default:&#160;\n
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[Documentation("Collection which contains references to external documents.")]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			// Getter only, so the collection instance can't be replaced through this property; its
			// entries are ExternalLink values.
			get { return _fieldExternalLinks; }
		}
		
		/// <summary>
		/// Overall height of the tray reserve type in mm.  In case reported value is greater than component, this value is used for collision detection.\n\n Overall height of the tray reserve type in [mm]. In case this height exceeds the sum of the height and the component shape height, this value is used for collision detection (e.g. WPC light barrier handling - min station SW version 710)\n\n<br/>Max:&#160;9999<br/>Min:&#160;0<br/>Default:&#160;0<br/>
		/// </summary>
		[DefaultValue( 0 )]
		[RangeValue(0, 9999)]
		[Model(true)]
		[Documentation("Overall height of the tray reserve type in [mm]. In case this height exceeds the sum of the height and the component shape height, this value is used for collision detection (e.g. WPC light barrier handling - min station SW version 710)")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OverallHeight
		{
			// Returns the cached height without a remote call.
			get { return _fieldOverallHeight; }
			set
			{
				// Same resource-object guard as the other setters: a warning is logged and the
				// assignment is dropped.
				if (IsResourceObject)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.OverallHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", OIB.Proxy.Logging.Logger.LogLevel.Warn);
					return;
				}
				// double.Equals treats two NaN values as equal and 0.0 as equal to -0.0, so either
				// of those over the same cached value returns here.
				if (_fieldOverallHeight.Equals(value))
				{
					return;
				}

			    using (TransactionScope scope = new TransactionScope(SessionInstance))
			    {
			        int attempt = 0;
			        // The limit is read from the session on each pass, so its current value bounds
			        // the loop.
			        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                // A session marked not alive but still initializing goes straight to
			                // the call; only a down session that has finished initializing is sent
			                // to ForceCheckAlive first.
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
			                    continue;
			                }
			                // RangeValue declares 0 to 9999, but nothing here checks it: a value
			                // such as 12000 passes straight to set_OverallHeight, and any
			                // rejection would reach this loop as an exception.
			                GetChannel().set_OverallHeight(OID, value);
			                RollbackManager.Set(_fieldOverallHeight, PROP_IDS.TrayReserveType_OverallHeight, this);
			                _fieldOverallHeight = value;
			                // Set only after both the remote call and the rollback record succeed.
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
			                OIB.Proxy.Logging.Logger.DoLog("TrayReserveType:double OverallHeight: Got exception!",
			                    OIB.Proxy.Logging.Logger.LogLevel.Error, ex);
			                throw;
			            }
			        }

			        scope.Commit();
			    }

			    return;
				
			}
		}
		
		
		/// <summary>
		/// Read-only. Categorization of feeder types that subdivides SubClass.\n\n Read-only.  Categorization of feeder types that subdivides SubClass.\n\n<br/>Max:&#160; Min:&#160; Default:&#160;Undefined (0)<br/>
		/// </summary>
		[DefaultValue( ReserveSpecies.Undefined )]
		[Model(true)]
		[Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
		public ReserveSpecies Species
		{
			// Returns the cached enum without a remote call.
			get { return _fieldSpecies; }
			set
			{
				if (IsResourceObject)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.Species: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", OIB.Proxy.Logging.Logger.LogLevel.Warn);
					return;
				}
				// Only an identical enum member skips the call; any other value goes to the
				// server.
				if (_fieldSpecies.Equals(value))
				{
					return;
				}

			    using (TransactionScope scope = new TransactionScope(SessionInstance))
			    {
			        int attempt = 0;
			        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                // Same liveness gate as the other setters; ForceCheckAlive may advance
			                // attempt, which ends the loop once the limit is met.
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
			                    continue;
			                }
			                // The channel takes the enum as its underlying Int32 through the _Int
			                // variant. A value outside the defined members is cast and sent the
			                // same way, for example (ReserveSpecies)42 goes out as 42.
			                GetChannel().set_Species_Int(OID, (Int32)value);
			                // The cached enum, not the integer, is what RollbackManager records as
			                // the old value.
			                RollbackManager.Set(_fieldSpecies, PROP_IDS.TrayReserveType_Species, this);
			                _fieldSpecies = value;
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
			                OIB.Proxy.Logging.Logger.DoLog("TrayReserveType:ProxyBizTypes.ReserveSpecies Species: Got exception!",
			                    OIB.Proxy.Logging.Logger.LogLevel.Error, ex);
			                throw;
			            }
			        }

			        scope.Commit();
			    }

			    return;
				
			}
		}
		
		/// <summary>
		/// Indicates whether the feeder / nozzle changer is required for short, long, or any components.\n\n Rules required to pickup and place components based on their length (Y dimensions).\n\n<br/>Max:&#160; Min:&#160; Default:&#160;Undefined (0)<br/>
		/// </summary>
		[DefaultValue( PickUpPlaceY.Undefined )]
		[Model(true)]
		[Documentation("Rules required to pickup and place components based on their length (Y dimensions).")]
		public PickUpPlaceY PickUpPlaceY
		{
			// Returns the cached enum; the property shares its name with its enum type.
			get { return _fieldPickUpPlaceY; }
			set
			{
				if (IsResourceObject)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.PickUpPlaceY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", OIB.Proxy.Logging.Logger.LogLevel.Warn);
					return;
				}
				// Equal enum values return early, as in the other setters.
				if (_fieldPickUpPlaceY.Equals(value))
				{
					return;
				}

			    using (TransactionScope scope = new TransactionScope(SessionInstance))
			    {
			        int attempt = 0;
			        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
			                    continue;
			                }
			                // Sent as Int32 through the _Int channel method, the same way as
			                // Species.
			                GetChannel().set_PickUpPlaceY_Int(OID, (Int32)value);
			                // Uses this property's own id, so a rollback restores this field and
			                // no other.
			                RollbackManager.Set(_fieldPickUpPlaceY, PROP_IDS.TrayReserveType_PickUpPlaceY, this);
			                _fieldPickUpPlaceY = value;
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
			                OIB.Proxy.Logging.Logger.DoLog("TrayReserveType:ProxyBizTypes.PickUpPlaceY PickUpPlaceY: Got exception!",
			                    OIB.Proxy.Logging.Logger.LogLevel.Error, ex);
			                throw;
			            }
			        }

			        scope.Commit();
			    }

			    return;
				
			}
		}
		
		/// <summary>
		/// Object property to link to PickUpPlaceYRuleCollection that holds rules required to pickup and place components based on their length (Y dimensions).\n\n Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).\n\n<br/>Max:&#160; Min:&#160; Default:&#160;\n
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[Documentation("Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).")]
		[CollectionType("OperatorPickUpPlaceY", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
		[CollectionType("double", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Double)]
		[CollectionType("double", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Double)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<KeyValuePair<OperatorPickUpPlaceY, double>, double> PickUpPlaceYRules
		{
			// Getter only. Each key pairs an OperatorPickUpPlaceY with a double and maps to a
			// double value, matching the attributes: two key parts in order 1 and 2 and one value
			// part.
			get { return _fieldPickUpPlaceYRules; }
		}
		
		/// <summary>
		/// Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.\n\n Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.\n\n<br/>Max:&#160;360000<br/>Min:&#160;0<br/>Default:&#160;0<br/>
		/// </summary>
		[DefaultValue( 0 )]
		[RangeValue(0, 360000)]
		[Model(true)]
		[Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public int CycleTime
		{
			// Returns the cached cycle time.
			get { return _fieldCycleTime; }
			set
			{
				if (IsResourceObject)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.CycleTime: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", OIB.Proxy.Logging.Logger.LogLevel.Warn);
					return;
				}
				// Integer equality; assigning the value already cached returns without a
				// transaction.
				if (_fieldCycleTime.Equals(value))
				{
					return;
				}

			    using (TransactionScope scope = new TransactionScope(SessionInstance))
			    {
			        int attempt = 0;
			        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
			                    continue;
			                }
			                // The range 0 to 360000 exists only as an attribute; the int goes to
			                // set_CycleTime unchanged, so a caller that needs it enforced must
			                // check before assigning.
			                GetChannel().set_CycleTime(OID, value);
			                RollbackManager.Set(_fieldCycleTime, PROP_IDS.TrayReserveType_CycleTime, this);
			                // Updated only after the remote call returned and the old value was
			                // recorded.
			                _fieldCycleTime = value;
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
			                OIB.Proxy.Logging.Logger.DoLog("TrayReserveType:int CycleTime: Got exception!",
			                    OIB.Proxy.Logging.Logger.LogLevel.Error, ex);
			                throw;
			            }
			        }

			        scope.Commit();
			    }

			    return;
				
			}
		}
		
		/// <summary>
		/// Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.\n\n Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.\n\n<br/>Max:&#160; Min:&#160; Default:&#160;0<br/>
		/// </summary>
		[DefaultValue( 0 )]
		[Model(true)]
		[Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public int HeadWaitTime
		{
			// Returns the cached wait time without a remote call.
			get { return _fieldHeadWaitTime; }
			set
			{
				if (IsResourceObject)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.HeadWaitTime: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", OIB.Proxy.Logging.Logger.LogLevel.Warn);
					return;
				}
				// Unchanged values stop here, so no rollback entry is added for them.
				if (_fieldHeadWaitTime.Equals(value))
				{
					return;
				}

			    using (TransactionScope scope = new TransactionScope(SessionInstance))
			    {
			        int attempt = 0;
			        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
			                    continue;
			                }
			                // Takes the same retry path as the other int property.
			                GetChannel().set_HeadWaitTime(OID, value);
			                RollbackManager.Set(_fieldHeadWaitTime, PROP_IDS.TrayReserveType_HeadWaitTime, this);
			                // The cache changes only after the remote call and the rollback record
			                // succeed, so a reader never sees a value whose remote call threw.
			                _fieldHeadWaitTime = value;
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
			                OIB.Proxy.Logging.Logger.DoLog("TrayReserveType:int HeadWaitTime: Got exception!",
			                    OIB.Proxy.Logging.Logger.LogLevel.Error, ex);
			                throw;
			            }
			        }

			        // An exception other than a communication or socket fault leaves before this
			        // Commit.
			        scope.Commit();
			    }

			    return;
				
			}
		}
		
		/// <summary>
		/// X dimension of an object (in mm's).\n\n X dimension of an object (in mm's).\n\n<br/>Max:&#160;999.999<br/>Min:&#160;0<br/>Default:&#160;0<br/>
		/// </summary>
		[DefaultValue( 0 )]
		[RangeValue(0, 999.999)]
		[Model(true)]
		[Documentation("X dimension of an object (in mm's).")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeX
		{
			// Returns the cached X size.
			get { return _fieldSizeX; }
			set
			{
				if (IsResourceObject)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.SizeX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", OIB.Proxy.Logging.Logger.LogLevel.Warn);
					return;
				}
				// Same early return for an unchanged double, including the NaN and negative-zero
				// equality of double.Equals.
				if (_fieldSizeX.Equals(value))
				{
					return;
				}

			    using (TransactionScope scope = new TransactionScope(SessionInstance))
			    {
			        int attempt = 0;
			        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
			                    continue;
			                }
			                // SizeX and SizeY are set by separate calls, each in its own
			                // transaction scope, so changing both means two round trips and two
			                // rollback entries.
			                GetChannel().set_SizeX(OID, value);
			                RollbackManager.Set(_fieldSizeX, PROP_IDS.TrayReserveType_SizeX, this);
			                // The cached field follows the server only after a call that did not
			                // throw.
			                _fieldSizeX = value;
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
			                OIB.Proxy.Logging.Logger.DoLog("TrayReserveType:double SizeX: Got exception!",
			                    OIB.Proxy.Logging.Logger.LogLevel.Error, ex);
			                throw;
			            }
			        }

			        scope.Commit();
			    }

			    return;
				
			}
		}
		
		/// <summary>
		/// Y dimension (e.g., width) of an object (in mm's).\n\n Y dimension (e.g., width) of an object (in mm's).\n\n<br/>Max:&#160;999.999<br/>Min:&#160;0<br/>Default:&#160;0<br/>
		/// </summary>
		[DefaultValue( 0 )]
		[RangeValue(0, 999.999)]
		[Model(true)]
		[Documentation("Y dimension (e.g., width) of an object (in mm's).")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeY
		{
			// Returns the cached Y size.
			get { return _fieldSizeY; }
			set
			{
				if (IsResourceObject)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.SizeY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", OIB.Proxy.Logging.Logger.LogLevel.Warn);
					return;
				}
				if (_fieldSizeY.Equals(value))
				{
					return;
				}

			    using (TransactionScope scope = new TransactionScope(SessionInstance))
			    {
			        int attempt = 0;
			        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
			                    continue;
			                }
			                // RangeValue 0 to 999.999 is not enforced here; the value is sent as
			                // given.
			                GetChannel().set_SizeY(OID, value);
			                RollbackManager.Set(_fieldSizeY, PROP_IDS.TrayReserveType_SizeY, this);
			                // Updated after the rollback record, keeping the old value available
			                // for restore.
			                _fieldSizeY = value;
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
			                OIB.Proxy.Logging.Logger.DoLog("TrayReserveType:double SizeY: Got exception!",
			                    OIB.Proxy.Logging.Logger.LogLevel.Error, ex);
			                throw;
			            }
			        }

			        scope.Commit();
			    }

			    return;
				
			}
		}
		
		/// <summary>
		/// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).               IBoardside	IPanel	IReceptacle	ITrayReserveTypeMax	508.0	508.0	999.999	                    999.999Min	-508.0	-508.0	-999.999	                   -999.999Default	0.0	0.0	0.0	                    0.0Refer to online help for more extensive offset information.\n\n<br/>Max:&#160;999.999<br/>Min:&#160;-999.999<br/>Default:&#160;0<br/>
		/// </summary>
		[DefaultValue( 0 )]
		[RangeValue(-999.999, 999.999)]
		[Model(true)]
		[Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).               IBoardside	IPanel	IReceptacle	ITrayReserveTypeMax	508.0	508.0	999.999	                    999.999Min	-508.0	-508.0	-999.999	                   -999.999Default	0.0	0.0	0.0	                    0.0Refer to online help for more extensive offset information.")]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointX
		{
			// Returns the cached offset without a remote call.
			get { return _fieldOffsetZeroPointX; }
			set
			{
				if (IsResourceObject)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.OffsetZeroPointX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", OIB.Proxy.Logging.Logger.LogLevel.Warn);
					return;
				}
				// Unlike the size properties, the declared range admits negatives, -999.999 to
				// 999.999; for example -12.5 differs from a cached 0.0 and so takes the remote
				// path below.
				if (_fieldOffsetZeroPointX.Equals(value))
				{
					return;
				}

			    using (TransactionScope scope = new TransactionScope(SessionInstance))
			    {
			        int attempt = 0;
			        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
			                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			                {
			                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
			                    continue;
			                }
			                // Sent as given; neither the sign nor the range is checked before the
			                // call.
			                GetChannel().set_OffsetZeroPointX(OID, value);
			                // Records the offset held before this change, so a rollback of -12.5
			                // over 0.0 brings back 0.0.
			                RollbackManager.Set(_fieldOffsetZeroPointX, PROP_IDS.TrayReserveType_OffsetZeroPointX, this);
			                _fieldOffsetZeroPointX = value;
			                SessionInstance.IsServiceAlive = true;
			                break;
			            }
			            catch (System.ServiceModel.CommunicationException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
			                ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
			                OIB.Proxy.Logging.Logger.DoLog("TrayReserveType:double OffsetZeroPointX: Got exception!",
			                    OIB.Proxy.Logging.Logger.LogLevel.Error, ex);
			                throw;
			            }
			        }

			        // Closes the transaction for this single property change.
			        scope.Commit();
			    }

			    return;
				
			}
		}
		
		#endregion
		
		#endregion

		#endregion
	}
}
