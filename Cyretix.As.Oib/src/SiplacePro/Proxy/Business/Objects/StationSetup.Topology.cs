/*
 * Exposes a station setup's topology configuration and vision-related values, and creates, wraps
 * or deserializes the setup proxy. Each remote read, write or create runs the same loop: take
 * LockObject, retry up to SessionInstance.MaxNumberOfRetryAttempts, force an alive check when the
 * service is not alive, call the channel, then mark the service alive. Communication and socket
 * errors go to ReliableChannelHelper, which gets the retry counter by ref, and other exceptions
 * are logged and rethrown. The topology setter, the initial-data constructor and
 * GetStaticPlacementRangeLimit wrap that loop in a TransactionScope that is committed after it.
 * The parent station and everything derived from it are found locally through the parent
 * dictionary, with no server call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.Common.Proxy.Logging;
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  public sealed partial class StationSetup : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback
  {
    #region Attributes

    #region AttributesProxyBizTypes.StationTopologyConfiguration StationTopologyConfiguration
    /// <summary>
    /// Get or Set the StationTopologyConfiguration attribute.
    /// </summary>
    [DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration.Standard)]
    [Lookup("StationTopologyConfigurations")]
    [Model(true)]
    [Documentation("The attribute contains the selected station topology configuration for this setup.")]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration StationTopologyConfiguration
    {
      // Returns the cached field only, so it may lag the server until the next load or reload.
      get
      {
        return _fieldStationTopologyConfiguration;
      }
      set
      {
        // Setting the current value returns before any transaction, server call or reload takes
        // place.
        if (_fieldStationTopologyConfiguration.Equals(value))
          return;
        // Commit is reached only when the loop ends without a rethrow, so an unexpected exception
        // leaves the scope uncommitted.
        using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
        {
          // The loop ends only by break, by rethrow, or by the counter reaching the maximum
          // through the helpers that take it by ref.
          int nNumOfRetries = 0;
          // Serializes this object's channel calls with every other accessor here that locks the
          // same LockObject.
          lock (LockObject)
          {
            while (nNumOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // While the session is initializing, the call is attempted even though the service
                // is not known to be alive.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumOfRetries);
                  continue;
                }

                // The field is updated only after the server call returns, so a failed call leaves
                // the local value unchanged.
                GetChannel().set_StationTopologyConfiguration_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                _fieldStationTopologyConfiguration = value;
                // A completed call shows the service is reachable, which lets later loops skip the
                // forced alive check.
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException cex)
              {
                // The error is neither logged nor rethrown here; control returns to the while
                // condition for another attempt.
                ReliableChannelHelper.HandleCommunicationError(ref nNumOfRetries, cex, SessionInstance);
              }
              catch (SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nNumOfRetries, sex, SessionInstance);
              }
              catch (Exception ex)
              {
                // Any other exception is not retried: it is logged and propagates to the caller.
                Logger.DoLog("StationSetup:ProxyBizTypes.StationTopologyConfiguration StationTopologyConfiguration: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          // Also reached when the retries run out without a successful call; the field then keeps
          // its old value, yet commit and reload still run.
          objTransactionScope.Commit();
          // Reload runs after the commit, so this object is refreshed only once the change has
          // been committed.
          Reload();
          SessionInstance.RequiresReloadOnRollback(this);
        }
      }
    }
    #endregion AttributesProxyBizTypes.StationTopologyConfiguration StationTopologyConfiguration

    #region AttributesArrayList VisionSystemTypeNameList
    /// <summary>
    /// Get Vision System Type Names.
    /// </summary>
    [Model(false)]
    [Documentation("Returns a static string Array of the Vision System Type Names for this Station Setup")]
    public ArrayList VisionSystemTypeNameList
    {
      // Asks the server on every access; nothing is cached, so each read costs a remote call under
      // the lock.
      get
      {
        // Stays null if the retries run out, so the getter then returns null rather than an empty
        // list.
        object pRetVal = null;
        int nNumOfRetries = 0;
        lock (LockObject)
        {
          while (nNumOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumOfRetries);
                continue;
              }

              pRetVal = GetChannel().get_VisionSystemTypeNameList_Long(OID_Long, ParentId_Long, ServerObjectId);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumOfRetries, cex, SessionInstance);
            }
            catch (SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumOfRetries, sex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("StationSetup:System.Collections.ArrayList VisionSystemTypeNameList: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }

        }
        // A null result passes through the cast; a server value of any other type would throw
        // InvalidCastException.
        return (ArrayList)pRetVal;
      }
    }
    #endregion AttributesArrayList VisionSystemTypeNameList


    #region AttributesString VisionSystemTypeName
    /// <summary>
    /// Get or Set VisionSystemTypeName.
    /// </summary>
    [Model(false)]
    public string VisionSystemTypeName
    {
      // Derived from the parent station's static vision system, not from the server. It yields an
      // empty string when there is no station or no static vision system.
      get
      {
        if (Station?.StaticVisionSystem != null)
          return Station.StaticVisionSystem.Type.FullPath;
        return string.Empty;
      }
      // The setter discards the value; the name can only change through the station's vision
      // system.
      set
      {
      }
    }
    #endregion AttributesString VisionSystemTypeName


    #region AttributesString VisionHardwareConfiguration
    /// <summary>
    /// Get or set VisionHardware Configuration.
    /// </summary>
    [Model(false)]
    [Documentation("Get the Vision Hardware configuration")]
    public string VisionHardwareConfiguration
    {
      // Delegates to the parent station and returns an empty string when the setup has no
      // resolvable station.
      get
      {
        if (Station != null)
          return Station.VisionHardwareConfiguration;
        return string.Empty;
      }
      // When there is no station the assignment is silently dropped, so a later get still returns
      // an empty string.
      set
      {
        if (Station != null)
          Station.VisionHardwareConfiguration = value;
      }
    }
    #endregion AttributesString VisionHardwareConfiguration

    #region AttributesProxyBizTypes.StationTopologyConfiguration[] StationTopologyConfigurations
    /// <summary>
    /// Return all supported station topologies of the currently valid setup station.
    /// </summary>
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration[] StationTopologyConfigurations
    {
      // Read from the parent station; a new empty array, rather than null, is returned when no
      // station is found.
      get
      {
        if (Station != null)
          return Station.StationTopologyConfigurations;
        return new Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration[0];
      }
    }
    #endregion AttributesProxyBizTypes.StationTopologyConfiguration[] StationTopologyConfigurations

    #endregion Attributes

    /// <summary>
    /// Constructor creating the station setup on the server with the given initial data.
    /// </summary>
    public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration? objStationTopologyConfiguration, Session session) : base(session)
    {
      // The logged text is a fixed literal, so the argument values are not actually written to the
      // log.
      if (Logger.IsDebugEnabled)
        Logger.DoLog("Starting StationSetup(objVisionSystem==null?0:objVisionSystem.OID,objPCBCamera==null?0:objPCBCamera.OID,bEndOfCluster,objBarcodeSystem==null?0:objBarcodeSystem.OID,bWhisperDownTheMachine,bSlowConveyorMode,bOmitStation,bHeavyBoardConveyorMode,strSoftwareVersion,(DataContractBizTypes.ArbitrarySetupMode)(int)objArbitrarySetupMode,bIsSupportPinModuleActive,(DataContractBizTypes.StationTopologyConfiguration)(int)objStationTopologyConfiguration)");
      using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
      {
        int nNumOfRetries = 0;
        lock (LockObject)
        {
          while (nNumOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // Unlike the other loops, this one ignores IsInitializing, so an unreachable service
              // forces an alive check even during initialization.
              if (!SessionInstance.IsServiceAlive)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumOfRetries);
                continue;
              }

              // Only arguments that are supplied (non-null or HasValue) are copied, so omitted
              // ones keep whatever the data object holds by default.
              var data = new Contracts.Data.Business.Objects.StationSetup();
              if (objVisionSystem != null)
                data.VisionSystem = new Contracts.Data.Business.Objects.VisionSystem { OID_Long = objVisionSystem.OID_Long };
              if (objPCBCamera != null)
                data.PCBCamera_Long = objPCBCamera.OID_Long;
              if (bEndOfCluster.HasValue)
                data.EndOfCluster = bEndOfCluster.Value;
              if (objBarcodeSystem != null)
                data.BarcodeSystem_Long = objBarcodeSystem.OID_Long;
              if (bWhisperDownTheMachine.HasValue)
                data.WhisperDownTheMachine = bWhisperDownTheMachine.Value;
              if (bSlowConveyorMode.HasValue)
                data.SlowConveyorMode = bSlowConveyorMode.Value;
              if (bOmitStation.HasValue)
                data.OmitStation = bOmitStation.Value;
              if (bHeavyBoardConveyorMode.HasValue)
                data.HeavyBoardConveyorMode = bHeavyBoardConveyorMode.Value;
              if (strSoftwareVersion != null)
                data.SoftwareVersion = strSoftwareVersion;
              if (objArbitrarySetupMode.HasValue)
                data.ArbitrarySetupMode_Int = (int)objArbitrarySetupMode.Value;
              if (bIsSupportPinModuleActive.HasValue)
                data.IsSupportPinModuleActive = bIsSupportPinModuleActive.Value;
              if (objStationTopologyConfiguration.HasValue)
                data.StationTopologyConfiguration_Int = (int)objStationTopologyConfiguration.Value;
              // The server creates the object from the data and returns its state, which LoadData
              // applies to this proxy. This loop does not set IsServiceAlive on success.
              LoadData(GetChannel().CreateWithInitialData(data));
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumOfRetries, cex, SessionInstance);
            }
            catch (SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumOfRetries, sex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("StationSetup(ProxyBiz.VisionSystem objVisionSystem,ProxyBiz.CameraType objPCBCamera,bool? bEndOfCluster,ProxyBiz.Scanner objBarcodeSystem,bool? bWhisperDownTheMachine,bool? bSlowConveyorMode,bool? bOmitStation,bool? bHeavyBoardConveyorMode,string strSoftwareVersion,ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode,bool? bIsSupportPinModuleActive,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
        // Runs even when the retries run out without a create, leaving this proxy unloaded.
        objTransactionScope.Commit();
      }
    }

    /// <summary>
    /// Finds the line station that owns this setup by looking this object up as a value in its
    /// parent dictionary. It returns null with a warning when there is no parent or no key, and
    /// throws InvalidCastException if the parent is not a DictionaryProxy&lt;StationInLine,
    /// StationSetup&gt;.
    /// </summary>
    private StationInLine StationInLine
    {
      get
      {
        if (this.Parent == null)
        {
          Logger.DoLog(Logger.LogLevel.Warn, "StationSetup.StationInLine getter, Parent property is null. {0}", this);
          return null;
        }

        var key = ((DictionaryProxy<StationInLine, StationSetup>)this.Parent).KeyFromValue(this);
        if (key == null)
          Logger.DoLog(Logger.LogLevel.Warn, "StationSetup.StationInLine getter, KeyFromValue returned null. {0}", this);
        return key;
      }
    }

    /// <summary>
    /// The parent Station.
    /// </summary>
    public Station Station => StationInLine?.Station;

    /// <summary>
    /// Gets the location by location type
    /// </summary>
    /// <param name="locationType">Location Type</param>
    /// <returns>The Location Object loacted in Station Locations</returns>
    public Location GetLocation(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Location locationType)
    {
      // Linear scan over the location keys that returns the first match. With no match, or an
      // empty collection, it returns null.
      foreach (Location location in this.StationLocations.Keys)
      {
        if (locationType == location.LocationType)
        {
          return location;
        }
      }

      return null;
    }

    /// <summary>
    /// Gets the location by MC location Id
    /// </summary>
    /// <param name="nMCLocationId">MC Location Id</param>
    /// <returns>The Location Object loacted in Station Locations</returns>
    public Location GetLocation(int nMCLocationId)
    {
      // Same linear first-match scan as the overload above, keyed on MCLocationID instead of the
      // location type.
      foreach (Location location in this.StationLocations.Keys)
      {
        if (nMCLocationId == location.MCLocationID)
        {
          return location;
        }
      }
      return null;
    }

    /// <summary>
    /// Ignores its arguments: it triggers BusinessRuleReload and passes the proxy's result through
    /// unchanged.
    /// </summary>
    private bool OnIsPCBAtReverseStopper_IntBusinessRuleCheck(bool proxyReturn, int nTargetPlacingArea, int nStopperPositionIndex, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType conveyorLaneType)
    {
      BusinessRuleReload();
      return proxyReturn;
    }

    /// <summary>
    /// Empty body, so dMin and dMax reach the caller exactly as they were passed in.
    /// </summary>
    private void OnGetNonLBOStopperRangeBusinessRuleCheck(int nbPa, ref double dMin, ref double dMax)
    {
    }

    /// <summary>
    /// returns information about discrete placement restrictions for doing static placement in standalone mode by using ManualPointPlacement, virtual mounting, and Connect Non-Server Proxy  
    ///
    /// WARNING : StationSetup.GetStaticPlacementRangeLimit() method was removed in SIPLACE Pro 11.1 (OIB 3.2)
    /// </summary>
    /// <param name="objSPIPlacingArea">  the Job's PlacingArea which is the desired Placing Area for StaticPlacement</param>
    [Obsolete("StationSetup.GetStaticPlacementRangeLimit() method was removed in SIPLACE Pro 11.1 (OIB 3.2)")]
    public StaticPlacementRangeLimit GetStaticPlacementRangeLimit(SPIPlacingArea objSPIPlacingArea)
    {
      try
      {
        // A null placing area sends a null id. Otherwise the long OID is narrowed to int, as are
        // the ids in the channel call below.
        var nPlacingArea = (int?)objSPIPlacingArea?.OID_Long;

        StaticPlacementRangeLimit pRetVal = null;
        Contracts.Data.Business.Objects.StaticPlacementRangeLimit data = null;
        using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
        {
          int nNumOfRetries = 0;
          lock (LockObject)
          {
            while (nNumOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              // There is no general catch inside this loop; other exceptions reach the outer
              // catch, which logs and rethrows them.
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumOfRetries);
                  continue;
                }

                data = GetChannel().GetStaticPlacementRangeLimit((int)OID_Long, (int)ParentId_Long, (int)ServerObjectId, nPlacingArea);
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException cex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nNumOfRetries, cex, SessionInstance);
              }
              catch (SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nNumOfRetries, sex, SessionInstance);
              }
            }
          }
          // Data is null either because the server returned none or because the retries ran out.
          // In both cases null is returned and the scope is still committed.
          if (data != null)
          {
            // Turns the returned data into a proxy object through ObjectInstanceHelper, passing
            // this setup as its parent.
            pRetVal = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticPlacementRangeLimit, StaticPlacementRangeLimit>(SessionInstance, data, this);
          }
          objTransactionScope.Commit();
        }
        return pRetVal;
      }
      catch (Exception ex)
      {
        Logger.DoLog("StationSetup:GetStaticPlacementRangeLimit(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// The session must be set first, because the cache registration that follows reads _session.
    /// Only resource objects are added to the static non-server cache, and parent links are
    /// restored last.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(Object sender)
    {
      SetSessionInstance(Session.InitializingSessionForDeserialization);
      if (_session != null && IsResourceObject)
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      SetParentsAfterDeserialization();
    }

    /// <summary>
    /// Uses the base class's parameterless construction rather than an explicit session. Its body
    /// matches the session constructor below, without a transaction scope.
    /// </summary>
    [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    ///<summary>
    ///Constructor. Not supported by ProxyServiceBased.
    ///</summary>
    public StationSetup()
    {
      if (Logger.IsDebugEnabled)
        Logger.DoLog("Starting StationSetup()");
      int nNumOfRetries = 0;
      lock (LockObject)
      {
        while (nNumOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumOfRetries);
              continue;
            }

            // Create takes no initial data, so the server decides every attribute, and LoadData
            // copies the result into this proxy.
            LoadData(GetChannel().Create());
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException cex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nNumOfRetries, cex, SessionInstance);
          }
          catch (SocketException sex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nNumOfRetries, sex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("StationSetup(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Constructor used by the managed proxy.
    /// </summary>
    /// <param name="session">ProxyArch.Session object used for server connection.</param>
    public StationSetup(Session session) : base(session)
    {
      // The log text is the same as the parameterless constructor's, so the two cannot be told
      // apart in debug logs.
      if (Logger.IsDebugEnabled)
        Logger.DoLog("Starting StationSetup()");
      int nNumOfRetries = 0;
      lock (LockObject)
      {
        while (nNumOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumOfRetries);
              continue;
            }

            LoadData(GetChannel().Create());
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException cex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nNumOfRetries, cex, SessionInstance);
          }
          catch (SocketException sex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nNumOfRetries, sex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("StationSetup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }

    #region Constructors for server object

    /// <summary>
    /// Wraps data the server already holds, with no channel call. It differs from the next
    /// constructor only in the second SetParent argument and in having no association id.
    /// </summary>
    internal StationSetup(Contracts.Data.Business.Objects.StationSetup data, IObject parent, Session session) : base(session)
    {
      SetParent(parent, true, true);
      LoadData(data);
      AddToServerObjectSubObjectCache(parent);
    }

    internal StationSetup(Contracts.Data.Business.Objects.StationSetup data, IObject parent, AssociationId aid, Session session) : base(session)
    {
      SetParent(parent, false, true);
      LoadData(data);
      // The association id is stored after LoadData, so LoadData runs before _aid is set.
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds a sub-object announced by a create notification. It applies any attached update, then
    /// creates empty station-location and placing-area dictionaries and marks itself loaded without
    /// calling LoadData.
    /// </summary>
    internal StationSetup(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
    {
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.StationSetup);
      if (notificationCreate.NotificationUpdate != null)
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);

      // A one-entry filter list holding true is passed with the association id when the
      // station-location dictionary is created.
      var policyFilter = new List<bool>
      {
        true
      };
      // The add, remove and clear handlers are attached before the object is added to the cache,
      // so changes made through these dictionaries reach this setup's handlers.
      _fieldStationLocations = new DictionaryProxy<Location, StationLocation>(SessionInstance, this, AssociationId.StationSetup_m_spStationLocations, false, policyFilter);
      _fieldStationLocations.DictionaryAdding += OnStationLocationsAdding;
      _fieldStationLocations.DictionaryRemoving += OnStationLocationsRemoving;
      _fieldStationLocations.DictionaryClearing += OnStationLocationsClearing;
      var policyFilter1 = new List<bool>
      {
        true
      };
      _fieldPlacingAreas = new DictionaryProxy<PlacingArea, SPIPlacingArea>(SessionInstance, this, AssociationId.StationSetup_m_spPlacingAreas, false, policyFilter1);
      _fieldPlacingAreas.DictionaryAdding += OnPlacingAreasAdding;
      _fieldPlacingAreas.DictionaryRemoving += OnPlacingAreasRemoving;
      _fieldPlacingAreas.DictionaryClearing += OnPlacingAreasClearing;
      // The object is marked loaded even though only notification data, if any, has been applied.
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Same setup as the notification constructor, but with no update to apply and with the
    /// association id recorded.
    /// </summary>
    internal StationSetup(IObject parent, AssociationId aid, Session session) : base(session)
    {
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.StationSetup);
      var policyFilter = new List<bool>
      {
        true
      };
      _fieldStationLocations = new DictionaryProxy<Location, StationLocation>(SessionInstance, this, AssociationId.StationSetup_m_spStationLocations, false, policyFilter);
      _fieldStationLocations.DictionaryAdding += OnStationLocationsAdding;
      _fieldStationLocations.DictionaryRemoving += OnStationLocationsRemoving;
      _fieldStationLocations.DictionaryClearing += OnStationLocationsClearing;
      var policyFilter1 = new List<bool>
      {
        true
      };
      _fieldPlacingAreas = new DictionaryProxy<PlacingArea, SPIPlacingArea>(SessionInstance, this, AssociationId.StationSetup_m_spPlacingAreas, false, policyFilter1);
      _fieldPlacingAreas.DictionaryAdding += OnPlacingAreasAdding;
      _fieldPlacingAreas.DictionaryRemoving += OnPlacingAreasRemoving;
      _fieldPlacingAreas.DictionaryClearing += OnPlacingAreasClearing;
      _aid = aid;
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }
    #endregion Constructors for server object

    /// <summary>
    /// Loads only data of the StationSetup contract type; any other ObjectBase is silently ignored.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Contracts.Data.Business.Objects.StationSetup dataSpecific = data as Contracts.Data.Business.Objects.StationSetup;
      if (dataSpecific != null)
        LoadData(dataSpecific);
    }
  }
  #pragma warning restore 1591
}
