/*
 * Client-side proxy for one tray reserve type held on a remote server and addressed by OID_Long.
 * Loading fetches the server's data through the channel and passes it to LoadData. Reload retries
 * on communication and socket failures up to the session's retry limit and checks the service's
 * liveness first. Change handlers forward each add, remove, clear, swap or move on the object's
 * lists and dictionaries to the channel inside a TransactionScope. Scalar setters write to the
 * server, record the old value with RollbackManager, then update the cached field, so getters
 * never call the server; every success sets SessionInstance.IsServiceAlive to true.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Server.Common;
using Cyretix.As.Oib.SiplacePro.Proxy.Server.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Common;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
  {

    #region Constructor
    /// <summary>
    /// Makes a single load attempt with no retry loop, unlike Reload, so any failure, including a
    /// communication error, is logged and passed on to the caller.
    /// </summary>
    internal override void ReloadInitialize()
    {
      try
      {
        // The server returns a contract-side TrayReserveType, a different type from this proxy
        // class, and LoadData copies its content into the cached fields.
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType ts = GetChannel().LoadNi_Long(OID_Long);
        LoadData(ts);
        SessionInstance.IsServiceAlive = true;
      }
      catch (Exception ex)
      {
        // The bare throw keeps the original stack trace after logging, so callers see the real
        // source of the failure.
        Logger.DoLog("TrayReserveType.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion Constructor


    #region Reload
    /// <summary>
    /// Reloads a tray reserve type from the server.
    /// </summary>
    public override void Reload()
    {
      // The retry counter is passed by ref to the ReliableChannelHelper methods, so they decide
      // how far each failure moves it toward MaxNumberOfRetryAttempts. If that limit is zero or
      // less the body never runs. If the limit is reached without a successful load, the loop ends
      // and the method returns with the old cached data unless a helper has thrown.
      int retries = 0;
      while (retries < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          // While the session marks the service as down and is not initializing, an attempt only
          // checks liveness. The load is tried on a later pass, once the check has let the loop go
          // on.
          if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
          else
          {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType ts = GetChannel().LoadNi_Long(OID_Long);
            LoadData(ts);
            SessionInstance.IsServiceAlive = true;
            // The break is the only normal exit after a successful load; without it the same
            // object would be fetched again until the retry limit ran out.
            break;
          }
        }
        catch (CommunicationException communicationException)
        {
          // Communication and socket failures are counted as retryable, and the loop goes round
          // again under the helper's control of the counter.
          ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
        }
        catch (Exception ex)
        {
          // Any other exception is taken as not transient: it is logged and rethrown at once,
          // ending the retry loop.
          Logger.DoLog("TrayReserveType.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }
    #endregion Reload


    #region AddToCollection
    /// <summary>
    /// Forwards a fiducial addition to the server by its OID and commits the transaction only after
    /// the channel call returns. If the call throws, Commit is skipped and the scope is disposed
    /// uncommitted.
    /// </summary>
    long OnFiducialsAdding(object sender, ListChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        // Checks the new item against this object's session before its OID is sent to the server.
        ValidateObjectSessionInstances(args.Item);
        GetChannel().FiducialsAdd_Long(OID_Long, ((Fiducial)args.Item).OID_Long);
        scope.Commit();
      }

      // Stays -1 because the add call returns nothing here; only the PickUpPlaceYRules and
      // Comments add handlers return a server value.
      return ReturnValue;
    }
    long OnFiducialsRemoving(object sender, ListChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        // The server removes by position, and that position is read from the local Fiducials list
        // while this handler runs. The handler must therefore run before the item leaves the local
        // list, or the index would not match.
        GetChannel().FiducialsRemove_Long(OID_Long, this.Fiducials.IndexOf((Fiducial)args.Item));
        scope.Commit();
      }

      return ReturnValue;
    }
    long OnFiducialsClearing(object sender, ListChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        GetChannel().FiducialsClear_Long(OID_Long);
        scope.Commit();
      }

      return ReturnValue;
    }
    /// <summary>
    /// Value1 and Value2 from the change arguments go to the server unchanged as the two positions
    /// to swap.
    /// </summary>
    long OnFiducialsSwapping(object sender, ListChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        GetChannel().FiducialsSwap_Long(OID_Long, args.Value1, args.Value2);
        scope.Commit();
      }

      return ReturnValue;
    }
    /// <summary>
    /// Value1 and Value2 go through unchanged as the move's source and target positions, so their
    /// meaning is whatever the list raising the change puts in them.
    /// </summary>
    long OnFiducialsMoving(object sender, ListChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        GetChannel().FiducialsMove_Long(OID_Long, args.Value1, args.Value2);
        scope.Commit();
      }

      return ReturnValue;
    }
    /// <summary>
    /// A rule's key is a pair of comparison operator and threshold length, and its value is a
    /// double. For example, a key of (some operator, 5.0) with value 2.5 becomes an add call with
    /// the operator's int code, 5.0 and 2.5.
    /// </summary>
    long OnPickUpPlaceYRulesAdding(object sender, DictionaryChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        KeyValuePair<OperatorPickUpPlaceY, double> actualKeyValuePair = (KeyValuePair<OperatorPickUpPlaceY, double>)args.Key;
        ReturnValue = GetChannel().PickUpPlaceYRules_IntAdd2_Long(OID_Long, (int)actualKeyValuePair.Key, Convert.ToDouble(actualKeyValuePair.Value), (double)args.Value);
        scope.Commit();
      }

      return ReturnValue;
    }
    /// <summary>
    /// Removal is keyed by the same operator code and threshold pair used when adding, so both
    /// parts must match the stored rule.
    /// </summary>
    long OnPickUpPlaceYRulesRemoving(object sender, DictionaryChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        KeyValuePair<OperatorPickUpPlaceY, double> actualKeyValuePair = (KeyValuePair<OperatorPickUpPlaceY, double>)args.Key;
        // The dictionary's value is not sent; only the composite key identifies the rule on the
        // server.
        GetChannel().PickUpPlaceYRules_IntRemove_Long(OID_Long, (int)actualKeyValuePair.Key, Convert.ToDouble(actualKeyValuePair.Value));
        scope.Commit();
      }

      return ReturnValue;
    }
    long OnPickUpPlaceYRulesClearing(object sender, DictionaryChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        // Clears all length rules of this object on the server in one call, with no per-entry
        // validation.
        GetChannel().PickUpPlaceYRules_IntClear_Long(OID_Long);
        scope.Commit();
      }

      return ReturnValue;
    }
    /// <summary>
    /// Comment keys are sent as ints and values as strings. The casts throw InvalidCastException
    /// before any server call if the change arguments hold other types.
    /// </summary>
    long OnCommentsAdding(object sender, DictionaryChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        // The server's result of the add call is handed back as this handler's return value.
        ReturnValue = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
        scope.Commit();
      }

      return ReturnValue;
    }
    /// <summary>
    /// Removes by the int key alone; the comment text plays no part in finding the entry.
    /// </summary>
    long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
        scope.Commit();
      }

      return ReturnValue;
    }
    long OnCommentsClearing(object sender, DictionaryChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        GetChannel().CommentsClear_Long(OID_Long);
        scope.Commit();
      }

      return ReturnValue;
    }
    /// <summary>
    /// Assigns a feeder type to this object through a TrayFeederAssignment object. Both key and
    /// value are validated against the session before their OIDs go to the server.
    /// </summary>
    long OnAssignedTrayFeederTypesAdding(object sender, DictionaryChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        ValidateObjectSessionInstances(args.Key);
        ValidateObjectSessionInstances(args.Value);
        // The key is cast to the IFeederType interface and the value to the concrete
        // TrayFeederAssignment class, so other implementations or types fail the cast.
        GetChannel().AssignedTrayFeederTypesAdd_Long(OID_Long, ((IFeederType)args.Key).OID_Long, ((TrayFeederAssignment)args.Value).OID_Long);
        scope.Commit();
      }

      return ReturnValue;
    }
    long OnAssignedTrayFeederTypesRemoving(object sender, DictionaryChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        // Only the feeder type's OID identifies the assignment to remove, so at most one
        // assignment per feeder type is addressed.
        GetChannel().AssignedTrayFeederTypesRemove_Long(OID_Long, ((IFeederType)args.Key).OID_Long);
        scope.Commit();
      }

      return ReturnValue;
    }
    long OnAssignedTrayFeederTypesClearing(object sender, DictionaryChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        GetChannel().AssignedTrayFeederTypesClear_Long(OID_Long);
        scope.Commit();
      }

      return ReturnValue;
    }
    /// <summary>
    /// Works like the fiducial handlers, but for ExternalLink items: validate the session, send the
    /// OID, commit.
    /// </summary>
    long OnExternalLinksAdding(object sender, ListChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        ValidateObjectSessionInstances(args.Item);
        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
        scope.Commit();
      }

      return ReturnValue;
    }
    long OnExternalLinksRemoving(object sender, ListChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        // As with fiducials, the removal index comes from the local ExternalLinks list, so this
        // must run while the link is still in it.
        GetChannel().ExternalLinksRemove_Long(OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
        scope.Commit();
      }

      return ReturnValue;
    }
    long OnExternalLinksClearing(object sender, ListChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        GetChannel().ExternalLinksClear_Long(OID_Long);
        scope.Commit();
      }

      return ReturnValue;
    }
    /// <summary>
    /// Positions from the change arguments are passed through untouched, as for fiducial swaps.
    /// </summary>
    long OnExternalLinksSwapping(object sender, ListChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
        scope.Commit();
      }

      return ReturnValue;
    }
    /// <summary>
    /// Mirrors the fiducial move: Value1 and Value2 go to the server as given.
    /// </summary>
    long OnExternalLinksMoving(object sender, ListChangeArgs args)
    {
      long ReturnValue = -1;

      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
        scope.Commit();
      }

      return ReturnValue;
    }
    #endregion AddToCollection


    #region Properties
    /// <summary>
    /// Species is cached locally, and its setter sends the enum's int value to the server. Writes
    /// on resource objects are ignored with only a warning logged.
    /// </summary>
    [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies.Undefined)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies Species
    {
      get { return this._fieldSpecies; }

      set
      {
        // Resource objects are not changed from here: the setter logs a warning and returns
        // without an exception, so callers get no signal beyond the log.
        if (IsResourceObject) {
          Logger.DoLog("TrayReserveType.Species: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }
        
        // Setting the value already cached causes no server call, no rollback entry and no
        // transaction.
        if(Equals(this._fieldSpecies, value))
          return;

        // The transaction wraps the whole retry loop, so all attempts for this one change belong
        // to a single scope.
        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
        {
          int retries = 0;
          while (retries < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
              else
              {
                // The server is written first; if this throws, neither the rollback record nor the
                // cached field changes.
                GetChannel().set_Species_Int_Long(this.OID_Long, (Int32)value);
                // Records the old value under this property's id before overwriting it, so a
                // rollback can bring back the value held before the change.
                RollbackManager.Set(_fieldSpecies, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_Species, this);
                _fieldSpecies = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException communicationException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("TrayReserveType:ProxyBizTypes.ReserveSpecies Species: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
              throw;
            }
          }
          // Commit is reached after the loop by either a break or running out of retries; a
          // rethrown exception skips it.
          scope.Commit();
        }
      }
    }

    /// <summary>
    /// Getter only: the list itself is fixed, and its contents change through the Fiducials change
    /// handlers above.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("Fiducial", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialCollection_Token1)]
    [PropertyStereoType(PropertyType.Collection)]
    public ListProxy<Fiducial> Fiducials
    {
      get { return this._fieldFiducials; }
    }

    /// <summary>
    /// Getter only; the matrix object is returned as cached, with no server call.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Links to a specified ReceptacleMatrix object, which stores the matrix's size and the separation distance between columns and rows.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    public ReceptacleMatrix ReceptacleMatrix
    {
      get { return this._fieldReceptacleMatrix; }
    }

    /// <summary>
    /// Same write order as Species: server, then rollback record, then cached field, with the enum
    /// sent as Int32.
    /// </summary>
    [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY.Undefined)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Rules required to pickup and place components based on their length (Y dimensions).")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY PickUpPlaceY
    {
      get { return this._fieldPickUpPlaceY; }

      set
      {
        if (IsResourceObject) {
          Logger.DoLog("TrayReserveType.PickUpPlaceY: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }
        
        if(Equals(this._fieldPickUpPlaceY, value))
          return;

        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
        {
          int retries = 0;
          while (retries < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
              else
              {
                // The PickUpPlaceY enum is cast to Int32 for the channel, so the server sees its
                // numeric value.
                GetChannel().set_PickUpPlaceY_Int_Long(this.OID_Long, (Int32)value);
                RollbackManager.Set(_fieldPickUpPlaceY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_PickUpPlaceY, this);
                _fieldPickUpPlaceY = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException communicationException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("TrayReserveType:ProxyBizTypes.PickUpPlaceY PickUpPlaceY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
              throw;
            }
          }
          scope.Commit();
        }
      }
    }

    /// <summary>
    /// The dictionary key is a pair of operator and threshold, matching the two key parts sent by
    /// the PickUpPlaceYRules handlers, with the rule's double as the value.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("OperatorPickUpPlaceY", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickUpPlaceYRuleCollection_Token1)]
    [CollectionType("double", CollectionTypeAttribute.PartType.Key, 2, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Double, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickUpPlaceYRuleCollection_Token2)]
    [CollectionType("double", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Double, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickUpPlaceYRuleCollection_Token3)]
    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<KeyValuePair<OperatorPickUpPlaceY, double>, double> PickUpPlaceYRules
    {
      get { return this._fieldPickUpPlaceYRules; }
    }

    /// <summary>
    /// Uses the same guarded, retried, transactional setter as Species, sending the enum's int
    /// value.
    /// </summary>
    [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.UsersFirstReceptacle.Undefined)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Another way (besides MindexFirstReceptacle and NIndexFirstReceptacle) to specify a tray reserve type's first receptacle from which a component will be picked up.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.UsersFirstReceptacle UsersFirstReceptacle
    {
      get { return this._fieldUsersFirstReceptacle; }

      set
      {
        if (IsResourceObject) {
          Logger.DoLog("TrayReserveType.UsersFirstReceptacle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }
        
        if(Equals(this._fieldUsersFirstReceptacle, value))
          return;

        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
        {
          int retries = 0;
          while (retries < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
              else
              {
                GetChannel().set_UsersFirstReceptacle_Int_Long(this.OID_Long, (Int32)value);
                RollbackManager.Set(_fieldUsersFirstReceptacle, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_UsersFirstReceptacle, this);
                _fieldUsersFirstReceptacle = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException communicationException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("TrayReserveType:ProxyBizTypes.UsersFirstReceptacle UsersFirstReceptacle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
              throw;
            }
          }
          scope.Commit();
        }
      }
    }

    /// <summary>
    /// The range attribute states 0 to 360000 ms. This setter does not check it and sends any int
    /// value on to the server.
    /// </summary>
    [RangeValue(0, 360000)]
    [DefaultValue(0)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int CycleTime
    {
      get { return this._fieldCycleTime; }

      set
      {
        if (IsResourceObject) {
          Logger.DoLog("TrayReserveType.CycleTime: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }
        
        if(Equals(this._fieldCycleTime, value))
          return;

        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
        {
          int retries = 0;
          while (retries < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
              else
              {
                // The int is widened to Int64 for the channel call, so every int value is carried
                // without loss.
                GetChannel().set_CycleTime_Long(this.OID_Long, (Int64)value);
                RollbackManager.Set(_fieldCycleTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_CycleTime, this);
                _fieldCycleTime = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException communicationException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retries, communicationException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("TrayReserveType:int CycleTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
              throw;
            }
          }
          // As in the other setters, the commit follows the loop and is skipped only when an
          // exception is rethrown.
          scope.Commit();
        }
      }
    }

    #endregion Properties
  }
}
