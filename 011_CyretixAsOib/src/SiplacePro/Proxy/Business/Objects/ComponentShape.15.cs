/*
 * Resolves object IDs against a ComponentShape and the fixed set of child references it holds, and
 * gathers those children for callers that need the hierarchy below it. The methods that walk
 * children visit them in one order: DIPF, ReserveTypes, NozzleCameraRel, MTCAccel,
 * DipHandlingInfo, DefaultReserveType, Comments, GlueHandlingInfo, ExternalLinks,
 * BarcodeFiducialType, DefaultFeederType. Each of these methods then finishes with an On... hook
 * for whatever the rest of the partial class contributes. The barcode fiducial type is held both
 * as an instance and as a coupler ID, and some methods create the instance from that ID through
 * the session on demand, so a search can change this object's state. Every method logs an
 * exception at error level and rethrows it.
 */
#pragma warning disable 1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Using Directives
	
	using System;
	using System.Collections.Generic;
	
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Managers;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Session;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utils;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Enums;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Experts;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Exports;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.Domain;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.Genealogy;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.Log;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.MetaData;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.Planning;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Common;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Domain;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Export;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Import;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Log;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Planning;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.ObjectSerializer;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Stopper.Scorings;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Utils;
	#endregion
	
		#region ComponentShape
		public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
		{
			#region Find & Hierarchy
			/// <summary>
			//The InternalFindObject method locates the instance with the specified object ID and returns it.
			//If itemOid is the OID of the current object, then a reference to the current object is returned,
			//otherwise this is called for each subobject so all objects in the hierarchy are searched until
			//an object with the specified OID is located. 
			/// </summary>
			/// <param name="nOid">The object ID of the item that I wish to find.</param>
			/// <returns>If successful, a reference to the object contained, otherwise null is returned.</returns>
			public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(System.Int32 nOid)
			{
				// Only this object's own OID is compared here; looking below it is left to
				// InternalFindSubObject, not the explicit walk over fields that
				// InternalFindObjectDeep performs.
				try
				{
					if (OID == nOid)
					{
						return this;
					}
					// Whatever InternalFindSubObject returns, including null, is passed straight
					// back to the caller.
					return InternalFindSubObject(nOid);
				}
				catch (Exception ex)
				{
					// The log entry is in addition to the failure: the bare throw that follows
					// rethrows the same exception with its original stack trace, so callers still
					// see where it happened.
					Logger.DoLog("ComponentShape.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			/// <summary>
			//The InternalFindObjectDeep method locates the instance with the specified object ID and returns 
			//it.If itemOid is the OID of the current object, then a reference to the current object is returned,
			//otherwise this is called for each subobject one after the other until either the item is found or
			//all objects are searched.
			/// </summary>
			/// <param name="nOid">The object ID of the item that is sought.</param>
			/// <returns>If successful, a reference to the object contained, otherwise null is returned.</returns>
			public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(System.Int32 nOid)
			{
				try
				{
					// A null result from a child means no match there, and the walk goes on to the
					// next field; the first match in field order is returned even if another child
					// holds the same OID.
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
					if (OID == nOid)
					{
						return this;
					}
					// For each child, its subtree is searched before its own OID is compared, and
					// both return at once. A match anywhere under an earlier child therefore ends
					// the search before later children are touched.
					if (_fieldDIPF != null)
					{
						foundObject = _fieldDIPF.InternalFindObjectDeep(nOid);
						if (foundObject != null)
							return foundObject;
						// The child itself is checked after its subtree, so it is still returned
						// even if its own deep search did not report its own OID.
						if (_fieldDIPF.OID == nOid)
							return _fieldDIPF;
					}
					if (_fieldReserveTypes != null)
					{
						foundObject = _fieldReserveTypes.InternalFindObjectDeep(nOid);
						if (foundObject != null)
							return foundObject;
						if (_fieldReserveTypes.OID == nOid)
							return _fieldReserveTypes;
					}
					if (_fieldNozzleCameraRel != null)
					{
						foundObject = _fieldNozzleCameraRel.InternalFindObjectDeep(nOid);
						if (foundObject != null)
							return foundObject;
						if (_fieldNozzleCameraRel.OID == nOid)
							return _fieldNozzleCameraRel;
					}
					if (_fieldMTCAccel != null)
					{
						foundObject = _fieldMTCAccel.InternalFindObjectDeep(nOid);
						if (foundObject != null)
							return foundObject;
						if (_fieldMTCAccel.OID == nOid)
							return _fieldMTCAccel;
					}
					if (_fieldDipHandlingInfo != null)
					{
						foundObject = _fieldDipHandlingInfo.InternalFindObjectDeep(nOid);
						if (foundObject != null)
							return foundObject;
						if (_fieldDipHandlingInfo.OID == nOid)
							return _fieldDipHandlingInfo;
					}
					if (_fieldDefaultReserveType != null)
					{
						// DefaultReserveType is searched through the InternalIObject interface
						// rather than directly, as is DefaultFeederType further down. Otherwise it
						// follows the same recurse-then-compare steps as the other fields.
						foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDefaultReserveType).InternalFindObjectDeep(nOid);
						if (foundObject != null)
							return foundObject;
						if (_fieldDefaultReserveType.OID == nOid)
							return _fieldDefaultReserveType;
					}
					if (_fieldComments != null)
					{
						foundObject = _fieldComments.InternalFindObjectDeep(nOid);
						if (foundObject != null)
							return foundObject;
						if (_fieldComments.OID == nOid)
							return _fieldComments;
					}
					if (_fieldGlueHandlingInfo != null)
					{
						foundObject = _fieldGlueHandlingInfo.InternalFindObjectDeep(nOid);
						if (foundObject != null)
							return foundObject;
						if (_fieldGlueHandlingInfo.OID == nOid)
							return _fieldGlueHandlingInfo;
					}
					if (_fieldExternalLinks != null)
					{
						foundObject = _fieldExternalLinks.InternalFindObjectDeep(nOid);
						if (foundObject != null)
							return foundObject;
						if (_fieldExternalLinks.OID == nOid)
							return _fieldExternalLinks;
					}
					// The barcode fiducial type may exist only as a loaded coupler ID. In that
					// case the instance is fetched or created through the session before searching
					// and stored in _fieldBarcodeFiducialType, so later calls reuse it. If the ID
					// is not loaded and no instance exists, this child is skipped.
					if (_fieldBarcodeFiducialType == null && _fieldBarcodeFiducialTypeId.IsLoaded)
						_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
					if (_fieldBarcodeFiducialType != null)
					{
						foundObject = _fieldBarcodeFiducialType.InternalFindObjectDeep(nOid);
						if (foundObject != null)
							return foundObject;
						if (_fieldBarcodeFiducialType.OID == nOid)
							return _fieldBarcodeFiducialType;
					}
					// DefaultFeederType is the last field tried; a miss here leaves only the hook
					// below.
					if (_fieldDefaultFeederType != null)
					{
						foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDefaultFeederType).InternalFindObjectDeep(nOid);
						if (foundObject != null)
							return foundObject;
						if (_fieldDefaultFeederType.OID == nOid)
							return _fieldDefaultFeederType;
					}

					// Only reached when every field misses; the hook's result, possibly null, is
					// returned unchanged.
					foundObject = OnInternalFindObjectDeep(nOid);
					return foundObject;
				}
				catch (Exception ex)
				{
					// Logged and rethrown, as in the other methods, so a failure inside any
					// child's search surfaces to the caller of the top-level search.
					Logger.DoLog("ComponentShape.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			/// <summary>
			/// Locates the server object with the specified ID and returns it.
			/// </summary>
			/// <param name="nServerObjectId">The object ID of the item that is sought.</param>
			/// <returns>If successful, a reference to the object contained, otherwise null is returned.</returns>
			public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(System.Int32 nServerObjectId)
			{
				try
				{
					Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject;
					// Unlike the deep search, a child's own OID is not compared after it is
					// searched. A child counts as found only if its own InternalFindServerObject
					// reports it.
					if (OID == nServerObjectId)
						return this;
					if (_fieldDIPF != null)
					{
						foundObject = _fieldDIPF.InternalFindServerObject(nServerObjectId);
						if (foundObject != null)
							return foundObject;
					}
					if (_fieldReserveTypes != null)
					{
						foundObject = _fieldReserveTypes.InternalFindServerObject(nServerObjectId);
						if (foundObject != null)
							return foundObject;
					}
					if (_fieldNozzleCameraRel != null)
					{
						foundObject = _fieldNozzleCameraRel.InternalFindServerObject(nServerObjectId);
						if (foundObject != null)
							return foundObject;
					}
					if (_fieldMTCAccel != null)
					{
						foundObject = _fieldMTCAccel.InternalFindServerObject(nServerObjectId);
						if (foundObject != null)
							return foundObject;
					}
					if (_fieldDipHandlingInfo != null)
					{
						foundObject = _fieldDipHandlingInfo.InternalFindServerObject(nServerObjectId);
						if (foundObject != null)
							return foundObject;
					}
					if (_fieldDefaultReserveType != null)
					{
						foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDefaultReserveType).InternalFindServerObject(nServerObjectId);
						if (foundObject != null)
							return foundObject;
					}
					if (_fieldComments != null)
					{
						foundObject = _fieldComments.InternalFindServerObject(nServerObjectId);
						if (foundObject != null)
							return foundObject;
					}
					if (_fieldGlueHandlingInfo != null)
					{
						foundObject = _fieldGlueHandlingInfo.InternalFindServerObject(nServerObjectId);
						if (foundObject != null)
							return foundObject;
					}
					if (_fieldExternalLinks != null)
					{
						foundObject = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
						if (foundObject != null)
							return foundObject;
					}
					// The barcode fiducial type is matched by the OID of its coupler ID, and
					// nothing inside it is searched. The instance is created only when that OID
					// matches, so a non-matching search never loads it. Example: with a loaded ID
					// whose OID is 42, a search for 42 fetches or creates the FiducialType, logs
					// it and returns it. A search for 43 moves on to DefaultFeederType.
					if (_fieldBarcodeFiducialTypeId.IsLoaded && _fieldBarcodeFiducialTypeId.OID == nServerObjectId)
					{
						if (_fieldBarcodeFiducialType == null)
							_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
						// This call passes no explicit log level, unlike the error entries in the
						// catch blocks.
						Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldBarcodeFiducialType.ObjectType);
						return _fieldBarcodeFiducialType;
					}
					// Reached only when the barcode fiducial ID is unloaded or does not match.
					if (_fieldDefaultFeederType != null)
					{
						foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDefaultFeederType).InternalFindServerObject(nServerObjectId);
						if (foundObject != null)
							return foundObject;
					}

					// If no field or the barcode ID matches, the hook decides the result.
					foundObject = OnInternalFindServerObject(nServerObjectId);
					return foundObject;
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentShape.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			/// <summary>
			/// This function has to return a list of all contained subobjects that are server objects.
			/// </summary>
			/// <param name="bOnlyIncludeLoaded">True if objects that are not already loaded should be ignored, else they are loaded and it's their children are added.</param>
			/// <param name="nHierarchyLevel">The current hierarchycal level.</param>
			/// <param name="dictServerObjects">The dictionary to which the objects have to be added.</param>
			public override void InternalGetChildServerObjects(System.Boolean bOnlyIncludeLoaded,System.Int32 nHierarchyLevel,System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,System.Int32> dictServerObjects)
			{
				try
				{
					// The level is raised once, before any child is visited, so every child here
					// is handled at the caller's level plus one. Called with 0, the barcode
					// fiducial type is recorded at level 1 and every child recurses with 1.
					nHierarchyLevel ++;
					// A child flagged as a resource object is not descended into at all; the same
					// rule applies to each field below except the barcode fiducial type.
					if (_fieldDIPF != null && !_fieldDIPF.IsResourceObject)
					{
						_fieldDIPF.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
					if (_fieldReserveTypes != null && !_fieldReserveTypes.IsResourceObject)
					{
						_fieldReserveTypes.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
					if (_fieldNozzleCameraRel != null && !_fieldNozzleCameraRel.IsResourceObject)
					{
						_fieldNozzleCameraRel.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
					if (_fieldMTCAccel != null && !_fieldMTCAccel.IsResourceObject)
					{
						_fieldMTCAccel.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
					if (_fieldDipHandlingInfo != null && !_fieldDipHandlingInfo.IsResourceObject)
					{
						_fieldDipHandlingInfo.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
					// DefaultReserveType is reached through InternalIObject, like
					// DefaultFeederType below, but it is filtered the same way as the other
					// fields.
					if (_fieldDefaultReserveType != null && !_fieldDefaultReserveType.IsResourceObject)
					{
						((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDefaultReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
					if (_fieldComments != null && !_fieldComments.IsResourceObject)
					{
						_fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
					if (_fieldGlueHandlingInfo != null && !_fieldGlueHandlingInfo.IsResourceObject)
					{
						_fieldGlueHandlingInfo.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
					if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
					{
						_fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
					// The barcode fiducial instance is created from its coupler ID only when
					// unloaded objects are wanted. With bOnlyIncludeLoaded true, an ID without an
					// instance is ignored.
					if (!bOnlyIncludeLoaded)
					{
						if (_fieldBarcodeFiducialType == null && _fieldBarcodeFiducialTypeId.IsLoaded)
							_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
					}
					// The barcode fiducial type is the only child this method itself adds to the
					// dictionary, and only when it reports IsServerObject. The resource-object
					// filter used for the other fields is not applied to it.
					if (_fieldBarcodeFiducialType != null && _fieldBarcodeFiducialType.IsServerObject)
					{
						// Dictionary.Add throws on a duplicate key, so the ContainsKey check comes
						// first. An object reached again by another path keeps the first level
						// recorded for it.
						if (!dictServerObjects.ContainsKey(_fieldBarcodeFiducialType))
						{
							dictServerObjects.Add(_fieldBarcodeFiducialType, nHierarchyLevel);
						}
						// Its children are collected even when it was already in the dictionary,
						// using the same raised level.
						_fieldBarcodeFiducialType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
					if (_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject)
					{
						((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDefaultFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}

					// The hook runs last with the raised level, so anything it adds sits at the
					// same depth as the fields above.
					OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentShape.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			/// <summary>
			/// This function has to return a list of all contained subobjects that are not server objects.
			/// </summary>
			/// <param name="childObjects">The list to which the sub objects have to be added.</param>
			public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
			{
				try
				{
					// Named objects are skipped here as well as resource objects, so only
					// sub-objects that are neither are collected. The barcode fiducial type is not
					// visited by this method at all.
					if (_fieldDIPF != null && !_fieldDIPF.IsResourceObject && !_fieldDIPF.IsNamedObject)
					{
						_fieldDIPF.InternalGetChildSubObjects(childObjects);
					}
					if (_fieldReserveTypes != null && !_fieldReserveTypes.IsResourceObject && !_fieldReserveTypes.IsNamedObject)
					{
						_fieldReserveTypes.InternalGetChildSubObjects(childObjects);
					}
					if (_fieldNozzleCameraRel != null && !_fieldNozzleCameraRel.IsResourceObject && !_fieldNozzleCameraRel.IsNamedObject)
					{
						_fieldNozzleCameraRel.InternalGetChildSubObjects(childObjects);
					}
					if (_fieldMTCAccel != null && !_fieldMTCAccel.IsResourceObject && !_fieldMTCAccel.IsNamedObject)
					{
						_fieldMTCAccel.InternalGetChildSubObjects(childObjects);
					}
					if (_fieldDipHandlingInfo != null && !_fieldDipHandlingInfo.IsResourceObject && !_fieldDipHandlingInfo.IsNamedObject)
					{
						_fieldDipHandlingInfo.InternalGetChildSubObjects(childObjects);
					}
					// Reached through InternalIObject, with the same resource and named filters as
					// the other fields.
					if (_fieldDefaultReserveType != null && !_fieldDefaultReserveType.IsResourceObject && !_fieldDefaultReserveType.IsNamedObject)
					{
						((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDefaultReserveType).InternalGetChildSubObjects(childObjects);
					}
					if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
					{
						_fieldComments.InternalGetChildSubObjects(childObjects);
					}
					if (_fieldGlueHandlingInfo != null && !_fieldGlueHandlingInfo.IsResourceObject && !_fieldGlueHandlingInfo.IsNamedObject)
					{
						_fieldGlueHandlingInfo.InternalGetChildSubObjects(childObjects);
					}
					if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
					{
						_fieldExternalLinks.InternalGetChildSubObjects(childObjects);
					}
					if (_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject && !_fieldDefaultFeederType.IsNamedObject)
					{
						((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDefaultFeederType).InternalGetChildSubObjects(childObjects);
					}

					// The hook receives the same list, so its additions follow the field-based
					// entries in order.
					OnInternalGetChildSubObjects(childObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentShape.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			/// <summary>
			/// The InternalIsReferencedInHierarchy method returns true if the item is referenced in the hierarchy of the component, else false.
			/// </summary>
			/// <param name="nOid">The object ID of the item that is sought.</param>
			public override System.Boolean InternalIsReferencedInHierarchy(System.Int32 nOid)
			{
				try
				{
					// Uses the same field order and recurse-then-compare steps as
					// InternalFindObjectDeep, but only answers yes or no and never creates an
					// instance.
					if (OID == nOid)
						return true;
					if (_fieldDIPF != null) 
					{
						if (_fieldDIPF.InternalIsReferencedInHierarchy(nOid)) 
							return true;
						if (_fieldDIPF.OID == nOid)
							return true;
					 }
					if (_fieldReserveTypes != null) 
					{
						if (_fieldReserveTypes.InternalIsReferencedInHierarchy(nOid)) 
							return true;
						if (_fieldReserveTypes.OID == nOid)
							return true;
					 }
					if (_fieldNozzleCameraRel != null) 
					{
						if (_fieldNozzleCameraRel.InternalIsReferencedInHierarchy(nOid)) 
							return true;
						if (_fieldNozzleCameraRel.OID == nOid)
							return true;
					 }
					if (_fieldMTCAccel != null) 
					{
						if (_fieldMTCAccel.InternalIsReferencedInHierarchy(nOid)) 
							return true;
						if (_fieldMTCAccel.OID == nOid)
							return true;
					 }
					if (_fieldDipHandlingInfo != null) 
					{
						if (_fieldDipHandlingInfo.InternalIsReferencedInHierarchy(nOid)) 
							return true;
						if (_fieldDipHandlingInfo.OID == nOid)
							return true;
					 }
					if (_fieldDefaultReserveType != null) 
					{
						if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDefaultReserveType).InternalIsReferencedInHierarchy(nOid)) 
							return true;
						if (_fieldDefaultReserveType.OID == nOid)
							return true;
					 }
					if (_fieldComments != null) 
					{
						if (_fieldComments.InternalIsReferencedInHierarchy(nOid)) 
							return true;
						if (_fieldComments.OID == nOid)
							return true;
					 }
					if (_fieldGlueHandlingInfo != null) 
					{
						if (_fieldGlueHandlingInfo.InternalIsReferencedInHierarchy(nOid)) 
							return true;
						if (_fieldGlueHandlingInfo.OID == nOid)
							return true;
					 }
					if (_fieldExternalLinks != null) 
					{
						if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid)) 
							return true;
						if (_fieldExternalLinks.OID == nOid)
							return true;
					 }
					// Only a barcode fiducial instance that already exists is checked. An ID that
					// no earlier call has turned into an instance is not considered here, even if
					// it is loaded.
					if (_fieldBarcodeFiducialType != null) 
					{
						if (_fieldBarcodeFiducialType.InternalIsReferencedInHierarchy(nOid)) 
							return true;
						if (_fieldBarcodeFiducialType.OID == nOid)
							return true;
					 }
					// Checked through InternalIObject like DefaultReserveType; a match in its
					// subtree or on its own OID returns true.
					if (_fieldDefaultFeederType != null) 
					{
						if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDefaultFeederType).InternalIsReferencedInHierarchy(nOid)) 
							return true;
						if (_fieldDefaultFeederType.OID == nOid)
							return true;
					 }

					// When no field matches, the result comes entirely from
					// OnInternalIsReferencedInHierarchy.
					return OnInternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ComponentShape.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			#endregion
		}

		#endregion
}
#pragma warning restore 1591
