/*
 * Resolves object IDs and collects related objects within one CadWizardFormat graph: the object
 * itself, four child fields (comments, external links, illegal chars, system illegal chars) and a
 * mapping-rules reference that may exist only as a stored ID until an instance is needed. The
 * long-based methods check this object first, then the children in that fixed order, then pass to
 * an On... hook, and log and rethrow any exception. Deep find, server find and child-server
 * collection can fill _fieldMappingRules through the session, so later calls see the created
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

using Cyretix.As.Oib.Common.Proxy.Logging;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Each int overload widens its argument to long and calls the long version, so the result
		/// is the same for any int value.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		#region Method InternalFindObject

		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// A match on this object's own OID returns at once; anything else is handed to
				// InternalFindSubObject.
				if (OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"CadWizardFormat.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region Method InternalFindObjectDeep

		/// <summary>
		/// Depth-first search in which each child's OID is compared before recursing into that
		/// child. The first match in the order comments, external links, illegal chars, system
		/// illegal chars, mapping rules wins, and null children are skipped.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject oFoundObject = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
					oFoundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (oFoundObject != null)
					{
						return oFoundObject;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
					oFoundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (oFoundObject != null)
					{
						return oFoundObject;
					}
				}
				if (_fieldIllegalChars != null)
				{
					if (_fieldIllegalChars.OID_Long == nOid)
					{
						return _fieldIllegalChars;
					}
					oFoundObject = ((InternalIObject)_fieldIllegalChars).InternalFindObjectDeep(nOid);
					if (oFoundObject != null)
					{
						return oFoundObject;
					}
				}
				if (_fieldSystemIllegalChars != null)
				{
					if (_fieldSystemIllegalChars.OID_Long == nOid)
					{
						return _fieldSystemIllegalChars;
					}
					oFoundObject = ((InternalIObject)_fieldSystemIllegalChars).InternalFindObjectDeep(nOid);
					if (oFoundObject != null)
					{
						return oFoundObject;
					}
				}
				// The mapping rules may be held only as an ID. When that ID is loaded but no
				// instance exists yet, the instance is fetched or created through the session so
				// that it can be searched, and it stays in the field afterwards.
				if (_fieldMappingRules == null && _fieldMappingRulesId.IsLoaded)
				{
					_fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
				}
				if (_fieldMappingRules != null)
				{
					if (_fieldMappingRules.OID_Long == nOid)
					{
						return _fieldMappingRules;
					}
					oFoundObject = ((InternalIObject)_fieldMappingRules).InternalFindObjectDeep(nOid);
					if (oFoundObject != null)
					{
						return oFoundObject;
					}
				}
				// Only reached when no child matched; the hook's result, which may be null,
				// becomes the return value.
				oFoundObject = OnInternalFindObjectDeep(nOid);
				return oFoundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"CadWizardFormat.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region Method InternalFindServerObject

		/// <summary>
		/// Unlike the deep search, the four children are not compared by OID here. Each child is
		/// asked through its own InternalFindServerObject, and the first non-null answer is
		/// returned.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject oFoundObject = null;
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
				if (_fieldComments != null)
				{
					oFoundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (oFoundObject != null)
					{
						return oFoundObject;
					}
				}
				if (_fieldExternalLinks != null)
				{
					oFoundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (oFoundObject != null)
					{
						return oFoundObject;
					}
				}
				if (_fieldIllegalChars != null)
				{
					oFoundObject = ((InternalIObject)_fieldIllegalChars).InternalFindServerObject(nServerObjectId);
					if (oFoundObject != null)
					{
						return oFoundObject;
					}
				}
				if (_fieldSystemIllegalChars != null)
				{
					oFoundObject = ((InternalIObject)_fieldSystemIllegalChars).InternalFindServerObject(nServerObjectId);
					if (oFoundObject != null)
					{
						return oFoundObject;
					}
				}
				// The mapping rules are matched by their stored ID, so no instance is needed to
				// test a match. An instance is created only on a hit, then logged and returned.
				// Objects below the mapping rules are not searched by this method.
				if (_fieldMappingRulesId.IsLoaded && (_fieldMappingRulesId.OID == nServerObjectId))
				{
					if (_fieldMappingRules == null)
					{
						_fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
					}
					Logger.DoLog(@"FindServerObject({0}) found {1}.", nServerObjectId, _fieldMappingRules.ObjectType);
					return _fieldMappingRules;
				}
				oFoundObject = OnInternalFindServerObject(nServerObjectId);
				return oFoundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"CadWizardFormat.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		/// <summary>
		/// Adds server objects under this one to dictServerObjects, keyed by object and valued with
		/// their hierarchy level. The four children are not added themselves here; only what their
		/// own recursion adds ends up in the dictionary.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are recorded one level below the caller. For example, a call with level
				// 0 records the mapping rules at level 1 and passes 1 down into each child.
				nHierarchyLevel++;
				// Children flagged as resource objects are not walked.
				if (_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldIllegalChars != null && !_fieldIllegalChars.IsResourceObject)
				{
					((InternalIObject)_fieldIllegalChars).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldSystemIllegalChars != null && !_fieldSystemIllegalChars.IsResourceObject)
				{
					((InternalIObject)_fieldSystemIllegalChars).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Instances are created only when the caller asks for more than already-loaded
				// objects. With bOnlyIncludeLoaded true, only an instance that already exists is
				// considered.
				if (!bOnlyIncludeLoaded && _fieldMappingRules == null && _fieldMappingRulesId.IsLoaded)
				{
					_fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
				}
				if (_fieldMappingRules != null && _fieldMappingRules.IsServerObject)
				{
					// If the object is already present, the level recorded first is kept, but the
					// walk still descends into it.
					if (!dictServerObjects.ContainsKey(_fieldMappingRules))
					{
						dictServerObjects.Add(_fieldMappingRules, nHierarchyLevel);
					}
					((InternalIObject)_fieldMappingRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook runs last, with the already incremented level.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"CadWizardFormat.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gathers sub-objects into childObjects, skipping children that are resource or named
		/// objects. The mapping rules are not visited here, so only the hook can add anything for
		/// them.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldIllegalChars != null && !_fieldIllegalChars.IsResourceObject && !_fieldIllegalChars.IsNamedObject)
				{
					((InternalIObject)_fieldIllegalChars).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldSystemIllegalChars != null && !_fieldSystemIllegalChars.IsResourceObject && !_fieldSystemIllegalChars.IsNamedObject)
				{
					((InternalIObject)_fieldSystemIllegalChars).InternalGetChildSubObjects(childObjects);
				}
				// Runs after the four children have been walked, so whatever it appends comes
				// after their entries.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"CadWizardFormat.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		#region Method InternalIsReferencedInHierarchy

		/// <summary>
		/// Returns true if nOid is this object or any object reachable through the same order as
		/// the deep search. No mapping-rules instance is created here: a reference held only as an
		/// ID is not matched by this code, and the answer then rests on the hook.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return (true);
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return (true);
					}
					if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
					{
						return (true);
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return (true);
					}
					if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						return (true);
					}
				}
				if (_fieldIllegalChars != null)
				{
					if (_fieldIllegalChars.OID_Long == nOid)
					{
						return (true);
					}
					if (((InternalIObject)_fieldIllegalChars).InternalIsReferencedInHierarchy(nOid))
					{
						return (true);
					}
				}
				if (_fieldSystemIllegalChars != null)
				{
					if (_fieldSystemIllegalChars.OID_Long == nOid)
					{
						return (true);
					}
					if (((InternalIObject)_fieldSystemIllegalChars).InternalIsReferencedInHierarchy(nOid))
					{
						return (true);
					}
				}
				if (_fieldMappingRules != null)
				{
					if (_fieldMappingRules.OID_Long == nOid)
					{
						return (true);
					}
					if (((InternalIObject)_fieldMappingRules).InternalIsReferencedInHierarchy(nOid))
					{
						return (true);
					}
				}
				// Reached only when nothing above matched, so the hook decides the final result.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog(@"CadWizardFormat.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion
	}
}
