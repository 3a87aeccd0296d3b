/*
 * Station proxy properties that mirror a remote station object: getters mostly return locally
 * cached fields, and setters push each change to the server before updating the cache. Every
 * setter follows one sequence: return early on an unchanged value, open a TransactionScope on the
 * session, take LockObject, then loop up to MaxNumberOfRetryAttempts calling the channel method
 * keyed by OID_Long. A successful call records the old value with RollbackManager, stores the new
 * value, marks the service alive and leaves the loop. Communication and socket errors go to
 * ReliableChannelHelper with retryCount by reference, while any other exception is logged and
 * rethrown. The scope is committed after the lock is released. HardwareConfiguration also resolves
 * its referenced object lazily, from the object cache or the server.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.ComponentModel;
	using System.Net.Sockets;
	using System.ServiceModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using ContractHardwareConfiguration = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HardwareConfiguration;

  #region Station
	public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation, IRestrictionTargetBase {
	#region Properties
    /// <summary>
    /// Setter pattern reused by every primitive property below; the comments here describe it once.
    /// </summary>
    [DefaultValue(SkipBoardWithUnknownBarcode.None)]
    [Documentation("Indicates how the PCB (printed circuit board) will be skipped when its barcode is read.  Reserved for future use.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public SkipBoardWithUnknownBarcode SkipPCB {
      // Reads never contact the server; they return the value cached from the last successful set
      // or load.
      get { return _fieldSkipPCB; }
      set {
        // Setting the current value again returns before any transaction, lock or server call.
        if (_fieldSkipPCB.Equals(value)) {
          return;
        }
        // The scope wraps the retry loop so that Commit runs only when the loop finishes without
        // an exception; an exception leaves the using block before Commit is reached.
        using (TransactionScope scope = new TransactionScope(SessionInstance)) {
          int retryCount = 0;
          // LockObject serialises the server call and the field update, so concurrent setters on
          // the same object cannot interleave their rollback records and field writes.
          lock (LockObject) {
            // Within this method, retryCount only changes through the ref arguments to
            // ForceCheckAlive and HandleCommunicationError, so those helpers decide when the loop
            // runs out.
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                // While the session reports the service as down and is not initializing, no call
                // is attempted; the liveness check runs and the loop starts over.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                  continue;
                }
                // The enum is sent as its int value, so the server sees the underlying number of
                // the SkipBoardWithUnknownBarcode member.
                GetChannel().set_SkipPCB_Int_Long(OID_Long, (int)value);
                // The old value is recorded only after the server call returns, so a failed call
                // leaves neither a rollback entry nor a changed field.
                RollbackManager.Set((object)_fieldSkipPCB, PropertyId.Station_SkipPCB, this);
                _fieldSkipPCB = value;
                // A completed call is taken as proof that the service is reachable again, clearing
                // any earlier down state for later accessors.
                SessionInstance.IsServiceAlive = true;
                break;
              } catch (CommunicationException ex) {
                // CommunicationException and SocketException are treated as transient and passed
                // on with retryCount, so the loop may try again.
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (SocketException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (Exception ex) {
                // Any other exception is logged with the property signature and rethrown
                // unchanged; the loop gives it no retry.
                Logger.DoLog("Station:ProxyBizTypes.SkipBoardWithUnknownBarcode SkipPCB: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
              }
            }
          }
          // Reached when the loop exits by break or when retryCount reaches the maximum.
          scope.Commit();
        }
      }
    }

    [DefaultValue(0)]
    [Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a station computer's IP address.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int IPAddress {
      get { return _fieldIPAddress; }
      set {
        if (_fieldIPAddress.Equals(value)) {
          return;
        }
        using (TransactionScope scope = new TransactionScope(SessionInstance)) {
          int retryCount = 0;
          lock (LockObject) {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                  continue;
                }
                // The raw int goes to the server as given; no conversion to or from an address
                // string happens here.
                GetChannel().set_IPAddress_Long(OID_Long, value);
                RollbackManager.Set((object)_fieldIPAddress, PropertyId.Station_IPAddress, this);
                _fieldIPAddress = value;
                SessionInstance.IsServiceAlive = true;
                break;
              } catch (CommunicationException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (SocketException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (Exception ex) {
                Logger.DoLog("Station:int IPAddress: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }

    [DefaultValue(0)]
    [Documentation("User defined Offset to the static distance Attribute (defined in ResourceManager)Default: 0.0 mm")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double FixedConveyorRailDefaultDistanceOffset {
      get { return _fieldFixedConveyorRailDefaultDistanceOffset; }
      set {
        // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting 0.0 over a
        // stored -0.0 returns early without a server call.
        if (_fieldFixedConveyorRailDefaultDistanceOffset.Equals(value)) {
          return;
        }
        using (TransactionScope scope = new TransactionScope(SessionInstance)) {
          int retryCount = 0;
          lock (LockObject) {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                  continue;
                }
                // The offset is sent as the plain double; no rounding or unit conversion is
                // applied in this accessor.
                GetChannel().set_FixedConveyorRailDefaultDistanceOffset_Long(OID_Long, value);
                RollbackManager.Set((object)_fieldFixedConveyorRailDefaultDistanceOffset, PropertyId.Station_FixedConveyorRailDefaultDistanceOffset, this);
                _fieldFixedConveyorRailDefaultDistanceOffset = value;
                SessionInstance.IsServiceAlive = true;
                break;
              } catch (CommunicationException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (SocketException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (Exception ex) {
                Logger.DoLog("Station:double FixedConveyorRailDefaultDistanceOffset: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }

    [DefaultValue(false)]
    [Documentation("Default: False.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool Allow407TraceSOKO {
      get { return _fieldAllow407TraceSOKO; }
      set {
        if (_fieldAllow407TraceSOKO.Equals(value)) {
          return;
        }
        using (TransactionScope scope = new TransactionScope(SessionInstance)) {
          int retryCount = 0;
          lock (LockObject) {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                  continue;
                }
                // Same sequence as SkipPCB: the server call first, then the rollback record of the
                // old bool, then the local field.
                GetChannel().set_Allow407TraceSOKO_Long(OID_Long, value);
                RollbackManager.Set((object)_fieldAllow407TraceSOKO, PropertyId.Station_Allow407TraceSOKO, this);
                _fieldAllow407TraceSOKO = value;
                SessionInstance.IsServiceAlive = true;
                break;
              } catch (CommunicationException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (SocketException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (Exception ex) {
                Logger.DoLog("Station:bool Allow407TraceSOKO: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }

    [Documentation("Comments")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
    [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<int, string> Comments {
      // Read-only: the property has no setter, and the getter returns the cached collection proxy
      // without a server round trip.
      get { return _fieldComments; }
    }

    /// <summary>
    /// The setter forwards the value without checking it against these bounds.
    /// </summary>
    [RangeValue(0, 10000)]
    [DefaultValue(0)]
    [Documentation("If this value is set to non 0, it will override the value in the station type")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int MaxNumberOfPlacementsPerGantry {
      get { return _fieldMaxNumberOfPlacementsPerGantry; }
      set {
        if (_fieldMaxNumberOfPlacementsPerGantry.Equals(value)) {
          return;
        }
        using (TransactionScope scope = new TransactionScope(SessionInstance)) {
          int retryCount = 0;
          lock (LockObject) {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                  continue;
                }
                // The value is sent unchanged; 0 is passed through like any other number.
                GetChannel().set_MaxNumberOfPlacementsPerGantry_Long(OID_Long, value);
                RollbackManager.Set((object)_fieldMaxNumberOfPlacementsPerGantry, PropertyId.Station_MaxNumberOfPlacementsPerGantry, this);
                _fieldMaxNumberOfPlacementsPerGantry = value;
                SessionInstance.IsServiceAlive = true;
                break;
              } catch (CommunicationException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (SocketException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (Exception ex) {
                Logger.DoLog("Station:int MaxNumberOfPlacementsPerGantry: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }

    [DefaultValue(false)]
    [Documentation("Describes if the traceability option is installed on a station. Used for license checking")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool TraceabilitySystem {
      get { return _fieldTraceabilitySystem; }
      set {
        if (_fieldTraceabilitySystem.Equals(value)) {
          return;
        }
        using (TransactionScope scope = new TransactionScope(SessionInstance)) {
          int retryCount = 0;
          lock (LockObject) {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                  continue;
                }
                // Same sequence as SkipPCB; the bool is sent as is and cached only after the call
                // succeeds.
                GetChannel().set_TraceabilitySystem_Long(OID_Long, value);
                RollbackManager.Set((object)_fieldTraceabilitySystem, PropertyId.Station_TraceabilitySystem, this);
                _fieldTraceabilitySystem = value;
                SessionInstance.IsServiceAlive = true;
                break;
              } catch (CommunicationException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (SocketException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (Exception ex) {
                Logger.DoLog("Station:bool TraceabilitySystem: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }

    [Documentation("This property links to the hardware configuration which is available on the station.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Reference)]
    public HardwareConfiguration HardwareConfiguration {
      // Unlike the primitive getters, this one can call the server, so it uses the same lock and
      // retry loop but opens no transaction, since it changes nothing on the server.
      get {
        int retryCount = 0;
        lock (LockObject) {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
            try {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                continue;
              }
              // Once a reference is cached, later reads return it without consulting the cache or
              // the server.
              if (_fieldHardwareConfiguration == null) {
                if (_fieldHardwareConfigurationId.IsLoaded) {
                  // With a known id, the session object cache is tried first, so a server call is
                  // avoided when the object is already held.
                  _fieldHardwareConfiguration = SessionInstance.ObjectCache.GetSubObject<HardwareConfiguration>(_fieldHardwareConfigurationId.OID, true);
                }
                // The server is queried when no id is known or the cache had no object for the
                // known id.
                if (_fieldHardwareConfigurationId.IsEmpty || _fieldHardwareConfiguration == null) {
                  // IsServiceAlive is set right after this call, so only a real server round trip
                  // marks the service alive; a cache hit leaves it as it was.
                  ContractHardwareConfiguration serverObject = GetChannel().get_HardwareConfigurationNi_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;
                  // When the server returns null the field stays null, the getter returns null,
                  // and the next read queries the server again.
                  if (serverObject != null) {
                    // The id is stored before the proxy is built, so later reads can take the
                    // cache path through IsLoaded.
                    _fieldHardwareConfigurationId.SetOID(serverObject.OID_Long, SessionInstance);
                    // The proxy is created or reused with this station as owner and
                    // ServerParentNamed as parent.
                    _fieldHardwareConfiguration = ObjectInstanceHelper.GetOrCreateNonserverReference<ContractHardwareConfiguration, HardwareConfiguration>(SessionInstance, serverObject, this, ServerParentNamed);
                  }
                }
              }
              break;
            } catch (CommunicationException ex) {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
            } catch (SocketException ex) {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
            } catch (Exception ex) {
              Logger.DoLog("Station:ProxyBiz.HardwareConfiguration HardwareConfiguration: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
              throw;
            }
          }
        }
        // Returns null when no reference exists or every attempt failed without throwing.
        return _fieldHardwareConfiguration;
      }
      set {
        // Two no-op cases: the same object is assigned again, or null is assigned while no id was
        // ever loaded. A null assignment with a loaded id but no cached object still goes to the
        // server.
        if ((_fieldHardwareConfiguration != null && _fieldHardwareConfiguration.Equals(value)) || (!_fieldHardwareConfigurationId.IsLoaded && value == null)) {
          return;
        }
        // Session validation runs before the transaction is opened, so an object from another
        // session is rejected without any server call.
        ValidateObjectSessionInstances(value);
        using (TransactionScope scope = new TransactionScope(SessionInstance)) {
          int retryCount = 0;
          lock (LockObject) {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                  continue;
                }
                // A non-null value is linked by its OID, and both the id and the cached object are
                // updated to it.
                if (value != null) {
                  GetChannel().set_HardwareConfigurationRef_Long(OID_Long, new long?(value.OID_Long));
                  _fieldHardwareConfigurationId.SetOID(value.OID_Long, SessionInstance);
                  // The rollback entry holds the previous object, which may be null if it was
                  // never resolved.
                  RollbackManager.Set(_fieldHardwareConfiguration, PropertyId.Station_HardwareConfiguration, this);
                  _fieldHardwareConfiguration = value;
                } else {
                  // Clearing sends a null id through a different channel method, and the local id
                  // is reset to 0.
                  GetChannel().set_HardwareConfiguration_Long(OID_Long, default(long?));
                  _fieldHardwareConfigurationId.SetOID(0L, SessionInstance);
                  RollbackManager.Set(_fieldHardwareConfiguration, PropertyId.Station_HardwareConfiguration, this);
                  // The rollback entry is written before the old object is removed from the
                  // parent, so the record still refers to it.
                  if (ServerParentNamed != null) {
                    ServerParentNamed.RemoveSubObject(_fieldHardwareConfiguration);
                  }
                  // The field is cleared after removal; a later read goes back to the server.
                  _fieldHardwareConfiguration = null;
                }
                SessionInstance.IsServiceAlive = true;
                break;
              } catch (CommunicationException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (SocketException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (Exception ex) {
                Logger.DoLog("Station:ProxyBiz.HardwareConfiguration HardwareConfiguration: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }

    [DefaultValue(false)]
    [Documentation("Enables the feature alternative components for the station.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool EnableAlternativeComponents {
      get { return _fieldEnableAlternativeComponents; }
      set {
        if (_fieldEnableAlternativeComponents.Equals(value)) {
          return;
        }
        using (TransactionScope scope = new TransactionScope(SessionInstance)) {
          int retryCount = 0;
          lock (LockObject) {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                  continue;
                }
                // Same sequence as SkipPCB: server call, rollback record, local field, alive flag,
                // in that order.
                GetChannel().set_EnableAlternativeComponents_Long(OID_Long, value);
                RollbackManager.Set((object)_fieldEnableAlternativeComponents, PropertyId.Station_EnableAlternativeComponents, this);
                _fieldEnableAlternativeComponents = value;
                SessionInstance.IsServiceAlive = true;
                break;
              } catch (CommunicationException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (SocketException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (Exception ex) {
                Logger.DoLog("Station:bool EnableAlternativeComponents: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }

    [Documentation("Collection which contains references to external documents.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
    [PropertyStereoType(PropertyType.Collection)]
    public ListProxy<ExternalLink> ExternalLinks {
      // Read-only collection getter; it returns the cached proxy and never calls the server.
      get { return _fieldExternalLinks; }
    }

    [DefaultValue(false)]
    [Documentation("Allows the configuration of the licensed odd shaped component package.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool OddShapedComponentOption {
      get { return _fieldOddShapedComponentOption; }
      set {
        if (_fieldOddShapedComponentOption.Equals(value)) {
          return;
        }
        using (TransactionScope scope = new TransactionScope(SessionInstance)) {
          int retryCount = 0;
          lock (LockObject) {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                  continue;
                }
                // Same sequence as SkipPCB; a failed call leaves the cached flag unchanged.
                GetChannel().set_OddShapedComponentOption_Long(OID_Long, value);
                RollbackManager.Set((object)_fieldOddShapedComponentOption, PropertyId.Station_OddShapedComponentOption, this);
                _fieldOddShapedComponentOption = value;
                SessionInstance.IsServiceAlive = true;
                break;
              } catch (CommunicationException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (SocketException ex) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              } catch (Exception ex) {
                Logger.DoLog("Station:bool OddShapedComponentOption: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
              }
            }
          }
          // Reached on success or when retries run out.
          scope.Commit();
        }
      }
    }
	#endregion
	}
  #endregion

}
