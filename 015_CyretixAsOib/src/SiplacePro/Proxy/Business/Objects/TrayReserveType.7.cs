/*
 * Exposes tray reserve type settings as properties whose getters read locally held fields and
 * whose setters first write each change to the server. Every setter follows one path. A resource
 * object logs a warning and returns, and an unchanged value returns at once. Otherwise the setter
 * opens a session TransactionScope, locks LockObject, and loops on the channel call until it
 * succeeds, throws a non-communication error, or the retry counter reaches the session limit.
 * After a successful call the old value goes to RollbackManager, the field takes the new value and
 * the session is marked alive. The collection properties have getters only and return the proxy
 * objects held in their fields.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType, IReserveType, IObject, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
  {
    /// <summary>
    /// Always 0 one case of old feeders --) will be named 'default' in gui
    ///Probably 2 in case of x feeders medium
    /// </summary>
    [DefaultValue(0)]
    [RangeValue(0, 100)]
    [Documentation(@"Always 0 one case of old feeders --) will be named 'default' in guiProbably 2 in case of x feeders medium")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public int DefaultFeederSpeedProfile
    {
      get
      {
        // Returns the held field with no server round trip, so it reflects the last value this
        // object stored in the field.
        return _fieldDefaultFeederSpeedProfile;
      }
      set
      {
        // The logging context scope names the setter for the duration of the call and is disposed
        // on every exit, including the early returns below.
        using (var tmp_Log4Context = new Log4NetRuntimeContextScope("set_int DefaultFeederSpeedProfile"))
        {
          // Resource objects are read-only through this proxy. The setter logs a warning and
          // returns without an exception, so the caller sees no error and the value simply stays
          // as it was.
          if (IsResourceObject)
          {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.DefaultFeederSpeedProfile: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
            return;
          }
            
          // Skipping equal values avoids a server call, a rollback entry and a transaction:
          // setting 5 when the field already holds 5 does nothing.
          if (_fieldDefaultFeederSpeedProfile.Equals(value))
          {
            return;
          }

          // The transaction scope wraps the whole retry loop. Commit is reached only when the loop
          // exits without an exception; a rethrown error leaves the using block, so the scope is
          // disposed without Commit.
          using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            // retryCnt changes only through the ref arguments of the helper calls below. The loop
            // therefore ends by break, by throw, or once those helpers have raised the counter to
            // MaxNumberOfRetryAttempts.
            var retryCnt = 0;

            // The lock is held across all attempts, including the remote call and any time spent
            // inside the helpers, so a second setter on this object waits until this one finishes.
            lock (LockObject)
            {
              // If the limit is reached without a successful call, the loop just exits. The field
              // keeps its old value, no rollback entry is made, and the code still goes on to
              // Commit with no exception for the caller.
              while (retryCnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // When the session is flagged as not alive and is not initializing, no write is
                  // attempted here. The liveness check runs instead and the loop starts over, so
                  // the write is tried again only after that check.
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive
                        (SessionInstance, ref retryCnt);
                    continue;
                  }
                  // The remote write comes first, so if it throws, neither the rollback record nor
                  // the local field changes. The RangeValue bounds of 0 to 100 are not checked in
                  // this setter; any int is passed as is.
                  GetChannel().set_DefaultFeederSpeedProfile_Long(OID_Long, value);
                  // RollbackManager receives the value still in the field, which is the old one.
                  // For a change from 0 to 2 it records 0 under this property id, and the next
                  // line stores 2.
                  RollbackManager.Set(_fieldDefaultFeederSpeedProfile, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_DefaultFeederSpeedProfile, this);
                  _fieldDefaultFeederSpeedProfile = value;
                  // A successful call marks the session alive, which lets later setters skip the
                  // liveness branch above.
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                  // Communication failures are handed to the helper with the counter by reference,
                  // and the loop continues. No exception reaches the caller from this branch.
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  // Any other exception is logged at error level and rethrown unchanged, which
                  // ends the loop at once without a retry.
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:int DefaultFeederSpeedProfile: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    
                  throw;
                }
              }
            }

            // The lock block has already ended here, so Commit runs after the lock is released.
            transactionScope.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Returns 'True' if all margins of a waffle pack are not consistent. Default: False.
    /// Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
    /// </summary>
    [DefaultValue(false)]
    [Documentation(@"Returns 'True' if all margins of a waffle pack are not consistent.  Default: False.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public bool AsymmetricMargins
    {
      get
      {
        // Plain read of the held flag, with no server call.
        return _fieldAsymmetricMargins;
      }
      set
      {
        using (var tmp_Log4Context = new Log4NetRuntimeContextScope("set_bool AsymmetricMargins"))
        {
          if (IsResourceObject)
          {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.AsymmetricMargins: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
            return;
          }
            
          // Toggling false to true goes through the full server path, while setting false again
          // returns here.
          if (_fieldAsymmetricMargins.Equals(value))
          {
            return;
          }

          using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            var retryCnt = 0;

            lock (LockObject)
            {
              while (retryCnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive
                        (SessionInstance, ref retryCnt);
                    continue;
                  }
                  // The flag is sent as is, together with this object's id.
                  GetChannel().set_AsymmetricMargins_Long(OID_Long, value);
                  // The previous flag is recorded before the field changes so the rollback manager
                  // has the value to restore.
                  RollbackManager.Set(_fieldAsymmetricMargins, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_AsymmetricMargins, this);
                  _fieldAsymmetricMargins = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                  // A CommunicationException is handled the same way as a socket failure: the
                  // helper receives the counter by reference and the attempt is repeated.
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:bool AsymmetricMargins: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    
                  // Rethrowing exits both using blocks, so the transaction scope is disposed
                  // without reaching Commit.
                  throw;
                }
              }
            }

            transactionScope.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Rules required to pickup and place components based on their width (X dimensions).
    /// </summary>
    [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX.Normal)]
    [Documentation(@"Rules required to pickup and place components based on their width (X dimensions).")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public PickUpPlaceX PickUpPlaceX
    {
      get
      {
        return _fieldPickUpPlaceX;
      }
      set
      {
        using (var tmp_Log4Context = new Log4NetRuntimeContextScope("set_ProxyBizTypes.PickUpPlaceX PickUpPlaceX"))
        {
          if (IsResourceObject)
          {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.PickUpPlaceX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
            return;
          }
            
          // Enum equality compares the underlying values, so only a change to a different member
          // reaches the server.
          if (_fieldPickUpPlaceX.Equals(value))
          {
            return;
          }

          using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            var retryCnt = 0;

            lock (LockObject)
            {
              while (retryCnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive
                        (SessionInstance, ref retryCnt);
                    continue;
                  }
                  // The enum crosses the channel as its underlying int, so the server receives the
                  // member's integer value, not its name.
                  GetChannel().set_PickUpPlaceX_Int_Long(OID_Long, (int) value);
                  // The rollback entry keeps the enum-typed old value, not the int that was just
                  // sent.
                  RollbackManager.Set(_fieldPickUpPlaceX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_PickUpPlaceX, this);
                  _fieldPickUpPlaceX = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                  // Socket and communication errors never reach the caller directly from this
                  // loop; only the helper's handling of the counter decides how long attempts go
                  // on.
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:ProxyBizTypes.PickUpPlaceX PickUpPlaceX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    
                  throw;
                }
              }
            }

            // Reaching Commit does not by itself prove the write happened, because the loop may
            // have stopped after its attempts ran out.
            transactionScope.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Comments
    /// </summary>
    [Model(true)]
    [Documentation(@"Comments")]
    [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
    [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public DictionaryProxy<int, string> Comments
    {
      get
      {
        // There is no setter, so the proxy object cannot be replaced through this property. The
        // CollectionType attributes above describe its int and string parts by property id.
        return _fieldComments;
      }
    }
    /// <summary>
    /// BaseTypeID
    /// </summary>
    [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined)]
    [Model(true)]
    [Documentation(@"BaseTypeID")]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseTypeID
    {
      get
      {
        return _fieldBaseTypeID;
      }
      set
      {
        using (var tmp_Log4Context = new Log4NetRuntimeContextScope("set_ProxyBizTypes.ResourceIDs BaseTypeID"))
        {
          if (IsResourceObject)
          {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
            return;
          }
            
          // Undefined, the declared default, is compared like any other member; setting Undefined
          // on a field that already holds it returns here.
          if (_fieldBaseTypeID.Equals(value))
          {
            return;
          }

          using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            var retryCnt = 0;

            lock (LockObject)
            {
              while (retryCnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive
                        (SessionInstance, ref retryCnt);
                    continue;
                  }
                  // As with the other enum setter, the ResourceIDs value is cast to int for the
                  // channel call.
                  GetChannel().set_BaseTypeID_Int_Long(OID_Long, (int) value);
                  RollbackManager.Set(_fieldBaseTypeID, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_BaseTypeID, this);
                  _fieldBaseTypeID = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  // The logged message names the property and its type, which lets failures of the
                  // different setters be told apart in the log.
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    
                  throw;
                }
              }
            }

            transactionScope.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Reference to the default feeder type.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [Documentation(@"Reference to the default feeder type.")]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Reference)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType DefaultFeederType
    {
      get
      {
        return _fieldDefaultFeederType;
      }
      set
      {
        using (var tmp_Log4Context = new Log4NetRuntimeContextScope("set_ProxyBizi.IFeederType DefaultFeederType"))
        {
          if (IsResourceObject)
          {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.DefaultFeederType: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
            return;
          }
            
          // Equality is null-aware. Two nulls count as equal, and a non-null field uses its own
          // Equals. A null field with a non-null value always goes on to the server.
          if ((_fieldDefaultFeederType != null && _fieldDefaultFeederType.Equals(value)) ||
              (_fieldDefaultFeederType == null && value == null))
          {
            return;
          }

          // The session check runs before the transaction and the lock, so it happens once rather
          // than on every retry. It receives value even when value is null.
          ValidateObjectSessionInstances(value);
          using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            var retryCnt = 0;

            lock (LockObject)
            {
              while (retryCnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive
                        (SessionInstance, ref retryCnt);
                    continue;
                  }
                  // The two branches differ in what the server receives and in how the parent link
                  // of the referenced object is kept.
                  if (value != null)
                  {
                    // Only the referenced object's id crosses the channel.
                    GetChannel().set_DefaultFeederType_Long(OID_Long, value.OID_Long);
                    // The rollback entry holds the previous reference, which is null when a feeder
                    // type is set on an empty field.
                    RollbackManager.Set(_fieldDefaultFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_DefaultFeederType, this);
                    // After the field is stored, the next two calls act on the new feeder type.
                    // They give it this object as parent and add it to this object's sub-object
                    // cache.
                    _fieldDefaultFeederType = value;
                    ((ObjectBase)_fieldDefaultFeederType).SetParent(this, false, true);
                    ((ObjectBase)_fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
                  }
                  else
                  {
                    // Clearing sends null in place of a referenced id.
                    GetChannel().set_DefaultFeederType_Long(OID_Long, null);
                    RollbackManager.Set(_fieldDefaultFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_DefaultFeederType, this);
                    // The field is non-null here, since null-to-null returned at the equality
                    // check. The old reference is removed from ServerParentNamed before the field
                    // is cleared, because it is not reachable here after the next line. When
                    // ServerParentNamed is null, the removal is skipped.
                    if (ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
                    _fieldDefaultFeederType = null;
                  }
                  // Both branches share this success step and the break that follows.
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  // Errors from ValidateObjectSessionInstances are not caught here, because that
                  // call runs before this try block.
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:ProxyBizi.IFeederType DefaultFeederType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    
                  throw;
                }
              }
            }

            // In the clearing branch, Commit also follows the removal from the parent's
            // sub-objects.
            transactionScope.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Contains all tray feeder types on which the tray reserve type is usable.
    /// </summary>
    [Model(true)]
    [Documentation(@"Contains all tray feeder types on which the tray reserve type is usable.")]
    [CollectionType("IFeederType", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AssignedTrayFeederCollection_Token1)]
    [CollectionType("TrayFeederAssignment", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AssignedTrayFeederCollection_Token2)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType, TrayFeederAssignment> AssignedTrayFeederTypes
    {
      get
      {
        // Returns the held dictionary proxy keyed by feeder type. With no setter, callers always
        // get the object currently held in the field.
        return _fieldAssignedTrayFeederTypes;
      }
    }
    /// <summary>
    /// In case the attribute is true, the geometry of the tray has to be defined on the station in a dynamic editing workflow.
    /// </summary>
    [DefaultValue(false)]
    [Model(true)]
    [Documentation(@"In case the attribute is true, the geometry of the tray has to be defined on the station in a dynamic editing workflow.")]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public bool IncompleteTrayDescription
    {
      get
      {
        return _fieldIncompleteTrayDescription;
      }
      set
      {
        using (var tmp_Log4Context = new Log4NetRuntimeContextScope("set_bool IncompleteTrayDescription"))
        {
          if (IsResourceObject)
          {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.IncompleteTrayDescription: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
            return;
          }
            
          // A repeated true or false returns here without opening a transaction.
          if (_fieldIncompleteTrayDescription.Equals(value))
          {
            return;
          }

          using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            var retryCnt = 0;

            lock (LockObject)
            {
              while (retryCnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    // The check passes the same counter by reference, so liveness checks can use
                    // up attempts just as failed writes do.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive
                        (SessionInstance, ref retryCnt);
                    continue;
                  }
                  // Same order as the other setters: server write, rollback record, then field. A
                  // failure in the channel call leaves the flag unchanged.
                  GetChannel().set_IncompleteTrayDescription_Long(OID_Long, value);
                  RollbackManager.Set(_fieldIncompleteTrayDescription, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_IncompleteTrayDescription, this);
                  _fieldIncompleteTrayDescription = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  // The exception is logged before rethrowing, so it appears in this log even if
                  // the caller swallows it.
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:bool IncompleteTrayDescription: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    
                  throw;
                }
              }
            }

            transactionScope.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Collection which contains references to external documents.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [Documentation(@"Collection which contains references to external documents.")]
    [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks
    {
      get
      {
        // Returns the held list proxy. The links are reached through that list, since this
        // property has no setter.
        return _fieldExternalLinks;
      }
    }
    /// <summary>
    /// Overall height of the tray reserve type in [mm]. In case this height exceeds the sum of the height and the component shape height, this value is used for collision detection (e.g. WPC light barrier handling - min station SW version 710) 
    /// </summary>
    [DefaultValue(0)]
    [RangeValue(0, 9999)]
    [Model(true)]
    [Documentation(@"Overall height of the tray reserve type in [mm]. In case this height exceeds the sum of the height and the component shape height, this value is used for collision detection (e.g. WPC light barrier handling - min station SW version 710)")]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public double OverallHeight
    {
      get
      {
        return _fieldOverallHeight;
      }
      set
      {
        using (var tmp_Log4Context = new Log4NetRuntimeContextScope("set_double OverallHeight"))
        {
          if (IsResourceObject)
          {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.OverallHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
            return;
          }
            
          // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting either
          // again is skipped. A change from 2.5 to 2.50000001 is not equal and goes to the server.
          if (_fieldOverallHeight.Equals(value))
          {
            return;
          }

          using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            var retryCnt = 0;

            lock (LockObject)
            {
              while (retryCnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // While the session is initializing, the write is attempted even if the session
                  // is flagged as not alive.
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive
                        (SessionInstance, ref retryCnt);
                    continue;
                  }
                  // The RangeValue bounds of 0 to 9999 are not checked here; a negative or larger
                  // height is passed to the channel unchanged.
                  GetChannel().set_OverallHeight_Long(OID_Long, value);
                  RollbackManager.Set(_fieldOverallHeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_OverallHeight, this);
                  // The field is updated only after the remote call and the rollback record have
                  // both completed without throwing.
                  _fieldOverallHeight = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (System.ServiceModel.CommunicationException cex)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCnt, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double OverallHeight: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    
                  // Only errors that are neither communication nor socket errors escape the
                  // setter; those two kinds are always absorbed by the retry loop.
                  throw;
                }
              }
            }

            // As in the other setters, Commit runs after a loop that ended by success or by
            // running out of attempts.
            transactionScope.Commit();
          }
        }
      }
    }
  }
}
