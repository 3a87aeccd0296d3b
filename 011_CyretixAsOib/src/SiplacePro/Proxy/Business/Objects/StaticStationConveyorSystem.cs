/*
 * Mirrors one conveyor system of a station on the client as a read-only proxy object. LoadData
 * copies a data contract into scalar fields, child proxies and two collections, and registers the
 * instance in the session's object cache. The ConveyorSystemType reference is stored as a coupler
 * id and resolved into a server object only when first needed. The Find and
 * IsReferencedInHierarchy methods walk the same set of child fields in a fixed order. The two
 * RetrieveFixedRailSetting overloads are the only calls that go to the remote service, through a
 * channel and a retry loop.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    /// <summary>
    /// This is the documentation that gets displayed in the Help
    /// </summary>
    [System.Serializable()]
    public sealed class StaticStationConveyorSystem : NonServerObjectBase , IDeserializationCallback , IProxy, IUndo
 {
        #region Fields
        /// <summary>
        /// Holds only the id of the referenced ConveyorSystemType. It is readonly and created with
        /// the instance, so it exists on every constructor path, including the parameterless one.
        /// LoadData re-points it with SetOID instead of replacing it.
        /// </summary>
        private readonly Coupler _fieldConveyorSystemTypeId = new Coupler();
        /// <summary>
        /// Cache for the ConveyorSystemType resolved from the coupler above. Null means it is not
        /// resolved yet. LoadData resets it so that the next access resolves the new id.
        /// </summary>
        private ConveyorSystemType _fieldConveyorSystemType;
        private Point3d _fieldOffset;
        /// <summary>
        /// Maps a two-part key, an int paired with a StationConveyorOperationSetting proxy, to a
        /// double. It is rebuilt from scratch on every LoadData call that gets past the
        /// resource-object guard.
        /// </summary>
        private DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Int32, StationConveyorOperationSetting>,System.Double> _fieldDefaultFixedRailPositions;
        private ListProxy<StationConveyorClearanceSetting> _fieldAllowedConveyorClearanceSettings;
        /// <summary>
        /// These scalar fields keep their zero defaults on the AssociationId-only constructor path,
        /// because that path never calls LoadData.
        /// </summary>
        private int _fieldSubId = 0;
        private double _fieldMaxBoardLengthStandardTransport = 0;
        private ConveyorExtension _fieldOptionalInputConveyorExtension;
        private ConveyorExtension _fieldOptionalOutputConveyorExtension;
        private double _fieldDefaultConveyorSpeed = 0;
        private double _fieldMinimumConveyorSpeed = 0;
        private double _fieldMaximumConveyorSpeed = 0;
        private int _fieldStationDeviceId = 0;
        #endregion
        #region Constructors
        /// <summary>
        /// Internal Constructor
        /// </summary>
        internal StaticStationConveyorSystem() {
      }
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="data"></param>
      /// <param name="session"></param>
        internal StaticStationConveyorSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem data, IObject parent, Session session)
           : base(session) {
          // Sets the parent before LoadData runs, so child proxies created during the load are
          // attached to an object that already has its parent.
          SetParent(parent, false, true);
            LoadData(data);
            // Runs last, after LoadData has set the OID and built the child proxies.
            AddToServerObjectSubObjectCache(parent);
        }
      
        /// <summary>
        /// Builds an object that counts as loaded without any data contract. Scalars stay 0, Offset
        /// and both extensions stay null, and both collection properties return null rather than
        /// empty proxies.
        /// </summary>
        internal StaticStationConveyorSystem(IObject parent, AssociationId aid, Session session)
          : base(session) {
          SetParent(parent, false, true);
            // Unlike the data-only constructor, this one stores the association id that is passed
            // in.
            _aid = aid;
            // Marks the object as loaded, so callers treat it as complete even though LoadData
            // never ran.
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data-only constructor, except that the association id is stored after the
        /// load.
        /// </summary>
        internal StaticStationConveyorSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem data, IObject parent, AssociationId aid, Session session)
           : base(session) {
          SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
      
        /// <summary>
        /// Entry point used from the base-class side. The data is cast to this class's contract
        /// type, and any other type, including null, is ignored without an exception or a log line.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem d = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem;
            if (d != null ) {
              LoadData(d);
            }
        }
        
        /// <summary>
        /// Copies a data contract into this proxy. The whole load runs under LockObject, so two
        /// loads of the same instance run one after the other. The order is: OID mapping, scalars,
        /// base data, resource flag and cache registration, coupler, then child objects and
        /// collections.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem data) {
            lock (this.LockObject) {
                // data.OID is read before the lock-protected checks and before the OID mapping, so
                // null data throws here, and the logged id may still be the negative reference id.
                Logger.DoLog("Loading StaticStationConveyorSystem with OID: {0}", data.OID);

                // When the object is already loaded and flagged as a resource object, the new
                // contract is ignored entirely: no field changes and IsLoaded stays true.
                if (this.IsLoaded && IsResourceObject) {
                    return;
                }
                
                // IsLoaded stays false for the whole load. If any step throws, the method exits
                // before the final assignment, and the object is left marked as not loaded.
                this.IsLoaded = false;

                //  map refrence id to resource id
                //  if reference Id is not loaded
                if (data.OID < 0) {
                    // Only negative OIDs are looked up in MapOids. For example, with data.OID = -5
                    // and MapOids[-5] = 1200, the contract's OID is overwritten with 1200 and this
                    // object takes 1200. Without an entry, -5 is kept unchanged.
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // Uses the possibly remapped id, and writes it back into the incoming contract
                // object too, because data.OID itself was changed above.
                SetOid(data.OID);
                _fieldSubId = data.SubId;
                _fieldMaxBoardLengthStandardTransport = data.MaxBoardLengthStandardTransport;
                _fieldDefaultConveyorSpeed = data.DefaultConveyorSpeed;
                _fieldMinimumConveyorSpeed = data.MinimumConveyorSpeed;
                _fieldMaximumConveyorSpeed = data.MaximumConveyorSpeed;
                _fieldStationDeviceId = data.StationDeviceId;
                // The base class loads its own part after this class's scalar fields and before
                // the resource flag and the cache registration.
                base.LoadData(data);

                SetAsResourceObject();
                // Registers this instance in the session cache under the OID set above, so the
                // mapping step must come first; a mapped reference is cached under its resource
                // id. This happens before the child proxies are built.
                SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                
                // The coupler only records the referenced id here. The ConveyorSystemType object
                // itself is resolved on demand in the getter and in the search methods.
                _fieldConveyorSystemTypeId.SetOID(data.ConveyorSystemType, this.SessionInstance);
                // Drops any object resolved from earlier data, so a changed coupler id cannot keep
                // returning the old ConveyorSystemType.
                _fieldConveyorSystemType = null;
            if( data.Offset != null) {
                // The existing Offset instance is reused only if both its OID and its object type
                // (compared as int, since the contract carries ObjectType_Int) match the incoming
                // data. For example, 42 against 42 of the same type reloads in place, so
                // references callers already hold see the new values. Any mismatch replaces the
                // instance.
                if( _fieldOffset != null 
                  && _fieldOffset.OID == data.Offset.OID 
                  && ((int) _fieldOffset.ObjectType)  == data.Offset.ObjectType_Int) {
              _fieldOffset.LoadData(data.Offset);
            } else {
              // A different or missing Offset is fetched or created through ObjectInstanceHelper,
              // with this object passed as the parent.
              _fieldOffset = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(this.SessionInstance, data.Offset, this, false);
            }
          } else {
            // A null Offset in the contract clears the field, so Offset returns null after this
            // load.
            _fieldOffset = null;
          }
            // The flag list passed to the dictionary holds two false entries. The key has two
            // parts, as the CollectionType attributes on DefaultFixedRailPositions declare.
            System.Collections.Generic.List<bool> OidMapCollFieldDefaultFixedRailPositions = new System.Collections.Generic.List<bool>();
            OidMapCollFieldDefaultFixedRailPositions.Add(false);
            OidMapCollFieldDefaultFixedRailPositions.Add(false);
            // A new dictionary proxy is created even when the contract has no entries, so after a
            // full load this property is an empty proxy rather than null. Callers holding the
            // previous dictionary keep the old instance.
            _fieldDefaultFixedRailPositions = new DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Int32, StationConveyorOperationSetting>,System.Double>(this.SessionInstance, this, false, OidMapCollFieldDefaultFixedRailPositions);
            // A null collection in the contract leaves the fresh dictionary empty rather than
            // throwing.
            if( data.DefaultFixedRailPositions != null) {
               foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<System.Int32, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorOperationSetting>, System.Double> kvp4 in data.DefaultFixedRailPositions) {
                     System.Int32 _Key5Value = kvp4.Key.Key;
                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorOperationSetting _Key5DataValue = kvp4.Key.Value;
                     // Only the setting part of each key is turned into a proxy object; the int
                     // part is copied as is. The new dictionary, not this object, is passed as the
                     // third argument.
                     StationConveyorOperationSetting _Key5 = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorOperationSetting, StationConveyorOperationSetting>(this.SessionInstance, _Key5DataValue, this._fieldDefaultFixedRailPositions);
                     System.Double _Value = kvp4.Value;
                   // Rebuilds the pair key from the int and the proxy setting, so the dictionary
                   // holds proxy types and not contract types. The value is copied unchanged.
                   _fieldDefaultFixedRailPositions.AddInternal(new System.Collections.Generic.KeyValuePair<System.Int32, StationConveyorOperationSetting>(_Key5Value, _Key5), (System.Double) _Value, -1);
               }
            }
            // The allowed clearance settings list is also replaced by a new, empty proxy before it
            // is filled.
            _fieldAllowedConveyorClearanceSettings = new ListProxy<StationConveyorClearanceSetting>(this.SessionInstance, this, false, false);
            if( data.AllowedConveyorClearanceSettings != null) {
               foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorClearanceSetting ai in data.AllowedConveyorClearanceSettings) {
                     // Each contract element becomes a static proxy, with the list passed as the
                     // third argument, and is appended in the contract's order.
                     StationConveyorClearanceSetting _i6 = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorClearanceSetting, StationConveyorClearanceSetting>(this.SessionInstance, ai, this._fieldAllowedConveyorClearanceSettings);
                   _fieldAllowedConveyorClearanceSettings.AddInternal(_i6, -1);
               }
            }
          // The input extension follows the same reuse rule as Offset: an instance with a matching
          // OID and object type is reloaded in place, a different one is replaced, and null clears
          // the field. Its data comes from the contract member named
          // OptionalInputConveyorExtension2.
          if( data.OptionalInputConveyorExtension2 != null) {
                if( _fieldOptionalInputConveyorExtension != null 
                  && _fieldOptionalInputConveyorExtension.OID == data.OptionalInputConveyorExtension2.OID 
                  && ((int) _fieldOptionalInputConveyorExtension.ObjectType)  == data.OptionalInputConveyorExtension2.ObjectType_Int) {
              _fieldOptionalInputConveyorExtension.LoadData(data.OptionalInputConveyorExtension2);
            } else {
              // A new or different extension is fetched or created with this object as its parent.
              _fieldOptionalInputConveyorExtension = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension, ConveyorExtension>(this.SessionInstance, data.OptionalInputConveyorExtension2, this, false);
            }
          } else {
            _fieldOptionalInputConveyorExtension = null;
          }
          // The output extension is handled exactly like the input extension, using
          // OptionalOutputConveyorExtension2 as its source.
          if( data.OptionalOutputConveyorExtension2 != null) {
                if( _fieldOptionalOutputConveyorExtension != null 
                  && _fieldOptionalOutputConveyorExtension.OID == data.OptionalOutputConveyorExtension2.OID 
                  && ((int) _fieldOptionalOutputConveyorExtension.ObjectType)  == data.OptionalOutputConveyorExtension2.ObjectType_Int) {
              _fieldOptionalOutputConveyorExtension.LoadData(data.OptionalOutputConveyorExtension2);
            } else {
              _fieldOptionalOutputConveyorExtension = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorExtension, ConveyorExtension>(this.SessionInstance, data.OptionalOutputConveyorExtension2, this, false);
            }
          } else {
            _fieldOptionalOutputConveyorExtension = null;
          }
                // finally set it done
                this.IsLoaded = true;
            } // end lock
        }

        /// <summary>
        /// Has an empty body, so calling Reload changes nothing. Fresh data reaches this object
        /// only through LoadData or LoadDataFromBase.
        /// </summary>
        public override void Reload() {
        } // End Reload
    #endregion
        #region Methods

        /// <summary>
        /// RetrieveFixedRailSetting method
        /// </summary>
        /// <param name="lLaneId">lLaneId member of type int</param>
        /// <param name="nFixedRailOrientation">nFixedRailOrientation member of type  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FixedConveyorRailOrientation</param>
        /// <param name="nConveyorWideness">nConveyorWideness member of type  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness</param>
        /// <param name="nConveyorMode">nConveyorMode member of type  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorMode</param>
        /// <param name="nPlacmentMode">nPlacmentMode member of type  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPlacementMode</param>
        /// <param name="pdFixedRailPosition">pdFixedRailPosition member of type double</param>
        /// <return>
        /// Return Value is a Boolean
        /// </return>
        public
      
        Boolean 
        RetrieveFixedRailSetting(System.Int32 lLaneId,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FixedConveyorRailOrientation nFixedRailOrientation,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness nConveyorWideness,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorMode nConveyorMode,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPlacementMode nPlacmentMode,out System.Double pdFixedRailPosition) {
          Boolean _retVal = false;
            try {
                // The out parameter is set before the loop. If MaxNumberOfRetryAttempts is 0 or
                // less, or every attempt fails without throwing, the method returns false with a
                // position of 0.
                pdFixedRailPosition = 0;
                int numRetries = 0;
                // Each pass makes one remote call. Only CommunicationException and SocketException
                // are caught here, and HandleCommunicationError receives numRetries by reference,
                // so how far the counter moves decides whether another attempt follows. Any other
                // exception leaves the loop at once.
                while (numRetries < SessionInstance.MaxNumberOfRetryAttempts) {
                  try {
                       System.Double fixedRailPosition;
                       // This overload sends the placement mode and calls
                       // RetrieveFixedRailSetting_Int. The object is identified by its OID,
                       // ParentId and ServerObjectId, and each enum argument is cast to Int32 for
                       // the call.
                       _retVal = GetChannel().RetrieveFixedRailSetting_Int( this.OID,this.ParentId,base.ServerObjectId,  lLaneId,  (Int32) nFixedRailOrientation,  (Int32) nConveyorWideness,  (Int32) nConveyorMode,  (Int32) nPlacmentMode,
                        out fixedRailPosition);
                      // The result is copied only after a call returns, so a failed attempt leaves
                      // the earlier value (0) in place. For example, with MaxNumberOfRetryAttempts
                      // = 3, one CommunicationException and then a success, the caller gets the
                      // second call's bool and position.
                      pdFixedRailPosition = fixedRailPosition;
                          // Exits the loop on the first call that returns normally. The service's
                          // bool is returned as is, even when it is false.
                          break;
                  } catch (CommunicationException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, e ,SessionInstance);
                  } catch (System.Net.Sockets.SocketException socketException) {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                  }
                } // End while
              // _retVal stays false unless a call succeeded.
              return _retVal;
            } catch (Exception exception) {
               Logger.DoLog("StaticStationConveyorSystem:RetrieveFixedRailSetting2(): Got exception!",Logger.LogLevel.Error, exception);
                // Logs anything that escapes the retry loop, including anything
                // HandleCommunicationError lets through, and rethrows it with the original stack.
                throw;
            } finally {
            }
        } // End RetrieveFixedRailSetting

        /// <summary>
        /// RetrieveFixedRailSetting method
        /// </summary>
        /// <param name="lLaneId">lLaneId member of type int</param>
        /// <param name="nFixedRailOrientation">nFixedRailOrientation member of type  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FixedConveyorRailOrientation</param>
        /// <param name="nConveyorWideness">nConveyorWideness member of type  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness</param>
        /// <param name="nConveyorMode">nConveyorMode member of type  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorMode</param>
        /// <param name="pdFixedRailPosition">pdFixedRailPosition member of type double</param>
        /// <return>
        /// Return Value is a Boolean
        /// </return>
        public
      
        Boolean 
        RetrieveFixedRailSetting(System.Int32 lLaneId,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FixedConveyorRailOrientation nFixedRailOrientation,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness nConveyorWideness,Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorMode nConveyorMode,out System.Double pdFixedRailPosition) {
          // This overload has no placement-mode parameter and calls RetrieveFixedRailSetting2_Int.
          // Otherwise it follows the same retry and out-value rules as the other overload.
          Boolean _retVal = false;
            try {
                pdFixedRailPosition = 0;
                int numRetries = 0;
                while (numRetries < SessionInstance.MaxNumberOfRetryAttempts) {
                  try {
                       System.Double fixedRailPosition;
                       // Sends the same identification and the same Int32-cast enums, minus the
                       // placement mode.
                       _retVal = GetChannel().RetrieveFixedRailSetting2_Int( this.OID,this.ParentId,base.ServerObjectId,  lLaneId,  (Int32) nFixedRailOrientation,  (Int32) nConveyorWideness,  (Int32) nConveyorMode,
                        out fixedRailPosition);
                      pdFixedRailPosition = fixedRailPosition;
                          break;
                  } catch (CommunicationException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, e ,SessionInstance);
                  } catch (System.Net.Sockets.SocketException socketException) {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, socketException, SessionInstance);
                  }
                } // End while
              return _retVal;
            } catch (Exception exception) {
               Logger.DoLog("StaticStationConveyorSystem:RetrieveFixedRailSetting(): Got exception!",Logger.LogLevel.Error, exception);
                throw;
            } finally {
            }
        } // End RetrieveFixedRailSetting

    /// <summary>
    /// Runs after the object graph has been deserialized. The session must be reattached before the
    /// cache registration, because that step reads _session.
    /// </summary>
    void IDeserializationCallback.OnDeserialization( Object sender ) {
            this.SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Without an initializing session, or when this is not a resource object, the instance
            // is not put back into the cache, but its parents are still restored below.
            if (_session != null && this.IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(this.OID, this);
            }

            // Runs whether or not the instance was cached, so parent links are restored in both
            // cases.
            SetParentsAfterDeserialization();
        } // End OnDeserialization

        #endregion // End Methods

        #region Properties

        /// <summary>
        /// Description of the property
        /// This Property is exposed in the Studio
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Documentation("Reference to the ConveyorSystemType")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public ConveyorSystemType ConveyorSystemType {
            // Lazy getter. It returns the cached object if there is one. Otherwise it resolves
            // from the coupler only when the coupler is loaded, and caches the result, so a later
            // LoadData is the only thing that clears it.
            get {
                if (this._fieldConveyorSystemType != null) { 
                    return this._fieldConveyorSystemType;
                } else {
                    if (this._fieldConveyorSystemTypeId.IsLoaded) {
                        this._fieldConveyorSystemType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSystemType>(this.SessionInstance, this._fieldConveyorSystemTypeId);
                    }

                    // Returns null when the coupler holds no loaded id, for example on the
                    // AssociationId-only constructor path.
                    return this._fieldConveyorSystemType;
                }
            }
        }


        /// <summary>
        /// Description of the property
        /// This Property is exposed in the Studio
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Offset of the Conveyor System in the Station.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
    public Point3d Offset {
      // All the properties are read-only. Their values change only when LoadData runs, so callers
      // see the state of the last accepted load.
      get {
        return _fieldOffset;
      }
        }


        /// <summary>
        /// Description of the property
        /// This Property is exposed in the Studio
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Multimap, which stores the default settings for the positions of the fixed rail of a conveyor lane.")]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("StationConveyorOperationSetting", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.StaticObject)]
        [CollectionType("double", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Double)]
        [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<System.Collections.Generic.KeyValuePair<System.Int32, StationConveyorOperationSetting>, System.Double> DefaultFixedRailPositions {
      // Returns null for an object built without data, and an empty proxy after a full load whose
      // contract had no entries.
      get {
        return _fieldDefaultFixedRailPositions;
      }
        }


        /// <summary>
        /// Description of the property
        /// This Property is exposed in the Studio
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Collection of the allowed conveyor clearance settings of a station, each element restricted by the station software restriction.")]
        [Model(true)]
        [CollectionType("StationConveyorClearanceSetting", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
        [PropertyStereoType(PropertyType.Collection)]
    public ListProxy<StationConveyorClearanceSetting> AllowedConveyorClearanceSettings {
      get {
        return _fieldAllowedConveyorClearanceSettings;
      }
        }


        /// <summary>
        /// Description of the property
        /// This Property is exposed in the Studio
        /// </summary>
        [DefaultValue(typeof(System.Int32), "0")]
        [Documentation("Contains a restriction element, that is used within the restriction table  of the station type, in order to express the station software version dependent behavior.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
    public int SubId {
      get {
        return _fieldSubId;
      }
        }


        /// <summary>
        /// Description of the property
        /// This Property is exposed in the Studio
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Maximum length of a board, that can be produced without configuring long board transportation or a long board option stopper position.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
    public double MaxBoardLengthStandardTransport {
      get {
        return _fieldMaxBoardLengthStandardTransport;
      }
        }


        /// <summary>
        /// Description of the property
        /// This Property is exposed in the Studio
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("In case an optional input conveyor extension can be configured it is set here.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
    public ConveyorExtension OptionalInputConveyorExtension {
      get {
        return _fieldOptionalInputConveyorExtension;
      }
        }


        /// <summary>
        /// Description of the property
        /// This Property is exposed in the Studio
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("In case an optional output conveyor extension can be configured it has to be set here.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
    public ConveyorExtension OptionalOutputConveyorExtension {
      get {
        return _fieldOptionalOutputConveyorExtension;
      }
        }


        /// <summary>
        /// Description of the property
        /// This Property is exposed in the Studio
        /// </summary>
        [RangeValue(0, 9999)]
        [DefaultValue(0)]
        [Documentation("Default speed setting of an conveyor in [mm/s]")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
    public double DefaultConveyorSpeed {
      // The RangeValue attribute is metadata only. LoadData copies whatever speed the contract
      // carries, without any check against the range or against the other two speed values.
      get {
        return _fieldDefaultConveyorSpeed;
      }
        }


        /// <summary>
        /// Description of the property
        /// This Property is exposed in the Studio
        /// </summary>
        [RangeValue(0, 9999)]
        [DefaultValue(0)]
        [Documentation("Minimum speed of an conveyor in [mm/s]")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
    public double MinimumConveyorSpeed {
      get {
        return _fieldMinimumConveyorSpeed;
      }
        }


        /// <summary>
        /// Description of the property
        /// This Property is exposed in the Studio
        /// </summary>
        [RangeValue(0, 9999)]
        [DefaultValue(0)]
        [Documentation("Maximum speed of an conveyor in [mm/s]")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
    public double MaximumConveyorSpeed {
      get {
        return _fieldMaximumConveyorSpeed;
      }
        }


        /// <summary>
        /// Description of the property
        /// This Property is exposed in the Studio
        /// </summary>
        [DefaultValue(typeof(System.Int32), "0")]
        [Documentation("Id which is used on the station to identify the conveyor.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
    public int StationDeviceId {
      get {
        return _fieldStationDeviceId;
      }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <returns>Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticStationConveyorSystem</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticStationConveyorSystem GetChannel() {
            // A channel is requested from SessionManager on every call, with the service name and
            // this object's session. Nothing is cached in this class.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticStationConveyorSystem>("IStaticStationConveyorSystem",SessionInstance);
        }

        #endregion // End Properties

        #region IProxy
        /// <summary>
        /// Exposes the same service channel that the RetrieveFixedRailSetting overloads use.
        /// </summary>
        object IProxy.GetProxy() {
            return this.GetChannel();
        }
        #endregion

        #region IObject

        /// <summary>
        /// Finds a Sub-Object of this Object which has the specified ObjectId
        /// </summary>
        /// <param name="nOid">Object-Id of the Object which we are looking for</param>
        /// <returns>Returns an Object with the specified ObjectId from the local hierachy of the called Object or null when it is not found</returns>
        public override IObject FindObject(int nOid) { 
            // Wraps InternalFindObject with logging. The search itself is done there.
            IObject foundObj = null;

            // Only the start message depends on IsDebugEnabled. The result messages in the finally
            // block are written through DoLog without that check.
            if (Logger.IsDebugEnabled) {
              Logger.DoLog("Starting StaticStationConveyorSystem[{1}]:FindObject({0})", nOid, this.OID);
            }

            try { 
               foundObj = InternalFindObject(nOid);
            } catch (Exception exception) {
               Logger.DoLog("StaticStationConveyorSystem.FindObject(): Got exception!",Logger.LogLevel.Error, exception);
               throw;
            } finally {
                // The finally block also runs when the search throws. foundObj is still null then,
                // so a failed search logs "did not find" before the exception is rethrown.
                if (foundObj != null) {
                    Logger.DoLog("StaticStationConveyorSystem[{2}].FindObject({0}) found object type: {1}" , nOid, foundObj.GetType().Name, this.OID);
                } else {
                    Logger.DoLog("StaticStationConveyorSystem[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }
            return foundObj;
        } // End FindObject

        /// <summary>
        /// Finds a Sub-Object for which a type specified Id on the direct children is matching with
        /// the inData
        /// </summary>
        /// <param name="nOid">Object-Id of the Object which we are looking for</param>
        /// <returns>Returns an Object with the specified ObjectId from the local hierachy of the called Object or null when it is not found</returns>
        public override IObject FindObjectDeep(int nOid) { 
            // Same wrapping as FindObject, around the deep search that also descends into the
            // child fields.
            IObject foundObj = null;

            if (Logger.IsDebugEnabled) {
              Logger.DoLog("Starting StaticStationConveyorSystem[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }

            try { 
               foundObj = InternalFindObjectDeep(nOid);
            } catch (Exception exception) {
               Logger.DoLog("StaticStationConveyorSystem.FindObjectDeep(): Got exception!",Logger.LogLevel.Error, exception);
               throw;
            } finally {
                if (foundObj != null) {
                    Logger.DoLog("StaticStationConveyorSystem[{2}].FindObjectDeep({0}) found object type: {1}" , nOid, foundObj.GetType().Name, this.OID);
                } else {
                    Logger.DoLog("StaticStationConveyorSystem[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }
            return foundObj;
        } // End FindObjectDeep

        /// <summary>
        /// Gets all child ServerObjects from the local hierachy of the called SubObject
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only Objects which are loaded will be included in the result_list</param>
        /// <param name="nHierarchyLevel">Hierarchy level of the called Object</param>
        /// <param name="dictServerObjects">Result dictionary of the found ServerObjects with their hierarchy level.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {

            // Checked before any logging, so a null dictionary throws without writing a log line.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) {
              Logger.DoLog("Starting StaticStationConveyorSystem[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }

            try { 
              InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception exception) {
               Logger.DoLog("StaticStationConveyorSystem.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error, exception);
               throw;
            } finally {
               // Logs the dictionary size even after an exception. This class's
               // InternalGetChildServerObjects adds nothing, and the class is sealed, so the
               // logged count is the count the caller passed in.
               Logger.DoLog("StaticStationConveyorSystem[{2}]:GetChildServerObjects({0},{1}) returning {3} objects." , bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
           }
        } // End GetChildServerObjects

        /// <summary>
        /// Gets all child SubObjects from the local hierachy of the called SubObject
        /// </summary>
        /// <param name="childObjects">result list with all child Objects</param>
        public override void GetChildSubObjects(List<IObject> childObjects) {

            // Null is rejected up front. The internal method below adds nothing, so the list comes
            // back unchanged.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try { 
              InternalGetChildSubObjects(childObjects);
            } catch (Exception exception) {
               Logger.DoLog("StaticStationConveyorSystem.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error, exception);
               throw;
            } finally {
            }
        } // End GetChildSubObjects

        /// <summary>
        /// Finds a Server-Object for which a type specified Id on the direct children is matching with
        /// the inData
        /// </summary>
        /// <param name="nServerObjectId">Object-Id of the Object which we are looking for</param>
        /// <returns>Returns an Object with the specified ObjectId from the local hierachy of the called Object or null when it is not found</returns>
        public override IObject FindServerObject(int nServerObjectId) { 
            // Wraps InternalFindServerObject, which matches server-object ids rather than this
            // object's OID.
            IObject childObject = null;
            
       if (Logger.IsDebugEnabled) {
         Logger.DoLog("Starting StaticStationConveyorSystem[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
       }

            try { 
               childObject = InternalFindServerObject(nServerObjectId);
            } catch (Exception exception) {
               Logger.DoLog("StaticStationConveyorSystem.FindServerObject(): Got exception!",Logger.LogLevel.Error, exception);
               throw;
            } finally {
                if (childObject != null) {
                    Logger.DoLog("StaticStationConveyorSystem[{2}].FindServerObject({0}) found object type: {1}" , nServerObjectId, childObject.GetType().Name, this.OID);
                } else {
                    Logger.DoLog("StaticStationConveyorSystem[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }
            return childObject;
        } // End FindServerObject

        /// <summary>
        /// Determines wether a ClientObject is referenced in an arbitraty level
        /// within the hierachy of the called Object
        /// </summary>
        /// <param name="nOid">ObjectId of the Clientobject which we are looking for</param>
        /// <returns>boolean result of the search</returns>
        public override bool IsReferencedInHierarchy(int nOid) { 
            // Wraps the reference check. The result is logged in the finally block on every path,
            // and it shows false when the check threw.
            bool foundObj = false;

            if (Logger.IsDebugEnabled) {
              Logger.DoLog("Starting StaticStationConveyorSystem[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }

            try { 
               foundObj = InternalIsReferencedInHierarchy(nOid);
            } catch (Exception exception) {
               Logger.DoLog("StaticStationConveyorSystem.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, exception);
               throw;
            } finally {
               Logger.DoLog("StaticStationConveyorSystem[{2}].IsReferencedInHierarchy({0}) returning: {1}" , nOid, foundObj, this.OID);
            }
            return foundObj;
        } // End IsReferencedInHierarchy
        #endregion

        #region IUndo

        /// <summary>
        /// Reads only the first UndoProperty of the operation. No property id has a case of its
        /// own, so every id goes through OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) { 
    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty tempValue = operation[0];
      PropertyId pid = tempValue.Id;
      Object value = tempValue.Value;
      switch (pid) {
        default: {
          value = OnCustomUndo(pid, value);
          break;
        }
      }
      // The value returned by OnCustomUndo is written back into that same UndoProperty entry.
      tempValue.Value = value;
        } // End IUndo.Undo()

  #endregion // End IUndo

    #region InternalFindObject

    /// <summary>
    /// Matches this object's own OID and otherwise defers to the OnInternalFindObject hook. Unlike
    /// InternalFindObjectDeep, it does not search any child field.
    /// </summary>
    public override IObject InternalFindObject(int nOid) {
    try {
      if (this.OID == nOid) { 
          return this;
      }
          IObject rslt = null;
      rslt = OnInternalFindObject(nOid);
    return rslt;
    } catch (Exception exception) {
      Logger.DoLog("StaticStationConveyorSystem.InternalFindObject(): Got exception!",Logger.LogLevel.Error, exception);
      throw;
    } finally {
    } 
  } // End InternalFindObject
    #endregion // End InternalFindObject

    #region InternalFindObjectDeep
    /// <summary>
    /// Searches in a fixed order: this object, ConveyorSystemType, Offset, the rail-position
    /// dictionary, the clearance list, the input extension, the output extension, and finally the
    /// hook. The first hit wins. For each child, its own deep search runs before its OID is
    /// compared.
    /// </summary>
    public override IObject InternalFindObjectDeep(int nOid) {
    try {
      IObject rslt = null;
      if (this.OID == nOid) { 
          return this;
      }

            // A side effect of the search is that the coupler is resolved and cached here, just as
            // the property getter would, when it holds a loaded id.
            if (this._fieldConveyorSystemType == null && this._fieldConveyorSystemTypeId.IsLoaded){
                this._fieldConveyorSystemType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSystemType>(this.SessionInstance, this._fieldConveyorSystemTypeId);
            }
            if (this._fieldConveyorSystemType != null) {
                rslt = this._fieldConveyorSystemType.InternalFindObjectDeep(nOid);
                if (rslt != null) {
                    return rslt;
                }
                // Reached only when the child's own search returned null. Then the child itself is
                // returned if its OID is the one requested.
                if (this._fieldConveyorSystemType.OID == nOid) {
                  return this._fieldConveyorSystemType;
                }
            }
      if (this._fieldOffset != null) {
          rslt = this._fieldOffset.InternalFindObjectDeep(nOid);
          if (rslt != null) {
              return rslt;
          }
          // For example, if nOid equals the Offset's OID and Offset's deep search returned null,
          // the Offset is returned here, before the collections are searched.
          if (this._fieldOffset.OID == nOid) {
            return this._fieldOffset;
          }
      }
      if (this._fieldDefaultFixedRailPositions != null) {
          rslt = this._fieldDefaultFixedRailPositions.InternalFindObjectDeep(nOid);
          if (rslt != null) {
              return rslt;
          }
          if (this._fieldDefaultFixedRailPositions.OID == nOid) {
            return this._fieldDefaultFixedRailPositions;
          }
      }
      if (this._fieldAllowedConveyorClearanceSettings != null) {
          rslt = this._fieldAllowedConveyorClearanceSettings.InternalFindObjectDeep(nOid);
          if (rslt != null) {
              return rslt;
          }
          if (this._fieldAllowedConveyorClearanceSettings.OID == nOid) {
            return this._fieldAllowedConveyorClearanceSettings;
          }
      }
      if (this._fieldOptionalInputConveyorExtension != null) {
          rslt = this._fieldOptionalInputConveyorExtension.InternalFindObjectDeep(nOid);
          if (rslt != null) {
              return rslt;
          }
          if (this._fieldOptionalInputConveyorExtension.OID == nOid) {
            return this._fieldOptionalInputConveyorExtension;
          }
      }
      if (this._fieldOptionalOutputConveyorExtension != null) {
          rslt = this._fieldOptionalOutputConveyorExtension.InternalFindObjectDeep(nOid);
          if (rslt != null) {
              return rslt;
          }
          if (this._fieldOptionalOutputConveyorExtension.OID == nOid) {
            return this._fieldOptionalOutputConveyorExtension;
          }
      }
      // The hook is asked only after every child field has missed.
      rslt = OnInternalFindObjectDeep(nOid);
    return rslt;
    } catch (Exception exception) {
      Logger.DoLog("StaticStationConveyorSystem.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error, exception);
      throw;
    } finally {
    } 
  } // End InternalFindObjectDeep
    #endregion // End InternalFindObjectDeep

    #region InternalFindServerObject
    /// <summary>
    /// Looks for server objects by id. Unlike the other searches, this one never compares this
    /// object's own OID.
    /// </summary>
    public override IObject InternalFindServerObject(int nServerObjectId) {
    try {
      IObject rslt = null;
            // The coupler's id is compared without resolving anything. The ConveyorSystemType
            // object is created only when that id matches.
            if (this._fieldConveyorSystemTypeId.IsLoaded && this._fieldConveyorSystemTypeId.OID == nServerObjectId) {
                if (this._fieldConveyorSystemType == null){
                    this._fieldConveyorSystemType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ConveyorSystemType>(this.SessionInstance, this._fieldConveyorSystemTypeId);
                }
                // Logs the match together with the resolved object's type before returning it.
                Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldConveyorSystemType.ObjectType);
                return this._fieldConveyorSystemType;
            }
      // The remaining children are asked in the same order as in InternalFindObjectDeep, and the
      // first non-null result is returned.
      if (this._fieldOffset != null) {
                rslt = this._fieldOffset.InternalFindServerObject(nServerObjectId);
                if (rslt != null) {
                    return rslt;
                }
      }
      if (this._fieldDefaultFixedRailPositions != null) {
                rslt = this._fieldDefaultFixedRailPositions.InternalFindServerObject(nServerObjectId);
                if (rslt != null) {
                    return rslt;
                }
      }
      if (this._fieldAllowedConveyorClearanceSettings != null) {
                rslt = this._fieldAllowedConveyorClearanceSettings.InternalFindServerObject(nServerObjectId);
                if (rslt != null) {
                    return rslt;
                }
      }
      if (this._fieldOptionalInputConveyorExtension != null) {
                rslt = this._fieldOptionalInputConveyorExtension.InternalFindServerObject(nServerObjectId);
                if (rslt != null) {
                    return rslt;
                }
      }
      if (this._fieldOptionalOutputConveyorExtension != null) {
                rslt = this._fieldOptionalOutputConveyorExtension.InternalFindServerObject(nServerObjectId);
                if (rslt != null) {
                    return rslt;
                }
      }
      // Used only when neither the coupler nor any child field matched.
      rslt = OnInternalFindServerObject(nServerObjectId);
    return rslt;
    } catch (Exception exception) {
      Logger.DoLog("StaticStationConveyorSystem.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error, exception);
      throw;
    } finally {
    } 
  } // End InternalFindServerObject

        #endregion // End InternalFindServerObject

    #region InternalGetChildRSObjects
    /// <summary>
    /// Adds nothing. None of this object's fields is searched here, so the dictionary leaves as it
    /// came in.
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            }
    #endregion // End InternalGetChildRSObjects

  #region InternalGetChildSubObjects
    /// <summary>
    /// Adds nothing. No child object of this instance is appended to the list.
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            }
    #endregion // End InternalGetChildSubObjects

    #region InternalIsReferencedInHierarchy
    /// <summary>
    /// Returns true as soon as this object, a child's hierarchy or a child's own OID matches.
    /// Otherwise the hook decides, after the same field order as the deep search.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(int nOid) {
    try {
      if (this.OID == nOid) { 
          return true;
      }
        // Only an already-resolved ConveyorSystemType is searched. Unlike InternalFindObjectDeep,
        // this method does not resolve the coupler, so a reference that has never been resolved is
        // not seen here.
        if (this._fieldConveyorSystemType != null) {
            if (this._fieldConveyorSystemType.InternalIsReferencedInHierarchy(nOid)) {
                return true;
            }
            if (this._fieldConveyorSystemType.OID == nOid) {
          return true;
            }
        }
      if (this._fieldOffset != null) {
          if (this._fieldOffset.InternalIsReferencedInHierarchy(nOid)) {
              return true;
          }
          if (this._fieldOffset.OID == nOid) {
            return true;
          }
      }
      if (this._fieldDefaultFixedRailPositions != null) {
          if (this._fieldDefaultFixedRailPositions.InternalIsReferencedInHierarchy(nOid)) {
              return true;
          }
          if (this._fieldDefaultFixedRailPositions.OID == nOid) {
            return true;
          }
      }
      if (this._fieldAllowedConveyorClearanceSettings != null) {
          if (this._fieldAllowedConveyorClearanceSettings.InternalIsReferencedInHierarchy(nOid)) {
              return true;
          }
          if (this._fieldAllowedConveyorClearanceSettings.OID == nOid) {
            return true;
          }
      }
      if (this._fieldOptionalInputConveyorExtension != null) {
          if (this._fieldOptionalInputConveyorExtension.InternalIsReferencedInHierarchy(nOid)) {
              return true;
          }
          if (this._fieldOptionalInputConveyorExtension.OID == nOid) {
            return true;
          }
      }
      if (this._fieldOptionalOutputConveyorExtension != null) {
          if (this._fieldOptionalOutputConveyorExtension.InternalIsReferencedInHierarchy(nOid)) {
              return true;
          }
          if (this._fieldOptionalOutputConveyorExtension.OID == nOid) {
            return true;
          }
      }
      // Reached only when no field matched. The result then depends on
      // OnInternalIsReferencedInHierarchy alone.
      return OnInternalIsReferencedInHierarchy(nOid);
    } catch (Exception exception) {
      Logger.DoLog("StaticStationConveyorSystem.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, exception);
      throw;
    } finally {
    }
    } // End InternalIsReferencedInHierarchy
    #endregion // End InternalIsReferencedInHierarchy
    }
}
