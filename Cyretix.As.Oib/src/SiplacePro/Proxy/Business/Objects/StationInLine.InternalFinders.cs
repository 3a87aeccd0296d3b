/*
 * Implements StationInLine's tree lookups over the objects it holds: the Hermes whispering
 * configuration, the input shuttle, the output shuttle, the station conveyor system and the
 * referenced Station. Each finder visits these in that fixed order, returns on the first hit and
 * otherwise ends by calling the matching On... hook, whose result becomes the method's result. The
 * Station may be held only as a loaded id in _fieldStationId; some finders then resolve it through
 * ObjectInstanceHelper and cache it in _fieldStation, so a lookup can change the object's state.
 * Each non-obsolete finder logs any exception at error level and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    public sealed partial class StationInLine : IDeserializationCallback {
        #region Changed
    
        /// <summary>
        /// Depth-first search by OID over this object and everything below it. For each non-null
        /// child, the child's own OID is compared before recursing into it, so a child wins over
        /// its descendants. Children are searched in declaration order, so the Hermes configuration
        /// subtree is searched completely before the input shuttle is looked at. Returns null when
        /// nothing matches and the hook also returns null.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid) {
            try {
                IObject obj = null;
    
                // Check if the current server object is the requested object
                if (OID_Long == nOid) {
                    // The object's own OID is checked first, so asking an object for itself never
                    // walks its children.
                    return this;
                }


                // A null child is skipped. Skipping it does not stop the search; the next child is
                // still tried.
                if (_fieldTheHermesStandardWhisperingConfiguration != null) {
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid) {
                        return _fieldTheHermesStandardWhisperingConfiguration;
                    }
                    obj = ((InternalIObject) _fieldTheHermesStandardWhisperingConfiguration).InternalFindObjectDeep(nOid);
                    if (obj != null) {
                        return obj;
                    }
                }

                if (_fieldInputShuttle != null) {
                    if (_fieldInputShuttle.OID_Long == nOid) {
                        return _fieldInputShuttle;
                    }
                    obj = ((InternalIObject) _fieldInputShuttle).InternalFindObjectDeep(nOid);
                    if (obj != null) {
                        return obj;
                    }
                }

                if (_fieldOutputShuttle != null) {
                    if (_fieldOutputShuttle.OID_Long == nOid) {
                        return _fieldOutputShuttle;
                    }
                    obj = ((InternalIObject) _fieldOutputShuttle).InternalFindObjectDeep(nOid);
                    if (obj != null) {
                        return obj;
                    }
                }

                if (_fieldStationConveyorSystem != null) {
                    if (_fieldStationConveyorSystem.OID_Long == nOid) {
                        return _fieldStationConveyorSystem;
                    }
                    obj = ((InternalIObject) _fieldStationConveyorSystem).InternalFindObjectDeep(nOid);
                    if (obj != null) {
                        return obj;
                    }
                }
                
                // Check if station already resolved because the reference is stored in the memory - if not
                // then resolve it 
                // The reference object can be stored in the memory (but not directly resolved), 
                // if that's the case then resolve it at this moment
                if(_fieldStation == null && _fieldStationId.IsLoaded) {
                    // Resolving here writes to _fieldStation, so later calls reuse the same
                    // instance instead of resolving the id again. InternalIsReferencedInHierarchy
                    // does not resolve, so it only sees the Station after a call like this one has
                    // cached it.
                    _fieldStation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Station>(SessionInstance, _fieldStationId);
                }
                if (_fieldStation != null) {
                    if(_fieldStation.OID_Long == nOid) {
                        return _fieldStation;
                    }
                    // The referenced Station's own subtree is searched as well, not just the
                    // Station itself.
                    obj = ((InternalIObject)_fieldStation).InternalFindObjectDeep(nOid);
                    if (obj != null) {
                        return obj;
                    }
                }
    
                // Members handled in the hook are searched only after all the fields above have
                // missed.
                obj = OnInternalFindObjectDeep(nOid);
                return obj;
            }
            catch(Exception ex) {
                // The bare throw keeps the original stack trace after logging.
                Logger.DoLog("StationInLine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Widens to long and forwards; every int converts exactly, so results match the long
        /// overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike InternalFindObjectDeep, no OID is compared here for this object or for the four
        /// child fields. Each child decides through its own InternalFindServerObject whether it or
        /// something below it matches.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId) {
            try {
                IObject obj = null;

                // Check if hermes configuration
                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    // A non-null result from a child ends the search. Later children are not
                    // asked, even if one of them would also match.
                    obj = ((InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                // Check if input shuttle
                if (_fieldInputShuttle != null) {
                    obj = ((InternalIObject) _fieldInputShuttle).InternalFindServerObject(nServerObjectId);
                    if (obj != null) {
                        return obj;
                    }
                }
                
                // Check if output shuttle
                if (_fieldOutputShuttle != null) {
                    obj = ((InternalIObject) _fieldOutputShuttle).InternalFindServerObject(nServerObjectId);
                    if (obj != null) {
                        return obj;
                    }
                }

                // Check if station conveyor system
                if (_fieldStationConveyorSystem != null) {
                    obj = ((InternalIObject) _fieldStationConveyorSystem).InternalFindServerObject(nServerObjectId);
                    if (obj != null) {
                        return obj;
                    }
                }

                // Check if requested object is Station
                if(_fieldStationId.IsLoaded && _fieldStationId.OID == nServerObjectId) {
                    // The Station is matched against the stored id rather than a resolved object,
                    // so it is resolved only on a hit. Nothing inside the Station is searched
                    // here.
                    if (_fieldStation == null) {
                        _fieldStation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Station>(SessionInstance, _fieldStationId);
                    }
                    // The log line records which server object id was asked for and the type of
                    // object returned.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldStation.ObjectType);
                    return _fieldStation;
                }

                // Reached when no child matched and the Station id differs or is not loaded.
                obj = OnInternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch(Exception ex) {
                Logger.DoLog("StationInLine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Fills dictServerObjects with server objects below this one, each mapped to its depth.
        /// Resource objects among the four children are skipped along with their whole subtree.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                // Children sit one level below the caller. Called with 0, the Station is recorded
                // at level 1, and that same value is passed into each child's recursion.
                nHierarchyLevel += 1;
                    
                if (_fieldTheHermesStandardWhisperingConfiguration != null) {
                    if (!_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject) {
                        ((InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                if (_fieldInputShuttle != null) {
                    if (!_fieldInputShuttle.IsResourceObject) {
                        ((InternalIObject)_fieldInputShuttle).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                if (_fieldOutputShuttle != null) {
                    if (!_fieldOutputShuttle.IsResourceObject) {
                        ((InternalIObject)_fieldOutputShuttle).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                if (_fieldStationConveyorSystem != null) {
                    if (!_fieldStationConveyorSystem.IsResourceObject) {
                        ((InternalIObject)_fieldStationConveyorSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                
                // Check if station already resolved because the reference is stored in the memory - if not
                // then resolve it 
                // The reference object can be stored in the memory (but not directly resolved), 
                // if that's the case then resolve it at this moment
                if(!bOnlyIncludeLoaded && _fieldStation == null && _fieldStationId.IsLoaded) {
                    // With bOnlyIncludeLoaded true, a Station known only by id stays unresolved
                    // and is left out of the result. With false, it is resolved and cached here.
                    _fieldStation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Station>(SessionInstance, _fieldStationId);
                }
                if (_fieldStation != null && _fieldStation.IsServerObject) {
                    // The ContainsKey guard stops Dictionary.Add from throwing on a duplicate key.
                    // If an object is reached twice, the first level recorded for it is kept.
                    if (!dictServerObjects.ContainsKey(_fieldStation)) {
                        dictServerObjects.Add(_fieldStation, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldStation).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Called after the fields above, with the incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex) {
                Logger.DoLog("StationInLine.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Flattens this object and its owned sub-objects into childObjects in pre-order, with this
        /// object first. Children that are resource objects or named objects are skipped along with
        /// their subtrees. The Station reference is never walked.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                // Items are appended to the caller's list without checking what it already
                // contains.
                childObjects.Add(this);

                if (_fieldTheHermesStandardWhisperingConfiguration != null) {
                    if(!_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject && !_fieldTheHermesStandardWhisperingConfiguration.IsNamedObject) {
                        ((InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalGetChildSubObjects(childObjects);
                    }
                }

                if (_fieldInputShuttle != null) {
                    if(!_fieldInputShuttle.IsResourceObject && !_fieldInputShuttle.IsNamedObject) {
                        ((InternalIObject)_fieldInputShuttle).InternalGetChildSubObjects(childObjects);
                    }
                }

                if (_fieldOutputShuttle != null) {
                    if(!_fieldOutputShuttle.IsResourceObject && !_fieldOutputShuttle.IsNamedObject) {
                        ((InternalIObject)_fieldOutputShuttle).InternalGetChildSubObjects(childObjects);
                    }
                }

                if (_fieldStationConveyorSystem != null) {
                    if(!_fieldStationConveyorSystem.IsResourceObject && !_fieldStationConveyorSystem.IsNamedObject) {
                        ((InternalIObject)_fieldStationConveyorSystem).InternalGetChildSubObjects(childObjects);
                    }
                }
                
                // Anything the hook adds comes after every child found above.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex) {
                Logger.DoLog("StationInLine.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Widens to long and forwards to the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Answers whether nOid is this object or anything reachable below it. Fields are checked
        /// in the same order as InternalFindObjectDeep, but the check stops at the first true
        /// result.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if(OID_Long == nOid) {
                    return true;
                }

                if(_fieldTheHermesStandardWhisperingConfiguration != null) 
                {
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid) {
                        return true;
                    }
                    if(((InternalIObject) _fieldTheHermesStandardWhisperingConfiguration).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }

                
                if(_fieldInputShuttle != null) {
                    if (_fieldInputShuttle.OID_Long == nOid) {
                        return true;
                    }
                    if(((InternalIObject) _fieldInputShuttle).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                

            
                if(_fieldOutputShuttle != null) {
                    if (_fieldOutputShuttle.OID_Long == nOid) {
                        return true;
                    }
                    if(((InternalIObject) _fieldOutputShuttle).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                

            
                if(_fieldStationConveyorSystem != null) {
                    if (_fieldStationConveyorSystem.OID_Long == nOid) {
                        return true;
                    }
                    if(((InternalIObject) _fieldStationConveyorSystem).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                

                // Only an already resolved Station is checked. A Station held solely as an id is
                // never loaded here, so the result can be false until another finder has cached
                // it.
                if(_fieldStation != null) {
                    if (_fieldStation.OID_Long == nOid) {
                        return true;
                    }
                    if(((InternalIObject) _fieldStation).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                
                // When the hook returns false, the OID counts as not referenced anywhere in this
                // hierarchy.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex) {
                Logger.DoLog("StationInLine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
