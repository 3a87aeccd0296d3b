/*
 * Client-side proxy for a nozzle type record kept on a remote service: it fetches contract data,
 * copies it into private fields and child proxies, and forwards later edits of its comment and
 * external-link collections back to the service. LoadObjects, both Load overloads and Reload share
 * one retry pattern. They check the session's liveness flag, call the service channel, hand
 * communication and socket errors to ReliableChannelHelper, and log and rethrow anything else. All
 * fetched data ends up in LoadData, which runs under LockObject, registers the object in the
 * session's ObjectCache and attaches the collection change handlers. Those handlers then call the
 * channel inside a TransactionScope.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

	/// <summary>
	/// <para tool="tagClass">Class</para>
	/// <para tool="tagDescription">User defined nozzle information.</para>
	/// </summary>
	/// <remarks>
	/// <para tool="tagPackage">Assembly: Assembly</para>
	/// </remarks>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed partial class NozzleType :Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ICustomizableResourceObject, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{

		/// <summary>
		/// Builds a map from OID to proxy. Objects already in the session cache are taken first,
		/// and their ids are removed from the caller's list, so the list is changed by this call.
		/// Only the ids still left are requested, in a single LoadMultiple call. Example: for ids
		/// [5, 7, 9] with 7 cached, the result starts as {7}, the list becomes [5, 9], and only 5
		/// and 9 go to the service.
		/// </summary>
		internal static System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(System.Collections.Generic.List<long> idsOfObjects, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		{
			// The capacity is sized to the number of ids requested, which is also the largest size
			// the result can reach.
			System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> loaded = new System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
			
			// This stays null if every retry attempt fails, and the method then returns only the
			// cached objects.
			System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType> data = null;
			// Only the ReliableChannelHelper calls change this counter, through their ref
			// parameter. The loop ends when the counter reaches the session maximum, on a
			// successful break, or on a rethrown exception.
			int numberOfRetryAttempts = 0;
			foreach(long oid in idsOfObjects)
			{
				// The `as` cast yields null both on a cache miss and when the cached object is of
				// another type, so both cases fall through to the remote load.
				NozzleType server = session.ObjectCache.GetServerObject(oid) as NozzleType;
				if (server != null)
				{
					// A cached id listed twice in the input makes Dictionary.Add throw
					// ArgumentException here.
					loaded.Add(oid, server);
				}
			}
			// Removal happens in a separate pass over the dictionary, because removing from
			// idsOfObjects inside the foreach above would invalidate that enumerator.
			foreach (System.Collections.Generic.KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> pair in loaded)
			{
				idsOfObjects.Remove(pair.Key);
			}
			// When every id was served from the cache, no remote call is made.
			if (idsOfObjects.Count == 0) return loaded;
			while(numberOfRetryAttempts < session.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the service is flagged as down and the session is not initializing,
					// the code calls ForceCheckAlive and then `continue`. That re-tests the loop
					// condition without contacting the service.
					if (!session.IsServiceAlive && !session.IsInitializing)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref numberOfRetryAttempts);
						continue;
					}
					// The channel is looked up by its contract name, and the remaining ids are
					// fetched in one round trip.
					data = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.INozzleType>("INozzleType", session).LoadMultiple(idsOfObjects);
					// A successful call marks the service alive, so later calls skip the liveness
					// check.
					session.IsServiceAlive = true;
					break;
				}
				catch(System.ServiceModel.CommunicationException communicationException)
				{
					// Communication failures are passed to the helper, and the loop then tries
					// again while the counter stays below the session maximum.
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, session);
				}
				catch(System.Net.Sockets.SocketException socketException)
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, session);
				}
				catch (System.Exception ex)
				{
					// Any other exception is logged and rethrown with `throw;`, which keeps the
					// original stack trace.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			if (data != null)
			{
				foreach (System.Collections.Generic.KeyValuePair<long, Contracts.Data.Business.Objects.NozzleType> pair in data)
				{
					// Null entries from the service are skipped, so ids the service returns no
					// record for are absent from the result.
					if (pair.Value != null)
					{
					// Each returned record becomes a new proxy bound to this session.
					NozzleType server = new NozzleType(pair.Value, session);
					loaded.Add(pair.Key, server);
					}
				}

			}

			return loaded;
		}

		
		/// <summary>
		/// <para tool="tagMethod">Method</para>
		/// <para tool="tagDescription">Load object properties from database</para>
		/// </summary>
		/// <param name="nOid">Oid of the object to load from the database</param>
        /// <remarks>
        /// <para tool="tagPackage">Assembly: Assembly</para>
        /// </remarks>
		private void Load(long nOid)
		{
            // Same retry pattern as LoadObjects. If all attempts are used up, the method returns
            // without loading anything and without raising an error.
            int numberOfRetryAttempts = 0;
            // The lock is held across the whole retry loop, including the liveness checks, so
            // other locked calls on this object wait until it finishes.
            lock(LockObject)
            {
                while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            continue;
                        }
                        
						// LoadData takes LockObject again. C# lock is reentrant for the same
						// thread, so this nested acquisition does not block.
						LoadData(GetChannel().LoadNi_Long(nOid));
						// A successful call marks the service alive, so later calls skip the
						// liveness check.
						SessionInstance.IsServiceAlive = true;
					    return;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
		        }
		    }
		}

		/// <summary>
		/// <para tool="tagMethod">Method</para>
		/// <para tool="tagDescription">Load object properties from database by path</para>
		/// </summary>
		/// <param name="strPath">Path in the tree control system such as "System/Cells/Cell 1" will load the cell with path "System/Cells/Cell 1"</param>
        /// <remarks>
        /// <para tool="tagPackage">Assembly: Assembly</para>
        /// </remarks>
		private void Load(string strPath)
		{
            // Same retry loop as Load(long), but the object is looked up by its tree path instead
            // of its OID.
            int numberOfRetryAttempts = 0;
            lock(LockObject)
            {
                while(numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            continue;
                        }
                        
						// The path form of the service call. Its result goes through the same
						// LoadData as a load by OID.
						LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
					    return;
					}
					catch(System.ServiceModel.CommunicationException communicationException)
					{
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketException)
					{
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
		        }
		    }
		}
		
		/// <summary>
		/// Entry point for data typed as the base contract class. Data of any other concrete type
		/// fails the `as` cast and is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType typedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType;
            if (typedData != null)
            {
				LoadData(typedData);
            }
		}

		/// <summary>
		/// Copies one contract record into this proxy under LockObject. It maps the OID, registers
		/// the object in the cache, copies scalar fields, and then reconciles child objects and
		/// collections so that existing proxies are reused where possible.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType data)
		{
			lock(LockObject)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading NozzleType with OID: {0}", data.OID_Long);
				// A resource object that is already loaded is left untouched, so only its first
				// load takes effect.
				if (IsLoaded && IsResourceObject) 
				{
					return;
				}
				// IsLoaded stays false while the fields change and is set back to true at the end.
				// If an exception occurs midway, it remains false.
				IsLoaded = false;
                // A negative OID that has an entry in the session's MapOids is replaced by the
                // mapped value. The contract object itself is changed, so later reads of
                // data.OID_Long see the mapped id.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID is set before base.LoadData and before cache registration, so the cache
				// entry is keyed by the mapped OID.
				SetOid(data.OID_Long);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				
				// Integer fields are cast straight to enums. A C# enum cast does not validate, so
				// a value with no matching member is stored without an error.
				_fieldSort						= (Proxy.Business.Types.NozzleSort)data.Sort_Int;
				_fieldTypeRingColor				= data.TypeRingColor;
				_fieldSortRingColor				= data.SortRingColor;
				_fieldMaterial					= (Proxy.Business.Types.NozzleMaterial)data.Material_Int;
				_fieldConcave					= data.Concave;
				_fieldConcaveDiameter			= data.ConcaveDiameter;
				_fieldConcaveWidth				= data.ConcaveWidth;
				_fieldFlatDiameter				= data.FlatDiameter;
				_fieldVacuumCrossSection		= data.VacuumCrossSection;
				_fieldMCNumber					= data.MCNumber;
				_fieldMaxVacOpen				= data.MaxVacOpen;
				_fieldMinVacDiff				= data.MinVacDiff;
				_fieldCubicVac					= data.CubicVac;
				_fieldNonCubicVac				= data.NonCubicVac;
				_fieldVacTolLeaky				= data.VacTolLeaky;
				_fieldVacTolDirty				= data.VacTolDirty;
				_fieldSupports0201				= data.Supports0201;
				// Unlike the other enum fields, this one is cast to the contract-side type, not a
				// proxy-side type.
				_fieldBaseTypeID				= (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)data.BaseTypeID_Int;
				_fieldMaxDiameter				= data.MaxDiameter;
				_fieldRealHeight				= data.RealHeight;
				_fieldCanHandleSmallForces		= data.CanHandleSmallForces;
				_fieldIsLowForce				= data.IsLowForce;
				_fieldNozzleMeasureModeHeight	= (Proxy.Business.Types.NozzleMeasureMode)data.NozzleMeasureModeHeight_Int;
				_fieldForceContactlessPickup	= data.ForceContactlessPickup;
				_fieldSupports01005				= data.Supports01005;
				_fieldMass						= data.Mass;
				_fieldComponentAdhesionCoefficient = data.ComponentAdhesionCoefficient;
				_fieldDpMomentOfInertia			= data.DpMomentOfInertia;
				_fieldRotationSymetryAxisAngle	= (Proxy.Business.Types.RotationSymetryAxisAngle)data.RotationSymetryAxisAngle_Int;
				_fieldIdScan					= data.IdScan;
				_fieldScanId					= data.ScanId;
				_fieldSupports03015				= data.Supports03015;
				_fieldHasAdvancedSettings		= data.HasAdvancedSettings;
				_fieldAllowedMaximumForce		= data.AllowedMaximumForce;
				_fieldHighForceNozzleInterfaceClamping = data.HighForceNozzleInterfaceClamping;
				_fieldVisionNozzleTipScanningRate = data.VisionNozzleTipScanningRate;
				_fieldNominalHeight				= data.NominalHeight;
				_fieldNozzleMeasureModeVacuum	= (Proxy.Business.Types.NozzleMeasureMode)data.NozzleMeasureModeVacuum_Int;
				_fieldRejectPossible			= data.RejectPossible;
				_fieldIsMechanicalGripper		= data.IsMechanicalGripper;
				_fieldVisionNozzleTipScanning	= data.VisionNozzleTipScanning;
				_fieldMaterialNumber			= data.MaterialNumber;
				// Pattern for each single child object. If the current child has the same OID and
				// object type as the incoming one, it is reloaded in place and its reference is
				// kept. Otherwise the helper returns or creates a proxy. A null in the data clears
				// the field.
				if (data.CrossSection != null)
				{
					if (_fieldCrossSection != null && _fieldCrossSection.OID_Long == data.CrossSection.OID_Long && _fieldCrossSection.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.CrossSection.ObjectType_Int)
					{
						_fieldCrossSection.LoadData(data.CrossSection);
					}
					else
					{
						_fieldCrossSection			= (Proxy.Business.Objects.NozzleCrossSection)Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCrossSection,NozzleCrossSection>(SessionInstance, data.CrossSection, this, Proxy.Types.AssociationId.NozzleType_m_spCrossSection, false);
					}
				}
				else
				{
					_fieldCrossSection				= null;
				}
				// The comment dictionary is created only on the first load. Later loads reconcile
				// it in place, so outside references to it stay valid.
				if (_fieldComments == null)
				{
					System.Collections.Generic.List<bool> flags = new System.Collections.Generic.List<bool>();
					flags.Add(false);

					// Resource objects get a dictionary with no association id and no change
					// handlers, so edits to it do not reach the three comment handlers below.
					if (IsResourceObject)
					{
						_fieldComments		= new Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, flags);
					}
					else
					{
						_fieldComments		= new Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, Proxy.Types.AssociationId.NozzleType_m_spComments, false, flags);
						_fieldComments.DictionaryAdding			+= new Proxy.Architecture.Collections.DictionaryChangeEvent(OnCommentsAdding);
						_fieldComments.DictionaryRemoving		+= new Proxy.Architecture.Collections.DictionaryChangeEvent(OnCommentsRemoving);
						_fieldComments.DictionaryClearing		+= new Proxy.Architecture.Collections.DictionaryChangeEvent(OnCommentsClearing);
					}
					// Each entry maps a comment key to a pair of record id and text.
					if (data.Comments_CR_Long != null)
					{
					foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> value in data.Comments_CR_Long)
					{
						int tempKey				= value.Key;
						string tempValue		= value.Value.Value;
						long id					= value.Value.Key;
							_fieldComments.AddInternal(tempKey, tempValue, id);
					}
					}
				}
				else if (data.Comments_CR_Long != null)
				{
					// The keys returned by the helper are removed after the loop, except those
					// that the loop replaces. The field is passed by ref.
					System.Collections.Generic.List<int> keysInTmp = Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
					foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> value in data.Comments_CR_Long)
					{
						int tempKey				= value.Key;
						string tempValue		= value.Value.Value;
						long id					= value.Value.Key;
						// The same key with the same record id counts as unchanged and is skipped.
						if (_fieldComments.ContainsCollectionRecord(tempKey, id))
						{
							continue;
						}
						// The same key with a different record id is removed and added again.
						// Taking the key out of keysInTmp keeps the final loop from deleting the
						// new entry. Example: local key 1 with record 10 and incoming key 1 with
						// record 12 means record 10 is removed and record 12 is added.
						if (_fieldComments.ContainsKey(tempKey))
						{
							_fieldComments.RemoveInternal(tempKey);
							keysInTmp.Remove(tempKey);
						}
						_fieldComments.AddInternal(tempKey, tempValue, id);
					}
					foreach (int key in keysInTmp)
					{
						_fieldComments.RemoveInternal(key);
					}
				}
				else
				{
					// When the data carries no comments, the local dictionary is emptied.
					_fieldComments.ClearInternal();
				}

				if (data.InterferingOutline != null)
				{
					if (_fieldInterferingOutline != null && _fieldInterferingOutline.OID_Long == data.InterferingOutline.OID_Long && _fieldInterferingOutline.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.InterferingOutline.ObjectType_Int)
					{
						_fieldInterferingOutline.LoadData(data.InterferingOutline);
					}
					else
					{
						_fieldInterferingOutline	= (Proxy.Business.Objects.RotationSymetricOutline)Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline,RotationSymetricOutline>(SessionInstance, data.InterferingOutline, this, Proxy.Types.AssociationId.NozzleType_m_spInterferingOutline, false);
					}
				}
				else
				{
					_fieldInterferingOutline		= null;
				}
				// The external-link list follows the same rules as the comments: it is created
				// once, and only non-resource objects get handlers, here also for swapping and
				// moving.
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						_fieldExternalLinks		= new Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldExternalLinks		= new Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, Proxy.Types.AssociationId.NozzleType_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding			+= new Proxy.Architecture.Collections.ListChangeEvent(OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving		+= new Proxy.Architecture.Collections.ListChangeEvent(OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing		+= new Proxy.Architecture.Collections.ListChangeEvent(OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping		+= new Proxy.Architecture.Collections.ListChangeEvent(OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving			+= new Proxy.Architecture.Collections.ListChangeEvent(OnExternalLinksMoving);
					}
					if (data.ExternalLinks != null)
					{
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink value in data.ExternalLinks)
					{
						var temp				= (Proxy.Business.Objects.ExternalLink)Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, value, _fieldExternalLinks, Proxy.Types.AssociationId.NozzleType_m_spExternalLinks, false);
						// Passing -1 as the second argument is how every link in this initial fill
						// is added.
						_fieldExternalLinks.AddInternal(temp, -1);
					}
					}
				}
				else if (data.ExternalLinks != null)
				{
					// The helper returns existing local links keyed by the position they occupy in
					// the incoming list. Its keys are long, and the int index i converts
					// implicitly in ContainsKey.
					System.Collections.Generic.Dictionary<long,ExternalLink> newIndexesAndObjects = Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
					System.Collections.Generic.List<ExternalLink> tmp = new System.Collections.Generic.List<ExternalLink>(data.ExternalLinks.Count);
					int i					= 0;
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink value in data.ExternalLinks)
					{
						ExternalLink loadedObject = null;
						// Links found at the matching position are reloaded in place. The others
						// are obtained from the instance helper.
						if (newIndexesAndObjects.ContainsKey(i))
						{
							loadedObject	= newIndexesAndObjects[i];
							loadedObject.LoadData(value);
						}
						else
						{
							loadedObject	= (Proxy.Business.Objects.ExternalLink)Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, value, _fieldExternalLinks, Proxy.Types.AssociationId.NozzleType_m_spExternalLinks, false);
						}
						tmp.Add(loadedObject);
						i++;
					}
					// SyncInternal receives the links in incoming order, so the local list ends up
					// ordered like the server data.
					_fieldExternalLinks.SyncInternal(tmp);
				}
				else
				{
					_fieldExternalLinks.ClearInternal();
				}

				if (data.NozzleContaminationScan != null)
				{
					if (_fieldNozzleContaminationScan != null && _fieldNozzleContaminationScan.OID_Long == data.NozzleContaminationScan.OID_Long && _fieldNozzleContaminationScan.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.NozzleContaminationScan.ObjectType_Int)
					{
						_fieldNozzleContaminationScan.LoadData(data.NozzleContaminationScan);
					}
					else
					{
						_fieldNozzleContaminationScan = (Proxy.Business.Objects.NozzleContaminationScan)Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleContaminationScan,NozzleContaminationScan>(SessionInstance, data.NozzleContaminationScan, this, Proxy.Types.AssociationId.NozzleType_m_spNozzleContaminationScan, false);
					}
				}
				else
				{
					_fieldNozzleContaminationScan	= null;
				}
				if (data.AdvancedSettings != null)
				{
					if (_fieldAdvancedSettings != null && _fieldAdvancedSettings.OID_Long == data.AdvancedSettings.OID_Long && _fieldAdvancedSettings.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.AdvancedSettings.ObjectType_Int)
					{
						_fieldAdvancedSettings.LoadData(data.AdvancedSettings);
					}
					else
					{
						_fieldAdvancedSettings		= (Proxy.Business.Objects.AdvancedNozzleSettings)Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdvancedNozzleSettings,AdvancedNozzleSettings>(SessionInstance, data.AdvancedSettings, this, Proxy.Types.AssociationId.NozzleType_m_spAdvancedSettings, false);
					}
				}
				else
				{
					_fieldAdvancedSettings			= null;
				}
				if (data.NozzleTipDIPF != null)
				{
					if (_fieldNozzleTipDIPF != null && _fieldNozzleTipDIPF.OID_Long == data.NozzleTipDIPF.OID_Long && _fieldNozzleTipDIPF.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.NozzleTipDIPF.ObjectType_Int)
					{
						_fieldNozzleTipDIPF.LoadData(data.NozzleTipDIPF);
					}
					else
					{
						_fieldNozzleTipDIPF			= (Proxy.Business.Objects.NozzleTipDIPF)Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleTipDIPF,NozzleTipDIPF>(SessionInstance, data.NozzleTipDIPF, this, Proxy.Types.AssociationId.NozzleType_m_spNozzleTipDIPF, false);
					}
				}
				else
				{
					_fieldNozzleTipDIPF				= null;
				}
				// The object type is set, then OnLoadDataComplete runs, and IsLoaded becomes true
				// only after all child data has been applied.
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleType);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		
		/// <summary>
		/// Makes a single reload attempt, with no liveness check and no retry. Any failure,
		/// including communication errors, is logged and rethrown.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				lock (LockObject)
				{
					Contracts.Data.Business.Objects.NozzleType data = GetChannel().LoadNi_Long(OID_Long);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
				}
			}
			catch (System.Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// <para tool="tagMethod">Method</para>
		/// <para tool="tagDescription">Refresh object properties from database by Oid</para>
		/// </summary>
        /// <remarks>
        /// <para tool="tagPackage">Assembly: Assembly</para>
        /// </remarks>
		public override void Reload()
		{
			// The scope labels log output for the duration of the reload.
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
			{
				int numberOfRetryAttempts = 0;
				lock (LockObject)
				{
					// Same retry loop as Load(long), using the current OID_Long. When the attempts
					// are exhausted, the method returns and the fields keep their previous values.
					while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
								continue;
							}

							Contracts.Data.Business.Objects.NozzleType data = GetChannel().LoadNi_Long(OID_Long);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							return;
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, communicationException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, socketException, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// DictionaryAdding handler for non-resource objects. It sends the new key and text to the
		/// service and returns the value that CommentsAdd2_Long gives. If the call throws, Commit
		/// is skipped and the scope is disposed without committing.
		/// </summary>
		private long OnCommentsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsAdding"))
			{
                long resultOid = -1;
                // The transaction scope encloses the lock, and the lock covers only the channel
                // call.
                using (Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        resultOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }

                    ts.Commit();
                }

                return resultOid;
			}
		}

		/// <summary>
		/// Sends the removed key to the service. This handler returns -1 in every case.
		/// </summary>
		private long OnCommentsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsRemoving"))
			{
                long resultOid = -1;
                using (Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }

                    ts.Commit();
                }

                return resultOid;
			}
		}

		/// <summary>
		/// Clears all comments for this OID on the service. It returns -1.
		/// </summary>
		private long OnCommentsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsClearing"))
			{
                long resultOid = -1;
                using (Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }

                    ts.Commit();
                }

                return resultOid;
			}
		}

		/// <summary>
		/// Checks the added link's session before the service call. It then sends the link's OID
		/// and returns -1.
		/// </summary>
		private long OnExternalLinksAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksAdding"))
			{
                long resultOid = -1;
                using (Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }

                    ts.Commit();
                }

                return resultOid;
			}
		}

		/// <summary>
		/// The service is given the link's index in ExternalLinks at the moment the event fires.
		/// IndexOf yields -1 if the link is not in the list.
		/// </summary>
		private long OnExternalLinksRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
			{
                long resultOid = -1;
                using (Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }

                    ts.Commit();
                }

                return resultOid;
			}
		}

		/// <summary>
		/// Clears all external links for this OID on the service inside a committed transaction. It
		/// returns -1.
		/// </summary>
		private long OnExternalLinksClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksClearing"))
			{
                long resultOid = -1;
                using (Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }

                    ts.Commit();
                }

                return resultOid;
			}
		}
	}
}
