using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.ServiceModel;
using System.Net.Sockets;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

// This class is used to allocate Panel matrices within a Panel or Panelized PCB.

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This class is used to allocate Panel matrices within a Panel or Panelized PCB.
    /// </summary>
	[Serializable]
	public sealed class PanelMatrix : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{

		#region Field Declarations

        /// <summary>
        /// These defaults match the DefaultValue attributes on the properties: one row, one column,
        /// original panel at (1,1), duplicate id 0, zero offsets. LoadData overwrites all of them
        /// with the server's values.
        /// </summary>
        DictionaryProxy<KeyValuePair<int, int>, string> _fieldPanelBarcodeFiducialReferences = null;
        Panel _fieldPanel = null;
        DictionaryProxy<KeyValuePair<int, int>, string> _fieldPanelInkSpotReferences = null;
        DictionaryProxy<KeyValuePair<int, int>, bool> _fieldOmittedPanels = null;
        DictionaryProxy<KeyValuePair<int, int>, string> _fieldPanelNames = null;
        int _fieldRows = 1;
        int _fieldColumns = 1;
        int _fieldOriginalPanelPosX = 1;
        int _fieldOriginalPanelPosY = 1;
        int _fieldDuplicateId = 0;
        double _fieldOffsetX = 0d;
        double _fieldOffsetY = 0d;

		#endregion Field Declarations
        #region Constructors

        /// <summary>
        /// Creates a new instance of <see cref="PanelMatrix"/> with the specified initial data.
        /// </summary>
        /// <param name="nRows">Number of rows (m) in this matrix. Rows represent Panels with respect to the y-Axis.</param>
        /// <param name="nColumns">Number of columns (n) in this matrix. Columns represent Panels/Receptacles with respect to the x-Axis.</param>
        /// <param name="nOriginalPanelPosX">X coordinate of the original panel from which matrix is created.  Default: 1</param>
        /// <param name="nOriginalPanelPosY">Y coordinate of the original panel from which matrix is created.  Default: 1</param>
        /// <param name="nDuplicateId">Duplicate ID</param>
        /// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.</param>
        /// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PanelMatrix(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PanelMatrix(int? nRows, int? nColumns, int? nOriginalPanelPosX, int? nOriginalPanelPosY, int? nDuplicateId, double? dOffsetX, double? dOffsetY)
		{
			// The creation call runs inside a transaction scope. Commit is reached even when all
			// retries are used up without creating anything.
			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PanelMatrix(nRows,nColumns,nOriginalPanelPosX,nOriginalPanelPosY,nDuplicateId,dOffsetX,dOffsetY)");
			}
            using (var scope = new TransactionScope(SessionInstance))
            {
                int lRetry = 0;
                lock (LockObject)
                {
                    // Each retry helper advances lRetry by reference. The loop ends either on a
                    // successful create (break) or when MaxNumberOfRetryAttempts is reached.
                    while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is marked dead and the session is not
                            // initializing, no creation call is made. The pass only checks
                            // liveness and then loops.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                            }
                            else
                            {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix();
                                // A null argument leaves the data object's own default for that
                                // field untouched.
                                if (nRows != null) dataObject.Rows = (int)nRows;
                                if (nColumns != null) dataObject.Columns = (int)nColumns;
                                if (nOriginalPanelPosX != null) dataObject.OriginalPanelPosX = (int)nOriginalPanelPosX;
                                if (nOriginalPanelPosY != null) dataObject.OriginalPanelPosY = (int)nOriginalPanelPosY;
                                if (nDuplicateId != null) dataObject.DuplicateId = (int)nDuplicateId;
                                if (dOffsetX != null) dataObject.OffsetX = (double)dOffsetX;
                                if (dOffsetY != null) dataObject.OffsetY = (double)dOffsetY;
                                LoadData(GetChannel().CreateWithInitialData(dataObject));
                                // A successful round trip marks the service alive again for every
                                // later call on this session.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                        catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                        catch (Exception ex) { Logger.DoLog("PanelMatrix(int? nRows,int? nColumns,int? nOriginalPanelPosX,int? nOriginalPanelPosY,int? nDuplicateId,double? dOffsetX,double? dOffsetY): Got exception!", Logger.LogLevel.Error, ex); throw; }
                    }
                }
                scope.Commit();
            }
		}


        /// <summary>
        /// Creates a new instance of <see cref="PanelMatrix"/> with the specified initial data.
        /// </summary>
        /// <param name="nRows">Number of rows (m) in this matrix. Rows represent Panels with respect to the y-Axis.</param>
        /// <param name="nColumns">Number of columns (n) in this matrix. Columns represent Panels/Receptacles with respect to the x-Axis.</param>
        /// <param name="nOriginalPanelPosX">X coordinate of the original panel from which matrix is created.  Default: 1</param>
        /// <param name="nOriginalPanelPosY">Y coordinate of the original panel from which matrix is created.  Default: 1</param>
        /// <param name="nDuplicateId">Duplicate ID</param>
        /// <param name="dOffsetX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.</param>
        /// <param name="dOffsetY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.</param>
        /// <param name="session">The instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> being used for the connection to the SiplacePRO Framework.</param>
        public PanelMatrix(int? nRows, int? nColumns, int? nOriginalPanelPosX, int? nOriginalPanelPosY, int? nDuplicateId, double? dOffsetX, double? dOffsetY, Session session)
            : base(session)
		{
			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PanelMatrix(nRows,nColumns,nOriginalPanelPosX,nOriginalPanelPosY,nDuplicateId,dOffsetX,dOffsetY)");
			}
            using (var scope = new TransactionScope(SessionInstance))
            {
                int lRetry = 0;
                lock (LockObject)
                {
                    while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                            }
                            else
                            {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix dataObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix();
                                if (nRows != null) dataObject.Rows = (int)nRows;
                                if (nColumns != null) dataObject.Columns = (int)nColumns;
                                if (nOriginalPanelPosX != null) dataObject.OriginalPanelPosX = (int)nOriginalPanelPosX;
                                if (nOriginalPanelPosY != null) dataObject.OriginalPanelPosY = (int)nOriginalPanelPosY;
                                if (nDuplicateId != null) dataObject.DuplicateId = (int)nDuplicateId;
                                if (dOffsetX != null) dataObject.OffsetX = (double)dOffsetX;
                                if (dOffsetY != null) dataObject.OffsetY = (double)dOffsetY;
                                LoadData(GetChannel().CreateWithInitialData(dataObject));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                        catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                        catch (Exception ex) { Logger.DoLog("PanelMatrix(int? nRows,int? nColumns,int? nOriginalPanelPosX,int? nOriginalPanelPosY,int? nDuplicateId,double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); throw; }
                    }
                }
                scope.Commit();
            }
		}

		#endregion Constructors

        #region OnBusinessRuleChecks

        /// <summary>
        /// Custom Business Rule Check in this partial class for the 'SetMatrixSize' method.
        /// </summary>
        /// <param name="lRows">Number of rows (m) in this matrix. Rows represent Panels with respect to the y-Axis.</param>
        /// <param name="lColumns">Number of columns (n) in this matrix. Columns represent Panels/Receptacles with respect to the x-Axis.</param>
        private void OnSetMatrixSizeBusinessRuleCheck(Int32 lRows, Int32 lColumns)
        {
            // The matrix size change can affect rows, columns and the collections, so the whole
            // object is reloaded from the server.
            BusinessRuleReload();
        }

        /// <summary>
        /// Custom Business Rule Check in this partial class for the 'SetOffset' method.
        /// </summary>
        /// <param name="dX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.</param>
        /// <param name="dY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.</param>
        private void OnSetOffsetBusinessRuleCheck(Double dX, Double dY)
        {
            // SetOffset goes through the server method and not through the property setters, so
            // the local offsets are written here directly. No RollbackManager entry exists for
            // them, so a rollback has to reload this object instead.
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Custom Business Rule Check in this partial class for the 'OmitAllPanels' method.
        /// </summary>
        private void OnOmitAllPanelsBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Custom Business Rule Check in this partial class for the 'Duplicate' method.
        /// </summary>
        /// <param name="ret">Result Object of Method</param>
        /// <returns>Pass through Result Object of Method</returns>
        private PanelMatrix OnDuplicateBusinessRuleCheck(PanelMatrix ret)
        {
            return ret;
        }

        /// <summary>
        /// Custom Business Rule Check in this partial class for the 'NameSetter'.
        /// </summary>
        private void OnBusinessRuleCheckSetName()
        {
            // Only a grandparent that is a Panel or a BoardSide is reloaded. Any other type is
            // left alone.
            if (Parent?.Parent != null)
            {
                Panel parentAsPanel = Parent.Parent as Panel;
                BoardSide parentAsBoardSide = Parent.Parent as BoardSide;

                if (parentAsPanel != null)
                {
                    parentAsPanel.Reload();
                    SessionInstance.RequiresReloadOnRollback(parentAsPanel);
                }
                else if (parentAsBoardSide != null)
                {
                    parentAsBoardSide.Reload();
                    SessionInstance.RequiresReloadOnRollback(parentAsBoardSide);
                }
            }
        }

        #endregion OnBusinessRuleChecks

        #region LoadData

        protected override void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix dataObject = dataObjectBase as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix;
            if (dataObject != null)
            {
                // PanelBarcodeFiducialReferences (DictionaryProxy).
                // Depending on which constructor was called, initial data may not present.
                if (_fieldPanelBarcodeFiducialReferences == null)
                {
                    List<bool> arbTwoKeys = new List<bool>{false, false};
                    _fieldPanelBarcodeFiducialReferences = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, AssociationId.PanelMatrix_m_spPanelBarcodeFiducialReferences, false, arbTwoKeys);
                    _fieldPanelBarcodeFiducialReferences.DictionaryAdding += OnPanelBarcodeFiducialReferencesAdding;
                    _fieldPanelBarcodeFiducialReferences.DictionaryRemoving += OnPanelBarcodeFiducialReferencesRemoving;
                    _fieldPanelBarcodeFiducialReferences.DictionaryClearing += OnPanelBarcodeFiducialReferencesClearing;
                    if (dataObject.PanelBarcodeFiducialReferences_CR_Long != null)
                    {
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> record in dataObject.PanelBarcodeFiducialReferences_CR_Long)
                        {
                            // The record's inner key is the server record id and its inner value
                            // is the entry value. AddInternal takes them as value first, record id
                            // second.
                            _fieldPanelBarcodeFiducialReferences.AddInternal(new KeyValuePair<int, int>(record.Key.Key, record.Key.Value), record.Value.Value, record.Value.Key);
                        }
                    }
                }
                else if (dataObject.PanelBarcodeFiducialReferences_CR_Long != null)
                {
                    // The removals are computed before adding, so the removal pass below only
                    // deletes keys that the server no longer reports.
                    List<KeyValuePair<int, int>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, KeyValuePair<int, int>, string, KeyValuePair<int, int>>(ref _fieldPanelBarcodeFiducialReferences, dataObject.PanelBarcodeFiducialReferences_CR_Long);
                    foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> record in dataObject.PanelBarcodeFiducialReferences_CR_Long)
                    {
                        KeyValuePair<int, int> key = new KeyValuePair<int, int>(record.Key.Key, record.Key.Value);
                        // The key and record id are compared. A key whose record id differs is
                        // removed and added again with the server's value and record id.
                        if (!_fieldPanelBarcodeFiducialReferences.ContainsCollectionRecord(key, record.Value.Key))
                        {
                            if (_fieldPanelBarcodeFiducialReferences.ContainsKey(key))
                            {
                                _fieldPanelBarcodeFiducialReferences.RemoveInternal(key);
                                itemsToBeRemoved.Remove(key);
                            }
                            _fieldPanelBarcodeFiducialReferences.AddInternal(key, record.Value.Value, record.Value.Key);
                        }
                    }
                    foreach (KeyValuePair<int, int> key in itemsToBeRemoved)
                    {
                        _fieldPanelBarcodeFiducialReferences.RemoveInternal(key);
                    }
                }
                else
                {
                    // When the server sends no records, the local collection is emptied.
                    _fieldPanelBarcodeFiducialReferences.ClearInternal();
                }
            }
        }



        #endregion LoadData

        #region DictionaryWrapper

        private long OnPanelBarcodeFiducialReferencesAdding(object sender, DictionaryChangeArgs args)
        {
            long ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                // The dictionary key is the pair (Key, Value). Both ints are sent as two separate
                // arguments.
                KeyValuePair<int, int> arbTwoKeys = (KeyValuePair<int, int>)args.Key;
                lock (LockObject)
                {
                    // Adding returns the server's record id for the new entry. Removing and
                    // clearing always return -1.
                    ret = GetChannel().PanelBarcodeFiducialReferencesAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, arbTwoKeys.Key, arbTwoKeys.Value, (string)args.Value);
                }
                scope.Commit();
            }
            return ret;
        }

        private long OnPanelBarcodeFiducialReferencesRemoving(object sender, DictionaryChangeArgs args)
        {
            using (var scope = new TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> arbTwoKeys = (KeyValuePair<int, int>)args.Key;
                lock (LockObject)
                {
                    GetChannel().PanelBarcodeFiducialReferencesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, arbTwoKeys.Key, arbTwoKeys.Value);
                }
                scope.Commit();
            }
            return -1;
        }

        private long OnPanelBarcodeFiducialReferencesClearing(object sender, DictionaryChangeArgs args)
        {
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().PanelBarcodeFiducialReferencesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                scope.Commit();
            }
            return -1;
        }


        #endregion DictionaryWrapper 

        #region Other Event Handlers

        /// <summary>
        /// Custom Business Rule Check in this class for the 'OmitPanel' method.
        /// </summary>
        /// <param name="nRow">Used to determine position of panel to be omitted</param>
        /// <param name="nColumn">Used to determine position of panel to be omitted</param>
        /// <param name="bOmit">"True/False"</param>
        private void OnOmitPanelBusinessRuleCheck(int nRow, int nColumn, bool bOmit)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Custom Business Rule Check in this partial class for the 'PlaceAllPanels' method.
        /// </summary>
        private void OnPlaceAllPanelsBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        #endregion Event Handlers

        #region IDeserializationCallback Members

		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
            // A deserialized instance is bound to the session that is currently initializing for
            // deserialization. Only resource objects are re-added to the static cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, after the session is set.
			SetParentsAfterDeserialization();
		}

        #endregion IDeserializationCallback Members

		#region Constructors

        /// <summary>
        /// Creates a new instance of <see cref="PanelMatrix"/>.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PanelMatrix(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PanelMatrix()
		{
			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PanelMatrix()");
			}
            // Unlike the initial-data constructors, the plain constructors create the object
            // without a transaction scope.
            int lRetry = 0;
            lock (LockObject)
            {
                while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                        }
                        else
                        {
                            // Create returns the server's initial data, and LoadData builds the
                            // local fields and collections from it.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                    catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("PanelMatrix(): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
            }
		}


        /// <summary>
        /// Creates a new instance of <see cref="PanelMatrix"/>.
        /// </summary>
        /// <param name="session">The instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> being used for the connection to the SiplacePRO Framework.</param>
        public PanelMatrix(Session session)
            : base(session)
		{
			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PanelMatrix()");
			}
            int lRetry = 0;
            lock (LockObject)
            {
                while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                        }
                        else
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                    catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("PanelMatrix(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
            }
		}

		#endregion Constructors

		#region Internal Constructors

		/// <summary>
		/// This constructor is private.
		/// It is called by other constructors and by some methods so an instance of this class can be created by a parent class.
		/// </summary>
        /// <param name="data">An instance of the data object associated with this proxy sub-object.</param>
        /// <param name="parent">The parent object for this instance.</param>
        /// <param name="session">The instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> being used for the connection to the SiplacePRO Framework.</param>
        internal PanelMatrix(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data, IObject parent, Session session)
            : base(session)
		{
			// The parent is set before LoadData, so collections created during loading are owned
			// by the right parent.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This constructor is private.
		/// It is called by other constructors and by some methods so an instance of this class can be created by a parent class.
		/// </summary>
        /// <param name="data">An instance of the data object associated with this proxy sub-object.</param>
        /// <param name="parent">The parent object for this instance.</param>
        /// <param name="aid">The association ID of this sub-object.</param>
        /// <param name="session">The instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> being used for the connection to the SiplacePRO Framework.</param>
        internal PanelMatrix(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data, IObject parent, AssociationId aid, Session session)
            : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);

			// The association id is stored after LoadData and before the object is added to the
			// parent's sub-object cache.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// This constructor is private.
        /// It is called by some methods so an instance of this class can be created by the <see cref="Collections.AbstractCollectionPoint&lt;TKEY, TVALUE&gt;"/> class.
        /// </summary>
        /// <param name="parent">The parent object for this instance that is being created.</param>
        /// <param name="notificationCreate">The <see cref="NotificationCreateSubObject"/> used to create this instance of the sub-object.</param>
        /// <param name="session">The instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> being used for the connection to the SiplacePRO Framework.</param>
        internal PanelMatrix(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
		{
			SetParent(parent, false, true);

            UpdateObjectType(ObjectType.PanelMatrix);
            // The update notification is applied before the collections are created. Only the
            // scalar fields and the Panel can be filled from it at this point.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            List<bool> arbTwoKeys = new List<bool>();
            arbTwoKeys.Add(false);
            arbTwoKeys.Add(false);
            _fieldPanelInkSpotReferences = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, AssociationId.PanelMatrix_m_spPanelInkSpotReferences, false, arbTwoKeys);
            _fieldPanelInkSpotReferences.DictionaryAdding += OnPanelInkSpotReferencesAdding;
            _fieldPanelInkSpotReferences.DictionaryRemoving += OnPanelInkSpotReferencesRemoving;
            _fieldPanelInkSpotReferences.DictionaryClearing += OnPanelInkSpotReferencesClearing;
            List<bool> arbTwoKeys2 = new List<bool>();
            arbTwoKeys2.Add(false);
            arbTwoKeys2.Add(false);
            _fieldOmittedPanels = new DictionaryProxy<KeyValuePair<int, int>, bool>(SessionInstance, this, AssociationId.PanelMatrix_m_spOmittedPanels, false, arbTwoKeys2);
            _fieldOmittedPanels.DictionaryAdding += OnOmittedPanelsAdding;
            _fieldOmittedPanels.DictionaryRemoving += OnOmittedPanelsRemoving;
            _fieldOmittedPanels.DictionaryClearing += OnOmittedPanelsClearing;
            List<bool> arbTwoKeys3 = new List<bool>();
            arbTwoKeys3.Add(false);
            arbTwoKeys3.Add(false);
            _fieldPanelNames = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, AssociationId.PanelMatrix_m_spPanelNames, false, arbTwoKeys3);
            _fieldPanelNames.DictionaryAdding += OnPanelNamesAdding;
            _fieldPanelNames.DictionaryRemoving += OnPanelNamesRemoving;
            _fieldPanelNames.DictionaryClearing += OnPanelNamesClearing;

            // This instance is marked loaded without any data round trip. It is built only from
            // the notification.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This constructor is private.
		/// It is called by some methods so an instance of this class can be created by the <see cref="CollectionPointLongLongClass"/> class.
		/// </summary>
        /// <param name="parent">The parent object for this instance that is being created.</param>
        /// <param name="aid">The association ID of this sub-object.</param>
        /// <param name="session">The instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/> being used for the connection to the SiplacePRO Framework.</param>
        internal PanelMatrix(IObject parent, AssociationId aid, Session session)
            : base(session)
		{
			SetParent(parent, false, true);

            UpdateObjectType(ObjectType.PanelMatrix);
            List<bool> arbTwoKeys = new List<bool>();
            arbTwoKeys.Add(false);
            arbTwoKeys.Add(false);
            _fieldPanelInkSpotReferences = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, AssociationId.PanelMatrix_m_spPanelInkSpotReferences, false, arbTwoKeys);
            _fieldPanelInkSpotReferences.DictionaryAdding += OnPanelInkSpotReferencesAdding;
            _fieldPanelInkSpotReferences.DictionaryRemoving += OnPanelInkSpotReferencesRemoving;
            _fieldPanelInkSpotReferences.DictionaryClearing += OnPanelInkSpotReferencesClearing;
            List<bool> arbTwoKeys2 = new List<bool>();
            arbTwoKeys2.Add(false);
            arbTwoKeys2.Add(false);
            _fieldOmittedPanels = new DictionaryProxy<KeyValuePair<int, int>, bool>(SessionInstance, this, AssociationId.PanelMatrix_m_spOmittedPanels, false, arbTwoKeys2);
            _fieldOmittedPanels.DictionaryAdding += OnOmittedPanelsAdding;
            _fieldOmittedPanels.DictionaryRemoving += OnOmittedPanelsRemoving;
            _fieldOmittedPanels.DictionaryClearing += OnOmittedPanelsClearing;
            List<bool> arbTwoKeys3 = new List<bool>();
            arbTwoKeys3.Add(false);
            arbTwoKeys3.Add(false);
            _fieldPanelNames = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, AssociationId.PanelMatrix_m_spPanelNames, false, arbTwoKeys3);
            _fieldPanelNames.DictionaryAdding += OnPanelNamesAdding;
            _fieldPanelNames.DictionaryRemoving += OnPanelNamesRemoving;
            _fieldPanelNames.DictionaryClearing += OnPanelNamesClearing;

			_aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}

		#endregion Internal Constructors

		#region Internal Methods

		/// <summary>
		/// Load the data from the given data object.
		/// </summary>
        /// <param name="data">A data object containing field values used to populate this proxy.</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix tempData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix;
            if (tempData != null)
            {
                LoadData(tempData);
            }
		}

		#endregion Internal Methods

		#region LoadData

		/// <summary>
		/// This method is used to load a newly created instance of the class with data from the server framework.
		/// </summary>
        /// <param name="data">A data object containing field values used to populate this proxy.</param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never reloaded. Its data,
				// collections and cache entries stay as first loaded.
				if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading PanelMatrix with OID: {0}", data.OID_Long);
                // IsLoaded stays false while the fields and collections are rebuilt, and is set
                // back to true only at the end. If anything in between throws, the object stays
                // marked as not loaded.
                IsLoaded = false;

                // A negative OID with an entry in the session's OID map is replaced by the mapped
                // value before SetOid. The proxy is then cached under the mapped OID, and later
                // channel calls use it.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);

                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				_fieldRows = data.Rows;	// Primitive, no processing need be done.			
				_fieldColumns = data.Columns;	// Primitive, no processing need be done.			
				_fieldOriginalPanelPosX = data.OriginalPanelPosX;	// Primitive, no processing need be done.			
				_fieldOriginalPanelPosY = data.OriginalPanelPosY;	// Primitive, no processing need be done.			
				_fieldDuplicateId = data.DuplicateId;	// Primitive, no processing need be done.			
				_fieldOffsetX = data.OffsetX;	// Primitive, no processing need be done.			
				_fieldOffsetY = data.OffsetY;	// Primitive, no processing need be done.			
                if (data.Panel != null)
                {
                    // The existing Panel proxy is refreshed in place only when both its OID and
                    // its object type match the incoming data. Otherwise the proxy is looked up or
                    // created again, so a changed sub-object never keeps stale data under the old
                    // instance.
                    if (_fieldPanel != null && _fieldPanel.OID_Long == data.Panel.OID_Long && _fieldPanel.ObjectType == (ObjectType)data.Panel.ObjectType_Int)
                    {
                        _fieldPanel.LoadData(data.Panel);
                    }
                    else
                    {
						_fieldPanel = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Panel, Panel>(SessionInstance, data.Panel, this, AssociationId.PanelMatrix_m_spPanel, false);
                    }
                }
                else
                {
                    // Null panel data clears the link. Any previously loaded Panel proxy is
                    // dropped from this object.
                    _fieldPanel = null;
                }
                // PanelInkSpotReferences (DictionaryProxy).
                // Depending on which constructor was called, initial data may not present.
                if (_fieldPanelInkSpotReferences == null)
                {
                    List<bool> arbTwoKeys = new List<bool>();
                    arbTwoKeys.Add(false);
                    arbTwoKeys.Add(false);
                    // A resource object gets a dictionary with no association id and no change
                    // handlers. Adding, removing or clearing entries on it is therefore never
                    // forwarded to the server through this class.
                    if (IsResourceObject)
                    {
                        _fieldPanelInkSpotReferences = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, false, arbTwoKeys);
                    }
                    else
                    {
                        _fieldPanelInkSpotReferences = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, AssociationId.PanelMatrix_m_spPanelInkSpotReferences, false, arbTwoKeys);
                        _fieldPanelInkSpotReferences.DictionaryAdding += OnPanelInkSpotReferencesAdding;
                        _fieldPanelInkSpotReferences.DictionaryRemoving += OnPanelInkSpotReferencesRemoving;
                        _fieldPanelInkSpotReferences.DictionaryClearing += OnPanelInkSpotReferencesClearing;
                    }
                    if (data.PanelInkSpotReferences_CR_Long != null)
                    {
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> record in data.PanelInkSpotReferences_CR_Long)
                        {
                            _fieldPanelInkSpotReferences.AddInternal(new KeyValuePair<int, int>(record.Key.Key, record.Key.Value), record.Value.Value, record.Value.Key);
                        }
                    }
                }
                else 
                {
                    if (data.PanelInkSpotReferences_CR_Long != null)
                    {
                        // The keys that are no longer present on the server are computed before
                        // any adding. That way the add loop below cannot hide them.
                        List<KeyValuePair<int, int>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, KeyValuePair<int, int>, string, KeyValuePair<int, int>>(ref _fieldPanelInkSpotReferences, data.PanelInkSpotReferences_CR_Long);
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> record in data.PanelInkSpotReferences_CR_Long)
                        {
                            KeyValuePair<int, int> key = new KeyValuePair<int, int>(record.Key.Key, record.Key.Value);
                            // An entry whose key and record id both match is kept as is. An entry
                            // whose key matches but whose record id differs is replaced.
                            if (!_fieldPanelInkSpotReferences.ContainsCollectionRecord(key, record.Value.Key))
                            {
                                if (_fieldPanelInkSpotReferences.ContainsKey(key))
                                {
                                    _fieldPanelInkSpotReferences.RemoveInternal(key);
                                    // The key was just re-added with the new record, so it must
                                    // come off the removal list. Otherwise the removal pass below
                                    // would delete the fresh entry.
                                    itemsToBeRemoved.Remove(key);
                                }
                                _fieldPanelInkSpotReferences.AddInternal(key, record.Value.Value, record.Value.Key);
                            }
                        }
                        // Removal runs after the add pass, so a key that is still wanted can never
                        // be deleted and then be missing.
                        foreach (KeyValuePair<int, int> key in itemsToBeRemoved)
                        {
                            _fieldPanelInkSpotReferences.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // When the server sends no records, the local collection is emptied. It is
                        // not left with old entries.
                        _fieldPanelInkSpotReferences.ClearInternal();
                    }
                }
                // OmittedPanels (DictionaryProxy).
                // Depending on which constructor was called, initial data may not present.
                if (_fieldOmittedPanels == null)
                {
                    List<bool> arbTwoKeys = new List<bool>();
                    arbTwoKeys.Add(false);
                    arbTwoKeys.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldOmittedPanels = new DictionaryProxy<KeyValuePair<int, int>, bool>(SessionInstance, this, false, arbTwoKeys);
                    }
                    else
                    {
                        _fieldOmittedPanels = new DictionaryProxy<KeyValuePair<int, int>, bool>(SessionInstance, this, AssociationId.PanelMatrix_m_spOmittedPanels, false, arbTwoKeys);
                        _fieldOmittedPanels.DictionaryAdding += OnOmittedPanelsAdding;
                        _fieldOmittedPanels.DictionaryRemoving += OnOmittedPanelsRemoving;
                        _fieldOmittedPanels.DictionaryClearing += OnOmittedPanelsClearing;
                    }
                    if (data.OmittedPanels_CR_Long != null)
                    {
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, bool>> record in data.OmittedPanels_CR_Long)
                        {
                            _fieldOmittedPanels.AddInternal(new KeyValuePair<int, int>(record.Key.Key, record.Key.Value), record.Value.Value, record.Value.Key);
                        }
                    }
                }
                else 
                {
                    if (data.OmittedPanels_CR_Long != null)
                    {
                        // This is the same reconciliation as the ink spot references: compute the
                        // removals first, replace entries whose record id changed, then remove the
                        // stale keys.
                        List<KeyValuePair<int, int>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<bool, KeyValuePair<int, int>, bool, KeyValuePair<int, int>>(ref _fieldOmittedPanels, data.OmittedPanels_CR_Long);
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, bool>> record in data.OmittedPanels_CR_Long)
                        {
                            KeyValuePair<int, int> key = new KeyValuePair<int, int>(record.Key.Key, record.Key.Value);
                            if (!_fieldOmittedPanels.ContainsCollectionRecord(key, record.Value.Key))
                            {
                                if (_fieldOmittedPanels.ContainsKey(key))
                                {
                                    _fieldOmittedPanels.RemoveInternal(key);
                                    itemsToBeRemoved.Remove(key);
                                }
                                _fieldOmittedPanels.AddInternal(key, record.Value.Value, record.Value.Key);
                            }
                        }
                        foreach (KeyValuePair<int, int> key in itemsToBeRemoved)
                        {
                            _fieldOmittedPanels.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        _fieldOmittedPanels.ClearInternal();
                    }
                }
                // PanelNames (DictionaryProxy).
                // Depending on which constructor was called, initial data may not present.
                if (_fieldPanelNames == null)
                {
                    List<bool> arbTwoKeys = new List<bool>();
                    arbTwoKeys.Add(false);
                    arbTwoKeys.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldPanelNames = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, false, arbTwoKeys);
                    }
                    else
                    {
                        _fieldPanelNames = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, AssociationId.PanelMatrix_m_spPanelNames, false, arbTwoKeys);
                        _fieldPanelNames.DictionaryAdding += OnPanelNamesAdding;
                        _fieldPanelNames.DictionaryRemoving += OnPanelNamesRemoving;
                        _fieldPanelNames.DictionaryClearing += OnPanelNamesClearing;
                    }
                    if (data.PanelNames_CR_Long != null)
                    {
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> record in data.PanelNames_CR_Long)
                        {
                            _fieldPanelNames.AddInternal(new KeyValuePair<int, int>(record.Key.Key, record.Key.Value), record.Value.Value, record.Value.Key);
                        }
                    }
                }
                else 
                {
                    if (data.PanelNames_CR_Long != null)
                    {
                        // This is the same reconciliation again, this time for panel names.
                        List<KeyValuePair<int, int>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, KeyValuePair<int, int>, string, KeyValuePair<int, int>>(ref _fieldPanelNames, data.PanelNames_CR_Long);
                        foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> record in data.PanelNames_CR_Long)
                        {
                            KeyValuePair<int, int> key = new KeyValuePair<int, int>(record.Key.Key, record.Key.Value);
                            if (!_fieldPanelNames.ContainsCollectionRecord(key, record.Value.Key))
                            {
                                if (_fieldPanelNames.ContainsKey(key))
                                {
                                    _fieldPanelNames.RemoveInternal(key);
                                    itemsToBeRemoved.Remove(key);
                                }
                                _fieldPanelNames.AddInternal(key, record.Value.Value, record.Value.Key);
                            }
                        }
                        foreach (KeyValuePair<int, int> key in itemsToBeRemoved)
                        {
                            _fieldPanelNames.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        _fieldPanelNames.ClearInternal();
                    }
                }

                // The resource object is registered in the static cache after its collections are
                // complete.
                if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ObjectType.PanelMatrix);
				// OnLoadDataComplete runs before IsLoaded is set, so the hook still sees the
				// object as loading.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		#endregion LoadData

		#region Reload

		/// <summary>
		/// This method is used to reload this instance with Data from the server.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PanelMatrix.Reload()");
			}
            int lRetry = 0;
            lock (LockObject)
            {
                while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                    catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("PanelMatrix.Reload(): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
            }
		}

		#endregion Reload

        #region DictionaryWrapper

        private long OnPanelInkSpotReferencesAdding(object sender, DictionaryChangeArgs args)
        {
            long ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> arbTwoKeys = (KeyValuePair<int, int>)args.Key;
                lock (LockObject)
                {
                    ret = GetChannel().PanelInkSpotReferencesAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, arbTwoKeys.Key, arbTwoKeys.Value, (string)args.Value);
                }
                scope.Commit();
            }
            return ret;
        }

        private long OnPanelInkSpotReferencesRemoving(object sender, DictionaryChangeArgs args)
        {
            long ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> arbTwoKeys = (KeyValuePair<int, int>)args.Key;
                lock (LockObject)
                {
                    GetChannel().PanelInkSpotReferencesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, arbTwoKeys.Key, arbTwoKeys.Value);
                }
                scope.Commit();
            }
            return ret;
        }

        private long OnPanelInkSpotReferencesClearing(object sender, DictionaryChangeArgs args)
        {
            long ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().PanelInkSpotReferencesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                scope.Commit();
            }
            return ret;
        }

        private long OnOmittedPanelsAdding(object sender, DictionaryChangeArgs args)
        {
            long ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> arbTwoKeys = (KeyValuePair<int, int>)args.Key;
                lock (LockObject)
                {
                    ret = GetChannel().OmittedPanelsAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, arbTwoKeys.Key, arbTwoKeys.Value, (bool)args.Value);
                }
                scope.Commit();
            }
            return ret;
        }

        private long OnOmittedPanelsRemoving(object sender, DictionaryChangeArgs args)
        {
            long ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> arbTwoKeys = (KeyValuePair<int, int>)args.Key;
                lock (LockObject)
                {
                    GetChannel().OmittedPanelsRemove_Long(OID_Long, ParentId_Long, ServerObjectId, arbTwoKeys.Key, arbTwoKeys.Value);
                }
                scope.Commit();
            }
            return ret;
        }

        private long OnOmittedPanelsClearing(object sender, DictionaryChangeArgs args)
        {
            long ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().OmittedPanelsClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                scope.Commit();
            }
            return ret;
        }

        private long OnPanelNamesAdding(object sender, DictionaryChangeArgs args)
        {
            long ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> arbTwoKeys = (KeyValuePair<int, int>)args.Key;
                lock (LockObject)
                {
                    ret = GetChannel().PanelNamesAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, arbTwoKeys.Key, arbTwoKeys.Value, (string)args.Value);
                }
                scope.Commit();
            }
            return ret;
        }

        private long OnPanelNamesRemoving(object sender, DictionaryChangeArgs args)
        {
            long ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                KeyValuePair<int, int> arbTwoKeys = (KeyValuePair<int, int>)args.Key;
                lock (LockObject)
                {
                    GetChannel().PanelNamesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, arbTwoKeys.Key, arbTwoKeys.Value);
                }
                scope.Commit();
            }
            return ret;
        }

        private long OnPanelNamesClearing(object sender, DictionaryChangeArgs args)
        {
            long ret = -1;
            using (var scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().PanelNamesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                scope.Commit();
            }
            return ret;
        }


        #endregion DictionaryWrapper 

        #region Public Properties

        /// <summary>
        /// Link to all associated panels.
        /// Note: A panel is a portion of a printed circuit board, which is either a logical division of one board or one of several smaller boards made from one board.
        /// </summary>
        /// <remarks>
        /// Type is <see cref="Panel"/>
        /// </remarks>
        [Documentation("Link to all associated panels." +
            "Note: A panel is a portion of a printed circuit board, which is either a logical division of one board or one of several smaller boards made from one board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model()]
        [PropertyStereoType(PropertyType.Composite)]
        public Panel Panel
        {
            get { return _fieldPanel; }
        }



        /// <summary>
        /// Number of rows (m) in this matrix. Rows represent Panels with respect to the y-Axis.
        /// </summary>
        /// <remarks>
        /// Type is <see cref="Int32"/>
        /// </remarks>
        [RangeValue(1, 999999)]
        [DefaultValue(1)]
        [Documentation("Number of rows (m) in this matrix. Rows represent Panels with respect to the y-Axis.")]
        [Model()]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 Rows
        {
            get { return _fieldRows; }
            set
            {
                // An equal value skips the server call, the transaction and the rollback entry
                // altogether.
                if (!_fieldRows.Equals(value))
                {
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int lRetry = 0;
                        lock (LockObject)
                        {
                            while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                    }
                                    else
                                    {
                                        // The server is updated first. If the call throws, neither
                                        // the rollback entry nor the local field changes.
                                        GetChannel().set_Rows_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The old value is recorded for rollback before the field
                                        // is overwritten. Swapping these two lines would record
                                        // the new value instead.
                                        RollbackManager.Set(_fieldRows, PropertyId.PanelMatrix_Rows, this);
                                        _fieldRows = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                                catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                                catch (Exception ex) { Logger.DoLog("PanelMatrix:int Rows: Got exception!", Logger.LogLevel.Error, ex); throw; }
                            }
                        }
                        // If every retry fails without reaching the server, the scope still
                        // commits and the field keeps its old value.
                        scope.Commit();
                    }
                }
            }
        }



        /// <summary>
        /// Number of columns (n) in this matrix. Columns represent Panels/Receptacles with respect to the x-Axis.
        /// </summary>
        /// <remarks>
        /// Type is <see cref="Int32"/>
        /// </remarks>
        [RangeValue(1, 999999)]
        [DefaultValue(1)]
        [Documentation("Number of columns (n) in this matrix. Columns represent Panels/Receptacles with respect to the x-Axis.")]
        [Model()]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 Columns
        {
            get { return _fieldColumns; }
            set
            {
                if (!_fieldColumns.Equals(value))
                {
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int lRetry = 0;
                        lock (LockObject)
                        {
                            while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_Columns_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldColumns, PropertyId.PanelMatrix_Columns, this);
                                        _fieldColumns = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                                catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                                catch (Exception ex) { Logger.DoLog("PanelMatrix:int Columns: Got exception!", Logger.LogLevel.Error, ex); throw; }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }



        /// <summary>
        /// X coordinate of the original panel from which matrix is created.  Default: 1
        /// </summary>
        /// <remarks>
        /// Type is <see cref="Int32"/>
        /// </remarks>
        [DefaultValue(1)]
        [Documentation("X coordinate of the original panel from which matrix is created.  Default: 1")]
        [Model()]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 OriginalPanelPosX
        {
            get { return _fieldOriginalPanelPosX; }
            set
            {
                if (!_fieldOriginalPanelPosX.Equals(value))
                {
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int lRetry = 0;
                        lock (LockObject)
                        {
                            while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_OriginalPanelPosX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldOriginalPanelPosX, PropertyId.PanelMatrix_OriginalPanelPosX, this);
                                        _fieldOriginalPanelPosX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                                catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                                catch (Exception ex) { Logger.DoLog("PanelMatrix:int OriginalPanelPosX: Got exception!", Logger.LogLevel.Error, ex); throw; }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }



        /// <summary>
        /// Y coordinate of the original panel from which matrix is created.  Default: 1
        /// </summary>
        /// <remarks>
        /// Type is <see cref="Int32"/>
        /// </remarks>
        [DefaultValue(1)]
        [Documentation("Y coordinate of the original panel from which matrix is created.  Default: 1")]
        [Model()]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 OriginalPanelPosY
        {
            get { return _fieldOriginalPanelPosY; }
            set
            {
                if (!_fieldOriginalPanelPosY.Equals(value))
                {
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int lRetry = 0;
                        lock (LockObject)
                        {
                            while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_OriginalPanelPosY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldOriginalPanelPosY, PropertyId.PanelMatrix_OriginalPanelPosY, this);
                                        _fieldOriginalPanelPosY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                                catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                                catch (Exception ex) { Logger.DoLog("PanelMatrix:int OriginalPanelPosY: Got exception!", Logger.LogLevel.Error, ex); throw; }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }



        /// <summary>
        /// Link to different inkspots on the current panel matrix.
        /// </summary>
        [Documentation("Link to different inkspots on the current panel matrix.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model()]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.PanelInkSpotReferenceCollection_Token1)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Int, PropertyId.PanelInkSpotReferenceCollection_Token2)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.PanelInkSpotReferenceCollection_Token3)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<KeyValuePair<int, int>, string> PanelInkSpotReferences
        {
            get { return _fieldPanelInkSpotReferences; }
        }


        /// <summary>
        /// A Link to a list of excluded panels in a panelmatrix by column and row.
        /// </summary>
        [Documentation("A Link to a list of excluded panels in a panelmatrix by column and row.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model()]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.OmittedPanelCollection_Token1)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Int, PropertyId.OmittedPanelCollection_Token2)]
        [CollectionType("bool", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Bool, PropertyId.OmittedPanelCollection_Token3)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<KeyValuePair<int, int>, bool> OmittedPanels
        {
            get { return _fieldOmittedPanels; }
        }


        /// <summary>
        /// Links to a list of uniquely-named panels on a board side or panel (for traceability purposes).
        /// </summary>
        [Documentation("Links to a list of uniquely-named panels on a board side or panel (for traceability purposes).  Note: Not to be confused with IPanel's Name property, which is obsolete.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model()]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.PanelNameCollection_Token1)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Int, PropertyId.PanelNameCollection_Token2)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.PanelNameCollection_Token3)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<KeyValuePair<int, int>, string> PanelNames
        {
            get { return _fieldPanelNames; }
        }


        /// <summary>
        /// Duplicate ID
        /// </summary>
        /// <remarks>
        /// Type is <see cref="Int32"/>
        /// </remarks>
        [DefaultValue(0)]
        [Documentation("Duplicate ID")]
        [Model()]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 DuplicateId
        {
            get { return _fieldDuplicateId; }
            set
            {
                if (!_fieldDuplicateId.Equals(value))
                {
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int lRetry = 0;
                        lock (LockObject)
                        {
                            while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_DuplicateId_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldDuplicateId, PropertyId.PanelMatrix_DuplicateId, this);
                                        _fieldDuplicateId = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                                catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                                catch (Exception ex) { Logger.DoLog("PanelMatrix:int DuplicateId: Got exception!", Logger.LogLevel.Error, ex); throw; }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }


        /// <summary>
        /// Assign the number of rows in the panel matrix and assign default names to all panels
        /// </summary>
        /// <remarks>
        /// Type is <see cref="Int32"/>
        /// </remarks>
        [RangeValue(1, 999999)]
        [DefaultValue(1)]
        [Documentation("Assign the number of rows in the panel matrix and assign default names to all panels")]
        [Model(false)]
        public Int32 RowsWithNameUpdate
        {
            get 
            {
                // With no session this getter returns 0 without calling the server. It also
                // returns 0 when all retries fail.
                int ret = 0;

                if (SessionInstance != null)
                {
                    int lRetry = 0;
                    lock (LockObject)
                    {
                        while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                }
                                else
                                {
                                    ret = (Int32)GetChannel().get_RowsWithNameUpdate_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                            catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                            catch (Exception ex) { Logger.DoLog("PanelMatrix:int RowsWithNameUpdate: Got exception!", Logger.LogLevel.Error, ex); throw; }
                        }
                    }
                }
                return ret;
            }
            // This setter has no equality check and no rollback entry. Every assignment reaches
            // the server, and nothing local is updated.
            set 
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int lRetry = 0;
                    lock (LockObject)
                    {
                        while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                }
                                else
                                {
                                    GetChannel().set_RowsWithNameUpdate_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                            catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                            catch (Exception ex) { Logger.DoLog("PanelMatrix:int RowsWithNameUpdate: Got exception!", Logger.LogLevel.Error, ex); throw; }
                        }
                    }
                    scope.Commit();
                }
            }
        }


        /// <summary>
        /// Assign the number of columns in the panel matrix and assign default names to all panels
        /// </summary>
        /// <remarks>
        /// Type is <see cref="Int32"/>
        /// </remarks>
        [RangeValue(1, 999999)]
        [DefaultValue(1)]
        [Documentation("Assign the number of columns in the panel matrix and assign default names to all panels")]
        [Model(false)]
        public Int32 ColumnsWithNameUpdate
        {
            get 
            {
                int ret = 0;

                if (SessionInstance != null)
                {
                    int lRetry = 0;
                    lock (LockObject)
                    {
                        while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                }
                                else
                                {
                                    ret = (Int32)GetChannel().get_ColumnsWithNameUpdate_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                            catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                            catch (Exception ex) { Logger.DoLog("PanelMatrix:int ColumnsWithNameUpdate: Got exception!", Logger.LogLevel.Error, ex); throw; }
                        }
                    }
                }
                return ret;
            }
            set 
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int lRetry = 0;
                    lock (LockObject)
                    {
                        while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                }
                                else
                                {
                                    GetChannel().set_ColumnsWithNameUpdate_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                            catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                            catch (Exception ex) { Logger.DoLog("PanelMatrix:int ColumnsWithNameUpdate: Got exception!", Logger.LogLevel.Error, ex); throw; }
                        }
                    }
                    scope.Commit();
                }
            }
        }

        [Model(false)]
        public String Name
        {
            get 
            {
                // With no session, or when all retries fail, the getter returns null.
                string ret = null;

                if (SessionInstance != null)
                {
                    int lRetry = 0;
                    lock (LockObject)
                    {
                        while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                }
                                else
                                {
                                    ret = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                            catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                            catch (Exception ex) { Logger.DoLog("PanelMatrix:string Name: Got exception!", Logger.LogLevel.Error, ex); throw; }
                        }
                    }
                }
                return ret;
            }
            set 
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int lRetry = 0;
                    lock (LockObject)
                    {
                        while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                }
                                else
                                {
                                    GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, (String)value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                            catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                            catch (Exception ex) { Logger.DoLog("PanelMatrix:string Name: Got exception!", Logger.LogLevel.Error, ex); throw; }
                        }
                    }
                    scope.Commit();
                }
                // The grandparent Panel or BoardSide is reloaded after the transaction commits,
                // and it is flagged for reload on rollback.
                OnBusinessRuleCheckSetName();
            }
        }


        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.
        /// </summary>
        /// <remarks>
        /// Type is <see cref="Double"/>
        /// </remarks>
        [RangeValue(System.Double.MinValue, System.Double.MaxValue)]
        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.")]
        [Model()]
        public Double OffsetX
        {
            get { return _fieldOffsetX; }
            set
            {
                if (!_fieldOffsetX.Equals(value))
                {
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int lRetry = 0;
                        lock (LockObject)
                        {
                            while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldOffsetX, PropertyId.PanelMatrix_OffsetX, this);
                                        _fieldOffsetX = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                                catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                                catch (Exception ex) { Logger.DoLog("PanelMatrix:double OffsetX: Got exception!", Logger.LogLevel.Error, ex); throw; }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }



        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.
        /// </summary>
        /// <remarks>
        /// Type is <see cref="Double"/>
        /// </remarks>
        [RangeValue(System.Double.MinValue, System.Double.MaxValue)]
        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.")]
        [Model()]
        public Double OffsetY
        {
            get { return _fieldOffsetY; }
            set
            {
                if (!_fieldOffsetY.Equals(value))
                {
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        int lRetry = 0;
                        lock (LockObject)
                        {
                            while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldOffsetY, PropertyId.PanelMatrix_OffsetY, this);
                                        _fieldOffsetY = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                                catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                                catch (Exception ex) { Logger.DoLog("PanelMatrix:double OffsetY: Got exception!", Logger.LogLevel.Error, ex); throw; }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }



        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Gets number of rows and columns in the matrix in which the board is processed.
        /// </summary>
        /// <param name="plRows">Number of rows (m) in this matrix. Rows represent Panels with respect to the y-Axis.</param>
        /// <param name="plColumns">Number of columns (n) in this matrix. Columns represent Panels/Receptacles with respect to the x-Axis.</param>
        public void GetMatrixSize(out Int32 plRows, out Int32 plColumns)
        {
            try
            {
                Int32 llrows = 0;
                Int32 llcolumns = 0;
                // The out values start at zero. If every retry fails without a successful call,
                // the caller gets 0 rows and 0 columns.
                plRows = 0;
                plColumns = 0;
                int lRetry = 0;
                lock (LockObject)
                {
                    while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                            }
                            else
                            {
                                GetChannel().GetMatrixSize_Long(OID_Long, ParentId_Long, ServerObjectId, out llrows, out llcolumns);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                        catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                    }
                }
                // The results are copied out only after the loop, from the locals filled by the
                // channel call.
                plRows = llrows; 
                plColumns = llcolumns; 
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.GetMatrixSize(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }
        /// <summary>
        /// Defines the number of rows and columns in the matrix in which the board is processed.
        /// </summary>
        /// <param name="lRows">Number of rows (m) in this matrix. Rows represent Panels with respect to the y-Axis.</param>
        /// <param name="lColumns">Number of columns (n) in this matrix. Columns represent Panels/Receptacles with respect to the x-Axis.</param>
        public void SetMatrixSize(Int32 lRows, Int32 lColumns)
        {
            try
            {
                // Unlike the property setters, these methods catch unexpected exceptions only in
                // the outer try, which logs and rethrows.
                Int32 llrows = lRows;
                Int32 llcolumns = lColumns;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int lRetry = 0;
                    lock (LockObject)
                    {
                        while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                }
                                else
                                {
                                    GetChannel().SetMatrixSize_Long(OID_Long, ParentId_Long, ServerObjectId, llrows, llcolumns);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                            catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                        }
                    }
                    scope.Commit();
                }
                // The business rule runs after commit and reloads this object, so Rows and Columns
                // reflect the new size.
                OnSetMatrixSizeBusinessRuleCheck(lRows, lColumns);
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.SetMatrixSize(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }
        /// <summary>
        /// Returns the offset which can exist with respect to the parent object. This is usually for boards not registered from the lower left corner.
        /// </summary>
        /// <param name="pdX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.</param>
        /// <param name="pdY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.</param>
        public void GetOffset(out Double pdX, out Double pdY)
        {
            try
            {
                Double doffx = 0d;
                Double doffy = 0d;
                // If all retries fail, the offsets returned are 0.0 and 0.0.
                pdX = 0d; 
                pdY = 0d;
                int lRetry = 0;
                lock (LockObject)
                {
                    while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                            }
                            else
                            {
                                GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out doffx, out doffy);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                        catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                    }
                }
                pdX = (Double)doffx; 
                pdY = (Double)doffy; 
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.GetOffset(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }
        /// <summary>
        /// Sets the offset which can exist with respect to the parent object. This is usually for boards not registered from the lower left corner.
        /// </summary>
        /// <param name="dX">Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.</param>
        /// <param name="dY">Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.</param>
        public void SetOffset(Double dX, Double dY)
        {
            try
            {
                Double doffx = dX;
                Double doffy = dY;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int lRetry = 0;
                    lock (LockObject)
                    {
                        while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                }
                                else
                                {
                                    GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, doffx, doffy);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                            catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                        }
                    }
                    scope.Commit();
                }
                // The local offset fields are updated only after the server call and commit.
                OnSetOffsetBusinessRuleCheck(dX, dY);
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.SetOffset(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }
        /// <summary>
        /// This method returns the position of a Panel based on the column number/Receptacle and the row number.
        /// </summary>
        /// <param name="lrow">Row Index of panel</param>
        /// <param name="lcol">Column Index of panel</param>
        /// <returns><see cref="Position"/></returns>
        public Position GetMatrixPanelOffsets(Int32 lrow, Int32 lcol)
        {
            try
            {
                Int32 llow = lrow;
                Int32 llcol = lcol;
                Position ret = null;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position tempRet = null;
                int lRetry = 0;
                lock (LockObject)
                {
                    while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                            }
                            else
                            {
                                tempRet = GetChannel().GetMatrixPanelOffsets_Long(OID_Long, ParentId_Long, ServerObjectId, llow, llcol);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                        catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                    }
                }
                // A null server result, or exhausted retries, gives a null Position.
                if (tempRet != null)
                {
                    // The returned Position is wrapped as a non-server object owned by this
                    // matrix.
                    ret = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position, Position>(SessionInstance, tempRet, this, true);
                }
                return ret; 
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.GetMatrixPanelOffsets(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }
        /// <summary>
        /// This method obtains the name of the panel at a particular row and column.
        /// </summary>
        /// <param name="lrow">Row of panel to be named</param>
        /// <param name="lcol">Column of panel to be named</param>
        /// <returns></returns>
        public String GetName(Int32 lrow, Int32 lcol)
        {
            try
            {
                Int32 llow = lrow;
                Int32 llcol = lcol;
                String ret = null;
                int lRetry = 0;
                lock (LockObject)
                {
                    while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                            }
                            else
                            {
                                // Returns null if every retry fails.
                                ret = GetChannel().GetName_Long(OID_Long, ParentId_Long, ServerObjectId, llow, llcol);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                        catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                    }
                }
                return ret; 
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.GetName(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }
        /// <summary>
        /// Omit all of the boards in a panel.
        /// </summary>
        public void OmitAllPanels()
        {
            try
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int lRetry = 0;
                    lock (LockObject)
                    {
                        while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                }
                                else
                                {
                                    GetChannel().OmitAllPanels_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                            catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                        }
                    }
                    scope.Commit();
                }
                // After omitting, the object is reloaded so that OmittedPanels matches the server.
                OnOmitAllPanelsBusinessRuleCheck();
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.OmitAllPanels(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }
        /// <summary>
        /// Omits the processing of a BoardPart.
        /// </summary>
        /// <param name="nRow">Used to determine position of panel to be omitted</param>
        /// <param name="nColumn">Used to determine position of panel to be omitted</param>
        /// <param name="bOmit">"True/False"</param>
        public void OmitPanel(Int32 nRow, Int32 nColumn, Boolean bOmit)
        {
            try
            {
                Int32 noutrow = nRow;
                Int32 noutcol = nColumn;
                Boolean bomit = bOmit;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int lRetry = 0;
                    lock (LockObject)
                    {
                        while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                }
                                else
                                {
                                    GetChannel().OmitPanel_Long(OID_Long, ParentId_Long, ServerObjectId, noutrow, noutcol, bomit);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                            catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                        }
                    }
                    scope.Commit();
                }
                // This reloads the whole object, not just the omitted entry for (nRow, nColumn).
                OnOmitPanelBusinessRuleCheck(nRow, nColumn, bOmit);
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.OmitPanel(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }
        /// <summary>
        /// Reverses the action of the 'OmitAllPanels' method.
        /// Returns all panels to be placed.
        /// </summary>
        public void PlaceAllPanels()
        {
            try
            {
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int lRetry = 0;
                    lock (LockObject)
                    {
                        while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                }
                                else
                                {
                                    GetChannel().PlaceAllPanels_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                            catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                        }
                    }
                    scope.Commit();
                }
                // This reloads the object so that the omitted panels cleared by the server
                // disappear locally.
                OnPlaceAllPanelsBusinessRuleCheck();
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.PlaceAllPanels(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }
        /// <summary>
        /// This method is called to duplicate the PanelMatrix and return it to the user.
        /// </summary>
        /// <returns>A <see cref="PanelMatrix"/>.</returns>
        public PanelMatrix Duplicate()
        {
            try
            {
                PanelMatrix ret = null;
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix tempRet = null;
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int lRetry = 0;
                    lock (LockObject)
                    {
                        while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                                }
                                else
                                {
                                    tempRet = GetChannel().Duplicate_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                            catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                        }
                        // This instance is reloaded from the server before the copy is wrapped,
                        // still inside the lock and the transaction.
                        Reload();
                        if (tempRet != null)
                        {
                            // The copy is created as a non-server object with this instance passed
                            // as its owner.
                            ret = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, PanelMatrix>(SessionInstance, tempRet, this, true);
                        }
                    }
                    scope.Commit();
                }
                ret = OnDuplicateBusinessRuleCheck(ret);
                return ret; 
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.Duplicate(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }

        #endregion Public Methods

		#region Protected Internal Methods

		/// <summary>
		/// Notify the framework that the parent to child association has been updated. Can throw exception if object is not referenced.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PanelMatrix.OnUpdatedAssociation()");
			}
            int lRetry = 0;
            lock (LockObject)
            {
                while (lRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetry);
                        }
                        else
                        {
                            // The association id stored at construction is sent, so the server
                            // knows which association of the parent changed.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, cex, SessionInstance); }
                    catch (SocketException sex) { ReliableChannelHelper.HandleCommunicationError(ref lRetry, sex, SessionInstance); }
                    catch (Exception ex) { Logger.DoLog("PanelMatrix.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex); throw; }
                }
            }
		}

		#endregion Protected Internal Methods

		#region Private Methods

		/// <summary>
		/// This method returns a reference to the service channel.
		/// This should only be called from within a locked code section if it may be called from different threads.
		/// </summary>
        /// <returns>The service channel (server endpoint) for this proxy object.</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPanelMatrix GetChannel()
		{
			// Each call asks the session manager for the channel. Callers hold LockObject around
			// it when other threads can call.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPanelMatrix>("IPanelMatrix", SessionInstance);
		}

		#endregion Private Methods

        #region IProxy Methods

        object IProxy.GetProxy()
        {
            // The raw service channel is exposed for IProxy callers.
            return GetChannel();
        }

        #endregion

        #region NotificationCreate

        /// <summary>
        /// Called by the framework to construct a new instance of the class from a NotificationCreate Message.
        /// This method should be used only by the framework.
        /// </summary>
        /// <param name="notificationCreate">The NotificationCreate message.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.PanelMatrix_m_spPanel:
                    // A create notification replaces the Panel only when none is linked or the
                    // linked one has OID 0. An existing, loaded Panel is kept.
                    if (_fieldPanel == null || _fieldPanel.OID_Long == 0)
                    {
                        _fieldPanel = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Panel>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.PanelMatrix_m_spPanelInkSpotReferences:
                    // Collection notifications are passed on to the matching dictionary. These
                    // dictionaries must already exist when the notification arrives.
                    _fieldPanelInkSpotReferences.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PanelMatrix_m_spOmittedPanels:
                    _fieldOmittedPanels.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PanelMatrix_m_spPanelNames:
                    _fieldPanelNames.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        #endregion NotificationCreate

        #region NotificationDelete

        /// <summary>
        /// Called to delete a sub-object in the hierarchy.  The OID of the object to be deleted is passed in.
        /// A true is returned if nOid is a sub-object of this instance of this class.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">OID of the object to search for.</param>
        /// <returns>True/False indicating whether or not the OID passed in is a sub-object of this class.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // A deleted Panel is also removed from the named server parent, if any, before the
            // link is cleared.
            if (_fieldPanel != null && _fieldPanel.OID_Long == nDeleteSubObjectOid)
            {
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
            // Returns false unless the OID matched the Panel, one of the dictionaries, or the
            // custom hook.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        #endregion NotificationDelete

        #region NotificationUpdate

        /// <summary>
        /// Called by the framework during events that are taking place on the server.
        /// This method should be used only by the framework.
        /// </summary>
        /// <param name="notificationUpdate">The Update message.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet carries its own version. SetVersionAndUpdate receives that version
                // along with the new value.
                int nVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.PanelMatrix_Panel:
                        SetVersionAndUpdate(PropertyId.PanelMatrix_Panel, nVersion, ref _fieldPanel, (Panel)packet.NewValue);
                        break;
                    case PropertyId.PanelMatrix_Rows:
                        SetVersionAndUpdate(PropertyId.PanelMatrix_Rows, nVersion, ref _fieldRows, (Int32)packet.NewValue);
                        break;
                    case PropertyId.PanelMatrix_Columns:
                        SetVersionAndUpdate(PropertyId.PanelMatrix_Columns, nVersion, ref _fieldColumns, (Int32)packet.NewValue);
                        break;
                    case PropertyId.PanelMatrix_OriginalPanelPosX:
                        SetVersionAndUpdate(PropertyId.PanelMatrix_OriginalPanelPosX, nVersion, ref _fieldOriginalPanelPosX, (Int32)packet.NewValue);
                        break;
                    case PropertyId.PanelMatrix_OriginalPanelPosY:
                        SetVersionAndUpdate(PropertyId.PanelMatrix_OriginalPanelPosY, nVersion, ref _fieldOriginalPanelPosY, (Int32)packet.NewValue);
                        break;
                    case PropertyId.PanelMatrix_DuplicateId:
                        SetVersionAndUpdate(PropertyId.PanelMatrix_DuplicateId, nVersion, ref _fieldDuplicateId, (Int32)packet.NewValue);
                        break;
                    case PropertyId.PanelMatrix_OffsetX:
                        SetVersionAndUpdate(PropertyId.PanelMatrix_OffsetX, nVersion, ref _fieldOffsetX, (Double)packet.NewValue);
                        break;
                    case PropertyId.PanelMatrix_OffsetY:
                        SetVersionAndUpdate(PropertyId.PanelMatrix_OffsetY, nVersion, ref _fieldOffsetY, (Double)packet.NewValue);
                        break;
                    default:
                        // Property ids not handled here, including the collections, go to the
                        // custom hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion NotificationUpdate

		#region FindObject

		/// <summary>
		/// Search through this instance (and all child objects) looking for an object with the given OID.  
		/// An instance of that object will be returned if found.
		/// </summary>
		/// <param name="nOid"><see cref="System.Int32"/> OID of the object to be found.</param>
		/// <returns><see cref="IObject"/>The instance found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
            // The int OID is widened to long. Every int value maps exactly.
            return FindObject((long)nOid);
		}

        /// <summary>
        /// Search through this instance (and all child objects) looking for an object with the given OID.  
        /// An instance of that object will be returned if found.
        /// </summary>
        /// <param name="nOid"><see cref="System.Int64"/> OID of the object to be found.</param>
        /// <returns><see cref="IObject"/>The instance found.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject oRet = null;
			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PanelMatrix[{1}]:FindObject({0})", nOid, OID_Long);
			}
            try { oRet = InternalFindObject(nOid); return oRet; } 
            catch (Exception ex) { Logger.DoLog("PanelMatrix.FindObject(): Got exception!", Logger.LogLevel.Error, ex); throw; }
            finally
            {
                if (oRet != null)
                {
                    Logger.DoLog("PanelMatrix[{2}].FindObject({0}) found object type: {1}", nOid, oRet.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PanelMatrix[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        #endregion FindObject

		#region FindObjectDeep

        /// <summary>
        /// This method is used to search for a child (at all hierarchy levels) of this class instance
        /// that has an OID matching the OID passed into this method.
        /// </summary>
        /// <param name="nOid"><see cref="System.Int32"/>The OID being searched for.</param>
        /// <returns>A reference to the instance found; otherwise null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
		{
            return FindObjectDeep((long)nOid);
		}

        /// <summary>
        /// This method is used to search for a child (at all hierarchy levels) of this class instance
        /// that has an OID matching the OID passed into this method.
        /// </summary>
        /// <param name="nOid"><see cref="System.Int64"/>The OID being searched for.</param>
        /// <returns>A reference to the instance found; otherwise null if not found.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject oRet = null;
			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PanelMatrix[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
            try { oRet = InternalFindObjectDeep(nOid); return oRet; } 
            catch (Exception ex) { Logger.DoLog("PanelMatrix.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); throw; }
            finally
            {
                if (oRet != null)
                {
                    Logger.DoLog("PanelMatrix[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oRet.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PanelMatrix[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        #endregion FindObjectDeep

        #region GetChildServerObjects

        /// <summary>
		/// Get a list of all child objects (recursively) that are actually server objects that are owned by this object.
		/// The referencing objects are not included.  Only the objects creating the referenced are included.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="nHierarchyLevel">The current hierarchy level.</param>
		/// <param name="dictServerObjects">A dictionary of type ServerObjectBase to Int32 for storing a list of all child
		/// objects that are owned by this instance and a hierarchy "distance" from this object to the child object.</param>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The check comes before the try, because the finally block below reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PanelMatrix[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
            try { InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); } 
            catch (Exception ex) { Logger.DoLog("PanelMatrix.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); throw; }
            finally
            {
                Logger.DoLog("PanelMatrix[{2}]:GetChildServerObjects({0},{1}) returning {3} objects." , bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
		}

		#endregion GetChildServerObjects

        #region GetChildSubObjects

        /// <summary>
		/// Get a list of all child objects (recursively) that are actually subobjects that are owned by this object.
        /// Only those sub-objects owned by this object (and all its sub-objects) are returned.  Sub-objects of
        /// server objects accessed through this instance (and their subobjects) are not returned.
		/// The referencing objects are not included.  Only the objects creating the referenced are included.
		/// </summary>
		/// <param name="childObjects">The list of sub-objects to be populated.  This parameter must not be null.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");
			
            try { InternalGetChildSubObjects(childObjects); } 
            catch (Exception ex) { Logger.DoLog("PanelMatrix.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); throw; }
		}

		#endregion GetChildSubObjects

        #region FindServerObject

        /// <summary>
        /// Search through this instance (and all child objects) looking for an object with the same class name and the given ServerObjectId.  
        /// An instance of that object will be returned if found.
        /// </summary>
        /// <param name="nServerObjectId"><see cref="System.Int32"/> ServerObjectId of the object to be found.</param>
        /// <returns><see cref="IObject"/>The instance found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Search through this instance (and all child objects) looking for an object with the same class name and the given ServerObjectId.  
        /// An instance of that object will be returned if found.
        /// </summary>
        /// <param name="nServerObjectId"><see cref="System.Int64"/> ServerObjectId of the object to be found.</param>
        /// <returns><see cref="IObject"/>The instance found.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject oRet = null;
			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PanelMatrix[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
            try { oRet = InternalFindServerObject(nServerObjectId); return oRet; } 
            catch (Exception ex) { Logger.DoLog("PanelMatrix.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex); throw; }
            finally
            {
                if (oRet != null)
                {
                    Logger.DoLog("PanelMatrix[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oRet.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PanelMatrix[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        #endregion FindServerObject

        #region IsReferencedInHierarchy

        /// <summary>
        /// This method is used to search for a sub-object OID in this object's hiearchy.  True will be returned if found; otherwise, false.
        /// </summary>
        /// <param name="nOid"><see cref="System.Int32"/>OID to be found.</param>
        /// <returns><see cref="Boolean"/>True if found; otherwise, false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This method is used to search for a sub-object OID in this object's hiearchy.  True will be returned if found; otherwise, false.
        /// </summary>
        /// <param name="nOid"><see cref="System.Int64"/>OID to be found.</param>
        /// <returns><see cref="Boolean"/>True if found; otherwise, false.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            Boolean bRet = false;
			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting PanelMatrix[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
            try { bRet = InternalIsReferencedInHierarchy(nOid); return bRet; } 
            catch (Exception ex) { Logger.DoLog("PanelMatrix.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); throw; }
            finally
            {
                Logger.DoLog("PanelMatrix[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID_Long);
            }
        }

        #endregion IsReferencedInHierarchy

        #region Undo

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the undo operation is restored.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object original = undoProperty.Value;

            switch (propertyId)
            {
                case PropertyId.PanelMatrix_Rows:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldRows.ToString() + "] Orig Value = [" + (original == null ? null : original.ToString()) + "].", "Undo");
                    Int32 tempRows = _fieldRows;
                    // The recorded value is written straight into the field, with no server call.
                    // The cast fails if the stored value is not of the field's type.
                    _fieldRows = (Int32)original;
                    original = tempRows;
                    break;
                case PropertyId.PanelMatrix_Columns:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldColumns.ToString() + "] Orig Value = [" + (original == null ? null : original.ToString()) + "].", "Undo");
                    Int32 tempColumns = _fieldColumns;
                    _fieldColumns = (Int32)original;
                    original = tempColumns;
                    break;
                case PropertyId.PanelMatrix_OriginalPanelPosX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOriginalPanelPosX.ToString() + "] Orig Value = [" + (original == null ? null : original.ToString()) + "].", "Undo");
                    Int32 tempOriginalPanelPosX = _fieldOriginalPanelPosX;
                    _fieldOriginalPanelPosX = (Int32)original;
                    original = tempOriginalPanelPosX;
                    break;
                case PropertyId.PanelMatrix_OriginalPanelPosY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOriginalPanelPosY.ToString() + "] Orig Value = [" + (original == null ? null : original.ToString()) + "].", "Undo");
                    Int32 tempOriginalPanelPosY = _fieldOriginalPanelPosY;
                    _fieldOriginalPanelPosY = (Int32)original;
                    original = tempOriginalPanelPosY;
                    break;
                case PropertyId.PanelMatrix_DuplicateId:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDuplicateId.ToString() + "] Orig Value = [" + (original == null ? null : original.ToString()) + "].", "Undo");
                    Int32 tempDuplicateId = _fieldDuplicateId;
                    _fieldDuplicateId = (Int32)original;
                    original = tempDuplicateId;
                    break;
                case PropertyId.PanelMatrix_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (original == null ? null : original.ToString()) + "].", "Undo");
                    Double tempOffsetX = _fieldOffsetX;
                    _fieldOffsetX = (Double)original;
                    original = tempOffsetX;
                    break;
                case PropertyId.PanelMatrix_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (original == null ? null : original.ToString()) + "].", "Undo");
                    Double tempOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (Double)original;
                    original = tempOffsetY;
                    break;
                default:
                    original = OnCustomUndo(propertyId, original);
                    break;
            }
        }

        #endregion Undo

		#region Internal FindObject Methods

		/// <summary>
		/// Search through this sub-object looking for an object with the given OID.  
		/// An instance of that object will found if it exist.
		/// </summary>
		/// <param name="nOid"><see cref="System.Int32"/> OID of the object to be found.</param>
		/// <returns><see cref="IObject"/>The instance found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Search through this sub-object looking for an object with the given OID.  
		/// An instance of that object will found if it exist.
		/// </summary>
		/// <param name="nOid"><see cref="System.Int64"/> OID of the object to be found.</param>
		/// <returns><see cref="IObject"/>The instance found.</returns>
		public override IObject InternalFindObject(long nOid)
		{
			IObject oRet;
			try
			{
				// The search order is this object, then Panel, ink spots, omitted panels, names,
				// and then the custom hook. The first match wins.
				if (OID_Long == nOid) { oRet = this; return oRet; }
				IObject oTemp = null;
				if (_fieldPanel != null)
				{
					if (_fieldPanel.OID_Long == nOid) { oRet = _fieldPanel; return oRet; }
					oTemp = ((InternalIObject)_fieldPanel).InternalFindObject(nOid);
					if (oTemp != null) { oRet = oTemp; return oRet; }
				}
				if (_fieldPanelInkSpotReferences != null)
				{
					if (_fieldPanelInkSpotReferences.OID_Long == nOid) { oRet = _fieldPanelInkSpotReferences; return oRet; }
					oTemp = ((InternalIObject)_fieldPanelInkSpotReferences).InternalFindObject(nOid);
					if (oTemp != null) { oRet = oTemp; return oRet; }
				}
				if (_fieldOmittedPanels != null)
				{
					if (_fieldOmittedPanels.OID_Long == nOid) { oRet = _fieldOmittedPanels; return oRet; }
					oTemp = ((InternalIObject)_fieldOmittedPanels).InternalFindObject(nOid);
					if (oTemp != null) { oRet = oTemp; return oRet; }
				}
				if (_fieldPanelNames != null)
				{
					if (_fieldPanelNames.OID_Long == nOid) { oRet = _fieldPanelNames; return oRet; }
					oTemp = ((InternalIObject)_fieldPanelNames).InternalFindObject(nOid);
					if (oTemp != null) { oRet = oTemp; return oRet; }
				}
				oTemp = OnInternalFindObject(nOid);
				oRet = oTemp; return oRet;
			}
			catch (Exception ex) { Logger.DoLog("PanelMatrix.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex); throw; }
		}

		#endregion Internal FindObject Methods

		#region Internal FindObjectDeep Methods

		/// <summary>
		/// This method is used to search for a child (at all hierarchy levels) of this class instance that has an OID matching the OID passed into this method.
		/// </summary>
		/// <param name="nOid"><see cref="System.Int32"/>The OID being searched for.</param>
		/// <returns>A reference to the instance found; otherwise null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
		{
            return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// This method is used to search for a child (at all hierarchy levels) of this class instance that has an OID matching the OID passed into this method.
		/// </summary>
		/// <param name="nOid"><see cref="System.Int64"/>The OID being searched for.</param>
		/// <returns>A reference to the instance found; otherwise null if not found.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject oTemp = null;
                if (OID_Long == nOid) { return this; }
                if (_fieldPanel != null)
                {
                    if (_fieldPanel.OID_Long == nOid) { return _fieldPanel; }
                    oTemp = ((InternalIObject)_fieldPanel).InternalFindObjectDeep(nOid);
                    if (oTemp != null) { return oTemp; }
                }
                if (_fieldPanelInkSpotReferences != null)
                {
                    if (_fieldPanelInkSpotReferences.OID_Long == nOid) { return _fieldPanelInkSpotReferences; }
                    oTemp = ((InternalIObject)_fieldPanelInkSpotReferences).InternalFindObjectDeep(nOid);
                    if (oTemp != null) { return oTemp; }
                }
                if (_fieldOmittedPanels != null)
                {
                    if (_fieldOmittedPanels.OID_Long == nOid) { return _fieldOmittedPanels; }
                    oTemp = ((InternalIObject)_fieldOmittedPanels).InternalFindObjectDeep(nOid);
                    if (oTemp != null) { return oTemp; }
                }
                if (_fieldPanelNames != null)
                {
                    if (_fieldPanelNames.OID_Long == nOid) { return _fieldPanelNames; }
                    oTemp = ((InternalIObject)_fieldPanelNames).InternalFindObjectDeep(nOid);
                    if (oTemp != null) { return oTemp; }
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }

        #endregion Internal FindObjectDeep Methods

		#region Internal FindServerObject Methods

		/// <summary>
		/// Search through this sub-object looking for an object with the given ServerObjectId.  
        /// An instance of that object will found if it exist.
		/// </summary>
        /// <param name="nServerObjectId"><see cref="System.Int32"/> ServerObjectId of the object to be found.</param>
		/// <returns><see cref="IObject"/>The instance found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Search through this sub-object looking for an object with the given ServerObjectId.  
        /// An instance of that object will found if it exist.
        /// </summary>
        /// <param name="nServerObjectId"><see cref="System.Int64"/> ServerObjectId of the object to be found.</param>
        /// <returns><see cref="IObject"/>The instance found.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // This object's own server id is never compared. Only the children and the hook
                // are searched.
                if (_fieldPanel != null)
                {
                    IObject tempRet = ((InternalIObject)_fieldPanel).InternalFindServerObject(nServerObjectId);
                    if (tempRet != null)
                        return tempRet;
                }
                if (_fieldPanelInkSpotReferences != null)
                {
                    IObject tempRet = ((InternalIObject)_fieldPanelInkSpotReferences).InternalFindServerObject(nServerObjectId);
                    if (tempRet != null)
                        return tempRet;
                }
                if (_fieldOmittedPanels != null)
                {
                    IObject tempRet = ((InternalIObject)_fieldOmittedPanels).InternalFindServerObject(nServerObjectId);
                    if (tempRet != null)
                        return tempRet;
                }
                if (_fieldPanelNames != null)
                {
                    IObject tempRet = ((InternalIObject)_fieldPanelNames).InternalFindServerObject(nServerObjectId);
                    if (tempRet != null)
                        return tempRet;
                }
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }

        #endregion Internal FindServerObject Methods

		#region InternalGetChildServerObjects

		/// <summary>
		/// Get a list of all child objects (recursively) that are actually server objects that are owned by this object.
		/// The ReferenceOnly objects are not included.  Only the objects creating the ReferenceOnly are included.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="nHierarchyLevel">The current hierarchy level.</param>
		/// <param name="dictServerObjects">A dictionary of type ServerObjectBase to Int32 for storing a list of all child
		/// objects that are owned by this instance and a hierarchy "distance" from this object to the child object.</param>
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before visiting children, so every direct child is
				// recorded one level deeper than this object.
				nHierarchyLevel++;
				// Resource children and their subtrees are skipped entirely.
				if (_fieldPanel != null && !_fieldPanel.IsResourceObject)
				{
					((InternalIObject)_fieldPanel).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldPanelInkSpotReferences != null && !_fieldPanelInkSpotReferences.IsResourceObject)
				{
					((InternalIObject)_fieldPanelInkSpotReferences).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldOmittedPanels != null && !_fieldOmittedPanels.IsResourceObject)
				{
					((InternalIObject)_fieldOmittedPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldPanelNames != null && !_fieldPanelNames.IsResourceObject)
				{
					((InternalIObject)_fieldPanelNames).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex) { Logger.DoLog("PanelMatrix.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex); throw; }
		}

		#endregion InternalGetChildServerObjects

        #region InternalGetChildSubObjects

        /// <summary>
        /// Get a list of all child objects (recursively) that are actually subobjects that are owned by this object.
        /// The ReferenceOnly objects are not included.  Only the objects creating the ReferenceOnly are included.
        /// </summary>
        /// <param name="childObjects">The list of sub-objects to be populated.  This parameter must not be null.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is in parent-first order.
                childObjects.Add(this);
                // Named or resource children are not descended into. Their sub-objects belong to
                // another owner.
                if (_fieldPanel != null && !_fieldPanel.IsResourceObject && !_fieldPanel.IsNamedObject)
                {
                    ((InternalIObject)_fieldPanel).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldPanelInkSpotReferences != null && !_fieldPanelInkSpotReferences.IsResourceObject && !_fieldPanelInkSpotReferences.IsNamedObject)
                {
                    ((InternalIObject)_fieldPanelInkSpotReferences).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldOmittedPanels != null && !_fieldOmittedPanels.IsResourceObject && !_fieldOmittedPanels.IsNamedObject)
                {
                    ((InternalIObject)_fieldOmittedPanels).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldPanelNames != null && !_fieldPanelNames.IsResourceObject && !_fieldPanelNames.IsNamedObject)
                {
                    ((InternalIObject)_fieldPanelNames).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }

        #endregion InternalGetChildSubObjects

        #region InternalIsReferencedInHierarchy

        /// <summary>
        /// This method is called to determine if this class instance references (at any level in it's hierarchy) a sub-object with the given nOid.
        /// </summary>
        /// <param name="nOid"><see cref="System.Int32"/>The OID of the object being looked for.</param>
        /// <returns>True if the given OID is referenced; otherwise, false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This method is called to determine if this class instance references (at any level in it's hierarchy) a sub-object with the given nOid.
        /// </summary>
        /// <param name="nOid"><see cref="System.Int64"/>The OID of the object being looked for.</param>
        /// <returns>True if the given OID is referenced; otherwise, false.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The order and the first-match rule are the same as in InternalFindObject.
                if (OID_Long == nOid) { return true; }
                if (_fieldPanel != null)
                {
                    if (_fieldPanel.OID_Long == nOid) { return true; }
                    if (((InternalIObject)_fieldPanel).InternalIsReferencedInHierarchy(nOid)) { return true; }
                }
                if (_fieldPanelInkSpotReferences != null)
                {
                    if (_fieldPanelInkSpotReferences.OID_Long == nOid) { return true; }
                    if (((InternalIObject)_fieldPanelInkSpotReferences).InternalIsReferencedInHierarchy(nOid)) { return true; }
                }
                if (_fieldOmittedPanels != null)
                {
                    if (_fieldOmittedPanels.OID_Long == nOid) { return true; }
                    if (((InternalIObject)_fieldOmittedPanels).InternalIsReferencedInHierarchy(nOid)) { return true; }
                }
                if (_fieldPanelNames != null)
                {
                    if (_fieldPanelNames.OID_Long == nOid) { return true; }
                    if (((InternalIObject)_fieldPanelNames).InternalIsReferencedInHierarchy(nOid)) { return true; }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) { Logger.DoLog("PanelMatrix.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); throw; }
        }

        #endregion InternalIsReferencedInHierarchy
	}
}
