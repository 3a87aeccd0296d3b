/*
 * Acts as the client-side proxy for one tape reserve type object held on a server. State arrives
 * as a data contract, either fetched by OID or path through the service channel, passed to a
 * constructor, or bulk-fetched by the static LoadObjects. LoadData copies that contract into
 * private fields, rebuilds the two pair-keyed dictionaries and registers the instance in the
 * session's object cache. After loading, server notifications keep the fields current, and Undo
 * swaps a field with a stored value. The query methods ask the server for computed values,
 * retrying communication failures until the session's MaxNumberOfRetryAttempts is used up, under
 * LockObject on instance calls and sharing the session's IsServiceAlive flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes; 
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses; 
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback; 
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces; 
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects; 
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections; 
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types; 
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types; 
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Marked serializable and also implements IDeserializationCallback, so an object restored by
	/// serialization is attached to a session and re-parented in OnDeserialization before it is
	/// used.
	/// </summary>
	[Serializable]
	public sealed class TapeFixedReserveType : StaticObjectBase, ITapeFixedReserveType, IObject, IReserveType, IDeserializationCallback, IProxy, IUndo
	{
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies _fieldSpecies;
		/// <summary>
		/// Starts as Normal, the same value the property's DefaultValue attribute declares, so an
		/// object built without server data reports Normal; LoadData and update notifications
		/// overwrite it.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX _fieldPickUpPlaceX = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX.Normal;
		/// <summary>
		/// Composite child matrix. It is null when the loaded contract carries none or after a
		/// delete notification names its OID, and LoadData either reloads the existing instance in
		/// place or replaces it.
		/// </summary>
		private ReceptacleMatrix _fieldReceptacleMatrix; 
		/// <summary>
		/// Held as an enum cast from the contract's integer; a C# enum cast does not validate, so
		/// an integer with no named member is kept as an unnamed enum value.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _fieldBaseTypeID;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY _fieldPickUpPlaceY;
		/// <summary>
		/// Keyed by an (operator, double) pair and mapping to a double. LoadData builds a new
		/// instance on every load, so a reference obtained from the property before a reload points
		/// at the previous collection.
		/// </summary>
		private DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double>, double> _fieldPickUpPlaceYRules;
		private int _fieldCycleTime;
		private int _fieldHeadWaitTime;
		/// <summary>
		/// Keyed by a (ResourceIDs, int) pair and mapping to an int, rebuilt on every LoadData in
		/// the same way as the pick-up Y rules.
		/// </summary>
		private DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs, int>, int> _fieldFeederSpeedProfileAdaptations;
		private double _fieldSizeX;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType _fieldSupportedSpacerType;
		private double _fieldSizeY;
		private double _fieldOffsetZeroPointX;
		private double _fieldOffsetZeroPointY;
		private Color _fieldColor;
		private bool _fieldConsiderComponentHeight;
		/// <summary>
		/// Plain int copied from the contract; the property's RangeValue attribute of 0 to 100 is
		/// metadata and nothing in this class checks it.
		/// </summary>
		private int _fieldDefaultFeederSpeedProfile;

        /// <summary>
        /// Filled only in OnLoadData and replaced by a fresh dictionary each time that runs; the
        /// private setter keeps callers from swapping the collection itself.
        /// </summary>
        [Documentation("Available feeder speed profiles/ wait times for this reserve type.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public DictionaryProxy<int, int> FeederSpeedProfiles { get; private set; }

		/// <summary>
		/// Builds FeederSpeedProfiles from the contract. The cast throws InvalidCastException if
		/// the base data is another contract type. A null FeederSpeedProfiles on the contract
		/// leaves an empty dictionary rather than null, and a contract holding {1: 50, 2: 80}
		/// yields those same two entries.
		/// </summary>
		protected override void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
		{
			var data = (Contracts.Data.Business.Objects.TapeFixedReserveType) dataObjectBase;

			// Old server compatibility: If the collection did not allow nulls we had to add some dummy element, this now needs to be removed!
			var compatibilityList1 = new List<bool> { false };
			FeederSpeedProfiles = new DictionaryProxy<int, int>(SessionInstance, this, false, compatibilityList1);
			// FeederSpeedProfiles needs to be assigned before calling AddInternal(). Otherwise the parent would be null in the collection. That results in the compatibility issue that items cannot be added.
			if (data.FeederSpeedProfiles != null)
			{
				// Entries are copied in the contract's enumeration order; a repeated key can only
				// come from the contract's own dictionary, which rules that out.
				foreach (var item in data.FeederSpeedProfiles)
				{
					// Uses AddInternal, as LoadData does for its collections, to fill the proxy
					// dictionary from loaded data.
					FeederSpeedProfiles.AddInternal(item.Key, item.Value);
				}
			}
		}

		#region Constructors

		/// <summary>
		/// Marks the object loaded at once without contacting a server, so every field keeps its
		/// initializer or default value and both pair-keyed dictionaries stay null until LoadData
		/// runs.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use " + nameof(TapeFixedReserveType) + "(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TapeFixedReserveType()
		{
			IsLoaded = true;
		}

		/// <summary>
		/// Binds to the given session but, like the parameterless form, sets IsLoaded without
		/// fetching data; the fields hold defaults (PickUpPlaceX is Normal, numbers zero,
		/// references null) until a load happens.
		/// </summary>
		public TapeFixedReserveType(ProxyArch.Session session)
			: base(session)
		{
			IsLoaded = true;
		}

		/// <summary>
		/// Fetches the object by OID through the retrying Load; when every attempt fails with
		/// communication errors the constructor still returns and IsLoaded is left as the base sets
		/// it.
		/// </summary>
		internal TapeFixedReserveType(long nOid, ProxyArch.Session session)
			: base(session)
		{
			Load(nOid);
		}

		/// <summary>
		/// Fetches by path string through Load(string), which has its own retry loop.
		/// </summary>
		internal TapeFixedReserveType(string strPath, ProxyArch.Session session)
			: base(session)
		{
			Load(strPath);
		}

		/// <summary>
		/// Loads straight from a contract already in hand, with no service call; LoadData then
		/// applies its OID mapping and cache registration.
		/// </summary>
		internal TapeFixedReserveType(Contracts.Data.Business.Objects.TapeFixedReserveType data, IObject parent, ProxyArch.Session session)
			: base(session)
		{
			LoadData(data);
		}

		/// <summary>
		/// Used by LoadObjects for each fetched item. The explicit cast throws InvalidCastException
		/// if the named data is not the tape fixed reserve type contract.
		/// </summary>
		internal TapeFixedReserveType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Session session)
			: base(session)
		{
			LoadData((Contracts.Data.Business.Objects.TapeFixedReserveType) data);
		}
		#endregion

		#region Base Implementation

		#region bulk load

		/// <summary>
		/// Resolves many OIDs at once: cache hits are taken first, then the rest come from a single
		/// LoadMultiple call. The caller's idsOfObjects list is modified, losing every id found in
		/// the cache. For ids [10, 11, 12] with 11 cached, the list becomes [10, 12], one server
		/// call fetches both, and if the server returns null for 12 the result holds 10 and 11
		/// only.
		/// </summary>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Session session)
		{
			// Sized for the request count; it holds the cache hits and later also gains the server
			// results, so one dictionary is returned either way.
			var objectsLoadedFromCache = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

			// first, check the cache
			foreach (var oid in idsOfObjects)
			{
				// The `as` cast yields null both when nothing is cached under the OID and when the
				// cached object is of another type, so both cases fall through to the server
				// fetch.
				var theObject = session.ObjectCache.GetServerObject(oid) as TapeFixedReserveType;

				if (theObject != null)
				{
					objectsLoadedFromCache.Add(oid, theObject);
				}
			}

			// Removal runs as a separate pass because removing from idsOfObjects while the first
			// loop enumerates it would throw.
			foreach (var item in objectsLoadedFromCache)
			{
				idsOfObjects.Remove(item.Key);
			}

			// When everything came from the cache, no channel is opened and no retry budget is
			// spent.
			if (idsOfObjects.Count == 0)
			{
				return objectsLoadedFromCache;
			}

			// Stays null if every attempt fails, in which case only the cache hits are returned.
			Dictionary<long, Contracts.Data.Business.Objects.TapeFixedReserveType> dictLoadedData = null;
			var attempts2 = 0;

			// attempts2 is passed by reference to the ReliableChannelHelper methods, which advance
			// it; the loop ends on the first success or when the count reaches the session's
			// maximum.
			while (attempts2 < session.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is flagged as down and not initializing, the attempt is
					// spent on a liveness check instead of the real call; the next pass makes the
					// call if the check brought the session back.
					if (!session.IsServiceAlive && !session.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(session, ref attempts2);
					}
					else
					{
						dictLoadedData = ProxyArch.SessionManager
							.GetChannel<Contracts.Service.Business.Objects.ITapeFixedReserveType>("ITapeFixedReserveType", session).LoadMultiple(idsOfObjects);

						// A successful call flags the whole session as alive, which lets other
						// proxies on the same session skip the liveness check.
						session.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException exception)
				{
					// Communication and socket failures are the only retried cases; both go to the
					// same helper, which counts the attempt.
					ReliableChannelHelper.HandleCommunicationError(ref attempts2, exception, session);
				}
				catch (System.Net.Sockets.SocketException exception)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attempts2, exception, session);
				}
				catch (Exception ex)
				{
					// Any other exception is logged and rethrown at once, ending the loop without
					// further attempts.
					Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!",
						Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}

			if (dictLoadedData != null)
			{
				foreach (var item in dictLoadedData)
				{
					// A null value for a requested id is dropped, so that id is simply missing
					// from the returned dictionary.
					if (item.Value != null)
					{
						// The constructor runs LoadData, which also adds the new object to the
						// session cache, so a later call finds it in the first loop.
						var namedObject = new TapeFixedReserveType(item.Value, session);
						objectsLoadedFromCache.Add(item.Key, namedObject);
					}
				}
			}

			return objectsLoadedFromCache;
		}
		#endregion

		#region Load

		/// <summary>
		/// Loads by OID under LockObject, with the same gated retry pattern as LoadObjects; a
		/// non-communication exception is logged and rethrown, while exhausted retries end silently
		/// with nothing loaded.
		/// </summary>
		private void Load(long nOid)
		{
			var attempts = 0;

			lock (LockObject)
			{
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						}
						else
						{
							// IsServiceAlive is set only after LoadData finishes, so an exception
							// thrown inside LoadData is treated like a failed call.
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.Load(int nOid): Got exception!",
							Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Loads by path under LockObject. Unlike the OID overload, it calls the service on every
		/// attempt without first consulting IsServiceAlive, so each failed call goes straight to
		/// HandleCommunicationError.
		/// </summary>
		private void Load(string strPath)
		{
			var attempts = 0;

			lock (LockObject)
			{
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.Load(string strPath): Got exception!",
							Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Accepts any base contract but loads only when it is the tape fixed reserve type
		/// contract; any other type is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var dataBase = data as Contracts.Data.Business.Objects.TapeFixedReserveType;

			if (dataBase != null)
			{
				LoadData(dataBase);
			}
		}

		/// <summary>
		/// Central loader used by every load path and by Reload. Under LockObject it resolves the
		/// final OID, loads the named base data, registers the object in the session cache, copies
		/// every scalar, reconciles the receptacle matrix, rebuilds both pair-keyed dictionaries
		/// and finally marks the object loaded. A null data argument throws on the first log call.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.TapeFixedReserveType data)
		{
			lock (LockObject)
			{
				Common.Proxy.Logging.Logger.DoLog("Loading TapeFixedReserveType with OID: {0}", data.OID_Long);

				// A resource object that is already loaded is never refreshed here, so Reload or a
				// repeated load leaves its fields unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				// IsLoaded is cleared for the duration of the load and set again only at the end;
				// if a step throws, the object remains flagged unloaded after the lock is
				// released.
				IsLoaded = false;

				// Negative OIDs are looked up in the session's MapOids and replaced by the mapped
				// id, which also rewrites the contract passed in. With OID -5 and MapOids[-5] =
				// 1234, the contract and this object both end up with 1234.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID is set before the base load and cache registration so the cache key is
				// the mapped id rather than the negative one.
				SetOid(data.OID_Long);

				((NamedObjectBase) this).LoadData(data);
				// Registration happens before the scalar fields are copied, so another thread
				// reading the cache without LockObject can find this object while it is still
				// being filled.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				// Integer contract fields are cast to their proxy enums without range checks, in
				// the same way for Species, BaseTypeID, PickUpPlaceY, SupportedSpacerType and
				// PickUpPlaceX.
				_fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies) data.Species_Int;
				_fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs) data.BaseTypeID_Int;
				_fieldPickUpPlaceY = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY) data.PickUpPlaceY_Int;
				_fieldCycleTime = data.CycleTime;
				_fieldHeadWaitTime = data.HeadWaitTime;
				_fieldSizeX = data.SizeX;
				_fieldSupportedSpacerType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType) data.SupportedSpacerType_Int;
				_fieldSizeY = data.SizeY;
				_fieldOffsetZeroPointX = data.OffsetZeroPointX;
				_fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldColor = data.Color;
				_fieldConsiderComponentHeight = data.ConsiderComponentHeight;
				_fieldDefaultFeederSpeedProfile = data.DefaultFeederSpeedProfile;
				_fieldPickUpPlaceX = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX) data.PickUpPlaceX_Int;

				if (data.ReceptacleMatrix != null)
				{
					// The existing matrix instance is reused only when both its OID and its object
					// type match the incoming one, which keeps references held elsewhere valid;
					// any mismatch builds or fetches a different instance.
					if (_fieldReceptacleMatrix != null && _fieldReceptacleMatrix.OID_Long == data.ReceptacleMatrix.OID_Long && (int) _fieldReceptacleMatrix.ObjectType == data.ReceptacleMatrix.ObjectType_Int)
					{ 						
						_fieldReceptacleMatrix.LoadData(data.ReceptacleMatrix);
					}
					else
					{
						// GetOrCreateNonserver resolves the matrix with this object as its parent;
						// the final false argument is the same as the one passed to each
						// DictionaryProxy built here.
						_fieldReceptacleMatrix = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ReceptacleMatrix, ReceptacleMatrix>(SessionInstance, data.ReceptacleMatrix, this, false);
					}
				}
				else
				{
					// A contract without a matrix clears the field, so the ReceptacleMatrix
					// property then returns null.
					_fieldReceptacleMatrix = null;
				}

				var compatibilityList2 = new List<bool>();
				compatibilityList2.Add(false);
				compatibilityList2.Add(false);
				// A fresh dictionary replaces the old one on every load, so entries removed on the
				// server disappear rather than lingering from an earlier load.
				_fieldPickUpPlaceYRules = new DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double>, double>(SessionInstance, this, false, compatibilityList2);
				if (data.PickUpPlaceYRules_Int != null)
				{
					foreach (var keyValueWrappered in data.PickUpPlaceYRules_Int)
					{
						// Each wire entry is ((int, double), double); the int becomes the
						// OperatorPickUpPlaceY enum. An entry ((1, 2.5), 0.3) becomes key
						// (OperatorPickUpPlaceY 1, 2.5) mapped to 0.3.
						var key = keyValueWrappered.Key.Key;
						var enm = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY) key;
						var key2 = keyValueWrappered.Key.Value;
						var dtKey2 = key2;
						var val = keyValueWrappered.Value;
						_fieldPickUpPlaceYRules.AddInternal(new KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double>(enm, dtKey2), val);
					}
				}

				var compatibilityList1 = new List<bool>();
				compatibilityList1.Add(false);
				compatibilityList1.Add(false);
				// Same rebuild pattern as the pick-up Y rules, with its own two-flag compatibility
				// list.
				_fieldFeederSpeedProfileAdaptations = new DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs, int>, int>(SessionInstance, this, false, compatibilityList1);
				if (data.FeederSpeedProfileAdaptations_Int != null)
				{
					foreach (var keyValueWrappered in data.FeederSpeedProfileAdaptations_Int)
					{
						var key = keyValueWrappered.Key.Key;
						// Wire entries are ((int, int), int); the first int becomes the
						// ResourceIDs enum and the second stays an int key part. ((7, 3), 120)
						// becomes key (ResourceIDs 7, 3) mapped to 120.
						var enm = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs) key;
						var key2 = keyValueWrappered.Key.Value;
						var dtKey2 = key2;
						var val = keyValueWrappered.Value;
						_fieldFeederSpeedProfileAdaptations.AddInternal(new KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs, int>(enm, dtKey2), val);
					}
				}
				// The object type is set and the completion hook runs before IsLoaded turns true,
				// so the hook still sees the object as loading.
				UpdateObjectType(ObjectType.TapeFixedReserveType);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion

		#region Reload

		/// <summary>
		/// Re-fetches this object's current OID with the gated retry pattern and passes the result
		/// to LoadData; for a resource object that is already loaded, LoadData returns early, so
		/// the fetched data is discarded.
		/// </summary>
		public override void Reload()
		{
			var attempts = 0;

			lock (LockObject)
			{
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						}
						else
						{
							// Uses OID_Long as it stands now, which LoadData may have changed
							// earlier through the MapOids mapping.
							var tempData = GetChannel().LoadNi_Long(OID_Long);
							LoadData(tempData);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
					}
					catch (Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.Reload(): Got exception!",
							Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		#endregion
		#endregion

		#region Properties

		/// <summary>
		/// None of the properties has a setter; their values change only through LoadData, update
		/// notifications and Undo.
		/// </summary>
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies.Undefined)]
		[Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies Species
		{
			get
			{
				return _fieldSpecies;
			}
		}

		/// <summary>
		/// Returns the current instance or null; LoadData may replace the instance, so callers
		/// holding the old one keep an object that no longer belongs here.
		/// </summary>
		[Documentation("Links to a specified ReceptacleMatrix object, which stores the matrix's size and the separation distance between columns and rows.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public ReceptacleMatrix ReceptacleMatrix
		{
			get
			{
				return _fieldReceptacleMatrix;
			}
		} 

		[DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
		[Documentation("Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID
		{
			get
			{
				return _fieldBaseTypeID;
			}
		}

		/// <summary>
		/// Enum value cast from the contract; the pick-up Y rules collection is a separate member.
		/// </summary>
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY.Undefined)]
		[Documentation("Rules required to pickup and place components based on their length (Y dimensions).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public PickUpPlaceY PickUpPlaceY
		{
			get
			{
				return _fieldPickUpPlaceY;
			}
		}

		/// <summary>
		/// Returns whichever dictionary the last LoadData built; it is null on objects that were
		/// constructed without loading.
		/// </summary>
		[Documentation("Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true), CollectionType("OperatorPickUpPlaceY", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum), CollectionType("double", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Double), CollectionType("double", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Double)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double>, double> PickUpPlaceYRules
		{
			get
			{
				return _fieldPickUpPlaceYRules;
			}
		}

		/// <summary>
		/// The RangeValue of 0 to 360000 is metadata only; the getter returns whatever the server
		/// sent.
		/// </summary>
		[RangeValue(0, 360000)]
		[DefaultValue(0)]
		[Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int CycleTime
		{
			get
			{
				return _fieldCycleTime;
			}
		}

		[DefaultValue(0)]
		[Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int HeadWaitTime
		{
			get
			{
				return _fieldHeadWaitTime;
			}
		}

		/// <summary>
		/// Returns the dictionary built by the last LoadData; null before any load, like the
		/// pick-up Y rules.
		/// </summary>
		[Documentation("Contains special feeder speed profile adaptations, according used head type, software version and user feeder speed profile")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true), CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum), CollectionType("int", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Int), CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs, int>, int> FeederSpeedProfileAdaptations
		{
			get
			{
				return _fieldFeederSpeedProfileAdaptations;
			}
		}

		/// <summary>
		/// Cached value from the last load or update; GetSize asks the server instead.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("X dimension of an object (in mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeX
		{
			get
			{
				return _fieldSizeX;
			}
		}

		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType.None)]
		[Documentation("Contains the supported spacer type if any.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType SupportedSpacerType
		{
			get
			{
				return _fieldSupportedSpacerType;
			}
		}

		[DefaultValue(0)]
		[Documentation("Y dimension (e.g., width) of an object (in mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeY
		{
			get
			{
				return _fieldSizeY;
			}
		}

		/// <summary>
		/// Cached offset from the last load or update; GetOffsetZeroPoint asks the server instead.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointX
		{
			get
			{
				return _fieldOffsetZeroPointX;
			}
		}

		[DefaultValue(0)]
		[Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointY
		{
			get
			{
				return _fieldOffsetZeroPointY;
			}
		}

		/// <summary>
		/// Unlike the other scalar fields, update notifications write this one from
		/// packet.ColorValue without version handling.
		/// </summary>
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Color Color
		{
			get
			{
				return _fieldColor;
			}
		}

		[DefaultValue(false)]
		[Documentation("Read only for ILinearReserveType and  ITapeFixedReserveType.  'True' indicates if the height of a component factors into the z axis of its pick-up coordinates.   For instance, if a component would normally be picked up at x1, y1, and z1 in a feeder's reserve and ConsiderComponentHeight is True, the new pick-up coordinates are (x1,y1,z1+ the height of the component). Default: False.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool ConsiderComponentHeight
		{
			get
			{
				return _fieldConsiderComponentHeight;
			}
		}

		/// <summary>
		/// Accepted values are declared as 0 to 100 by metadata only; nothing here clamps the
		/// loaded integer.
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(0)]
		[Documentation("Always 0 one case of old feeders --) will be named 'default' in guiProbably 2 in case of x feeders medium")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int DefaultFeederSpeedProfile
		{
			get
			{
				return _fieldDefaultFeederSpeedProfile;
			}
		}

		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX.Normal)]
		[Documentation("Rules required to pickup and place components based on their width (X dimensions).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public PickUpPlaceX PickUpPlaceX
		{
			get
			{
				return _fieldPickUpPlaceX;
			}
		}
		#endregion

		#region Model Methods

		/// <summary>
		/// Asks the server for a value computed from this object's OID and the component length,
		/// using the gated retry loop under LockObject. It returns 0 when every attempt is used up
		/// without success. The inner loop catches only communication and socket errors; anything
		/// else reaches the outer catch, which logs and rethrows.
		/// </summary>
		public int GetPUPValue(int nOid, double dComponentLenght)
		{
			try
			{
				var ret = 0;
				var attempts = 0;

				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								ret = GetChannel().GetPUPValue_Long(OID_Long, dComponentLenght);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
					}
				}
				return ret;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType:GetPUPValue(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Looks up a feeder type in the session by the key "TapeFeederType:" plus this object's
		/// Name, so Name "X8" gives "TapeFeederType:X8". A null result passes through the interface
		/// cast as null, while an object of another type throws InvalidCastException.
		/// </summary>
		public IFeederType ToFeederType()
		{
			return (IFeederType) SessionInstance.GetObject("TapeFeederType:" + Name);
		}

		/// <summary>
		/// Excluded from the model by Model(false). Every read makes a server call under LockObject
		/// and caches nothing; it returns null when SessionInstance is null or when retries run out
		/// without success.
		/// </summary>
		[Model(false)]
		public System.Collections.ArrayList SupportedPickUpPositionValues
		{
			get
			{
				System.Collections.ArrayList ret = null;
				var attempts = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								}
								else
								{
									// The first successful call wins; ret stays null until then,
									// so exhausted retries leave null for the caller.
									ret = GetChannel().get_SupportedPickUpPositionValues_Long(OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
							}
							catch (Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType:System.Collections.ArrayList SupportedPickUpPositionValues: Got exception!",
									Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return ret;
			}
		}

		/// <summary>
		/// Server-computed Y offset for a component width in tape, with the same retry, lock and
		/// outer log-and-rethrow shape as GetPUPValue; it returns 0.0 after exhausted retries.
		/// </summary>
		public double GetPUPYOffset(double dComponentWidthInTape)
		{
			try
			{
				double ret = 0;
				var attempts = 0;

				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								ret = GetChannel().GetPUPYOffset_Long(OID_Long, dComponentWidthInTape);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
					}
				}
				return ret;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.GetPUPYOffset(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Server-computed default pitch for a component width in tape, using the shared retry
		/// pattern; it yields 0 after exhausted retries.
		/// </summary>
		public int GetDefaultPitch(double dComponentWidthInTape)
		{
			try
			{
				var ret = 0;
				var attempts = 0;

				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								ret = GetChannel().GetDefaultPitch_Long(OID_Long, dComponentWidthInTape);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
					}
				}
				return ret;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.GetDefaultPitch(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Server-computed cycle time for a speed profile and tape pitch; both arguments are passed
		/// as given with no local range check, and 0 is returned after exhausted retries.
		/// </summary>
		public int GetFeederCycleTime(int lFeederSpeedProfile, int lTapePitch)
		{
			try
			{
				var ret = 0;
				var attempts = 0;

				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								ret = GetChannel().GetFeederCycleTime_Long(OID_Long, lFeederSpeedProfile, lTapePitch);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
					}
				}
				return ret;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.GetFeederCycleTime(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Queries the size from the server rather than returning the cached SizeX and SizeY. The
		/// out parameters are zeroed first to meet C#'s definite-assignment rule, and the channel
		/// writes into locals that are copied out after the lock is released. Exhausted retries
		/// give (0, 0).
		/// </summary>
		public void GetSize(out double pdX, out double pdY)
		{
			try
			{
				double x = 0;
				double y = 0;
				pdX = 0;
				pdY = 0;
				var attempts = 0;

				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								// x and y keep their zero values if the channel call throws before
								// assigning them, so a retried failure cannot leave partial
								// values.
								GetChannel().GetSize_Long(OID_Long, out x, out y);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
					}
				}
				pdX = x;
				pdY = y;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.GetSize(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Same pattern as GetSize, but for the zero-point offset; exhausted retries leave both
		/// outputs at 0.
		/// </summary>
		public void GetOffsetZeroPoint(out double pdX, out double pdY)
		{
			try
			{
				double x = 0;
				double y = 0;
				pdX = 0;
				pdY = 0;
				var attempts = 0;

				lock (LockObject)
				{
					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								GetChannel().GetOffsetZeroPoint_Long(OID_Long, out x, out y);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
					}
				}
				pdX = x;
				pdY = y;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.GetOffsetZeroPoint(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Asks the server whether a setting is supported, sending the enum as its integer value.
		/// It takes LockObject through Monitor.Enter with a lockTaken flag, so the finally block
		/// releases the monitor only if it was actually acquired. It returns false when retries run
		/// out.
		/// </summary>
		public bool IsFeederSettingSupported(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SupportedFeederSetting setting)
		{
			try
			{
				// The cast happens before the lock so the channel receives a plain int, as its
				// method name suffix suggests.
				var settingValue = (int) setting;
				var ret = false;
				var attempts = 0;
				object tempLock = LockObject;
				bool lockTaken = false;
				try
				{
					System.Threading.Monitor.Enter(tempLock, ref lockTaken);

					while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
							}
							else
							{
								ret = GetChannel().IsFeederSettingSupported_Int_Long(OID_Long, settingValue);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attempts, exception, SessionInstance);
						}
					}
				}
				finally
				{
					if (lockTaken)
						System.Threading.Monitor.Exit(tempLock);
				}
				return ret;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.IsFeederSettingSupported_Int(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region Channel code
		/// <summary>
		/// Resolves the channel from the session manager on each call, keyed by the contract name
		/// and this object's session; nothing is cached in the proxy.
		/// </summary>
		private Contracts.Service.Business.Objects.ITapeFixedReserveType GetChannel()
		{
			return ProxyArch.SessionManager.GetChannel<Contracts.Service.Business.Objects.ITapeFixedReserveType>("ITapeFixedReserveType", SessionInstance);
		}

		/// <summary>
		/// Exposes the raw service channel through IProxy, bypassing this class's retry and
		/// locking.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region Notifications

		#region ProcessCreateNotification

		/// <summary>
		/// Dispatches a create notification by association id: the matrix association may build a
		/// child, each collection association goes to its dictionary, and any other id goes to the
		/// custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId) notificationCreate.AID_Int)
			{
				case AssociationId.TapeFixedReserveType_m_spReceptacleMatrix:
					// A new matrix is created only when none exists or the current one has OID 0;
					// an existing matrix with a real OID is kept and the notification is ignored.
					if (_fieldReceptacleMatrix == null || _fieldReceptacleMatrix.OID_Long == 0)
					{
						_fieldReceptacleMatrix = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ReceptacleMatrix>(SessionInstance, notificationCreate, this);
					}
					break;
				case AssociationId.TapeFixedReserveType_m_spPickUpPlaceYRules:
					// Requires the dictionary to exist, which holds once LoadData has run.
					_fieldPickUpPlaceYRules.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.TapeFixedReserveType_m_spFeederSpeedProfileAdaptations:
					_fieldFeederSpeedProfileAdaptations.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		#endregion

		#region ProcessDeleteSubObjectNotification
		/// <summary>
		/// Removes the sub-object with the given OID, trying the matrix first, then each
		/// collection, then the custom hook. It returns true as soon as one of them consumes the
		/// OID, so later ones are not consulted.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldReceptacleMatrix != null && _fieldReceptacleMatrix.OID_Long == nDeleteSubObjectOid)
			{
				// The matrix is also detached from the server parent when there is one; the field
				// is cleared either way.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldReceptacleMatrix);
				}
				_fieldReceptacleMatrix = null;
				return true;
			}

			if (_fieldPickUpPlaceYRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			if (_fieldFeederSpeedProfileAdaptations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion

		#region ProcessUpdateNotification

		/// <summary>
		/// Applies each update packet in turn. Most properties go through SetVersionAndUpdate with
		/// the packet's version; ids not handled here go to the custom update hook.
		/// </summary>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (var packet in notificationUpdate.Packets)
			{
				var version = packet.Version;
				switch ((PropertyId) packet.PropertyId_Int)
				{
					case PropertyId.TapeFixedReserveType_Species:
						// NewValue is unboxed straight to the field's type, so a packet carrying a
						// differently typed value throws InvalidCastException and stops processing
						// the remaining packets.
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_Species, version, ref _fieldSpecies, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_ReceptacleMatrix:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_ReceptacleMatrix, version, ref _fieldReceptacleMatrix, (ReceptacleMatrix) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_BaseTypeID:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_BaseTypeID, version, ref _fieldBaseTypeID, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_PickUpPlaceY:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_PickUpPlaceY, version, ref _fieldPickUpPlaceY, (PickUpPlaceY) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_CycleTime:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_CycleTime, version, ref _fieldCycleTime, (int) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_HeadWaitTime:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_HeadWaitTime, version, ref _fieldHeadWaitTime, (int) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_SizeX:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_SizeX, version, ref _fieldSizeX, (double) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_SupportedSpacerType:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_SupportedSpacerType, version, ref _fieldSupportedSpacerType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_SizeY:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_SizeY, version, ref _fieldSizeY, (double) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_OffsetZeroPointX:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_OffsetZeroPointX, version, ref _fieldOffsetZeroPointX, (double) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_OffsetZeroPointY:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_OffsetZeroPointY, version, ref _fieldOffsetZeroPointY, (double) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_Color:
						// Color is read from packet.ColorValue rather than NewValue and written
						// directly, without SetVersionAndUpdate.
						_fieldColor = packet.ColorValue;
						break;
					case PropertyId.TapeFixedReserveType_ConsiderComponentHeight:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_ConsiderComponentHeight, version, ref _fieldConsiderComponentHeight, (bool) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_DefaultFeederSpeedProfile:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_DefaultFeederSpeedProfile, version, ref _fieldDefaultFeederSpeedProfile, (int) packet.NewValue);
						break;
					case PropertyId.TapeFixedReserveType_PickUpPlaceX:
						SetVersionAndUpdate(PropertyId.TapeFixedReserveType_PickUpPlaceX, version, ref _fieldPickUpPlaceX, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX) packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion

		#endregion

		#region IObject Implementation
		#region FindObject

		/// <summary>
		/// The int overloads widen to long and forward; every int fits in a long, so no OID is
		/// altered.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long) nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging: the start message is written only when debug
		/// logging is on, and the finally block logs the outcome on every call, including when an
		/// exception is rethrown.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject ret = null;

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}

			try
			{
				ret = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.FindObject(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, ToString());
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return ret;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep, following the same pattern as FindObject.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject ret = null;

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}

			try
			{
				ret = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.FindObjectDeep(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, ToString());
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
			return ret;
		}
		#endregion

		#region GetChildServerObjects

		/// <summary>
		/// Collects server objects below this one into dictServerObjects through
		/// InternalGetChildServerObjects. The null check sits before the try because the finally
		/// block reads dictServerObjects.Count, which would throw on null.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (null == dictServerObjects)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.GetChildServerObjects(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs the dictionary's total count, which includes entries the caller put in
				// before this call.
				Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}
		#endregion

		#region GetChildSubObjects

		/// <summary>
		/// Null-checks the list and then delegates to InternalGetChildSubObjects, logging and
		/// rethrowing any failure.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (null == childObjects)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.GetChildSubObjects(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region FindServerObject
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same debug-only start message
		/// and an unconditional outcome message.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject ret = null;

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}

			try
			{
				ret = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.FindServerObject(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{
					Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name,
						ToString());
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return ret;
		}
		#endregion

		#region IsReferencedInHierarchy

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalIsReferencedInHierarchy; the finally block logs whatever
		/// ret holds, which is false if the call threw.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			var ret = false;

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

			try
			{
				ret = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.IsReferencedInHierarchy(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, ToString());
			}
			return ret;
		}
		#endregion

		#region Undo

		/// <summary>
		/// Swaps the field named by the operation's first property with the stored value, then
		/// writes the old field value back into the operation, so applying it again restores the
		/// state. For CycleTime 200 with stored value 150, the field becomes 150 and the operation
		/// then holds 200. Unboxing a null stored value into a value-type field throws.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only index 0 is read; any further properties in the operation are not applied here.
			var property = operation[0];
			var propertyId = property.Id;
			var value = property.Value;
			switch (propertyId)
			{
				case PropertyId.TapeFixedReserveType_Species:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldSpecies + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldSpecies = _fieldSpecies;
					_fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies) value;
					value = fieldSpecies;
					break;
				case PropertyId.TapeFixedReserveType_PickUpPlaceY:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldPickUpPlaceY + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldPickUpPlaceY = _fieldPickUpPlaceY;
					_fieldPickUpPlaceY = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY) value;
					value = fieldPickUpPlaceY;
					break;
				case PropertyId.TapeFixedReserveType_CycleTime:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldCycleTime + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldCycleTime = _fieldCycleTime;
					_fieldCycleTime = (int) value;
					value = fieldCycleTime;
					break;
				case PropertyId.TapeFixedReserveType_HeadWaitTime:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldHeadWaitTime + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldHeadWaitTime = _fieldHeadWaitTime;
					_fieldHeadWaitTime = (int) value;
					value = fieldHeadWaitTime;
					break;
				case PropertyId.TapeFixedReserveType_SizeX:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldSizeX + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldSizeX = _fieldSizeX;
					_fieldSizeX = (double) value;
					value = fieldSizeX;
					break;
				case PropertyId.TapeFixedReserveType_SupportedSpacerType:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldSupportedSpacerType + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldSupportedSpacerType = _fieldSupportedSpacerType;
					_fieldSupportedSpacerType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TapeFeederSpacerType) value;
					value = fieldSupportedSpacerType;
					break;
				case PropertyId.TapeFixedReserveType_SizeY:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldSizeY + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldSizeY = _fieldSizeY;
					_fieldSizeY = (double) value;
					value = fieldSizeY;
					break;
				case PropertyId.TapeFixedReserveType_OffsetZeroPointX:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldOffsetZeroPointX + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldOffsetZeroPointX = _fieldOffsetZeroPointX;
					_fieldOffsetZeroPointX = (double) value;
					value = fieldOffsetZeroPointX;
					break;
				case PropertyId.TapeFixedReserveType_OffsetZeroPointY:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldOffsetZeroPointY + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldOffsetZeroPointY = _fieldOffsetZeroPointY;
					_fieldOffsetZeroPointY = (double) value;
					value = fieldOffsetZeroPointY;
					break;
				case PropertyId.TapeFixedReserveType_Color:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldColor + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldColor = _fieldColor;
					_fieldColor = (Color) value;
					value = fieldColor;
					break;
				case PropertyId.TapeFixedReserveType_ConsiderComponentHeight:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldConsiderComponentHeight + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldConsiderComponentHeight = _fieldConsiderComponentHeight;
					_fieldConsiderComponentHeight = (bool) value;
					value = fieldConsiderComponentHeight;
					break;
				case PropertyId.TapeFixedReserveType_DefaultFeederSpeedProfile:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldDefaultFeederSpeedProfile + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldDefaultFeederSpeedProfile = _fieldDefaultFeederSpeedProfile;
					_fieldDefaultFeederSpeedProfile = (int) value;
					value = fieldDefaultFeederSpeedProfile;
					break;
				case PropertyId.TapeFixedReserveType_PickUpPlaceX:
					Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" +
					                _fieldPickUpPlaceX + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

					var fieldPickUpPlaceX = _fieldPickUpPlaceX;
					_fieldPickUpPlaceX = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX) value;
					value = fieldPickUpPlaceX;
					break;
				// Properties without a case here, such as the matrix and the collections, go to
				// the custom hook, which returns the value to store back.
				default:
					value = OnCustomUndo(propertyId, value);
					break;
			}
			// Writing back the swapped-out value is what allows redo: the next call with the same
			// operation reverses this one.
			property.Value = value;
		}
		#endregion

		#region Internal Methods

		#region InternalFindObject

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long) nOid);
		}

		/// <summary>
		/// Matches this object first and otherwise defers to InternalFindSubObject; a failure is
		/// logged and rethrown.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.InternalFindObject(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalFindObjectDeep

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Depth-first search in a fixed order: this object, the matrix, the pick-up Y rules, the
		/// speed profile adaptations, then the custom hook. The first match wins, so if two
		/// children could match the same OID, the earlier one is returned.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject obj = null;

				if (OID_Long == nOid)
				{
					return this;
				}

				if (_fieldReceptacleMatrix != null)
				{
					if (_fieldReceptacleMatrix.OID_Long == nOid)
					{
						return _fieldReceptacleMatrix;
					}
					// Each child is tested by its own OID before searching below it, so a direct
					// child is found without recursion.
					obj = ((InternalIObject) _fieldReceptacleMatrix).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}

				if (_fieldPickUpPlaceYRules != null)
				{
					if (_fieldPickUpPlaceYRules.OID_Long == nOid)
					{
						return _fieldPickUpPlaceYRules;
					}
					obj = ((InternalIObject) _fieldPickUpPlaceYRules).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}

				if (_fieldFeederSpeedProfileAdaptations != null)
				{
					if (_fieldFeederSpeedProfileAdaptations.OID_Long == nOid)
					{
						return _fieldFeederSpeedProfileAdaptations;
					}
					obj = ((InternalIObject) _fieldFeederSpeedProfileAdaptations).InternalFindObjectDeep(nOid);
					if (obj != null)
					{
						return obj;
					}
				}

				obj = OnInternalFindObjectDeep(nOid);
				return obj;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.InternalFindObjectDeep(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalFindServerObject

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Unlike the deep search, it does not compare child OIDs here and leaves that to each
		/// child's own InternalFindServerObject; null means no match anywhere.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject obj = null;

				if (OID_Long == nServerObjectId)
				{
					return this;
				}

				if (_fieldReceptacleMatrix != null)
				{
					obj = ((InternalIObject) _fieldReceptacleMatrix).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}

				if (_fieldPickUpPlaceYRules != null)
				{
					obj = ((InternalIObject) _fieldPickUpPlaceYRules).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}

				if (_fieldFeederSpeedProfileAdaptations != null)
				{
					obj = ((InternalIObject) _fieldFeederSpeedProfileAdaptations).InternalFindServerObject(nServerObjectId);
					if (obj != null)
					{
						return obj;
					}
				}

				obj = OnInternalFindServerObject(nServerObjectId);
				return obj;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.InternalFindServerObject(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalGetChildServerObjects

		/// <summary>
		/// Gathers server objects from children that are not resource objects, in the order matrix,
		/// rules, adaptations, then the custom hook.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once, on the local copy, so all three children and the hook
				// receive the same deeper level while the caller's value is unchanged.
				nHierarchyLevel++;

				if (_fieldReceptacleMatrix != null && !_fieldReceptacleMatrix.IsResourceObject)
				{
					((InternalIObject) _fieldReceptacleMatrix).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldPickUpPlaceYRules != null && !_fieldPickUpPlaceYRules.IsResourceObject)
				{
					((InternalIObject) _fieldPickUpPlaceYRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (_fieldFeederSpeedProfileAdaptations != null && !_fieldFeederSpeedProfileAdaptations.IsResourceObject)
				{
					((InternalIObject) _fieldFeederSpeedProfileAdaptations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.InternalGetChildServerObjects(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalGetChildSubObjects

		/// <summary>
		/// Adds sub-objects from children that are neither resource nor named objects; resource and
		/// named children are skipped, so their sub-objects are not collected through this object.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				if (_fieldReceptacleMatrix != null && !_fieldReceptacleMatrix.IsResourceObject && !_fieldReceptacleMatrix.IsNamedObject)
				{
					((InternalIObject) _fieldReceptacleMatrix).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldPickUpPlaceYRules != null && !_fieldPickUpPlaceYRules.IsResourceObject && !_fieldPickUpPlaceYRules.IsNamedObject)
				{
					((InternalIObject) _fieldPickUpPlaceYRules).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldFeederSpeedProfileAdaptations != null && !_fieldFeederSpeedProfileAdaptations.IsResourceObject && !_fieldFeederSpeedProfileAdaptations.IsNamedObject)
				{
					((InternalIObject) _fieldFeederSpeedProfileAdaptations).InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.InternalGetChildSubObjects(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region InternalIsReferencedInHierarchy

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Returns true when the OID is this object, a direct child, or anything referenced below a
		/// child; otherwise the custom hook decides. Children are checked in the same order as the
		/// deep search.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}

				if (_fieldReceptacleMatrix != null)
				{
					if (_fieldReceptacleMatrix.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject) _fieldReceptacleMatrix).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldPickUpPlaceYRules != null)
				{
					if (_fieldPickUpPlaceYRules.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject) _fieldPickUpPlaceYRules).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldFeederSpeedProfileAdaptations != null)
				{
					if (_fieldFeederSpeedProfileAdaptations.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject) _fieldFeederSpeedProfileAdaptations).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("TapeFixedReserveType.InternalIsReferencedInHierarchy(): Got exception!",
					Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#endregion

		#region OnDeserialization
		/// <summary>
		/// Attaches a deserialized object to the session prepared for deserialization, adds
		/// resource objects to that session's static object cache, and then restores parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			base.SetSessionInstance(Session.InitializingSessionForDeserialization);

            // The cache entry is made only when a session was actually set and the object is a
            // resource object; other objects are not registered here.
            if ((null != _session) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

			// Parents are restored last, after the session is in place.
			SetParentsAfterDeserialization();
		}
		#endregion
		#endregion
	}
}
