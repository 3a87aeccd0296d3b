/*
 * Recipe navigation over its object graph: finding an object by OID, collecting child server
 * objects with their hierarchy depth, collecting plain sub-objects, and testing whether an OID
 * occurs in the hierarchy. Each walk looks at the same members: the Setup and PrinterSetup
 * references and six child collections (comments, board elements, board-2 elements, additional
 * operation information, wafer-level package board elements, external links). Setup and
 * PrinterSetup are held as a stored id plus an instance that starts out null;
 * InternalFindServerObject and InternalGetChildServerObjects can create that instance and keep it
 * in the field. Because InternalIsReferencedInHierarchy checks only instances already present, its
 * answer can depend on whether one of the other two ran first. Every method ends with its matching
 * On... hook and logs any exception at Error level before rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

    public sealed partial class Recipe : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {

        /// <summary>
        /// Gets the ServerObject from the inner cache.
        /// </summary>
        /// <param name="nServerObjectId">key to search for</param>
        /// <returns>An instance of the requested object or null if not found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            // The catch logs the failure and rethrows with a bare throw, so callers still receive
            // the original exception and stack trace.
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;

                // The recipe's own OID is checked first, so a lookup for the recipe itself never
                // touches the children.
                if (OID_Long ==  nServerObjectId)
                {
                    return this;
                }

                // The Setup reference matches on its stored id alone. It needs no instance yet:
                // the id only has to be loaded and equal to the requested OID.
                if (_fieldSetupId.IsLoaded && _fieldSetupId.OID == nServerObjectId)
                {
                    // The Setup instance is created from the id on the first match and cached in
                    // _fieldSetup. Later lookups, and InternalIsReferencedInHierarchy, then work
                    // with that same instance.
                    if (_fieldSetup == null)
                        _fieldSetup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldSetup.ObjectType);
                    return _fieldSetup;
                }

                // The collections are searched in a fixed order, and the first non-null result is
                // returned. A null collection is skipped, so its members can't be found through
                // this recipe.
                if (_fieldComments != null)
                {
                    retVal = _fieldComments.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                        return retVal;
                }

                if (_fieldBoardElements != null)
                {
                    retVal = _fieldBoardElements.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                        return retVal;
                }

                if (_fieldBoard2Elements != null)
                {
                    retVal = _fieldBoard2Elements.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                        return retVal;
                }

                if (_fieldAdditionalOperationInformation != null)
                {
                    retVal = _fieldAdditionalOperationInformation.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                        return retVal;
                }

                if (_fieldWaferLevelPackageBoardElements != null)
                {
                    retVal = _fieldWaferLevelPackageBoardElements.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                        return retVal;
                }

                if (_fieldExternalLinks != null)
                {
                    retVal = _fieldExternalLinks.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                        return retVal;
                }

                // PrinterSetup is matched like Setup, but only after all collections. If a
                // collection also yields the same OID, the collection's object is returned
                // instead.
                if (_fieldPrinterSetupId.IsLoaded && _fieldPrinterSetupId.OID == nServerObjectId)
                {
                    if (_fieldPrinterSetup == null)
                        _fieldPrinterSetup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId);
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPrinterSetup.ObjectType);
                    return _fieldPrinterSetup;
                }

                // When nothing above matched, the hook's result is returned unchanged and may be
                // null.
                retVal = OnInternalFindServerObject(nServerObjectId);

                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the child server object from inner cache.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel"></param>
        /// <param name="dictServerObjects"></param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once, so Setup and PrinterSetup are recorded one level below
                // the caller. For example, a call with level 0 stores Setup at 1, and Setup's own
                // recursion records its children at 2.
                nHierarchyLevel = nHierarchyLevel + 1;

                // With bOnlyIncludeLoaded false, a Setup known only by its id is created here so
                // it can be included. With true, only an instance that already exists is
                // considered.
                if (bOnlyIncludeLoaded == false && _fieldSetup == null && _fieldSetupId.IsLoaded)
                    _fieldSetup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);

                // Only objects that report IsServerObject go into the dictionary. A non-server
                // Setup is not recursed into either.
                if (_fieldSetup != null && _fieldSetup.IsServerObject)
                {

                    // The ContainsKey guard keeps the level from the first path that reaches an
                    // object and avoids the exception Dictionary.Add throws on a duplicate key.
                    // The recursion below still runs even when the object was already present.
                    if (!dictServerObjects.ContainsKey(_fieldSetup))
                        dictServerObjects.Add(_fieldSetup, nHierarchyLevel);
                    _fieldSetup.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Collections never enter the dictionary themselves; they only pass the same level
                // down to their members. Collections flagged IsResourceObject are not walked.
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    _fieldComments.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldBoardElements != null && !_fieldBoardElements.IsResourceObject)
                {
                    _fieldBoardElements.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldBoard2Elements != null && !_fieldBoard2Elements.IsResourceObject)
                {
                    _fieldBoard2Elements.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldAdditionalOperationInformation != null && !_fieldAdditionalOperationInformation.IsResourceObject)
                {
                    _fieldAdditionalOperationInformation.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldWaferLevelPackageBoardElements != null && !_fieldWaferLevelPackageBoardElements.IsResourceObject)
                {
                    _fieldWaferLevelPackageBoardElements.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    _fieldExternalLinks.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // PrinterSetup follows the same create, filter, record and recurse steps as Setup,
                // using the same level.
                if (bOnlyIncludeLoaded == false && _fieldPrinterSetup == null && _fieldPrinterSetupId.IsLoaded)
                    _fieldPrinterSetup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterSetup>(SessionInstance, _fieldPrinterSetupId);

                if (_fieldPrinterSetup != null && _fieldPrinterSetup.IsServerObject)
                {

                    if (!dictServerObjects.ContainsKey(_fieldPrinterSetup))
                        dictServerObjects.Add(_fieldPrinterSetup, nHierarchyLevel);
                    _fieldPrinterSetup.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook receives the already-raised level, so anything it adds sits alongside
                // Setup and PrinterSetup.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the child sub objects from inner cache.
        /// </summary>
        /// <param name="childObjects">The list to add child sub objects to.</param>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // Sub-objects come only from collections that are neither resource nor named
                // objects. Setup and PrinterSetup are not visited here, so their contents never
                // reach childObjects.
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    _fieldComments.InternalGetChildSubObjects(childObjects);
                }

                if (_fieldBoardElements != null && !_fieldBoardElements.IsResourceObject && !_fieldBoardElements.IsNamedObject)
                {
                    _fieldBoardElements.InternalGetChildSubObjects(childObjects);
                }

                if (_fieldBoard2Elements != null && !_fieldBoard2Elements.IsResourceObject && !_fieldBoard2Elements.IsNamedObject)
                {
                    _fieldBoard2Elements.InternalGetChildSubObjects(childObjects);
                }

                if (_fieldAdditionalOperationInformation != null && !_fieldAdditionalOperationInformation.IsResourceObject && !_fieldAdditionalOperationInformation.IsNamedObject)
                {
                    _fieldAdditionalOperationInformation.InternalGetChildSubObjects(childObjects);
                }

                if (_fieldWaferLevelPackageBoardElements != null && !_fieldWaferLevelPackageBoardElements.IsResourceObject && !_fieldWaferLevelPackageBoardElements.IsNamedObject)
                {
                    _fieldWaferLevelPackageBoardElements.InternalGetChildSubObjects(childObjects);
                }

                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    _fieldExternalLinks.InternalGetChildSubObjects(childObjects);
                }
                // The hook runs after the collections, so its additions follow theirs in the list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Recipe.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Tests whether the specified object or one of its children 
        /// is referenced by one of the object's attributes.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>True if the object is referenced. False if not.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // The int OID widens to long without loss and takes the same path as the long
            // overload.
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Tests whether the specified object or one of its children 
        /// is referenced by one of the object's attributes.
        /// </summary>
        /// <param name="nOid">The OID to search for.</param>
        /// <returns>True if the object is referenced. False if not.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
          try
          {
            // A match on the recipe's own OID counts as referenced.
            if (OID_Long == nOid)
            {
              return true;
            }

            // Only a Setup instance already held in the field is checked. If the Setup is known
            // only by its id, a matching OID is not found here, unlike in
            // InternalFindServerObject, which compares the id itself.
            if (_fieldSetup != null)
            {
              if (_fieldSetup.OID_Long == nOid)
              {
                return true;
              }
              // The Setup's own hierarchy is searched only after its OID failed to match, and the
              // first true ends the whole search.
              if (_fieldSetup.InternalIsReferencedInHierarchy(nOid))
              {
                return true;
              }
            }

            // Each collection is tested by its own OID first and then through its members. Null
            // collections are skipped, so unloaded members count as not referenced.
            if (_fieldComments != null)
            {
              if (_fieldComments.OID_Long == nOid)
              {
                return true;
              }
              if (_fieldComments.InternalIsReferencedInHierarchy(nOid))
              {
                return true;
              }
            }

            if (_fieldBoardElements != null)
            {
              if (_fieldBoardElements.OID_Long == nOid)
              {
                return true;
              }
              if (_fieldBoardElements.InternalIsReferencedInHierarchy(nOid))
              {
                return true;
              }
            }

            if (_fieldBoard2Elements != null)
            {
              if (_fieldBoard2Elements.OID_Long == nOid)
              {
                return true;
              }
              if (_fieldBoard2Elements.InternalIsReferencedInHierarchy(nOid))
              {
                return true;
              }
            }

            if (_fieldAdditionalOperationInformation != null)
            {
              if (_fieldAdditionalOperationInformation.OID_Long == nOid)
              {
                return true;
              }
              if (_fieldAdditionalOperationInformation.InternalIsReferencedInHierarchy(nOid))
              {
                return true;
              }
            }

            if (_fieldWaferLevelPackageBoardElements != null)
            {
              if (_fieldWaferLevelPackageBoardElements.OID_Long == nOid)
              {
                return true;
              }
              if (_fieldWaferLevelPackageBoardElements.InternalIsReferencedInHierarchy(nOid))
              {
                return true;
              }
            }

            if (_fieldExternalLinks != null)
            {
              if (_fieldExternalLinks.OID_Long == nOid)
              {
                return true;
              }
              if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
              {
                return true;
              }
            }

            // PrinterSetup has the same rule as Setup: a reference known only by id cannot match
            // until an instance has been created.
            if (_fieldPrinterSetup != null)
            {
              if (_fieldPrinterSetup.OID_Long == nOid)
              {
                return true;
              }
              if (_fieldPrinterSetup.InternalIsReferencedInHierarchy(nOid))
              {
                return true;
              }
            }

            // When no member matched, the hook alone decides the result.
            return OnInternalIsReferencedInHierarchy(nOid);
          }
          catch (Exception ex)
          {
            // The failure is logged under this method's name and rethrown without being wrapped.
            Logger.DoLog("Recipe.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }

        }

    }
}
