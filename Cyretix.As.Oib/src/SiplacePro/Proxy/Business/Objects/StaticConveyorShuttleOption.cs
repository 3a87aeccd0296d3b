/*
 * Holds a read-only set of shuttle values (sub ID, X and Y size, maximum board length) that
 * LoadData copies from the data-contract object of the same name. LoadData also resolves the
 * object's OID and registers the object in the session's static non-server object cache. The
 * constructors set the parent first, then load data or store only an association ID, and finally
 * add the object to the parent's sub-object cache. Each public hierarchy search logs and delegates
 * to an Internal counterpart, which checks this object's own OID before falling back to the base
 * class's On hooks. The int overloads widen to long and forward.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   /// <summary>
   /// StaticConveyorShuttleOption
   /// </summary> 
   [System.Serializable]
   public sealed class StaticConveyorShuttleOption : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
   {
      /// <summary>
      /// Backing values for the read-only properties; in this class they are assigned only in
      /// LoadData, so they stay 0 on an object built without data.
      /// </summary>
      private int _fieldSubID;
      private double _fieldSizeX;
      private double _fieldSizeY;
      private double _fieldMaxBoardLength;


      /// <summary>
      /// Runs after the serialized graph is rebuilt: the session is attached first, because the
      /// cache registration that follows reads _session, and parent links are restored last.
      /// </summary>
      void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
      {
         SetSessionInstance(Session.InitializingSessionForDeserialization);
         if (_session != null && IsResourceObject)
         {
            _session.ObjectCache.AddStaticNonServer(OID_Long, this);
         }
         SetParentsAfterDeserialization();
      }
      internal StaticConveyorShuttleOption() { }

      /// <summary>
      /// The parent is set before the data is loaded, and the object joins the parent's sub-object
      /// cache only after LoadData has assigned its OID through SetOid.
      /// </summary>
      internal StaticConveyorShuttleOption(Contracts.Data.Business.Objects.StaticConveyorShuttleOption data, IObject parent, Session session)
         : base(session)
      {
         SetParent(parent, false, true);
         LoadData(data);
         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Marks the object loaded without any data: the four values stay 0, and because LoadData is
      /// skipped the object is neither marked as a resource object nor added to the static cache
      /// here.
      /// </summary>
      internal StaticConveyorShuttleOption(IObject parent, AssociationId aid, Session session)
         : base(session)
      {
         SetParent(parent, false, true);
         _aid = aid;
         IsLoaded = true;
         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Same order as the data-only constructor, with the association ID stored after LoadData has
      /// run.
      /// </summary>
      internal StaticConveyorShuttleOption(Contracts.Data.Business.Objects.StaticConveyorShuttleOption data, IObject parent, AssociationId aid, Session session)
         : base(session)
      {
         SetParent(parent, false, true);
         LoadData(data);

         _aid = aid;

         AddToServerObjectSubObjectCache(parent);
      }

      /// <summary>
      /// Data of any other contract type makes the cast yield null, so the call is ignored without
      /// an exception and the object keeps its current values.
      /// </summary>
      internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
      {
         var typedData = data as Contracts.Data.Business.Objects.StaticConveyorShuttleOption;
         if (typedData != null)
         {
            LoadData(typedData); 
         }
      }

      /// <summary>
      /// All work happens under LockObject, so concurrent loads of one instance run one after
      /// another.
      /// </summary>
      internal void LoadData(Contracts.Data.Business.Objects.StaticConveyorShuttleOption data)
      {
         lock (LockObject)
         {
            // Logged before the early-return check, so skipped reloads also show up in the log.
            Logger.DoLog("Loading StaticConveyorShuttleOption with OID: {0}", data.OID_Long);

            // no need to do anything if we are a resource object that's in the cache and is already loaded
            if (IsLoaded && IsResourceObject) return;

            // IsLoaded stays false until the fields and the base part are all copied; if any step
            // throws, the object is left marked not loaded.
            IsLoaded = false;

            // replace new-object OIDs with resolved OIDs in data objects [Notification message]
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
               // For example, a data OID of -5 that MapOids maps to 1234 becomes 1234; note that
               // the caller's data object is changed in place, while a negative OID missing from
               // the map is kept as it is.
               data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            SetOid(data.OID_Long);

            _fieldSubID = data.SubID;
            _fieldSizeX = data.SizeX;
            _fieldSizeY = data.SizeY;
            _fieldMaxBoardLength = data.MaxBoardLength;

            // load ObjectBase part
            base.LoadData(data);

            // Together with IsLoaded set below, this is what the early-return check tests, so a
            // later LoadData on the same cached instance can return without copying new values.
            SetAsResourceObject();
            SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

            IsLoaded = true;
         }
      }

      /// <summary>
      /// Does nothing; the values can change only through LoadData.
      /// </summary>
      public override void Reload()
      {
      }

      
      /// <summary>
      /// Returns the value copied in LoadData, or 0 when the object was created with only an
      /// association ID.
      /// </summary>
      [Documentation("StationRestrictionElement, used when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType).")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      [DefaultValue(0)]
      public int SubID
      {
         get { return _fieldSubID; }
      }
      /// <summary>
      /// SizeX, SizeY and MaxBoardLength are plain copies of the data values with no unit
      /// conversion or range check.
      /// </summary>
      [Documentation("Size in X (length) of the shuttle extension in [mm].")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      [DefaultValue(0)]
      public double SizeX
      {
         get { return _fieldSizeX; }
      }
      [Documentation("Size in Y (width) of the shuttle extension in [mm].")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      [DefaultValue(0)]
      public double SizeY
      {
         get { return _fieldSizeY; }
      }
      [Documentation("Maximum length of a board, which can be processed by the shuttle in [mm]. 0.0 means no resrtiction set.")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      [DefaultValue(0)]
      public double MaxBoardLength
      {
         get { return _fieldMaxBoardLength; }
      }
      /// <summary>
      /// Asks SessionManager for a service channel of the IStaticConveyorShuttleOption contract
      /// bound to this object's session; the string key is the contract name.
      /// </summary>
      private IStaticConveyorShuttleOption GetChannel()
      {
         return SessionManager.GetChannel<IStaticConveyorShuttleOption>("IStaticConveyorShuttleOption", SessionInstance);
      }

      #region IProxy members
      /// <summary>
      /// Returns the service channel, not this object, to callers that ask for the proxy.
      /// </summary>
      object IProxy.GetProxy()
      {
         return GetChannel();
      }
      #endregion // IProxy members

      #region // Hierarchy Methods

      /// <summary>
      /// Widening int to long is lossless, so these obsolete overloads return the same result as
      /// the long versions.
      /// </summary>
      [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObject(int nOid)
      {
         return FindObject((long)nOid);
      }
      /// <summary>
      /// The start message is written only at debug level, but the outcome in the finally block is
      /// always logged; exceptions are logged and rethrown with "throw", which keeps the stack
      /// trace.
      /// </summary>
      public override IObject FindObject(long nOid)
      {
         IObject oRet = null;

         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting StaticConveyorShuttleOption[{1}]:FindObject({0})", nOid, OID_Long);
         }

         try
         {
            oRet = InternalFindObject(nOid);
            return oRet;
         }
         catch (System.Exception Ex)
         {
            Logger.DoLog("StaticConveyorShuttleOption.FindObject(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
         finally
         {
            // The finally block also runs after an exception, when oRet is still null, so a failed
            // search is logged as "did not find Object" as well.
            if (oRet != null)
            {
               Logger.DoLog("StaticConveyorShuttleOption[{2}].FindObject({0}) found object type: {1}", nOid, oRet.GetType().Name, OID_Long);
            }
            else
            {
               Logger.DoLog("StaticConveyorShuttleOption[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
         }
      }


      [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObjectDeep(int nOid)
      {
         return FindObjectDeep((long)nOid);
      }
      /// <summary>
      /// Same logging and rethrow pattern as FindObject, delegating to the deep variant.
      /// </summary>
      public override IObject FindObjectDeep(long nOid)
      {
         IObject oRet = null;

         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting StaticConveyorShuttleOption[{1}]:FindObjectDeep({0})", nOid, OID_Long);
         }

         try
         {
            oRet = InternalFindObjectDeep(nOid);
            return oRet;
         }
         catch (System.Exception Ex)
         {
            Logger.DoLog("StaticConveyorShuttleOption.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
         finally
         {
            if (oRet != null)
            {
               Logger.DoLog("StaticConveyorShuttleOption[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oRet.GetType().Name, OID_Long);
            }
            else
            {
               Logger.DoLog("StaticConveyorShuttleOption[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
         }
      }


      /// <summary>
      /// The null check comes before the try block because the finally block reads
      /// dictServerObjects.Count.
      /// </summary>
      public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         if (dictServerObjects == null)
         {
            throw new System.ArgumentNullException("dictServerObjects");
         }
         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting StaticConveyorShuttleOption[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
         }

         try
         {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            return;
         }
         catch (System.Exception Ex)
         {
            Logger.DoLog("StaticConveyorShuttleOption.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
         finally
         {
            // The internal method adds nothing, so the count logged is the number of entries the
            // caller passed in.
            Logger.DoLog("StaticConveyorShuttleOption[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
         }
      }

      /// <summary>
      /// Unlike the other wrappers, this one logs nothing on success.
      /// </summary>
      public override void GetChildSubObjects(List<IObject> childObjects)
      {
         if (childObjects == null)
         {
            throw new System.ArgumentNullException("childObjects");
         }
         try
         {
            InternalGetChildSubObjects(childObjects);
            return;
         }
         catch (System.Exception Ex)
         {
            Logger.DoLog("StaticConveyorShuttleOption.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
      }

      [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindServerObject(int nServerObjectId)
      {
         return FindServerObject((long)nServerObjectId);
      }
      /// <summary>
      /// Unlike FindObject, the internal search does not compare this object's own OID, so a match
      /// can come only from the base hook.
      /// </summary>
      public override IObject FindServerObject(long nServerObjectId)
      {
         IObject oRet = null;

         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting StaticConveyorShuttleOption[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
         }

         try
         {
            oRet = InternalFindServerObject(nServerObjectId);
            return oRet;
         }
         catch (System.Exception Ex)
         {
            Logger.DoLog("StaticConveyorShuttleOption.FindServerObject(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
         finally
         {
            if (oRet != null)
            {
               Logger.DoLog("StaticConveyorShuttleOption[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oRet.GetType().Name, OID_Long);
            }
            else
            {
               Logger.DoLog("StaticConveyorShuttleOption[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
         }
      }

      [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool IsReferencedInHierarchy(int nOid)
      {
         return IsReferencedInHierarchy((long)nOid);
      }
      /// <summary>
      /// If the internal call throws, bRet is still false, and the finally block logs "returning:
      /// False" before the exception propagates.
      /// </summary>
      public override bool IsReferencedInHierarchy(long nOid)
      {
         bool bRet = false;
         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting StaticConveyorShuttleOption[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
         }

         try
         {
            bRet = InternalIsReferencedInHierarchy(nOid);
            return bRet;
         }
         catch (System.Exception Ex)
         {
            Logger.DoLog("StaticConveyorShuttleOption.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
         finally
         {
            Logger.DoLog("StaticConveyorShuttleOption[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID_Long);
         }
      }

      #endregion

      #region IUndo members
      /// <summary>
      /// Reads only the first entry of the operation, passes its value through OnCustomUndo and
      /// writes the result back into that UndoProperty; none of this object's fields are assigned
      /// here.
      /// </summary>
      void IUndo.Undo(UndoOperation operation)
      {
         UndoProperty undoProperty = operation[0];
         PropertyId propertyId = undoProperty.Id;
         object propValue = undoProperty.Value;
         propValue = OnCustomUndo(propertyId, propValue);
         undoProperty.Value = propValue;
      }
      #endregion

      #region ObjectBase Method Implementation
      [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObject(int nOid)
      {
         return InternalFindObject((long)nOid);
      }
      /// <summary>
      /// Example: with OID_Long 1234, a search for 1234 returns this object at once, while any
      /// other OID goes to OnInternalFindObject.
      /// </summary>
      public override IObject InternalFindObject(long nOid)
      {
         try
         {

            if (OID_Long == nOid)
               return this;

            return OnInternalFindObject(nOid);
         }
         catch (System.Exception Ex)
         {
            Logger.DoLog("StaticConveyorShuttleOption.InternalFindObject(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
      }

      [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObjectDeep(int nOid)
      {
         return InternalFindObjectDeep((long)nOid);
      }
      /// <summary>
      /// Same own-OID check as InternalFindObject before the deep hook is asked.
      /// </summary>
      public override IObject InternalFindObjectDeep(long nOid)
      {
         try
         {

            if (OID_Long == nOid)
               return this;

            return OnInternalFindObjectDeep(nOid);
         }
         catch (System.Exception Ex)
         {
            Logger.DoLog("StaticConveyorShuttleOption.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
      }


      /// <summary>
      /// The object has no child server objects, so the dictionary is left unchanged.
      /// </summary>
      public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) 
      {
      }

      /// <summary>
      /// Likewise, no sub-objects are added to the list.
      /// </summary>
      public override void InternalGetChildSubObjects(List<IObject> childObjects) 
      {
      }


      [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindServerObject(int nServerObjectId)
      {
         return InternalFindServerObject((long)nServerObjectId);
      }
      /// <summary>
      /// Goes straight to the base hook with no check against this object's own OID.
      /// </summary>
      public override IObject InternalFindServerObject(long nServerObjectId)
      {
         try
         {

            return OnInternalFindServerObject(nServerObjectId);
         }
         catch (System.Exception Ex)
         {
            Logger.DoLog("StaticConveyorShuttleOption.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
      }

      [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool InternalIsReferencedInHierarchy(int nOid)
      {
         return InternalIsReferencedInHierarchy((long)nOid);

      }
      /// <summary>
      /// Returns true as soon as the OID is this object's own; otherwise the base hook decides.
      /// </summary>
      public override bool InternalIsReferencedInHierarchy(long nOid)
      {
         try
         {
            if (OID_Long == nOid)
               return true;

            return OnInternalIsReferencedInHierarchy(nOid);
         }
         catch (System.Exception Ex)
         {
            Logger.DoLog("StaticConveyorShuttleOption.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, Ex);
            throw;
         }
      }
      #endregion // ObjectBase Methods
   }
}
