/*
 * Client-side proxy for a pickup offset: it holds the rotation angle, X/Y/Z component location and
 * the X, Y and angle pack tolerances of a component in a reserve, copied from a PickupOffsetData
 * contract object. The public properties are read-only, so the fields change only through
 * LoadData, which copies server data under the base lock, or through IUndo.Undo, which swaps a
 * field with the value held in an undo record. The public lookup methods wrap Internal* versions
 * that match this object's own OID and otherwise defer to the base class On* hooks. The public
 * wrappers also log start, result and errors, and rethrow. After deserialization the object
 * reattaches to the initializing session, re-registers in its object cache and restores parent
 * links.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using PickupOffsetData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupOffset;

    /// <summary>
    /// A sealed, serializable non-server object with no child objects of its own: both
    /// child-collection methods below are empty, and Reload does nothing.
    /// </summary>
    [Serializable]
    public sealed class PickupOffset : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Holds the angle in radians; AngleDegrees derives its value from this field and has no
        /// storage of its own.
        /// </summary>
        private double _fieldAngle;
        private double _fieldComponentLocationX;
        private double _fieldComponentLocationY;
        private double _fieldComponentLocationZ;
        /// <summary>
        /// The three tolerances start at 0.001, the DefaultValue and the lower RangeValue bound of
        /// each property, so an object built without data already lies inside the declared range.
        /// </summary>
        private double _fieldPackAngleTolerance = 0.001;
        private double _fieldPackXTolerance = 0.001;
        private double _fieldPackYTolerance = 0.001;

        /// <summary>
        /// Leaves session, parent and OID unset and keeps every field at its initial value: 0 for
        /// angle and location, 0.001 for the tolerances.
        /// </summary>
        internal PickupOffset()
        {
        }

        /// <summary>
        /// The parent is set before LoadData, and the sub-object cache registration runs only after
        /// LoadData has assigned the OID from the data.
        /// </summary>
        internal PickupOffset(PickupOffsetData data, IObject parent, Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an object without data: it sets IsLoaded directly, so the fields keep their
        /// initial values. LoadData is not called, so the object is not added to the session's
        /// static non-server cache here.
        /// </summary>
        internal PickupOffset(IObject parent, AssociationId aid, Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            this._aid = aid;
            base.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same order as the data-only constructor, but the association id is stored after
        /// LoadData, once the OID and fields are in place.
        /// </summary>
        internal PickupOffset(PickupOffsetData data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        [Model(true), Documentation("Angle of rotated component in the feeder (rad), as expressed in radians for offset purposes."), DefaultValue(0), PropertyStereoType(PropertyType.Primitive)]
        public double Angle
        {
            get
            {
                return this._fieldAngle;
            }
        }

        /// <summary>
        /// Multiplies Angle by Globals.RADTODEG on every read; with no setter it only reports the
        /// stored radian value in another unit.
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)"), DefaultValue(0.0)]
        public double AngleDegrees
        {
            get
            {
                return (Globals.RADTODEG * this.Angle);
            }
        }

        /// <summary>
        /// Like every value property here, this has only a getter. The RangeValue attribute
        /// describes the allowed range but is not checked by this class's LoadData or Undo.
        /// </summary>
        [RangeValue(-999.999, 999.999), Documentation("X position of component in a reserve.  By setting this property to 1.0, for example, ensures a component will be picked up 1 mm to the right of its nominal position."), Model(true), DefaultValue(0), PropertyStereoType(PropertyType.Primitive)]
        public double ComponentLocationX
        {
            get
            {
                return this._fieldComponentLocationX;
            }
        }

        [RangeValue(-999.999, 999.999), Model(true), DefaultValue(0), Documentation("Y position of component in a reserve.  By setting this property to 1.0, for example, ensures a component will be picked up 1 mm in front of its nominal position."), PropertyStereoType(PropertyType.Primitive)]
        public double ComponentLocationY
        {
            get
            {
                return this._fieldComponentLocationY;
            }
        }

        [RangeValue(-999.999, 999.999), Documentation("Z position of component in a reserve.  By setting this property to 1.0, for example, ensures a component will be picked up 1 mm in front of its nominal position."), Model(true), DefaultValue(0), PropertyStereoType(PropertyType.Primitive)]
        public double ComponentLocationZ
        {
            get
            {
                return this._fieldComponentLocationZ;
            }
        }

        [RangeValue(0.001, 350.0), Model(true), DefaultValue(0.001), Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the x axis."), PropertyStereoType(PropertyType.Primitive)]
        public double PackXTolerance
        {
            get
            {
                return this._fieldPackXTolerance;
            }
        }

        [Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision system along the Y axis."), Model(true), RangeValue(0.001, 350.0), DefaultValue(0.001), PropertyStereoType(PropertyType.Primitive)]
        public double PackYTolerance
        {
            get
            {
                return this._fieldPackYTolerance;
            }
        }

        /// <summary>
        /// Unlike Angle, this value is stored and returned in degrees, with no conversion in either
        /// direction.
        /// </summary>
        [Documentation("Acceptable angle deviation (in degrees) a component in a reserve is permitted by the vision system. Note: This is the only angle property that works with degrees rather than radians."), RangeValue(0.001, 35.0), Model(true), DefaultValue(0.001), PropertyStereoType(PropertyType.Primitive)]
        public double PackAngleTolerance
        {
            get
            {
                return this._fieldPackAngleTolerance;
            }
        }

        /// <summary>
        /// Asks SessionManager for a new IPickupOffset channel, looked up by its interface name for
        /// this object's session, on every call.
        /// </summary>
        private IPickupOffset GetChannel()
        {
            return SessionManager.GetChannel<IPickupOffset>("IPickupOffset", this.SessionInstance);
        }

        /// <summary>
        /// Exposes the service channel to callers that only know the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        /// <summary>
        /// Each obsolete int overload widens the id to long and forwards, so the int and long
        /// versions always give the same result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return this.FindObject((long) nOid);
        }

        /// <summary>
        /// The start message is logged only when debug logging is on, but the result message in the
        /// finally block is logged every time. Exceptions are logged at Error level and rethrown
        /// with "throw;", which keeps the original stack trace.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PickupOffset[{1}]:FindObject({0})", new object[] { nOid, base.OID_Long });
            }
            try
            {
                foundObject = this.InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PickupOffset.FindObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                // foundObject is still null if InternalFindObject threw, so a failed call also logs "did
                // not find".
                if (foundObject != null)
                {
                    Logger.DoLog("PickupOffset[{2}].FindObject({0}) found object type: {1}", new object[] { nOid, foundObject.GetType().Name, base.OID_Long });
                }
                else
                {
                    Logger.DoLog("PickupOffset[{1}].FindObject({0}) did not find Object", new object[] { nOid, base.OID_Long });
                }
            }
            return foundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Follows the same log-and-rethrow pattern as FindObject, including the "did not find"
        /// message after a failed call, but delegates to the deep search.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PickupOffset[{1}]:FindObjectDeep({0})", new object[] { nOid, base.OID_Long });
            }
            try
            {
                foundObject = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PickupOffset.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("PickupOffset[{2}].FindObjectDeep({0}) found object type: {1}", new object[] { nOid, foundObject.GetType().Name, base.OID_Long });
                }
                else
                {
                    Logger.DoLog("PickupOffset[{1}].FindObjectDeep({0}) did not find Object", new object[] { nOid, base.OID_Long });
                }
            }
            return foundObject;
        }

        /// <summary>
        /// The null check runs before any logging, so a null dictionary raises
        /// ArgumentNullException without reaching the log. InternalGetChildServerObjects adds
        /// nothing in this class, so the count logged at the end is the number of entries the
        /// caller passed in.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PickupOffset[{2}]:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, base.OID_Long });
            }
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PickupOffset.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                Logger.DoLog("PickupOffset[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, base.OID_Long, dictServerObjects.Count });
            }
        }

        /// <summary>
        /// Unlike the other wrappers, this one writes no debug start or result message. The list
        /// comes back unchanged because the internal version is empty.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PickupOffset.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// This wrapper never matches the object's own OID. InternalFindServerObject passes every
        /// id straight to the base hook, since this is not a server object.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PickupOffset[{1}]:FindServerObject({0})", new object[] { nServerObjectId, base.OID_Long });
            }
            try
            {
                foundObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PickupOffset.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("PickupOffset[{2}].FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, foundObject.GetType().Name, base.OID_Long });
                }
                else
                {
                    Logger.DoLog("PickupOffset[{1}].FindServerObject({0}) did not find Object", new object[] { nServerObjectId, base.OID_Long });
                }
            }
            return foundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// If the internal call throws, the finally block still logs, and it reports false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool isReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PickupOffset[{1}]:IsReferencedInHierarchy({0})", new object[] { nOid, base.OID_Long });
            }
            try
            {
                isReferenced = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PickupOffset.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
            finally
            {
                Logger.DoLog("PickupOffset[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, isReferenced, base.OID_Long });
            }
            return isReferenced;
        }

        /// <summary>
        /// Only the first entry of the operation is read. Each known case swaps values: it keeps
        /// the current field value, stores the recorded value, and writes the old one back into the
        /// record, so applying the same record again reverses the step. Example: PackXTolerance is
        /// 0.5 and the record holds 0.2; after Undo the field is 0.2 and the record holds 0.5.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object value = property.Value;
            switch (id)
            {
                case PropertyId.PickupOffset_PackXTolerance:
                    {
                        // The log message shows the current field value and the incoming recorded
                        // value before the swap takes place.
                        Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldPackXTolerance.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", new object[] { "Undo" });
                        double fieldPackXTolerance = this._fieldPackXTolerance;
                        // Unboxing needs a boxed double. A null or any other boxed type throws
                        // before the field is assigned, so the field keeps its old value.
                        this._fieldPackXTolerance = (double) value;
                        value = fieldPackXTolerance;
                        break;
                    }
                case PropertyId.PickupOffset_PackYTolerance:
                    {
                        Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldPackYTolerance.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", new object[] { "Undo" });
                        double fieldPackYTolerance = this._fieldPackYTolerance;
                        this._fieldPackYTolerance = (double) value;
                        value = fieldPackYTolerance;
                        break;
                    }
                case PropertyId.PickupOffset_PackAngleTolerance:
                    {
                        Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldPackAngleTolerance.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", new object[] { "Undo" });
                        double fieldPackAngleTolerance = this._fieldPackAngleTolerance;
                        this._fieldPackAngleTolerance = (double) value;
                        value = fieldPackAngleTolerance;
                        break;
                    }
                case PropertyId.PickupOffset_ComponentLocationX:
                    {
                        Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldComponentLocationX.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", new object[] { "Undo" });
                        double fieldComponentLocationX = this._fieldComponentLocationX;
                        this._fieldComponentLocationX = (double) value;
                        value = fieldComponentLocationX;
                        break;
                    }
                case PropertyId.PickupOffset_ComponentLocationY:
                    {
                        Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldComponentLocationY.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", new object[] { "Undo" });
                        double fieldComponentLocationY = this._fieldComponentLocationY;
                        this._fieldComponentLocationY = (double) value;
                        value = fieldComponentLocationY;
                        break;
                    }
                case PropertyId.PickupOffset_ComponentLocationZ:
                    {
                        Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldComponentLocationZ.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", new object[] { "Undo" });
                        double fieldComponentLocationZ = this._fieldComponentLocationZ;
                        this._fieldComponentLocationZ = (double) value;
                        value = fieldComponentLocationZ;
                        break;
                    }
                case PropertyId.PickupOffset_Angle:
                    {
                        Logger.DoLog("Object [" + base.ObjectTypeName + "] OID [" + base.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldAngle.ToString() + "] Orig Value = [" + ((value != null) ? value.ToString() : null) + "].", new object[] { "Undo" });
                        double fieldAngle = this._fieldAngle;
                        this._fieldAngle = (double) value;
                        value = fieldAngle;
                        break;
                    }
                default:
                    // Property ids not handled by a case go to the base hook, and whatever it
                    // returns becomes the value written back into the record.
                    value = this.OnCustomUndo(id, value);
                    break;
            }
            // Writing the previous value into the shared UndoProperty is what makes the operation
            // reversible. It runs after every branch, the custom one included.
            property.Value = value;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Returns this object when the id is its own OID. Any other id goes to the base hook, so
        /// an id that nothing matches yields whatever that hook returns.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                return ((base.OID_Long == nOid) ? this : this.OnInternalFindObject(nOid));
            }
            catch (Exception exception)
            {
                Logger.DoLog("PickupOffset.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Matches its own OID the same way as InternalFindObject, but falls back to the
        /// deep-search hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                return ((base.OID_Long == nOid) ? this : this.OnInternalFindObjectDeep(nOid));
            }
            catch (Exception exception)
            {
                Logger.DoLog("PickupOffset.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long) nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("PickupOffset.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Empty: a pickup offset contributes no server objects to the dictionary, whatever the
        /// level or loaded-only flag.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Empty: a pickup offset has no sub-objects to add to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// The || short-circuits, so the hook is called only when the id is not this object's own
        /// OID.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                return ((base.OID_Long == nOid) || this.OnInternalIsReferencedInHierarchy(nOid));
            }
            catch (Exception exception)
            {
                Logger.DoLog("PickupOffset.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// The session is set first because the cache registration that follows reads
        /// base._session. Registration is skipped when no session is initializing or when the
        /// object is not a resource object; parent links are restored in either case.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            base.SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((base._session != null) && base.IsResourceObject)
            {
                base._session.ObjectCache.AddStaticNonServer(base.OID_Long, this);
            }
            base.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Uses an "as" cast, so data of any other contract type, or null, is silently ignored and
        /// leaves the object unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            PickupOffsetData data2 = data as PickupOffsetData;
            if (data2 != null)
            {
                this.LoadData(data2);
            }
        }

        /// <summary>
        /// All work runs under the base lock. The log line reads data.OID_Long before any check, so
        /// null data throws there. A loaded resource object returns early, so once
        /// SetAsResourceObject has run, later loads leave the fields unchanged.
        /// </summary>
        internal void LoadData(PickupOffsetData data)
        {
            lock (base.LockObject)
            {
                Logger.DoLog("Loading PickupOffset with OID: {0}", new object[] { data.OID_Long });
                if (base.IsLoaded && base.IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false while the fields are copied. If any later step throws, the
                // object is left marked as not loaded.
                base.IsLoaded = false;
                // A negative OID found in the session's MapOids is replaced, and the caller's data
                // object is changed as well. Example: data OID -5 with MapOids[-5] = 1200 gives
                // both the data and this object OID 1200; a negative OID not in the map is kept as
                // it is.
                if ((data.OID_Long < 0L) && base.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = base.SessionInstance.MapOids[data.OID_Long];
                }
                base.SetOid(data.OID_Long);
                this._fieldPackXTolerance = data.PackXTolerance;
                this._fieldPackYTolerance = data.PackYTolerance;
                this._fieldPackAngleTolerance = data.PackAngleTolerance;
                this._fieldComponentLocationX = data.ComponentLocationX;
                this._fieldComponentLocationY = data.ComponentLocationY;
                this._fieldComponentLocationZ = data.ComponentLocationZ;
                this._fieldAngle = data.Angle;
                // The base class loads its own part only after this class's fields are set. The
                // object is then marked as a resource object and cached under the final, possibly
                // remapped, OID.
                base.LoadData(data);
                base.SetAsResourceObject();
                base.SessionInstance.ObjectCache.AddStaticNonServer(base.OID_Long, this);
                // Setting this last means that, together with the resource flag, any later
                // LoadData call on this object returns at the early check.
                base.IsLoaded = true;
            }
        }

        /// <summary>
        /// Does nothing here: the values are refreshed only through LoadData, which skips objects
        /// already loaded as resource objects.
        /// </summary>
        public override void Reload()
        {
        }
    }
}
