/*
 * Exposes a board side's settings as a client proxy whose reads and writes go to a remote service
 * through the channel from GetChannel(). Properties marked Model(true) keep a local field: their
 * getters return that cached value, and their setters push the new value to the service, record
 * the old one with RollbackManager, then update the field. Properties marked Model(false) have no
 * cache, so each get or set is a remote call. Every remote call runs under LockObject inside a
 * retry loop bounded by SessionInstance.MaxNumberOfRetryAttempts, with ReliableChannelHelper
 * handling a dead service and communication failures. Setters also wrap the loop in a
 * TransactionScope on the shared session.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class BoardSide : NonServerObjectBase
    {
        #region auto-generated

        
    #region CustomVacuumToolingDelayTime

        /// <summary>
        /// The 0–15 range and the default of 8 are declared only as attribute metadata; the setter
        /// below forwards whatever int it receives without checking it against this range.
        /// </summary>
        [RangeValue(0, 15)]
        [DefaultValue(8)]
        [Documentation("Custom delay time of the vacuum tooling [sec].")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CustomVacuumToolingDelayTime {           
            // Reads only the cached field, so no remote call is made and no lock is taken on read.
            get
            {
                return _fieldCustomVacuumToolingDelayTime;
            }
            set
            {
                // An unchanged value returns at once, so no transaction is opened, nothing is sent
                // and no rollback entry is made; for example, setting 8 while the field holds 8
                // does nothing.
                if (_fieldCustomVacuumToolingDelayTime.Equals(value)) {return;}
                // Every remote write goes through a transaction on the shared session, and that
                // transaction is committed only after the retry loop exits without an exception.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // The loop body does not increment this counter itself; it is passed by ref to
                    // ForceCheckAlive and HandleCommunicationError. The loop ends on success
                    // (break), on a rethrown exception, or once the helpers have raised the count
                    // to MaxNumberOfRetryAttempts.
                    int numberOfTries = 0;            
                    // Holding LockObject keeps the remote call, the rollback record and the field
                    // update together as one step for this object when several threads set
                    // properties.
                    lock (LockObject)
                    {
                        while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {                
                            try
                            {
                                // If the session marks the service dead and is not initializing,
                                // the helper is asked to check the link, and continue re-tests the
                                // loop condition without calling the channel. While initializing,
                                // the call is tried even when the service is marked dead.
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)                
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }                 
                                // The remote write comes first, so if it throws, the rollback
                                // record and the cached field below are both left as they were.
                                GetChannel().set_CustomVacuumToolingDelayTime_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The rollback entry must be taken before the assignment, because
                                // it captures the field's previous value under this PropertyId so
                                // the change can be undone later.
                                RollbackManager.Set(_fieldCustomVacuumToolingDelayTime, PropertyId.BoardSide_CustomVacuumToolingDelayTime, this);
                                _fieldCustomVacuumToolingDelayTime = value;                  
                                // A successful call marks the service alive, so later calls on
                                // this session skip the ForceCheckAlive branch.
                                SessionInstance.IsServiceAlive = true;                
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                // WCF communication failures are passed to the helper together
                                // with the try counter. The loop then repeats with whatever count
                                // the helper leaves, unless the helper throws.
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Socket failures are handled the same way as communication
                                // failures and count against the same retry budget.
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Any other exception is logged under this property's name and
                                // rethrown. It leaves the lock and the using block before Commit,
                                // so the scope is disposed without being committed.
                                Logger.DoLog("BoardSide:int CustomVacuumToolingDelayTime: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                    }
                    scope.Commit();
                }
            }
        }
    #endregion

    #region ConveyorSupportToolMode

        /// <summary>
        /// A bitset stored as a plain int with a default of 1; no range is declared, and the setter
        /// does not check which bits are set.
        /// </summary>
        [DefaultValue(1)]
        [Documentation("Bitset of the modes in which a conveyor support tool should be used.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ConveyorSupportToolMode {           
            // Returns the cached bitset without contacting the service.
            get
            {
                return _fieldConveyorSupportToolMode;
            }
            set
            {
                // Equal bitsets skip the transaction and the remote call entirely.
                if (_fieldConveyorSupportToolMode.Equals(value)) {return;}
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;            
                    lock (LockObject)
                    {
                        while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {                
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)                
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }                 
                                // This follows the same order as the other cached properties:
                                // remote write, rollback record of the old bitset, then the field
                                // update. A failed call therefore leaves the cache unchanged.
                                GetChannel().set_ConveyorSupportToolMode_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                RollbackManager.Set(_fieldConveyorSupportToolMode, PropertyId.BoardSide_ConveyorSupportToolMode, this);
                                _fieldConveyorSupportToolMode = value;                  
                                SessionInstance.IsServiceAlive = true;                
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:int ConveyorSupportToolMode: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                    }
                    scope.Commit();
                }
            }
        }
    #endregion

    #region PrecedenceCalculationParameters

        /// <summary>
        /// Read-only composite: callers change the returned settings object rather than replacing
        /// it. ExpandableObjectConverter lets a property grid expand its members inline.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Contains the settings which are used for automatic precedence and critical neighbor calculation.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]                     
        public PrecedenceCalculationParameters PrecedenceCalculationParameters {
            // Returns the held instance directly; this getter makes no remote call.
            get {
                return _fieldPrecedenceCalculationParameters;
            }
        }
    #endregion

    #region BoardHoles

        /// <summary>
        /// Read-only collection property: holes are added or removed through the returned
        /// ListProxy, not by assigning a new list. The CollectionType attribute describes the
        /// element type and key metadata.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("List of holes in the board.")]
        [Model(true)]
        [CollectionType("BoardHole", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BoardHoleCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<BoardHole> BoardHoles {
            // Returns the same ListProxy instance held in the field; no server round trip happens
            // here.
            get {
                return _fieldBoardHoles;
            }
        }
    #endregion

    #region Mirrored

        /// <summary>
        /// Model(false) means this value is not cached locally; every get and set goes to the
        /// service.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Specify if the Board is Mirrored or not.")]
        [Model(false)]
        public bool Mirrored {                
            get            
            {                
                // The result stays false if SessionInstance is null or if the loop ends without a
                // successful call, so callers cannot tell a false from the server apart from
                // either of those cases.
                bool ret = false;
                int numberOfTries = 0;            
                // With no session, the getter returns the default without locking or contacting
                // the service.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while ( numberOfTries < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }                                    
                                // The value comes straight from the service on every read; nothing
                                // here stores it.
                                ret = GetChannel().get_Mirrored_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);                                                                                          
                                SessionInstance.IsServiceAlive = true;                       
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:bool Mirrored: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                    }
                    
                }
                return ret;                
            }
            set
            {
                // Unlike the cached properties, this setter does no equality check and records no
                // rollback entry, so each assignment sends a remote write even when the value has
                // not changed.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;            
                    lock (LockObject)
                    {
                        while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {                
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)                
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }
                                // Only the remote value changes; there is no local field to update
                                // after the call.
                                GetChannel().set_Mirrored_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);                                                                                                                                              
                                SessionInstance.IsServiceAlive = true;                
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:bool Mirrored: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                    }
                    scope.Commit();
                }
            }
        }
    #endregion

    #region InkSpotNameList

        /// <summary>
        /// Read-only list fetched from the service on each access; it returns null when there is no
        /// session or when no call succeeds within the retry budget.
        /// </summary>
        [Documentation("Returns a static string Array of the available InkSpots for this Panel")]
        [Model(false)]
        public System.Collections.ArrayList InkSpotNameList {                
            get            
            {                
                // A null default distinguishes "no result obtained" from an empty list returned by
                // the service.
                System.Collections.ArrayList ret = null;
                int numberOfTries = 0;            
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while ( numberOfTries < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }                                    
                                // The ArrayList returned by the channel is handed back to the
                                // caller as is.
                                ret = GetChannel().get_InkSpotNameList_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);                                                                                          
                                SessionInstance.IsServiceAlive = true;                       
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:System.Collections.ArrayList InkSpotNameList: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                    }
                    
                }
                return ret;                
            }            
        }
    #endregion

    #region InkSpotName

        /// <summary>
        /// Both get and set are remote calls with no local cache and no rollback entry.
        /// </summary>
        [Model(false)]
        public string InkSpotName {                
            get            
            {                
                // This null is returned when there is no session or no successful call.
                string ret = null;
                int numberOfTries = 0;            
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while ( numberOfTries < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }                                    
                                ret = GetChannel().get_InkSpotName_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);                                                                                          
                                SessionInstance.IsServiceAlive = true;                       
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:string InkSpotName: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                    }
                    
                }
                return ret;                
            }
            set
            {
                // There is no equality short-circuit, so assigning the current name still opens a
                // transaction and sends it.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;            
                    lock (LockObject)
                    {
                        while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {                
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)                
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }
                                // The string, including null, is forwarded unchanged to the
                                // service.
                                GetChannel().set_InkSpotName_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);                                                                                                                                              
                                SessionInstance.IsServiceAlive = true;                
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:string InkSpotName: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                    }
                    scope.Commit();
                }
            }
        }
    #endregion

    #region InkSpot

        /// <summary>
        /// Reads the ink spot as a contract data object and turns it into the proxy
        /// FiducialPlacement type. This getter has no SessionInstance null check before using the
        /// session.
        /// </summary>
        [Model(false)]
        public FiducialPlacement InkSpot {                
            get            
            {                
                FiducialPlacement ret = null;
                int numberOfTries = 0;            
                lock (LockObject)
                {
                  while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }                                    
                                // The channel returns the contract-level FiducialPlacement, which
                                // is a different type from the proxy FiducialPlacement this
                                // property exposes.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement tmp = GetChannel().get_InkSpotNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                // A null from the service stays null; the conversion runs only for
                                // a non-null object.
                                if(tmp != null)
                                {
                                    // ObjectInstanceHelper builds or fetches the proxy object for
                                    // the contract data, passing the session and this board side
                                    // as the parent.
                                    ret = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, FiducialPlacement>(SessionInstance, tmp, this, true);
                                }
                                SessionInstance.IsServiceAlive = true;                       
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement InkSpot: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                }
                return ret;                
            }
            set
            {
                // Reading the current value goes through the getter above, so this comparison
                // costs a remote round trip made before the lock and the transaction.
                FiducialPlacement current = InkSpot;
                // Skips the write when FiducialPlacement.Equals reports the same placement or when
                // both values are null; a null current value with a non-null value still proceeds.
                if ((current != null && current.Equals(value)) || (current == null && value == null)) { return; }
                // Session validation runs before the transaction opens, so any exception it raises
                // leaves nothing sent and no scope created.
                ValidateObjectSessionInstances(value);
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;            
                    lock (LockObject)
                    {
                        while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {                
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)                
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }
                                // A non-null placement is sent by reference as its OID, while null
                                // goes through the plain setter to clear the ink spot on the
                                // server.
                                if (value != null)
                                {
                                    GetChannel().set_InkSpotRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                }
                                else
                                {
                                    GetChannel().set_InkSpot_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                }
                                SessionInstance.IsServiceAlive = true;                
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement InkSpot: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                    }
                    scope.Commit();
                }
            }
        }
    #endregion

    #region BoardSideType

        /// <summary>
        /// Maps the service's integer value onto the proxy BoardSide enum type; the property name
        /// differs from the enum type name only to avoid clashing with the class.
        /// </summary>
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide BoardSideType {                
            get            
            {                
                // Undefined is returned when there is no session or no successful call.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide ret = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide.Undefined;
                int numberOfTries = 0;            
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while ( numberOfTries < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }                                    
                                // A C# cast from int to an enum does not check that the number
                                // matches a declared member, so an unknown code passes through as
                                // an unnamed enum value.
                                ret = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardSide)GetChannel().get_BoardSideType_Int_Long(OID_Long, ParentId_Long, this.ServerObjectId);                                                                                          
                                SessionInstance.IsServiceAlive = true;                       
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:ProxyBizTypes.BoardSide BoardSideType: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                    }
                    
                }
                return ret;                
            }            
        }
    #endregion

    #region SubPanelCount

        /// <summary>
        /// Read-only count fetched from the service on each access.
        /// </summary>
        [Model(false)]
        public int SubPanelCount {                
            get            
            {                
                // Zero is returned for no session or no successful call, the same result as a
                // server count of zero.
                int ret = 0;
                int numberOfTries = 0;            
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while ( numberOfTries < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }                                    
                                // The count is not cached, so consecutive reads may return
                                // different values if the server changes.
                                ret = GetChannel().get_SubPanelCount_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);                                                                                          
                                SessionInstance.IsServiceAlive = true;                       
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:int SubPanelCount: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                    }
                    
                }
                return ret;                
            }            
        }
    #endregion

    #region Name

        /// <summary>
        /// RangeValue(50) and the empty-string default are attribute metadata; the setter does not
        /// trim or check the length before sending.
        /// </summary>
        [RangeValue(50)]
        [DefaultValue("")]
        [Documentation("Name string of the board side. Required for backward-compatibility with the Line Computer.")]
        [Model(true)]
        public string Name {           
            // Returns the cached name; after a successful set it holds the last value sent.
            get
            {
                return _fieldName;
            }
            set
            {
                // A null value compares equal only to a null cached name; otherwise it is sent.
                if (string.Equals(_fieldName, value)) {return;}
                // The transaction and retry loop match the other cached properties, so a failure
                // leaves _fieldName unchanged.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;            
                    lock (LockObject)
                    {
                        while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {                
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)                
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }                 
                                // The name is sent before anything local changes; the rollback
                                // record and cache update below run only if this call returns.
                                GetChannel().set_Name_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                // The previous name is captured for rollback under BoardSide_Name
                                // before being overwritten.
                                RollbackManager.Set(_fieldName, PropertyId.BoardSide_Name, this);
                                _fieldName = value;                  
                                SessionInstance.IsServiceAlive = true;                
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:string Name: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                    }
                    scope.Commit();
                }
            }
        }
    #endregion

    #region BarcodeFiducial

        /// <summary>
        /// Works like InkSpot, using the barcode fiducial channel calls; the getter converts the
        /// contract object to a proxy and has no SessionInstance null check.
        /// </summary>
        [Model(false)]
        public FiducialPlacement BarcodeFiducial {                
            get            
            {                
                FiducialPlacement ret = null;
                int numberOfTries = 0;            
                lock (LockObject)
                {
                  while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }                                    
                                // The "Ni" channel call returns the contract data object rather
                                // than the proxy type.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement tmp = GetChannel().get_BarcodeFiducialNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                if(tmp != null)
                                {
                                    // The proxy placement is obtained with this board side as its
                                    // parent, so it is tied to the same session.
                                    ret = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, FiducialPlacement>(SessionInstance, tmp, this, true);
                                }
                                SessionInstance.IsServiceAlive = true;                       
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                }
                return ret;                
            }
            set
            {
                // The current value is read remotely through the getter to decide whether a write
                // is needed.
                FiducialPlacement current = BarcodeFiducial;
                // Equal or both-null values return before validation and before any transaction is
                // opened.
                if ((current != null && current.Equals(value)) || (current == null && value == null)) { return; }
                // The new placement's session is validated before any remote write is attempted.
                ValidateObjectSessionInstances(value);
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numberOfTries = 0;            
                    lock (LockObject)
                    {
                        while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                        {                
                            try
                            {
                                if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)                
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                                    continue;
                                }
                                if (value != null)
                                {
                                    // A non-null barcode fiducial is linked by OID; the else
                                    // branch clears it by sending null.
                                    GetChannel().set_BarcodeFiducialRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                }
                                else
                                {
                                    GetChannel().set_BarcodeFiducial_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                }
                                SessionInstance.IsServiceAlive = true;                
                                break;            
                            }
                            catch(CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }   
                        }
                    }
                    // The transaction is committed only after the retry loop exits without an
                    // exception.
                    scope.Commit();
                }
            }
        }
    #endregion

    #endregion
    }
}
