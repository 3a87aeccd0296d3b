/*
 * Answers hierarchy queries for a recipe by walking the objects it holds directly: finding an
 * object by OID or by server object id, collecting reachable server objects with their depth,
 * collecting sub-objects, and testing whether an OID occurs. Setup and PrinterSetup are kept as a
 * stored id plus an instance field that the find and collect methods can create on demand. The
 * other six children are plain fields that are visited only when they are non-null. Each method
 * tries the children it visits in one fixed order, and falls back to an On… hook of the same name
 * when no child answers. Any exception is logged with the method name and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ExceptionHandling;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Collections;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Proxy class for object Recipe.
	/// </summary>
	public sealed partial class Recipe : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Methods
		#region InternalMethods
		/// <summary>
		/// Depth-first search by OID that returns this on a direct match. For each child it first
		/// searches that child's subtree and only then compares the child's own OID. So a match
		/// inside Setup wins over a match on a later child such as Comments. Calling it can create
		/// the Setup and PrinterSetup instances as a side effect. It returns the hook's result,
		/// possibly null, when every child misses.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectReference = null;
				if (OID == nOid)
				{
					return this;
				}
				// Creates the Setup instance from its stored id when only the id is loaded. The
				// field stays set afterwards, so later calls and the other methods see the
				// instance.
				if ((_fieldSetup == null) && _fieldSetupId.IsLoaded)
				{
					_fieldSetup = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.Setup>(SessionInstance, _fieldSetupId);
				}
				if (_fieldSetup != null)
				{
					// Searches the child's subtree before checking the child's own OID.
					objectReference = _fieldSetup.InternalFindObjectDeep(nOid);
					if (objectReference != null)
					{
						return objectReference;
					}

					if (_fieldSetup.OID == nOid)
					{
						return _fieldSetup;
					}
				}
				if (_fieldComments != null)
				{
					objectReference = _fieldComments.InternalFindObjectDeep(nOid);
					if (objectReference != null)
					{
						return objectReference;
					}

					if (_fieldComments.OID == nOid)
					{
						return _fieldComments;
					}
				}
				if (_fieldBoardElements != null)
				{
					objectReference = _fieldBoardElements.InternalFindObjectDeep(nOid);
					if (objectReference != null)
					{
						return objectReference;
					}

					if (_fieldBoardElements.OID == nOid)
					{
						return _fieldBoardElements;
					}
				}
				if (_fieldBoard2Elements != null)
				{
					objectReference = _fieldBoard2Elements.InternalFindObjectDeep(nOid);
					if (objectReference != null)
					{
						return objectReference;
					}

					if (_fieldBoard2Elements.OID == nOid)
					{
						return _fieldBoard2Elements;
					}
				}
				if (_fieldAdditionalOperationInformation != null)
				{
					objectReference = _fieldAdditionalOperationInformation.InternalFindObjectDeep(nOid);
					if (objectReference != null)
					{
						return objectReference;
					}

					if (_fieldAdditionalOperationInformation.OID == nOid)
					{
						return _fieldAdditionalOperationInformation;
					}
				}
				if (_fieldWaferLevelPackageBoardElements != null)
				{
					objectReference = _fieldWaferLevelPackageBoardElements.InternalFindObjectDeep(nOid);
					if (objectReference != null)
					{
						return objectReference;
					}

					if (_fieldWaferLevelPackageBoardElements.OID == nOid)
					{
						return _fieldWaferLevelPackageBoardElements;
					}
				}
				if (_fieldExternalLinks != null)
				{
					objectReference = _fieldExternalLinks.InternalFindObjectDeep(nOid);
					if (objectReference != null)
					{
						return objectReference;
					}

					if (_fieldExternalLinks.OID == nOid)
					{
						return _fieldExternalLinks;
					}
				}
				// Same on-demand creation as for Setup, done just before PrinterSetup, the last
				// child searched.
				if ((_fieldPrinterSetup == null) && _fieldPrinterSetupId.IsLoaded)
				{
					_fieldPrinterSetup = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.PrinterSetup>(SessionInstance, _fieldPrinterSetupId);
				}
				if (_fieldPrinterSetup != null)
				{
					objectReference = _fieldPrinterSetup.InternalFindObjectDeep(nOid);
					if (objectReference != null)
					{
						return objectReference;
					}

					if (_fieldPrinterSetup.OID == nOid)
					{
						return _fieldPrinterSetup;
					}
				}
				// Reached only after all eight children miss; the hook's result, null included, is
				// returned unchanged.
				objectReference = OnInternalFindObjectDeep(nOid);
				return objectReference;
			}
			catch (Exception e)
			{
				// The bare throw rethrows the same exception with its original stack trace after
				// logging.
				Logger.DoLog("Recipe.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Lookup by server object id. Setup and PrinterSetup are matched only against their stored
		/// id and are never searched inside. Their instance is created only when that id matches,
		/// so a miss creates nothing. The six other children are searched recursively. For example,
		/// if nServerObjectId equals _fieldSetupId.OID, Setup is created if needed, logged and
		/// returned without Comments being checked.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objectReference = null;
				if (OID == nServerObjectId)
				{
					return this;
				}
				// Compares with the stored id's OID, so the match works before the Setup instance
				// exists.
				if (_fieldSetupId.IsLoaded && _fieldSetupId.OID == nServerObjectId)
				{
					if (_fieldSetup == null)
					{
						_fieldSetup = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.Setup>(SessionInstance, _fieldSetupId);
					}
					// Records the hit together with the found object's type.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetup.ObjectType);
					return _fieldSetup;
				}
				if (_fieldComments != null)
				{
					objectReference = _fieldComments.InternalFindServerObject(nServerObjectId);
					if (objectReference != null)
					{
						return objectReference;
					}
				}
				if (_fieldBoardElements != null)
				{
					objectReference = _fieldBoardElements.InternalFindServerObject(nServerObjectId);
					if (objectReference != null)
					{
						return objectReference;
					}
				}
				if (_fieldBoard2Elements != null)
				{
					objectReference = _fieldBoard2Elements.InternalFindServerObject(nServerObjectId);
					if (objectReference != null)
					{
						return objectReference;
					}
				}
				if (_fieldAdditionalOperationInformation != null)
				{
					objectReference = _fieldAdditionalOperationInformation.InternalFindServerObject(nServerObjectId);
					if (objectReference != null)
					{
						return objectReference;
					}
				}
				if (_fieldWaferLevelPackageBoardElements != null)
				{
					objectReference = _fieldWaferLevelPackageBoardElements.InternalFindServerObject(nServerObjectId);
					if (objectReference != null)
					{
						return objectReference;
					}
				}
				if (_fieldExternalLinks != null)
				{
					objectReference = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
					if (objectReference != null)
					{
						return objectReference;
					}
				}
				// Checked last among the children, after all six recursive searches have missed.
				if (_fieldPrinterSetupId.IsLoaded && _fieldPrinterSetupId.OID == nServerObjectId)
				{
					if (_fieldPrinterSetup == null)
					{
						_fieldPrinterSetup = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.PrinterSetup>(SessionInstance, _fieldPrinterSetupId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPrinterSetup.ObjectType);
					return _fieldPrinterSetup;
				}
				// Hook runs only when neither stored id nor any child matched.
				objectReference = OnInternalFindServerObject(nServerObjectId);
				return objectReference;
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Fills dictServerObjects with each reachable server object mapped to its hierarchy depth.
		/// nHierarchyLevel is raised once on entry, so everything found at this level is recorded
		/// one deeper than the caller. Called with 0, Setup is stored at 1 and Setup's own children
		/// one level further down. An object that is already a key keeps the level it got first.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;
				// With bOnlyIncludeLoaded true, a Setup known only by its id is left uncreated and
				// therefore skipped.
				if (!bOnlyIncludeLoaded)
				{
					if ((_fieldSetup == null) && _fieldSetupId.IsLoaded)
					{
						_fieldSetup = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.Setup>(SessionInstance, _fieldSetupId);
					}
				}
				// Setup is added and walked only if it is a server object; otherwise neither it
				// nor its subtree is visited here.
				if ((_fieldSetup != null) && _fieldSetup.IsServerObject)
				{
					// Dictionary.Add throws on a duplicate key, so the guard lets an object
					// reachable along several paths be met again without failing.
					if (!dictServerObjects.ContainsKey(_fieldSetup))
					{
						dictServerObjects.Add(_fieldSetup, nHierarchyLevel);
					}

					// The recursion runs even when the key already existed, so a shared subtree is
					// walked again but adds no duplicates.
					_fieldSetup.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// These six children are never added themselves. They are only recursed into, with
				// the already raised level, and skipped when they are resource objects.
				if ((_fieldComments != null) && !_fieldComments.IsResourceObject)
				{
					_fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldBoardElements != null) && !_fieldBoardElements.IsResourceObject)
				{
					_fieldBoardElements.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldBoard2Elements != null) && !_fieldBoard2Elements.IsResourceObject)
				{
					_fieldBoard2Elements.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldAdditionalOperationInformation != null) && !_fieldAdditionalOperationInformation.IsResourceObject)
				{
					_fieldAdditionalOperationInformation.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldWaferLevelPackageBoardElements != null) && !_fieldWaferLevelPackageBoardElements.IsResourceObject)
				{
					_fieldWaferLevelPackageBoardElements.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject)
				{
					_fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Same on-demand rule as for Setup: PrinterSetup is created only when loaded
				// objects are not the only ones wanted.
				if (!bOnlyIncludeLoaded)
				{
					if ((_fieldPrinterSetup == null) && _fieldPrinterSetupId.IsLoaded)
					{
						_fieldPrinterSetup = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.PrinterSetup>(SessionInstance, _fieldPrinterSetupId);
					}
				}
				if ((_fieldPrinterSetup != null) && _fieldPrinterSetup.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldPrinterSetup))
					{
						dictServerObjects.Add(_fieldPrinterSetup, nHierarchyLevel);
					}

					_fieldPrinterSetup.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook receives the raised level, the same one used for the children above.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Collects sub-objects into childObjects by delegating to the six plain children only.
		/// Setup and PrinterSetup are not visited. A child that is a resource object or a named
		/// object is skipped together with its subtree. Nothing is added at this level except by
		/// the children and the hook.
		/// </summary>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				if ((_fieldComments != null) && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					_fieldComments.InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldBoardElements != null) && !_fieldBoardElements.IsResourceObject && !_fieldBoardElements.IsNamedObject)
				{
					_fieldBoardElements.InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldBoard2Elements != null) && !_fieldBoard2Elements.IsResourceObject && !_fieldBoard2Elements.IsNamedObject)
				{
					_fieldBoard2Elements.InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldAdditionalOperationInformation != null) && !_fieldAdditionalOperationInformation.IsResourceObject && !_fieldAdditionalOperationInformation.IsNamedObject)
				{
					_fieldAdditionalOperationInformation.InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldWaferLevelPackageBoardElements != null) && !_fieldWaferLevelPackageBoardElements.IsResourceObject && !_fieldWaferLevelPackageBoardElements.IsNamedObject)
				{
					_fieldWaferLevelPackageBoardElements.InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					_fieldExternalLinks.InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Returns true if nOid is this recipe or occurs in any child's hierarchy. Unlike the find
		/// methods, it never creates an instance from a stored id. So a Setup or PrinterSetup that
		/// is known only by id is not searched. When nothing matches, the hook's answer decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}
				if (_fieldSetup != null)
				{
					// Asks the subtree first, then the child's own OID, the same order as the deep
					// find.
					if (_fieldSetup.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (_fieldSetup.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (_fieldComments.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldBoardElements != null)
				{
					if (_fieldBoardElements.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (_fieldBoardElements.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldBoard2Elements != null)
				{
					if (_fieldBoard2Elements.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (_fieldBoard2Elements.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldAdditionalOperationInformation != null)
				{
					if (_fieldAdditionalOperationInformation.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (_fieldAdditionalOperationInformation.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldWaferLevelPackageBoardElements != null)
				{
					if (_fieldWaferLevelPackageBoardElements.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (_fieldWaferLevelPackageBoardElements.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (_fieldExternalLinks.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldPrinterSetup != null)
				{
					if (_fieldPrinterSetup.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (_fieldPrinterSetup.OID == nOid)
					{
						return true;
					}
				}
				// Hook decides only after all eight children have returned no match.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("Recipe.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		#endregion
	}
}
