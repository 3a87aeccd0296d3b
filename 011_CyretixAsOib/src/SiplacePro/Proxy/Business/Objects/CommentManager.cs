/*
 * Keeps a client-side copy of a server object that holds a dictionary of string values keyed by
 * pairs of ints, and sends edits of that dictionary back through a service channel. LoadData
 * builds the dictionary on first load and afterwards reconciles it in place with each new data
 * contract, using per-entry version numbers to decide what to replace. Reload fetches fresh data
 * through the channel, retrying on communication errors. Add, remove and clear events raised by
 * the dictionary call the channel inside a transaction. Server notifications and object lookups go
 * to the dictionary first and then to the OnCustom and OnInternal hooks.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable]
	public sealed class CommentManager : NamedObjectBase, IProxy, IUndo
	{
		/// <summary>
		/// Null until the first LoadData; after that the same instance is kept and only its entries
		/// change, so references handed out by CommentTypes stay valid across reloads.
		/// </summary>
		private DictionaryProxy<KeyValuePair<int, int>, string> _fieldCommentTypes;

		#region Constructors and overloaded operators
		/// <summary>
		/// C'tor
		/// </summary>
		internal CommentManager( Contracts.Data.Business.Objects.CommentManager data, Session session )
			: base( session )
		{
			// Loads at once, so the dictionary field is set by the time the constructor returns.
			LoadData(data);
		}

		#endregion // Constructors and overloaded operators

		#region Methods

		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// A data object of any other type is ignored without an error.
			Contracts.Data.Business.Objects.CommentManager dataCommentManager = data as Contracts.Data.Business.Objects.CommentManager;
			if(dataCommentManager != null)
			{
				LoadData(dataCommentManager);
			}
		}
        internal void LoadData(Contracts.Data.Business.Objects.CommentManager data)
        {
            // Holding LockObject for the whole load keeps concurrent loads, such as one from
            // Reload and one from another caller, from interleaving their edits of the dictionary.
            lock (LockObject)
            {
                Logger.DoLog("Loading CommentManager with OID: {0}", data.OID);

                // A resource object that is already loaded keeps its first data; later loads of it
                // return here and change nothing.
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded becomes true again only at the end, so a load that throws partway
                // leaves the object marked as not loaded.
                IsLoaded = false;

                // A negative OID is looked up in MapOids and swapped for the mapped id when one
                // exists; for example, if -5 maps to 1200, both this object and the passed
                // contract end up with OID 1200. Negative ids with no mapping are kept as they
                // are.
                if(data.OID < 0)
                {
                    if(SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                SetOid(data.OID);
                base.LoadData(data);

                if (_fieldCommentTypes == null)
                {
                    // Two flags, both false, passed unchanged to the DictionaryProxy constructor.
                    List<bool> versionArguments = new List<bool>();
                    versionArguments.Add(false);
                    versionArguments.Add(false);
                    
                    // A resource object gets a dictionary with no association id and no event
                    // handlers, so its edits do not reach the channel through the handlers below.
                    // The association id given to the other dictionary is the one
                    // ProcessCreateNotification checks for.
                    if (IsResourceObject)
                    {
                        _fieldCommentTypes = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, false, versionArguments);
                    }
                    else
                    {
                        _fieldCommentTypes = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, AssociationId.CommentManager_m_spCommentTypes, false, versionArguments);
                        _fieldCommentTypes.DictionaryAdding += OnCommentTypesAdding;
                        _fieldCommentTypes.DictionaryRemoving += OnCommentTypesRemoving;
                        _fieldCommentTypes.DictionaryClearing += OnCommentTypesClearing;
                    }

                    if (data.CommentTypes_CR != null)
                    {
                        // Each incoming entry carries the key pair in Key and a pair of version
                        // and text in Value.
                        foreach (KeyValuePair<System.Collections.Generic.KeyValuePair<int, int>, System.Collections.Generic.KeyValuePair<int, string>> item in data.CommentTypes_CR)
                        {
                            int key1 = item.Key.Key;
                            int key2 = item.Key.Value;
                            int version = item.Value.Key;
                            string value = item.Value.Value;
                            
                            _fieldCommentTypes.AddInternal(new KeyValuePair<int, int>(key1, key2), value, version);
                        }
                    }
                }
                else
                {
                    if (data.CommentTypes_CR != null)
                    {
                        // The helper lists keys to be dropped at the end; keys replaced in the
                        // loop below are taken off that list first.
                        List<System.Collections.Generic.KeyValuePair<int, int>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldCommentTypes, data.CommentTypes_CR);

                        foreach (KeyValuePair<System.Collections.Generic.KeyValuePair<int, int>, System.Collections.Generic.KeyValuePair<int, string>> item in data.CommentTypes_CR)
                        {
                            int key1 = item.Key.Key;
                            int key2 = item.Key.Value;
                            int version = item.Value.Key;
                            string value = item.Value.Value;
                            KeyValuePair<int, int> keyNew = new KeyValuePair<int, int>(key1, key2);
                            
                            // An entry already held with the same key and version is left alone.
                            // If the version differs, the old entry is removed and the new one
                            // added, so a key held at version 3 and sent at version 4 is replaced.
                            if (!_fieldCommentTypes.ContainsCollectionRecord(keyNew, version))
                            {
                                if (_fieldCommentTypes.ContainsKey(keyNew))
                                {
                                    _fieldCommentTypes.RemoveInternal(keyNew);
                                    // Without this, the final loop would delete the entry that was
                                    // just added under the same key.
                                    itemsToBeRemoved.Remove(keyNew);
                                }
                                _fieldCommentTypes.AddInternal(keyNew, value, version);
                            }
                        }
                        foreach (System.Collections.Generic.KeyValuePair<int, int> key in itemsToBeRemoved)
                        {
                            _fieldCommentTypes.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A contract with no entries at all empties the dictionary.
                        _fieldCommentTypes.ClearInternal();
                    }
                }
                
                // The object type and completion hook run before IsLoaded is set, so code called
                // from OnLoadDataComplete still sees the object as not loaded.
                UpdateObjectType( ObjectType.CommentManager );
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Retries up to MaxNumberOfRetryAttempts. The counter changes only inside the
        /// ReliableChannelHelper calls, which take it by ref. Communication and socket errors go to
        /// the helper and the loop continues; any other exception is logged and rethrown. When the
        /// counter reaches the limit, the method returns without having loaded.
        /// </summary>
        public override void Reload()
        {
            int attemptCount = 0;

            while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the service is known to be down and the session is not initializing,
                    // the loop only checks whether the service is alive and does not call LoadNi.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                    }
                    else
                    {
                        LoadData(GetChannel().LoadNi(OID));
                    
                        // A successful load also marks the service alive for the whole session.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("CommentManager.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

		/// <summary>
		/// Handler for an add in the dictionary. It splits the key pair into two ints, sends them
		/// with the text to CommentTypesAdd2, and returns the OID the channel gives back. If the
		/// call throws, Commit is skipped and the exception goes to the caller.
		/// </summary>
		private int OnCommentTypesAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
		{
			int newOid = -1;
			using(TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				KeyValuePair<int, int> collectionItem = (KeyValuePair<int, int>)args.Key;
			    newOid = GetChannel().CommentTypesAdd2(collectionItem.Key, collectionItem.Value, (string)args.Value);
				transaction.Commit();
			}
			return newOid;
		}

		/// <summary>
		/// Sends the key pair to CommentTypesRemove; the return value is always -1 because no OID
		/// is produced.
		/// </summary>
		private int OnCommentTypesRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
		{
			int newOid = -1;
			using(TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				KeyValuePair<int, int> collectionItem = (KeyValuePair<int, int>)args.Key;
			    GetChannel().CommentTypesRemove(collectionItem.Key, collectionItem.Value);
				transaction.Commit();
			}
			return newOid;
		}

		/// <summary>
		/// Clears every entry on the server side in one call and always returns -1.
		/// </summary>
		private int OnCommentTypesClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
		{
			int newOid = -1;
			using(TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				GetChannel().CommentTypesClear();
				transaction.Commit();
			}
			return newOid;
		}


		#endregion // Methods

		#region Properties

		/// <summary>
		/// Getter returns dictionary containing types of comments
		/// </summary>
		[Documentation("Holds the CommentTypeCollection")]
        	[TypeConverter(typeof(ExpandableObjectConverter))]
        	[global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model( true )]
        	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Int)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.String)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<KeyValuePair<int, int>, string> CommentTypes
		{
			// Returns the live dictionary itself, so edits made through it on a non-resource
			// object fire the handlers above.
			get
			{
				return _fieldCommentTypes;
			}
		} // CommentTypes


		/// <summary>
		/// Fetches the channel from SessionManager on each call, by the interface name and this
		/// object's session.
		/// </summary>
		private ICommentManager GetChannel()
		{
			return SessionManager.GetChannel<ICommentManager>("ICommentManager", SessionInstance);
		}

		/// <summary>
		/// Gives callers of IProxy the same channel that GetChannel returns.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion // Properties

		#region Notifications
		
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Only creations under this object's dictionary association are handled here; every
			// other association id falls through to the custom hook.
			switch((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.CommentManager_m_spCommentTypes:
				{
					_fieldCommentTypes.ProcessCreateNotification(notificationCreate);
					return;
				}
			}
            OnCustomProcessCreateNotification(notificationCreate);
		}
		
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// The dictionary gets the first chance at a deleted sub-object, and the custom hook is
			// asked only if the dictionary did not handle it.
			if (_fieldCommentTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Update packets never touch the dictionary here; each one, in order, goes to the
			// custom hook.
			foreach (global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
                OnCustomProcessUpdateNotification(packet);
			}
		}

		#endregion // Notifications
		
		#region IObject

		/// <summary>
		/// Start messages are logged only at debug level, but the result message in finally is
		/// logged whatever the level. Exceptions are logged and rethrown.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			} try
			{
				foundObject = InternalFindObject(nOid);
			} catch (Exception e)
		{
			Logger.DoLog("CommentManager.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			} finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
				} else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Same logging wrapper as FindObject around the deep search, which also looks inside the
		/// dictionary.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			} try
			{
				foundObject = InternalFindObjectDeep(nOid);
		} catch (Exception e)
		{
			Logger.DoLog("CommentManager.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			} finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
				} else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
			return foundObject;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary throws before anything is logged or searched.
			if (dictServerObjects == null)
			{
			throw new ArgumentNullException("dictServerObjects");
			} if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			} try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch (Exception e)
			{
				Logger.DoLog("CommentManager.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			} finally
		{
				// Logs the count in finally, so it reports how many objects the dictionary holds
				// even after an exception.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Unlike the other wrappers, this one logs nothing on success, only on an exception.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			} try
			{
				InternalGetChildSubObjects(childObjects);
		} catch (Exception e)
		{
			Logger.DoLog("CommentManager.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Same logging wrapper, searching by server object id.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			} try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
		} catch (Exception e)
		{
			Logger.DoLog("CommentManager.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			} finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
				} else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return foundObject;
		}

		/// <summary>
		/// The result is logged in finally, so a failed check is logged as false before the
		/// exception is rethrown.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bIsReferenced = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			} try
			{
				bIsReferenced = InternalIsReferencedInHierarchy(nOid);
		} catch (Exception e)
		{
			Logger.DoLog("CommentManager.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			} finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, ToString());
			}
			return bIsReferenced;
		}
		#endregion // IObject

        // RollBack methods
        void IUndo.Undo(UndoOperation operation)
        {
	        // Only the first property of the operation is used; OnCustomUndo returns the value
	        // that is written back into that property.
	        UndoProperty undoProperty = operation[0];
	        PropertyId propertyId = undoProperty.Id;
	        object undoObject = undoProperty.Value;
            undoObject = OnCustomUndo(propertyId, undoObject);
	        undoProperty.Value = undoObject;
        }

		#region InternalMethods

		/// <summary>
		/// Checks this object's own OID, then leaves every other id to InternalFindSubObject.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
		} catch (Exception e)
		{
			Logger.DoLog("CommentManager.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Search order: this object, then the dictionary's contents, then the dictionary's own
		/// OID, then the custom hook. A match inside the dictionary wins over the dictionary
		/// itself.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject foundObject = null;
				if (OID == nOid)
				{
					return this;
				}
				if (_fieldCommentTypes != null)
				{
					foundObject = ((InternalIObject)_fieldCommentTypes).InternalFindObjectDeep(nOid);
				if (foundObject != null)
				{
					return foundObject;
				}
				if (((IObject)_fieldCommentTypes).OID == nOid)
				{
					return _fieldCommentTypes;
				}
				}
                foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
		} catch (Exception e)
		{
			Logger.DoLog("CommentManager.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

        /// <summary>
        /// Unlike the deep search, the dictionary's own id is not compared here; only its contents
        /// and the custom hook are searched.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject foundObject = null;
				if (OID == nServerObjectId)
				{
					return this;
				}
				if (_fieldCommentTypes != null)
				{
					foundObject = ((InternalIObject)_fieldCommentTypes).InternalFindServerObject(nServerObjectId);
				if (foundObject != null)
				{
					return foundObject;
				}
				}
                foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
		} catch (Exception e)
		{
			Logger.DoLog("CommentManager.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once here for everything below this object; for example, a
				// call at level 0 passes level 1 to both the dictionary and the hook.
				nHierarchyLevel = nHierarchyLevel + 1;
				// Resource dictionaries add no server objects to the result.
				if ((_fieldCommentTypes != null) && !(((IObject)_fieldCommentTypes).IsResourceObject))
				{
					((InternalIObject)_fieldCommentTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		} catch (Exception e)
		{
			Logger.DoLog("CommentManager.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
                // Resource or named dictionaries are left out of the sub-object list; the custom
                // hook runs either way.
                if ((_fieldCommentTypes != null) && !(((IObject)_fieldCommentTypes).IsResourceObject) && !(((IObject)_fieldCommentTypes).IsNamedObject))
				{
                    ((InternalIObject)_fieldCommentTypes).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
		} catch (Exception e)
		{
			Logger.DoLog("CommentManager.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		
        /// <summary>
        /// Uses the same order as InternalFindObjectDeep: this object, the dictionary's contents,
        /// the dictionary's own OID, then the custom hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}
				if (_fieldCommentTypes != null)
				{
					if (((InternalIObject)_fieldCommentTypes).InternalIsReferencedInHierarchy(nOid))
				{
					return true;
					}
					if (((IObject)_fieldCommentTypes).OID == nOid)
					{
						return true;
					}
				}
                return OnInternalIsReferencedInHierarchy(nOid);
		} catch (Exception e)
		{
			Logger.DoLog("CommentManager.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion //InternalMethods
	}
}
