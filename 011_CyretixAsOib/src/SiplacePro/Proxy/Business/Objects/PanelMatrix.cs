namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using Cyretix.As.Oib.Common.Proxy.Logging;
     using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

    /// <summary>
    /// Serializable sealed proxy. It implements IDeserializationCallback so a deserialized copy can
    /// be bound to a session and its parents, IProxy so callers can reach the raw channel, and
    /// IUndo so rollback can restore cached fields. Instances come from the public constructors,
    /// which create a new object on the server, or from the internal ones, which wrap data or
    /// notifications already received.
    /// </summary>
    [System.Serializable]
    public sealed class PanelMatrix : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Barcode fiducial references keyed by a pair of integers. Unlike the other three
        /// dictionaries, it is built and refreshed only in OnLoadData, has no public property and
        /// is not visited by the Find and hierarchy methods below.
        /// </summary>
        private Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string> _fieldPanelBarcodeFiducialReferences;
        /// <summary>
        /// Composite child exposed read-only through Panel. LoadData replaces or refreshes it,
        /// ProcessCreateNotification creates it, ProcessUpdateNotification updates it, and a delete
        /// notification naming its OID sets it to null.
        /// </summary>
        private Panel _fieldPanel;
        /// <summary>
        /// Ink spot references keyed by a pair of integers. Created in LoadData or in the
        /// notification constructors, with handlers that forward edits to the channel unless this
        /// is a resource object.
        /// </summary>
        private Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string> _fieldPanelInkSpotReferences;
        /// <summary>
        /// Omitted-panel flags keyed by a pair of integers, built and wired like the ink spot
        /// dictionary. OmitPanel and OmitAllPanels change the server directly and then call
        /// BusinessRuleReload instead of editing this dictionary.
        /// </summary>
        private Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, bool> _fieldOmittedPanels;
        /// <summary>
        /// Panel names keyed by a pair of integers, built and wired the same way. Server calls such
        /// as RowsWithNameUpdate and SetMatrixSize do not edit it locally.
        /// </summary>
        private Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string> _fieldPanelNames;
        /// <summary>
        /// Local caches of server values. The initial values match the DefaultValue attributes on
        /// the properties. Objects built from a create notification keep them until an update
        /// packet or LoadData overwrites them.
        /// </summary>
        private int _fieldRows = 1;
        private int _fieldColumns = 1;
        private int _fieldOriginalPanelPosX = 1;
        private int _fieldOriginalPanelPosY = 1;
        private int _fieldDuplicateId = 0;
        /// <summary>
        /// Offset caches in millimetres, as the OffsetX and OffsetY documentation gives them.
        /// Written by the property setters, OnSetOffsetBusinessRuleCheck, LoadData, update packets
        /// and Undo.
        /// </summary>
        private double _fieldOffsetX = 0d;
        private double _fieldOffsetY = 0d;

    /// <summary>
    /// Read-only composite link. With no setter, the child changes only through the server and the
    /// notification or load paths that replace _fieldPanel.
    /// </summary>
    [Documentation("Link to all associated panels.Note: A panel is a portion of a printed circuit board, which is either a logical division of one board or one of several smaller boards made from one board.")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Model(true)]
	[PropertyStereoType(PropertyType.Composite)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Panel")]
    public Panel Panel
	{
		// Returns the cached child without a server call. It is null until LoadData or a create
		// notification supplies one, and null again after a delete notification for its OID.
		get => _fieldPanel;
	}

	/// <summary>
	/// Row count with a declared range of 1 to 999999. The setter does not check this range itself
	/// and passes the value to the server as given, so any rejection arrives as an exception from
	/// the channel.
	/// </summary>
	[RangeValue((int) 1, (int) 999999)]
	[System.ComponentModel.DefaultValue((int) 1)]
	[Documentation("Number of rows (m) in this matrix. Rows represent Panels with respect to the y-Axis.")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public int Rows
	{
		get { return _fieldRows; }
		set
		{
			// Assigning the cached value again returns here, so no server round trip, rollback
			// record or transaction scope is made. For example, assigning 3 when _fieldRows is
			// already 3 does nothing.
			if (_fieldRows.Equals(value)) return;

			// The scope wraps the whole retry loop. Commit below is reached only when no exception
			// escapes the loop; an exception rethrown from the general catch leaves the using
			// block without it.
			using (var scope = new TransactionScope(SessionInstance))
			{
				// tryCount is never incremented in the loop body itself. It changes only through
				// the ref parameter of ForceCheckAlive and HandleCommunicationError, and the loop
				// ends early on the first successful break.
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// A liveness check replaces the call only when the service is marked not
						// alive and the session is not initializing. During initialization the
						// call is attempted regardless of IsServiceAlive.
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							// This pass makes no server call. The loop goes round again with
							// whatever tryCount and session state the helper leaves behind.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							// Order matters: the server is changed first. Only if that call
							// returns is the old value handed to RollbackManager and the field
							// overwritten, so a failing call leaves both the cache and the
							// rollback record untouched.
							GetChannel().set_Rows(OID, ParentId, ServerObjectId, value);
							// call a rollback manager that saves the old value at the first time
							RollbackManager.Set(_fieldRows, PropertyId.PanelMatrix_Rows, this);
							_fieldRows = value;
                            // A successful call marks the service alive, so the next operation on
                            // this session skips the liveness check.
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// Communication and socket failures are retried, not thrown. The helper
						// receives tryCount by ref and the session, so it can change both the
						// attempt count and the session state.
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                    }
                    catch (System.Exception e)
					{
                        // Any other exception is logged with the property name and rethrown
                        // unchanged. This ends the loop without a retry and without Commit.
                        Logger.DoLog(
                        "PanelMatrix:int Rows: Got exception!",
                        Logger.LogLevel.Error,
                        e);
						throw;
					}
				}
			    // Reached after success, and also when the attempts run out without one. In the
			    // second case _fieldRows still holds its old value and no rollback record was
			    // made.
			    scope.Commit();
			}
		}
	}

	/// <summary>
	/// Column count, handled like Rows. It has the same declared range of 1 to 999999 and the same
	/// retry loop, calls the server before RollbackManager.Set, and updates the cache only after
	/// the channel returns.
	/// </summary>
	[RangeValue((int) 1, (int) 999999)]
	[System.ComponentModel.DefaultValue((int) 1)]
	[Documentation("Number of columns (n) in this matrix. Columns represent Panels/Receptacles with respect to the x-Axis.")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public int Columns
	{
		get { return _fieldColumns; }
		set
		{
			// An unchanged value returns early, with no server call and no rollback record.
			if (_fieldColumns.Equals(value)) return;

			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							// Same order as in Rows: channel first, then the rollback record of
							// the old column count, then the cache.
							GetChannel().set_Columns(OID, ParentId, ServerObjectId, value);
							// call a rollback manager that saves the old value at the first time
							RollbackManager.Set(_fieldColumns, PropertyId.PanelMatrix_Columns, this);
							_fieldColumns = value;
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Exception e)
					{
                        Logger.DoLog(
                        "PanelMatrix:int Columns: Got exception!",
                        Logger.LogLevel.Error,
                        e);
						throw;
					}
				}
			    scope.Commit();
			}
		}
	}

    /// <summary>
    /// X position of the original panel. Unlike Rows and Columns it carries no RangeValue
    /// attribute; its setter follows the same retry, rollback and cache pattern.
    /// </summary>
    [System.ComponentModel.DefaultValue((int) 1)]
	[Documentation("X coordinate of the original panel from which matrix is created.  Default: 1")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public int OriginalPanelPosX
	{
		get { return _fieldOriginalPanelPosX; }
		set
		{
			// Repeated assignments of the same value cost no server call or rollback record.
			if (_fieldOriginalPanelPosX.Equals(value)) return;

			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().set_OriginalPanelPosX(OID, ParentId, ServerObjectId, value);
							// call a rollback manager that saves the old value at the first time
							RollbackManager.Set(_fieldOriginalPanelPosX, PropertyId.PanelMatrix_OriginalPanelPosX, this);
							_fieldOriginalPanelPosX = value;
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Exception e)
					{
                        Logger.DoLog(
                        "PanelMatrix:int OriginalPanelPosX: Got exception!",
                        Logger.LogLevel.Error,
                        e);
						throw;
					}
				}
			    scope.Commit();
			}
		}
	}

    /// <summary>
    /// Y counterpart of OriginalPanelPosX with the same setter pattern. Equality is checked against
    /// the cached value only, so a server-side change not yet received by notification is not seen
    /// here.
    /// </summary>
    [System.ComponentModel.DefaultValue((int) 1)]
	[Documentation("Y coordinate of the original panel from which matrix is created.  Default: 1")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
    public int OriginalPanelPosY
	{
		get { return _fieldOriginalPanelPosY; }
		set
		{
			if (_fieldOriginalPanelPosY.Equals(value)) return;

			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().set_OriginalPanelPosY(OID, ParentId, ServerObjectId, value);
							// call a rollback manager that saves the old value at the first time
							RollbackManager.Set(_fieldOriginalPanelPosY, PropertyId.PanelMatrix_OriginalPanelPosY, this);
							_fieldOriginalPanelPosY = value;
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Exception e)
					{
                        Logger.DoLog(
                        "PanelMatrix:int OriginalPanelPosY: Got exception!",
                        Logger.LogLevel.Error,
                        e);
						throw;
					}
				}
			    scope.Commit();
			}
		}
	}

	/// <summary>
	/// Exposes the live dictionary proxy, which callers edit in place. When the handlers are
	/// attached, each add, remove or clear is sent to the server by the OnPanelInkSpotReferences
	/// handlers. The three CollectionType attributes describe the two integer key parts and the
	/// string value.
	/// </summary>
	[Documentation("Link to different inkspots on the current panel matrix.")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Model(true)]
	[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
	[CollectionType("int", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Int)]
	[CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
	[PropertyStereoType(PropertyType.Collection)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string> PanelInkSpotReferences
	{
		get => _fieldPanelInkSpotReferences;
	}

	/// <summary>
	/// Omitted flags per two-integer key. Edits made through this dictionary go through
	/// OnOmittedPanelsAdding, Removing and Clearing when those handlers are attached; OmitPanel and
	/// OmitAllPanels are separate server calls.
	/// </summary>
	[Documentation("A Link to a list of excluded panels in a panelmatrix by column and row.")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Model(true)]
	[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
	[CollectionType("int", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Int)]
	[CollectionType("bool", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Bool)]
	[PropertyStereoType(PropertyType.Collection)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, bool> OmittedPanels
	{
		get => _fieldOmittedPanels;
	}

	/// <summary>
	/// Panel names per two-integer key. Edits go through the OnPanelNames handlers, and LoadData
	/// replaces entries whose record id differs from the server's.
	/// </summary>
	[Documentation("Links to a list of uniquely-named panels on a board side or panel (for traceability purposes).  Note: Not to be confused with IPanel's Name property, which is obsolete.")]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Model(true)]
	[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
	[CollectionType("int", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Int)]
	[CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
	[PropertyStereoType(PropertyType.Collection)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
    public Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string> PanelNames
	{
		get => _fieldPanelNames;
	}

	/// <summary>
	/// Duplicate id, default 0. The setter uses the same retry, rollback and cache pattern as Rows,
	/// with no declared range.
	/// </summary>
	[System.ComponentModel.DefaultValue((int) 0)]
	[Documentation("Duplicate ID")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public int DuplicateId
	{
		get { return _fieldDuplicateId; }
		set
		{
			if (_fieldDuplicateId.Equals(value)) return;

			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().set_DuplicateId(OID, ParentId, ServerObjectId, value);
							// call a rollback manager that saves the old value at the first time
							RollbackManager.Set(_fieldDuplicateId, PropertyId.PanelMatrix_DuplicateId, this);
							_fieldDuplicateId = value;
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Exception e)
					{
                        Logger.DoLog(
                        "PanelMatrix:int DuplicateId: Got exception!",
                        Logger.LogLevel.Error,
                        e);
						throw;
					}
				}
			    scope.Commit();
			}
		}
	}

	/// <summary>
	/// Model(false) property with no local cache. Both getter and setter call the server every
	/// time, and no RollbackManager record is made, so Undo has no case for it.
	/// </summary>
	[RangeValue((int) 1, (int) 999999)]
	[System.ComponentModel.DefaultValue((int) 1)]
	[Documentation("Assign the number of rows in the panel matrix and assign default names to all panels")]
	[Model(false)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
	public int RowsWithNameUpdate
	{
		get
		{
            // Returned as is when the attempts run out without success, so a result of 0 can mean
            // either a server value of 0 or no answer.
            int ret = 0;
			var tryCount = 0;
			while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
					}
					else
					{
						// The getter runs without a TransactionScope, unlike the setter.
						ret = GetChannel().get_RowsWithNameUpdate(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
				}
				catch (System.Exception e)
				{
                    Logger.DoLog(
                    "PanelMatrix:int RowsWithNameUpdate: Got exception!",
                    Logger.LogLevel.Error,
                    e);
					throw;
				}
			}
			return ret;
		}
		set
		{
			// No equality check and no local field: the value is sent on every assignment.
			// _fieldRows is not changed here and stays as it was until a notification or load
			// updates it.
			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().set_RowsWithNameUpdate(OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                    }
                    catch (System.Exception e)
					{
                        Logger.DoLog(
                        "PanelMatrix:int RowsWithNameUpdate: Got exception!",
                        Logger.LogLevel.Error,
                        e);
						throw;
					}
				}
			    scope.Commit();
			}
		}
	}

	/// <summary>
	/// Column counterpart of RowsWithNameUpdate, read and written through the channel each time,
	/// with no local cache or rollback record.
	/// </summary>
	[RangeValue((int) 1, (int) 999999)]
	[System.ComponentModel.DefaultValue((int) 1)]
	[Documentation("Assign the number of columns in the panel matrix and assign default names to all panels")]
	[Model(false)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
	public int ColumnsWithNameUpdate
	{
		get
		{
            // Stays 0 if no attempt succeeds.
            int ret = 0;
			var tryCount = 0;
			while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
					}
					else
					{
						ret = GetChannel().get_ColumnsWithNameUpdate(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
				}
				catch (System.Exception e)
				{
                    Logger.DoLog(
                    "PanelMatrix:int ColumnsWithNameUpdate: Got exception!",
                    Logger.LogLevel.Error,
                    e);
					throw;
				}
			}
			return ret;
		}
		set
		{
			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							// As with RowsWithNameUpdate, _fieldColumns is not touched;
							// notifications or a later load refresh it.
							GetChannel().set_ColumnsWithNameUpdate(OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                    }
                    catch (System.Exception e)
					{
                        Logger.DoLog(
                        "PanelMatrix:int ColumnsWithNameUpdate: Got exception!",
                        Logger.LogLevel.Error,
                        e);
						throw;
					}
				}
			    scope.Commit();
			}
		}
	}

	/// <summary>
	/// Hides the base Name with a value held on the server. Every read and write is a round trip,
	/// and a read that fails on all attempts returns null.
	/// </summary>
	[Model(false)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
	public new string Name
	{
		get
		{
            // Returned unchanged when every attempt fails with a communication or socket error.
            string ret = null;
			var tryCount = 0;
			while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
					}
					else
					{
						ret = GetChannel().get_Name(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
				}
				catch (System.Exception e)
				{
                    Logger.DoLog(
                    "PanelMatrix:string Name: Got exception!",
                    Logger.LogLevel.Error,
                    e);
					throw;
				}
			}
			return ret;
		}
		set
		{
			// Every assignment is sent, even one equal to the current name, because there is no
			// cached value to compare with.
			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().set_Name(OID, ParentId, ServerObjectId, value);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Exception e)
					{
                        Logger.DoLog(
                        "PanelMatrix:string Name: Got exception!",
                        Logger.LogLevel.Error,
                        e);
						throw;
					}
				}
			    scope.Commit();
			}
			// Runs after the scope is disposed, also when the attempts ran out. It reloads the
			// grandparent Panel or BoardSide, as described at OnBusinessRuleCheckSetName.
			OnBusinessRuleCheckSetName();
		}
	}

    /// <summary>
    /// X offset in mm. The range attribute spans the whole double range, and the setter follows the
    /// Rows pattern with double values.
    /// </summary>
    [RangeValue((double) -1.7976931348623157E+308, (double) 1.7976931348623157E+308)]  // this is what SIPLACE API returns for set/get functions
    [System.ComponentModel.DefaultValue((double) 0)]
	[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.")]
	[Model(true)]
	public double OffsetX
	{
		get { return _fieldOffsetX; }
		set
		{
			// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. So assigning NaN
			// twice, or -0.0 over 0.0, returns here without a server call.
			if (_fieldOffsetX.Equals(value)) return;

			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							// The cast to double does nothing to a double; the value reaches the
							// server unchanged.
							GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, (double)value);
							// call a rollback manager that saves the old value at the first time
							RollbackManager.Set(_fieldOffsetX, PropertyId.PanelMatrix_OffsetX, this);
							_fieldOffsetX = value;
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Exception e)
					{
                        Logger.DoLog(
                        "PanelMatrix:double OffsetX: Got exception!",
                        Logger.LogLevel.Error,
                        e);
						throw;
					}
				}
			    scope.Commit();
			}
		}
	}

    /// <summary>
    /// Y offset in mm, with the same pattern and the same equality rules as OffsetX.
    /// </summary>
    [RangeValue((double) -1.7976931348623157E+308, (double) 1.7976931348623157E+308)]  // this is what SIPLACE API returns for set/get functions
    [System.ComponentModel.DefaultValue((double) 0)]
	[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.")]
	[Model(true)]
	public double OffsetY
	{
		get { return _fieldOffsetY; }
		set
		{
			// Same NaN and signed-zero behaviour as the OffsetX check.
			if (_fieldOffsetY.Equals(value)) return;

			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, (double)value);
							// call a rollback manager that saves the old value at the first time
							RollbackManager.Set(_fieldOffsetY, PropertyId.PanelMatrix_OffsetY, this);
							_fieldOffsetY = value;
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Exception e)
					{
                        Logger.DoLog(
                        "PanelMatrix:double OffsetY: Got exception!",
                        Logger.LogLevel.Error,
                        e);
						throw;
					}
				}
			    scope.Commit();
			}
		}
	}

	/// <summary>
	/// Reads rows and columns from the server without touching _fieldRows or _fieldColumns. An
	/// exception other than a communication or socket failure reaches the outer handler, which logs
	/// and rethrows it, and Commit is skipped.
	/// </summary>
	public void GetMatrixSize(out int plRows, out int plColumns)
	{
		try
		{
            // The channel writes its out values into these locals, which are copied to the
            // parameters after the loop.
            int mock1 = 0;
            int mock2 = 0;

            // The result is 0 and 0 when every attempt fails with a communication or socket error,
            // because mock1 and mock2 are still 0 when they are copied.
            plRows = 0;
            plColumns = 0;
			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().GetMatrixSize(OID, ParentId, ServerObjectId, out mock1, out mock2);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
				}
				// Example: a server answer of 3 rows and 4 columns gives plRows 3 and plColumns 4.
				plRows = mock1;
				plColumns = mock2;
				scope.Commit();
			}
		}
		catch (System.Exception e)
		{
            Logger.DoLog(
            "PanelMatrix.GetMatrixSize(): Got exception!",
            Logger.LogLevel.Error,
            e);
			throw;
		}
	} // function GetMatrixSize

	/// <summary>
	/// Sends both dimensions in one server call, where setting Rows and then Columns would make
	/// two. The cached fields are not changed here; the BusinessRuleReload call that follows
	/// handles them.
	/// </summary>
	public void SetMatrixSize(int lRows, int lColumns)
	{
		try
		{
		    var mock1 = lRows;
		    var mock2 = lColumns;

			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().SetMatrixSize(OID, ParentId, ServerObjectId, mock1, mock2);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
				}
                scope.Commit();
			}
            // Called after the scope is disposed, and also when every attempt failed.
            OnSetMatrixSizeBusinessRuleCheck(lRows, lColumns);
		}
		catch (System.Exception e)
		{
            Logger.DoLog(
            "PanelMatrix.SetMatrixSize(): Got exception!",
            Logger.LogLevel.Error,
            e);
			throw;
		}
	} // function SetMatrixSize

	/// <summary>
	/// Reads both offsets in one server call. It returns 0 and 0 when every attempt fails with a
	/// communication or socket error, and it does not update _fieldOffsetX or _fieldOffsetY.
	/// </summary>
	public void GetOffset(out double pdX, out double pdY)
	{
		try
		{
		    double mock1 = 0;
			double mock2 = 0;

            pdX = 0;
            pdY = 0;

			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().GetOffset(OID, ParentId, ServerObjectId, out mock1, out mock2);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
				}
				// The casts change nothing. For example, a server answer of 12.5 and -3.0 yields
				// pdX 12.5 and pdY -3.0.
				pdX = (double)mock1;
				pdY = (double)mock2;
				scope.Commit();
			}
		}
		catch (System.Exception e)
		{
            Logger.DoLog(
            "PanelMatrix.GetOffset(): Got exception!",
            Logger.LogLevel.Error,
            e);
			throw;
		}
	} // function GetOffset

	/// <summary>
	/// Sets both offsets in one server call. Unlike the OffsetX and OffsetY setters, it has no
	/// equality shortcut and records no per-property rollback value; OnSetOffsetBusinessRuleCheck
	/// handles the cache.
	/// </summary>
	public void SetOffset(double dX, double dY)
	{
		try
		{
            double mock1 = dX;
			var mock2 = dY;
			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().SetOffset(OID, ParentId, ServerObjectId, mock1, mock2);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
				}
                scope.Commit();
			}
            // Runs after the scope, including when every attempt failed. It writes dX and dY into
            // the cache and registers this object for reload on rollback.
            OnSetOffsetBusinessRuleCheck(dX, dY);
		}
		catch (System.Exception e)
		{
            Logger.DoLog(
            "PanelMatrix.SetOffset(): Got exception!",
            Logger.LogLevel.Error,
            e);
			throw;
		}
	} // function SetOffset

	/// <summary>
	/// Asks the server for the offset of the panel at the given row and column and wraps the answer
	/// as a Position proxy. It returns null when the server returns null or no attempt succeeds.
	/// </summary>
	public Position GetMatrixPanelOffsets(int lrow, int lcol)
	{
		try
		{
		    var mock1 = lrow;
			var mock2 = lcol;
		    Position ret = null;
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Position mock3 = null;
			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							mock3 = GetChannel().GetMatrixPanelOffsets(OID, ParentId, ServerObjectId, mock1, mock2);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
				}
				if (mock3 != null)
				{
					// The contract object is turned into a Position proxy with this matrix passed
					// as the owning object; ObjectInstanceHelper defines the meaning of the final
					// flag.
					ret = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Position,Position>(SessionInstance, mock3, this, true);
				}

				scope.Commit();
			}
			return ret;
		}
		catch (System.Exception e)
		{
            Logger.DoLog(
            "PanelMatrix.GetMatrixPanelOffsets(): Got exception!",
            Logger.LogLevel.Error,
            e);
			throw;
		}
	} // function GetMatrixPanelOffsets

	/// <summary>
	/// Reads the name of one panel position from the server. The PanelNames dictionary is not
	/// consulted, and null comes back when every attempt fails.
	/// </summary>
	public string GetName(int lrow, int lcol)
	{
		try
		{
		    var mock1 = lrow;
			var mock2 = lcol;

		    string ret = null;
			string mock3 = null;
			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							mock3 = GetChannel().GetName(OID, ParentId, ServerObjectId, mock1, mock2);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
				}
				// mock3 is still null here if no attempt succeeded.
				ret = mock3;
				scope.Commit();
			}
			return ret;
		}
		catch (System.Exception e)
		{
            Logger.DoLog(
            "PanelMatrix.GetName(): Got exception!",
            Logger.LogLevel.Error,
            e);
			throw;
		}
	} // function GetName

	/// <summary>
	/// Omits every panel in one server call, then BusinessRuleReload runs. OmittedPanels is not
	/// edited here, so its handlers are not triggered.
	/// </summary>
	public void OmitAllPanels()
	{
		try
		{
			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().OmitAllPanels(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
				}
                scope.Commit();
			}
            // Runs after the scope is disposed, whether or not an attempt succeeded.
            OnOmitAllPanelsBusinessRuleCheck();
		}
		catch (System.Exception e)
		{
            Logger.DoLog(
            "PanelMatrix.OmitAllPanels(): Got exception!",
            Logger.LogLevel.Error,
            e);
			throw;
		}
	} // function OmitAllPanels

	/// <summary>
	/// Sets or clears the omit flag for one position through a direct server call, not through the
	/// OmittedPanels dictionary, so OnOmittedPanelsAdding is not involved. bOmit false is passed on
	/// as is.
	/// </summary>
	public void OmitPanel(int nRow, int nColumn, bool bOmit)
	{
		try
		{
		    var mock1 = nRow;
			var mock2 = nColumn;
		    var mock3 = bOmit;

			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().OmitPanel(OID, ParentId, ServerObjectId, mock1, mock2, mock3);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
				}
			    scope.Commit();
			}
            // Receives the original arguments, although the handler below only reloads.
            OnOmitPanelBusinessRuleCheck(nRow, nColumn, bOmit);
		}
		catch (System.Exception e)
		{
            Logger.DoLog(
            "PanelMatrix.OmitPanel(): Got exception!",
            Logger.LogLevel.Error,
            e);
			throw;
		}
	} // function OmitPanel

	/// <summary>
	/// Counterpart of OmitAllPanels: one server call, then BusinessRuleReload.
	/// </summary>
	public void PlaceAllPanels()
	{
		try
		{
			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							GetChannel().PlaceAllPanels(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
				}
                scope.Commit();
			}
            OnPlaceAllPanelsBusinessRuleCheck();
		}
		catch (System.Exception e)
		{
            Logger.DoLog(
            "PanelMatrix.PlaceAllPanels(): Got exception!",
            Logger.LogLevel.Error,
            e);
			throw;
		}
	} // function PlaceAllPanels

	/// <summary>
	/// Asks the server to duplicate this matrix, refreshes this object with Reload, and returns a
	/// proxy for the copy. It returns null when the server returns none or no attempt succeeds.
	/// </summary>
	public PanelMatrix Duplicate()
	{
		try
		{
            PanelMatrix ret = null;
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix mock1 = null;
			using (var scope = new TransactionScope(SessionInstance))
			{
				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
						}
						else
						{
							mock1 = GetChannel().Duplicate(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
					}
				}
                // Reload runs inside the scope before the copy is wrapped, even when no attempt
                // succeeded. It makes its own retried server call and rethrows unexpected
                // exceptions, in which case Commit is skipped.
                Reload();
				if (mock1 != null)
				{
					ret = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PanelMatrix,PanelMatrix>(SessionInstance, mock1, this, true);
				}

                scope.Commit();
			}
			// Perform business rule
            ret = OnDuplicateBusinessRuleCheck(ret);
            // The value returned is whatever OnDuplicateBusinessRuleCheck handed back.
            return ret;
		}
		catch (System.Exception e)
		{
            Logger.DoLog(
            "PanelMatrix.Duplicate(): Got exception!",
            Logger.LogLevel.Error,
            e);
			throw;
		}
	} // function Duplicate



	/// <summary>
	/// Reports the association id held in _aid to the server, passed as an int with the object ids.
	/// It uses the same retry loop and no TransactionScope.
	/// </summary>
	protected override void OnUpdatedAssociation()
	{
        if(Logger.IsDebugEnabled)
        {
            Logger.DoLog(
            "Starting PanelMatrix.OnUpdatedAssociation()");
        }

		var tryCount = 0;
		while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
		{
			try
			{
				if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
				{
					ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
				}
				else
				{
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
					break;
				}
			}
			catch (System.ServiceModel.CommunicationException e)
			{
				ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
			}
			catch (System.Net.Sockets.SocketException e)
			{
				ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
			}
            catch (System.Exception e)
			{
                Logger.DoLog(
                "PanelMatrix.OnUpdatedAssociation(): Got exception!",
                Logger.LogLevel.Error,
                e);
                throw;
			}
		}
	}

    /// <summary>
    /// Fetches a fresh data snapshot and passes it to LoadData inside the retry loop. A resource
    /// object that is already loaded keeps its state, because LoadData returns early for it.
    /// </summary>
    public override void Reload()
    {
        if (Logger.IsDebugEnabled)
        {
            Logger.DoLog(
            "Starting PanelMatrix.Reload()");
        }

        var tryCount = 0;
        while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                }
                else
                {
                    // If LoadData throws, the general catch logs and rethrows, so a partly applied
                    // snapshot is not retried.
                    var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException e)
            {
                ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
            }
            catch (System.Exception e)
            {
                Logger.DoLog(
                "PanelMatrix.Reload(): Got exception!",
                Logger.LogLevel.Error,
                e);
                throw;
            }
        }
    }

    // Methods for Associations

    private int OnPanelInkSpotReferencesAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
        // Dictionary handlers return an int to the dictionary proxy: add handlers return the
        // channel's result, remove and clear handlers return -1. Each runs in its own
        // TransactionScope with no retry loop, so a communication error reaches the code that
        // edited the dictionary.
        var retval = -1;
        // write code for adding the value
        using (var scope = new TransactionScope(SessionInstance))
        {
            // The key is a pair of integers; both parts are sent as separate arguments in the
            // order Key, Value. args.Value must be a string, or the cast throws before any server
            // call.
            var gKey = (System.Collections.Generic.KeyValuePair<int, int>)args.Key;
            retval = GetChannel().PanelInkSpotReferencesAdd2(OID, ParentId, ServerObjectId, gKey.Key , gKey.Value , (string)args.Value);
            scope.Commit();
        }
        return retval;
    }

    private int OnPanelInkSpotReferencesRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
        var retval = -1;
        // write code for removing the value
        using (var scope = new TransactionScope(SessionInstance))
        {
            var gKey = (System.Collections.Generic.KeyValuePair<int, int>)args.Key;
            // The channel call returns nothing that is kept, so this handler returns -1.
            GetChannel().PanelInkSpotReferencesRemove(OID, ParentId, ServerObjectId, gKey.Key, gKey.Value);
            scope.Commit();
        }
        return retval;
    }

    private int OnPanelInkSpotReferencesClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
        var retval = -1;
        // write code for clearing the value
        using (var scope = new TransactionScope(SessionInstance))
        {
            // Clears the server collection in one call.
            GetChannel().PanelInkSpotReferencesClear(OID, ParentId, ServerObjectId);
            scope.Commit();
        }
        return retval;
    }

    private int OnOmittedPanelsAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
        var retval = -1;
        // write code for adding the value
        using (var scope = new TransactionScope(SessionInstance))
        {
            var gKey = (System.Collections.Generic.KeyValuePair<int, int>)args.Key;
            // Same shape as the ink spot add handler, with a bool value. A value of another boxed
            // type makes the unboxing cast throw before the server is called.
            retval = GetChannel().OmittedPanelsAdd2(OID, ParentId, ServerObjectId, gKey.Key , gKey.Value , (bool)args.Value);
            scope.Commit();
        }
        return retval;
    }

    private int OnOmittedPanelsRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
        var retval = -1;
        // write code for removing the value
        using (var scope = new TransactionScope(SessionInstance))
        {
            var gKey = (System.Collections.Generic.KeyValuePair<int, int>)args.Key;
            // Both key parts are sent so the server can find the single entry.
            GetChannel().OmittedPanelsRemove(OID, ParentId, ServerObjectId, gKey.Key, gKey.Value);
            scope.Commit();
        }
        return retval;
    }

    private int OnOmittedPanelsClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
        var retval = -1;
        // write code for clearing the value
        using (var scope = new TransactionScope(SessionInstance))
        {
            GetChannel().OmittedPanelsClear(OID, ParentId, ServerObjectId);
            scope.Commit();
        }
        return retval;
    }

    private int OnPanelNamesAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
        var retval = -1;
        // write code for adding the value
        using (var scope = new TransactionScope(SessionInstance))
        {
            var gKey = (System.Collections.Generic.KeyValuePair<int, int>)args.Key;
            // Same as the ink spot add handler, for panel names.
            retval = GetChannel().PanelNamesAdd2(OID, ParentId, ServerObjectId, gKey.Key , gKey.Value , (string)args.Value);
            scope.Commit();
        }
        return retval;
    }

    private int OnPanelNamesRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
        var retval = -1;
        // write code for removing the value
        using (var scope = new TransactionScope(SessionInstance))
        {
            var gKey = (System.Collections.Generic.KeyValuePair<int, int>)args.Key;
            GetChannel().PanelNamesRemove(OID, ParentId, ServerObjectId, gKey.Key, gKey.Value);
            scope.Commit();
        }
        return retval;
    }

    private int OnPanelNamesClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
    {
        var retval = -1;
        // write code for clearing the value
        using (var scope = new TransactionScope(SessionInstance))
        {
            GetChannel().PanelNamesClear(OID, ParentId, ServerObjectId);
            scope.Commit();
        }
        return retval;
    }

    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPanelMatrix GetChannel()
    {
        // Each call resolves the channel again from SessionManager by the contract name for this
        // session. So every retry attempt asks again instead of reusing a stored channel.
        return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPanelMatrix>("IPanelMatrix", SessionInstance);
    }


    // IProxy interface method
    object IProxy.GetProxy()
    {
        // Hands out the same channel the proxy uses. Calls made on it bypass the retry loop, the
        // transaction scopes and the cache updates of this class.
        return GetChannel();
    }


    // Methods for Business Rules & Partial class

    #region methods for BusinessRules or partial class
    private void OnSetMatrixSizeBusinessRuleCheck(int lRows, int lColumns)
    {
        // you should reload the object with the new matrix!
        BusinessRuleReload();
    }


    /// <summary>
    /// Copies the values just sent into the cache without a per-property rollback record. It then
    /// registers this object with RequiresReloadOnRollback, so rollback for these fields goes
    /// through the session's reload list.
    /// </summary>
    private void OnSetOffsetBusinessRuleCheck(double dX, double dY)
    {
        _fieldOffsetX = dX;
        _fieldOffsetY = dY;

        SessionInstance.RequiresReloadOnRollback(this);
    }

    private void OnOmitAllPanelsBusinessRuleCheck()
    {
        // you should reload the object with the new matrix with omitted panels!
        BusinessRuleReload();
    }

    /// <summary>
    /// Returns the duplicate unchanged. Duplicate assigns this result back, so any change here
    /// alters what callers receive.
    /// </summary>
    private PanelMatrix OnDuplicateBusinessRuleCheck(PanelMatrix ret)
    {
        return ret;
    }

    /// <summary>
    /// Only the grandparent is considered. A Panel grandparent is reloaded and registered for
    /// reload on rollback, and a BoardSide gets the same treatment. Any other type, or a missing
    /// parent or grandparent, leaves everything as is.
    /// </summary>
    private void OnBusinessRuleCheckSetName()
    {
        if (Parent != null && Parent.Parent != null)
        {
            var LPanel = Parent.Parent as Panel;
            var boardside = Parent.Parent as BoardSide;
            // The Panel test comes first, so an object that matched as a Panel never reaches the
            // BoardSide branch.
            if (LPanel != null)
            {
                LPanel.Reload();
                SessionInstance.RequiresReloadOnRollback(LPanel);
            }
            else if (boardside != null)
            {
                boardside.Reload();
                SessionInstance.RequiresReloadOnRollback(boardside);
            }
        }
    }
    #endregion

    // private methods

    private void OnOmitPanelBusinessRuleCheck(int nRow, int nColumn, bool bOmit)
    {
        // The row, column and flag are not used; only BusinessRuleReload is called.
        BusinessRuleReload();
    }

    private void OnPlaceAllPanelsBusinessRuleCheck()
    {
        BusinessRuleReload();
    }

    /// <summary>
    /// Keeps the barcode fiducial references in step with a data snapshot and ignores any other
    /// data type. The first load builds the dictionary, wires its three handlers and fills it;
    /// later loads reconcile it with the snapshot.
    /// </summary>
    protected override void OnLoadData(Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
	{
	    var data = dataObjectBase as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix;
        if (data != null)
        {
            if (_fieldPanelBarcodeFiducialReferences == null)
            {
                // Each dictionary proxy gets a fresh guard list of two false entries;
                // DictionaryProxy defines its use.
                var guardList = new System.Collections.Generic.List<bool> {false, false};
                _fieldPanelBarcodeFiducialReferences =
                    new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string>(SessionInstance, this,
                        AssociationId.PanelMatrix_m_spPanelBarcodeFiducialReferences, false, guardList);
                // Unlike LoadData, this path attaches the handlers whatever IsResourceObject is.
                _fieldPanelBarcodeFiducialReferences.DictionaryAdding +=
                    OnPanelBarcodeFiducialReferencesAdding;
                _fieldPanelBarcodeFiducialReferences.DictionaryRemoving +=
                    OnPanelBarcodeFiducialReferencesRemoving;
                _fieldPanelBarcodeFiducialReferences.DictionaryClearing +=
                    OnPanelBarcodeFiducialReferencesClearing;
                if (data.PanelBarcodeFiducialReferences_CR != null)
                {
                    // Each snapshot entry is ((key part 1, key part 2), (record id, value)). For
                    // example, ((1, 2), (40, "F1")) becomes key (1, 2) with value "F1" and record
                    // id 40.
                    foreach (var keyValuePair in data.PanelBarcodeFiducialReferences_CR)
                    {
                        var bufI1 = keyValuePair.Key.Key;
                        var bufI2 = keyValuePair.Key.Value;
                        var bufS = keyValuePair.Value.Value;
                        var bufI = keyValuePair.Value.Key;

                        // use AddInternal here, because otherwise a Set Method would be called !
                        _fieldPanelBarcodeFiducialReferences.AddInternal(new System.Collections.Generic.KeyValuePair<int, int>(bufI1,bufI2),bufS,bufI);
                    }
                }
            }
            else
            {
                // A null snapshot collection empties the dictionary in the else branch below.
                if (data.PanelBarcodeFiducialReferences_CR != null)
                {
                    // A key whose record id differs is removed and added again. Missing keys are
                    // added, and the keys returned by GetItemsToBeRemovedSimple are removed.
                    var mockDictItemsToBeRemoved = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldPanelBarcodeFiducialReferences, data.PanelBarcodeFiducialReferences_CR);
                    foreach (var keyValuePair in data.PanelBarcodeFiducialReferences_CR)
                    {
                        var bufI1 = keyValuePair.Key.Key;
                        var bufI2 = keyValuePair.Key.Value;
                        var bufS = keyValuePair.Value.Value;
                        var bufI = keyValuePair.Value.Key;


                        var curKey = new System.Collections.Generic.KeyValuePair<int, int>(bufI1, bufI2);
                        // Example: the cache holds (1, 2) with record 40 and the snapshot has (1,
                        // 2) with record 41. The record test fails and the key exists, so the old
                        // entry is removed, dropped from the removal list, and the new one added.
                        // An entry with a matching record id is left as it is.
                        if (!_fieldPanelBarcodeFiducialReferences.ContainsCollectionRecord(curKey, bufI))
                        {
                            if (_fieldPanelBarcodeFiducialReferences.ContainsKey(curKey))
                            {
                                _fieldPanelBarcodeFiducialReferences.RemoveInternal(curKey);
                                mockDictItemsToBeRemoved.Remove(curKey);
                            }
                            // use AddInternal here, because otherwise a Set Method would be called !
                            _fieldPanelBarcodeFiducialReferences.AddInternal(curKey,bufS,bufI);
                        }
                    }
                    // Runs after the add pass, so keys re-added above are not removed again.
                    foreach (var dictItemToBeRemoved in mockDictItemsToBeRemoved)
                    {
                        _fieldPanelBarcodeFiducialReferences.RemoveInternal(dictItemToBeRemoved);
                    }

                }
                else
                {
                    _fieldPanelBarcodeFiducialReferences.ClearInternal();
                }
            }
        }
	}

	/// <summary>
	/// Forwards an added barcode fiducial entry to the server and returns the channel's result to
	/// the dictionary, with no retry loop.
	/// </summary>
	private int OnPanelBarcodeFiducialReferencesAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
	{
	    var retval = -1;
		// write code for adding the value
		using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
		{

            var gKey = (System.Collections.Generic.KeyValuePair<int, int>)args.Key;
            retval = GetChannel().PanelBarcodeFiducialReferencesAdd2(this.OID, this.ParentId, this.ServerObjectId, gKey.Key , gKey.Value , (string)args.Value);
		    scope.Commit();
		}
	    return retval;
	}

	/// <summary>
	/// Removes the entry on the server and returns -1, like the other remove handlers.
	/// </summary>
	private int OnPanelBarcodeFiducialReferencesRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
	{
		// write code for removing the value
		using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
		{
		    var gKey = (System.Collections.Generic.KeyValuePair<int, int>)args.Key;
		    GetChannel().PanelBarcodeFiducialReferencesRemove(this.OID, this.ParentId, this.ServerObjectId, gKey.Key, gKey.Value);
            scope.Commit();
		}
	    return -1;
	}

	/// <summary>
	/// Clears the server collection and returns -1.
	/// </summary>
	private int OnPanelBarcodeFiducialReferencesClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
	{
		// write code for clearing the value
		using (var scope = new Architecture.Objects.TransactionScope(SessionInstance))
		{
			GetChannel().PanelBarcodeFiducialReferencesClear(this.OID, this.ParentId, this.ServerObjectId);
            scope.Commit();
		}
	    return -1;
	}

	/// <summary>
	/// After deserialization the object binds to the session prepared for it, re-enters the static
	/// cache if it is a resource object, and restores parent links. The session must be set first,
	/// because the cache step reads _session.
	/// </summary>
	void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
	{
        SetSessionInstance(Session.InitializingSessionForDeserialization);

        if (_session != null && IsResourceObject)
            _session.ObjectCache.AddStaticNonServer(OID, this);

	    SetParentsAfterDeserialization();
	}


	/// <summary>
	/// Obsolete constructor that uses the default session. It creates a new object on the server
	/// and loads the returned data, with no TransactionScope, unlike the parameterized
	/// constructors.
	/// </summary>
	[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use PanelMatrix(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public PanelMatrix() : base()
	{
        if(Logger.IsDebugEnabled)
        {
            Logger.DoLog(
            "Starting PanelMatrix()");
        }
		var tryCount = 0;
		while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
		{
			try
			{
				if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
				{
					ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
				}
				else
				{
					// If every attempt fails with communication errors, the constructor finishes
					// without LoadData. The field initializers stay in place and the dictionaries
					// remain null.
					LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
					break;
				}
			}
			catch (System.ServiceModel.CommunicationException e)
			{
				ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
			}
			catch (System.Net.Sockets.SocketException e)
			{
				ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
			}
			catch (System.Exception e)
			{
                Logger.DoLog(
                "PanelMatrix(): Got exception!",
                Logger.LogLevel.Error,
                e);
				throw;
			}
		}
	}

    /// <summary>
    /// Same as the obsolete constructor, but bound to the given session.
    /// </summary>
    public PanelMatrix(Session session)
        : base(session)
    {
        if(Logger.IsDebugEnabled)
        {
            Logger.DoLog(
            "Starting PanelMatrix()");
        }
        var tryCount = 0;
        while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                }
                else
                {
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException e)
            {
                ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
            }
            catch (System.Exception e)
            {
                Logger.DoLog(
                    "PanelMatrix(ProxyArch.Session session): Got exception!",
                    Logger.LogLevel.Error,
                    e);
                throw;
            }
        }
    }

    /// <summary>
    /// Obsolete constructor that creates the server object with initial values. A null argument
    /// leaves that property as the new data contract holds it, and the server's answer is loaded
    /// into this proxy.
    /// </summary>
    [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use PanelMatrix(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public PanelMatrix(int? nRows, int? nColumns, int? nOriginalPanelPosX, int? nOriginalPanelPosY, int? nDuplicateId, double? dOffsetX, double? dOffsetY) : base()
	{
        if(Logger.IsDebugEnabled)
        {
            Logger.DoLog(
            "Starting PanelMatrix(nRows,nColumns,nOriginalPanelPosX,nOriginalPanelPosY,nDuplicateId,dOffsetX,dOffsetY)" );
        }
		using (var scope = new TransactionScope(SessionInstance))
		{
  		    var tryCount = 0;
            while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
		    {
			    try
			    {
				    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
				    {
					    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
				    }
				    else
				    {
						// The contract object is rebuilt on every attempt, so a retry sends the
						// same values again.
						var data = new Contracts.Data.Business.Objects.PanelMatrix();
					if (nRows.HasValue)
						data.Rows = nRows.Value;
					if (nColumns.HasValue)
						data.Columns = nColumns.Value;
					if (nOriginalPanelPosX.HasValue)
						data.OriginalPanelPosX = nOriginalPanelPosX.Value;
					if (nOriginalPanelPosY.HasValue)
						data.OriginalPanelPosY = nOriginalPanelPosY.Value;
					if (nDuplicateId.HasValue)
						data.DuplicateId = nDuplicateId.Value;
					if (dOffsetX.HasValue)
						data.OffsetX = dOffsetX.Value;
					if (dOffsetY.HasValue)
						data.OffsetY = dOffsetY.Value;
						// One call creates the object and returns its data. For example, nRows 2
						// and nColumns 3 with the rest null sets only those two properties on the
						// contract.
						LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
				        break;
				    }
			    }
			    catch (System.ServiceModel.CommunicationException e)
			    {
				    ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
			    }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                }
                catch (System.Exception e)
			    {
                    Logger.DoLog(
                    "PanelMatrix(int? nRows,int? nColumns,int? nOriginalPanelPosX,int? nOriginalPanelPosY,int? nDuplicateId,double? dOffsetX,double? dOffsetY): Got exception!",
                    Logger.LogLevel.Error,
                    e);
				    throw;
			    }
		    }
		    // Reached after success or when the attempts run out; in the second case nothing was
		    // loaded.
		    scope.Commit();
		}
	}

    /// <summary>
    /// Session-bound version of the constructor above, with the same handling of null arguments and
    /// the same TransactionScope around the retry loop.
    /// </summary>
    public PanelMatrix(int? nRows, int? nColumns, int? nOriginalPanelPosX, int? nOriginalPanelPosY, int? nDuplicateId, double? dOffsetX, double? dOffsetY, Session session)
        : base(session)
    {
        if(Logger.IsDebugEnabled)
        {
            Logger.DoLog(
            "Starting PanelMatrix(nRows,nColumns,nOriginalPanelPosX,nOriginalPanelPosY,nDuplicateId,dOffsetX,dOffsetY)" );
        }
        using (var scope = new TransactionScope(SessionInstance))
        {
            var tryCount = 0;
            while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                    }
                    else
                    {
                        var data = new Contracts.Data.Business.Objects.PanelMatrix();
                        if (nRows.HasValue)
                            data.Rows = nRows.Value;
                        if (nColumns.HasValue)
                            data.Columns = nColumns.Value;
                        if (nOriginalPanelPosX.HasValue)
                            data.OriginalPanelPosX = nOriginalPanelPosX.Value;
                        if (nOriginalPanelPosY.HasValue)
                            data.OriginalPanelPosY = nOriginalPanelPosY.Value;
                        if (nDuplicateId.HasValue)
                            data.DuplicateId = nDuplicateId.Value;
                        if (dOffsetX.HasValue)
                            data.OffsetX = dOffsetX.Value;
                        if (dOffsetY.HasValue)
                            data.OffsetY = dOffsetY.Value;
                        LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                }
                catch (System.Exception e)
                {
                    Logger.DoLog(
                        "PanelMatrix(int? nRows,int? nColumns,int? nOriginalPanelPosX,int? nOriginalPanelPosY,int? nDuplicateId,double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!",
                        Logger.LogLevel.Error,
                        e);
                    throw;
                }
            }
            scope.Commit();
        }
    }


	/// <summary>
	/// Wraps data already received for a child of parent. The parent is set before LoadData, and
	/// the object is registered in the sub-object cache after LoadData has set its OID.
	/// </summary>
	internal PanelMatrix(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data, IObject parent, Proxy.Architecture.Objects.Session session) : base(session)
	{
		SetParent(parent, true, true);
	    LoadData(data);
		AddToServerObjectSubObjectCache(parent);
	} // Contructor

	/// <summary>
	/// Variant that also records the association id. SetParent gets false as its second flag here,
	/// where the constructor above passes true.
	/// </summary>
	internal PanelMatrix(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data, IObject parent, AssociationId aid, Proxy.Architecture.Objects.Session session)
        : base(session)
	{
		SetParent(parent, false, true);
		LoadData(data);
        // _aid is set after LoadData; OnUpdatedAssociation sends it later.
        _aid = aid;
		AddToServerObjectSubObjectCache(parent);
	} // Contructor

    /// <summary>
    /// Builds the proxy from a create notification. The base constructor takes the notification, an
    /// included update is applied at once, and the three public dictionaries are created empty with
    /// handlers attached. Primitive fields keep their initializers unless that update changes them;
    /// for example, Rows stays 1 when no Rows packet is included.
    /// </summary>
    internal PanelMatrix(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Proxy.Architecture.Objects.Session session)
        : base(session, notificationCreate)
    {
        SetParent(parent, false, true);
        // The object type is set before any update packet is processed.
        UpdateObjectType(ObjectType.PanelMatrix);
        // Check for an update included in the create notification
        if (notificationCreate.NotificationUpdate != null)
        {
            // Update the BaseClass part.
            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
        }
        // The barcode fiducial dictionary is not created on this path; OnLoadData builds it.
        var tmpFieldPanelInkSpotReferencesGuardList = new System.Collections.Generic.List<bool> {false, false};
        _fieldPanelInkSpotReferences =
            new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string>(SessionInstance, this,
                AssociationId.PanelMatrix_m_spPanelInkSpotReferences, false, tmpFieldPanelInkSpotReferencesGuardList);
        _fieldPanelInkSpotReferences.DictionaryAdding +=
            OnPanelInkSpotReferencesAdding;
        _fieldPanelInkSpotReferences.DictionaryRemoving +=
            OnPanelInkSpotReferencesRemoving;
        _fieldPanelInkSpotReferences.DictionaryClearing +=
            OnPanelInkSpotReferencesClearing;
        var tmpFieldOmittedPanelsGuardList = new System.Collections.Generic.List<bool> {false, false};
        _fieldOmittedPanels =
            new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, bool>(SessionInstance, this,
                AssociationId.PanelMatrix_m_spOmittedPanels, false, tmpFieldOmittedPanelsGuardList);
        _fieldOmittedPanels.DictionaryAdding +=
            OnOmittedPanelsAdding;
        _fieldOmittedPanels.DictionaryRemoving +=
            OnOmittedPanelsRemoving;
        _fieldOmittedPanels.DictionaryClearing +=
            OnOmittedPanelsClearing;
        var tmpFieldPanelNamesGuardList = new System.Collections.Generic.List<bool> {false, false};
        _fieldPanelNames =
            new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string>(SessionInstance, this,
                AssociationId.PanelMatrix_m_spPanelNames, false, tmpFieldPanelNamesGuardList);
        _fieldPanelNames.DictionaryAdding +=
            OnPanelNamesAdding;
        _fieldPanelNames.DictionaryRemoving +=
            OnPanelNamesRemoving;
        _fieldPanelNames.DictionaryClearing +=
            OnPanelNamesClearing;
        // Mark this object as loaded
        IsLoaded = true;

		// Registration follows setting IsLoaded, as in the other notification-style constructor.
		AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Like the notification constructor but with no data. The dictionaries start empty with
    /// handlers attached, _aid is recorded, and the object counts as loaded with field defaults.
    /// </summary>
    internal PanelMatrix(IObject parent, AssociationId aid, Proxy.Architecture.Objects.Session session)
        : base(session)
    {
        SetParent(parent, false, true);
        UpdateObjectType(ObjectType.PanelMatrix);
        var tmpFieldPanelInkSpotReferencesGuardList = new System.Collections.Generic.List<bool> {false, false};
        _fieldPanelInkSpotReferences =
            new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string>(SessionInstance, this,
                AssociationId.PanelMatrix_m_spPanelInkSpotReferences, false, tmpFieldPanelInkSpotReferencesGuardList);
        _fieldPanelInkSpotReferences.DictionaryAdding +=
            OnPanelInkSpotReferencesAdding;
        _fieldPanelInkSpotReferences.DictionaryRemoving +=
            OnPanelInkSpotReferencesRemoving;
        _fieldPanelInkSpotReferences.DictionaryClearing +=
            OnPanelInkSpotReferencesClearing;
        var tmpFieldOmittedPanelsGuardList = new System.Collections.Generic.List<bool> {false, false};
        _fieldOmittedPanels =
            new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, bool>(SessionInstance, this,
                AssociationId.PanelMatrix_m_spOmittedPanels, false, tmpFieldOmittedPanelsGuardList);
        _fieldOmittedPanels.DictionaryAdding +=
            OnOmittedPanelsAdding;
        _fieldOmittedPanels.DictionaryRemoving +=
            OnOmittedPanelsRemoving;
        _fieldOmittedPanels.DictionaryClearing +=
            OnOmittedPanelsClearing;
        var tmpFieldPanelNamesGuardList = new System.Collections.Generic.List<bool> {false, false};
        _fieldPanelNames =
            new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string>(SessionInstance, this,
                AssociationId.PanelMatrix_m_spPanelNames, false, tmpFieldPanelNamesGuardList);
        _fieldPanelNames.DictionaryAdding +=
            OnPanelNamesAdding;
        _fieldPanelNames.DictionaryRemoving +=
            OnPanelNamesRemoving;
        _fieldPanelNames.DictionaryClearing +=
            OnPanelNamesClearing;
        _aid = aid;
        // Mark this object as loaded
        IsLoaded = true;

		AddToServerObjectSubObjectCache(parent);
    }


	/// <summary>
	/// Entry point for the base data type. Data that is not a PanelMatrix contract is ignored
	/// without error.
	/// </summary>
	override internal void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
	{
	    var dataAs = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix;
		if (dataAs != null)
		{
			LoadData(dataAs);
		}
	} // LoadDataFromBase

	/// <summary>
	/// Applies a full data snapshot under LockObject. A resource object that is already loaded
	/// returns at once; otherwise IsLoaded is false for the duration, so an exception partway
	/// through leaves it false. The steps run in this order: OID mapping, base data, cache
	/// registration, primitive fields, Panel child, the three dictionaries, static cache, object
	/// type, completion hook.
	/// </summary>
	internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix data)
	{

        // Note: synchronization not strictly necessary since notifications are processed
        // sequentially but this could currently be called from both proxy->client and client->proxy
        lock (LockObject)
        {
            // only try to load non server objects once
            if(IsLoaded && IsResourceObject)
                return;

            // Mark this object as NOT loaded
		    IsLoaded = false;

            // Logged without the IsDebugEnabled check used elsewhere, so every load is logged with
            // its OID.
            Logger.DoLog(
                "Loading PanelMatrix with OID: {0}",
                data.OID);

            // Check if we need to convert our system wide old OID to actual OID
            if (data.OID < 0)
            {
                // Negative OIDs are looked up in MapOids. For example, -12 mapped to 4711 becomes
                // 4711 on the data itself, while an unmapped -12 stays negative.
                if (SessionInstance.MapOids.ContainsKey(data.OID))
                {
                    data.OID = SessionInstance.MapOids[data.OID];
                }
            }

            SetOid(data.OID);
            // Load data for Base classes (ie. only IObject here)
            base.LoadData(data);
            // Registration happens before the fields are filled, so the object is already in the
            // cache under its OID while loading.
            SessionInstance.ObjectCache.AddNonServerReference(OID, this);
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

            _fieldRows = data.Rows;
            _fieldColumns = data.Columns;
            _fieldOriginalPanelPosX = data.OriginalPanelPosX;
            _fieldOriginalPanelPosY = data.OriginalPanelPosY;
            _fieldDuplicateId = data.DuplicateId;
            _fieldOffsetX = data.OffsetX;
            _fieldOffsetY = data.OffsetY;
            // The existing child is reused only when both OID and object type match, and then it
            // loads the new data in place. Otherwise a proxy is obtained for the association
            // PanelMatrix_m_spPanel.
            if (data.Panel != null)
            {
                if (_fieldPanel != null && _fieldPanel.OID == data.Panel.OID && (int)_fieldPanel.ObjectType == data.Panel.ObjectType_Int)
                {
                    _fieldPanel.LoadData(data.Panel);
                }
                else
                {
                    _fieldPanel = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Panel,Panel>(SessionInstance, data.Panel, this, AssociationId.PanelMatrix_m_spPanel, false);
                }
            }
            else
            {
                // A snapshot without a Panel drops the cached child.
                _fieldPanel = null;
            }

            if (_fieldPanelInkSpotReferences == null)
            {
                var tmpFieldPanelInkSpotReferencesGuardList = new System.Collections.Generic.List<bool> {false, false};
                // Resource objects get a dictionary without an association id and without
                // handlers, so edits to it are not forwarded to the server by this class.
                if (IsResourceObject)
                {
                    _fieldPanelInkSpotReferences = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string>(SessionInstance, this, false, tmpFieldPanelInkSpotReferencesGuardList);
                }
                else
                {
                    _fieldPanelInkSpotReferences =
                         new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string>(SessionInstance, this,
                                                                                         AssociationId.PanelMatrix_m_spPanelInkSpotReferences, false, tmpFieldPanelInkSpotReferencesGuardList);
                    _fieldPanelInkSpotReferences.DictionaryAdding +=
                         OnPanelInkSpotReferencesAdding;
                    _fieldPanelInkSpotReferences.DictionaryRemoving +=
                         OnPanelInkSpotReferencesRemoving;
                    _fieldPanelInkSpotReferences.DictionaryClearing +=
                         OnPanelInkSpotReferencesClearing;
                }
                // First fill: each entry is added with its record id. A null collection leaves the
                // new dictionary empty.
                if (data.PanelInkSpotReferences_CR != null)
                {
                    foreach (var keyValuePair in data.PanelInkSpotReferences_CR)
                    {
                        var bufI1 = keyValuePair.Key.Key;
                        var bufI2 = keyValuePair.Key.Value;
                        var bufS = keyValuePair.Value.Value;
                        var bufI = keyValuePair.Value.Key;

                        // use AddInternal here, because otherwise a Set Method would be called !
                        _fieldPanelInkSpotReferences.AddInternal(new System.Collections.Generic.KeyValuePair<int, int>(bufI1,bufI2),bufS,bufI);
                    }
                }
            }
            else
            {
                if (data.PanelInkSpotReferences_CR != null)
                {
                    // Keys to drop are collected before the add pass. Keys replaced below are
                    // taken off this list so they are not removed after being re-added.
                    var mockDictItemsToBeRemoved = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldPanelInkSpotReferences, data.PanelInkSpotReferences_CR);
                    foreach (var keyValuePair in data.PanelInkSpotReferences_CR)
                    {
                        var bufI1 = keyValuePair.Key.Key;
                        var bufI2 = keyValuePair.Key.Value;
                        var bufS = keyValuePair.Value.Value;
                        var bufI = keyValuePair.Value.Key;


                        var curKey = new System.Collections.Generic.KeyValuePair<int, int>(bufI1, bufI2);
                        // only add this key if it doesn't exist or
                        // but a key, but a different reference id
                        // -> before adding it, we need to delete the old one from the dict
                        if (_fieldPanelInkSpotReferences.ContainsCollectionRecord(curKey, bufI))
                        {
                            // Same key with the same record id needs nothing. Example: cache (2,
                            // 1) record 7 and snapshot (2, 1) record 7, so the entry stays.
                            continue;
                        }

                        // Same key with another record id: the old entry is removed first, because
                        // the dictionary cannot hold the key twice.
                        if(_fieldPanelInkSpotReferences.ContainsKey(curKey))
                        {
                            _fieldPanelInkSpotReferences.RemoveInternal(curKey);
                            mockDictItemsToBeRemoved.Remove(curKey);
                        }

                        // use AddInternal here, because otherwise a Set Method would be called !
                        _fieldPanelInkSpotReferences.AddInternal(curKey,bufS,bufI);
                    }
                    // Whatever remains in the list is removed after the add pass.
                    foreach (var dictItemToBeRemoved in mockDictItemsToBeRemoved)
                    {
                        _fieldPanelInkSpotReferences.RemoveInternal(dictItemToBeRemoved);
                    }

                }
                else
                {
                    // A null snapshot collection empties the existing dictionary.
                    _fieldPanelInkSpotReferences.ClearInternal();
                }
            }
            // Omitted panels follow the same create-or-reconcile steps as ink spots, with bool
            // values.
            if (_fieldOmittedPanels == null)
            {
                var tmpFieldOmittedPanelsGuardList = new System.Collections.Generic.List<bool> {false, false};
                if (IsResourceObject)
                {
                    _fieldOmittedPanels = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, bool>(SessionInstance, this, false, tmpFieldOmittedPanelsGuardList);
                }
                else
                {
                    _fieldOmittedPanels =
                         new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, bool>(SessionInstance, this,
                                                                                         AssociationId.PanelMatrix_m_spOmittedPanels, false, tmpFieldOmittedPanelsGuardList);
                    _fieldOmittedPanels.DictionaryAdding +=
                         OnOmittedPanelsAdding;
                    _fieldOmittedPanels.DictionaryRemoving +=
                         OnOmittedPanelsRemoving;
                    _fieldOmittedPanels.DictionaryClearing +=
                         OnOmittedPanelsClearing;
                }
                if (data.OmittedPanels_CR != null)
                {
                    foreach (var keyValuePair in data.OmittedPanels_CR)
                    {
                        var bufI1 = keyValuePair.Key.Key;
                        var bufI2 = keyValuePair.Key.Value;
                        var bufB = keyValuePair.Value.Value;
                        var bufI = keyValuePair.Value.Key;

                        // use AddInternal here, because otherwise a Set Method would be called !
                        _fieldOmittedPanels.AddInternal(new System.Collections.Generic.KeyValuePair<int, int>(bufI1,bufI2),bufB,bufI);
                    }
                }
            }
            else
            {
                if (data.OmittedPanels_CR != null)
                {
                    var mockDictItemsToBeRemoved = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldOmittedPanels, data.OmittedPanels_CR);
                    foreach (var keyValuePair in data.OmittedPanels_CR)
                    {
                        var bufI1 = keyValuePair.Key.Key;
                        var bufI2 = keyValuePair.Key.Value;
                        var bufB = keyValuePair.Value.Value;
                        var bufI = keyValuePair.Value.Key;


                        var curKey = new System.Collections.Generic.KeyValuePair<int, int>(bufI1, bufI2);
                        // only add this key if it doesn't exist or
                        // but a key, but a different reference id
                        // -> before adding it, we need to delete the old one from the dict
                        if (_fieldOmittedPanels.ContainsCollectionRecord(curKey, bufI))
                        {
                            continue;
                        }

                        if(_fieldOmittedPanels.ContainsKey(curKey))
                        {
                            _fieldOmittedPanels.RemoveInternal(curKey);
                            mockDictItemsToBeRemoved.Remove(curKey);
                        }

                        // use AddInternal here, because otherwise a Set Method would be called !
                        _fieldOmittedPanels.AddInternal(curKey,bufB,bufI);
                    }
                    foreach (var dictItemToBeRemoved in mockDictItemsToBeRemoved)
                    {
                        _fieldOmittedPanels.RemoveInternal(dictItemToBeRemoved);
                    }

                }
                else
                {
                    _fieldOmittedPanels.ClearInternal();
                }
            }
            // Panel names follow the same steps, with string values.
            if (_fieldPanelNames == null)
            {
                var tmpFieldPanelNamesGuardList = new System.Collections.Generic.List<bool> {false, false};
                if (IsResourceObject)
                {
                    _fieldPanelNames = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string>(SessionInstance, this, false, tmpFieldPanelNamesGuardList);
                }
                else
                {
                    _fieldPanelNames =
                         new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<int, int>, string>(SessionInstance, this,
                                                                                         AssociationId.PanelMatrix_m_spPanelNames, false, tmpFieldPanelNamesGuardList);
                    _fieldPanelNames.DictionaryAdding +=
                         OnPanelNamesAdding;
                    _fieldPanelNames.DictionaryRemoving +=
                         OnPanelNamesRemoving;
                    _fieldPanelNames.DictionaryClearing +=
                         OnPanelNamesClearing;
                }
                if (data.PanelNames_CR != null)
                {
                    foreach (var keyValuePair in data.PanelNames_CR)
                    {
                        var bufI1 = keyValuePair.Key.Key;
                        var bufI2 = keyValuePair.Key.Value;
                        var bufS = keyValuePair.Value.Value;
                        var bufI = keyValuePair.Value.Key;

                        // use AddInternal here, because otherwise a Set Method would be called !
                        _fieldPanelNames.AddInternal(new System.Collections.Generic.KeyValuePair<int, int>(bufI1,bufI2),bufS,bufI);
                    }
                }
            }
            else
            {
                if (data.PanelNames_CR != null)
                {
                    var mockDictItemsToBeRemoved = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldPanelNames, data.PanelNames_CR);
                    foreach (var keyValuePair in data.PanelNames_CR)
                    {
                        var bufI1 = keyValuePair.Key.Key;
                        var bufI2 = keyValuePair.Key.Value;
                        var bufS = keyValuePair.Value.Value;
                        var bufI = keyValuePair.Value.Key;


                        var curKey = new System.Collections.Generic.KeyValuePair<int, int>(bufI1, bufI2);
                        // only add this key if it doesn't exist or
                        // but a key, but a different reference id
                        // -> before adding it, we need to delete the old one from the dict
                        if (_fieldPanelNames.ContainsCollectionRecord(curKey, bufI))
                        {
                            continue;
                        }

                        if(_fieldPanelNames.ContainsKey(curKey))
                        {
                            _fieldPanelNames.RemoveInternal(curKey);
                            mockDictItemsToBeRemoved.Remove(curKey);
                        }

                        // use AddInternal here, because otherwise a Set Method would be called !
                        _fieldPanelNames.AddInternal(curKey,bufS,bufI);
                    }
                    foreach (var dictItemToBeRemoved in mockDictItemsToBeRemoved)
                    {
                        _fieldPanelNames.RemoveInternal(dictItemToBeRemoved);
                    }

                }
                else
                {
                    _fieldPanelNames.ClearInternal();
                }
            }

            // Resource objects are also added to the static non-server cache, as OnDeserialization
            // does.
            if (IsResourceObject)
            {
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
            }

            UpdateObjectType(ObjectType.PanelMatrix);

            // The completion hook runs before IsLoaded is set back to true.
            OnLoadDataComplete(data);
            // Mark this object as loaded
            IsLoaded = true;
        }
    } // LoadData

	/// <summary>
	/// Routes a create notification by association id. The Panel child is created only when it is
	/// missing or has OID 0; dictionary items go to the matching dictionary, and other ids,
	/// including the barcode fiducial association, go to the custom hook. The dictionaries must
	/// already exist, as LoadData or the internal constructors provide.
	/// </summary>
	internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
	{
		switch ((AssociationId)notificationCreate.AID_Int)
		{
		case AssociationId.PanelMatrix_m_spPanel:
			// A child with a non-zero OID is kept, so a repeated create notification does not
			// replace it.
			if (_fieldPanel == null || _fieldPanel.OID == 0)
				_fieldPanel = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Panel>(SessionInstance, notificationCreate, this);
			break;
		case AssociationId.PanelMatrix_m_spPanelInkSpotReferences:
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
	} // CreateNotification

	/// <summary>
	/// Handles the deletion of a sub-object by OID. The Panel child is detached from the named
	/// server parent and cleared; otherwise each dictionary is asked in turn, the first true ends
	/// the search, and the custom hook decides the rest.
	/// </summary>
	internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
	{
		if (_fieldPanel != null)
		{
            if ((_fieldPanel).OID == nDeleteSubObjectOid)
			{
			    // Without a named server parent, the child is still cleared locally.
			    if (ServerParentNamed != null)
			    {
			        ServerParentNamed.RemoveSubObject(_fieldPanel);
			    }
				_fieldPanel = null;
				return true;
			}
		}
		if (_fieldPanelInkSpotReferences.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			return true;
		if (_fieldOmittedPanels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			return true;
		if (_fieldPanelNames.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			return true;
		return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
	} // DeleteSubObjectNotification

	/// <summary>
	/// Applies the packets of an update notification in order. SetVersionAndUpdate receives the
	/// packet version together with the field by ref, and unknown property ids go to the custom
	/// hook.
	/// </summary>
	internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
	{
		foreach (var notifPacket in notificationUpdate.Packets)
		{
			var version = notifPacket.Version;
			switch ((PropertyId)notifPacket.PropertyId_Int)
			{
			case PropertyId.PanelMatrix_Panel:
				SetVersionAndUpdate<Panel>(PropertyId.PanelMatrix_Panel, version, ref _fieldPanel, (Panel)notifPacket.NewValue);
				break;
			case PropertyId.PanelMatrix_Rows:
				// NewValue is unboxed with a direct cast. For the int cases it must be a boxed
				// int, and for the offsets a boxed double; any other boxed type throws
				// InvalidCastException.
				SetVersionAndUpdate<int>(PropertyId.PanelMatrix_Rows, version, ref _fieldRows, (int)notifPacket.NewValue);
				break;
			case PropertyId.PanelMatrix_Columns:
				SetVersionAndUpdate<int>(PropertyId.PanelMatrix_Columns, version, ref _fieldColumns, (int)notifPacket.NewValue);
				break;
			case PropertyId.PanelMatrix_OriginalPanelPosX:
				SetVersionAndUpdate<int>(PropertyId.PanelMatrix_OriginalPanelPosX, version, ref _fieldOriginalPanelPosX, (int)notifPacket.NewValue);
				break;
			case PropertyId.PanelMatrix_OriginalPanelPosY:
				SetVersionAndUpdate<int>(PropertyId.PanelMatrix_OriginalPanelPosY, version, ref _fieldOriginalPanelPosY, (int)notifPacket.NewValue);
				break;
			case PropertyId.PanelMatrix_DuplicateId:
				SetVersionAndUpdate<int>(PropertyId.PanelMatrix_DuplicateId, version, ref _fieldDuplicateId, (int)notifPacket.NewValue);
				break;
			case PropertyId.PanelMatrix_OffsetX:
				SetVersionAndUpdate<double>(PropertyId.PanelMatrix_OffsetX, version, ref _fieldOffsetX, (double)notifPacket.NewValue);
				break;
			case PropertyId.PanelMatrix_OffsetY:
				SetVersionAndUpdate<double>(PropertyId.PanelMatrix_OffsetY, version, ref _fieldOffsetY, (double)notifPacket.NewValue);
				break;
			default:
				OnCustomProcessUpdateNotification(notifPacket);
				break;
			} // end switch
		} // end foreach
	} // UpdateNotification

	/// <summary>
	/// Logging wrapper around InternalFindObject. The finally block logs the outcome even when the
	/// search throws, and then reports not found because retVal is still null.
	/// </summary>
	public override IObject FindObject(int nOid)
	{
		IObject retVal = null;
        if(Logger.IsDebugEnabled)
        {
            Logger.DoLog(
            "Starting PanelMatrix[{1}]:FindObject({0})", nOid, OID);
        }
        try
        {
            try
            { 
                retVal = InternalFindObject(nOid);
            }
            catch (System.Exception e)
            {
                Logger.DoLog(
                "PanelMatrix.FindObject(): Got exception!",
                Logger.LogLevel.Error,
                e);
                throw;
            }
        }
        finally
        {
            if (retVal != null)
            {
                Logger.DoLog(
                "PanelMatrix[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID);
            }
            else
            {
                Logger.DoLog(
                "PanelMatrix[{1}].FindObject({0}) did not find Object", nOid, OID);
            }
        }
		return retVal;
	} // FindObject

	/// <summary>
	/// Same wrapper around InternalFindObjectDeep.
	/// </summary>
	public override IObject FindObjectDeep(int nOid)
	{
		IObject retVal = null;
        if(Logger.IsDebugEnabled)
        {
            Logger.DoLog(
            "Starting PanelMatrix[{1}]:FindObjectDeep({0})", nOid, OID);
        }
        try
        {
            try
            { 
                retVal = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception e)
            {
                Logger.DoLog(
                "PanelMatrix.FindObjectDeep(): Got exception!",
                Logger.LogLevel.Error,
                e);
                throw;
            }
        }
        finally
        {
            if (retVal != null)
            {
                Logger.DoLog(
                "PanelMatrix[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID);
            }
            else
            {
                Logger.DoLog(
                "PanelMatrix[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
            }
        }
		return retVal;
	} // FindObjectDeep

	/// <summary>
	/// Checks the dictionary argument before any logging, then collects child server objects. The
	/// finally block logs the dictionary's count whether or not the walk succeeded.
	/// </summary>
	public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
	{
		if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
        if(Logger.IsDebugEnabled)
        {
            Logger.DoLog(
            "Starting PanelMatrix[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
        }
        try
        {
            try
            { 
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
                Logger.DoLog(
                "PanelMatrix.GetChildServerObjects(): Got exception!",
                Logger.LogLevel.Error,
                e);
                throw;
            }
        }
        finally
        {
            Logger.DoLog(
                "PanelMatrix[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
        }
	} // GetChildServerObjects

	/// <summary>
	/// Checks the list, delegates to InternalGetChildSubObjects, and logs and rethrows any failure.
	/// </summary>
	public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
	{
		if (childObjects == null) throw new System.ArgumentNullException("childObjects");
        try
        {
            // Call all child GetChildSubObjects
            InternalGetChildSubObjects(childObjects);
        }
        catch (System.Exception e)
        {
            Logger.DoLog(
            "PanelMatrix.GetChildSubObjects(): Got exception!",
            Logger.LogLevel.Error,
            e);
            throw;
        }
	} // GetChildSubObjects

	/// <summary>
	/// Wrapper around InternalFindServerObject with the same start, result and failure logging.
	/// </summary>
	public override IObject FindServerObject(int nServerObjectId)
	{
		IObject retVal = null;
        if(Logger.IsDebugEnabled)
        {
            Logger.DoLog(
            "Starting PanelMatrix[{1}]:FindServerObject({0})", nServerObjectId, OID);
        }
        try
        {
            try
            { 
                retVal = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception e)
            {
                Logger.DoLog(
                "PanelMatrix.FindServerObject(): Got exception!",
                Logger.LogLevel.Error,
                e);
                throw;
            }
        }
        finally
        {
            if (retVal != null)
            {
                Logger.DoLog(
                "PanelMatrix[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID);
            }
            else
            {
                Logger.DoLog(
                "PanelMatrix[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
            }
        }
		return retVal;
	} // FindServerObject

	/// <summary>
	/// Wrapper around InternalIsReferencedInHierarchy. The finally block logs the result, which is
	/// false when the search threw.
	/// </summary>
	public override bool IsReferencedInHierarchy(int nOid)
	{
		bool retVal = false;
        if(Logger.IsDebugEnabled)
        {
            Logger.DoLog(
            "Starting PanelMatrix[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
        }
        try
        {
            try
            { 
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
                Logger.DoLog(
                "PanelMatrix.IsReferencedInHierarchy(): Got exception!",
                Logger.LogLevel.Error,
                e);
                throw;
            }
        }
        finally
        {
            Logger.DoLog(
                "PanelMatrix[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID);
        }
		return retVal;
	} // IsReferencedInHierarchy

    /// <summary>
    /// Restores a cached field from an undo operation: the item's id selects the field, and the
    /// stored value is written back with no server call. Unknown ids go to OnCustomUndo.
    /// </summary>
    void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
    {
       
        // Only the first item of the operation is used.
        var undoItem = operation[0];

        var id = undoItem.Id;
        var val = undoItem.Value;

        switch ((PropertyId)id)
        { 
        case PropertyId.PanelMatrix_Rows:
            // Logs the current and stored values, then writes the stored one. The cast to int
            // matches the int field passed to RollbackManager.Set in the Rows setter.
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + ((PropertyId)id) + "] Value ] [" + _fieldRows + "] Orig Value = [" + (int)val + "].", "Undo");
            var rowsTemp = _fieldRows;
            _fieldRows = (int)val;
            val = rowsTemp;
            break;
        case PropertyId.PanelMatrix_Columns:
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + ((PropertyId)id) + "] Value ] [" + _fieldColumns + "] Orig Value = [" + (int)val + "].", "Undo");
            var columnsTemp = _fieldColumns;
            _fieldColumns = (int)val;
            val = columnsTemp;
            break;
        case PropertyId.PanelMatrix_OriginalPanelPosX:
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + ((PropertyId)id) + "] Value ] [" + _fieldOriginalPanelPosX + "] Orig Value = [" + (int)val + "].", "Undo");
            var originalPanelPosXTemp = _fieldOriginalPanelPosX;
            _fieldOriginalPanelPosX = (int)val;
            val = originalPanelPosXTemp;
            break;
        case PropertyId.PanelMatrix_OriginalPanelPosY:
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + ((PropertyId)id) + "] Value ] [" + _fieldOriginalPanelPosY + "] Orig Value = [" + (int)val + "].", "Undo");
            var originalPanelPosYTemp = _fieldOriginalPanelPosY;
            _fieldOriginalPanelPosY = (int)val;
            val = originalPanelPosYTemp;
            break;
        case PropertyId.PanelMatrix_DuplicateId:
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + ((PropertyId)id) + "] Value ] [" + _fieldDuplicateId + "] Orig Value = [" + (int)val + "].", "Undo");
            var duplicateIdTemp = _fieldDuplicateId;
            _fieldDuplicateId = (int)val;
            val = duplicateIdTemp;
            break;
        case PropertyId.PanelMatrix_OffsetX:
            // Offsets are cast to double, matching the double fields passed to RollbackManager.Set
            // in their setters.
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + ((PropertyId)id) + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + (double)val + "].", "Undo");
            var offsetXTemp = _fieldOffsetX;
            _fieldOffsetX = (double)val;
            val = offsetXTemp;
            break;
        case PropertyId.PanelMatrix_OffsetY:
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + ((PropertyId)id) + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + (double)val + "].", "Undo");
            var offsetYTemp = _fieldOffsetY;
            _fieldOffsetY = (double)val;
            val = offsetYTemp;
            break;
        default:
            // Assume that the Property is from custom code and call the their undo method
            val = OnCustomUndo((PropertyId)id, val);
            break;
        }
    } // Integrated Unde operation via Interface   
 
	/// <summary>
	/// Checks this object first, then each child in a fixed order: Panel, ink spots, omitted
	/// panels, names. For each child it searches the subtree and then compares the child's own OID;
	/// the custom hook comes last, and the first match wins.
	/// </summary>
	public override IObject InternalFindObject(int nOid)
	{
        try
        {
            IObject retVal;
            if (OID == nOid)
            {
                return this;
            }
            if (_fieldPanel != null)
            {
                // The child's subtree is searched before the child's own OID is compared.
                retVal = ((InternalIObject)_fieldPanel).InternalFindObject(nOid);
                if (retVal != null)
                    return retVal;

                if (((IObject)_fieldPanel).OID == nOid)
                    return (IObject) _fieldPanel;
            }
            if (_fieldPanelInkSpotReferences != null)
            {
                retVal = ((InternalIObject)_fieldPanelInkSpotReferences).InternalFindObject(nOid);
                if (retVal != null)
                    return retVal;

                if (((IObject)_fieldPanelInkSpotReferences).OID == nOid)
                    return (IObject) _fieldPanelInkSpotReferences;
            }
            if (_fieldOmittedPanels != null)
            {
                retVal = ((InternalIObject)_fieldOmittedPanels).InternalFindObject(nOid);
                if (retVal != null)
                    return retVal;

                if (((IObject)_fieldOmittedPanels).OID == nOid)
                    return (IObject) _fieldOmittedPanels;
            }
            if (_fieldPanelNames != null)
            {
                retVal = ((InternalIObject)_fieldPanelNames).InternalFindObject(nOid);
                if (retVal != null)
                    return retVal;

                if (((IObject)_fieldPanelNames).OID == nOid)
                    return (IObject) _fieldPanelNames;
            }
            retVal = OnInternalFindObject(nOid);
            return retVal;
        }
        catch (System.Exception e)
        {
            Logger.DoLog(
            "PanelMatrix.InternalFindObject(): Got exception!",
            Logger.LogLevel.Error,
            e);
            throw;
        }
	} // InternalFindObject

	/// <summary>
	/// Same order and rules as InternalFindObject, but calls InternalFindObjectDeep on each child.
	/// </summary>
	public override IObject InternalFindObjectDeep(int nOid)
	{
        try
        {
            if (OID == nOid)
            {
                return this;
            }
            IObject retVal;
            if (_fieldPanel != null)
            {
                retVal = ((InternalIObject)_fieldPanel).InternalFindObjectDeep(nOid);
                if (retVal != null)
                    return retVal;

                if (((IObject)_fieldPanel).OID == nOid)
                    return (IObject) _fieldPanel;
            }
            if (_fieldPanelInkSpotReferences != null)
            {
                retVal = ((InternalIObject)_fieldPanelInkSpotReferences).InternalFindObjectDeep(nOid);
                if (retVal != null)
                    return retVal;

                if (((IObject)_fieldPanelInkSpotReferences).OID == nOid)
                    return (IObject) _fieldPanelInkSpotReferences;
            }
            if (_fieldOmittedPanels != null)
            {
                retVal = ((InternalIObject)_fieldOmittedPanels).InternalFindObjectDeep(nOid);
                if (retVal != null)
                    return retVal;

                if (((IObject)_fieldOmittedPanels).OID == nOid)
                    return (IObject) _fieldOmittedPanels;
            }
            if (_fieldPanelNames != null)
            {
                retVal = ((InternalIObject)_fieldPanelNames).InternalFindObjectDeep(nOid);
                if (retVal != null)
                    return retVal;

                if (((IObject)_fieldPanelNames).OID == nOid)
                    return (IObject) _fieldPanelNames;
            }
            retVal = OnInternalFindObjectDeep(nOid);
            return retVal;
        }
        catch (System.Exception e)
        {
            Logger.DoLog(
            "PanelMatrix.InternalFindObjectDeep(): Got exception!",
            Logger.LogLevel.Error,
            e);
            throw;
        }
	} // InternalFindObjectDeep

	/// <summary>
	/// Looks only in children and the custom hook; this object itself is never compared with the
	/// server object id.
	/// </summary>
	public override IObject InternalFindServerObject(int nServerObjectId)
	{
        try
        {
            IObject retVal;
            if (_fieldPanel != null)
            {
                retVal = ((InternalIObject)_fieldPanel).InternalFindServerObject(nServerObjectId);
                if (retVal != null)
                    return retVal;

            }
            if (_fieldPanelInkSpotReferences != null)
            {
                retVal = ((InternalIObject)_fieldPanelInkSpotReferences).InternalFindServerObject(nServerObjectId);
                if (retVal != null)
                    return retVal;

            }
            if (_fieldOmittedPanels != null)
            {
                retVal = ((InternalIObject)_fieldOmittedPanels).InternalFindServerObject(nServerObjectId);
                if (retVal != null)
                    return retVal;

            }
            if (_fieldPanelNames != null)
            {
                retVal = ((InternalIObject)_fieldPanelNames).InternalFindServerObject(nServerObjectId);
                if (retVal != null)
                    return retVal;

            }
            retVal = OnInternalFindServerObject(nServerObjectId);
            return retVal;
        }
        catch (System.Exception e)
        {
            Logger.DoLog(
            "PanelMatrix.InternalFindServerObject(): Got exception!",
            Logger.LogLevel.Error,
            e);
            throw;
        }
	} // InternalFindServerObject

	/// <summary>
	/// Collects server objects below this matrix into dictServerObjects, skipping children that are
	/// resource objects.
	/// </summary>
	public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
	{
        try
        {
            // The level is raised once for all children; for example, a call with level 2 passes 3
            // to each child.
            nHierarchyLevel = nHierarchyLevel + 1;
            if (_fieldPanel != null && !((IObject)_fieldPanel).IsResourceObject)
            {
                ((InternalIObject)_fieldPanel).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldPanelInkSpotReferences != null && !((IObject)_fieldPanelInkSpotReferences).IsResourceObject)
            {
                ((InternalIObject)_fieldPanelInkSpotReferences).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldOmittedPanels != null && !((IObject)_fieldOmittedPanels).IsResourceObject)
            {
                ((InternalIObject)_fieldOmittedPanels).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldPanelNames != null && !((IObject)_fieldPanelNames).IsResourceObject)
            {
                ((InternalIObject)_fieldPanelNames).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            return;
        }
        catch (System.Exception e)
        {
            Logger.DoLog(
            "PanelMatrix.InternalGetChildServerObjects(): Got exception!",
            Logger.LogLevel.Error,
            e);
            throw;
        }
	} // InternalGetChildServerObjects

	/// <summary>
	/// Adds this object first, then recurses into children that are neither resource nor named
	/// objects, then calls the hook, so this matrix comes before any of its children in the list.
	/// </summary>
	public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
	{
        try
        {
            childObjects.Add(this);
            if (_fieldPanel != null && !((IObject)_fieldPanel).IsResourceObject && !((IObject)_fieldPanel).IsNamedObject)
            {
                ((InternalIObject)_fieldPanel).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldPanelInkSpotReferences != null && !((IObject)_fieldPanelInkSpotReferences).IsResourceObject && !((IObject)_fieldPanelInkSpotReferences).IsNamedObject)
            {
                ((InternalIObject)_fieldPanelInkSpotReferences).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldOmittedPanels != null && !((IObject)_fieldOmittedPanels).IsResourceObject && !((IObject)_fieldOmittedPanels).IsNamedObject)
            {
                ((InternalIObject)_fieldOmittedPanels).InternalGetChildSubObjects(childObjects);
            }
            if (_fieldPanelNames != null && !((IObject)_fieldPanelNames).IsResourceObject && !((IObject)_fieldPanelNames).IsNamedObject)
            {
                ((InternalIObject)_fieldPanelNames).InternalGetChildSubObjects(childObjects);
            }
            OnInternalGetChildSubObjects(childObjects);
        }
        catch (System.Exception e)
        {
            Logger.DoLog(
            "PanelMatrix.InternalGetChildSubObjects(): Got exception!",
            Logger.LogLevel.Error,
            e);
            throw;
        }
	} // InternalGetChildSubObjects

	/// <summary>
	/// Returns true when nOid is this object or is found under the Panel or one of the three
	/// dictionaries, checking each subtree before the child's own OID; otherwise the hook decides.
	/// </summary>
	public override bool InternalIsReferencedInHierarchy(int nOid)
	{
        try
        {
            if (OID == nOid)
            {
                return true;
            }
            if (_fieldPanel != null)
            {
                if (((InternalIObject)_fieldPanel).InternalIsReferencedInHierarchy(nOid))
                    return true;

                if (((IObject)_fieldPanel).OID == nOid)
                    return true;
            }
            if (_fieldPanelInkSpotReferences != null)
            {
                if (((InternalIObject)_fieldPanelInkSpotReferences).InternalIsReferencedInHierarchy(nOid))
                    return true;

                if (((IObject)_fieldPanelInkSpotReferences).OID == nOid)
                    return true;
            }
            if (_fieldOmittedPanels != null)
            {
                if (((InternalIObject)_fieldOmittedPanels).InternalIsReferencedInHierarchy(nOid))
                    return true;

                if (((IObject)_fieldOmittedPanels).OID == nOid)
                    return true;
            }
            if (_fieldPanelNames != null)
            {
                if (((InternalIObject)_fieldPanelNames).InternalIsReferencedInHierarchy(nOid))
                    return true;

                if (((IObject)_fieldPanelNames).OID == nOid)
                    return true;
            }
            return OnInternalIsReferencedInHierarchy(nOid);
        }
        catch (System.Exception e)
        {
            Logger.DoLog(
            "PanelMatrix.InternalIsReferencedInHierarchy(): Got exception!",
            Logger.LogLevel.Error,
            e);
            throw;
        }
	} // InternalIsReferencedInHierarchy
}// Class
}// Namespace
