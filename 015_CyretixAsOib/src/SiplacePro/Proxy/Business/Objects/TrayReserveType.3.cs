/*
 * Copies a persistent data object into this proxy while holding LockObject. It first resolves the
 * final OID, replacing a temporary negative OID through the session's MapOids, and registers the
 * object in the session cache. It then copies the scalar values, casting integers to enums, and
 * brings each child collection and reference into line with the data. On the first load each
 * collection proxy is created and, for non-resource objects, its change handlers are attached. On
 * later loads the existing proxies are reconciled in place, so element identity is kept wherever
 * the data still matches. The object type is set and OnLoadDataComplete runs before the object is
 * marked loaded.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Connector;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventArgs;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Session;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using contracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using contractsInterfaces = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Resources = Cyretix.As.Oib.SiplacePro.Contracts.Language.Properties.Resources;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
	{
#region Public proxy interface implementation

		/// <summary>
		/// Sets this object's properties according to the persistent data objects properties
		/// </summary>
		/// <param name="data">The persistent data object</param>
		internal void LoadData(contracts.TrayReserveType data)
		{
			// The whole load runs under LockObject, and IsLoaded stays false from the start of
			// loading until the final line, so other code that takes the same lock never sees a
			// half-loaded object.
			lock (LockObject)
			{
				// The OID is logged as received, before any remapping, so a temporary negative OID
				// appears in the log in that form.
				Logger.DoLog("Loading TrayReserveType with OID: {0}", data.OID_Long);
				// A resource object that is already loaded is never reloaded; returning here
				// leaves every field and collection as it was.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// IsLoaded is set to true again only after every step below succeeds; if any step
				// throws, the object stays marked as not loaded.
				IsLoaded = false;

				// Get new OID and map it with the data one
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID that has an entry in MapOids is replaced in the data object
					// itself, so later readers of data see the mapped value too. For example, OID
					// -5 mapped to 1200 results in SetOid(1200). A negative OID with no map entry
					// is kept unchanged.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The final OID has to be set before base.LoadData and before caching, because the
				// cache entry below is keyed on OID_Long.
				SetOid(data.OID_Long);

				base.LoadData(data);
				// The object is cached under its final, possibly remapped, OID once the base data
				// has been loaded.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				// Load properties
				_fieldSpecies = (ReserveSpecies)data.Species_Int;
				// These enum casts from the *_Int values do no range check; in C#, an integer
				// outside the defined members is stored unchanged as an undefined enum value.
				_fieldPickUpPlaceY = (PickUpPlaceY)data.PickUpPlaceY_Int;
				_fieldUsersFirstReceptacle = (UsersFirstReceptacle)data.UsersFirstReceptacle_Int;
				_fieldCycleTime = data.CycleTime;
				_fieldHeadWaitTime = data.HeadWaitTime;
				_fieldFirstReceptacleLocationX = data.FirstReceptacleLocationX;
				_fieldSizeX = data.SizeX;
				_fieldFirstReceptacleLocationY = data.FirstReceptacleLocationY;
				_fieldSizeY = data.SizeY;
				_fieldOffsetZeroPointX = data.OffsetZeroPointX;
				_fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldColor = data.Color;
				_fieldConsiderComponentHeight = data.ConsiderComponentHeight;
				_fieldAsymmetricDefaultMarginX = (MarginX)data.AsymmetricDefaultMarginX_Int;
				_fieldAsymmetricDefaultMarginY = (MarginY)data.AsymmetricDefaultMarginY_Int;
				_fieldDefaultFeederSpeedProfile = data.DefaultFeederSpeedProfile;
				_fieldAsymmetricMargins = data.AsymmetricMargins;
				_fieldPickUpPlaceX = (PickUpPlaceX)data.PickUpPlaceX_Int;
				_fieldBaseTypeID = (ResourceIDs)data.BaseTypeID_Int;
				_fieldIncompleteTrayDescription = data.IncompleteTrayDescription;
				_fieldOverallHeight = data.OverallHeight;
				_fieldNIndexFirstReceptacle = data.NIndexFirstReceptacle;
				_fieldMIndexFirstReceptacle = data.MIndexFirstReceptacle;
				// This branch runs only while the list is null, so the handlers are attached at
				// most once. A resource object's list gets no association id and no handlers; a
				// non-resource list is tied to its association and raises the five change events.
				if (_fieldFiducials == null)
				{
					if (IsResourceObject)
						_fieldFiducials = new ListProxy<Fiducial>(this.SessionInstance, this, false, false);
					else
					{
						_fieldFiducials = new ListProxy<Fiducial>(this.SessionInstance,
													 this, AssociationId.TrayReserveType_m_spFiducials, false, false);
						_fieldFiducials.ListAdding += OnFiducialsAdding;
						_fieldFiducials.ListRemoving += OnFiducialsRemoving;
						_fieldFiducials.ListClearing += OnFiducialsClearing;
						_fieldFiducials.ListSwapping += OnFiducialsSwapping;
						_fieldFiducials.ListMoving += OnFiducialsMoving;
					}
					// If the data holds no fiducials on first load, the list is left created but
					// empty.
					if (data.Fiducials != null)
					{
						foreach (contracts.Fiducial dataElement in data.Fiducials)
						{
							// Each element is obtained through GetOrCreateNonserver with the list
							// proxy as its owner and the fiducials association id, then appended
							// in data order.
							Fiducial fieldElement = ObjectInstanceHelper.GetOrCreateNonserver<contracts.Fiducial, Fiducial>(this.SessionInstance, dataElement, _fieldFiducials, AssociationId.TrayReserveType_m_spFiducials, false);
							_fieldFiducials.AddInternal(fieldElement);
						}
					}
				}
				else
				{
					if (data.Fiducials != null)
					{
						// On reload, GetNewIndexesAndObjects maps positions in the incoming data
						// list to existing proxy elements. Matched positions reuse and reload the
						// existing element, and the rest are created. For example, if it returns
						// {0: B} for data [B', C], then B is reloaded from B' and C is created.
						Dictionary<long, Fiducial> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<contracts.Fiducial, Fiducial>(_fieldFiducials, data.Fiducials);
						// The new list is presized to the incoming count, because exactly one
						// element is added per data element.
						List<Fiducial> newElementsInOrder = new List<Fiducial>(data.Fiducials.Count);

						int index = 0;

						foreach (contracts.Fiducial dataElement in data.Fiducials)
						{
							Fiducial fieldElement = null;
							if (newIndexesAndObjects.ContainsKey(index))
							{
								fieldElement = newIndexesAndObjects[index];
								fieldElement.LoadData(dataElement);
							}
							else
							{
								fieldElement = ObjectInstanceHelper.GetOrCreateNonserver<contracts.Fiducial, Fiducial>(SessionInstance, dataElement, _fieldFiducials, AssociationId.TrayReserveType_m_spFiducials, false);
							}
							newElementsInOrder.Add(fieldElement);
							index++;
						}
						// SyncInternal receives the complete list in data order, so the proxy's
						// final order always follows the data.
						_fieldFiducials.SyncInternal(newElementsInOrder);
					}
					else
					{
						// A null data list on reload clears the proxy. The result matches the
						// first-load case, where null leaves an empty list.
						_fieldFiducials.ClearInternal();
					}
				}
				if (data.ReceptacleMatrix != null)
				{
					// The existing matrix proxy is reloaded in place only when both its OID and
					// its object type match the incoming data. Otherwise a new or cached instance
					// replaces it.
					if (_fieldReceptacleMatrix != null && _fieldReceptacleMatrix.OID_Long == data.ReceptacleMatrix.OID_Long && (ObjectType)_fieldReceptacleMatrix.ObjectType == (ObjectType)data.ReceptacleMatrix.ObjectType_Int)
					{
						_fieldReceptacleMatrix.LoadData(data.ReceptacleMatrix);
					} else {
						_fieldReceptacleMatrix = ObjectInstanceHelper.GetOrCreateNonserver<contracts.ReceptacleMatrix, ReceptacleMatrix>(this.SessionInstance, data.ReceptacleMatrix, this, AssociationId.TrayReserveType_m_spReceptacleMatrix, false);
					}
				} else {
					// When the data carries no matrix, the reference is dropped.
					_fieldReceptacleMatrix = null;
				}
				if (_fieldPickUpPlaceYRules == null)
				{
					// This dictionary receives an arguments list of two false values, while the
					// comments and feeder dictionaries receive one. How the list is used is up to
					// DictionaryProxy.
					List <bool> arguments = new List<bool>();
					arguments.Add(false);
					arguments.Add(false);
					if (IsResourceObject)
						_fieldPickUpPlaceYRules = new DictionaryProxy<KeyValuePair<OperatorPickUpPlaceY, double>, double>(this.SessionInstance, this, false, arguments);
					else
					{
						_fieldPickUpPlaceYRules = new DictionaryProxy<KeyValuePair<OperatorPickUpPlaceY, double>, double>(this.SessionInstance,
													 this, AssociationId.TrayReserveType_m_spPickUpPlaceYRules, false, arguments);
						_fieldPickUpPlaceYRules.DictionaryAdding += OnPickUpPlaceYRulesAdding;
						_fieldPickUpPlaceYRules.DictionaryRemoving += OnPickUpPlaceYRulesRemoving;
						_fieldPickUpPlaceYRules.DictionaryClearing += OnPickUpPlaceYRulesClearing;
					}
					// Each data entry pairs a key of (operator int, double) with a value of
					// (record OID, double).
					if (data.PickUpPlaceYRules_Int_CR_Long != null)
					{
						foreach (KeyValuePair<KeyValuePair<int, double>, KeyValuePair<long, double>> dataElement in data.PickUpPlaceYRules_Int_CR_Long)
						{
							double multiChildrenContainerAttentionPleaseRename = dataElement.Value.Value;
							// The key is rebuilt with the int cast to OperatorPickUpPlaceY, and
							// the record OID is passed separately. For example, entry ((2, 1.5),
							// (900, 3.0)) is added as key ((OperatorPickUpPlaceY)2, 1.5), value
							// 3.0 and record OID 900.
							_fieldPickUpPlaceYRules.AddInternal(new KeyValuePair<OperatorPickUpPlaceY, double>(((OperatorPickUpPlaceY)dataElement.Key.Key), (double)dataElement.Key.Value), multiChildrenContainerAttentionPleaseRename, dataElement.Value.Key);
						}
					}
				} else {
					if (data.PickUpPlaceYRules_Int_CR_Long != null)
					{
						// The helper returns the keys that are candidates for removal. The loop
						// below then adds only the entries whose key and record OID pair is not
						// already present.
						List<KeyValuePair<OperatorPickUpPlaceY, double>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<double, KeyValuePair<OperatorPickUpPlaceY, double>, double, KeyValuePair<int, double>>(ref _fieldPickUpPlaceYRules, data.PickUpPlaceYRules_Int_CR_Long);
						foreach (KeyValuePair<KeyValuePair<int, double>, KeyValuePair<long, double>> dataElement in data.PickUpPlaceYRules_Int_CR_Long)
						{
							double multiChildrenContainerAttentionPleaseRename = dataElement.Value.Value;
							long oid = dataElement.Value.Key;

							var key = new KeyValuePair<OperatorPickUpPlaceY, double>(((OperatorPickUpPlaceY)dataElement.Key.Key), (double)dataElement.Key.Value);
							var value = multiChildrenContainerAttentionPleaseRename;
							if (!_fieldPickUpPlaceYRules.ContainsCollectionRecord(key, oid))
							{
								// If the key exists under a different record OID, it is removed
								// and added again with the new OID. It is also taken off the
								// removal list, so the final loop cannot delete the entry that was
								// just added.
								if (_fieldPickUpPlaceYRules.ContainsKey(key))
								{
									_fieldPickUpPlaceYRules.RemoveInternal(key);
									itemsToBeRemoved.Remove(key);
								}
								_fieldPickUpPlaceYRules.AddInternal(key, value, oid);
							}
						}
						// Whatever remains on the list after the loop is removed, which is what
						// drops rules that no longer appear in the data.
						foreach (KeyValuePair<OperatorPickUpPlaceY, double> elementToBeRemoved in itemsToBeRemoved)
						{
							_fieldPickUpPlaceYRules.RemoveInternal(elementToBeRemoved);
						}
					} else {
						// A null rules collection on reload empties the dictionary.
						_fieldPickUpPlaceYRules.ClearInternal();
					}
				}
				if (_fieldComments == null)
				{
					List <bool> arguments = new List<bool>();
					arguments.Add(false);
					if (IsResourceObject)
						_fieldComments = new DictionaryProxy<int, string>(this.SessionInstance, this, false, arguments);
					else
					{
						_fieldComments = new DictionaryProxy<int, string>(this.SessionInstance,
													 this, AssociationId.TrayReserveType_m_spComments, false, arguments);
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}
					if (data.Comments_CR_Long != null)
					{
						// Comment entries are keyed by int, and each value pairs a record OID with
						// the text.
						foreach (KeyValuePair<int, KeyValuePair<long, string>> dataElement in data.Comments_CR_Long)
						{
							string lineText = dataElement.Value.Value;
							_fieldComments.AddInternal(dataElement.Key, lineText, dataElement.Value.Key);
						}
					}
				} else {
					if (data.Comments_CR_Long != null)
					{
						// Comments are reconciled the same way as the pick-up rules. Entries whose
						// key and OID pair already matches are left alone, a key with a new OID is
						// replaced, and leftover keys are removed.
						List<int> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
						foreach (KeyValuePair<int, KeyValuePair<long, string>> dataElement in data.Comments_CR_Long)
						{
							string lineText = dataElement.Value.Value;
							long oid = dataElement.Value.Key;
							var key = dataElement.Key;
							var value = lineText;
							if (!_fieldComments.ContainsCollectionRecord(key, oid))
							{
								if (_fieldComments.ContainsKey(key))
								{
									_fieldComments.RemoveInternal(key);
									itemsToBeRemoved.Remove(key);
								}
								_fieldComments.AddInternal(key, value, oid);
							}
						}
						foreach (int elementToBeRemoved in itemsToBeRemoved)
						{
							_fieldComments.RemoveInternal(elementToBeRemoved);
						}
					} else {
						_fieldComments.ClearInternal();
					}
				}
				// The default feeder type is resolved by its ObjectType_Int. MatrixTrayFeederType
				// goes through GetOrCreateServer, while the other four types use
				// GetOrCreateStatic. If no listed type matches, the previous value stays in place.
				// Only a null reference in the data clears it.
				if (data.DefaultFeederType != null)
				{
					if (data.DefaultFeederType.ObjectType_Int == (int)Types.ObjectType.LinearFeederType)
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic< contracts.LinearFeederType, LinearFeederType >(this.SessionInstance, (contracts.LinearFeederType)data.DefaultFeederType);
					if (data.DefaultFeederType.ObjectType_Int == (int)Types.ObjectType.MatrixTrayFeederType)
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateServer< contracts.MatrixTrayFeederType, MatrixTrayFeederType >(this.SessionInstance, (contracts.MatrixTrayFeederType)data.DefaultFeederType);
					if (data.DefaultFeederType.ObjectType_Int == (int)Types.ObjectType.TapeFeederType)
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic< contracts.TapeFeederType, TapeFeederType >(this.SessionInstance, (contracts.TapeFeederType)data.DefaultFeederType);
					if (data.DefaultFeederType.ObjectType_Int == (int)Types.ObjectType.TrayFeederType)
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic< contracts.TrayFeederType, TrayFeederType >(this.SessionInstance, (contracts.TrayFeederType)data.DefaultFeederType);
					if (data.DefaultFeederType.ObjectType_Int == (int)Types.ObjectType.ProcessingFeederType)
						_fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic< contracts.ProcessingFeederType, ProcessingFeederType >(this.SessionInstance, (contracts.ProcessingFeederType)data.DefaultFeederType);
				} else {
					_fieldDefaultFeederType = null;
				}
				if (_fieldAssignedTrayFeederTypes == null)
				{
					List <bool> arguments = new List<bool>();
					arguments.Add(false);
					// Created with a single false argument. Resource objects again get no
					// association id and no handlers.
					if (IsResourceObject)
						_fieldAssignedTrayFeederTypes = new DictionaryProxy<IFeederType, TrayFeederAssignment>(this.SessionInstance, this, false, arguments);
					else
					{
						_fieldAssignedTrayFeederTypes = new DictionaryProxy<IFeederType, TrayFeederAssignment>(this.SessionInstance,
													 this, AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes, false, arguments);
						_fieldAssignedTrayFeederTypes.DictionaryAdding += OnAssignedTrayFeederTypesAdding;
						_fieldAssignedTrayFeederTypes.DictionaryRemoving += OnAssignedTrayFeederTypesRemoving;
						_fieldAssignedTrayFeederTypes.DictionaryClearing += OnAssignedTrayFeederTypesClearing;
					}
					if (data.AssignedTrayFeederTypes != null)
					{
						foreach (KeyValuePair<contractsInterfaces.IFeederType, contracts.TrayFeederAssignment> dataElement in data.AssignedTrayFeederTypes)
						{
							// Keys arrive as contract feeder types and are resolved by object type
							// to proxy instances, all through GetOrCreateStatic here. A type not
							// listed leaves fieldKey null.
							contractsInterfaces.IFeederType key = dataElement.Key;
							IFeederType fieldKey = null;
							if ( key.ObjectType_Int == (int)Types.ObjectType.LinearFeederType)
								fieldKey = ObjectInstanceHelper.GetOrCreateStatic<contracts.LinearFeederType, LinearFeederType>(this.SessionInstance, (contracts.LinearFeederType)key);
							else if ( key.ObjectType_Int == (int)Types.ObjectType.MatrixTrayFeederType)
								fieldKey = ObjectInstanceHelper.GetOrCreateStatic<contracts.MatrixTrayFeederType, MatrixTrayFeederType>(this.SessionInstance, (contracts.MatrixTrayFeederType)key);
							else if ( key.ObjectType_Int == (int)Types.ObjectType.TapeFeederType)
								fieldKey = ObjectInstanceHelper.GetOrCreateStatic<contracts.TapeFeederType, TapeFeederType>(this.SessionInstance, (contracts.TapeFeederType)key);
							else if ( key.ObjectType_Int == (int)Types.ObjectType.TrayFeederType)
								fieldKey = ObjectInstanceHelper.GetOrCreateStatic<contracts.TrayFeederType, TrayFeederType>(this.SessionInstance, (contracts.TrayFeederType)key);
							else if ( key.ObjectType_Int == (int)Types.ObjectType.ProcessingFeederType)
								fieldKey = ObjectInstanceHelper.GetOrCreateStatic<contracts.ProcessingFeederType, ProcessingFeederType>(this.SessionInstance, (contracts.ProcessingFeederType)key);
							contracts.TrayFeederAssignment value = dataElement.Value;
							// The assignment value is created even when the key could not be
							// resolved, but the guard below adds only entries with a resolved key.
							TrayFeederAssignment fieldValue = ObjectInstanceHelper.GetOrCreateNonserver<contracts.TrayFeederAssignment, TrayFeederAssignment>(this.SessionInstance, value, _fieldAssignedTrayFeederTypes, AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes, false);
							if (fieldKey != null)
								_fieldAssignedTrayFeederTypes.AddInternal(fieldKey, fieldValue);
						}
					}
				} else {
					if (data.AssignedTrayFeederTypes != null)
					{
						// GetItemsToBeRemoved is used here instead of the Simple variant, because
						// the keys are proxy objects resolved from contract objects.
						List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved<contractsInterfaces.IFeederType, contracts.TrayFeederAssignment, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType, TrayFeederAssignment>(ref _fieldAssignedTrayFeederTypes, data.AssignedTrayFeederTypes);
						foreach (KeyValuePair<contractsInterfaces.IFeederType, contracts.TrayFeederAssignment> dataElement in data.AssignedTrayFeederTypes)
						{
							contractsInterfaces.IFeederType key = dataElement.Key;
							IFeederType fieldKey = null;
							if ( key.ObjectType_Int == (int)Types.ObjectType.LinearFeederType)
								fieldKey = ObjectInstanceHelper.GetOrCreateStatic<contracts.LinearFeederType, LinearFeederType>(this.SessionInstance, (contracts.LinearFeederType)key);
							else if ( key.ObjectType_Int == (int)Types.ObjectType.MatrixTrayFeederType)
								fieldKey = ObjectInstanceHelper.GetOrCreateStatic<contracts.MatrixTrayFeederType, MatrixTrayFeederType>(this.SessionInstance, (contracts.MatrixTrayFeederType)key);
							else if ( key.ObjectType_Int == (int)Types.ObjectType.TapeFeederType)
								fieldKey = ObjectInstanceHelper.GetOrCreateStatic<contracts.TapeFeederType, TapeFeederType>(this.SessionInstance, (contracts.TapeFeederType)key);
							else if ( key.ObjectType_Int == (int)Types.ObjectType.TrayFeederType)
								fieldKey = ObjectInstanceHelper.GetOrCreateStatic<contracts.TrayFeederType, TrayFeederType>(this.SessionInstance, (contracts.TrayFeederType)key);
							else if ( key.ObjectType_Int == (int)Types.ObjectType.ProcessingFeederType)
								fieldKey = ObjectInstanceHelper.GetOrCreateStatic<contracts.ProcessingFeederType, ProcessingFeederType>(this.SessionInstance, (contracts.ProcessingFeederType)key);
							contracts.TrayFeederAssignment value = dataElement.Value;
							TrayFeederAssignment fieldValue = ObjectInstanceHelper.GetOrCreateNonserver<contracts.TrayFeederAssignment, TrayFeederAssignment>(this.SessionInstance, value, _fieldAssignedTrayFeederTypes, AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes, false);
							if (fieldKey != null)
							{
								// An existing key whose stored value differs from the new one,
								// compared with !=, is replaced by a remove and then an add. A
								// matching value is left untouched, and a key not yet present is
								// added.
								bool containsKey = _fieldAssignedTrayFeederTypes.ContainsKey(fieldKey);
								if (containsKey && fieldValue != _fieldAssignedTrayFeederTypes[fieldKey])
								{
									_fieldAssignedTrayFeederTypes.RemoveInternal(fieldKey);
									_fieldAssignedTrayFeederTypes.AddInternal(fieldKey, fieldValue);
								}
								else if (!containsKey)
								{
									_fieldAssignedTrayFeederTypes.AddInternal(fieldKey, fieldValue);
								}
							}
						}
						// Feeder types still on the removal list after the loop are no longer in
						// the data and are removed.
						foreach (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType elementToBeRemoved in itemsToBeRemoved)
						{
							_fieldAssignedTrayFeederTypes.RemoveInternal(elementToBeRemoved);
						}
					} else {
						// A null assignment dictionary on reload empties the proxy.
						_fieldAssignedTrayFeederTypes.ClearInternal();
					}
				}
				// External links follow the same create-or-reconcile pattern as the fiducials,
				// using their own association id and five list handlers.
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
						_fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, false, false);
					else
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance,
													 this, AssociationId.TrayReserveType_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}
					if (data.ExternalLinks != null)
					{
						foreach (contracts.ExternalLink dataElement in data.ExternalLinks)
						{
							ExternalLink fieldElement = ObjectInstanceHelper.GetOrCreateNonserver<contracts.ExternalLink, ExternalLink>(this.SessionInstance, dataElement, _fieldExternalLinks, AssociationId.TrayReserveType_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(fieldElement);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// Positions in the incoming link list are matched to existing proxies, so
						// matched links keep their identity and are reloaded in place.
						Dictionary<long, ExternalLink> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<contracts.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
						List<ExternalLink> newElementsInOrder = new List<ExternalLink>(data.ExternalLinks.Count);

						int index = 0;

						foreach (contracts.ExternalLink dataElement in data.ExternalLinks)
						{
							ExternalLink fieldElement = null;
							if (newIndexesAndObjects.ContainsKey(index))
							{
								fieldElement = newIndexesAndObjects[index];
								fieldElement.LoadData(dataElement);
							}
							else
							{
								fieldElement = ObjectInstanceHelper.GetOrCreateNonserver<contracts.ExternalLink, ExternalLink>(SessionInstance, dataElement, _fieldExternalLinks, AssociationId.TrayReserveType_m_spExternalLinks, false);
							}
							newElementsInOrder.Add(fieldElement);
							index++;
						}
						// The list is synchronised to exactly the incoming order.
						_fieldExternalLinks.SyncInternal(newElementsInOrder);
					}
					else
					{
						// A null link list on reload clears the proxy.
						_fieldExternalLinks.ClearInternal();
					}
				}
				// The object type is fixed only after every child has been loaded.
				// OnLoadDataComplete then receives the same data object, which may carry the
				// remapped OID.
				UpdateObjectType(Types.ObjectType.TrayReserveType);
				OnLoadDataComplete(data);
				// This line is reached only when every step above completed without an exception.
				IsLoaded = true;
			}
		}
#endregion
	}
}
