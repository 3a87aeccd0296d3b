/*
 * Loads a CAD wizard format proxy's state from a data contract fetched over a service channel,
 * reconciles that state on later reloads, and sends local edits back to the server. LoadData runs
 * under LockObject. It maps a temporary negative OID to its real one, registers the object in the
 * session cache, copies the scalar fields, and then builds or reconciles three dictionary proxies
 * and one list proxy. ReloadInitialize and Reload fetch fresh contract data through
 * GetChannel().LoadNi_Long and pass it to LoadData. For non-resource objects the collection
 * proxies are wired to the handler methods below, so edits to them reach the server inside a
 * TransactionScope. The BottomOffsetX setter shows the write path: a retry loop that checks
 * service liveness, calls the server, records the old value for rollback, and only then stores the
 * new value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;



using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy;

using ObjectType = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType;




using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	// ncrunch: no coverage start
	public sealed partial class CadWizardFormat
		: ServerObjectBase
		, IDeserializationCallback
		, IProxy
		, IUndo
	{
		/// <summary>
		/// Copies a data contract into this proxy; it is used both for the first load and for
		/// refreshing an already loaded object from ReloadInitialize and Reload.
		/// </summary>
		internal void LoadData(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat data)
		{
			// The whole load holds LockObject, the same lock the setters and collection handlers
			// take. The lock is reentrant, so Reload and ReloadInitialize can call this while
			// already holding it.
			lock(LockObject)
			{
				Logger.DoLog("Loading CadWizardFormat with OID: {0}", data.OID_Long);
				
				// NCrunch: no coverage start
				if (IsLoaded && IsResourceObject)
				{
					// A loaded resource object is never refreshed, and IsLoaded stays true for it.
					return;
				}
				// NCrunch: no coverage end

				IsLoaded = false;

				// A negative OID that the session has already mapped is replaced on the incoming
				// contract itself; for example, -5 mapped to 1234 makes this object and anyone
				// reading data afterwards see 1234.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				// The OID is set before the base load and cache registration so both work with the
				// final, mapped OID.
				SetOid(data.OID_Long);

				base.LoadData(data);

				// The object cache registration is keyed by the OID just set.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				// Values go straight into the backing fields rather than through the public
				// setters, so loading makes no server calls and creates no rollback entries.
				_fieldBottomOffsetX = data.BottomOffsetX;
				_fieldBottomOffsetY = data.BottomOffsetY;
				_fieldUnitType = data.UnitType;
				_fieldUnitMultiplier = data.UnitMultiplier;
				_fieldCreateComponent = data.CreateComponent;
				_fieldCreatePackageForm = data.CreatePackageForm;
				_fieldLegalChars = data.LegalChars;
				_fieldCommentLine = data.CommentLine;
				_fieldRadix = data.Radix;
				_fieldRefDesPos = data.RefDesPos;
				_fieldComponentPos = data.ComponentPos;
				_fieldPackageFormPos = data.PackageFormPos;
				_fieldXPosition = data.XPosition;
				_fieldYPosition = data.YPosition;
				_fieldAnglePosition = data.AnglePosition;
				_fieldSidePos = data.SidePos;
				_fieldCommentPos = data.CommentPos;
				_fieldTopName = data.TopName;
				_fieldBottomName = data.BottomName;
				// The integer-to-enum casts do not validate, so an integer outside the defined
				// RotationDirection values is stored unchanged.
				_fieldTopRotateDirection = (Types.RotationDirection)data.TopRotateDirection_Int;
				_fieldBottomRotateDirection = (Types.RotationDirection)data.BottomRotateDirection_Int;
				_fieldTopAngleOffset = data.TopAngleOffset;
				_fieldBottomAngleOffset = data.BottomAngleOffset;
				_fieldTopSideOrient = data.TopSideOrient;
				_fieldBottomSideOrient = data.BottomSideOrient;

				_fieldTCDAO = data.TCDAO;
				_fieldFieldDelimiter = data.FieldDelimiter;
				_fieldComponentFolder = data.ComponentFolder;
				_fieldPackageFormFolder = data.PackageFormFolder;
				_fieldComponentReadFolder = data.ComponentReadFolder;
				_fieldComponentShapeReadFolder = data.ComponentShapeReadFolder;
				_fieldCADShape = data.CADShape;
				_fieldCADDescription = data.CADDescription;
				_fieldComponentDescription = data.ComponentDescription;
				_fieldCADShapePos = data.CADShapePos;
				_fieldCADDescriptionPos = data.CADDescriptionPos;
				_fieldComponentDescriptionPos = data.ComponentDescriptionPos;
				_fieldLevelPos = data.LevelPos;
				_fieldOmitPos = data.OmitPos;
				_fieldExlusivePos = data.ExlusivePos;
				_fieldBarcode1Pos = data.Barcode1Pos;
				_fieldBarcode2Pos = data.Barcode2Pos;
				_fieldBarcode3Pos = data.Barcode3Pos;
				_fieldBarcode4Pos = data.Barcode4Pos;
				_fieldBarcode5Pos = data.Barcode5Pos;
				_fieldBarcode6Pos = data.Barcode6Pos;
				_fieldTransparentPos = data.TransparentPos;
				_fieldMappingDataPos = data.MappingDataPos;
				_fieldTopOffsetX = data.TopOffsetX;
				_fieldTopOffsetY = data.TopOffsetY;
				_fieldMatchComponentsRecursively = data.MatchComponentsRecursively;
				_fieldMatchComponentShapesRecursively = data.MatchComponentShapesRecursively;
				
				#region LoadData of Comments_CR_Long
				// The dictionary proxy is created only on the first load; later loads reconcile
				// the existing instance in place so that references to it stay valid.
				if (_fieldComments == null)
				{
					var strongReferenceList = new List<bool> {false};
					// Resource objects get a proxy without an association id and with no change
					// handlers, so edits to them are not forwarded by this class.
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int, string>(
							SessionInstance,
							this, false, strongReferenceList);
					}
					else
					{
						_fieldComments = new DictionaryProxy<int, string>(
							SessionInstance,
							this, AssociationId.CadWizardFormat_m_spComments,
							false, strongReferenceList);
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}

					// Each incoming entry maps a key to a pair of collection record OID and value,
					// and the record OID is stored along with the value.
					if (data.Comments_CR_Long != null)
					{
						foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
						{
						    var key = kvp.Key;
						    var collectionRecordOid = kvp.Value.Key;
						    var value = kvp.Value.Value;
						    _fieldComments.AddInternal(key, value, collectionRecordOid);
						}
					}
				}
				else
				{
					if (data.Comments_CR_Long != null)
					{
						// Reconciliation starts from the helper's set of keys to drop; the loop
						// below takes keys out of that set when it replaces them.
						var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

						foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
					    {
					        var key = kvp.Key;
					        var collectionRecordOid = kvp.Value.Key;
					        var value = kvp.Value.Value;


						    // An entry whose key and record OID both match is left untouched. The
						    // same key with a different record OID is removed and re-added; for
						    // example, local {1: rec 10} against incoming {1: rec 11} ends as {1:
						    // rec 11}.
						    if (!_fieldComments.ContainsCollectionRecord(key, collectionRecordOid))
						    {
						        if (_fieldComments.ContainsKey(key))
						        {
						            _fieldComments.RemoveInternal(key);
						            // The key is taken out of the drop set so the final removal
						            // loop does not delete the entry just re-added.
						            itemsToBeRemoved.Remove(key);
						        }
						        _fieldComments.AddInternal(key, value, collectionRecordOid);
						    }
						}

						// Removals run after all additions, so they only touch keys that are
						// absent from the incoming data.
						foreach (var key in itemsToBeRemoved)
						{
							_fieldComments.RemoveInternal(key);
						}
					}
					else
					{
						// A null incoming dictionary empties the local one rather than leaving it
						// as it was.
						_fieldComments.ClearInternal();
					}
				}
				#endregion LoadData of Comments_CR_Long
				#region LoadData of ExternalLinks
				// The list proxy follows the same create-once, reconcile-later pattern, with
				// handlers for add, remove, clear, swap and move.
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						_fieldExternalLinks = new ListProxy<Business.Objects.ExternalLink>(
							SessionInstance,
							this, false, false);
					}
					else
					{
						_fieldExternalLinks = new ListProxy<Business.Objects.ExternalLink>(
							SessionInstance,
							this, AssociationId.CadWizardFormat_m_spExternalLinks,
							false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}

					if (data.ExternalLinks != null)
					{
						foreach (var value in data.ExternalLinks)
						{
							// Each contract item is resolved to a proxy object through the helper
							// and appended in incoming order.
							var currentItem =
								ObjectInstanceHelper
									.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(
										SessionInstance, value, _fieldExternalLinks,
										AssociationId.CadWizardFormat_m_spExternalLinks, false);

							_fieldExternalLinks.AddInternal(currentItem, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// updatedItems maps positions in the incoming list to existing objects.
						// Those objects are reused and reloaded in place; every other position
						// gets an object from GetOrCreateNonserver.
						var updatedItems = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
						var newOrdering = new List<Business.Objects.ExternalLink>(data.ExternalLinks.Count);

						var index = 0;
						foreach (var value in data.ExternalLinks)
						{
							Business.Objects.ExternalLink referencedObject = null;
							// Example: with 3 incoming items and updatedItems {0: A, 2: C},
							// newOrdering becomes [A, new object, C].
							if (updatedItems.ContainsKey(index))
							{
								referencedObject = updatedItems[index];
								referencedObject.LoadData(value);
							}
							else
							{
								referencedObject =
									ObjectInstanceHelper
										.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(
											SessionInstance, value, _fieldExternalLinks,
											AssociationId.CadWizardFormat_m_spExternalLinks, false);
							}
							newOrdering.Add(referencedObject);
							++index;
						}

						// The rebuilt ordering is handed to the proxy in a single sync, after all
						// items have been resolved.
						_fieldExternalLinks.SyncInternal(newOrdering);
					}
					else
					{
						// A null incoming list clears the local list.
						_fieldExternalLinks.ClearInternal();
					}
				}
				#endregion LoadData of ExternalLinks
				#region LoadData of IllegalChars_CR_Long
				// Same reconciliation as for comments, here with string keys.
				if (_fieldIllegalChars == null)
				{
					var strongReferenceList = new List<bool> {false};
					if (IsResourceObject)
					{
						_fieldIllegalChars = new DictionaryProxy<string, string>(
							SessionInstance,
							this, false, strongReferenceList);
					}
					else
					{
						_fieldIllegalChars = new DictionaryProxy<string, string>(
							SessionInstance,
							this, AssociationId.CadWizardFormat_m_spIllegalChars,
							false, strongReferenceList);
						_fieldIllegalChars.DictionaryAdding += OnIllegalCharsAdding;
						_fieldIllegalChars.DictionaryRemoving += OnIllegalCharsRemoving;
						_fieldIllegalChars.DictionaryClearing += OnIllegalCharsClearing;
					}

					if (data.IllegalChars_CR_Long != null)
					{
						foreach (KeyValuePair<string, KeyValuePair<long, string>> kvp in data.IllegalChars_CR_Long)
						{
						    var key = kvp.Key;
						    var collectionRecordOid = kvp.Value.Key;
						    var value = kvp.Value.Value;
						    _fieldIllegalChars.AddInternal(key, value, collectionRecordOid);
						}
					}
				}
				else
				{
					if (data.IllegalChars_CR_Long != null)
					{
						var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldIllegalChars, data.IllegalChars_CR_Long);

						foreach (KeyValuePair<string, KeyValuePair<long, string>> kvp in data.IllegalChars_CR_Long)
					    {
					        var key = kvp.Key;
					        var collectionRecordOid = kvp.Value.Key;
					        var value = kvp.Value.Value;


						    if (!_fieldIllegalChars.ContainsCollectionRecord(key, collectionRecordOid))
						    {
						        if (_fieldIllegalChars.ContainsKey(key))
						        {
						            _fieldIllegalChars.RemoveInternal(key);
						            itemsToBeRemoved.Remove(key);
						        }
						        _fieldIllegalChars.AddInternal(key, value, collectionRecordOid);
						    }
						}

						foreach (var key in itemsToBeRemoved)
						{
							_fieldIllegalChars.RemoveInternal(key);
						}
					}
					else
					{
						_fieldIllegalChars.ClearInternal();
					}
				}
				#endregion LoadData of IllegalChars_CR_Long
				#region LoadData of SystemIllegalChars_CR_Long
				// Same pattern again for the system-level illegal characters, kept in a separate
				// dictionary with its own association and handlers.
				if (_fieldSystemIllegalChars == null)
				{
					var strongReferenceList = new List<bool> {false};
					if (IsResourceObject)
					{
						_fieldSystemIllegalChars = new DictionaryProxy<string, string>(
							SessionInstance,
							this, false, strongReferenceList);
					}
					else
					{
						_fieldSystemIllegalChars = new DictionaryProxy<string, string>(
							SessionInstance,
							this, AssociationId.CadWizardFormat_m_spSystemIllegalChars,
							false, strongReferenceList);
						_fieldSystemIllegalChars.DictionaryAdding += OnSystemIllegalCharsAdding;
						_fieldSystemIllegalChars.DictionaryRemoving += OnSystemIllegalCharsRemoving;
						_fieldSystemIllegalChars.DictionaryClearing += OnSystemIllegalCharsClearing;
					}

					if (data.SystemIllegalChars_CR_Long != null)
					{
						foreach (KeyValuePair<string, KeyValuePair<long, string>> kvp in data.SystemIllegalChars_CR_Long)
						{
						    var key = kvp.Key;
						    var collectionRecordOid = kvp.Value.Key;
						    var value = kvp.Value.Value;
						    _fieldSystemIllegalChars.AddInternal(key, value, collectionRecordOid);
						}
					}
				}
				else
				{
					if (data.SystemIllegalChars_CR_Long != null)
					{
						var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldSystemIllegalChars, data.SystemIllegalChars_CR_Long);

						foreach (KeyValuePair<string, KeyValuePair<long, string>> kvp in data.SystemIllegalChars_CR_Long)
					    {
					        var key = kvp.Key;
					        var collectionRecordOid = kvp.Value.Key;
					        var value = kvp.Value.Value;


						    if (!_fieldSystemIllegalChars.ContainsCollectionRecord(key, collectionRecordOid))
						    {
						        if (_fieldSystemIllegalChars.ContainsKey(key))
						        {
						            _fieldSystemIllegalChars.RemoveInternal(key);
						            itemsToBeRemoved.Remove(key);
						        }
						        _fieldSystemIllegalChars.AddInternal(key, value, collectionRecordOid);
						    }
						}

						foreach (var key in itemsToBeRemoved)
						{
							_fieldSystemIllegalChars.RemoveInternal(key);
						}
					}
					else
					{
						_fieldSystemIllegalChars.ClearInternal();
					}
				}
				#endregion LoadData of SystemIllegalChars_CR_Long
				// The mapping rules reference is stored as an OID, and the previously resolved
				// object is dropped so it cannot disagree with the OID just set.
				_fieldMappingRulesId.SetOID(data.MappingRules_Long, SessionInstance);
				_fieldMappingRules = null;
				UpdateObjectType( ObjectType.CadWizardFormat );

				// The completion hook runs while IsLoaded is still false.
				OnLoadDataComplete(data);

				// IsLoaded becomes true only here, so an exception at any earlier step leaves the
				// object marked as not loaded.
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Makes a single fetch-and-load attempt with no retry loop. Any exception, including a
		/// communication error, is logged and rethrown; only a successful load marks the service as
		/// alive.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				lock(LockObject)
				{
					var tmpObj = GetChannel().LoadNi_Long(OID_Long);
					LoadData(tmpObj);

					SessionInstance.IsServiceAlive = true;
				}
			}
			catch(Exception e)
			{
				Logger.DoLog("CadWizardFormat.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Retries the fetch-and-load up to MaxNumberOfRetryAttempts times. The counter is changed
		/// only through the helpers, which take it by ref. If the limit is zero or negative, the
		/// loop never runs and nothing is loaded.
		/// </summary>
		public override void Reload()
		{
			var tries = 0;
			lock(LockObject)
			{
				while (tries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is marked dead and the session is not initializing, an
						// iteration only checks liveness; a later iteration does the actual load.
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
						}
						else
						{
							var tmpObj = GetChannel().LoadNi_Long(OID_Long);
							LoadData(tmpObj);

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException e)
					{
						// Communication and socket failures go to the retry helper; any other
						// exception is logged and rethrown, which ends the loop.
						ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance);
					}
					catch(Exception e)
					{
						Logger.DoLog("CadWizardFormat.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Forwards a dictionary add to the server and returns the record OID the server creates;
		/// the lock is taken inside the transaction scope.
		/// </summary>
		long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					newOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
				} // lock

				// Commit is reached only if the server call returns, so a failure leaves the scope
				// to be disposed without committing.
				ts.Commit();
			}

			return newOid;
		}

		/// <summary>
		/// The server remove call returns nothing, so this handler always returns -1; the clear
		/// handler below does the same.
		/// </summary>
		long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().CommentsClear_Long(OID_Long);
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		/// <summary>
		/// Both proxies must belong to this session, which is checked before the lock is taken and
		/// the server is called; a failed check skips the commit.
		/// </summary>
		long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				lock(LockObject)
				{
					// Only the linked object's OID is sent, and the server call gives back no
					// record OID, so -1 is returned.
					GetChannel().ExternalLinksAdd_Long(OID_Long, ((Business.Objects.ExternalLink)args.Item).OID_Long);
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// The server is addressed by position, so the index is looked up in the
					// current list at the time the event is raised.
					GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((Business.Objects.ExternalLink)args.Item));
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().ExternalLinksClear_Long(OID_Long);
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// The two positions from the event arguments are passed to the server
					// unchanged.
					GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// Moving passes its two positions through unchanged, just as swapping does.
					GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		long OnIllegalCharsAdding(object sender, DictionaryChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// String-keyed variant of the comment add; the server's new record OID is
					// returned to the proxy.
					newOid = GetChannel().IllegalCharsAdd2_Long(OID_Long, (string)args.Key, (string)args.Value);
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		long OnIllegalCharsRemoving(object sender, DictionaryChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// The key is cast to string because this dictionary uses string keys.
					GetChannel().IllegalCharsRemove_Long(OID_Long, (string)args.Key);
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		long OnIllegalCharsClearing(object sender, DictionaryChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					GetChannel().IllegalCharsClear_Long(OID_Long);
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		long OnSystemIllegalCharsAdding(object sender, DictionaryChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// Adds to the system-level set return the server's record OID in the same way.
					newOid = GetChannel().SystemIllegalCharsAdd2_Long(OID_Long, (string)args.Key, (string)args.Value);
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		long OnSystemIllegalCharsRemoving(object sender, DictionaryChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// Removal by key; returns -1 because the server returns no OID.
					GetChannel().SystemIllegalCharsRemove_Long(OID_Long, (string)args.Key);
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		long OnSystemIllegalCharsClearing(object sender, DictionaryChangeArgs args)
		{
			var newOid = -1L;

			using (var ts = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// Clears the whole system-level dictionary on the server for this object.
					GetChannel().SystemIllegalCharsClear_Long(OID_Long);
				} // lock

				ts.Commit();
			}

			return newOid;
		}

		#region Properties

		[Documentation("Corrective positioning required to translate placement list x values for the bottom side of a Board imported via CAD file to SIPLACE Pro (not all Boards have bottom sides).")]
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double BottomOffsetX
		{
			get
			{
				// NCrunch: no coverage start
				return _fieldBottomOffsetX;
				// NCrunch: no coverage end
			}
			set
			{
				// Setting a value equal to the current one returns before any server call or
				// rollback entry. With double.Equals, NaN equals NaN, so assigning NaN twice is
				// also skipped.
				if (_fieldBottomOffsetX.Equals(value))
					return;
				using (var ts = new TransactionScope(SessionInstance))
				{
					var tries = 0;
					lock (LockObject)
					{
						while (tries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the service is marked dead, an iteration only checks
								// liveness and the write waits for a later iteration.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tries);
								}
								else
								{
									// The server is updated first. The old value is then recorded
									// for rollback and the field updated, so a failed server call
									// leaves both the field and the rollback state unchanged.
									GetChannel().set_BottomOffsetX_Long(OID_Long, value);
									RollbackManager.Set(_fieldBottomOffsetX, PropertyId.CadWizardFormat_BottomOffsetX, this);
									_fieldBottomOffsetX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException e)
							{
								// Communication and socket failures are retried through the
								// helper, which takes the attempt counter by ref.
								ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref tries, e, SessionInstance);
							}
							catch(Exception e)
							{
								// Any other exception is logged and rethrown, leaving the scope
								// without a commit.
								Logger.DoLog("CadWizardFormat:double BottomOffsetX: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
						// lock
					}
					// Commit runs once the loop exits, whether through the break after a
					// successful write or by running out of attempts.
					ts.Commit();
				}
			}
		}
		#endregion Properties
	}
}
