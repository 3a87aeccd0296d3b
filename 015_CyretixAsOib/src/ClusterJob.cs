/*
 * Exposes a cluster job object held on a remote service as a local proxy, with property access,
 * sub-object notification routing and channel lookup. Reference properties cache a resolved object
 * next to a stored OID and load it lazily on the first read. Every setter follows one path: skip
 * unchanged values, open a transaction, lock the shared LockObject, call the service in a retry
 * loop, update the cached OID and field, record the old value with RollbackManager, then commit.
 * Create and delete notifications from the service are routed to the matching collection or single
 * sub-object by association id or OID, with custom hooks for anything left over.
 */
namespace Cyretix. As.Oib. SiplacePro. Proxy. Business. Objects {
    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

public sealed partial class ClusterJob :
    ServerObjectBase,
    IReferableNamedObject,
    IObject,
    IDeserializationCallback,
    IProxy,
    IUndo
{
    
    #region Public Properties
    
    /// <summary>
    /// This is the folder, where the Tables created by the Cluster
    ///             Optimizer are written to.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType( Architecture.Types.PropertyType.Reference )]
    [Documentation("This is the folder, where the Tables created by the Cluster Optimizer are written to.")]
    public Folder TableFolder
    {
        // Resolves the folder lazily: the server lookup runs only when nothing is cached yet and
        // the stored folder OID reports IsLoaded, so an unset reference returns null without any
        // server call.
        get
        {
            using( new Log4NetRuntimeContextScope( "get_ProxyBiz.Folder TableFolder" ) )
            {
                try
                {
                    if (( _fieldTableFolder == null )
                                && _fieldTableFolderId.IsLoaded)
                    {
                        // The result is cached, so later reads reuse this instance until the
                        // setter replaces or clears it.
                        _fieldTableFolder = SessionInstance.GetFolder(_fieldTableFolderId);
                    }
                    return _fieldTableFolder;
                }
                catch ( Exception exception )
                {
                    // Any failure in the lookup is logged with the property's context string and
                    // then rethrown unchanged, so callers still see the original exception.
                    Common.Proxy.Logging.Logger.DoLog( "ClusterJob:ProxyBiz.Folder TableFolder: Got exception!",
                                                       Common.Proxy.Logging.Logger.LogLevel.Error,
                                                       exception );
                    throw;
                }
            }
        }
        // Writes the reference to the server first and only then changes local state, so a failing
        // call leaves the cached folder and OID as they were.
        set
        {
            using( new Log4NetRuntimeContextScope( "set_ProxyBiz.Folder TableFolder" ) )
            {
                // Returns early in two cases: the value Equals the cached folder, or no OID is
                // loaded and null is being assigned, so clearing an already empty reference sends
                // nothing to the server. If the OID is loaded but the object was never read, the
                // comparison is skipped and the call goes through even for the same folder.
                if(( ( _fieldTableFolder != null )
                            && _fieldTableFolder.Equals(value) )
                            || ( ( ! _fieldTableFolderId.IsLoaded )
                            && ( value == null ) ))
                {
                    return;
                }
                // Checks the new value against this object's session before any transaction or
                // lock is taken.
                ValidateObjectSessionInstances( value );
                // The scope is committed only once the retry loop has finished; an exception
                // thrown out of the loop leaves it uncommitted when it is disposed.
                using( var scope = new TransactionScope(SessionInstance) )
                {
                    // num is the attempt counter shared with the ReliableChannelHelper calls,
                    // which get it by reference; this method never changes it itself, so the loop
                    // ends on a successful call, on a thrown exception, or once the helpers have
                    // raised num to MaxNumberOfRetryAttempts.
                    var num = 0;
                    lock (LockObject)
                    {
                        // With MaxNumberOfRetryAttempts at 3, for example, the loop runs while num
                        // is 0, 1 or 2, as far as the helpers advance it.
                        while (num < (long)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is marked dead and not initializing, no setter
                                // call is sent; the helper checks the connection instead and may
                                // change num, and the loop tries again.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                                }
                                else
                                {
                                    // A non-null folder is sent as a reference by its OID, while
                                    // null goes through a separate service call and resets the
                                    // local OID to 0.
                                    if(value != null)
                                    {
                                        // This service call runs before SetOID,
                                        // RollbackManager.Set and the field assignment, so a
                                        // communication exception here leaves the cached state
                                        // unchanged for the next attempt.
                                        GetChannel( ).set_TableFolderRef_Long(OID_Long, value.OID_Long);
                                        _fieldTableFolderId.SetOID(value.OID_Long, SessionInstance);
                                        // Records the previous folder before the field is
                                        // overwritten, so the rollback entry holds the old value
                                        // under ClusterJob_TableFolder.
                                        RollbackManager.Set(_fieldTableFolder, PropertyId.ClusterJob_TableFolder, this);
                                        _fieldTableFolder = value;
                                    }
                                    else
                                    {
                                        // Clearing uses set_TableFolder_Long with a null argument
                                        // instead of the Ref call used for a non-null value.
                                        GetChannel( ).set_TableFolder_Long(OID_Long, null);
                                        _fieldTableFolderId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldTableFolder, PropertyId.ClusterJob_TableFolder, this);
                                        _fieldTableFolder = null;
                                    }
                                    // A completed call marks the session alive again, which lets
                                    // later properties skip the ForceCheckAlive path, and break
                                    // leaves the retry loop.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception4)
                            {
                                // Communication and socket errors are handed to the helper with
                                // the counter instead of being rethrown, so they count as
                                // retryable failures.
                                ReliableChannelHelper.HandleCommunicationError(ref num, exception4, SessionInstance);
                            }
                            catch (SocketException exception3)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref num, exception3, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                // Any other exception ends the loop at once: it is logged and
                                // rethrown, and the transaction is not committed.
                                Common.Proxy.Logging.Logger.DoLog("ClusterJob:ProxyBiz.Folder TableFolder: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    // Reached after a successful break, and also when num reaches the limit
                    // without a successful call, because the loop has no flag that tells the two
                    // cases apart.
                    scope.Commit();
                    return;
                }
            }
        }
    }
    
    /// <summary>
    /// The FeederInventory for the Cluster Job
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Model(true)]
    [DefaultValue(null)]
    [PropertyStereoType( Architecture.Types.PropertyType.Coupler )]
    [Documentation("The FeederInventory for the Cluster Job")]
    public Inventory Inventory
    {
        // Loads lazily like TableFolder, but resolves the object through the coupler helper
        // instead of a folder lookup.
        get
        {
            using( new Log4NetRuntimeContextScope( "get_ProxyBiz.Inventory Inventory" ) )
            {
                try
                {
                    if ( ( _fieldInventory == null )
                                && _fieldInventoryId.IsLoaded)
                    {
                        // GetOrCreateServerFromCoupler returns the Inventory for the stored OID,
                        // and the result is cached in the field.
                        _fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
                    }
                    return _fieldInventory;
                }
                catch ( Exception exception )
                {
                    Common.Proxy.Logging.Logger.DoLog( "ClusterJob:ProxyBiz.Inventory Inventory: Got exception!",
                                                       Common.Proxy.Logging.Logger.LogLevel.Error,
                                                       exception );
                    throw;
                }
            }
        }
        // Follows the same order as the TableFolder setter: skip unchanged values, validate the
        // session, then call the server, set the OID, record rollback and update the field inside
        // the locked retry loop.
        set
        {
            using( new Log4NetRuntimeContextScope( "set_ProxyBiz.Inventory Inventory" ) )
            {
                // An equal cached Inventory, or null while no OID is loaded, returns without
                // opening a transaction.
                if(( ( _fieldInventory != null )
                            && _fieldInventory.Equals(value) )
                            || ( ( ! _fieldInventoryId.IsLoaded )
                            && ( value == null ) ))
                {
                    return;
                }
                ValidateObjectSessionInstances( value );
                using( var scope = new TransactionScope(SessionInstance) )
                {
                    var num = 0;
                    lock (LockObject)
                    {
                        while (num < (long)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                                }
                                else
                                {
                                    if(value != null)
                                    {
                                        // The server call comes before every local update, so on a
                                        // retried communication error the cached Inventory and its
                                        // OID keep their old values.
                                        GetChannel( ).set_InventoryRef_Long(OID_Long, value.OID_Long);
                                        _fieldInventoryId.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(_fieldInventory, PropertyId.ClusterJob_InventoryRef, this);
                                        _fieldInventory = value;
                                    }
                                    else
                                    {
                                        // Clearing sends null through set_Inventory_Long and
                                        // stores OID 0; the rollback entry still records the
                                        // previous Inventory under ClusterJob_InventoryRef.
                                        GetChannel( ).set_Inventory_Long(OID_Long, null);
                                        _fieldInventoryId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldInventory, PropertyId.ClusterJob_InventoryRef, this);
                                        _fieldInventory = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception4)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref num, exception4, SessionInstance);
                            }
                            catch (SocketException exception3)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref num, exception3, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Common.Proxy.Logging.Logger.DoLog("ClusterJob:ProxyBiz.Inventory Inventory: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                    return;
                }
            }
        }
    }
    
    /// <summary>
    /// Restriction object containing all the Restriction rules.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Model(true)]
    [DefaultValue(null)]
    [PropertyStereoType( Architecture.Types.PropertyType.Coupler )]
    [Documentation("Restriction object containing all the Restriction rules.")]
    public OptRestrictions Restriction
    {
        // Returns the cached restriction object or, when only its OID is loaded, resolves it once
        // through the coupler helper and caches it.
        get
        {
            using( new Log4NetRuntimeContextScope( "get_ProxyBiz.OptRestrictions Restriction" ) )
            {
                try
                {
                    if ( ( _fieldRestriction == null )
                                && _fieldRestrictionId.IsLoaded)
                    {
                        // After this assignment the getter returns the cached instance until the
                        // setter changes it.
                        _fieldRestriction = ObjectInstanceHelper.GetOrCreateServerFromCoupler<OptRestrictions>(SessionInstance, _fieldRestrictionId);
                    }
                    return _fieldRestriction;
                }
                catch ( Exception exception )
                {
                    Common.Proxy.Logging.Logger.DoLog( "ClusterJob:ProxyBiz.OptRestrictions Restriction: Got exception!",
                                                       Common.Proxy.Logging.Logger.LogLevel.Error,
                                                       exception );
                    throw;
                }
            }
        }
        // Same transactional retry pattern as the other reference setters, keyed in the rollback
        // manager by ClusterJob_RestrictionRef.
        set
        {
            using( new Log4NetRuntimeContextScope( "set_ProxyBiz.OptRestrictions Restriction" ) )
            {
                if(( ( _fieldRestriction != null )
                            && _fieldRestriction.Equals(value) )
                            || ( ( ! _fieldRestrictionId.IsLoaded )
                            && ( value == null ) ))
                {
                    return;
                }
                ValidateObjectSessionInstances( value );
                using( var scope = new TransactionScope(SessionInstance) )
                {
                    var num = 0;
                    lock (LockObject)
                    {
                        while (num < (long)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                                }
                                else
                                {
                                    if(value != null)
                                    {
                                        // The OID is sent before any local field changes, so a
                                        // failed attempt leaves the cached restriction as it was.
                                        GetChannel( ).set_RestrictionRef_Long(OID_Long, value.OID_Long);
                                        _fieldRestrictionId.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(_fieldRestriction, PropertyId.ClusterJob_RestrictionRef, this);
                                        _fieldRestriction = value;
                                    }
                                    else
                                    {
                                        // Null clears the server reference with its own call and
                                        // sets the stored OID to 0, so the getter then returns
                                        // null without a lookup.
                                        GetChannel( ).set_Restriction_Long(OID_Long, null);
                                        _fieldRestrictionId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldRestriction, PropertyId.ClusterJob_RestrictionRef, this);
                                        _fieldRestriction = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception4)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref num, exception4, SessionInstance);
                            }
                            catch (SocketException exception3)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref num, exception3, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Common.Proxy.Logging.Logger.DoLog("ClusterJob:ProxyBiz.OptRestrictions Restriction: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                    return;
                }
            }
        }
    }
    
    /// <summary>
    /// Comments
    /// </summary>
    [Documentation("Comments")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.Int, Proxy.Types.PropertyId.CommentCollection_Token1)]
    [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.String, Proxy.Types.PropertyId.CommentCollection_Token2)]
    [PropertyStereoType( Architecture.Types.PropertyType.Collection )]
    public DictionaryProxy<int, string> Comments
    {
        // Returns the collection proxy itself, with no setter and no server call; callers change
        // its content through the proxy, and create or delete notifications reach it through the
        // routing methods below.
        get
        {
            return _fieldComments;
        }
    }
    
    /// <summary>
    /// Controls the Split Table Mode of the optimizer.
    /// </summary>
    [Documentation("Controls the Split Table Mode of the optimizer.")]
    [Model(true)]
    [PropertyStereoType( Architecture.Types.PropertyType.Primitive )]
    [DefaultValue( SplitTableMode.IgnoreSplitLevel)]
    public SplitTableMode SplitTableModeSetting
    {
        // Reads the cached enum value only; the server is contacted only when a different value is
        // assigned.
        get
        {
            return _fieldSplitTableModeSetting;
        }
        // Has no session check because an enum value holds no object reference, but otherwise uses
        // the same transaction, lock and retry loop as the reference setters.
        set
        {
            using( new Log4NetRuntimeContextScope( "set_ProxyBizTypes.SplitTableMode SplitTableModeSetting" ) )
            {
                // Assigning the current mode returns before any transaction is opened, so repeated
                // assignments cost nothing.
                if(_fieldSplitTableModeSetting.Equals(value))
                {
                    return;
                }
                using( var scope = new TransactionScope(SessionInstance) )
                {
                    var num = 0;
                    lock (LockObject)
                    {
                        while (num < (long)SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref num);
                                }
                                else
                                {
                                    // The enum goes to the service as its Int32 value; the cached
                                    // field is updated only after this call returns.
                                    GetChannel( ).set_SplitTableModeSetting_Int_Long(OID_Long, (Int32)value);
                                    // The old mode is recorded before it is overwritten, so a
                                    // rollback can restore it under
                                    // ClusterJob_SplitTableModeSetting.
                                    RollbackManager.Set(_fieldSplitTableModeSetting, PropertyId.ClusterJob_SplitTableModeSetting, this);
                                    _fieldSplitTableModeSetting = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException exception4)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref num, exception4, SessionInstance);
                            }
                            catch (SocketException exception3)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref num, exception3, SessionInstance);
                            }
                            catch (Exception exception)
                            {
                                Common.Proxy.Logging.Logger.DoLog("ClusterJob:ProxyBizTypes.SplitTableMode SplitTableModeSetting: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                    return;
                }
            }
        }
    }
    
    /// <summary>
    /// Collection which contains references to external documents.
    /// </summary>
    [Documentation("Collection which contains references to external documents.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.Object, Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
    [PropertyStereoType( Architecture.Types.PropertyType.Collection )]
    public ListProxy<ExternalLink> ExternalLinks
    {
        // Returns the list proxy held by this object; there is no setter, so the collection
        // instance itself is never replaced here.
        get
        {
            return _fieldExternalLinks;
        }
    }
    
    /// <summary>
    /// Nothing is cached for this property: each read asks the service again and maps the answer to
    /// a proxy object.
    /// </summary>
    [Model(false)]
    [Documentation("The Initial Setup's Line")]
    public Line InitialLine
    {
        get
        {
            using( new Log4NetRuntimeContextScope( "get_ProxyBiz.Line InitialLine" ) )
            {
                // line1 is the proxy that is returned and line is the raw data object from the
                // service; both stay null unless a call succeeds.
                Line line1 = null;
                Contracts.Data.Business.Objects.Line line = null;
                Int32 num = 0;
                // Without a session no call is attempted and the property returns null.
                if ((this.SessionInstance != null))
                {
                    lock (LockObject)
                    {
                        while ((num < this.SessionInstance.MaxNumberOfRetryAttempts))
                        {
                            try
                            {
                                // A session that is neither alive nor initializing first goes
                                // through the forced alive check, which shares the attempt counter
                                // with the error handler.
                                if (((this.SessionInstance.IsServiceAlive == false) 
                                            && (this.SessionInstance.IsInitializing == false)))
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref num);
                                }
                                else
                                {
                                    // The service returns a data contract object, not a proxy; a
                                    // successful call marks the session alive and leaves the loop.
                                    line = this.GetChannel().get_InitialLineNi_Long(OID_Long);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref num, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref num, ex, this.SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Common.Proxy.Logging.Logger.DoLog("ClusterJob:ProxyBiz.Line InitialLine: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // A null result, or a loop that ran out of attempts, skips the mapping and returns
                // null.
                if ((line != null))
                {
                    // Maps the returned data object to its Line proxy in this session, creating
                    // one if needed.
                    line1 = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.Line, Line>(this.SessionInstance, line);
                }
                return line1;
            }
        }
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Looks up the service channel by its contract name for the current session on every call;
    /// nothing is cached in this class.
    /// </summary>
    private   Contracts.Service.Business.Objects.IClusterJob GetChannel()
    {
        return SessionManager.GetChannel<Contracts.Service.Business.Objects.IClusterJob>( "IClusterJob", SessionInstance );
    }

    /// <summary>
    /// Gives IProxy callers the raw service channel by calling GetChannel.
    /// </summary>
    object IProxy.GetProxy()
    {
        return GetChannel( );
    }

    #endregion
    
    #region Overrides
    /// <summary>
    /// Routes a create notification by its association id; each known collection handles its own
    /// new item, and unknown ids go to the custom hook.
    /// </summary>
    internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
        // The integer association id from the notification is cast to the AssociationId enum to
        // choose the case.
        switch ((Proxy.Types.AssociationId)notificationCreate.AID_Int)
        {
            case Proxy.Types.AssociationId.ClusterJob_m_spJobs:
                _fieldJobs.ProcessCreateNotification(notificationCreate);
                return;
            case Proxy.Types.AssociationId.ClusterJob_m_spCompMaxSetupCounts:
                _fieldCompMaxSetupCounts.ProcessCreateNotification(notificationCreate);
                return;
            case Proxy.Types.AssociationId.ClusterJob_m_spXMLClusterParams:
                _fieldXMLClusterParams.ProcessCreateNotification(notificationCreate);
                return;
            case Proxy.Types.AssociationId.ClusterJob_m_spXMLClusterKeyData:
                // The key data object is created only when the field is empty or holds an object
                // with OID 0, so a second create notification does not replace a live instance.
                if (((_fieldXMLClusterKeyData == null) 
                            || (_fieldXMLClusterKeyData.OID_Long == 0L)))
                {
                    _fieldXMLClusterKeyData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(this.SessionInstance, notificationCreate, this);
                    return;
                }
                // When the key data already exists, break leaves the switch without calling the
                // custom hook, so the notification is dropped.
                break;
            case Proxy.Types.AssociationId.ClusterJob_m_spClusterRecipes:
                _fieldClusterRecipes.ProcessCreateNotification(notificationCreate);
                return;
            case Proxy.Types.AssociationId.ClusterJob_m_spRecipesInAllClusters:
                _fieldRecipesInAllClusters.ProcessCreateNotification(notificationCreate);
                return;
            case Proxy.Types.AssociationId.ClusterJob_m_spRecipesInclusive:
                _fieldRecipesInclusive.ProcessCreateNotification(notificationCreate);
                return;
            case Proxy.Types.AssociationId.ClusterJob_m_spRecipesExclusive:
                _fieldRecipesExclusive.ProcessCreateNotification(notificationCreate);
                return;
            case Proxy.Types.AssociationId.ClusterJob_m_spComments:
                _fieldComments.ProcessCreateNotification(notificationCreate);
                return;
            case Proxy.Types.AssociationId.ClusterJob_m_spExternalLinks:
                _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                return;
            // Any association id without its own case is passed on to
            // OnCustomProcessCreateNotification.
            default:
                OnCustomProcessCreateNotification(notificationCreate);
                break;
        }
    }
    /// <summary>
    /// Offers the deleted OID to each sub-object holder in a fixed order and returns true at the
    /// first one that claims it; only if none does is the custom hook asked, and its answer is
    /// returned.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
    {
        if (_fieldJobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }
        if (_fieldCompMaxSetupCounts.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }
        if (_fieldXMLClusterParams.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }
        // The single key data object is matched by comparing its OID with the deleted OID.
        if (((_fieldXMLClusterKeyData != null) 
                    && (_fieldXMLClusterKeyData.OID_Long == nDeleteSubObjectOid)))
        {
            // Removes the object from the named server parent when there is one; the field is
            // cleared either way, and true stops the search.
            if ((ServerParentNamed != null))
            {
                ServerParentNamed.RemoveSubObject(_fieldXMLClusterKeyData);
            }
            _fieldXMLClusterKeyData = null;
            return true;
        }
        if (_fieldClusterRecipes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }
        if (_fieldRecipesInAllClusters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }
        if (_fieldRecipesInclusive.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }
        if (_fieldRecipesExclusive.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }
        if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }
        if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
        {
            return true;
        }
        // Reached only when no collection or the key data field matched the OID, so the custom
        // hook alone decides the result.
        return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    
    #endregion
}
}
