/*
 * Copies a server-side Recipe data container into this proxy object while holding a lock. Scalar
 * attributes are assigned directly and single references are stored by OID. The comments
 * dictionary and the element and link lists are reconciled against the incoming data, so proxy
 * instances that already exist are kept where possible. Reload and ReloadInitialize fetch fresh
 * data through the channel's LoadNi_Long and pass it to LoadData; Reload also retries
 * communication failures through ReliableChannelHelper. For non-resource objects, the collections
 * are wired to change handlers that forward local edits to the server inside a TransactionScope
 * and commit it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Converters;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Connectivity;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ExceptionHandling;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Queries;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This class represents the server object Recipe.
	/// </summary>
	public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject
	{
		#region Get/set code for instance attributes

		/// <summary> Only to be called by the proxy runtime! Loads an instance of type Recipe from a data container. If the instance does not already exist on proxy side it will be newly created. </summary><param name="data">Container of varying type as specified for CastorDataFormat.ObjectDataFull.</param>
	    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe data)
		{
		    // Locks on LockObject so that two loads of the same proxy, or other code locking the
		    // same object, cannot interleave with the field updates below.
		    lock (LockObject)
		    {
			    // Logs the OID as received, which for a remapped object is the negative value from
			    // before the remapping below.
			    Logger.DoLog("Loading Recipe with OID: {0}", data.OID_Long);

		        // A resource object that has already finished loading is never refreshed, and a
		        // repeated LoadData call on it returns without touching any state.
		        if (IsLoaded && IsResourceObject)
		        {
		            // The early return happens before IsLoaded is cleared, so a loaded resource
		            // object keeps reporting itself as loaded.
		            return;
		        }
		        
				// Cleared before any field is changed and set again only on the last line, so
				// IsLoaded reads false for the whole load and stays false if an exception escapes
				// partway through.
				IsLoaded = false;

			    // if the object is already creted, but later loaded (createNI) we have to remap oids
		        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
				    // A negative OID that the session has already mapped is replaced in the
				    // incoming container itself. For example, with MapOids mapping -5 to 1042, the
				    // proxy is given OID 1042 and is cached under 1042.
				    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID must be set first because base.LoadData and the cache registration on
				// the next lines work with this proxy's OID.
				SetOid(data.OID_Long);
				base.LoadData(data);
				// Registers this instance in the session cache under the OID just set, replacing
				// nothing else in this object.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
				
				// Enum fields are produced by plain integer casts, so an integer with no matching
				// enum member is stored as is, without an error.
				this._fieldConveyorLane = (ConveyorLaneType)data.ConveyorLane_Int;
				this._fieldRecipeCycleTime = (Int32)data.RecipeCycleTime;
				this._fieldGenerateTraceInformation = (Boolean)data.GenerateTraceInformation;
				this._fieldAverageUtilization = (Int32)data.AverageUtilization;
				this._fieldSplitTableModeSetting = (SplitTableMode)data.SplitTableModeSetting_Int;
				this._fieldLotSizeCountUnit = (LotSizeCountUnit)data.LotSizeCountUnit_Int;
				this._fieldSpecialHandling = (RecipeHandling)data.SpecialHandling_Int;
				this._fieldFractionNumber = (Int32)data.FractionNumber;
				this._fieldFractionCount = (Int32)data.FractionCount;
				this._fieldCheckIntegrityForAllConveyorLanes = (Boolean)data.CheckIntegrityForAllConveyorLanes;
				this._fieldBoardElement2OptimzationMode = (RecipeBoard2OptimizationMode)data.BoardElement2OptimzationMode_Int;
				this._fieldEnableProxyMode = (Boolean)data.EnableProxyMode;
				// Setup is kept only as an OID, and the object field is nulled so that no object
				// resolved for an earlier OID remains attached after a reload.
				this._fieldSetupId.SetOID(data.Setup_Long, this.SessionInstance);
				this._fieldSetup = null;

				// update composition m_spComments
				if (this._fieldComments == null)
				{
					// The single-entry list is passed to the dictionary proxy as its dimensions
					// argument.
					List<bool> dimensions = new List<bool>();
					dimensions.Add(false);

					// For resource objects the dictionary gets no association id and no handlers,
					// so nothing in this class forwards its changes to the server.
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, dimensions);
					}
					else
					{
						// Handlers are subscribed only when the dictionary is first created, so
						// repeated loads never attach them twice.
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Recipe_m_spComments, false, dimensions);
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}

					// On first creation every incoming pair is added, and a null Comments_CR_Long
					// leaves the new dictionary empty.
					if (data.Comments_CR_Long != null)
					{
						// Each entry maps a dictionary key to a pair of the collection-record OID
						// and the comment text.
						foreach (KeyValuePair<int, KeyValuePair<long, string>> pair in data.Comments_CR_Long)
						{
							int key = pair.Key;
							string item = pair.Value.Value;
							long crOid = pair.Value.Key;

							string value = item;

							// The collection-record OID is stored with the key, and the later
							// reconciliation matches entries on it.
							this._fieldComments.AddInternal(key, value, crOid);
						}
					}
				}
				else
				{
					// On later loads the dictionary is reconciled instead of rebuilt.
					// removingItems starts as the list of keys the helper marks for removal.
					if (data.Comments_CR_Long != null)
					{
						// collect the objects to be removed
						List<int> removingItems = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref this._fieldComments, data.Comments_CR_Long);

						foreach (KeyValuePair<int, KeyValuePair<long, string>> pair in data.Comments_CR_Long)
						{
							int key = pair.Key;
							string item = pair.Value.Value;
							long crOid = pair.Value.Key;

							// create item value to compare with
							string value = item;

							// Only a key and record-OID pair that is not already present causes
							// work. For example, if key 3 currently holds record 70 and the data
							// brings key 3 with record 71, the old entry is removed and the new
							// one is added.
							if (!this._fieldComments.ContainsCollectionRecord(key, crOid))
							{
								if (this._fieldComments.ContainsKey(key))
								{
									// Removing an existing entry under the same key first lets
									// AddInternal add the replacement without the key already
									// being taken.
									this._fieldComments.RemoveInternal(key);
									// Taking the key out of removingItems stops the cleanup loop
									// below from deleting the entry that has just been re-added.
									removingItems.Remove(key);
								}

								this._fieldComments.AddInternal(key, value, crOid);
							}
						}


						// remove objects that are no longer in use
						foreach (int itemToRemove in removingItems)
						{
							// Whatever keys remain in the list are removed from the dictionary
							// after all incoming pairs have been applied.
							this._fieldComments.RemoveInternal(itemToRemove);
						}
					}
					else
					{
						// A null comments collection from the server empties the existing
						// dictionary.
						_fieldComments.ClearInternal();
					}
				}

				// update composition m_spBoardElements
				if (this._fieldBoardElements == null)
				{
					// The same split applies to the list: a resource object gets a list with no
					// association and no handlers.
					if (IsResourceObject)
					{
						_fieldBoardElements = new ListProxy<BoardElement>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldBoardElements = new ListProxy<BoardElement>(SessionInstance, this, AssociationId.Recipe_m_spBoardElements, false, false);
						_fieldBoardElements.ListAdding += OnBoardElementsAdding;
						_fieldBoardElements.ListRemoving += OnBoardElementsRemoving;
						_fieldBoardElements.ListClearing += OnBoardElementsClearing;
						_fieldBoardElements.ListSwapping += OnBoardElementsSwapping;
						_fieldBoardElements.ListMoving += OnBoardElementsMoving;
					}

					// A null list in the data leaves the newly created list empty.
					if (data.BoardElements != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement item in data.BoardElements)
						{
							// GetOrCreateNonserver supplies the proxy for each incoming element
							// with the list as its owner, and the element is then added in
							// incoming order.
							BoardElement element = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement, BoardElement>(SessionInstance, item, _fieldBoardElements, AssociationId.Recipe_m_spBoardElements, false);
							this._fieldBoardElements.AddInternal(element, -1);
						}
					}
				}
				else
				{
					// A list that already exists is reconciled by position. existingItems maps an
					// index in the incoming data to a proxy instance that can be reused.
					if (data.BoardElements != null)
					{
						// collect the objects to be removed
						Dictionary<long, BoardElement> existingItems = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement, BoardElement>(this._fieldBoardElements, data.BoardElements);
						List<BoardElement> finalList = new List<BoardElement>(data.BoardElements.Count);

						// recreate list
						int index = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement item in data.BoardElements)
						{
							BoardElement element = null;

							// For example, if a three-item incoming list has reusable instances at
							// indexes 0 and 2, those two are refreshed by LoadData and item 1
							// comes from GetOrCreateNonserver. finalList then holds all three in
							// server order.
							if (existingItems.ContainsKey(index))
							{
								element = existingItems[index];
								element.LoadData(item);
							}
							else
							{
								element = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement, BoardElement>(SessionInstance, item, _fieldBoardElements, AssociationId.Recipe_m_spBoardElements, false);
							}
							finalList.Add(element);
							index++;
						}

						// The list contents are replaced with finalList, so the order always
						// follows the server data.
						this._fieldBoardElements.SyncInternal(finalList);
					}
					else
					{
						// A null element list from the server empties the existing proxy list.
						_fieldBoardElements.ClearInternal();
					}
				}

				// update composition m_spBoard2Elements
				if (this._fieldBoard2Elements == null)
				{
					// Board2Elements follows the same create-or-reconcile scheme as BoardElements,
					// but uses its own association id and handlers.
					if (IsResourceObject)
					{
						_fieldBoard2Elements = new ListProxy<BoardElement>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldBoard2Elements = new ListProxy<BoardElement>(SessionInstance, this, AssociationId.Recipe_m_spBoard2Elements, false, false);
						_fieldBoard2Elements.ListAdding += OnBoard2ElementsAdding;
						_fieldBoard2Elements.ListRemoving += OnBoard2ElementsRemoving;
						_fieldBoard2Elements.ListClearing += OnBoard2ElementsClearing;
						_fieldBoard2Elements.ListSwapping += OnBoard2ElementsSwapping;
						_fieldBoard2Elements.ListMoving += OnBoard2ElementsMoving;
					}

					if (data.Board2Elements != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement item in data.Board2Elements)
						{
							BoardElement element = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement, BoardElement>(SessionInstance, item, _fieldBoard2Elements, AssociationId.Recipe_m_spBoard2Elements, false);
							this._fieldBoard2Elements.AddInternal(element, -1);
						}
					}
				}
				else
				{
					if (data.Board2Elements != null)
					{
						// collect the objects to be removed
						Dictionary<long, BoardElement> existingItems = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement, BoardElement>(this._fieldBoard2Elements, data.Board2Elements);
						List<BoardElement> finalList = new List<BoardElement>(data.Board2Elements.Count);

						// recreate list
						int index = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement item in data.Board2Elements)
						{
							BoardElement element = null;

							if (existingItems.ContainsKey(index))
							{
								element = existingItems[index];
								element.LoadData(item);
							}
							else
							{
								element = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardElement, BoardElement>(SessionInstance, item, _fieldBoard2Elements, AssociationId.Recipe_m_spBoard2Elements, false);
							}
							finalList.Add(element);
							index++;
						}

						// As with BoardElements, the synchronized list takes the order of the
						// incoming Board2Elements.
						this._fieldBoard2Elements.SyncInternal(finalList);
					}
					else
					{
						_fieldBoard2Elements.ClearInternal();
					}
				}

			    // load association m_spAdditionalOperationInformation
				if (data.AdditionalOperationInformation != null)
				{
					// The current instance is reused only when both the OID and the object type
					// match. For example, the same OID arriving with a different ObjectType_Int
					// produces a new proxy instance.
					if (this._fieldAdditionalOperationInformation == null || (this._fieldAdditionalOperationInformation.OID_Long != data.AdditionalOperationInformation.OID_Long || (int)this._fieldAdditionalOperationInformation.ObjectType != data.AdditionalOperationInformation.ObjectType_Int))
					{
						this._fieldAdditionalOperationInformation = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdditionalOperationInformation, AdditionalOperationInformation>(SessionInstance, data.AdditionalOperationInformation, this, AssociationId.Recipe_m_spAdditionalOperationInformation, false);
					}
					else
					{
						// A matching instance is refreshed in place, so references held elsewhere
						// to it stay valid.
						this._fieldAdditionalOperationInformation.LoadData(data.AdditionalOperationInformation);
					}
				}
				else
				{
					// A null association in the data detaches the current object.
					this._fieldAdditionalOperationInformation = null;
				}

				// update composition m_spWaferLevelPackageBoardElements
				if (this._fieldWaferLevelPackageBoardElements == null)
				{
					// WaferLevelPackageBoardElements uses the same resource and non-resource split
					// and the same positional reconciliation as the board element lists.
					if (IsResourceObject)
					{
						_fieldWaferLevelPackageBoardElements = new ListProxy<WaferLevelPackageBoardElement>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldWaferLevelPackageBoardElements = new ListProxy<WaferLevelPackageBoardElement>(SessionInstance, this, AssociationId.Recipe_m_spWaferLevelPackageBoardElements, false, false);
						_fieldWaferLevelPackageBoardElements.ListAdding += OnWaferLevelPackageBoardElementsAdding;
						_fieldWaferLevelPackageBoardElements.ListRemoving += OnWaferLevelPackageBoardElementsRemoving;
						_fieldWaferLevelPackageBoardElements.ListClearing += OnWaferLevelPackageBoardElementsClearing;
						_fieldWaferLevelPackageBoardElements.ListSwapping += OnWaferLevelPackageBoardElementsSwapping;
						_fieldWaferLevelPackageBoardElements.ListMoving += OnWaferLevelPackageBoardElementsMoving;
					}

					if (data.WaferLevelPackageBoardElements != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement item in data.WaferLevelPackageBoardElements)
						{
							WaferLevelPackageBoardElement element = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement, WaferLevelPackageBoardElement>(SessionInstance, item, _fieldWaferLevelPackageBoardElements, AssociationId.Recipe_m_spWaferLevelPackageBoardElements, false);
							this._fieldWaferLevelPackageBoardElements.AddInternal(element, -1);
						}
					}
				}
				else
				{
					if (data.WaferLevelPackageBoardElements != null)
					{
						// collect the objects to be removed
						Dictionary<long, WaferLevelPackageBoardElement> existingItems = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement, WaferLevelPackageBoardElement>(this._fieldWaferLevelPackageBoardElements, data.WaferLevelPackageBoardElements);
						List<WaferLevelPackageBoardElement> finalList = new List<WaferLevelPackageBoardElement>(data.WaferLevelPackageBoardElements.Count);

						// recreate list
						int index = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement item in data.WaferLevelPackageBoardElements)
						{
							WaferLevelPackageBoardElement element = null;

							if (existingItems.ContainsKey(index))
							{
								element = existingItems[index];
								element.LoadData(item);
							}
							else
							{
								element = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.WaferLevelPackageBoardElement, WaferLevelPackageBoardElement>(SessionInstance, item, _fieldWaferLevelPackageBoardElements, AssociationId.Recipe_m_spWaferLevelPackageBoardElements, false);
							}
							finalList.Add(element);
							index++;
						}

						this._fieldWaferLevelPackageBoardElements.SyncInternal(finalList);
					}
					else
					{
						_fieldWaferLevelPackageBoardElements.ClearInternal();
					}
				}

				// update composition m_spExternalLinks
				if (this._fieldExternalLinks == null)
				{
					// ExternalLinks is handled the same way, with its own association id and
					// handlers.
					if (IsResourceObject)
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Recipe_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}

					if (data.ExternalLinks != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
						{
							ExternalLink element = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Recipe_m_spExternalLinks, false);
							this._fieldExternalLinks.AddInternal(element, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// collect the objects to be removed
						Dictionary<long, ExternalLink> existingItems = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);
						List<ExternalLink> finalList = new List<ExternalLink>(data.ExternalLinks.Count);

						// recreate list
						int index = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
						{
							ExternalLink element = null;

							if (existingItems.ContainsKey(index))
							{
								element = existingItems[index];
								element.LoadData(item);
							}
							else
							{
								element = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Recipe_m_spExternalLinks, false);
							}
							finalList.Add(element);
							index++;
						}

						this._fieldExternalLinks.SyncInternal(finalList);
					}
					else
					{
						_fieldExternalLinks.ClearInternal();
					}
				}

			    // load association PrinterSetup
				this._fieldPrinterSetupId.SetOID(data.PrinterSetup_Long, this.SessionInstance);
				// PrinterSetup is handled like Setup: its OID is stored and any previously
				// resolved object is dropped.
				this._fieldPrinterSetup = null;
				

				// The object type is set after all fields, collections and associations have been
				// filled.
				UpdateObjectType(ObjectType.Recipe);
				
				// OnLoadDataComplete receives the same container, including any remapped OID, and
				// runs before IsLoaded becomes true.
				OnLoadDataComplete(data);

			    IsLoaded = true;
		    }
		}


		#endregion // Get/set code for instance attributes
	
		#region OverrideObjectControllerBase

        /// <summary>
        /// This method is internally used to reload the object state. 
        /// </summary>
		internal override void ReloadInitialize()
		{
		    try
		    {
		        // Makes a single fetch with no retry loop. A successful fetch and load marks the
		        // service alive, and any exception is logged and rethrown unchanged.
		        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe data = this.GetChannel().LoadNi_Long(OID_Long);
		        this.LoadData(data);
		        SessionInstance.IsServiceAlive = true;
		    }
		    catch (Exception ex)
		    {
		        Logger.DoLog("Recipe.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
		        throw;
		    }
		}

        /// <summary>
        /// This method forces the proxy to reload the object state. 
        /// </summary>
		public override void Reload()
		{
			// channelRetries is passed by reference to ReliableChannelHelper, which is the only
			// code here that can change it. If MaxNumberOfRetryAttempts is zero or less, the loop
			// body never runs and nothing is reloaded.
			int channelRetries = 0;
			while (channelRetries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// When the session is marked dead and is not initializing, this iteration
					// performs only a liveness check, and the load is attempted on a later pass.
					if (!SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref channelRetries);
					}
					else
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe data = this.GetChannel().LoadNi_Long(OID_Long);
						this.LoadData(data);
						SessionInstance.IsServiceAlive = true;
						// break is the only exit after a successful load. Otherwise the loop
						// continues until the retry counter reaches the session limit.
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					// Communication and socket errors are handed to the helper instead of
					// propagating, and the loop then tries again.
					ReliableChannelHelper.HandleCommunicationError(ref channelRetries, commEx, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref channelRetries, socketEx, SessionInstance);
				}
				catch (Exception ex)
				{
					// Any other exception ends the retry loop at once: it is logged and rethrown.
					Logger.DoLog("Recipe.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			} // END while
		}
		#endregion // OverrideObjectControllerBase

		#region Triggers (when, then)

		#region CommentsAdding
        /// <summary>
        /// Sends the new key and value to the server inside a transaction scope and returns the
        /// long that CommentsAdd2_Long gives back. If the call throws, Commit is skipped.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			long ret = -1;
			
			using (TransactionScope tr = new TransactionScope(SessionInstance))
			{
				ret = this.GetChannel().CommentsAdd2_Long(
					this.OID_Long,
          			(System.Int32)args.Key,
          			(System.String)args.Value);
        
				tr.Commit();
			}
			
			return ret;
		}
		#endregion
		#region CommentsRemoving
        /// <summary>
        /// The server call's result is not used, so this handler always returns -1.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			long ret = -1;
			
			using (TransactionScope tr = new TransactionScope(SessionInstance))
			{
				this.GetChannel().CommentsRemove_Long(
					this.OID_Long,
          			(System.Int32)args.Key);
        
				tr.Commit();
			}
			
			return ret;
		}
		#endregion
		#region CommentsClearing
        /// <summary>
        /// Clears all comments of this recipe on the server. Like the remove handler, it always
        /// returns -1.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			long ret = -1;
			
			using (TransactionScope tr = new TransactionScope(SessionInstance))
			{
				this.GetChannel().CommentsClear_Long(
					this.OID_Long);
        
				tr.Commit();
			}
			
			return ret;
		}
		#endregion

		#region BoardElementsAdding
        /// <summary>
        /// The added item is checked with ValidateObjectSessionInstances before anything is sent,
        /// and the server receives the item's OID, not its position.
        /// </summary>
        private long OnBoardElementsAdding(object sender, ListChangeArgs args)
		{
			long ret = -1;
			
			using (TransactionScope tr = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				
				this.GetChannel().BoardElementsAdd_Long(
					this.OID_Long,
					((BoardElement)args.Item).OID_Long);
        
				tr.Commit();
			}
			
			return ret;
		}
		#endregion
		#region BoardElementsRemoving
        /// <summary>
        /// Server-side removal is by position. The index is taken from BoardElements at the moment
        /// the handler runs.
        /// </summary>
        private long OnBoardElementsRemoving(object sender, ListChangeArgs args)
		{
			long ret = -1;
			
			using (TransactionScope tr = new TransactionScope(SessionInstance))
			{
				this.GetChannel().BoardElementsRemove_Long(
					this.OID_Long,
          			this.BoardElements.IndexOf((BoardElement)args.Item));
        
				tr.Commit();
			}
			
			return ret;
		}
		#endregion
		#region BoardElementsClearing
        /// <summary>
        /// Clears all board elements of this recipe on the server in one call inside the
        /// transaction.
        /// </summary>
        private long OnBoardElementsClearing(object sender, ListChangeArgs args)
		{
			long ret = -1;
			
			using (TransactionScope tr = new TransactionScope(SessionInstance))
			{
				this.GetChannel().BoardElementsClear_Long(
					this.OID_Long);
        
				tr.Commit();
			}
			
			return ret;
		}
		#endregion
		#region BoardElementsSwapping
        /// <summary>
        /// Value1 and Value2 from the change arguments are passed through unchanged as the two
        /// positions to swap.
        /// </summary>
        private long OnBoardElementsSwapping(object sender, ListChangeArgs args)
		{
			long ret = -1;
			
			using (TransactionScope tr = new TransactionScope(SessionInstance))
			{
				this.GetChannel().BoardElementsSwap_Long(
					this.OID_Long,
          			args.Value1,
         			args.Value2);
        
				tr.Commit();
			}
			
			return ret;
		}
		#endregion
		#region BoardElementsMoving
        /// <summary>
        /// Value1 and Value2 are passed through unchanged as the move's two positions.
        /// </summary>
        private long OnBoardElementsMoving(object sender, ListChangeArgs args)
		{
			long ret = -1;
			
			using (TransactionScope tr = new TransactionScope(SessionInstance))
			{
				this.GetChannel().BoardElementsMove_Long(
					this.OID_Long,
          			args.Value1,
          			args.Value2);
        
				tr.Commit();
			}
			
			return ret;
		}
		#endregion

		#region Board2ElementsAdding
        /// <summary>
        /// Mirrors the BoardElements add handler: the item is validated first, and its OID is then
        /// sent through Board2ElementsAdd_Long inside a committed transaction.
        /// </summary>
        private long OnBoard2ElementsAdding(object sender, ListChangeArgs args)
		{
			long ret = -1;
			
			using (TransactionScope tr = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				
				this.GetChannel().Board2ElementsAdd_Long(
					this.OID_Long,
					((BoardElement)args.Item).OID_Long);
        
				tr.Commit();
			}
			
			return ret;
		}
		#endregion
		#endregion // Triggers (when, then)
	} // END partial class Recipe
} // END namespace
