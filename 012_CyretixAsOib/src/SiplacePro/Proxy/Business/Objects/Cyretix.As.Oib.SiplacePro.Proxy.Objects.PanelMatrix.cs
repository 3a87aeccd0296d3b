/*
 * Client-side proxy for a panel matrix whose state is held by a remote service reached through the
 * IPanelMatrix channel. Constructors and Reload fetch a data contract from that service and pass
 * it to LoadData. LoadData caches the scalar values, the child Panel and several dictionaries
 * keyed by an int pair, and on later loads it merges incoming dictionary entries into the existing
 * proxies instead of replacing them. Property setters and operations send each change to the
 * service first, with a retry loop for communication and socket errors and, for writes, a session
 * TransactionScope. They then update the cache, record the old value for IUndo, or trigger a
 * reload. Server notifications, the dictionary change handlers and the Find and GetChild methods
 * all work over the same Panel and dictionary fields.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using SOP = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using BPD = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using BP = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	
    /// <summary>
    /// Sealed, serializable proxy type. It implements IDeserializationCallback so the session and
    /// parent links can be rebuilt after deserialization, and IProxy so its service channel can be
    /// exposed. It also implements IUndo: the property setters record old values through
    /// RollbackManager.Set under a PropertyId, and the Undo method below switches on that same
    /// PropertyId.
    /// </summary>
    [Serializable]
    public sealed class PanelMatrix : BP.BaseClasses.NonServerObjectBase, IDeserializationCallback, BP.Interfaces.IProxy, BP.Interfaces.IUndo
    {
		#region Private Data Members

        /// <summary>
        /// Dictionary proxy for the barcode fiducial references, keyed by an int pair with string
        /// values. Unlike the other three dictionaries, it is created only in OnLoadData, not in
        /// LoadData or the sub-object constructors. It is also not visited by the Find, GetChild,
        /// create, delete or update notification methods below.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string> _fieldPanelBarcodeFiducialReferences;
        /// <summary>
		/// Backing field for the read-only property Panel
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Panel _fieldPanel;
        /// <summary>
		/// Backing field for the property Rows
		/// </summary>
		private int _fieldRows = 1;
        /// <summary>
		/// Backing field for the property Columns
		/// </summary>
		private int _fieldColumns = 1;
        /// <summary>
		/// Backing field for the property OriginalPanelPosX
		/// </summary>
		private int _fieldOriginalPanelPosX = 1;
        /// <summary>
		/// Backing field for the property OriginalPanelPosY
		/// </summary>
		private int _fieldOriginalPanelPosY = 1;
        /// <summary>
		/// Backing field for the read-only property PanelInkSpotReferences
		/// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string> _fieldPanelInkSpotReferences;
        /// <summary>
		/// Backing field for the read-only property OmittedPanels
		/// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, bool> _fieldOmittedPanels;
        /// <summary>
		/// Backing field for the read-only property PanelNames
		/// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string> _fieldPanelNames;
        /// <summary>
		/// Backing field for the property DuplicateId
		/// </summary>
		private int _fieldDuplicateId = 0;
        /// <summary>
		/// Backing field for the property OffsetX
		/// </summary>
		private double _fieldOffsetX = 0F;
        /// <summary>
		/// Backing field for the property OffsetY
		/// </summary>
		private double _fieldOffsetY = 0F;

		#endregion

		#region Constructors

        /// <summary>
        /// Obsolete creation overload without a session argument. It chains to the base constructor
        /// without a session, so SessionInstance is whatever that base constructor provides. Apart
        /// from that, it performs the same steps as the session overload below.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PanelMatrix(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PanelMatrix(int? nRows, int? nColumns, int? nOriginalPanelPosX, int? nOriginalPanelPosY, int? nDuplicateId, double? dOffsetX, double? dOffsetY)
        {
        	// Only the start message is gated on debug logging. The error log in the catch further
        	// down is written whatever the log level.
        	if (Logger.IsDebugEnabled)
        	{
        		Logger.DoLog("Starting PanelMatrix(nRows,nColumns,nOriginalPanelPosX,nOriginalPanelPosY,nDuplicateId,dOffsetX,dOffsetY)");
        	}
			
            // One TransactionScope spans every retry attempt, and Commit is reached only after the
            // loop ends. If an exception escapes, the using block disposes the scope without
            // committing it.
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                int nRetryCount = 0;
                // Each pass of the retry loop either breaks after a successful service call or
                // hands nRetryCount by ref to one of the ReliableChannelHelper methods. Once
                // nRetryCount reaches MaxNumberOfRetryAttempts the loop ends and execution goes on
                // to the commit.
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
			    	try
			    	{
						// When the session reports the service as not alive and it is not still
						// initializing, no call is attempted on this pass. ForceCheckAlive runs
						// instead with the count by ref, and continue returns to the loop test,
						// which sees any change it made to nRetryCount.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}

                        // A fresh data contract is built on every attempt, and only arguments that
                        // are not null are copied into it, so a null leaves the contract's own
                        // default. Example: (2, 3, null, null, null, 1.5, null) sends Rows 2,
                        // Columns 3 and OffsetX 1.5. It leaves OriginalPanelPosX,
                        // OriginalPanelPosY, DuplicateId and OffsetY at their contract defaults.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix();
                        if (nRows != null)
                        {
                            data.Rows = (int)nRows;
                        }
                        if (nColumns != null)
                        {
                            data.Columns = (int)nColumns;
                        }
                        if (nOriginalPanelPosX != null)
                        {
                            data.OriginalPanelPosX = (int)nOriginalPanelPosX;
                        }
                        if (nOriginalPanelPosY != null)
                        {
                            data.OriginalPanelPosY = (int)nOriginalPanelPosY;
                        }
                        if (nDuplicateId != null)
                        {
                            data.DuplicateId = (int)nDuplicateId;
                        }
                        if (dOffsetX != null)
                        {
                            data.OffsetX = (double)dOffsetX;
                        }
                        if (dOffsetY != null)
                        {
                            data.OffsetY = (double)dOffsetY;
                        }
                        // The service creates the object from the initial data and returns a
                        // contract. LoadData then assigns the OID, caches the scalars and builds
                        // the dictionary proxies from that returned copy, not from the arguments,
                        // so the cached values are the ones the service sent back.
                        LoadData(this.GetChannel().CreateWithInitialData(data));
                        // Reached only after a successful call, so the next service check at the
                        // top of any retry loop in this session sees the service as alive.
                        SessionInstance.IsServiceAlive = true;
                        break;
        	    	}
			    	catch (CommunicationException ce)
			    	{
			    		// Communication and socket failures do not leave the constructor.
			    		// HandleCommunicationError receives the count by ref, and the loop tries
			    		// again while the count stays below the limit.
			    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
			    	} catch (SocketException se)
					{
						SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other exception is logged at error level and rethrown unchanged.
						// This ends the retries at once, and the transaction scope is disposed
						// uncommitted.
						Logger.DoLog("PanelMatrix(int? nRows,int? nColumns,int? nOriginalPanelPosX,int? nOriginalPanelPosY,int? nDuplicateId,double? dOffsetX,double? dOffsetY): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
                }
                // Reached whether the loop ended by break or by the retry count reaching its
                // limit.
                tran.Commit();
            }
        }

        /// <summary>
        /// Session-bound creation constructor with the same steps as the obsolete overload. Here
        /// base(session) binds SessionInstance, and with it the channel, the retry limit and the
        /// transaction scope, to the given session.
        /// </summary>
        public PanelMatrix(int? nRows, int? nColumns, int? nOriginalPanelPosX, int? nOriginalPanelPosY, int? nDuplicateId, double? dOffsetX, double? dOffsetY, SOP.Session session) : base(session)
        {
        	if (Logger.IsDebugEnabled)
        	{
        		Logger.DoLog("Starting PanelMatrix(nRows,nColumns,nOriginalPanelPosX,nOriginalPanelPosY,nDuplicateId,dOffsetX,dOffsetY)");
        	}
			
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                int nRetryCount = 0;
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
			    	try
			    	{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}

                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix();
                        if (nRows != null)
                        {
                            data.Rows = (int)nRows;
                        }
                        if (nColumns != null)
                        {
                            data.Columns = (int)nColumns;
                        }
                        if (nOriginalPanelPosX != null)
                        {
                            data.OriginalPanelPosX = (int)nOriginalPanelPosX;
                        }
                        if (nOriginalPanelPosY != null)
                        {
                            data.OriginalPanelPosY = (int)nOriginalPanelPosY;
                        }
                        if (nDuplicateId != null)
                        {
                            data.DuplicateId = (int)nDuplicateId;
                        }
                        if (dOffsetX != null)
                        {
                            data.OffsetX = (double)dOffsetX;
                        }
                        if (dOffsetY != null)
                        {
                            data.OffsetY = (double)dOffsetY;
                        }
                        LoadData(this.GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
        	    	}
			    	catch (CommunicationException ce)
			    	{
			    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
			    	} catch (SocketException se)
					{
						SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PanelMatrix(int? nRows,int? nColumns,int? nOriginalPanelPosX,int? nOriginalPanelPosY,int? nDuplicateId,double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
                }
                tran.Commit();
            }
        }

        #endregion

        #region Operations

        /// <summary>
        /// Runs after SetMatrixSize has committed. The row and column arguments are not read;
        /// instead of writing _fieldRows and _fieldColumns from them, the method calls
        /// BusinessRuleReload.
        /// </summary>
        private void OnSetMatrixSizeBusinessRuleCheck(Int32 lRows, Int32 lColumns)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Runs after SetOffset has committed and copies the new offsets straight into the cached
        /// fields instead of reloading. These writes bypass RollbackManager.Set, which the OffsetX
        /// and OffsetY setters use, so the object is registered through RequiresReloadOnRollback
        /// instead.
        /// </summary>
        private void OnSetOffsetBusinessRuleCheck(System.Double dX, System.Double dY)
        {
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;
            SessionInstance.RequiresReloadOnRollback(this);
        }

        private void OnOmitAllPanelsBusinessRuleCheck()
        {
            // Since everything changes, perform a reload
            BusinessRuleReload();
        }

        /// <summary>
        /// Post-step for Duplicate. It returns the copy it is given unchanged, including null when
        /// the service returned no data.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix OnDuplicateBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix ret)
        {
            return ret;
        }


        /// <summary>
        /// Runs after the Name setter commits. Only the grandparent, Parent.Parent, is refreshed,
        /// and only when it is a Panel or a BoardSide. A Panel is tested first; any other type, or
        /// a missing parent or grandparent, leaves everything as it is.
        /// </summary>
        private void OnBusinessRuleCheckSetName()
        {
            if (Parent != null && Parent.Parent != null)
            {
                Panel myParent = Parent.Parent as Panel;
                BoardSide bsParent = Parent.Parent as BoardSide;

                if (myParent != null)
                {
                    // The grandparent Panel is reloaded from the service and then registered
                    // through RequiresReloadOnRollback with the session.
                    myParent.Reload();
                    SessionInstance.RequiresReloadOnRollback(myParent);
                }
                else if (bsParent != null)
                {
                    // Same two steps for a BoardSide grandparent, reached only when the
                    // grandparent is not a Panel.
                    bsParent.Reload();
                    SessionInstance.RequiresReloadOnRollback(bsParent);
                }
            }
        }

        /// <summary>
        /// Override that receives the base data type. A contract of any other type makes the
        /// as-cast yield null, and nothing happens. It maintains only the barcode fiducial
        /// dictionary, using the same create-or-merge steps that LoadData applies to the other
        /// three dictionaries.
        /// </summary>
        protected override void OnLoadData(BPD.ObjectBase dataObjectBase)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data = dataObjectBase as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix;
            if (data != null)
            {
                // First load: the proxy is created and its three service handlers are attached.
                // Unlike LoadData, this path attaches them without checking IsResourceObject.
                if (_fieldPanelBarcodeFiducialReferences == null)
                {
                    // A two-entry list of false flags, the same shape passed to every dictionary
                    // proxy built in this class.
                    var keyFlags = new List<bool>() {false, false};
                    _fieldPanelBarcodeFiducialReferences = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelBarcodeFiducialReferences, false, keyFlags);
                    _fieldPanelBarcodeFiducialReferences.DictionaryAdding += OnPanelBarcodeFiducialReferencesAdding;
                    _fieldPanelBarcodeFiducialReferences.DictionaryRemoving += OnPanelBarcodeFiducialReferencesRemoving;
                    _fieldPanelBarcodeFiducialReferences.DictionaryClearing += OnPanelBarcodeFiducialReferencesClearing;

                    // A null collection on the first load simply leaves the new proxy empty.
                    if (data.PanelBarcodeFiducialReferences_CR_Long != null)
                    {
                        // Each record carries an int pair as its key and a pair of (association
                        // OID, value) as its value. Example: key (1, 2) with value (57, "A")
                        // becomes dictionary key (1, 2) holding "A" with association OID 57.
                        foreach(KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> kvp in data.PanelBarcodeFiducialReferences_CR_Long)
                        {
                            int nKey1 = kvp.Key.Key;
                            int nKey2 = kvp.Key.Value;
                            string val = kvp.Value.Value;
                            long nAssocOid = kvp.Value.Key;
                            _fieldPanelBarcodeFiducialReferences.AddInternal(new KeyValuePair<int,int>(nKey1, nKey2), val, nAssocOid);
                        }
                    }
                }
                else
                {
                    // On later loads the existing proxy instance is kept and updated in place
                    // rather than replaced.
                    if (data.PanelBarcodeFiducialReferences_CR_Long != null)
                    {
                        // For the barcode fiducial references the key and association OID are
                        // compared. A replaced record is re-added, missing keys are added and
                        // absent ones removed.
                        List<KeyValuePair<int, int>> currKeys = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldPanelBarcodeFiducialReferences, data.PanelBarcodeFiducialReferences_CR_Long);
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> kvp in data.PanelBarcodeFiducialReferences_CR_Long)
                        {
                            int nKey1 = kvp.Key.Key;
                            int nKey2 = kvp.Key.Value;
                            string val = kvp.Value.Value;
                            long nAssocOid = kvp.Value.Key;
                            KeyValuePair<int, int> key = new KeyValuePair<int, int>(nKey1, nKey2);
                            // A record already present with the same key and association OID is
                            // left untouched. Example: the proxy holds (2, 3) with OID 40 and the
                            // incoming record is (2, 3) with OID 41. ContainsCollectionRecord
                            // fails and ContainsKey finds the old entry, so it is removed and
                            // dropped from currKeys, and (2, 3) is added again with OID 41.
                            if (_fieldPanelBarcodeFiducialReferences.ContainsCollectionRecord(key, nAssocOid) == false)
                            {
                                if (_fieldPanelBarcodeFiducialReferences.ContainsKey(key))
                                {
                                    _fieldPanelBarcodeFiducialReferences.RemoveInternal(key);
                                    // Dropping the key from the removal list stops the final loop
                                    // from deleting the entry that the next step re-adds.
                                    currKeys.Remove(key);
                                }

                                _fieldPanelBarcodeFiducialReferences.AddInternal(key, val, nAssocOid);
                            }
                        }

                        // Whatever remains in currKeys after the incoming pass is removed from the
                        // proxy.
                        foreach (KeyValuePair<int, int> keyToRemove in currKeys)
                        {
                            _fieldPanelBarcodeFiducialReferences.RemoveInternal(keyToRemove);
                        }
                    }
                    else
                    {
                        // A null collection on a reload empties the proxy, whereas on the first
                        // load a null leaves it empty anyway.
                        _fieldPanelBarcodeFiducialReferences.ClearInternal();
                    }
                }
            }
        }

        /// <summary>
        /// Adding handler for barcode fiducial references. It forwards the new key and string value
        /// to the service in its own TransactionScope and hands the OID the service returns back to
        /// the proxy that raised the event. There is no retry loop here, so any exception from the
        /// channel, communication errors included, propagates to that proxy.
        /// </summary>
        private long OnPanelBarcodeFiducialReferencesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // We are only interested in the new item being added to the collection
            long nNewOid = -1;
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                // The event key arrives as object and must unbox as KeyValuePair<int, int>.
                // Anything else throws InvalidCastException before the service is called.
                KeyValuePair<int, int> kvpKey = (KeyValuePair<int, int>)args.Key;
                nNewOid = this.GetChannel().PanelBarcodeFiducialReferencesAdd2_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, kvpKey.Key, kvpKey.Value, (string)args.Value);
                tran.Commit();
            }
			
            return nNewOid;
        }

        /// <summary>
        /// Removing handler. It sends only the two key parts to the service and returns -1, as no
        /// new OID results from a removal.
        /// </summary>
        private long OnPanelBarcodeFiducialReferencesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> kvpKey = (KeyValuePair<int, int>)args.Key;
                this.GetChannel().PanelBarcodeFiducialReferencesRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, kvpKey.Key, kvpKey.Value);
                tran.Commit();
            }
			
            return -1;
        }

        /// <summary>
        /// Clearing handler. It asks the service to empty the whole collection for this object and
        /// returns -1.
        /// </summary>
        private long OnPanelBarcodeFiducialReferencesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                this.GetChannel().PanelBarcodeFiducialReferencesClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                tran.Commit();
            }
			
            return -1;
        }

        private void OnOmitPanelBusinessRuleCheck(Int32 nRow, Int32 nColumn, bool bOmit)
        {
            // It didn't seem like there was a really good way around reloading this
            // hierarchy...
            BusinessRuleReload();
        }

        private void OnPlaceAllPanelsBusinessRuleCheck()
        {
            // Reload all child objects under here.
            BusinessRuleReload();
        }

        /// <summary>
        /// Explicit IDeserializationCallback member, run after the object graph has been
        /// deserialized.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Rebinds the proxy to the session used for deserialization first, so the cache
            // registration below has a session to work with. If _session is still null afterwards,
            // that registration is skipped.
            SetSessionInstance(SOP.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                // Resource objects are entered again in the session's static cache under their
                // OID, as LoadData does at its end.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored only after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }
        #endregion


		#region Constructors

        /// <summary>
        /// Obsolete create-empty constructor without a session argument. It relies on the session
        /// the parameterless base constructor provides.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PanelMatrix(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PanelMatrix()
		{
        	if (Logger.IsDebugEnabled)
        	{
        		Logger.DoLog("Starting PanelMatrix()");
        	}
			
            // Unlike the initial-data constructors, this creation opens no TransactionScope; the
            // retry handling is otherwise identical.
            int nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
		    	try
		    	{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						continue;
					}

                    // Create returns the data of a new object from the service, and LoadData
                    // copies it in, including the OID the service assigned.
                    LoadData(this.GetChannel().Create());


                    SessionInstance.IsServiceAlive = true;
                    break;
    	    	}
		    	catch (CommunicationException ce)
		    	{
		    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	} catch (SocketException se)
				{
					SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PanelMatrix(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
            }
		}

        /// <summary>
        /// Create-empty constructor bound to an explicit session, with the same steps as the
        /// obsolete overload above.
        /// </summary>
        public PanelMatrix(SOP.Session session) : base(session)
		{
        	if (Logger.IsDebugEnabled)
        	{
        		Logger.DoLog("Starting PanelMatrix()");
        	}
			
            int nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
		    	try
		    	{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						continue;
					}

                    LoadData(this.GetChannel().Create());


                    SessionInstance.IsServiceAlive = true;
                    break;
    	    	}
		    	catch (CommunicationException ce)
		    	{
		    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	} catch (SocketException se)
				{
					SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PanelMatrix(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
            }
		}

		/// <summary>
		/// Wraps a data contract already fetched from the service. The order is: parent first, then
		/// LoadData, then registration in the parent's sub-object cache. It passes true as the
		/// second SetParent argument, where the association-id overload passes false.
		/// </summary>
		internal PanelMatrix(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data, BP.Interfaces.IObject parent, SOP.Session session) : base(session)
		{
			SetParent(parent, true, true);
            LoadData(data);
			AddToServerObjectSubObjectCache(parent);

        }

        /// <summary>
        /// Same as the constructor above, but it also stores the association id in _aid after
        /// loading. OnUpdatedAssociation later sends _aid to the service.
        /// </summary>
        internal PanelMatrix(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data, BP.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, SOP.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create-sub-object notification instead of a data contract.
        /// LoadData is not called, so OID and scalar values come only from what the base
        /// constructor takes from the notification and from the optional update notification. The
        /// three dictionary proxies start empty.
        /// </summary>
        internal PanelMatrix(BP.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, SOP.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PanelMatrix);
            // The embedded update is optional. When present, it is applied before the dictionaries
            // exist; the named cases in ProcessUpdateNotification touch only the Panel and the
            // scalar fields.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The ink spot, omitted-panel and panel-name proxies are created with their
            // association ids and service handlers attached, without checking IsResourceObject.
            // The barcode fiducial dictionary is not created here.
            var aL__2 = new List<bool>(); aL__2.Add(false); aL__2.Add(false);
            _fieldPanelInkSpotReferences = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelInkSpotReferences, false, aL__2);
            _fieldPanelInkSpotReferences.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesAdding);
            _fieldPanelInkSpotReferences.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesRemoving);
            _fieldPanelInkSpotReferences.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesClearing);
            var aL__1 = new List<bool>(); aL__1.Add(false); aL__1.Add(false);
            _fieldOmittedPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, bool>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spOmittedPanels, false, aL__1);
            _fieldOmittedPanels.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsAdding);
            _fieldOmittedPanels.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsRemoving);
            _fieldOmittedPanels.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsClearing);
            var aL__0 = new List<bool>(); aL__0.Add(false); aL__0.Add(false);
            _fieldPanelNames = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelNames, false, aL__0);
            _fieldPanelNames.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesAdding);
            _fieldPanelNames.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesRemoving);
            _fieldPanelNames.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesClearing);
            // Marks the object as loaded without a LoadData pass. For a resource object, this
            // makes any later LoadData call return early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty sub-object proxy under a parent for a given association, with no data
        /// and no service call. The dictionaries are built as in the notification constructor, and
        /// _aid is stored for OnUpdatedAssociation.
        /// </summary>
        internal PanelMatrix(BP.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, SOP.Session session) : base(session)
		{
			SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PanelMatrix);
            var aL__2 = new List<bool>(); aL__2.Add(false); aL__2.Add(false);
            _fieldPanelInkSpotReferences = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelInkSpotReferences, false, aL__2);
            _fieldPanelInkSpotReferences.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesAdding);
            _fieldPanelInkSpotReferences.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesRemoving);
            _fieldPanelInkSpotReferences.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesClearing);
            var aL__1 = new List<bool>(); aL__1.Add(false); aL__1.Add(false);
            _fieldOmittedPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, bool>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spOmittedPanels, false, aL__1);
            _fieldOmittedPanels.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsAdding);
            _fieldOmittedPanels.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsRemoving);
            _fieldOmittedPanels.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsClearing);
            var aL__0 = new List<bool>(); aL__0.Add(false); aL__0.Add(false);
            _fieldPanelNames = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelNames, false, aL__0);
            _fieldPanelNames.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesAdding);
            _fieldPanelNames.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesRemoving);
            _fieldPanelNames.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesClearing);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Typed entry point for callers holding the base data type. Data of any other contract
        /// type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(BPD.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix dataType = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix;
            if (dataType != null)
			{
                LoadData(dataType);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy under LockObject, so concurrent loads of the same
        /// object run one after the other. It handles the OID first, then the base data, cache
        /// registration, scalar fields, the Panel and the three dictionaries, and finally the
        /// object type and IsLoaded. The same method serves first loads and reloads; on a reload,
        /// the dictionary proxies are kept and merged.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data)
        {
            lock (LockObject)
            {
                // Since there are only static objects, it's okay for them to remove themselves before they are
                // reloaded.  Static objects will be directly referenced by the parent, and by the ObjectCache because
                // these static objects can be found though other hierarchies
                if (IsLoaded && IsResourceObject)
                {
                    // An already loaded resource object ignores any later data, so calling Reload
                    // on one leaves every cached value unchanged.
                    return;
                }

            	// Logged on every load, without the IsDebugEnabled check used in the constructors.
            	Logger.DoLog("Loading PanelMatrix with OID: {0}", data.OID_Long);
				
                // Cleared while the fields are being rewritten and set again at the end. An
                // exception part-way through leaves it false.
                IsLoaded = false;
                // A negative OID that the session has mapped is replaced, and the data contract
                // itself is rewritten too. Example: data.OID_Long -5 with MapOids[-5] = 1200 makes
                // both the contract and this proxy use 1200. An unmapped negative OID is kept as
                // it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                // The base load runs after SetOid, so it sees the already mapped OID.
                base.LoadData(data);
                // The proxy is registered under its final OID, both as a non-server reference and
                // as newly created.
                SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Scalars are overwritten directly, with no RollbackManager record; only the
                // property setters record old values.
                _fieldRows = data.Rows;
                _fieldColumns = data.Columns;
                _fieldOriginalPanelPosX = data.OriginalPanelPosX;
                _fieldOriginalPanelPosY = data.OriginalPanelPosY;
                _fieldDuplicateId = data.DuplicateId;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                if (data.Panel != null)
                {
                    // An existing Panel with the same OID and object type is reloaded in place, so
                    // references to that instance stay valid. A different OID or type gets an
                    // instance from GetOrCreateNonserver, with this matrix as owner and the Panel
                    // association id.
                    if (_fieldPanel != null && _fieldPanel.OID_Long == data.Panel.OID_Long && _fieldPanel.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.Panel.ObjectType_Int)
                    {
                        _fieldPanel.LoadData(data.Panel);
                    }
                    else
                    {
                        _fieldPanel = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel, Panel>(SessionInstance, data.Panel, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanel, false);
                    }
                }
                else
                {
                    // Data without a Panel clears the cached one.
                    _fieldPanel = null;
                }
                // Ink spot references are created on the first load and merged on later loads.
                if (_fieldPanelInkSpotReferences == null)
                {
                    var aL__4 = new List<bool>(); aL__4.Add(false); aL__4.Add(false);
                    // A resource object gets a proxy with no association id and no handlers
                    // attached, so edits made through it do not reach the service through this
                    // class. Other objects get the full proxy with the three handlers.
                    if (IsResourceObject)
                    {
                        _fieldPanelInkSpotReferences = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, false, aL__4);
                    }
                    else
                    {
                        _fieldPanelInkSpotReferences = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelInkSpotReferences, false, aL__4);
                        _fieldPanelInkSpotReferences.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesAdding);
                        _fieldPanelInkSpotReferences.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesRemoving);
                        _fieldPanelInkSpotReferences.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelInkSpotReferencesClearing);
                    }
                    // Initial entries are added with their association OIDs; a null collection
                    // leaves the new proxy empty.
                    if (data.PanelInkSpotReferences_CR_Long != null)
                    {
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> kvp in data.PanelInkSpotReferences_CR_Long)
                        {

                            int nKey1 = kvp.Key.Key;
                            int nKey2 = kvp.Key.Value;
                            string val = kvp.Value.Value;
                            long nAssocOid = kvp.Value.Key;
                            _fieldPanelInkSpotReferences.AddInternal(new KeyValuePair<int,int>(nKey1, nKey2), val, nAssocOid);
                        }
                    }
                }
                else
                {
                    if (data.PanelInkSpotReferences_CR_Long != null)
                    {
                        // Merge for later loads, with the same steps as the barcode fiducial merge
                        // in OnLoadData. Entries whose key and association OID are unchanged are
                        // skipped, and replaced keys are kept out of keysToBeRemoved.
                        List<KeyValuePair<int, int>> keysToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldPanelInkSpotReferences, data.PanelInkSpotReferences_CR_Long);
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> kvp in data.PanelInkSpotReferences_CR_Long)
                        {

                            int nKey1 = kvp.Key.Key;
                            int nKey2 = kvp.Key.Value;
                            string val = kvp.Value.Value;
                            long nAssocOid = kvp.Value.Key;
                            KeyValuePair<int, int> key = new KeyValuePair<int, int>(nKey1, nKey2);
                            if (_fieldPanelInkSpotReferences.ContainsCollectionRecord(key, nAssocOid) == false)
                            {
                                if (_fieldPanelInkSpotReferences.ContainsKey(key))
                                {
                                    _fieldPanelInkSpotReferences.RemoveInternal(key);
                                    // Keeps the final removal loop from deleting the entry
                                    // re-added just below.
                                    keysToBeRemoved.Remove(key);
                                }

                                _fieldPanelInkSpotReferences.AddInternal(key, val, nAssocOid);
                            }
                        }

                        // Get rid of any references that are no longer here.  There is the possibility
                        // that these references have been added by a nother request, so they need to skip
                        // removing any references in the "removed" collection that are not there.
                        foreach (KeyValuePair<int, int> keyToDelete in keysToBeRemoved)
                        {
                            _fieldPanelInkSpotReferences.RemoveInternal(keyToDelete);
                        }
                    }
                    else
                    {
                        // A null collection on reload clears all ink spot references locally.
                        _fieldPanelInkSpotReferences.ClearInternal();
                    }
                }
                // Omitted panels follow the same create-or-merge steps, with bool values instead
                // of strings.
                if (_fieldOmittedPanels == null)
                {
                    var aL__3 = new List<bool>(); aL__3.Add(false); aL__3.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldOmittedPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, bool>(SessionInstance, this, false, aL__3);
                    }
                    else
                    {
                        _fieldOmittedPanels = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, bool>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spOmittedPanels, false, aL__3);
                        _fieldOmittedPanels.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsAdding);
                        _fieldOmittedPanels.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsRemoving);
                        _fieldOmittedPanels.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnOmittedPanelsClearing);
                    }
                    if (data.OmittedPanels_CR_Long != null)
                    {
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, bool>> kvp in data.OmittedPanels_CR_Long)
                        {

                            int nKey1 = kvp.Key.Key;
                            int nKey2 = kvp.Key.Value;
                            bool val = kvp.Value.Value;
                            long nAssocOid = kvp.Value.Key;
                            _fieldOmittedPanels.AddInternal(new KeyValuePair<int,int>(nKey1, nKey2), val, nAssocOid);
                        }
                    }
                }
                else
                {
                    if (data.OmittedPanels_CR_Long != null)
                    {
                        // Example: the proxy holds (1,1) with OID 5 and (1,2) with OID 6, and the
                        // incoming data holds (1,1) with OID 5 and (1,2) with OID 9. (1,1) is
                        // skipped; (1,2) is removed, taken out of keysToBeRemoved and added again
                        // with OID 9.
                        List<KeyValuePair<int, int>> keysToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldOmittedPanels, data.OmittedPanels_CR_Long);
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, bool>> kvp in data.OmittedPanels_CR_Long)
                        {

                            int nKey1 = kvp.Key.Key;
                            int nKey2 = kvp.Key.Value;
                            bool val = kvp.Value.Value;
                            long nAssocOid = kvp.Value.Key;
                            KeyValuePair<int, int> key = new KeyValuePair<int, int>(nKey1, nKey2);
                            if (_fieldOmittedPanels.ContainsCollectionRecord(key, nAssocOid) == false)
                            {
                                if (_fieldOmittedPanels.ContainsKey(key))
                                {
                                    _fieldOmittedPanels.RemoveInternal(key);
                                    keysToBeRemoved.Remove(key);
                                }

                                _fieldOmittedPanels.AddInternal(key, val, nAssocOid);
                            }
                        }

                        // Get rid of any references that are no longer here.  There is the possibility
                        // that these references have been added by a nother request, so they need to skip
                        // removing any references in the "removed" collection that are not there.
                        foreach (KeyValuePair<int, int> keyToDelete in keysToBeRemoved)
                        {
                            _fieldOmittedPanels.RemoveInternal(keyToDelete);
                        }
                    }
                    else
                    {
                        // A null collection on reload clears every omitted-panel entry locally.
                        _fieldOmittedPanels.ClearInternal();
                    }
                }
                // Panel names follow the same create-or-merge steps, with string values.
                if (_fieldPanelNames == null)
                {
                    var aL__2 = new List<bool>(); aL__2.Add(false); aL__2.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldPanelNames = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, false, aL__2);
                    }
                    else
                    {
                        _fieldPanelNames = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelNames, false, aL__2);
                        _fieldPanelNames.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesAdding);
                        _fieldPanelNames.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesRemoving);
                        _fieldPanelNames.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnPanelNamesClearing);
                    }
                    if (data.PanelNames_CR_Long != null)
                    {
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> kvp in data.PanelNames_CR_Long)
                        {

                            int nKey1 = kvp.Key.Key;
                            int nKey2 = kvp.Key.Value;
                            string val = kvp.Value.Value;
                            long nAssocOid = kvp.Value.Key;
                            _fieldPanelNames.AddInternal(new KeyValuePair<int,int>(nKey1, nKey2), val, nAssocOid);
                        }
                    }
                }
                else
                {
                    if (data.PanelNames_CR_Long != null)
                    {
                        List<KeyValuePair<int, int>> keysToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldPanelNames, data.PanelNames_CR_Long);
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> kvp in data.PanelNames_CR_Long)
                        {

                            int nKey1 = kvp.Key.Key;
                            int nKey2 = kvp.Key.Value;
                            string val = kvp.Value.Value;
                            long nAssocOid = kvp.Value.Key;
                            KeyValuePair<int, int> key = new KeyValuePair<int, int>(nKey1, nKey2);
                            if (_fieldPanelNames.ContainsCollectionRecord(key, nAssocOid) == false)
                            {
                                if (_fieldPanelNames.ContainsKey(key))
                                {
                                    _fieldPanelNames.RemoveInternal(key);
                                    keysToBeRemoved.Remove(key);
                                }

                                _fieldPanelNames.AddInternal(key, val, nAssocOid);
                            }
                        }

                        // Get rid of any references that are no longer here.  There is the possibility
                        // that these references have been added by a nother request, so they need to skip
                        // removing any references in the "removed" collection that are not there.
                        foreach (KeyValuePair<int, int> keyToDelete in keysToBeRemoved)
                        {
                            _fieldPanelNames.RemoveInternal(keyToDelete);
                        }
                    }
                    else
                    {
                        // A null collection on reload clears every cached panel name.
                        _fieldPanelNames.ClearInternal();
                    }
                }
                // Resource objects are also entered in the session's static cache, the same step
                // OnDeserialization repeats.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The object type is set on every load, after all fields are in place.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PanelMatrix);
                // The hook receives the full contract before IsLoaded turns true.
                OnLoadDataComplete(data);
                // Set last, so IsLoaded is true only after a load that ran to the end.
                IsLoaded = true;
            }
        }

        #endregion

        /// <summary>
        /// Fetches the current state from the service by OID, parent id and server object id and
        /// feeds it to LoadData. It uses the usual retry loop but opens no TransactionScope, and
        /// callers read the refreshed properties afterwards.
        /// </summary>
        public override void Reload()
        {
        	if (Logger.IsDebugEnabled)
        	{
        		Logger.DoLog("Starting PanelMatrix.Reload()");
        	}
			
            int nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
		    	try
		    	{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						continue;
					}

                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                    // LoadData merges the dictionaries in place, so dictionary proxies held by
                    // callers keep working after a reload. For a loaded resource object, LoadData
                    // returns at once.
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
    	    	}
		    	catch (CommunicationException ce)
		    	{
		    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	} catch (SocketException se)
				{
					SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("PanelMatrix.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
            }
        }

        // Notifications

        private long OnPanelInkSpotReferencesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {			
            // We are only interested in the new item being added to the collection
            long nNewOid = -1;
            // Ink spot Adding handler. The two key parts and the string value go to the service in
            // a separate TransactionScope, and the OID it returns is handed back to the raising
            // proxy. There is no retry, so channel errors propagate.
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> kvpKey = (KeyValuePair<int, int>)args.Key;
                nNewOid = this.GetChannel().PanelInkSpotReferencesAdd2_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, kvpKey.Key, kvpKey.Value, (string)args.Value);
                tran.Commit();
            }
			
            return nNewOid;
        }

        /// <summary>
        /// Ink spot Removing handler. nDeletedOid is not assigned again, so the result is -1.
        /// </summary>
        private long OnPanelInkSpotReferencesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {			
            long nDeletedOid = -1;
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> kvpKey = (KeyValuePair<int, int>)args.Key;
                this.GetChannel().PanelInkSpotReferencesRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, kvpKey.Key, kvpKey.Value);
                tran.Commit();
            }
			
            return nDeletedOid;
        }

        /// <summary>
        /// Ink spot Clearing handler. It empties the collection on the service side and returns -1.
        /// </summary>
        private long OnPanelInkSpotReferencesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            long nDeletedOid = -1;
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                this.GetChannel().PanelInkSpotReferencesClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                tran.Commit();
            }
			
            return nDeletedOid;
        }

        /// <summary>
        /// Omitted-panel Adding handler. The value is unboxed as bool, so a value of another type
        /// throws InvalidCastException before the service call.
        /// </summary>
        private long OnOmittedPanelsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {			
            // We are only interested in the new item being added to the collection
            long nNewOid = -1;
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> kvpKey = (KeyValuePair<int, int>)args.Key;
                nNewOid = this.GetChannel().OmittedPanelsAdd2_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, kvpKey.Key, kvpKey.Value, (bool)args.Value);
                tran.Commit();
            }
			
            return nNewOid;
        }

        /// <summary>
        /// Omitted-panel Removing handler. Only the key parts are sent, and the result is -1.
        /// </summary>
        private long OnOmittedPanelsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {			
            long nDeletedOid = -1;
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> kvpKey = (KeyValuePair<int, int>)args.Key;
                this.GetChannel().OmittedPanelsRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, kvpKey.Key, kvpKey.Value);
                tran.Commit();
            }
			
            return nDeletedOid;
        }

        /// <summary>
        /// Omitted-panel Clearing handler, returning -1.
        /// </summary>
        private long OnOmittedPanelsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            long nDeletedOid = -1;
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                this.GetChannel().OmittedPanelsClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                tran.Commit();
            }
			
            return nDeletedOid;
        }

        /// <summary>
        /// Panel-name Adding handler. It returns the service-assigned OID for the new entry.
        /// </summary>
        private long OnPanelNamesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {			
            // We are only interested in the new item being added to the collection
            long nNewOid = -1;
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> kvpKey = (KeyValuePair<int, int>)args.Key;
                nNewOid = this.GetChannel().PanelNamesAdd2_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, kvpKey.Key, kvpKey.Value, (string)args.Value);
                tran.Commit();
            }
			
            return nNewOid;
        }

        /// <summary>
        /// Panel-name Removing handler, returning -1.
        /// </summary>
        private long OnPanelNamesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {			
            long nDeletedOid = -1;
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> kvpKey = (KeyValuePair<int, int>)args.Key;
                this.GetChannel().PanelNamesRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, kvpKey.Key, kvpKey.Value);
                tran.Commit();
            }
			
            return nDeletedOid;
        }

        /// <summary>
        /// Panel-name Clearing handler, returning -1.
        /// </summary>
        private long OnPanelNamesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            long nDeletedOid = -1;
            using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
            {
                this.GetChannel().PanelNamesClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                tran.Commit();
            }
			
            return nDeletedOid;
        }

        /// <summary>
        /// Link to all associated panels.
        /// Note: A panel is a portion of a printed circuit board, which is either a logical division of one board or one of several smaller boards made from one board.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to all associated panels.Note: A panel is a portion of a printed circuit board, which is either a logical division of one board or one of several smaller boards made from one board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Panel Panel
        {
            // Returns the cached Panel only. It is null until a load supplies one, and it changes
            // only through LoadData, create and update notifications, or sub-object deletion.
            get
            {
                return _fieldPanel;
            }
        }

        #region LastCalled

        /// <summary>
        /// Cached row count. The RangeValue and DefaultValue attributes are metadata; the setter
        /// sends any int value to the service as it is.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 999999)]
        [DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Number of rows (m) in this matrix. Rows represent Panels with respect to the y-Axis.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int Rows
        {
            get
            {
                return _fieldRows;
            }
            set
            {
                // Setting the current value does nothing: there is no service call and no rollback
                // record.
                if (_fieldRows.Equals(value))
                {
                    return;
                }
                // Writes run inside a TransactionScope that is committed after the retry loop.
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
				    	try
				    	{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}


                            // Order matters here: the service is updated first, then
                            // RollbackManager records the old value, and only then does the cache
                            // change. A call that throws therefore leaves both the cache and the
                            // rollback history untouched.
                            GetChannel().set_Rows_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            // The old value is captured before the next line overwrites it, keyed
                            // by PanelMatrix_Rows so that Undo can restore it.
                            RollbackManager.Set(_fieldRows, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Rows, this);
                            _fieldRows = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
        	    	    }
				    	catch (CommunicationException ce)
				    	{
				    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
				    	} catch (SocketException se)
						{
							SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PanelMatrix:int Rows: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
                    // Committed after the loop, also when the loop ended on the retry limit.
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Column count, written like Rows: equality short-circuit, service call, rollback record,
        /// then cache update.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 999999)]
        [DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Number of columns (n) in this matrix. Columns represent Panels/Receptacles with respect to the x-Axis.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int Columns
        {
            get
            {
                return _fieldColumns;
            }
            set
            {
                if (_fieldColumns.Equals(value))
                {
                    return;
                }
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
				    	try
				    	{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}


                            GetChannel().set_Columns_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldColumns, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Columns, this);
                            _fieldColumns = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
        	    	    }
				    	catch (CommunicationException ce)
				    	{
				    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
				    	} catch (SocketException se)
						{
							SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PanelMatrix:int Columns: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// X position of the original panel, cached and written like Rows but without a RangeValue
        /// attribute.
        /// </summary>
        [DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("X coordinate of the original panel from which matrix is created.  Default: 1")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int OriginalPanelPosX
        {
            get
            {
                return _fieldOriginalPanelPosX;
            }
            set
            {
                if (_fieldOriginalPanelPosX.Equals(value))
                {
                    return;
                }
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
				    	try
				    	{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}


                            GetChannel().set_OriginalPanelPosX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldOriginalPanelPosX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosX, this);
                            _fieldOriginalPanelPosX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
        	    	    }
				    	catch (CommunicationException ce)
				    	{
				    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
				    	} catch (SocketException se)
						{
							SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PanelMatrix:int OriginalPanelPosX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Y counterpart of OriginalPanelPosX, recorded for rollback under
        /// PanelMatrix_OriginalPanelPosY.
        /// </summary>
        [DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Y coordinate of the original panel from which matrix is created.  Default: 1")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int OriginalPanelPosY
        {
            get
            {
                return _fieldOriginalPanelPosY;
            }
            set
            {
                if (_fieldOriginalPanelPosY.Equals(value))
                {
                    return;
                }
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
				    	try
				    	{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}


                            GetChannel().set_OriginalPanelPosY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldOriginalPanelPosY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosY, this);
                            _fieldOriginalPanelPosY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
        	    	    }
				    	catch (CommunicationException ce)
				    	{
				    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
				    	} catch (SocketException se)
						{
							SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PanelMatrix:int OriginalPanelPosY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Link to different inkspots on the current panel matrix.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to different inkspots on the current panel matrix.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelInkSpotReferenceCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 2, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelInkSpotReferenceCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelInkSpotReferenceCollection_Token3)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string> PanelInkSpotReferences
        {
            // Returns the live proxy, not a copy. Adding, removing or clearing through it raises
            // the handlers above, which call the service, except on a resource object whose proxy
            // was created by LoadData without handlers.
            get
            {
                return _fieldPanelInkSpotReferences;
            }
        }

        /// <summary>
        /// A Link to a list of excluded panels in a panelmatrix by column and row.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A Link to a list of excluded panels in a panelmatrix by column and row.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OmittedPanelCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 2, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OmittedPanelCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("bool", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Bool, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.OmittedPanelCollection_Token3)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, bool> OmittedPanels
        {
            // Live omitted-panel proxy with bool values. OmitPanel and OmitAllPanels change
            // omission on the service side and then reload, instead of editing this proxy.
            get
            {
                return _fieldOmittedPanels;
            }
        }

        /// <summary>
        /// Links to a list of uniquely-named panels on a board side or panel (for traceability purposes).  Note: Not to be confused with IPanel's Name property, which is obsolete.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Links to a list of uniquely-named panels on a board side or panel (for traceability purposes).  Note: Not to be confused with IPanel's Name property, which is obsolete.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelNameCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 2, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelNameCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelNameCollection_Token3)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string> PanelNames
        {
            // Live panel-name proxy. GetName asks the service instead of reading this cache.
            get
            {
                return _fieldPanelNames;
            }
        }

        /// <summary>
        /// Written like Rows. DuplicateId is also one of the initial values the creation
        /// constructors can pass to the service.
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Duplicate ID")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int DuplicateId
        {
            get
            {
                return _fieldDuplicateId;
            }
            set
            {
                if (_fieldDuplicateId.Equals(value))
                {
                    return;
                }
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
				    	try
				    	{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}


                            GetChannel().set_DuplicateId_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldDuplicateId, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_DuplicateId, this);
                            _fieldDuplicateId = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
        	    	    }
				    	catch (CommunicationException ce)
				    	{
				    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
				    	} catch (SocketException se)
						{
							SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PanelMatrix:int DuplicateId: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Not cached: there is no backing field, and each get is a service call. It carries
        /// Model(false), where the cached properties carry Model(true).
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 999999)]
        [DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the number of rows in the panel matrix and assign default names to all panels")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public int RowsWithNameUpdate
        {
            get
            {
                // Stays 0 if the loop ends without a successful call.
                int lValue = 0;
                int nRetryCount = 0;
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
			    	try
			    	{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}


                        lValue = GetChannel().get_RowsWithNameUpdate_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
    	    	    }
			    	catch (CommunicationException ce)
			    	{
			    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
			    	} catch (SocketException se)
					{
						SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PanelMatrix:int RowsWithNameUpdate: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
                return lValue;
            }
            set
            {
                // The setter has no equality check and makes no RollbackManager record. _fieldRows
                // is not changed here; it changes through a later load, an update notification or
                // the Rows setter.
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
				    	try
				    	{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}


                            GetChannel().set_RowsWithNameUpdate_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
        	    	    }
				    	catch (CommunicationException ce)
				    	{
				    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
				    	} catch (SocketException se)
						{
							SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PanelMatrix:int RowsWithNameUpdate: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Column counterpart of RowsWithNameUpdate, with the same uncached get and set.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 999999)]
        [DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the number of columns in the panel matrix and assign default names to all panels")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public int ColumnsWithNameUpdate
        {
            get
            {
                int lValue = 0;
                int nRetryCount = 0;
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
			    	try
			    	{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}


                        lValue = GetChannel().get_ColumnsWithNameUpdate_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
    	    	    }
			    	catch (CommunicationException ce)
			    	{
			    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
			    	} catch (SocketException se)
					{
						SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PanelMatrix:int ColumnsWithNameUpdate: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
                return lValue;
            }
            set
            {
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
				    	try
				    	{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}


                            GetChannel().set_ColumnsWithNameUpdate_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
        	    	    }
				    	catch (CommunicationException ce)
				    	{
				    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
				    	} catch (SocketException se)
						{
							SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PanelMatrix:int ColumnsWithNameUpdate: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Name is not cached: each get is a service call. After committing, the setter refreshes a
        /// Panel or BoardSide grandparent through OnBusinessRuleCheckSetName.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string Name
        {
            get
            {
                // Returned as null if no call succeeds before the retry limit.
                string lValue = null;
                int nRetryCount = 0;
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
			    	try
			    	{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}


                        lValue = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
    	    	    }
			    	catch (CommunicationException ce)
			    	{
			    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
			    	} catch (SocketException se)
					{
						SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PanelMatrix:string Name: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
                return lValue;
            }
            set
            {
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
				    	try
				    	{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}


                            GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
        	    	    }
				    	catch (CommunicationException ce)
				    	{
				    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
				    	} catch (SocketException se)
						{
							SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PanelMatrix:string Name: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
                    tran.Commit();
                }
                // Runs after the scope has been committed and disposed, and outside the retry
                // handling, so an exception from the parent reload reaches the caller directly.
                OnBusinessRuleCheckSetName();
            }
        }

        /// <summary>
        /// Offset in X, cached and written like Rows, with the comparison done by double.Equals.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(double.MinValue, double.MaxValue)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN, so assigning NaN twice makes no second
                // call; 0.0 and -0.0 also compare as equal.
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
				    	try
				    	{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}


                            GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetX, this);
                            _fieldOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
        	    	    }
				    	catch (CommunicationException ce)
				    	{
				    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
				    	} catch (SocketException se)
						{
							SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PanelMatrix:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Y counterpart of OffsetX, with the same equality rule and a rollback record under
        /// PanelMatrix_OffsetY.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(double.MinValue, double.MaxValue)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
				    	try
				    	{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								continue;
							}


                            GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetY, this);
                            _fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
        	    	    }
				    	catch (CommunicationException ce)
				    	{
				    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
				    	} catch (SocketException se)
						{
							SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("PanelMatrix:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Reads rows and columns from the service, not from the cached fields, and opens no
        /// TransactionScope. Communication and socket errors are retried in the inner try; anything
        /// else reaches the outer catch and is logged and rethrown.
        /// </summary>
        public void GetMatrixSize(out int plRows, out int plColumns)
        {
            try
            {
                int nOut_plRows = 0;
                int nOut_plColumns = 0;
                // The out parameters get 0 up front, and the locals start at 0. If no call
                // succeeds before the retry limit, 0 and 0 are what the caller receives.
                plRows = nOut_plRows;
                plColumns = nOut_plColumns;
                int nRetryCount = 0;
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
		    	    try
		    	    {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}


                        // On success, the service fills the two locals through out parameters;
                        // they are copied to the caller only after the loop.
                        GetChannel().GetMatrixSize_Long(OID_Long, ParentId_Long, ServerObjectId, out nOut_plRows, out nOut_plColumns);
                        SessionInstance.IsServiceAlive = true;
                        break;
    	    	    }
		    	    catch (CommunicationException ce)
		    	    {
		    		    SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	    } catch (SocketException se)
					{
						SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					}
			    }
                plRows = nOut_plRows;
                plColumns = nOut_plColumns;
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.GetMatrixSize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
        }

        /// <summary>
        /// Sets both dimensions in one service call, commits, then calls
        /// OnSetMatrixSizeBusinessRuleCheck. This method itself neither writes _fieldRows or
        /// _fieldColumns nor records anything with RollbackManager.
        /// </summary>
        public void SetMatrixSize(int lRows, int lColumns)
        {
            try
            {
                // Copies are taken once before the loop, so every retry sends the same pair.
                int lRows_In = lRows;
                int lColumns_In = lColumns;
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
		    	        try
		    	        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							    continue;
						    }


                            GetChannel().SetMatrixSize_Long(OID_Long, ParentId_Long, ServerObjectId, lRows_In, lColumns_In);
                            SessionInstance.IsServiceAlive = true;
                            break;
    	    	        }
		    	        catch (CommunicationException ce)
		    	        {
		    		        SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	        } catch (SocketException se)
					    {
						    SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					    }
			        }
                    // Committed before the business-rule step. An exception from that step is
                    // still logged and rethrown by the outer catch, but the commit has already
                    // happened.
                    tran.Commit();
                }
                OnSetMatrixSizeBusinessRuleCheck(lRows, lColumns);
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.SetMatrixSize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
        }

        /// <summary>
        /// Reads both offsets from the service rather than from the cache. It returns 0 and 0 when
        /// no call succeeds before the retry limit.
        /// </summary>
        public void GetOffset(out double pdX, out double pdY)
        {
            try
            {
                double nOut_pdX = 0F;
                double nOut_pdY = 0F;
                pdX = nOut_pdX;
                pdY = nOut_pdY;
                int nRetryCount = 0;
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
		    	    try
		    	    {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}


                        GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out nOut_pdX, out nOut_pdY);
                        SessionInstance.IsServiceAlive = true;
                        break;
    	    	    }
		    	    catch (CommunicationException ce)
		    	    {
		    		    SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	    } catch (SocketException se)
					{
						SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					}
			    }
                pdX = nOut_pdX;
                pdY = nOut_pdY;
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
        }

        /// <summary>
        /// Sets both offsets in one service call, then OnSetOffsetBusinessRuleCheck writes dX and
        /// dY into the cache. Unlike the OffsetX and OffsetY setters, there is no equality
        /// short-circuit, so unchanged values still produce a call.
        /// </summary>
        public void SetOffset(double dX, double dY)
        {
            try
            {
                double dX_In = dX;
                double dY_In = dY;
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
		    	        try
		    	        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							    continue;
						    }


                            GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, dX_In, dY_In);
                            SessionInstance.IsServiceAlive = true;
                            break;
    	    	        }
		    	        catch (CommunicationException ce)
		    	        {
		    		        SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	        } catch (SocketException se)
					    {
						    SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					    }
			        }
                    tran.Commit();
                }
                // Reached only after the commit; an exception thrown earlier skips the cache
                // update.
                OnSetOffsetBusinessRuleCheck(dX, dY);
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
        }

        /// <summary>
        /// Asks the service for the offset of the panel at lrow, lcol and wraps the returned
        /// Position contract as a proxy with this matrix as parent. Null is returned when no call
        /// succeeds or the service sends no data, and no TransactionScope is opened.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Position GetMatrixPanelOffsets(Int32 lrow, Int32 lcol)
        {
            try
            {
                int lrow_In = lrow;
                int lcol_In = lcol;
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Position ret = null;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position ret_data = null;
                int nRetryCount = 0;
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
		    	    try
		    	    {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}


                        ret_data = this.GetChannel().GetMatrixPanelOffsets_Long(OID_Long, ParentId_Long, ServerObjectId, lrow_In, lcol_In);
                        SessionInstance.IsServiceAlive = true;
                        break;
    	    	    }
		    	    catch (CommunicationException ce)
		    	    {
		    		    SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	    } catch (SocketException se)
					{
						SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					}
			    }
                if (ret_data != null)
                {
                    // The flag true is passed here, as it is when Duplicate wraps its copy.
                    ret = SOP.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Position>(SessionInstance, ret_data, this, true);
                }
                return ret;
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.GetMatrixPanelOffsets(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
        }

        /// <summary>
        /// Reads the name of the panel at lrow, lcol directly from the service. The cached
        /// PanelNames dictionary is not consulted, and null comes back if no call succeeds.
        /// </summary>
        public string GetName(Int32 lrow, Int32 lcol)
        {
            try
            {
                int lrow_In = lrow;
                int lcol_In = lcol;
                string ret = null;
                int nRetryCount = 0;
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
		    	    try
		    	    {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							continue;
						}


                        ret = this.GetChannel().GetName_Long(OID_Long, ParentId_Long, ServerObjectId, lrow_In, lcol_In);
                        SessionInstance.IsServiceAlive = true;
                        break;
    	    	    }
		    	    catch (CommunicationException ce)
		    	    {
		    		    SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	    } catch (SocketException se)
					{
						SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					}
			    }
                return ret;
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.GetName(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
        }

        /// <summary>
        /// Sends OmitAllPanels_Long for this object inside a TransactionScope, commits, then calls
        /// the business-rule step. OmittedPanels is not edited locally.
        /// </summary>
        public void OmitAllPanels()
        {
            try
            {
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
		    	        try
		    	        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							    continue;
						    }


                            this.GetChannel().OmitAllPanels_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
    	    	        }
		    	        catch (CommunicationException ce)
		    	        {
		    		        SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	        } catch (SocketException se)
					    {
						    SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					    }
			        }
                    tran.Commit();
                }
                // Calls BusinessRuleReload instead of updating the cached dictionaries one entry
                // at a time.
                OnOmitAllPanelsBusinessRuleCheck();
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.OmitAllPanels(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
        }

        /// <summary>
        /// Sends a single omit flag for one row and column position in one service call, without
        /// editing OmittedPanels locally. The row, column and flag are then passed to
        /// OnOmitPanelBusinessRuleCheck, which calls BusinessRuleReload without reading them.
        /// </summary>
        public void OmitPanel(int nRow, int nColumn, bool bOmit)
        {
            try
            {
                int nRow_In = nRow;
                int nColumn_In = nColumn;
                bool bOmit_In = bOmit;
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
		    	        try
		    	        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							    continue;
						    }


                            GetChannel().OmitPanel_Long(OID_Long, ParentId_Long, ServerObjectId, nRow_In, nColumn_In, bOmit_In);
                            SessionInstance.IsServiceAlive = true;
                            break;
    	    	        }
		    	        catch (CommunicationException ce)
		    	        {
		    		        SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	        } catch (SocketException se)
					    {
						    SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					    }
			        }
                    tran.Commit();
                }
                OnOmitPanelBusinessRuleCheck(nRow, nColumn, bOmit);
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.OmitPanel(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
        }

        /// <summary>
        /// Sends PlaceAllPanels_Long for this object, commits, then calls BusinessRuleReload
        /// through OnPlaceAllPanelsBusinessRuleCheck.
        /// </summary>
        public void PlaceAllPanels()
        {
            try
            {
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
		    	        try
		    	        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							    continue;
						    }


                            GetChannel().PlaceAllPanels_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
    	    	        }
		    	        catch (CommunicationException ce)
		    	        {
		    		        SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	        } catch (SocketException se)
					    {
						    SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					    }
			        }
                    tran.Commit();
                }
                OnPlaceAllPanelsBusinessRuleCheck();
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.PlaceAllPanels(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
        }

        /// <summary>
        /// Asks the service to duplicate this matrix, reloads this object, and wraps the returned
        /// contract as a new PanelMatrix proxy with this object as parent. It then commits and
        /// returns the copy, which is null if the service sent no data or no call succeeded.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix Duplicate()
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix ret = null;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix ret_data = null;
                using (SOP.TransactionScope tran = new SOP.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
		    	        try
		    	        {
						    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						    {
							    SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							    continue;
						    }


                            ret_data = this.GetChannel().Duplicate_Long(OID_Long, ParentId_Long, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
    	    	        }
		    	        catch (CommunicationException ce)
		    	        {
		    		        SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	        } catch (SocketException se)
					    {
						    SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					    }
			        }
                    // Reload runs inside the open transaction and before the copy is wrapped, so
                    // this object's cache reflects the service state after duplication. Reload has
                    // its own retry loop and error logging.
                    Reload();
                    if (ret_data != null)
                    {
                        // The copy is wrapped only when data came back; otherwise ret stays null.
                        ret = SOP.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PanelMatrix>(SessionInstance, ret_data, this, true);
                    }
                    tran.Commit();
                }
                // Runs after the commit and returns the proxy unchanged.
                ret = OnDuplicateBusinessRuleCheck(ret);
                return ret;
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.Duplicate(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
        }

        /// <summary>
        /// Reports the association id stored in _aid to the service, with the usual retries but no
        /// TransactionScope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
        	if (Logger.IsDebugEnabled)
        	{
        		Logger.DoLog("Starting PanelMatrix.OnUpdatedAssociation()");
        	}
			
            int nRetryCount = 0;
            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
		    	try
		    	{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						SOP.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						continue;
					}


                    // The arguments are ServerObjectId, ParentId_Long, ServerObjectId again, and
                    // _aid as an int.
                    GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long,
                        ServerObjectId,
                        (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
    	    	}
		    	catch (CommunicationException ce)
		    	{
		    		SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
		    	} catch (SocketException se)
				{
					SOP.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
				}
                catch (Exception ex)
                {
                	Logger.DoLog("PanelMatrix.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

		/// <summary>
		/// Every service call resolves the IPanelMatrix channel through SessionManager for this
		/// object's session at call time, rather than caching it in a field.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPanelMatrix GetChannel()
		{
			return SOP.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPanelMatrix>("IPanelMatrix", SessionInstance);
		}

        /// <summary>
        /// Explicit IProxy member exposing the same channel object that every call in this class
        /// uses.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
        }

        /// <summary>
        /// Dispatches a create notification by its association id. A Panel association creates the
        /// Panel proxy, the three dictionary associations go to their proxies, and other ids go to
        /// OnCustomProcessCreateNotification; the barcode fiducial association has no case here.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanel:
                    // An existing Panel with a nonzero OID is kept, so a repeated notification
                    // does not replace it.
                    if (_fieldPanel == null || _fieldPanel.OID_Long == 0)
                    {
                        _fieldPanel = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Panel>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelInkSpotReferences:
                    // These forwards assume the dictionary proxies exist; LoadData and the two
                    // sub-object constructors create them.
                    _fieldPanelInkSpotReferences.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spOmittedPanels:
                    _fieldOmittedPanels.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PanelMatrix_m_spPanelNames:
                    _fieldPanelNames.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Returns true as soon as one owner handles the deleted OID. The Panel is checked first,
        /// then the ink spot, omitted-panel and panel-name proxies, then the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldPanel != null && _fieldPanel.OID_Long == nDeleteSubObjectOid)
            {
                // The Panel is removed from the named server parent's sub-objects when such a
                // parent exists; the cached reference is cleared either way.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldPanel);
                }

                _fieldPanel = null;
                return true;
            }
            if (_fieldPanelInkSpotReferences.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldOmittedPanels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldPanelNames.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet of an update notification in order. Known property ids update cached
        /// fields through SetVersionAndUpdate with the packet's version; the rest go to
        /// OnCustomProcessUpdateNotification. Name and RowsWithNameUpdate have no case here.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nVersion = updatePacket.Version;
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)updatePacket.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Panel:
                        // NewValue is cast to the field's type. A value of another type throws,
                        // and the remaining packets are not applied.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Panel, nVersion, ref _fieldPanel, (Panel)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Rows:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Rows, nVersion, ref _fieldRows, (int)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Columns:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Columns, nVersion, ref _fieldColumns, (int)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosX:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosX, nVersion, ref _fieldOriginalPanelPosX, (int)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosY:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosY, nVersion, ref _fieldOriginalPanelPosY, (int)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_DuplicateId:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_DuplicateId, nVersion, ref _fieldDuplicateId, (int)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetX:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetX, nVersion, ref _fieldOffsetX, (double)updatePacket.NewValue);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetY:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetY, nVersion, ref _fieldOffsetY, (double)updatePacket.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        /// <summary>
        /// The obsolete int overloads in this class only widen the id to long and delegate.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override BP.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The finally block logs the
        /// outcome on every call, and reports "did not find" when the search threw.
        /// </summary>
        public override BP.Interfaces.IObject FindObject(long nOid)
        {
        	if (Logger.IsDebugEnabled)
        	{
        		Logger.DoLog("Starting PanelMatrix[{1}]:FindObject({0})", nOid, OID_Long);
        	}
			
            BP.Interfaces.IObject lValue = null;
            try
            {
                lValue = InternalFindObject(nOid);
                return lValue;
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
			finally
			{
				if (lValue != null)
				{
        			Logger.DoLog("PanelMatrix[{2}].FindObject({0}) found object type: {1}", nOid, lValue.GetType().Name, OID_Long);
				}
				else
				{
        			Logger.DoLog("PanelMatrix[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override BP.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        } 

        /// <summary>
        /// Deep-search wrapper with the same logging pattern as FindObject.
        /// </summary>
        public override BP.Interfaces.IObject FindObjectDeep(long nOid)
        {
        	if (Logger.IsDebugEnabled)
        	{
        		Logger.DoLog("Starting PanelMatrix[{1}]:FindObjectDeep({0})", nOid, OID_Long);
        	}
			
            BP.Interfaces.IObject lValue = null;
            try
            {
                lValue = InternalFindObjectDeep(nOid);
                return lValue;
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
			finally
			{
				if (lValue != null)
				{
        			Logger.DoLog("PanelMatrix[{2}].FindObjectDeep({0}) found object type: {1}", nOid, lValue.GetType().Name, OID_Long);
				}
				else
				{
        			Logger.DoLog("PanelMatrix[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
        }

        /// <summary>
        /// Collects child server objects into dictServerObjects, starting from nHierarchyLevel.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The argument check comes before the try, so the finally block below can read
            // dictServerObjects.Count safely.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
        	if (Logger.IsDebugEnabled)
        	{
        		Logger.DoLog("Starting PanelMatrix[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
        	}
			
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
			finally
			{
				// The count is logged even when InternalGetChildServerObjects threw.
				Logger.DoLog("PanelMatrix[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
        }

        /// <summary>
        /// Appends this object and its eligible children to childObjects; a null list is rejected
        /// before any work is done.
        /// </summary>
        public override void GetChildSubObjects(List<BP.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override BP.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }  

        /// <summary>
        /// Server-object search wrapper. Unlike FindObject, the search it delegates to does not
        /// compare this object's own ids.
        /// </summary>
        public override BP.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
        	if (Logger.IsDebugEnabled)
        	{
        		Logger.DoLog("Starting PanelMatrix[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
        	}
			
            BP.Interfaces.IObject lValue = null;
            try
            {
                lValue = InternalFindServerObject(nServerObjectId);
                return lValue;
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
			finally
			{
				if (lValue != null)
				{
        			Logger.DoLog("PanelMatrix[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, lValue.GetType().Name, OID_Long);
				}
				else
				{
        			Logger.DoLog("PanelMatrix[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        } 

        /// <summary>
        /// Reports whether nOid is this object or anything reachable below it. The finally block
        /// logs the result, which is false when the search threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
        	if (Logger.IsDebugEnabled)
        	{
        		Logger.DoLog("Starting PanelMatrix[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
        	}
			
            bool lValue = false;
            try
            {
                lValue = InternalIsReferencedInHierarchy(nOid);
                return lValue;
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
            }
			finally
			{
				Logger.DoLog("PanelMatrix[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, lValue, OID_Long);
			}
        }

        /// <summary>
        /// Restores one property from the first entry of an undo operation. The stored value is
        /// cast to the field's type and written back without a service call; ids not handled here
        /// go to OnCustomUndo.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			var undoProperty = operation[0];
			var nPropertyId = undoProperty.Id;
			var oOriginalValue = undoProperty.Value;
			switch (nPropertyId)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Rows :
					// The log line is written before the swap, so it shows both the current value
					// and the value being restored.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldRows + "] Orig Value = [" + oOriginalValue + "].", "Undo");
					// The stored object must unbox as int; any other type throws
					// InvalidCastException and the field keeps its value.
					var oPanelMatrix_Rows = (int)oOriginalValue;
					oOriginalValue = _fieldRows;
					_fieldRows = oPanelMatrix_Rows;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_Columns :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldColumns + "] Orig Value = [" + oOriginalValue + "].", "Undo");
					var oPanelMatrix_Columns = (int)oOriginalValue;
					oOriginalValue = _fieldColumns;
					_fieldColumns = oPanelMatrix_Columns;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosX :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOriginalPanelPosX + "] Orig Value = [" + oOriginalValue + "].", "Undo");
					var oPanelMatrix_OriginalPanelPosX = (int)oOriginalValue;
					oOriginalValue = _fieldOriginalPanelPosX;
					_fieldOriginalPanelPosX = oPanelMatrix_OriginalPanelPosX;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OriginalPanelPosY :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOriginalPanelPosY + "] Orig Value = [" + oOriginalValue + "].", "Undo");
					var oPanelMatrix_OriginalPanelPosY = (int)oOriginalValue;
					oOriginalValue = _fieldOriginalPanelPosY;
					_fieldOriginalPanelPosY = oPanelMatrix_OriginalPanelPosY;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_DuplicateId :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldDuplicateId + "] Orig Value = [" + oOriginalValue + "].", "Undo");
					var oPanelMatrix_DuplicateId = (int)oOriginalValue;
					oOriginalValue = _fieldDuplicateId;
					_fieldDuplicateId = oPanelMatrix_DuplicateId;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetX :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + oOriginalValue + "].", "Undo");
					// The offsets unbox as double, so a stored value of another numeric type would
					// throw here.
					var oPanelMatrix_OffsetX = (double)oOriginalValue;
					oOriginalValue = _fieldOffsetX;
					_fieldOffsetX = oPanelMatrix_OffsetX;
					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PanelMatrix_OffsetY :
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + oOriginalValue + "].", "Undo");
					var oPanelMatrix_OffsetY = (double)oOriginalValue;
					oOriginalValue = _fieldOffsetY;
					_fieldOffsetY = oPanelMatrix_OffsetY;
					break;
                default:
                    // Custom ids go to OnCustomUndo together with the stored value.
                    oOriginalValue = OnCustomUndo(nPropertyId, oOriginalValue);
                    break;
            }
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override BP.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Depth-first search by OID. It checks this object, then the Panel and its subtree, then
        /// each dictionary proxy and its contents, then OnInternalFindObject; the first match wins.
        /// </summary>
        public override BP.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                BP.Interfaces.IObject lReturn = null;
                if (_fieldPanel != null)
                {
                    if (_fieldPanel.OID_Long == nOid)
                    {
                        return _fieldPanel;
                    }
                    // Each child is searched with its own InternalFindObject through the
                    // InternalIObject cast, so the search descends into nested objects.
                    lReturn = ((BP.Interfaces.InternalIObject)_fieldPanel).InternalFindObject(nOid);
                    if (lReturn != null)
                    {
                        return lReturn;
                    }
                }
                if (_fieldPanelInkSpotReferences != null)
                {
                    if (_fieldPanelInkSpotReferences.OID_Long == nOid)
                    {
                        return _fieldPanelInkSpotReferences;
                    }
                    lReturn = ((BP.Interfaces.InternalIObject)_fieldPanelInkSpotReferences).InternalFindObject(nOid);
                    if (lReturn != null)
                    {
                        return lReturn;
                    }
                }
                if (_fieldOmittedPanels != null)
                {
                    if (_fieldOmittedPanels.OID_Long == nOid)
                    {
                        return _fieldOmittedPanels;
                    }
                    lReturn = ((BP.Interfaces.InternalIObject)_fieldOmittedPanels).InternalFindObject(nOid);
                    if (lReturn != null)
                    {
                        return lReturn;
                    }
                }
                if (_fieldPanelNames != null)
                {
                    if (_fieldPanelNames.OID_Long == nOid)
                    {
                        return _fieldPanelNames;
                    }
                    lReturn = ((BP.Interfaces.InternalIObject)_fieldPanelNames).InternalFindObject(nOid);
                    if (lReturn != null)
                    {
                        return lReturn;
                    }
                }
                lReturn = OnInternalFindObject(nOid);
                return lReturn;
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override BP.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but recursing through InternalFindObjectDeep on each
        /// child.
        /// </summary>
        public override BP.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                BP.Interfaces.IObject lReturn = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldPanel != null)
                {
                    if (_fieldPanel.OID_Long == nOid)
                    {
                        return _fieldPanel;
                    }
                    lReturn = ((BP.Interfaces.InternalIObject)_fieldPanel).InternalFindObjectDeep(nOid);
                    if (lReturn != null)
                    {
                        return lReturn;
                    }
                }
                if (_fieldPanelInkSpotReferences != null)
                {
                    if (_fieldPanelInkSpotReferences.OID_Long == nOid)
                    {
                        return _fieldPanelInkSpotReferences;
                    }
                    lReturn = ((BP.Interfaces.InternalIObject)_fieldPanelInkSpotReferences).InternalFindObjectDeep(nOid);
                    if (lReturn != null)
                    {
                        return lReturn;
                    }
                }
                if (_fieldOmittedPanels != null)
                {
                    if (_fieldOmittedPanels.OID_Long == nOid)
                    {
                        return _fieldOmittedPanels;
                    }
                    lReturn = ((BP.Interfaces.InternalIObject)_fieldOmittedPanels).InternalFindObjectDeep(nOid);
                    if (lReturn != null)
                    {
                        return lReturn;
                    }
                }
                if (_fieldPanelNames != null)
                {
                    if (_fieldPanelNames.OID_Long == nOid)
                    {
                        return _fieldPanelNames;
                    }
                    lReturn = ((BP.Interfaces.InternalIObject)_fieldPanelNames).InternalFindObjectDeep(nOid);
                    if (lReturn != null)
                    {
                        return lReturn;
                    }
                }
                lReturn = OnInternalFindObjectDeep(nOid);
                return lReturn;
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override BP.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches only the children for a server object id; this object's ids are not compared. A
        /// match comes from the Panel, a dictionary proxy or OnInternalFindServerObject.
        /// </summary>
        public override BP.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                BP.Interfaces.IObject lReturn = null;
                if (_fieldPanel != null)
                {
                    lReturn = ((BP.Interfaces.InternalIObject)_fieldPanel).InternalFindServerObject(nServerObjectId);
                    if (lReturn != null)
                    {
                        return lReturn;
                    }
                }
                if (_fieldPanelInkSpotReferences != null)
                {
                    lReturn = ((BP.Interfaces.InternalIObject)_fieldPanelInkSpotReferences).InternalFindServerObject(nServerObjectId);
                    if (lReturn != null)
                    {
                        return lReturn;
                    }
                }
                if (_fieldOmittedPanels != null)
                {
                    lReturn = ((BP.Interfaces.InternalIObject)_fieldOmittedPanels).InternalFindServerObject(nServerObjectId);
                    if (lReturn != null)
                    {
                        return lReturn;
                    }
                }
                if (_fieldPanelNames != null)
                {
                    lReturn = ((BP.Interfaces.InternalIObject)_fieldPanelNames).InternalFindServerObject(nServerObjectId);
                    if (lReturn != null)
                    {
                        return lReturn;
                    }
                }
                lReturn = OnInternalFindServerObject(nServerObjectId);
                return lReturn;
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the children one level deeper than the caller's level. Example: called with 2,
        /// the Panel and the dictionary proxies receive 3. Resource children are skipped, so their
        /// subtrees are not collected.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<BP.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // nHierarchyLevel is a value parameter, so the increment does not change the
                // caller's variable.
                nHierarchyLevel++;
                if (_fieldPanel != null && !_fieldPanel.IsResourceObject)
                {
                    ((BP.Interfaces.InternalIObject)_fieldPanel).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldPanelInkSpotReferences != null && !_fieldPanelInkSpotReferences.IsResourceObject)
                {
                    ((BP.Interfaces.InternalIObject)_fieldPanelInkSpotReferences).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldOmittedPanels != null && !_fieldOmittedPanels.IsResourceObject)
                {
                    ((BP.Interfaces.InternalIObject)_fieldOmittedPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldPanelNames != null && !_fieldPanelNames.IsResourceObject)
                {
                    ((BP.Interfaces.InternalIObject)_fieldPanelNames).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook also receives the incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then recurses into children that are neither resource nor named
        /// objects, so named objects and their subtrees are left out.
        /// </summary>
        public override void InternalGetChildSubObjects(List<BP.Interfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                if (_fieldPanel != null && !_fieldPanel.IsResourceObject && !_fieldPanel.IsNamedObject)
                {
                    ((BP.Interfaces.InternalIObject)_fieldPanel).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldPanelInkSpotReferences != null && !_fieldPanelInkSpotReferences.IsResourceObject && !_fieldPanelInkSpotReferences.IsNamedObject)
                {
                    ((BP.Interfaces.InternalIObject)_fieldPanelInkSpotReferences).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldOmittedPanels != null && !_fieldOmittedPanels.IsResourceObject && !_fieldOmittedPanels.IsNamedObject)
                {
                    ((BP.Interfaces.InternalIObject)_fieldOmittedPanels).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldPanelNames != null && !_fieldPanelNames.IsResourceObject && !_fieldPanelNames.IsNamedObject)
                {
                    ((BP.Interfaces.InternalIObject)_fieldPanelNames).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// True if nOid is this object, the Panel, a dictionary proxy or anything below them,
        /// checked in that order. Otherwise OnInternalIsReferencedInHierarchy decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldPanel != null)
                {
                    if (_fieldPanel.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((BP.Interfaces.InternalIObject)_fieldPanel).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldPanelInkSpotReferences != null)
                {
                    if (_fieldPanelInkSpotReferences.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((BP.Interfaces.InternalIObject)_fieldPanelInkSpotReferences).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldOmittedPanels != null)
                {
                    if (_fieldOmittedPanels.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((BP.Interfaces.InternalIObject)_fieldOmittedPanels).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldPanelNames != null)
                {
                    if (_fieldPanelNames.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((BP.Interfaces.InternalIObject)_fieldPanelNames).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
            	Logger.DoLog("PanelMatrix.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

#pragma warning restore 1591
