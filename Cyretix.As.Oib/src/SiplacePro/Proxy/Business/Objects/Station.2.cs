/*
 * Keeps a client-side Station proxy in step with a remote service. LoadData copies a received data
 * record into local fields and collections, and Reload and ReloadInitialize fetch that record by
 * OID and pass it to LoadData. Property setters push single values back to the server. Edits made
 * through the Comments and ExternalLinks proxies reach the server through handlers that LoadData
 * attaches, each handler running inside its own TransactionScope. Loading, reloading, setters and
 * handlers all take LockObject, while getters read the fields without it. The retry loops share
 * the session's IsServiceAlive flag and its MaxNumberOfRetryAttempts limit.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.ServiceModel;
	using Cyretix;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IStation
	{
		#region Data
		/// <summary>
		/// Rebuilds local state from a server record. The Comments and ExternalLinks proxies are
		/// created only while still null; after that they are synchronised in place, so existing
		/// proxy instances keep the event handlers attached on first load.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station data)
		{
			lock (LockObject)
			{
				Logger.DoLog("Loading Station with OID: {0}", data.OID_Long);
				// A resource object that is already loaded is left untouched; any other object is
				// reloaded even when IsLoaded is already true.
				if ((IsLoaded) && (IsResourceObject))
				{
					return;
				}
				// IsLoaded stays false until the last step, so if anything below throws, the
				// object remains marked as not loaded.
				this.IsLoaded = false;
				// A negative OID found in MapOids is replaced before use; for example, a record
				// carrying -7 with MapOids[-7] = 4711 is loaded as 4711. The record object itself
				// is modified, so the caller also sees the mapped value.
				if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long)) { data.OID_Long = SessionInstance.MapOids[data.OID_Long]; }
				// SetOid receives the mapped value, so the cache registration below is keyed by
				// the final OID and not the negative one.
				SetOid(data.OID_Long);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
				_fieldCanScanComponentBarcodes = data.CanScanComponentBarcodes;
				_fieldHasPCBBarcodeReadingSystem = data.HasPCBBarcodeReadingSystem;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetZ = data.OffsetZ;
				// The integer is cast directly to the enum; C# does not range-check such casts, so
				// an undefined number is kept as an enum value without error.
				_fieldSkipPCB = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SkipBoardWithUnknownBarcode)data.SkipPCB_Int;
				_fieldIPAddress = data.IPAddress;
				_fieldFixedConveyorRailDefaultDistanceOffset = data.FixedConveyorRailDefaultDistanceOffset;
				_fieldAllow407TraceSOKO = data.Allow407TraceSOKO;
				_fieldMaxNumberOfPlacementsPerGantry = data.MaxNumberOfPlacementsPerGantry;
				_fieldTraceabilitySystem = data.TraceabilitySystem;
				_fieldEnableAlternativeComponents = data.EnableAlternativeComponents;
				_fieldOddShapedComponentOption = data.OddShapedComponentOption;
				_fieldSoftwareVersion = data.SoftwareVersion;
				_fieldDefaultStationTopologyConfiguration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration)data.DefaultStationTopologyConfiguration_Int;
				_fieldIPName = data.IPName;
				_fieldWhisperDownTheLine = data.WhisperDownTheLine;
				_fieldSetupCenterServicesWithoutVerification = data.SetupCenterServicesWithoutVerification;
				//Comments
				if (_fieldComments == null)
				{
					List<bool> indexedCollectionInformation = new List<bool>();
					indexedCollectionInformation.Add(false);
					// Resource objects get a proxy with no association id and no handlers, so
					// these handlers never send their comment edits to the server; other objects
					// get the Station_m_spComments association and all three handlers.
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, indexedCollectionInformation);
					}
					else
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Station_m_spComments, false, indexedCollectionInformation);
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}
					// Each incoming entry maps an int key to a pair whose Key is the record OID
					// and whose Value is the comment text; a null map leaves the new dictionary
					// empty.
					if (data.Comments_CR_Long != null)
					{
						foreach (var item in data.Comments_CR_Long)
						{
							int keyVar = item.Key;
							string valueVar = item.Value.Value;
							long oidVar = item.Value.Key;
							_fieldComments.AddInternal(keyVar, valueVar, oidVar);
						}
					}
				}
				else
				{
					if (data.Comments_CR_Long != null)
					{
						// The helper receives the field by ref and returns the local keys it marks
						// for removal against the incoming map.
						List<int> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

						foreach (var item in data.Comments_CR_Long)
						{
							int keyVar = item.Key;
							string valueVar = item.Value.Value;
							long oidVar = item.Value.Key;
							// Entries whose key and OID already match are kept as they are; only
							// new or changed records are touched.
							if (!_fieldComments.ContainsCollectionRecord(keyVar, oidVar))
							{
								// When the key exists locally with a different OID, the old record
								// is dropped first and the key is taken off the removal list, so
								// the freshly added record is not deleted by the loop below.
								if (_fieldComments.ContainsKey(keyVar))
								{
									_fieldComments.RemoveInternal(keyVar);
									itemsToBeRemoved.Remove(keyVar);
								}
								_fieldComments.AddInternal(keyVar, valueVar, oidVar);
							}
						}
						// Whatever the helper listed and was not re-added above is removed last.
						foreach (int key in itemsToBeRemoved) { _fieldComments.RemoveInternal(key); }
					}
					else
					{
						// On an already loaded object a null incoming map empties the local
						// dictionary, while on first creation a null map just leaves it empty.
						_fieldComments.ClearInternal();
					}
				}
				//Hardware configuration
				_fieldHardwareConfigurationId.SetOID(data.HardwareConfiguration_Long, SessionInstance);
				// Drops the cached hardware configuration object so it cannot stay paired with the
				// id that was replaced just above.
				_fieldHardwareConfiguration = null;
				//External Links
				if (_fieldExternalLinks == null)
				{
					// Same split as for comments: resource objects get an unlinked list proxy
					// without handlers, others get the Station_m_spExternalLinks association and
					// five handlers for add, remove, clear, swap and move.
					if (IsResourceObject)
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Station_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}
					if (data.ExternalLinks != null)
					{
						foreach (var item in data.ExternalLinks)
						{
							// Items are fetched or created as non-server objects bound to this
							// list and association, then appended in the order the record gives
							// them.
							ExternalLink tempItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Station_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(tempItem);
						}
					}
				}
				//synchronize the client side list with the incoming object data 
				else if (data.ExternalLinks != null)
				{
					// Maps positions in the incoming list to local objects that can be reused; the
					// keys are long, so the int counter i is widened when it is looked up.
					Dictionary<long, ExternalLink> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
					List<ExternalLink> newObjects = new List<ExternalLink>(data.ExternalLinks.Count);

					// now go through the object data
					int i = 0;
					ExternalLink entry;
					foreach (var item in data.ExternalLinks)
					{
						entry = null;
						// update new objects
						if (newIndexesAndObjects.ContainsKey(i))
						{
							entry = newIndexesAndObjects[i];
							// Reused objects are reloaded in place from the incoming item, keeping
							// their identity in the list.
							entry.LoadData(item);
						}
						// create non-server side objects
						else
						{
							// Positions with no reusable object get an existing or new non-server
							// object from the helper.
							entry = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Station_m_spExternalLinks, false);
						}

						// newObjects ends with one entry per incoming item, in incoming order; for
						// three incoming links where only position 1 is reusable, it holds a
						// fetched or created object, then the reloaded one, then another fetched
						// or created object.
						newObjects.Add(entry);
						i++;
					}

					// synchronize the list and raise useful events according to the changes
					_fieldExternalLinks.SyncInternal(newObjects);
				}
				else
				{
					// A null incoming list on an existing proxy clears it.
					_fieldExternalLinks.ClearInternal();
				}
				//Static vision system
				_fieldStaticVisionSystemId.SetOID(data.StaticVisionSystem_Long, SessionInstance);
				// As with the hardware configuration, the cached vision system object is discarded
				// once its id has been set again.
				_fieldStaticVisionSystem = null;
				// The type is set and the completion hook runs before IsLoaded turns true, so code
				// reached from OnLoadDataComplete still sees the object as not loaded.
				UpdateObjectType(ObjectType.Station);
				OnLoadDataComplete(data);
				this.IsLoaded = true;
			}
		}
		#endregion
		/// <summary>
		/// Unlike Reload, makes a single attempt without consulting IsServiceAlive or retrying;
		/// success marks the service alive.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				lock (LockObject)
				{
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station newData = GetChannel().LoadNi_Long(OID_Long);
					this.LoadData(newData);
					SessionInstance.IsServiceAlive = true;
				}
			}
			catch (Exception ex)
			{
				// Every exception, communication errors included, is logged and rethrown.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <Summary>Reload object from persistance</Summary>
		/// <seealso cref="SiplaceObject.Reload"/>
		public override void Reload()
		{
			// The counter is passed by ref to ForceCheckAlive and HandleCommunicationError, which
			// decide how it advances; the loop runs while it stays below MaxNumberOfRetryAttempts.
			int currRetryAttempts = 0;
			lock (LockObject)
			{
				while (currRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is marked dead and the session is not initialising,
						// this pass runs the alive check instead of loading, and the loop then
						// tries again.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currRetryAttempts);
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station newData = GetChannel().LoadNi_Long(OID_Long);
							this.LoadData(newData);
							// Success marks the service alive, so later calls on this session go
							// straight to the server.
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException cEx) { ReliableChannelHelper.HandleCommunicationError(ref currRetryAttempts, cEx, SessionInstance); }
					catch (System.Net.Sockets.SocketException sEx) { ReliableChannelHelper.HandleCommunicationError(ref currRetryAttempts, sEx, SessionInstance); }
					catch (Exception ex)
					{
						// Errors other than CommunicationException and SocketException are not
						// retried: they are logged and rethrown at once.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#region Dictionaries
		#region 'Comments' dictionary
		/// <summary>
		/// Called by the comments proxy when an entry is added; sends key and text to the server
		/// and returns the value from CommentsAdd2_Long, whereas the remove and clear handlers
		/// always return -1.
		/// </summary>
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			long returnValue = -1L;
			// The server call runs under the lock and the commit follows it; if the call throws,
			// Commit is skipped before the scope is disposed.
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					returnValue = GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
				}
				ts.Commit();
			}
			return returnValue;
		}
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			long returnValue = -1L;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Removal is by key alone; the record OID is not sent.
					GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
				}
				ts.Commit();
			}
			return returnValue;
		}
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			long returnValue = -1L;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().CommentsClear_Long(this.OID_Long);
				}
				ts.Commit();
			}
			return returnValue;
		}
		#endregion
		#region 'ExternalLinks' list
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			long returnValue = -1L;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// The item's session is validated inside the transaction before the server call;
				// none of the other list handlers makes this check.
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
				}
				ts.Commit();
			}
			return returnValue;
		}
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			long returnValue = -1L;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// The server removes by position, so the index is read from the local
					// ExternalLinks list at the moment the handler runs.
					GetChannel().ExternalLinksRemove_Long(this.OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
				}
				ts.Commit();
			}
			return returnValue;
		}
		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			long returnValue = -1L;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksClear_Long(this.OID_Long);
				}
				ts.Commit();
			}
			return returnValue;
		}
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			long returnValue = -1L;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// The two values from the args are forwarded unchanged as the pair to swap.
					GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
				}
				ts.Commit();
			}
			return returnValue;
		}
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			long returnValue = -1L;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Value1 and Value2 are passed to the move call in the order received.
					GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
				}
				ts.Commit();
			}
			return returnValue;
		}
		#endregion
		#endregion

		#region Properties
		/// <summary>
		/// CanScanComponentBarcodes
		/// If true, this property indicates the referenced station can scan component barcodes.  
		/// Default: False.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("If true, this property indicates the referenced station can scan component barcodes.  Default: False.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool CanScanComponentBarcodes
		{
			get
			{
				return _fieldCanScanComponentBarcodes;
			}
			set
			{
				// An unchanged value returns at once, so no transaction is opened and no server
				// call is made.
				if (_fieldCanScanComponentBarcodes.Equals(value)) { return; }
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int currRetryAttempts = 0;
					lock (LockObject)
					{
						while (currRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the service is marked dead outside initialisation, this
								// pass only runs the alive check and the loop goes round again.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currRetryAttempts);
								else
								{
									// The server is written first; only after it succeeds is the
									// old value recorded and the field overwritten, so a failed
									// call leaves the local value untouched.
									GetChannel().set_CanScanComponentBarcodes_Long(OID_Long, value);
									// RollbackManager gets the value from before the change,
									// tagged with this property's id, while the field still holds
									// it.
									RollbackManager.Set(_fieldCanScanComponentBarcodes, PropertyId.Station_CanScanComponentBarcodes, this);
									_fieldCanScanComponentBarcodes = value;
									SessionInstance.IsServiceAlive = true;
									// break ends the retry loop, and the transaction is committed
									// after the lock is released.
									break;
								}
							}
							catch (CommunicationException cEx) { Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref currRetryAttempts, cEx, SessionInstance); }
							catch (System.Net.Sockets.SocketException sEx) { Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref currRetryAttempts, sEx, SessionInstance); }
							catch (Exception ex)
							{
								// Errors other than the two communication types are logged and
								// rethrown without retrying, and the commit is skipped.
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station:bool CanScanComponentBarcodes: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// HasPCBBarcodeReadingSystem
		/// True indicates the placement machine can read PCB barcodes.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("True indicates the placement machine can read PCB barcodes.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool HasPCBBarcodeReadingSystem
		{
			get
			{
				return _fieldHasPCBBarcodeReadingSystem;
			}
			set
			{
				// Same write pattern as CanScanComponentBarcodes: compare, open a transaction,
				// retry loop, server write, rollback record, then the local field.
				if (_fieldHasPCBBarcodeReadingSystem.Equals(value)) { return; }
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int currRetryAttempts = 0;
					lock (LockObject)
					{
						while (currRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currRetryAttempts);
								else
								{
									GetChannel().set_HasPCBBarcodeReadingSystem_Long(OID_Long, value);
									// The rollback entry is made only after the server accepted
									// the value, with the previous value still in the field.
									RollbackManager.Set(_fieldHasPCBBarcodeReadingSystem, PropertyId.Station_HasPCBBarcodeReadingSystem, this);
									_fieldHasPCBBarcodeReadingSystem = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException cEx) { Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref currRetryAttempts, cEx, SessionInstance); }
							catch (System.Net.Sockets.SocketException sEx) { Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref currRetryAttempts, sEx, SessionInstance); }
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station:bool HasPCBBarcodeReadingSystem: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// OffsetX
		/// Offset X vector relative to the parent object in mm's.  
		/// The x direction is parallel to the direction the board moves 
		/// through the printer/placement machine.Default: 0.0 mm.  Max/min values 
		/// vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 whereas IGroup's Max = 100.0 Min = -100.0)
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 whereas IGroup's Max = 100.0 Min = -100.0)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting
				// NaN over NaN, or -0.0 over 0.0, sends nothing to the server.
				if (_fieldOffsetX.Equals(value)) { return; }
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int currRetryAttempts = 0;
					lock (LockObject)
					{
						while (currRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currRetryAttempts);
								else
								{
									// The value is sent as given; no range check is applied on
									// this side.
									GetChannel().set_OffsetX_Long(OID_Long, value);
									RollbackManager.Set(_fieldOffsetX, PropertyId.Station_OffsetX, this);
									_fieldOffsetX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException cEx) { Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref currRetryAttempts, cEx, SessionInstance); }
							catch (System.Net.Sockets.SocketException sEx) { Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref currRetryAttempts, sEx, SessionInstance); }
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// OffsetY
		/// Offset Y vector relative to the parent object in mm's.  
		/// The Y direction is perpendicular to the direction the board moves 
		/// through the printer/placement machine.Default: 0.0 mm.  Max/min values 
		/// vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 whereas IGroup's Max = 100.0 Min = -100.0)
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 whereas IGroup's Max = 100.0 Min = -100.0)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				// The same NaN and signed-zero comparison as OffsetX applies here.
				if (_fieldOffsetY.Equals(value)) { return; }
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int currRetryAttempts = 0;
					lock (LockObject)
					{
						while (currRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currRetryAttempts);
								else
								{
									// Server write before the rollback record and field update, as
									// in the other setters.
									GetChannel().set_OffsetY_Long(OID_Long, value);
									RollbackManager.Set(_fieldOffsetY, PropertyId.Station_OffsetY, this);
									_fieldOffsetY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException cEx) { Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref currRetryAttempts, cEx, SessionInstance); }
							catch (System.Net.Sockets.SocketException sEx) { Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref currRetryAttempts, sEx, SessionInstance); }
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station:double OffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// OffsetZ
		/// Offset Z vector relative to the parent object.  
		/// Default: 0.0 mm
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZ
		{
			get
			{
				return _fieldOffsetZ;
			}
			set
			{
				// The same NaN and signed-zero comparison as OffsetX applies here.
				if (_fieldOffsetZ.Equals(value)) { return; }
				using (TransactionScope ts = new TransactionScope(this.SessionInstance))
				{
					int currRetryAttempts = 0;
					lock (LockObject)
					{
						while (currRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currRetryAttempts);
								else
								{
									// A communication failure here leaves _fieldOffsetZ unchanged,
									// because the field is written only after this call returns.
									GetChannel().set_OffsetZ_Long(OID_Long, value);
									RollbackManager.Set(_fieldOffsetZ, PropertyId.Station_OffsetZ, this);
									_fieldOffsetZ = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException cEx) { Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref currRetryAttempts, cEx, SessionInstance); }
							catch (System.Net.Sockets.SocketException sEx) { Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref currRetryAttempts, sEx, SessionInstance); }
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Station:double OffsetZ: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion
	}
}
