#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System.Collections.Generic;
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using DataContracts = Contracts.Data;
    using ServiceContracts = Contracts.Service;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;


    /// <summary>
    /// Defines a table location for subtables.  Multiple table locations allow machine builders to customize the number of feeders that can be mounted on a subtable (up to machine limit) for speciality changeovers (e.g., option for waffle pack changer)
    /// </summary>
    [Serializable]
    public sealed class TableLocation : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // After binary deserialization there is no live session yet, so the instance is
            // attached to the session set aside for deserialization before the cache and parent
            // links are rebuilt.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);

            // The object is re-registered in the static non-server cache only when a session is
            // present and the object was a resource object, which mirrors the registration done at
            // the end of LoadData.
            if (this._session != null && this.IsResourceObject == true)
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // Parent links are restored last, after the session is set.
            this.SetParentsAfterDeserialization();
        }

        #region Properties


        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableLocationNumber _fieldNumber;

        /// <summary>
        /// Read-only.  A table can have more than one table location when different types of feeders are mounted upon it (e.g., Waffle Pack Changer/ tape feeders).
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableLocationNumber.Undefined)]
        [Documentation("Read-only.  A table can have more than one table location when different types of feeders are mounted upon it (e.g., Waffle Pack Changer/ tape feeders).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableLocationNumber Number
        {
            get
            {
                return this._fieldNumber;
            }
        }

        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MCTableType _fieldMCTableType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MCTableType.Undefined;

        /// <summary>
        /// Read-only.  Required for backward-compatibility with the Line Computer.
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MCTableType.Undefined)]
        [Documentation("Read-only.  Required for backward-compatibility with the Line Computer.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MCTableType MCTableType
        {
            get
            {
                return this._fieldMCTableType;
            }
        }

        private int _fieldStartTrack;

        /// <summary>
        /// Returns where first track feeder will begin (0 for empty).
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Returns where first track feeder will begin (0 for empty).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int StartTrack
        {
            get
            {
                return this._fieldStartTrack;
            }
        }

        private int _fieldEndTrack;

        /// <summary>
        /// Last track feeder will occupy (Returns &apos;0&apos; if empty).
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Last track feeder will occupy (Returns '0' if empty).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int EndTrack
        {
            get
            {
                return this._fieldEndTrack;
            }
        }

        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableLocationSubType _fieldSubType;

        /// <summary>
        /// Defines the sub type of a table location.
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableLocationSubType.Undefined)]
        [Documentation("Defines the sub type of a table location.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableLocationSubType SubType
        {
            get
            {
                return this._fieldSubType;
            }
        }

        private bool _fieldFixedAssembled;

        /// <summary>
        /// Determines if the sub table is a fixed assembled one or a removable one like a change over table.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("Determines if the sub table is a fixed assembled one or a removable one like a change over table.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool FixedAssembled
        {
            get
            {
                return this._fieldFixedAssembled;
            }
        }

        private int _fieldStationDeviceId;

        /// <summary>
        /// Id which is used by station software to identify this table location.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Id which is used by station software to identify this table location.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int StationDeviceId
        {
            get
            {
                return this._fieldStationDeviceId;
            }
        }

        #endregion

        #region Methods


        /// <summary>
        /// Returns the object in service model responsible for handling service calls.
        /// </summary>
        /// <returns>Object in service model responsible for handling service calls.</returns>
        private ServiceContracts.Business.Objects.ITableLocation GetChannel()
        {
            return SessionManager.GetChannel<ServiceContracts.Business.Objects.ITableLocation>("ITableLocation", this.SessionInstance);
        }

        /// <summary>
        /// Returns this object in service model.
        /// </summary>
        /// <returns>Object in service model which handles requests against this proxy</returns>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }



        internal TableLocation()
        {
        }

        /// <summary>
        /// The parent is set before LoadData because a non-server object is reached only through
        /// its parent and not through a lookup of its own; the object is added to the parent's
        /// sub-object cache only after the data, and with it the OID, has been loaded.
        /// </summary>
        internal TableLocation(DataContracts.Business.Objects.TableLocation data, IObject parent, Session session)
            : base(session)
        {
            // nonserver objects need to have their parent set in the constructor
            // this is because a nonserver object will never be retrieved via findobject etc
            this.SetParent(parent, false, true);
            // now load the actual data
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor loads no data, so the object is marked loaded by hand and keeps the
        /// default field values, including an undefined Number and MCTableType and zero tracks.
        /// </summary>
        internal TableLocation(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// The association id is assigned after LoadData, so it is already in place when the object
        /// is added to the parent's sub-object cache.
        /// </summary>
        internal TableLocation(DataContracts.Business.Objects.TableLocation data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            // nonserver objects need to have their parent set in the constructor
            // this is because a nonserver object will never be retrieved via findobject etc
            this.SetParent(parent, false, true);
            // now load the actual data
            this.LoadData(data);

            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        internal override void LoadDataFromBase(DataContracts.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored silently, and so is null.
            DataContracts.Business.Objects.TableLocation casteddata = data as DataContracts.Business.Objects.TableLocation;
            if (casteddata != null)
            {
                LoadData(casteddata);
            }
        }



        internal void LoadData(Contracts.Data.Business.Objects.TableLocation data)
        {
            lock (this.LockObject)
            {
                Logger.DoLog("Loading TableLocation with OID: {0}", new object[] { data.OID_Long });

                // A resource object that has already loaded ignores later loads, so its field
                // values stay as first loaded; IsLoaded is cleared only after this check so the
                // early return leaves the object marked loaded.
                if (this.IsLoaded == true && this.IsResourceObject == true)
                {
                    return;
                }

                // IsLoaded stays false while the fields are being overwritten and becomes true
                // only at the end of the lock, so an exception part way through leaves the object
                // marked not loaded.
                this.IsLoaded = false;

                // A negative OID is treated as one that may have been remapped in this session;
                // when MapOids has an entry for it, the mapped value replaces it before SetOid, so
                // the cache key and OID_Long use the mapped id. A negative OID with no entry is
                // kept unchanged.
                if (data.OID_Long < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        // This writes the mapped OID back into the incoming data object as well,
                        // so base.LoadData below sees the same OID as SetOid.
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }

                this.SetOid(data.OID_Long);

                // The integer values from the data contract are cast directly to the enum types;
                // an integer with no matching enum member is kept as that raw value rather than
                // rejected.
                this._fieldNumber = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableLocationNumber)data.Number_Int;
                this._fieldMCTableType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MCTableType)data.MCTableType_Int;
                this._fieldStartTrack = data.StartTrack;
                this._fieldEndTrack = data.EndTrack;
                this._fieldSubType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableLocationSubType)data.SubType_Int;
                this._fieldFixedAssembled = data.FixedAssembled;
                this._fieldStationDeviceId = data.StationDeviceId;

                // NonServerObjectBase
                base.LoadData(data);
                // The object is marked as a resource object before it is cached, which means any
                // later call to LoadData returns early at the guard above.
                this.SetAsResourceObject();
                // The cache key is OID_Long after any remapping done above.
                this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Not supported for this object type as it is not a server object.
        /// </summary>
        public override void Reload()
        {
        }



        /// <overloads>
        /// This method has two overloads.
        /// </overloads>
        /// <summary>
        /// Finds the OID in the hierarchy
        /// </summary>
        /// <returns>IObject or null if not found</returns>
        /// <param name="nOid">Oid to search for</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads only widen the id to long and forward to the long overload, so
            // results and logging are the same for both.
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Finds the OID in the hierarchy
        /// </summary>
        /// <returns>IObject or null if not found</returns>
        /// <param name="nOid">Oid to search for</param>
        public override IObject FindObject(long nOid)
        {
            // Result starts as null so that the finally block logs "did not find" both when
            // nothing matches and when the search throws.
            IObject result = null;
            // The start message is guarded by the debug check, but the result message in finally
            // is always written.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TableLocation[{1}]:FindObject({0})", new object[] { nOid, this.OID_Long });
            }
            
            try
            {
                result = this.InternalFindObject(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TableLocation.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("TableLocation[{2}].FindObject({0}) found object type: {1}", new object[] { nOid, result.GetType().Name, this.OID_Long });
                }
                else
                {
                    Logger.DoLog("TableLocation[{1}].FindObject({0}) did not find Object", new object[] { nOid, this.OID_Long });
                }
            }
        }

        /// <overloads>
        /// This method has two overloads.
        /// </overloads>
        /// <summary>
        /// Finds the IObject with the given OID. Searches deep.
        /// </summary>
        /// <returns>IObject or null if not found.</returns>
        /// <param name="nOid">OID to search for.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds the IObject with the given OID. Searches deep.
        /// </summary>
        /// <returns>IObject or null if not found.</returns>
        /// <param name="nOid">OID to search for.</param>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TableLocation[{1}]:FindObjectDeep({0})", new object[] { nOid, this.OID_Long });
            }

            try
            {
                result = this.InternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TableLocation.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("TableLocation[{2}].FindObjectDeep({0}) found object type: {1}", new object[] { nOid, result.GetType().Name, this.OID_Long });
                }
                else
                {
                    Logger.DoLog("TableLocation[{1}].FindObjectDeep({0}) did not find Object", new object[] { nOid, this.OID_Long });
                }
            }
        }

        /// <summary>
        /// Gets a dictionary of all child <see cref="ServerObjectBase"/> of this object.
        /// </summary>
        /// <returns>Dictionary of <see cref="ServerObjectBase"/> and their hierarchy level.</returns>
        /// <param name="bOnlyIncludeLoaded">If set to <c>true</c> then <see cref="ServerObjectBase.IsLoaded"/> has to be <c>true</c> to be included.</param>
        /// <param name="nHierarchyLevel">Limits the number of hierarchylevels that get searched.</param>
        /// <param name="dictServerObjects">Dictionary which should be updated by calling this method.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // This check comes before the try block because the finally block reads
            // dictServerObjects.Count and would otherwise fail on null.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TableLocation[{2}]:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long });
            }
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TableLocation.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count covers every entry in the dictionary, including entries the caller
                // passed in; it is not only the number of objects added by this call.
                Logger.DoLog("TableLocation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count });
            }
        }

        /// <summary>
        /// Used to cache sub objects in a server object.
        /// </summary>
        /// <param name="childObjects">The objects to add to the cache.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TableLocation.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <overloads>
        /// This method has two overloads.
        /// </overloads>
        /// <summary>
        /// Tries to find the server object in the hierarchy. 
        /// </summary>
        /// <returns>Server object if found or <c>null</c>.</returns>
        /// <param name="nServerObjectId">Object identifier to search for.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Tries to find the server object in the hierarchy. 
        /// </summary>
        /// <returns>Server object if found or <c>null</c>.</returns>
        /// <param name="nServerObjectId">Object identifier to search for.</param>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TableLocation[{1}]:FindServerObject({0})", new object[] { nServerObjectId, this.OID_Long });
            }

            try
            {
                result = this.InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TableLocation.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("TableLocation[{2}].FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, result.GetType().Name, this.OID_Long });
                }
                else
                {
                    Logger.DoLog("TableLocation[{1}].FindServerObject({0}) did not find Object", new object[] { nServerObjectId, this.OID_Long });
                }
            }
        }

        /// <summary>
        /// Used to determine if this IObject or any children IObject OID is equal to a given OID value.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>True if this IObject or any children have a match to OID value.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Used to determine if this IObject or any children IObject OID is equal to a given OID value.
        /// </summary>
        /// <param name="nOid">OID to find.</param>
        /// <returns>True if this IObject or any children have a match to OID value.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Because result starts as false, the finally block logs false when the search throws,
            // even though the exception still reaches the caller.
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TableLocation[{1}]:IsReferencedInHierarchy({0})", new object[] { nOid, this.OID_Long });
            }

            try
            {
                result = this.InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TableLocation.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("TableLocation[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, result, this.OID_Long });
            }
        }

        /// <summary>
        /// Undo swaps values rather than only restoring them: the stored value is written into the
        /// field and the current field value is written back into the operation, so applying the
        /// same operation again redoes the change.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is read; the operation is expected to carry
            // a single property change.
            var property = operation[0];
            PropertyId id = property.Id;
            object obj = property.Value;

            switch (id)
            {
                case PropertyId.TableLocation_Number:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldNumber + "] Orig Value = [" + obj + "].", "Undo");

                    object obj1 = this._fieldNumber;
                    // The cast throws InvalidCastException if the stored value is not of the
                    // field's exact type, and the field is then left unchanged; the casts in the
                    // cases below behave the same way.
                    this._fieldNumber = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableLocationNumber)obj;
                    obj = obj1;
                        break;
                case PropertyId.TableLocation_MCTableType:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldMCTableType + "] Orig Value = [" + obj + "].", "Undo");

                    object obj2 = this._fieldMCTableType;
                    this._fieldMCTableType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MCTableType)obj;
                    obj = obj2;
                        break;
                case PropertyId.TableLocation_StartTrack:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldStartTrack + "] Orig Value = [" + obj + "].", "Undo");

                    object obj3 = this._fieldStartTrack;
                    this._fieldStartTrack = (int)obj;
                    obj = obj3;
                        break;
                case PropertyId.TableLocation_EndTrack:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldEndTrack + "] Orig Value = [" + obj + "].", "Undo");

                    object obj4 = this._fieldEndTrack;
                    this._fieldEndTrack = (int)obj;
                    obj = obj4;
                        break;
                case PropertyId.TableLocation_SubType:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldSubType + "] Orig Value = [" + obj + "].", "Undo");

                    object obj5 = this._fieldSubType;
                    this._fieldSubType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableLocationSubType)obj;
                    obj = obj5;
                        break;
                case PropertyId.TableLocation_FixedAssembled:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldFixedAssembled + "] Orig Value = [" + obj + "].", "Undo");

                    object obj6 = this._fieldFixedAssembled;
                    this._fieldFixedAssembled = (bool)obj;
                    obj = obj6;
                        break;
                case PropertyId.TableLocation_StationDeviceId:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldStationDeviceId + "] Orig Value = [" + obj + "].", "Undo");

                    object obj7 = this._fieldStationDeviceId;
                    this._fieldStationDeviceId = (int)obj;
                    obj = obj7;
                        break;
                default:
                    // Property ids that this class does not handle go to OnCustomUndo, whose
                    // return value is stored back in the same way as the built-in cases.
                    obj = this.OnCustomUndo(id, obj);
                    break;
            }

            // Writing the value back completes the swap, so the operation then holds the value
            // that was replaced.
            property.Value = obj;
        }


        /// <overloads>
        /// This method has two overloads.
        /// </overloads>
        /// <summary>
        /// Finds the IObject with the specified OID.
        /// </summary>
        /// <returns>IObject or <c>null</c> for not found.</returns>
        /// <param name="nOid">Object identifier to search for.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Finds the IObject with the specified OID.
        /// </summary>
        /// <returns>IObject or <c>null</c> for not found.</returns>
        /// <param name="nOid">Object identifier to search for.</param>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // The object's own OID is checked first, and the hook is called only when it does
                // not match.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                return this.OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TableLocation.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <overloads>
        /// This method has two overloads.
        /// </overloads>
        /// <summary>
        /// This method searches for an <see cref="IObject"/> with the given OID but does not search server objects. Searches deep.
        /// </summary>
        /// <returns>IObject or null if not found</returns>
        /// <param name="nOid">OID to search for</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method searches for an <see cref="IObject"/> with the given OID but does not search server objects. Searches deep.
        /// </summary>
        /// <returns>IObject or null if not found.</returns>
        /// <param name="nOid">OID to search for</param>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                return this.OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TableLocation.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <overloads>
        /// This method has two overloads.
        /// </overloads>
        /// <summary>
        /// This method seaches for IObject with the given OID but searches only server objects.
        /// </summary>
        /// <returns>IObject if found and <c>null</c> otherwise.</returns>
        /// <param name="nServerObjectId">OID to search for.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method seaches for IObject with the given OID but searches only server objects.
        /// </summary>
        /// <returns>IObject if found and <c>null</c> otherwise.</returns>
        /// <param name="nServerObjectId">OID to search for.</param>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // This object's own OID is never compared here; the search for a server object is
                // left entirely to the hook.
                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TableLocation.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Helper method for <see cref="GetChildServerObjects"/>. Searches child <see cref="ServerObjectBase"/> of this instance.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only add objects that are loaded.</param>
        /// <param name="nHierarchyLevel">Remaining number of levels to search in the hierarchy.</param>
        /// <param name="dictServerObjects">Dictionary of instances sorted by their distance to the object on which <see cref="GetChildServerObjects"/> was called.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// NOP - There are no subobjects to cache.
        /// </summary>
        /// <param name="childObjects"></param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
        }

        /// <overloads>
        /// This method has two overloads.
        /// </overloads>
        /// <summary>
        ///  Returns if an OID is used in the hierarchy.
        /// </summary>
        /// <returns>Returns <c>true</c> or <c>false</c>.</returns>
        /// <param name="nOid">Object identifier to search for.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        ///  Returns if an OID is used in the hierarchy.
        /// </summary>
        /// <returns>Returns <c>true</c> or <c>false</c>.</returns>
        /// <param name="nOid">Object identifier to search for.</param>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A match on this object's own OID returns true without calling the hook.
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TableLocation.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
    }
}
#pragma warning restore 1591
