/*
 * Looks up and collects objects in the matrix tray feeder's object graph: the feeder itself, its
 * two carrier lists (Tower1Carriers and Tower2Carriers) and, in some methods, its feeder type.
 * Every method checks these in one fixed order: self, tower 1, tower 2, type. The first match
 * wins, and only then does it fall back to the matching On… hook. The lists and the type are
 * reached through InternalIObject, so each search recurses into their own contents. The deep
 * search and the server-object search can also resolve the feeder type from its stored OID, and
 * they keep it in _fieldType. Any exception is logged at error level and rethrown unchanged.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Logging = Cyretix.As.Oib.Common.Proxy.Logging;
	using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

	public sealed partial class MatrixTrayFeeder
	{
		#region Generated Code
		/// <summary>
		/// <para>Internal method used for managing the code lifetime and validity of the instance data.</para>
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			// Every int fits in a long, so this obsolete overload gives exactly the same result as
			// the long overload for any input.
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// <para>Internal method used for managing the code lifetime and validity of the instance data.</para>
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns></returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			// A null return means no object with this OID exists in the feeder's shallow graph and
			// the hook found nothing either.
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnIObject = null;
				// The feeder's own OID is tested first, so a request for the feeder never walks
				// its children.
				if (OID_Long == nOid)
				{
					return this;
				}
				// A list that has not been created yet is skipped rather than treated as a
				// failure.
				if (_fieldTower1Carriers != null)
				{
					// The list object's own OID is compared before its contents, so a match on the
					// list wins over any carrier inside it.
					if (_fieldTower1Carriers.OID_Long == nOid)
					{
						return _fieldTower1Carriers;
					}
					// Recursion into the list, which searches its carriers; a null result only
					// means "not in tower 1", and the search goes on.
					returnIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldTower1Carriers)).InternalFindObject(nOid);
					if (returnIObject != null)
					{
						return returnIObject;
					}
				}
				// Tower 2 is searched only when tower 1 had no match, so if one OID were reachable
				// through both, the tower 1 object is returned.
				if (_fieldTower2Carriers != null)
				{
					if (_fieldTower2Carriers.OID_Long == nOid)
					{
						return _fieldTower2Carriers;
					}
					returnIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldTower2Carriers)).InternalFindObject(nOid);
					if (returnIObject != null)
					{
						return returnIObject;
					}
				}
				// The shallow search never looks at the feeder type; past the two lists, only the
				// hook can still produce a result, and its value, null included, is returned as
				// is.
				returnIObject = OnInternalFindObject(nOid);
				return returnIObject;
			}
			catch (Exception e)
			{
				// The exception is logged here and rethrown with throw;, which keeps its original
				// stack trace for the caller.
				Logging.Logger.DoLog("MatrixTrayFeeder.InternalFindObject(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>Internal method used for managing the code lifetime and validity of the instance data.</para>
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			// Same lossless int-to-long widening as the other obsolete overloads.
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// <para>Internal method used for managing the code lifetime and validity of the instance data.</para>
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns></returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnIObject = null;
				// Self first, then tower 1, tower 2 and the feeder type, each checked by its own
				// OID before recursion into it.
				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldTower1Carriers != null)
				{
					if (_fieldTower1Carriers.OID_Long == nOid)
					{
						return _fieldTower1Carriers;
					}
					returnIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldTower1Carriers)).InternalFindObjectDeep(nOid);
					if (returnIObject != null)
					{
						return returnIObject;
					}
				}
				if (_fieldTower2Carriers != null)
				{
					if (_fieldTower2Carriers.OID_Long == nOid)
					{
						return _fieldTower2Carriers;
					}
					returnIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldTower2Carriers)).InternalFindObjectDeep(nOid);
					if (returnIObject != null)
					{
						return returnIObject;
					}
				}
				// Unlike the shallow search, the type is resolved here when only its OID is known.
				// A deep search can therefore create the type proxy as a side effect, and the
				// result is kept in _fieldType for later calls.
				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<MatrixTrayFeederType>(SessionInstance, _fieldTypeId);
				}
				if (_fieldType != null)
				{
					// If the coupler was not loaded, _fieldType stays null and this branch is
					// skipped, so a feeder without a type is searched through its lists only.
					if (_fieldType.OID_Long == nOid)
					{
						return _fieldType;
					}
					// The deep search continues into the type's own graph, which the shallow
					// search never reaches.
					returnIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldType)).InternalFindObjectDeep(nOid);
					if (returnIObject != null)
					{
						return returnIObject;
					}
				}
				// Reached only when neither the towers nor the type matched.
				returnIObject = OnInternalFindObjectDeep(nOid);
				return returnIObject;
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.InternalFindObjectDeep(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>Internal method used for managing the code lifetime and validity of the instance data.</para>
		/// </summary>
		/// <param name="nServerObjectId">Server object OID.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			// Same lossless int-to-long widening as the other obsolete overloads.
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// <para>Internal method used for managing the code lifetime and validity of the instance data.</para>
		/// </summary>
		/// <param name="nServerObjectId">Server object OID.</param>
		/// <returns></returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnIObject = null;
				// There is no self check here; server objects are looked for first under tower 1,
				// then tower 2, and only then compared with the type.
				if (_fieldTower1Carriers != null)
				{
					returnIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldTower1Carriers)).InternalFindServerObject(nServerObjectId);
					if (returnIObject != null)
					{
						return returnIObject;
					}
				}
				if (_fieldTower2Carriers != null)
				{
					returnIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldTower2Carriers)).InternalFindServerObject(nServerObjectId);
					if (returnIObject != null)
					{
						return returnIObject;
					}
				}
				// The type is matched by the OID stored in its coupler, so the match works even
				// before the type object has been resolved. Example: the coupler holds 42,
				// nServerObjectId is 42 and neither tower matches, so the type is resolved if
				// needed and returned.
				if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					if (_fieldType == null)
					{
						_fieldType = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<MatrixTrayFeederType>(SessionInstance, _fieldTypeId);
					}
					// This success message is logged on every match of the type, not only when
					// debug logging is on.
					Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}
				// A request that matches neither a tower nor the type OID ends in the hook.
				returnIObject = OnInternalFindServerObject(nServerObjectId);
				return returnIObject;
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.InternalFindServerObject(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>Internal method used for managing the code lifetime and validity of the instance data.</para>
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="nHierarchyLevel"></param>
		/// <param name="dictServerObjects"></param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once, before any recursion, so every direct child receives
				// the caller's level plus one. Example: called with 0, both lists and the type are
				// visited at level 1, and their own children at level 2.
				nHierarchyLevel++;
				// Resource objects are skipped with their whole subtree, so they add nothing to
				// dictServerObjects.
				if (_fieldTower1Carriers != null && !_fieldTower1Carriers.IsResourceObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldTower1Carriers)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldTower2Carriers != null && !_fieldTower2Carriers.IsResourceObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldTower2Carriers)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Only an already resolved type is visited; unlike the deep search, this method
				// never loads the type from its coupler.
				if (_fieldType != null  && !_fieldType.IsResourceObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook receives the already raised level, the same one the children got.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.InternalGetChildServerObjects(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>Internal method used for managing the code lifetime and validity of the instance data.</para>
		/// </summary>
		/// <param name="childObjects"></param>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// The feeder adds itself before its children, so the list is built in pre-order:
				// feeder, tower 1 subtree, tower 2 subtree, type subtree, then whatever the hook
				// adds.
				childObjects.Add(this);
				// Named objects are excluded as well as resource objects, which is stricter than
				// the server-object collection.
				if (_fieldTower1Carriers != null && !_fieldTower1Carriers.IsResourceObject && !_fieldTower1Carriers.IsNamedObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldTower1Carriers)).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldTower2Carriers != null && !_fieldTower2Carriers.IsResourceObject && !_fieldTower2Carriers.IsNamedObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldTower2Carriers)).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldType != null  && !_fieldType.IsResourceObject && !_fieldType.IsNamedObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldType)).InternalGetChildSubObjects(childObjects);
				}
				// The hook can append further sub-objects after the generated ones.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.InternalGetChildSubObjects(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>Internal method used for managing the code lifetime and validity of the instance data.</para>
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Same lossless int-to-long widening as the other obsolete overloads.
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// <para>Internal method used for managing the code lifetime and validity of the instance data.</para>
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns></returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Order and matching rules are those of the shallow search, but the answer is only
				// true or false.
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldTower1Carriers != null)
				{
					if (_fieldTower1Carriers.OID_Long == nOid)
					{
						return true;
					}
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldTower1Carriers)).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldTower2Carriers != null)
				{
					if (_fieldTower2Carriers.OID_Long == nOid)
					{
						return true;
					}
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldTower2Carriers)).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// The type is tested only if already resolved; a type known only by its coupler
				// OID is not loaded here.
				if (_fieldType != null)
				{
					if (_fieldType.OID_Long == nOid)
					{
						return true;
					}
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) (_fieldType)).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// False is returned only if the hook also finds no reference.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.InternalIsReferencedInHierarchy(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}
		#endregion // Generated Code
	}
}
