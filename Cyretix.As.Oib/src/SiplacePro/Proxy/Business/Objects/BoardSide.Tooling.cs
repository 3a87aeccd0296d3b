/*
 * Exposes tooling settings of a board side as properties that mirror values held by a remote
 * service, reading cached fields or lazily resolved references and sending each change through the
 * service channel. The setters share one sequence: an early return when the value is unchanged
 * (for the cached properties), a TransactionScope on the session, LockObject held around a loop
 * bounded by SessionInstance.MaxNumberOfRetryAttempts, and inside it either a liveness probe
 * through ReliableChannelHelper or the channel call. After a successful call, the cached
 * properties hand the old value to RollbackManager before storing the new one, and the session is
 * marked alive. Communication and socket failures go to
 * ReliableChannelHelper.HandleCommunicationError with the shared retry counter, while any other
 * exception is logged and rethrown. Mirrored, InkSpotNameList and InkSpotName keep no local field:
 * they query the service directly and return the type's default when there is no session.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Proxy class for the (side) of a board. A Sandwich PCB has top and bottom sides, each of them represented by 
  /// an instance of this class.<br/>
  /// BoardSide is a composite which must be tailored for the respective equipment during validation.
  /// </summary>
  public sealed partial class BoardSide : NonServerObjectBase, IProxy, IDeserializationCallback, IUndo
  {
    #region Public Properties

    /// <summary>
    /// In case the board side needs another stencil than the default stencil, which is defined in the 
    ///printer board. In case this not set, the StencilImage of the PrinterBoard is used.
    /// </summary>
    [Documentation("In case the board side needs another stencil than the default stencil, which is defined in the printer board. In case this not set, the StencilImage of the PrinterBoard is used.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DefaultValue(null)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Coupler)]
    public StencilImage VariantSpecificStencilImage
    {
      // Resolves the stencil image lazily and caches the result, so later reads return the same
      // instance without contacting the server again.
      get
      {
        using (new Log4NetRuntimeContextScope("get_ProxyBiz.StencilImage VariantSpecificStencilImage"))
          try
          {
            // Fetches only when nothing is cached and the coupler id is loaded. For example,
            // cached null with id loaded creates or reuses the server object for that id, while
            // cached null with id not loaded returns null, which is how an unset reference reads.
            if (_fieldVariantSpecificStencilImage == null && _fieldVariantSpecificStencilImageId.IsLoaded)
              _fieldVariantSpecificStencilImage = ObjectInstanceHelper.GetOrCreateServerFromCoupler<StencilImage>(SessionInstance, _fieldVariantSpecificStencilImageId);
            return _fieldVariantSpecificStencilImage;
          }
          catch (Exception ex)
          {
            // Any failure during resolution is logged with the property name and rethrown
            // unchanged, so callers still receive the original exception.
            Logger.DoLog("BoardSide:ProxyBiz.StencilImage VariantSpecificStencilImage: Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
      }
      // Writes the reference to the service first, then mirrors it in the cached id and object.
      // Null clears the reference.
      set
      {
        using (new Log4NetRuntimeContextScope("set_ProxyBiz.StencilImage VariantSpecificStencilImage"))
        {
          // Does nothing when the cached object already equals the new value, or when null is
          // requested and no id is loaded, because the reference is already empty. Null with a
          // loaded id but no cached object still proceeds, so the stored id gets cleared.
          if ((_fieldVariantSpecificStencilImage != null && _fieldVariantSpecificStencilImage.Equals(value)) ||
             (!_fieldVariantSpecificStencilImageId.IsLoaded && value == null))
            return;

          // Runs after the no-op check and before the transaction and server call, so anything it
          // checks about value is settled before anything is sent.
          ValidateObjectSessionInstances(value);
          // Commit is reached only when the retry loop exits normally. An exception rethrown from
          // inside the loop leaves the using block without committing.
          using (TransactionScope trans = new TransactionScope(SessionInstance))
          {
            // Passed by ref to ReliableChannelHelper, so its probes and error handling can advance
            // the count that bounds the loop.
            int retryAttempts = 0;
            // Holding LockObject across the whole loop keeps the server write, the id update, the
            // rollback entry and the field assignment together with respect to other code locking
            // the same object.
            lock (LockObject)
            {
              while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // When the service is marked dead and the session is not initializing, this pass
                  // only probes the service and loops again. During initialization the call is
                  // attempted even if the service is marked dead.
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                  else
                  {
                    // A non-null image is sent by its OID through the Ref channel method. Null
                    // goes through the separate non-Ref method with a null argument.
                    if (value != null)
                    {
                      GetChannel().set_VariantSpecificStencilImageRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                      // The id changes only after the channel call returned, so a throwing call
                      // leaves the id, the rollback log and the cached object as they were.
                      _fieldVariantSpecificStencilImageId.SetOID(value.OID_Long, SessionInstance);
                      // Recorded before the field is overwritten, so RollbackManager receives the
                      // previous image (possibly null) under this property id together with this
                      // object.
                      RollbackManager.Set(_fieldVariantSpecificStencilImage, PropertyId.BoardSide_VariantSpecificStencilImageRef, this);
                      _fieldVariantSpecificStencilImage = value;
                    }
                    else
                    {
                      GetChannel().set_VariantSpecificStencilImage_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                      // Storing OID 0 is how the cleared reference is kept in the id.
                      _fieldVariantSpecificStencilImageId.SetOID(0, SessionInstance);
                      RollbackManager.Set(_fieldVariantSpecificStencilImage, PropertyId.BoardSide_VariantSpecificStencilImageRef, this);
                      _fieldVariantSpecificStencilImage = null;
                    }
                    // A successful call shows the service is reachable, so the flag is set back
                    // for later accesses. The break ends the loop after this single successful
                    // write.
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (System.ServiceModel.CommunicationException x)
                {
                  // Communication errors from System.ServiceModel and socket errors are handed to
                  // the helper with the retry counter instead of propagating, which lets the loop
                  // try again.
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (Exception ex)
                {
                  // Other exceptions are not retried. They are logged with the property name and
                  // rethrown, which also skips the commit.
                  Logger.DoLog("BoardSide:ProxyBiz.StencilImage VariantSpecificStencilImage: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            trans.Commit();
          }
        }
      }
    }

    /// <summary>
    /// Activates the custom vacuum tooling delay time.
    /// </summary>
    [Documentation("Activates the custom vacuum tooling delay time.")]
    [DefaultValue(false)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool UseCustomVacuumToolingDelayTime
    {
      // Returns the cached field without contacting the service.
      get
      {
        return _fieldUseCustomVacuumToolingDelayTime;
      }
      // Follows the same transactional retry pattern as the reference setters, but for a plain
      // value, so there is no session validation and no id bookkeeping.
      set
      {
        using (new Log4NetRuntimeContextScope("set_bool UseCustomVacuumToolingDelayTime"))
        {
          // Equal values return before any transaction or server call, so assigning the current
          // flag again adds no rollback entry.
          if (_fieldUseCustomVacuumToolingDelayTime.Equals(value))
            return;

          using (TransactionScope trans = new TransactionScope(SessionInstance))
          {
            int retryAttempts = 0;
            lock (LockObject)
            {
              while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                  else
                  {
                    GetChannel().set_UseCustomVacuumToolingDelayTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    // The old flag goes to RollbackManager before the field changes, so the entry
                    // holds the value that was in effect before this write.
                    RollbackManager.Set(_fieldUseCustomVacuumToolingDelayTime, PropertyId.BoardSide_UseCustomVacuumToolingDelayTime, this);
                    _fieldUseCustomVacuumToolingDelayTime = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (System.ServiceModel.CommunicationException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("BoardSide:bool UseCustomVacuumToolingDelayTime: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            trans.Commit();
          }
        }
      }
    }

    /// <summary>
    /// A conveyor support tool which can be used to produce this board side.
    /// </summary>
    [Documentation("A conveyor support tool which can be used to produce this board side.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DefaultValue(null)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Coupler)]
    public ConveyorSupportToolType ConveyorSupportTool
    {
      // Resolved lazily like VariantSpecificStencilImage: fetched through the coupler id only when
      // nothing is cached and the id is loaded.
      get
      {
        using (new Log4NetRuntimeContextScope("get_ProxyBiz.ConveyorSupportToolType ConveyorSupportTool"))
          try
          {
            if (_fieldConveyorSupportTool == null && _fieldConveyorSupportToolId.IsLoaded)
              _fieldConveyorSupportTool = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSupportToolType>(SessionInstance, _fieldConveyorSupportToolId);
            return _fieldConveyorSupportTool;
          }
          catch (Exception ex)
          {
            Logger.DoLog("BoardSide:ProxyBiz.ConveyorSupportToolType ConveyorSupportTool: Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_ProxyBiz.ConveyorSupportToolType ConveyorSupportTool"))
        {
          // Skips the write when the tool is unchanged, or when clearing a reference that holds no
          // loaded id.
          if ((_fieldConveyorSupportTool != null && _fieldConveyorSupportTool.Equals(value)) ||
             (!_fieldConveyorSupportToolId.IsLoaded && value == null))
            return;

          // Like the stencil setter, this runs before the transaction is opened and before any
          // channel call.
          ValidateObjectSessionInstances(value);
          using (TransactionScope trans = new TransactionScope(SessionInstance))
          {
            int retryAttempts = 0;
            lock (LockObject)
            {
              while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                  else
                  {
                    if (value != null)
                    {
                      // A non-null tool is sent by OID_Long to the Ref method. The cached id
                      // follows only after that call returns.
                      GetChannel().set_ConveyorSupportToolRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                      _fieldConveyorSupportToolId.SetOID(value.OID_Long, SessionInstance);
                      // Both branches record the previous tool before overwriting it, whatever the
                      // new value is.
                      RollbackManager.Set(_fieldConveyorSupportTool, PropertyId.BoardSide_ConveyorSupportToolRef, this);
                      _fieldConveyorSupportTool = value;
                    }
                    else
                    {
                      // Clearing uses the non-Ref method with null, then stores OID 0 in the id.
                      GetChannel().set_ConveyorSupportTool_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                      _fieldConveyorSupportToolId.SetOID(0, SessionInstance);
                      RollbackManager.Set(_fieldConveyorSupportTool, PropertyId.BoardSide_ConveyorSupportToolRef, this);
                      _fieldConveyorSupportTool = null;
                    }
                    SessionInstance.IsServiceAlive = true;
                    // Leaves the retry loop after the first successful write, so the tool is never
                    // sent twice in one assignment.
                    break;
                  }
                }
                catch (System.ServiceModel.CommunicationException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("BoardSide:ProxyBiz.ConveyorSupportToolType ConveyorSupportTool: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            trans.Commit();
          }
        }
      }
    }

    /// <summary>
    /// Custom delay time of the vacuum tooling [sec].
    /// </summary>
    [Documentation("Custom delay time of the vacuum tooling [sec].")]
    [DefaultValue(8)]
    [RangeValue(0, 15)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int CustomVacuumToolingDelayTime
    {
      // Returns the last stored value. The RangeValue of 0 to 15 and the default of 8 are
      // attribute metadata on the property, not logic in this getter.
      get
      {
        return _fieldCustomVacuumToolingDelayTime;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_int CustomVacuumToolingDelayTime"))
        {
          // For example, current 8 and new 8 returns at once, while current 8 and new 12 makes a
          // server call, records a rollback entry holding 8 and sets the field to 12.
          if (_fieldCustomVacuumToolingDelayTime.Equals(value))
            return;

          using (TransactionScope trans = new TransactionScope(SessionInstance))
          {
            int retryAttempts = 0;
            lock (LockObject)
            {
              while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                  else
                  {
                    // The value reaches the server before the local field, so after a failed call
                    // the cached delay keeps its previous value.
                    GetChannel().set_CustomVacuumToolingDelayTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldCustomVacuumToolingDelayTime, PropertyId.BoardSide_CustomVacuumToolingDelayTime, this);
                    _fieldCustomVacuumToolingDelayTime = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (System.ServiceModel.CommunicationException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("BoardSide:int CustomVacuumToolingDelayTime: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            trans.Commit();
          }
        }
      }
    }

    /// <summary>
    /// Bitset of the modes in which a conveyor support tool should be used.
    /// </summary>
    [Documentation("Bitset of the modes in which a conveyor support tool should be used.")]
    [DefaultValue(1)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int ConveyorSupportToolMode
    {
      // Returns the stored bitset. The DefaultValue of 1 is attribute metadata only.
      get
      {
        return _fieldConveyorSupportToolMode;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_int ConveyorSupportToolMode"))
        {
          // The whole int is compared and written. To change one mode, compute the new bitset from
          // the current value and assign it as a whole. Flipping any single bit counts as a
          // change.
          if (_fieldConveyorSupportToolMode.Equals(value))
            return;

          using (TransactionScope trans = new TransactionScope(SessionInstance))
          {
            int retryAttempts = 0;
            lock (LockObject)
            {
              while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                  else
                  {
                    // The full bitset is sent and then stored. No individual bit is examined here.
                    GetChannel().set_ConveyorSupportToolMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldConveyorSupportToolMode, PropertyId.BoardSide_ConveyorSupportToolMode, this);
                    _fieldConveyorSupportToolMode = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (System.ServiceModel.CommunicationException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("BoardSide:int ConveyorSupportToolMode: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            trans.Commit();
          }
        }
      }
    }

    /// <summary>
    /// Contains the settings which are used for automatic precedence and critical neighbor calculation.
    /// </summary>
    [Documentation("Contains the settings which are used for automatic precedence and critical neighbor calculation.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    public PrecedenceCalculationParameters PrecedenceCalculationParameters
    {
      // A composite with no setter: this always returns the same cached parameters object, and any
      // change has to go through that object.
      get
      {
        return _fieldPrecedenceCalculationParameters;
      }
    }

    /// <summary>
    /// List of holes in the board.
    /// </summary>
    [Documentation("List of holes in the board.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [CollectionType("BoardHole", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BoardHoleCollection_Token1)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Collection)]
    public ListProxy<BoardHole> BoardHoles
    {
      // Returns the cached collection without a server call. With no setter, the holes can only be
      // changed through the returned ListProxy.
      get
      {
        return _fieldBoardHoles;
      }
    }

    /// <summary>
    /// Contains parameters of special processes concerning the board (side).
    /// </summary>
    [Documentation("Contains parameters of special processes concerning the board (side).")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    public SpecialBoardHandlingData SpecialBoardHandlingData
    {
      // Read-only composite. The handling data object is returned from the cached field, never
      // replaced through this property.
      get
      {
        return _fieldSpecialBoardHandlingData;
      }
    }

    /// <summary>
    /// Specify if the Board is Mirrored or not.
    /// </summary>
    [Documentation("Specify if the Board is Mirrored or not.")]
    [DefaultValue(false)]
    [Model(false)]
    public bool Mirrored
    {
      // Not cached: each read asks the service, retrying like the setters but without a
      // transaction, since nothing is written.
      get
      {
        using (new Log4NetRuntimeContextScope("get_bool Mirrored"))
        {
          bool result = default(bool);
          int retryAttempts = 0;
          // Without a session there is no server call, and the getter returns false.
          if (SessionInstance != null)
          {
            lock (LockObject)
            {
              while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                  else
                  {
                    // A successful read marks the service alive and leaves the loop immediately.
                    result = GetChannel().get_Mirrored_Long(OID_Long, ParentId_Long, ServerObjectId);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (System.ServiceModel.CommunicationException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("BoardSide:bool Mirrored: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
          }
          // If the loop ends without a successful read, result still holds false.
          return result;
        }
      }
      // Writes straight to the service with no equality check, no cached field and no
      // RollbackManager entry, so the same value is sent again on every assignment.
      set
      {
        using (new Log4NetRuntimeContextScope("set_bool Mirrored"))
        {
          using (TransactionScope trans = new TransactionScope(SessionInstance))
          {
            int retryAttempts = 0;
            lock (LockObject)
            {
              while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                  else
                  {
                    // Only the server holds the flag, so the next get reads back whatever the
                    // service stores after this call.
                    GetChannel().set_Mirrored_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (System.ServiceModel.CommunicationException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("BoardSide:bool Mirrored: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            trans.Commit();
          }
        }
      }
    }

    /// <summary>
    /// Returns a static string Array of the available InkSpots for this Panel
    /// </summary>
    [Documentation("Returns a static string Array of the available InkSpots for this Panel")]
    [Model(false)]
    public ArrayList InkSpotNameList
    {
      // Fetched from the service on each read. Returns null when there is no session.
      get
      {
        using (new Log4NetRuntimeContextScope("get_System.Collections.ArrayList InkSpotNameList"))
        {
          ArrayList result = default(ArrayList);
          int retryAttempts = 0;
          if (SessionInstance != null)
          {
            lock (LockObject)
            {
              while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                  else
                  {
                    // The ArrayList from the channel is returned to the caller without being
                    // copied or kept in this object.
                    result = GetChannel().get_InkSpotNameList_Long(OID_Long, ParentId_Long, ServerObjectId);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (System.ServiceModel.CommunicationException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("BoardSide:System.Collections.ArrayList InkSpotNameList: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
          }
          return result;
        }
      }
    }

    /// <summary>
    /// Ink spot name, read from and written to the service on each access. Like Mirrored, it keeps
    /// no local copy.
    /// </summary>
    [Model(false)]
    public string InkSpotName
    {
      // Follows the same non-transactional retry read as Mirrored.
      get
      {
        using (new Log4NetRuntimeContextScope("get_string InkSpotName"))
        {
          string result = default(string);
          int retryAttempts = 0;
          if (SessionInstance != null)
          {
            lock (LockObject)
            {
              while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                  else
                  {
                    // A successful read marks the service alive and ends the loop.
                    result = GetChannel().get_InkSpotName_Long(OID_Long, ParentId_Long, ServerObjectId);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (System.ServiceModel.CommunicationException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("BoardSide:string InkSpotName: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
          }
          // Null when there is no session or when no read succeeded before the loop ended.
          return result;
        }
      }
      // Any string, including null, is passed to the service unchanged. Because there is no
      // equality check, assigning the current name still makes a server call and commits a
      // transaction.
      set
      {
        using (new Log4NetRuntimeContextScope("set_string InkSpotName"))
        {
          using (TransactionScope trans = new TransactionScope(SessionInstance))
          {
            int retryAttempts = 0;
            lock (LockObject)
            {
              while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                  else
                  {
                    // No local state is touched after the call, so nothing needs restoring if it
                    // fails.
                    GetChannel().set_InkSpotName_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (System.ServiceModel.CommunicationException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException x)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, x, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("BoardSide:string InkSpotName: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            // Reached only when the loop exits without a rethrown exception.
            trans.Commit();
          }
        }
      }
    }
    #endregion
  }
}
