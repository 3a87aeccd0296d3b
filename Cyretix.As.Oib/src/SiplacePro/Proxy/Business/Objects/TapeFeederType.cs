/*
 * Client-side proxy for a tape feeder type record held by a remote service. It fetches the record
 * over a service channel, copies its values into private fields and three child collections, and
 * exposes them as read-only properties. Objects come from the constructors, from the batch
 * LoadObjects (which checks the session's object cache before asking the server) or from Reload,
 * and each of these paths ends in LoadData, which does the copying under LockObject. Every server
 * call, the geometry queries included, runs in the same retry loop around the session's
 * IsServiceAlive flag and ReliableChannelHelper. The search methods check this object, then its
 * collections, then an overridable hook, and the IUndo implementation swaps stored values with the
 * fields so an undo entry can be applied again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using BaseClasses=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Types=Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   /// <summary>
   /// This class models an OIB TapeFeederType.
   /// </summary>
   [Serializable]
   public sealed class TapeFeederType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITapeFeederType, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
   {
      /// <summary>
      /// Returns whether or not this object is a C# custom implementaion or exists in the C# model layer
      /// </summary>
      public bool IsCustomObject
      {
         get
         {
            // A constant: every instance of this class reports false, with no dependence on loaded
            // data or session state.
            return false;
         }
      }

      /// <summary>
      /// Returns the reserve type of the first fixed reserve, if any.
      /// </summary>
      public IReserveType ToReserveType()
      {
         // TapeFixedReserves reads _fieldTapeFixedReserves, which only LoadData assigns, so this
         // method expects LoadData to have run; on a default-constructed object the field is still
         // null and reading Count throws. An empty list returns null, and when there are several
         // reserves only the TypeRef of the one at index 0 is used.
         if (TapeFixedReserves.Count > 0)
         {
            return TapeFixedReserves[0].TypeRef;
         }
         return null;
      }

      /// <summary>
      /// Restores the session and the parent links after deserialization.
      /// </summary>
      /// <param name="sender">Sender.</param>
      void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
      {
         // The session is not serialized with the object, so it is reattached from the session
         // that the deserialization process marks as initializing; the steps below use _session
         // and need this to come first.
         SetSessionInstance(Session.InitializingSessionForDeserialization);
         // Only resource objects are put back into the object cache, and only when a session was
         // found; keying by OID_Long lets later cache lookups by OID return this same instance.
         if (_session != null && IsResourceObject)
         {
            _session.ObjectCache.AddStaticObject(OID_Long, this);
         }
         // Parent links of contained objects are restored last, after the session and cache entry
         // are in place.
         SetParentsAfterDeserialization();
      }

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TapeFeederType() :
			base()
		{
		   // No data is loaded, yet the object is flagged as loaded; fields keep their declared
		   // initial values (for example TrackStep 6) and the three collections stay null until
		   // LoadData runs.
		   IsLoaded = true;
		}

		/// <summary>
		/// Construct a concrete TapeFeederType instance for a given existing Oid.
		/// </summary>
		/// <param name="nOid">TapeFeederType Oid.</param>
		/// <param name="session">Session.</param>
      internal TapeFeederType(long nOid, Session session) : 
				base(session)
		{
			// Fetches the record by OID through the retrying Load(long), which calls LoadData on
			// success; if every attempt fails, the object is left unloaded.
			Load(nOid);
		}

		/// <summary>
		/// Construct a concrete TapeFeederType for a given existing Path.
		/// </summary>
		/// <param name="strPath">string value</param>
		/// <param name="session">Session.</param>
		internal TapeFeederType(string strPath, Session session) : 
				base(session)
		{
			// Fetches the record by path through Load(string), which calls LoadData on success.
			Load(strPath);
		}

		/// <summary>
		/// Construct a concrete TapeFeederType with initial data.
		/// </summary>
		/// <param name="data">Initial data for TapeFeederType.</param>
      /// <param name="session">Session.</param>
      internal TapeFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType data, Session session) : 
				base(session)
		{
			// Builds the proxy straight from data already received, with no server call;
			// LoadObjects uses this path for each batch result.
			LoadData(data);
		}

		/// <summary>
		/// Construct a concrete TapeFeederType with it's base type as initial data.
		/// </summary>
		/// <param name="data">Initial data for TapeFeederType.</param>
      /// <param name="session">Session.</param>
      internal TapeFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : 
				base(session)
		{
			// The explicit cast throws InvalidCastException when the data is another
			// NamedObjectBase subtype, unlike LoadDataFromBase, which uses as and ignores data of
			// the wrong type.
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType)data);
		}
		#endregion Constructors

		#region Static methods

		/// <summary>
		/// Returns a Dictionary with all requested objects identified by Oid.
		/// This is Session level handling to avoid multiple service calls.
		/// </summary>
		/// <param name="idsOfObjects">List of object Oid.</param>
		/// <param name="session">Session.</param>
      internal static System.Collections.Generic.Dictionary<long, BaseClasses.NamedObjectBase> LoadObjects(System.Collections.Generic.List<long> idsOfObjects, Session session)
		{
         // The result is pre-sized to the requested count, the most entries it can end up holding:
         // cached hits plus objects built from the server reply.
         System.Collections.Generic.Dictionary<long, BaseClasses.NamedObjectBase> dict = new System.Collections.Generic.Dictionary<long, BaseClasses.NamedObjectBase>(idsOfObjects.Count);
         System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType> dictTmp = null;
         // First pass, identify objects already in cache.
         int tryCount = 0;
         // First pass: any id whose object is already cached as a TapeFeederType is answered from
         // the cache. A cached id that appears twice in the list makes Dictionary.Add throw
         // ArgumentException.
         foreach (long idObj in idsOfObjects)
         {
            // The as cast turns a cache entry of another type into null, so such an id is treated
            // as missing and is fetched from the server.
            TapeFeederType currObj = session.ObjectCache.GetServerObject(idObj) as TapeFeederType;
            if (currObj != null)
               dict.Add(idObj, currObj);
         }
         // Remove objects already in cache, there is no need to retrieve them.
         foreach (System.Collections.Generic.KeyValuePair<long, BaseClasses.NamedObjectBase> pair in dict)
            idsOfObjects.Remove(pair.Key);

         // Cache hits have been removed from the caller's own list (List.Remove drops the first
         // match of each id), so the caller sees the list shrink. When nothing is left, no server
         // call is made. Example: ids [10, 11, 12] with 11 cached leaves [10, 12] here.
         if (idsOfObjects.Count == 0)
         {
            return dict;
         }
         // Retrieve remaining objects from the server.
         while (tryCount < session.MaxNumberOfRetryAttempts)
         {
            try
            {
               // While the service is marked dead and the session is not initializing, this turn
               // skips the server call; ForceCheckAlive gets tryCount by ref, so it controls how
               // the loop advances or ends.
               if (!session.IsServiceAlive && !session.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(session, ref tryCount);
                  continue;
               }
               // One LoadMultiple call asks for all remaining ids at once instead of one call per
               // object.
               dictTmp = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeFeederType>("ITapeFeederType", session).LoadMultiple(idsOfObjects);
               // A successful call marks the service alive again, which lets later calls skip the
               // ForceCheckAlive branch.
               session.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException exc)
            {
               // Communication and socket failures are handed to the helper with tryCount by ref,
               // and the loop tries again while tryCount stays below MaxNumberOfRetryAttempts.
               ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, session);
            }
            catch (System.Net.Sockets.SocketException exc)
            {
               ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, session);
            }
            catch (System.Exception exc)
            {
               // Any other exception is logged and rethrown at once, with no retry, so the caller
               // gets no partial result.
               Logger.DoLog("TapeFeederType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
               throw;
            }
         }
         // dictTmp is still null when the loop ended without a successful call; the method then
         // returns only the cache hits and does not throw.
         if (dictTmp != null)
         {
            foreach (System.Collections.Generic.KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType> pair in dictTmp)
            {
               // Ids the server answers with null are left out of the result. Example: a reply of
               // {10: data, 12: null} adds only 10, so with 11 from the cache the result holds 10
               // and 11.
               if (pair.Value != null)
               {
                  TapeFeederType obj = new TapeFeederType(pair.Value, session);
                  dict.Add(pair.Key, obj);
               }
            }
         }
         // Callers must check each requested id: a missing key means the object was neither cached
         // nor returned by the server.
         return dict;
		}


		#endregion Static methods

		#region Public methods

		#region Load and Reload

		/*
     * The Load and LoadData method work together, so do the Reload and LoadData method.
     * The XXXLoadData is the typical operation layer, every single change should be done here.
     * The XXXLoad just sends the server-request.
     */

      /// <summary>
      /// This method loads information for a TapeFeederType given its Oid.
      /// Marked as private because LoadData() is called directly to create this object. If
      /// this method is to be called, there will be a few scenarios, e.g:
      ///    1) requesting object which doesn't exist
      ///    2) requesting an unsupported object
      /// </summary>
      /// <param name="nOid">TapeFeederType Oid.</param>
      private void Load(long nOid)
      {
         // tryCount counts failed attempts and is passed by ref to ReliableChannelHelper, which
         // decides how far each failure advances it.
         int tryCount = 0;
         // LoadData locks LockObject again from inside this lock; C# lock is re-entrant on the
         // same thread, so the nested lock does not block.
         lock (LockObject)
         {
            // When tryCount reaches MaxNumberOfRetryAttempts the loop ends quietly and the object
            // stays unloaded; no exception tells the constructor's caller.
            while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  // A dead service outside initialization is checked for life before a load is
                  // tried; continue skips the call for this turn.
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                     continue;
                  }
                  // LoadNi_Long fetches by OID and LoadData copies the result; an exception from
                  // either lands in the catch blocks below.
                  LoadData(GetChannel().LoadNi_Long(nOid));
                  // The alive flag is set only after LoadData has finished, so a failure while
                  // copying does not count as a live service.
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
               catch (CommunicationException exc)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException exc)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
               }
               catch (System.Exception exc)
               {
                  Logger.DoLog("TapeFeederType.Load(long nOid): Got exception!", Logger.LogLevel.Error, exc);
                  throw;
               }
            }
         }
      }

      /// <summary>
      /// This method loads information for a TapeFeederType given its Path.
      /// Marked as private because LoadData() is called directly to create this object. If
      /// this method is to be called, there will be a few scenarios, e.g:
      ///    1) requesting object which doesn't exist
      ///    2) requesting an unsupported object
      /// </summary>
      /// <param name="strPath">TapeFeederType Path.</param>
      private void Load(string strPath)
      {
         // Same retry pattern as Load(long), except that the loop has no IsServiceAlive check, so
         // every attempt calls the service directly.
         int tryCount = 0;
         lock (LockObject)
         {
            while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  // The lookup key is the path string; LoadNi returns the data that LoadData then
                  // applies.
                  LoadData(GetChannel().LoadNi(strPath));
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
               catch (CommunicationException exc)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException exc)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
               }
               catch (System.Exception exc)
               {
                  Logger.DoLog("TapeFeederType.Load(string strPath): Got exception!", Logger.LogLevel.Error, exc);
                  throw;
               }
            }
         }
      }

      /// <summary>
      /// This method loads the base object class's specific information
      /// </summary>
      /// <param name="data">Data to construct object.</param>
      internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
      {
         // Data of any other type is ignored without an error, so a call with mismatched data
         // leaves the object unchanged.
         Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType typedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType;
         if (typedData != null)
            LoadData(typedData);
      }

      /// <summary>
      /// This method loads information for a TapeFeederType object from its Service.
      /// Properties of child objects will be loaded only at the first access.
      /// </summary>
      /// <param name="data">Data to construct object.</param>
      internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType data)
	   {
         //-- Protect lists against concurrent modifications, reads can still happen according to MSDN.
         lock (LockObject)
         {
            // Reading data.OID_Long for the log message means a null data argument throws
            // NullReferenceException here, before any state is touched.
            Logger.DoLog("Loading TapeFeederType with OID: {0}", data.OID_Long);

            //-- Avoid reloading, unless object is no longer outdated.
            if (IsLoaded && IsResourceObject)
            {
                // Once an object is loaded and marked as a resource object, new data is ignored;
                // this includes data fetched by Reload, so such an object keeps its first values.
                return;
            }
            // IsLoaded stays false for the whole copy; if an exception escapes before the end, the
            // object remains marked unloaded.
            IsLoaded = false;

            // This id is used if this TapeFeederType is placed onto a new Front under a new Line.
            if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
               // The oid of the SessionInstance is relevant.
               data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            // Negative OIDs found in the session's MapOids were swapped for their mapped value
            // just above (for example -5 mapped to 1234 becomes 1234); the data object itself is
            // changed, so its owner sees the new OID too.
            SetOid(data.OID_Long);

            //-- Load references to super objects.
            base.LoadData(data);          

            //-- Now load my properties.
				_fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)data.Species_Int;
				// The integer enum codes are cast without checks; C# allows any int in an enum
				// cast, so a code outside the enum's named values is stored as is rather than
				// rejected.
				_fieldSubclass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)data.Subclass_Int;
				_fieldCode = data.Code;
				_fieldOffsetTrayTeachingToolY = data.OffsetTrayTeachingToolY;
				// BaseTypeID is cast to the contracts-side ResourceIDs enum, not a proxy-side enum
				// like the other enum fields.
				_fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)data.BaseTypeID_Int;
				_fieldTrackStep = data.TrackStep;
				_fieldTrackCount = data.TrackCount;
				_fieldOffsetHole1Hole2X = data.OffsetHole1Hole2X;
				_fieldOffsetHole1Hole2Y = data.OffsetHole1Hole2Y;
				_fieldSizeY = data.SizeY;
				_fieldSizeZ = data.SizeZ;
				_fieldSizeX = data.SizeX;
				_fieldOffsetZeroPointX = data.OffsetZeroPointX;
				_fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
				_fieldHasTrackStep = data.HasTrackStep;
				_fieldColor = data.Color;
				_fieldSupports0201 = data.Supports0201;
				_fieldFeederGroup = data.FeederGroup;
				_fieldDeviceSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)data.DeviceSpecies_Int;
				_fieldFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)data.FeederGeneration_Int;
				_fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;
				_fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;
				_fieldSupports01005 = data.Supports01005;
				_fieldBlockedTracksRight = data.BlockedTracksRight;
				_fieldSupports03015 = data.Supports03015;
				_fieldPickupSequenceHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)data.PickupSequenceHandling_Int;
            // The object is flagged as a resource object and cached before its collections are
            // filled, so child lookups through the cache during the loops below can already find
            // this parent.
            SetAsResourceObject();
            // Keyed by OID_Long, which SetOid has just set, including any OID remapped above.
            SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

            //-- Reset existing contained objects.
            _fieldFiducials = new ListProxy<Fiducial>(SessionInstance, this, false, false);
				// Each load builds a new Fiducials list, so items from an earlier load are dropped
				// instead of merged; a null list in the data leaves an empty collection.
				if (data.Fiducials != null)
				{
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial containedData in data.Fiducials)
               {
                  // The helper reuses an existing instance or creates a new one for each data
                  // item, with the new list as its owner.
                  Fiducial obj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Fiducial>(SessionInstance, containedData, _fieldFiducials);
                  _fieldFiducials.AddInternal(obj, -1L);
               }					
				}
            // ReserveLocations is rebuilt the same way, but as a dictionary keyed by int, and its
            // values are created with GetOrCreateNonserver rather than the static variant used for
            // the two lists.
            _fieldReserveLocations = new DictionaryProxy<int, Point3d>(SessionInstance, this, false, new System.Collections.Generic.List<bool> { false });
				if (data.ReserveLocations != null)
				{
               // Keys are copied unchanged from the data, so the keys and their count match what
               // the server sent.
               foreach (System.Collections.Generic.KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> containedData in data.ReserveLocations)
               {
                  int containedKey = containedData.Key;
                  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d containedValue = containedData.Value;
                  Point3d obj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, containedValue, _fieldReserveLocations, false);
                  _fieldReserveLocations.AddInternal(containedKey, obj, -1L);
               }					
				}
            // TapeFixedReserves is rebuilt last; ToReserveType reads its first entry, so the order
            // here decides which reserve type that method returns.
            _fieldTapeFixedReserves = new ListProxy<TapeFixedReserve>(SessionInstance, this, false, false);
				if (data.TapeFixedReserves != null)
				{
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve containedData in data.TapeFixedReserves)
               {
                  TapeFixedReserve obj = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserve, TapeFixedReserve>(SessionInstance, containedData, _fieldTapeFixedReserves);
                  _fieldTapeFixedReserves.AddInternal(obj, -1L);
               }					
				}

            // Retain the type of object in case LoadData is called directly on an already-created proxy
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFeederType);

            // The completion hook runs while IsLoaded is still false and the lock is held.
            OnLoadDataComplete(data);
            // Set only on the normal path, which is what the early return at the top of LoadData
            // checks on the next call.
            IsLoaded = true;
         }
		}

      /// <summary>
      /// This method reloads information for a proxy object given that it already has a valid Oid.
      /// </summary>
	   public override void Reload()
	   {
         // Reload has the same retry pattern as Load(long) but reuses the OID this object already
         // holds.
         int tryCount = 0;
         lock (LockObject)
         {
            while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                     continue;
                  }
                  // The fetch has a result only if OID_Long was set by an earlier load or by
                  // SetOid.
                  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType data = GetChannel().LoadNi_Long(OID_Long);
                  // LoadData returns early for a loaded resource object, so the fresh data may not
                  // be applied even though the call succeeds.
                  LoadData(data);
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
               catch (CommunicationException exc)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException exc)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
               }
               catch (System.Exception exc)
               {
                  Logger.DoLog("TapeFeederType.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                  throw;
               }
            }
         }
      }
		#endregion Load and Reload

		#region Export from IRestrictionObjectBase

      #endregion Export from IRestrictionObjectBase

      #region Export from IFeedertype

      #endregion Export from IFeedertype

      #region Geometry

      #endregion Geometry

      #endregion Public methods

		#region Public properties

		#region Attributes

		#region IBaseMachine

      #endregion IBaseMachine
      
		/// <summary>
		/// Every property below only reads a private field that LoadData fills; none has a setter,
		/// so values change only through LoadData or the IUndo swap.
		/// </summary>
		[System.ComponentModel.DefaultValue(Types.FeederSpecies.Undefined)]
		[Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species
		{
			get { return _fieldSpecies; }
		}
		/// <summary>
		/// Null until LoadData runs, and swapped for a new list instance on every load, so a
		/// reference kept from an earlier load no longer matches this getter.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Fiducial", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> Fiducials
		{
			get { return _fieldFiducials; }
		}
		/// <summary>
		/// The dictionary returned is keyed by int, as LoadData copies the keys from the data
		/// unchanged; it is null before the first load.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to the Point3dCollection, which works with objects that hold three-dimensional information relating to objects with physical dimensions feeders).")]
			[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Point3d", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Point3d> ReserveLocations
		{
			get { return _fieldReserveLocations; }
		}
		[System.ComponentModel.DefaultValue(Types.FeederSubclass.Undefined)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. Generic category of available feeder, which is further subdivided by Species.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass Subclass
		{
			get { return _fieldSubclass; }
		}
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to associated collection of the TapeFixedReserve objects.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("TapeFixedReserve", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<TapeFixedReserve> TapeFixedReserves
		{
			// ToReserveType reads index 0 of this list.
			get { return _fieldTapeFixedReserves; }
		}
		/// <summary>
      /// '0'.
      /// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Required for backward compatibility with the Line Computer.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public int Code
		{
			get { return _fieldCode; }
		}
		/// <summary>
      /// '272'.
      /// </summary>
		[System.ComponentModel.DefaultValue(272)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Calculates a pickup location y value relative to feeder origin")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public double OffsetTrayTeachingToolY
		{
			get { return _fieldOffsetTrayTeachingToolY; }
		}
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID
		{
			get { return _fieldBaseTypeID; }
		}
      /// <summary>
      /// '6'.
      /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(3,6)]
		[System.ComponentModel.DefaultValue(6)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public int TrackStep
		{
			// RangeValue(3,6) is metadata only; LoadData copies TrackStep from the data without
			// consulting it, so a value outside 3 to 6 is stored as received.
			get { return _fieldTrackStep; }
		}
		/// <summary>
      /// '6'.
      /// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,120)]
		[System.ComponentModel.DefaultValue(6)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. Number of tracks that the feeder will occupy.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public int TrackCount
		{
			// RangeValue(0,120) is likewise not enforced by LoadData; the initial value 6 holds
			// only until the first load.
			get { return _fieldTrackCount; }
		}
		/// <summary>
      /// '0'.
      /// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public double OffsetHole1Hole2X
		{
			get { return _fieldOffsetHole1Hole2X; }
		}
		/// <summary>
      /// '0'.
      /// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public double OffsetHole1Hole2Y
		{
			get { return _fieldOffsetHole1Hole2Y; }
		}
		/// <summary>
      /// '0'.
      /// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Y dimension (e.g., width) of an object (in mm's).")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public double SizeY
		{
			get { return _fieldSizeY; }
		}
		/// <summary>
      /// '0'.
      /// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. Z dimensions (height) of an object.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public double SizeZ
		{
			get { return _fieldSizeZ; }
		}
		/// <summary>
      /// '0'.
      /// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("X dimension of an object (in mm's).")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public double SizeX
		{
			get { return _fieldSizeX; }
		}
		/// <summary>
      /// '0'.
      /// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public double OffsetZeroPointX
		{
			get { return _fieldOffsetZeroPointX; }
		}
		/// <summary>
      /// '0'.
      /// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public double OffsetZeroPointY
		{
			get { return _fieldOffsetZeroPointY; }
		}
		/// <summary>
      /// '0'.
      /// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public double OffsetZeroPointZ
		{
			get { return _fieldOffsetZeroPointZ; }
		}
		/// <summary>
      /// True indicates if the feeder has an assigned track step dependent on feeder width.  Used to assist with positioning a feeder on a table.
      /// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public bool HasTrackStep
		{
			get { return _fieldHasTrackStep; }
		}
		[System.ComponentModel.DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Changes an object's color in SIPLACE Pro Desk.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public System.Drawing.Color Color
		{
			get { return _fieldColor; }
		}
		/// <summary>
      /// 'False'.
      /// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public bool Supports0201
		{
			get { return _fieldSupports0201; }
		}
		/// <summary>
      /// '0'.
      /// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the group of alternative feeders")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public int FeederGroup
		{
			get { return _fieldFeederGroup; }
		}
		[System.ComponentModel.DefaultValue(Types.DeviceSpecies.Feeder)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies DeviceSpecies
		{
			get { return _fieldDeviceSpecies; }
		}
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration.Standard)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read-only.  Feeder generation")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration FeederGeneration
		{
			get { return _fieldFeederGeneration; }
		}
		/// <summary>
		/// RangeValue(0,500) is not checked when LoadData assigns this field.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,500)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Border which the feeder is standing into the machine in mm's.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public double StaticCollisionBorderZ
		{
			get { return _fieldStaticCollisionBorderZ; }
		}
      /// <summary>
      /// 'True'.
      /// </summary>
		[System.ComponentModel.DefaultValue(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public bool AllowSetupByOptimizer
		{
			get { return _fieldAllowSetupByOptimizer; }
		}
		/// <summary>
      /// 'False'.
      /// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Marks a Feeder Type as part of the 01005 advanced technology")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public bool Supports01005
		{
			get { return _fieldSupports01005; }
		}
		/// <summary>
      /// '0'.
      /// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public int BlockedTracksRight
		{
			get { return _fieldBlockedTracksRight; }
		}
      /// <summary>
      /// 'False'.
      /// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Marks a Feeder Type as part of the 03015 advanced technology")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public bool Supports03015
		{
			get { return _fieldSupports03015; }
		}
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling.FixByOptimizer)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling PickupSequenceHandling
		{
			get { return _fieldPickupSequenceHandling; }
		}


		#region IBaseMachineAttributes

		#endregion IBaseMachineAttributes
		#endregion Attributes

		#region Custom method delegates

		#region IBaseMachineMethodDelegates

		#endregion IBaseMachineMethodDelegates
		#endregion Custom method delegates

		#region Methods

		#region IRestrictionObjectBaseMethods

		#endregion IRestrictionObjectBaseMethods

		#region IFeederTypeProxyMethods
		#endregion IFeederTypeProxyMethods


		#region GeometryMethods
		#region TapeFeederType

		/// <param name="pdX">Type: double - Modifier type: out</param>
		/// <param name="pdY">Type: double - Modifier type: out</param>
		/// <param name="pdZ">Type: double - Modifier type: out</param>
		public void GetSize(out double pdX,out double pdY,out double pdZ)
		{	
			// Unlike Load and Reload, only communication and socket errors are caught inside the
			// loop; any other exception escapes to the outer catch, which logs and rethrows it.
			try
			{
				// Locals receive the service's out values; the out parameters are set to zero
				// first because C# requires every out parameter to be assigned before the method
				// returns, even when no call succeeds.
				double dX = 0.0;
				double dY = 0.0;
				double dZ = 0.0;
				pdX = 0.0;
				pdY = 0.0;
				pdZ = 0.0;

            // The size is asked from the service on every call instead of read from the cached
            // SizeX, SizeY and SizeZ fields.
            int tryCount = 0;
            lock (LockObject)
            {
               while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                        continue;
                     }
                     // The call is keyed by this object's OID, so it needs a loaded or otherwise
                     // assigned OID.
                     GetChannel().GetSize_Long(OID_Long, out dX, out dY, out dZ);
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException exc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException exc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
                  }
               }
            }
				// Reached also when no attempt succeeded, in which case all three results are 0.0,
				// not an error.
				pdX = dX;
				pdY = dY;
				pdZ = dZ;
			}
			catch (System.Exception exc)
			{
				Logger.DoLog("TapeFeederType.GetSize(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <param name="pdX">Type: double - Modifier type: out</param>
		/// <param name="pdY">Type: double - Modifier type: out</param>
		public void GetOffsetHole1Hole2(out double pdX,out double pdY)
		{	
			// Same pattern as GetSize with two out values; the cached OffsetHole1Hole2X and
			// OffsetHole1Hole2Y fields are not consulted.
			try
			{
				double dX = 0.0;
				double dY = 0.0;
				pdX = 0.0;
				pdY = 0.0;

            int tryCount = 0;
            lock (LockObject)
            {
               while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                        continue;
                     }
                     // If the service call throws part way, dX and dY keep their earlier values
                     // and the loop tries again.
                     GetChannel().GetOffsetHole1Hole2_Long(OID_Long, out dX, out dY);
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException exc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException exc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
                  }
               }
            }
				// When the loop ends with no successful call, both outputs are 0.0.
				pdX = dX;
				pdY = dY;
			}
			catch (System.Exception exc)
			{
				Logger.DoLog("TapeFeederType.GetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <param name="pdX">Type: double - Modifier type: out</param>
		/// <param name="pdY">Type: double - Modifier type: out</param>
		/// <param name="pdZ">Type: double - Modifier type: out</param>
		public void GetOffsetZeroPoint(out double pdX,out double pdY,out double pdZ)
		{	
			// Same pattern as GetSize, returning the zero-point offset as three out values from
			// the service.
			try
			{
				double dX = 0.0;
				double dY = 0.0;
				double dZ = 0.0;
				pdX = 0.0;
				pdY = 0.0;
				pdZ = 0.0;

            int tryCount = 0;
            lock (LockObject)
            {
               while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                        continue;
                     }
                     // Each retry asks again for all three values; there are no partial results
                     // across attempts.
                     GetChannel().GetOffsetZeroPoint_Long(OID_Long, out dX, out dY, out dZ);
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException exc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException exc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
                  }
               }
            }
				// All three outputs are 0.0 when no attempt succeeded.
				pdX = dX;
				pdY = dY;
				pdZ = dZ;
			}
			catch (System.Exception exc)
			{
				Logger.DoLog("TapeFeederType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <param name="dComponentLenght">Type: double - Modifier type: const</param>
		public int GetPUPValue(double dComponentLenght)
		{	
			// Returns an int computed by the service for the given component length, through the
			// same retry loop as the other geometry methods.
			try
			{
				// The argument is copied into a local before the retry loop and that local is sent
				// on every attempt.
				double dComponentLenght_const = dComponentLenght;
				// 0 is the result when the loop ends without a successful call, so callers cannot
				// tell that from a real 0 returned by the service.
				int retVal = 0;
            int tryCount = 0;
            lock (LockObject)
            {
               while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                        continue;
                     }
                     // The OID and the length are the only inputs sent; nothing else from this
                     // object's loaded state goes to the service.
                     retVal = GetChannel().GetPUPValue_Long(OID_Long, dComponentLenght_const);
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException exc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException exc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref tryCount, exc, SessionInstance);
                  }
               }
            }
				// A non-communication exception skips this return and goes to the outer catch.
				return retVal;
			}
			catch (System.Exception exc)
			{
				Logger.DoLog("TapeFeederType.GetPUPValue(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}


		#endregion TapeFeederType
		#endregion GeometryMethods

		#region IFeederType

		#endregion IFeederType

		#region IRestrictionObjectBase

		#endregion IRestrictionObjectBase

		#endregion Methods

		#endregion Public properties

		#region Internal methods

		#region Get channel

		/// <summary>
		/// Obtains correct service implementation.
		/// </summary>
		/// <returns>Instance of proxy service channel.</returns>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeFeederType GetChannel()
		{
			// A channel is asked from SessionManager on every call under the contract name
			// "ITapeFeederType" for this object's session; LoadObjects uses the same name with the
			// session passed in.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeFeederType>("ITapeFeederType", SessionInstance);
		}

      object IProxy.GetProxy()
      {
         // The IProxy implementation hands out the service channel, not this proxy object.
         return GetChannel();
      }
		#endregion Get channel

		#region Object searching

		/// <summary>
		/// Called when an Object should be found.
		/// </summary>
		/// <param name="nOid">Value</param>
      [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObject(int nOid)
      {
         // An int OID widens to long without loss, so this overload gives the same result as the
         // long one.
         return FindObject((long)nOid);
      }

      /// <summary>
      /// Called when an Object should be found.
      /// </summary>
      /// <param name="nOid">Value</param>
      public override IObject FindObject(long nOid)
		{
			// Debug logging is checked before formatting so the ToString call is skipped when
			// debug is off; the result logs in the finally block run always.
			IObject retVal = null;
            if(Logger.IsDebugEnabled)
               Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			try
			{
				// All searching is in InternalFindObject; this wrapper adds only logging and
				// rethrowing.
				retVal = InternalFindObject(nOid);
			}
			catch (System.Exception exc)
			{
				Logger.DoLog("TapeFeederType.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
            finally
            {
               // The finally block runs after an exception too, and retVal is then still null, so
               // a failed search also logs that no object was found.
               if (retVal != null)
                  Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
               else
                  Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
            }
            return retVal;
		}

		/// <summary>
		/// Called when an Object should be found.
		/// </summary>
		/// <param name="nOid">Value</param>
      [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObjectDeep(int nOid)
      {
         // Widens the int OID and forwards to the long overload.
         return FindObjectDeep((long)nOid);
      }

      /// <summary>
      /// Called when an Object should be found.
      /// </summary>
      /// <param name="nOid">Value</param>
      public override IObject FindObjectDeep(long nOid)
		{
			IObject retVal = null;
            if(Logger.IsDebugEnabled)
               Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			try
			{
				// Delegates to InternalFindObjectDeep, which also looks through the three child
				// collections.
				retVal = InternalFindObjectDeep(nOid);
			}
			catch (System.Exception exc)
			{
				Logger.DoLog("TapeFeederType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
            finally
            {
               // As in FindObject, an exception path logs a not-found line before the exception
               // reaches the caller.
               if (retVal != null)
                  Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
               else
                  Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
            }
            return retVal;
		}

		/// <summary>
		/// Called when to retrieve all child Server-Objects.
		/// </summary>
      /// <param name="bOnlyIncludeLoaded">Should only include loaded sub objects.</param>
		/// <param name="nHierarchyLevel">Hierarchy level.</param>
		/// <param name="dictServerObjects">The dictonary holding the retrieved objects.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The dictionary is checked before the try block because the finally block reads
			// dictServerObjects.Count and would otherwise throw inside the finally.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

            if(Logger.IsDebugEnabled)
               Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());

			try
			{
            // InternalGetChildServerObjects has an empty body, so the dictionary comes back
            // unchanged and the log line reports whatever count it already had.
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception exc)
			{
				Logger.DoLog("TapeFeederType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
               // Logged on every call, not only with debug enabled, and also after an exception.
               Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

      /// <summary>
      /// Called when to get all child subobjects.
      /// </summary>
      /// <param name="childObjects">The list of all child objects.</param>
      public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
      {
		   // A null list throws before anything is logged or searched.
		   if (childObjects == null)
				throw new ArgumentNullException("childObjects");
			
         try
         {
            // The internal method has an empty body, so nothing is added to childObjects.
            InternalGetChildSubObjects(childObjects);
         }
         catch(System.Exception exc)
         {
            Logger.DoLog("TapeFeederType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
      }

      /// <summary>
      /// Called when a server-object should be found.
      /// </summary>
      /// <param name="nServerObjectId">Value</param>
      [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindServerObject(int nServerObjectId)
      {
         // Widens the int id and forwards to the long overload.
         return FindServerObject((long)nServerObjectId);
      }

      /// <summary>
      /// Called when a server-object should be found.
      /// </summary>
      /// <param name="nServerObjectId">Value</param>
      public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retVal = null;
            if(Logger.IsDebugEnabled)
               Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			try
			{
				// Delegates to InternalFindServerObject; the wrapper only adds logging.
				retVal = InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception exc)
			{
				Logger.DoLog("TapeFeederType.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
            finally
            {
               if (retVal != null)
                  Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, ToString());
               else
                  Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
            }
            return retVal;
		}

		#endregion Object searching

		#region IsReferencedInHierarchy
		/// <summary>
		/// Returns true, if the object with the given Oid is this object or one of its sub objects.
		/// </summary>
		/// <param name="nOid">The Oid to be searched.</param>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Widens the int OID and forwards to the long overload.
			return IsReferencedInHierarchy((long)nOid);
		}

      /// <summary>
      /// Returns true, if the object with the given Oid is this object or one of its sub objects.
      /// </summary>
      /// <param name="nOid">The Oid to be searched.</param>
      public override bool IsReferencedInHierarchy(long nOid)
      {
         // retVal starts false so the finally block has a value to log when
         // InternalIsReferencedInHierarchy throws.
         bool retVal = false;
         if(Logger.IsDebugEnabled)
            Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
         try
         {
            // Checks this object, each child collection and the collections' contents, then the
            // hook, stopping at the first match.
            retVal = InternalIsReferencedInHierarchy(nOid);
         }
         catch (System.Exception exc)
         {
            Logger.DoLog("TapeFeederType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
         finally
         {
            // This log line is not gated by the debug flag, so it is written on every call.
            Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, ToString());
         }
         return retVal;
		}
		#endregion IsReferencedInHierarchy

		#region IUndo

		/// <summary>
		/// Undo;
		/// </summary>
		/// <param name="operation">Operation</param>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first entry of the operation is used; any further entries in it are not
			// read here.
			UndoProperty undoInfo = operation[0];
			PropertyId id = undoInfo.Id;
			object value = undoInfo.Value;
			// Each case swaps: the field takes the stored value, and the field's previous value is
			// written back into the undo entry, so applying the same entry again reverses the
			// undo. Example: TrackStep is 6 and the entry holds 3; afterwards TrackStep is 3 and
			// the entry holds 6.
			switch (id) 
			{
				// The log line records the current field value and the value about to be restored
				// before the swap happens.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_Species:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldSpecies.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					// The current value is boxed into object first so it can be put back into
					// undoInfo.Value after the field is overwritten.
					object valueSpecies = _fieldSpecies;
					// Casting a boxed int to an enum unboxes without range checks, but a null
					// value or a boxed value of another type throws here.
					_fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)value;
					value = valueSpecies;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_Subclass:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldSubclass.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueSubclass = _fieldSubclass;
					_fieldSubclass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)value;
					value = valueSubclass;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_Code:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldCode.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueCode = _fieldCode;
					// Unboxing needs an exact boxed int; a boxed long or double in the entry makes
					// this cast throw InvalidCastException.
					_fieldCode = (int)value;
					value = valueCode;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_OffsetTrayTeachingToolY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetTrayTeachingToolY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueOffsetTrayTeachingToolY = _fieldOffsetTrayTeachingToolY;
					// A double field needs a boxed double; a boxed int would throw here rather
					// than convert.
					_fieldOffsetTrayTeachingToolY = (double)value;
					value = valueOffsetTrayTeachingToolY;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_TrackStep:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldTrackStep.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueTrackStep = _fieldTrackStep;
					_fieldTrackStep = (int)value;
					value = valueTrackStep;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_TrackCount:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldTrackCount.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueTrackCount = _fieldTrackCount;
					_fieldTrackCount = (int)value;
					value = valueTrackCount;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_OffsetHole1Hole2X:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetHole1Hole2X.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueOffsetHole1Hole2X = _fieldOffsetHole1Hole2X;
					_fieldOffsetHole1Hole2X = (double)value;
					value = valueOffsetHole1Hole2X;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_OffsetHole1Hole2Y:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetHole1Hole2Y.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueOffsetHole1Hole2Y = _fieldOffsetHole1Hole2Y;
					_fieldOffsetHole1Hole2Y = (double)value;
					value = valueOffsetHole1Hole2Y;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_SizeY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldSizeY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueSizeY = _fieldSizeY;
					_fieldSizeY = (double)value;
					value = valueSizeY;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_SizeZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldSizeZ.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueSizeZ = _fieldSizeZ;
					_fieldSizeZ = (double)value;
					value = valueSizeZ;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_SizeX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldSizeX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueSizeX = _fieldSizeX;
					_fieldSizeX = (double)value;
					value = valueSizeX;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_OffsetZeroPointX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueOffsetZeroPointX = _fieldOffsetZeroPointX;
					_fieldOffsetZeroPointX = (double)value;
					value = valueOffsetZeroPointX;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_OffsetZeroPointY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueOffsetZeroPointY = _fieldOffsetZeroPointY;
					_fieldOffsetZeroPointY = (double)value;
					value = valueOffsetZeroPointY;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_OffsetZeroPointZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointZ.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueOffsetZeroPointZ = _fieldOffsetZeroPointZ;
					_fieldOffsetZeroPointZ = (double)value;
					value = valueOffsetZeroPointZ;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_HasTrackStep:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldHasTrackStep.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueHasTrackStep = _fieldHasTrackStep;
					_fieldHasTrackStep = (bool)value;
					value = valueHasTrackStep;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_Color:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueColor = _fieldColor;
					// Color is a struct, so a null stored value throws on this unbox instead of
					// clearing the color.
					_fieldColor = (System.Drawing.Color)value;
					value = valueColor;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_Supports0201:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldSupports0201.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueSupports0201 = _fieldSupports0201;
					_fieldSupports0201 = (bool)value;
					value = valueSupports0201;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_FeederGroup:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldFeederGroup.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueFeederGroup = _fieldFeederGroup;
					_fieldFeederGroup = (int)value;
					value = valueFeederGroup;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_DeviceSpecies:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldDeviceSpecies.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueDeviceSpecies = _fieldDeviceSpecies;
					_fieldDeviceSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)value;
					value = valueDeviceSpecies;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_FeederGeneration:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldFeederGeneration.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueFeederGeneration = _fieldFeederGeneration;
					_fieldFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)value;
					value = valueFeederGeneration;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_StaticCollisionBorderZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldStaticCollisionBorderZ.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueStaticCollisionBorderZ = _fieldStaticCollisionBorderZ;
					_fieldStaticCollisionBorderZ = (double)value;
					value = valueStaticCollisionBorderZ;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_AllowSetupByOptimizer:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldAllowSetupByOptimizer.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueAllowSetupByOptimizer = _fieldAllowSetupByOptimizer;
					_fieldAllowSetupByOptimizer = (bool)value;
					value = valueAllowSetupByOptimizer;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_Supports01005:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldSupports01005.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueSupports01005 = _fieldSupports01005;
					_fieldSupports01005 = (bool)value;
					value = valueSupports01005;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_BlockedTracksRight:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldBlockedTracksRight.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueBlockedTracksRight = _fieldBlockedTracksRight;
					_fieldBlockedTracksRight = (int)value;
					value = valueBlockedTracksRight;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_Supports03015:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldSupports03015.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valueSupports03015 = _fieldSupports03015;
					_fieldSupports03015 = (bool)value;
					value = valueSupports03015;
				break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TapeFeederType_PickupSequenceHandling:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id + "] Value ] [" + _fieldPickupSequenceHandling.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", "Undo");
					object valuePickupSequenceHandling = _fieldPickupSequenceHandling;
					_fieldPickupSequenceHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)value;
					value = valuePickupSequenceHandling;
				break;
				
				// Any id not handled above goes to OnCustomUndo, whose result becomes the swapped
				// value; this includes BaseTypeID and the three collections, which have no case of
				// their own.
				default:
               value = OnCustomUndo(id, value);
				break;
			}
			// Writing back into undoInfo is what makes the swap repeatable: the entry now holds
			// the value that was replaced.
			undoInfo.Value = value;
		}
		#endregion IUndo

		#region Internal implementation of object searching

		/// <summary>
		/// This method is called when object should be found.
		/// </summary>
		/// <param name="nOid">Oid</param>
		/// <returns>Object</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			// Widens the int OID and forwards to the long overload.
			return InternalFindObject((long)nOid);
		}

      /// <summary>
      /// This method is called when object should be found.
      /// </summary>
      /// <param name="nOid">Oid</param>
      /// <returns>Object</returns>
      public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// A match on this object's own OID returns at once, so sub objects are searched
				// only for other OIDs.
				if (OID_Long == nOid)
				{
					return this;
				}
				// Sub-object searching is left to InternalFindSubObject; unlike
				// InternalFindObjectDeep, the child collection fields are not checked here.
				return InternalFindSubObject(nOid);
			}
			catch (System.Exception exc)
			{
				Logger.DoLog("TapeFeederType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// This method is called when object should be found.
		/// </summary>
		/// <param name="nOid">Oid</param>
		/// <returns>Object</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

      /// <summary>
      /// This method is called when object should be found.
      /// </summary>
      /// <param name="nOid">Oid</param>
      /// <returns>Object</returns>
      public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject retObj = null;
				// Search order is this object, then Fiducials, ReserveLocations and
				// TapeFixedReserves, then the OnInternalFindObjectDeep hook; the first match wins,
				// so the order decides the result when OIDs repeat.
				if (OID_Long == nOid)
				{
					return this;
				}
				// Collections are null before LoadData runs, so each one is skipped in that case
				// instead of throwing.
				if (_fieldFiducials != null)
				{
					if (_fieldFiducials.OID_Long == nOid)
					{
						return _fieldFiducials;
					}
					// A collection's own OID is compared first, then its contents are searched
					// through InternalIObject.
					retObj = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
					if (retObj != null)
						return retObj;
				}

				// ReserveLocations is searched by the same rules as Fiducials, only after
				// Fiducials found nothing.
				if (_fieldReserveLocations != null)
				{
					if (_fieldReserveLocations.OID_Long == nOid)
					{
						return _fieldReserveLocations;
					}
					retObj = ((InternalIObject)_fieldReserveLocations).InternalFindObjectDeep(nOid);
					if (retObj != null)
						return retObj;
				}

				// TapeFixedReserves is searched last of the three collections.
				if (_fieldTapeFixedReserves != null)
				{
					if (_fieldTapeFixedReserves.OID_Long == nOid)
					{
						return _fieldTapeFixedReserves;
					}
					retObj = ((InternalIObject)_fieldTapeFixedReserves).InternalFindObjectDeep(nOid);
					if (retObj != null)
						return retObj;
				}
				// The hook gives the last chance to match and can return null, which then becomes
				// the method's result.
				retObj = OnInternalFindObjectDeep(nOid);
            return retObj;
			}
			catch (System.Exception exc)
			{
				Logger.DoLog("TapeFeederType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// This method is called when a server-object should be found.
		/// </summary>
		/// <param name="nServerObjectId">serverObjectId</param>
		/// <returns>serverObject</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

      /// <summary>
      /// This method is called when a server-object should be found.
      /// </summary>
      /// <param name="nServerObjectId">serverObjectId</param>
      /// <returns>serverObject</returns>
      public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject retObj = null;
				// Unlike the deep search, the collections' own OIDs are not compared here; only
				// their contents are searched for server objects.
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
				// Each collection is searched in the same order as the deep search, skipping any
				// that is still null.
				if (_fieldFiducials != null)
				{
					retObj = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
					if (retObj != null)
						return retObj;
				}

				if (_fieldReserveLocations != null)
				{
					retObj = ((InternalIObject)_fieldReserveLocations).InternalFindServerObject(nServerObjectId);
					if (retObj != null)
						return retObj;
				}

				if (_fieldTapeFixedReserves != null)
				{
					retObj = ((InternalIObject)_fieldTapeFixedReserves).InternalFindServerObject(nServerObjectId);
					if (retObj != null)
						return retObj;
				}
				// Returns the hook's answer, null when nothing matched.
				retObj = OnInternalFindServerObject(nServerObjectId);
            return retObj;
			}
			catch (System.Exception exc)
			{
				Logger.DoLog("TapeFeederType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

      /// <summary>
      /// This method is called when to retrieve all child Server-Objects.
      /// </summary>
      /// <param name="bOnlyIncludeLoaded">Should only include loaded sub objects.</param>
      /// <param name="nHierarchyLevel">Hierarchy level.</param>
      /// <param name="dictServerObjects">The dictonary holding the retrieved objects.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
		}
		#region InternalGetChildSubObjects
      /// <summary>
      /// This method is called when to retrieve all child subobjects.
      /// </summary>
      /// <param name="childObjects">List of child objects.</param>
      public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
      {
      }
		#endregion InternalGetChildSubObjects

		#region InternalIsReferencedInHierarchy
      /// <summary>
      /// This method is called, to check if it is referenced in hierarchy.
      /// </summary>
      /// <param name="nOid">Oid</param>
      /// <returns>Flag</returns>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Widens the int OID and forwards to the long overload.
			return InternalIsReferencedInHierarchy((long)nOid);
		}

      /// <summary>
      /// This method is called, to check if it is referenced in hierarchy.
      /// </summary>
      /// <param name="nOid">Oid</param>
      /// <returns>Flag</returns>
      public override bool InternalIsReferencedInHierarchy(long nOid)
      {
         try
         {
            // Returns true as soon as any level matches: this object, a collection's own OID, a
            // collection's contents, or finally the hook.
            if (OID_Long == nOid)
            {
               return true;
            }
            if (_fieldFiducials != null)
            {
               // Matching the collection object itself counts as a reference even if the
               // collection is empty.
               if (_fieldFiducials.OID_Long == nOid)
               {
                  return true;
               }
               // Delegates into the collection's own hierarchy check for its items.
               if (((InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }

            if (_fieldReserveLocations != null)
            {
               if (_fieldReserveLocations.OID_Long == nOid)
               {
                  return true;
               }
               if (((InternalIObject)_fieldReserveLocations).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }

            if (_fieldTapeFixedReserves != null)
            {
               if (_fieldTapeFixedReserves.OID_Long == nOid)
               {
                  return true;
               }
               if (((InternalIObject)_fieldTapeFixedReserves).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }
            // When no direct match is found, the hook alone decides the answer.
            return OnInternalIsReferencedInHierarchy(nOid);
         }
         catch (System.Exception exc)
         {
            Logger.DoLog("TapeFeederType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
      }
		#endregion InternalIsReferencedInHierarchy

		#endregion Internal implementation of object searching
		#endregion Internal methods

		#region private attributes
      /// <summary>
      /// The private fields below hold the values copied by LoadData and swapped by Undo; fields
      /// without an initializer start at the C# default for their type until the first load.
      /// </summary>
      private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies _fieldSpecies;
      /// <summary>
      /// The three collection fields stay null until LoadData assigns them, which is why every
      /// search method checks them for null.
      /// </summary>
      private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> _fieldFiducials;
      private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Point3d> _fieldReserveLocations;
      private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass _fieldSubclass;
      private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<TapeFixedReserve> _fieldTapeFixedReserves;
      private int _fieldCode;
      /// <summary>
      /// The initializer matches the property's DefaultValue(272); it is visible only on objects
      /// that LoadData has not yet filled.
      /// </summary>
      private double _fieldOffsetTrayTeachingToolY = 272;
      private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _fieldBaseTypeID;
      /// <summary>
      /// Both track fields start at 6, matching their DefaultValue attributes, until LoadData
      /// overwrites them.
      /// </summary>
      private int _fieldTrackStep = 6;
      private int _fieldTrackCount = 6;
      private double _fieldOffsetHole1Hole2X;
      private double _fieldOffsetHole1Hole2Y;
      private double _fieldSizeY;
      private double _fieldSizeZ;
      private double _fieldSizeX;
      private double _fieldOffsetZeroPointX;
      private double _fieldOffsetZeroPointY;
      private double _fieldOffsetZeroPointZ;
      private bool _fieldHasTrackStep;
      private System.Drawing.Color _fieldColor;
      private bool _fieldSupports0201;
      private int _fieldFeederGroup;
      /// <summary>
      /// Starts as Feeder to match DefaultValue on DeviceSpecies; LoadData replaces it with the
      /// cast server value.
      /// </summary>
      private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies _fieldDeviceSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies.Feeder;
      private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration _fieldFeederGeneration;
      private double _fieldStaticCollisionBorderZ;
      /// <summary>
      /// Starts true, matching DefaultValue(true); it differs from the other bool fields, which
      /// start false.
      /// </summary>
      private bool _fieldAllowSetupByOptimizer = true;
      private bool _fieldSupports01005;
      private int _fieldBlockedTracksRight;
      private bool _fieldSupports03015;
      /// <summary>
      /// Starts as FixByOptimizer, matching the property's DefaultValue attribute, until the first
      /// load.
      /// </summary>
      private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling _fieldPickupSequenceHandling = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling.FixByOptimizer;

		#endregion private attributes
   }
}
