using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// ComponentShape represents the shape of the component to be picked and placed on a board.
	/// 
	/// ComponentShape defines the form and function of a component
    /// </summary>
    public sealed partial class ComponentShape: ServerObjectBase, IRestrictionObjectBase
    {
        #region Operations

        internal override void ReloadInitialize()
        {
            try
            {
                lock (this.LockObject)
                {
                    // ReloadInitialize makes exactly one attempt, with no liveness check or retry.
                    // Any failure, including communication errors, is logged and rethrown to the
                    // caller.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape objectValue = this.GetChannel().LoadNi_Long(this.OID_Long);                    
                    this.LoadData(objectValue);
                    // A successful load proves the channel works, so later operations skip the
                    // liveness check.
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentShape.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void Reload()
        {
            // Reload retries communication and socket failures up to
            // SessionInstance.MaxNumberOfRetryAttempts, counted from zero on each call. No
            // transaction is opened because it only reads.
            int restartCounter = 0;
            lock (this.LockObject)
            {
                while (restartCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is marked dead and not initializing, this pass only
                        // checks liveness. The load happens on a later pass.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref restartCounter);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape objectValue = this.GetChannel().LoadNi_Long(this.OID_Long);                            
                            // LoadData replaces the local state with the server copy. No rollback
                            // entries are created for the fields it overwrites.
                            this.LoadData(objectValue);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
						Logger.DoLog("ComponentShape.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }        

        /// <summary>
        /// The documentation attribute is used to improve understandability of the model, and improve usability.
        /// </summary>
        [Documentation("A Device Independent Package Form, which defines the geometry of a component.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DIPF DIPF
        {
            get { return this._fieldDIPF; }
        }

        /// <summary>
        /// This handler runs when an entry is added to ReserveTypes. It sends the key's and value's
        /// OIDs inside a transaction joined to any that is already open on this thread, and returns
        /// -1.
        /// </summary>
        private long OnReserveTypesAdding(object sender, DictionaryChangeArgs args)
        {
            long _result = -1;

            // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
            // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
            // new transaction object to the existing one.  
            // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
            // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
            // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
            // exceptions are thrown.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Both key and value are checked against this session before anything is sent. A
                // failure in either check stops the add before the server call.
                ValidateObjectSessionInstances(args.Key);
				ValidateObjectSessionInstances(args.Value);
                lock (this.LockObject)
                this.GetChannel().ReserveTypesAdd_Long(this.OID_Long, new System.Nullable<long>(((ObjectBase)args.Key).OID_Long), new System.Nullable<long>(((FeederOffset)args.Value).OID_Long));
                
                // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                // server, calling Commit() like this will not have any affect.
                transaction.Commit();
            }
            
            // This runs only after the transaction scope has closed normally. Any exception from
            // the server call propagates before it is reached, so the rule check sees only adds
            // the server accepted.
            OnReserveTypesAddingBusinessRuleCheck(args);

            return _result;
        }

        /// <summary>
        /// This handler runs when an entry is removed from ReserveTypes. It sends the key's OID
        /// inside the thread's transaction, then runs the removal rule check.
        /// </summary>
        private long OnReserveTypesRemoving(object sender, DictionaryChangeArgs args)
        {
            long _result = -1;
            
            // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
            // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
            // new transaction object to the existing one.  
            // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
            // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
            // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
            // exceptions are thrown.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // A lock without braces guards only the single server call that follows. Commit()
                // runs outside the lock.
                lock(this.LockObject)
                this.GetChannel().ReserveTypesRemove_Long(this.OID_Long, new System.Nullable<long>(((ObjectBase)args.Key).OID_Long));
                
                // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                // server, calling Commit() like this will not have any affect.
                transaction.Commit();
            }
            
            // Like the add case, this runs only after the server removal and Commit() succeeded.
            // An exception above skips it.
            OnReserveTypesRemovingBusinessRuleCheck(args);

            return _result;
        }

        private long OnReserveTypesClearing(object sender, DictionaryChangeArgs args)
        {
            long _result = -1;
            
            // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
            // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
            // new transaction object to the existing one.  
            // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
            // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
            // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
            // exceptions are thrown.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock(this.LockObject)
                this.GetChannel().ReserveTypesClear_Long(this.OID_Long);
                
                // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                // server, calling Commit() like this will not have any affect.
                transaction.Commit();
            }
                        
            
            return _result;
        }

        /// <summary>
        /// Link to a collection of reserve types, which define which reserve is to be used for a particualr component.
        /// 
        /// The documentation attribute is used to improve understandability of the model, and improve usability.
        /// </summary>

        [Documentation("Accesses a list of allowed waffle pack trays and feeder reserves for a particular component/component shape.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType(typeName:"IReserveType", partType:CollectionTypeAttribute.PartType.Key, id:1, objectStereoType:ObjectStereotype.Object, propertyId:PropertyId.ReserveTypeCollection_Token1)]
        [CollectionType(typeName:"FeederOffset", partType:CollectionTypeAttribute.PartType.Key, id:1, objectStereoType:ObjectStereotype.Object, propertyId:PropertyId.ReserveTypeCollection_Token2)]
        public DictionaryProxy<IReserveType, FeederOffset> ReserveTypes
        {
            get { return this._fieldReserveTypes; }
        }

        /// <summary>
        /// This handler runs when a comment is added. It returns the server's long result instead
        /// of -1.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long _result = -1;

            // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
            // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
            // new transaction object to the existing one.  
            // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
            // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
            // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
            // exceptions are thrown.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock(this.LockObject)
                _result = this.GetChannel().CommentsAdd2_Long(this.OID_Long, ((int)args.Key), ((string)args.Value));
                
                // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                // server, calling Commit() like this will not have any affect.
                transaction.Commit();
            }
            
            return _result;
        }

        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long _result = -1;
            
            // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
            // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
            // new transaction object to the existing one.  
            // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
            // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
            // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
            // exceptions are thrown.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock(this.LockObject)
                this.GetChannel().CommentsRemove_Long(this.OID_Long, ((int)args.Key));
                
                // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                // server, calling Commit() like this will not have any affect.
                transaction.Commit();
            }
            
            return _result;
        }

        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long _result = -1;
            
            // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
            // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
            // new transaction object to the existing one.  
            // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
            // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
            // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
            // exceptions are thrown.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock(this.LockObject)
                this.GetChannel().CommentsClear_Long(this.OID_Long);
                
                // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                // server, calling Commit() like this will not have any affect.
                transaction.Commit();
            }
                        
            
            return _result;
        }

        /// <summary>
        /// Link to the Nozzle Camera Relations to manage required real-time reconfigurations of nozzle and camera assignments for multi-function pick and place heads.
        /// </summary>
        [Documentation("Associates an appropriate camera(s) with an appropriate nozzle(s).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public NozzleCameraRel NozzleCameraRel
        {
            get { return this._fieldNozzleCameraRel; }
        }
        
        /// <summary>
        /// Sets the number of components per reel to support splice detection.  Note:  This property assumes
        /// you will be working with reels with a known number of components (e.g., new reels).  An information
        /// message with be generated towards the end of the reel to ensure easy splicing.
        /// </summary>
        [Documentation("Sets the number of components per reel to support splice detection.  Note:This property assumes you will be working with reels with a known number of components (e.g., new reels).  An information message with be generated towards the end of the reel to ensure easy splicing.")]
        [Model(true)]
        [RangeValue(0, 999999)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        public int ComponentsPerReel
        {
            get { return this._fieldComponentsPerReel; }
            set
            {
	            // An unchanged value returns here with no server call, no transaction and no
	            // rollback entry. Assigning the current value is therefore free and cannot be
	            // undone.
	            if (this._fieldComponentsPerReel.Equals(value))
	            {
		            return;
	            }

                // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
                // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
                // new transaction object to the existing one.  
                // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
                // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
                // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
                // exceptions are thrown.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                // The counter is shared with ReliableChannelHelper by reference. Both the liveness
                // check and the error handler can advance it, and the loop ends once it reaches
                // SessionInstance.MaxNumberOfRetryAttempts. It starts at zero on every set, so
                // retries are never carried over between calls.
                int restartCounter = 0;
				// The lock covers the whole retry loop, including the liveness checks. Other
				// operations on this object wait until the write succeeds or the retries run out.
				lock (this.LockObject)
				{
				    while (restartCounter < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				        try
                        {
						    // While the session is flagged as not alive, the write is skipped and
						    // the liveness check runs instead. The loop then goes round again, so
						    // the write happens on a later pass once the check succeeds. During
						    // initialization the check is skipped and the write is tried directly.
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref restartCounter);
						    }
						    else
						    {
				               // The server is written before anything local changes. If this call
				               // throws, the field and the rollback record both keep their old
				               // state, so a failed write leaves nothing to undo.
				               this.GetChannel().set_ComponentsPerReel_Long(this.OID_Long, value);
                               
                               // This must run before the field is assigned: it records the value
                               // the field still holds, and that value is what a rollback
                               // restores. Swapping this line with the next would record the new
                               // value instead.
                               RollbackManager.Set(this._fieldComponentsPerReel, PropertyId.ComponentShape_ComponentsPerReel, this);

                               this._fieldComponentsPerReel = value;
               
                               // A successful call proves the channel works. Setting the flag lets
                               // the next operation skip the liveness check.
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                        }
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
                        }
						catch(Exception ex)
						{
                            Logger.DoLog("ComponentShape:int ComponentsPerReel: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
				    }
				    
				}

                    // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                    // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                    // server, calling Commit() like this will not have any affect.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Link to the MTCAcceleration object for accurate control of pick and place nozzle pick up/put down time in mechanical tray concept day/night modes.
        /// </summary>
        [Documentation("Link to the MTCAcceleration, which contains data describing the rate at which levels in a matrix tray changer move vertically and horizontally to facilitate component pick up.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MTCAcceleration MTCAccel
        {
            get { return this._fieldMTCAccel; }
        }
        
        /// <summary>
        /// This handler runs when an item is added to ExternalLinks and sends the item's OID to the
        /// server.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long _result = -1;

            // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
            // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
            // new transaction object to the existing one.  
            // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
            // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
            // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
            // exceptions are thrown.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Before locking or calling the server, the item is checked to belong to this
                // session. A failure here leaves the scope before any server call and without
                // Commit().
                ValidateObjectSessionInstances(args.Item);
                lock(this.LockObject)
                this.GetChannel().ExternalLinksAdd_Long(this.OID_Long, new System.Nullable<long>(((ExternalLink)args.Item).OID_Long));
                
                // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                // server, calling Commit() like this will not have any affect.
                transaction.Commit();
            }
            
            return _result;
        }

        /// <summary>
        /// This handler runs when an item is removed from ExternalLinks. It sends the server a
        /// position rather than an OID.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long _result = -1;
            
            // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
            // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
            // new transaction object to the existing one.  
            // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
            // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
            // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
            // exceptions are thrown.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock(this.LockObject)
                this.GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf(((ExternalLink)args.Item)));
                
                // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                // server, calling Commit() like this will not have any affect.
                transaction.Commit();
            }
            
            return _result;
        }

        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long _result = -1;
            
            // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
            // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
            // new transaction object to the existing one.  
            // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
            // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
            // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
            // exceptions are thrown.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock(this.LockObject)
                this.GetChannel().ExternalLinksClear_Long(this.OID_Long);
                
                // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                // server, calling Commit() like this will not have any affect.
                transaction.Commit();
            }
                        
            
            return _result;
        }

        /// <summary>
        /// The swap is applied on the server by position within the thread's transaction.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long _result = -1;
            
            // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
            // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
            // new transaction object to the existing one.  
            // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
            // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
            // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
            // exceptions are thrown.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock(this.LockObject)
                this.GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                
                // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                // server, calling Commit() like this will not have any affect.
                transaction.Commit();
            }
                        
            
            return _result;
        }

        /// <summary>
        /// The move is applied on the server by position within the thread's transaction.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long _result = -1;
            
            // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
            // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
            // new transaction object to the existing one.  
            // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
            // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
            // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
            // exceptions are thrown.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                lock(this.LockObject)
                this.GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                
                // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                // server, calling Commit() like this will not have any affect.
                transaction.Commit();
            }
            
            return _result;
        }
        
        /// <summary>
        /// Amount of force (e.g., air pressure) required to clear the component from a nozzle during placement. Units are in mBar(For 0201 Placement Process Support)
        /// </summary>
        [Documentation("Amount of force (e.g., air pressure) required to clear the component from a nozzle during placement. Units are in mBar(For 0201 Placement Process Support)")]
        [Model(true)]
        [RangeValue(0, 450)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(150)]
        public int BlastAirPlacement
        {
            get { return this._fieldBlastAirPlacement; }
            set
            {
	            // An equal value returns here without a server call or rollback entry.
	            if (this._fieldBlastAirPlacement.Equals(value))
	            {
		            return;
	            }

                // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
                // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
                // new transaction object to the existing one.  
                // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
                // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
                // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
                // exceptions are thrown.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                // Starts at zero per set. The liveness check and the error handler advance it by
                // reference, and the loop is bounded by MaxNumberOfRetryAttempts.
                int restartCounter = 0;
				lock (this.LockObject)
				{
				    while (restartCounter < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				        try
                        {
						    // While the session is flagged dead and not initializing, this pass
						    // only checks liveness. The write is attempted on a following pass.
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref restartCounter);
						    }
						    else
						    {
				               // The server is written first. If this throws, the field and the
				               // rollback record are untouched.
				               this.GetChannel().set_BlastAirPlacement_Long(this.OID_Long, value);
                               
                               // This records the value held before the change, so a rollback
                               // restores it. It must stay ahead of the assignment below.
                               RollbackManager.Set(this._fieldBlastAirPlacement, PropertyId.ComponentShape_BlastAirPlacement, this);

                               this._fieldBlastAirPlacement = value;
               
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                        }
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
                        }
						catch(Exception ex)
						{
                            Logger.DoLog("ComponentShape:int BlastAirPlacement: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
				    }
				    
				}

                    // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                    // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                    // server, calling Commit() like this will not have any affect.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// The waiting time (in ms) at the feeder for pickup. This property synchronizes the availability of the component at the feeder with the availability of the designated nozzle to pick up the component. Units are in [ms].
        /// </summary>
        [Documentation("The waiting time (in ms) at the feeder for pickup. This property synchronizes the availability of the component at the feeder with the availability of the designated nozzle to pick up the component. Units are in [ms].")]
        [Model(true)]
        [RangeValue(0, 100000)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        public int PickupWaitingTime
        {
            get { return this._fieldPickupWaitingTime; }
            set
            {
	            // No-op for an equal value: no transaction, no server call, no rollback entry.
	            if (this._fieldPickupWaitingTime.Equals(value))
	            {
		            return;
	            }

                // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
                // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
                // new transaction object to the existing one.  
                // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
                // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
                // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
                // exceptions are thrown.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                // Retries are counted per set, starting at zero, and bounded by
                // MaxNumberOfRetryAttempts.
                int restartCounter = 0;
				lock (this.LockObject)
				{
				    while (restartCounter < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				        try
                        {
						    // When the session is marked dead outside initialization, this pass
						    // only runs the liveness check and the write is retried afterwards.
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref restartCounter);
						    }
						    else
						    {
				               // Server first, so a failure here changes no local state and adds
				               // no rollback entry.
				               this.GetChannel().set_PickupWaitingTime_Long(this.OID_Long, value);
                               
                               // This captures the old value for rollback. It must run before the
                               // field takes the new value.
                               RollbackManager.Set(this._fieldPickupWaitingTime, PropertyId.ComponentShape_PickupWaitingTime, this);

                               this._fieldPickupWaitingTime = value;
               
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                        }
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
                        }
						catch(Exception ex)
						{
                            Logger.DoLog("ComponentShape:int PickupWaitingTime: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
				    }
				    
				}

                    // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                    // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                    // server, calling Commit() like this will not have any affect.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Amount of force (e.g., air pressure) required to ensure a nozzle is clear after placement.  This occurs after BlastAirPlacement.Units are in mBar.(For 0201 Placement Process Support)
        /// </summary>
        [Documentation("Amount of force (e.g., air pressure) required to ensure a nozzle is clear after placement.  This occurs after BlastAirPlacement.Units are in mBar.(For 0201 Placement Process Support)")]
        [Model(true)]
        [RangeValue(0, 450)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(150)]
        public int BlastAirPutdown
        {
            get { return this._fieldBlastAirPutdown; }
            set
            {
	            // An equal value returns early with nothing sent or recorded.
	            if (this._fieldBlastAirPutdown.Equals(value))
	            {
		            return;
	            }

                // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
                // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
                // new transaction object to the existing one.  
                // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
                // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
                // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
                // exceptions are thrown.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                // The counter is per set, advanced by reference in the helper calls, and bounded
                // by MaxNumberOfRetryAttempts.
                int restartCounter = 0;
				lock (this.LockObject)
				{
				    while (restartCounter < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				        try
                        {
						    // A dead session, outside initialization, gets a liveness check on
						    // this pass. The write follows on a later pass.
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref restartCounter);
						    }
						    else
						    {
				               // Server first. If this throws, the field and the rollback list
				               // stay as they were.
				               this.GetChannel().set_BlastAirPutdown_Long(this.OID_Long, value);
                               
                               // The old value is recorded before assignment, so a rollback
                               // restores the prior state.
                               RollbackManager.Set(this._fieldBlastAirPutdown, PropertyId.ComponentShape_BlastAirPutdown, this);

                               this._fieldBlastAirPutdown = value;
               
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                        }
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
                        }
						catch(Exception ex)
						{
                            Logger.DoLog("ComponentShape:int BlastAirPutdown: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
				    }
				    
				}

                    // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                    // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                    // server, calling Commit() like this will not have any affect.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// The waiting time (in ms) to place a component.  This property synchronizes the availability of the component on a nozzle with the availability of the designated placement location on the board. Units are in [ms].
        /// </summary>
        [Documentation("The waiting time (in ms) to place a component.  This property synchronizes the availability of the component on a nozzle with the availability of the designated placement location on the board. Units are in [ms].")]
        [Model(true)]
        [RangeValue(0, 100000)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        public int PlaceWaitingTime
        {
            get { return this._fieldPlaceWaitingTime; }
            set
            {
	            // Equal values return early without a server call or rollback entry.
	            if (this._fieldPlaceWaitingTime.Equals(value))
	            {
		            return;
	            }

                // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
                // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
                // new transaction object to the existing one.  
                // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
                // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
                // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
                // exceptions are thrown.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                // Per-set retry counter, bounded by MaxNumberOfRetryAttempts and advanced by
                // reference in the helpers.
                int restartCounter = 0;
				lock (this.LockObject)
				{
				    while (restartCounter < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				        try
                        {
						    // While the session is marked dead outside initialization, this pass
						    // only checks liveness.
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref restartCounter);
						    }
						    else
						    {
				               // Server first. A throw here leaves the field and the rollback list
				               // unchanged.
				               this.GetChannel().set_PlaceWaitingTime_Long(this.OID_Long, value);
                               
                               // The pre-change value is captured for rollback and must precede
                               // the assignment.
                               RollbackManager.Set(this._fieldPlaceWaitingTime, PropertyId.ComponentShape_PlaceWaitingTime, this);

                               this._fieldPlaceWaitingTime = value;
               
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                        }
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
                        }
						catch(Exception ex)
						{
                            Logger.DoLog("ComponentShape:int PlaceWaitingTime: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
				    }
				    
				}

                    // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                    // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                    // server, calling Commit() like this will not have any affect.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Returns bit-packed values corresponding to t_HandlingInfo constants 
	    /// (View them in VB's object browser),
	    /// which affect how the component associated with the component shape 
	    /// will be picked and placed.
        /// </summary>
        [Documentation("Returns bit-packed values corresponding to t_HandlingInfo constants  (View them in VB's object browser), which affect how the component associated with the component shape will be picked and placed.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(16386)]
        public int HandlingInfo
        {
            get { return this._fieldHandlingInfo; }
            set
            {
	            // The whole int is compared, so a change to any single bit counts as a change. An
	            // identical bit pattern sends nothing.
	            if (this._fieldHandlingInfo.Equals(value))
	            {
		            return;
	            }

                // this 'using' is doing two things. First, is makes sure a transaction object is ended at the end of the scope, by calling
                // Dispose() on it. Two, the constructor will find the right transaction instance for this thread, and attach this 
                // new transaction object to the existing one.  
                // We are not catching CommunicationException and various others here, because if we can't communicate at all, we need to end the
                // transaction, no matter what kind of exception we got. Ending the transaction means not to call Commit().
                // We don't want these exceptions to snake through with empty catches. Instead, we just leave the using scope early, when such
                // exceptions are thrown.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                // Per-set retry counter, bounded by MaxNumberOfRetryAttempts.
                int restartCounter = 0;
				lock (this.LockObject)
				{
				    while (restartCounter < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				        try
                        {
						    // While the session is marked dead outside initialization, this pass
						    // only runs the liveness check.
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref restartCounter);
						    }
						    else
						    {
				               // Server first. On failure the field keeps its value and nothing is
				               // added for rollback.
				               this.GetChannel().set_HandlingInfo_Long(this.OID_Long, value);
                               
                               // The old bit-packed value is recorded so a rollback restores all
                               // flags at once. This must happen before the assignment.
                               RollbackManager.Set(this._fieldHandlingInfo, PropertyId.ComponentShape_HandlingInfo, this);

                               this._fieldHandlingInfo = value;
               
                               SessionInstance.IsServiceAlive = true;
                               break;
                           }
                        }
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
						}
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref restartCounter, ex, SessionInstance);
                        }
						catch(Exception ex)
						{
                            Logger.DoLog("ComponentShape:int HandlingInfo: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
				    }
				    
				}

                    // this call is just for the case more than one call to the server was made. The transaction object instance made sure,
                    // that all three calls to the server use the same transaction instance on the server. If there was only one call to the
                    // server, calling Commit() like this will not have any affect.
                    transaction.Commit();
                }
            }
        }
        #endregion
    }
}
