/*
 * Lets a NozzleType locate, collect and check objects held in its seven child fields: cross
 * section, comments, interfering outline, external links, nozzle contamination scan, nozzle tip
 * DIPF and advanced settings. Every method visits these fields in that same fixed order, skips
 * null ones, and hands the work to the child through the InternalIObject interface, so the search
 * recurses down the whole object tree. After the fields, each method calls its matching
 * On-prefixed method with the same arguments, so that call is the last word on the result. Any
 * exception is logged with the method's name and rethrown unchanged.
 */
#pragma warning disable
#region Using

using System;
using System.Collections.Generic;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Factories;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Serializers.Xml;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Serializers.Binary;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Serializers.Json;
using Cyretix.As.Oib.SiplacePro.Proxy.RuleChecker;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Exceptions;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BusinessObjects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers.ValidationHelpers.Polygon;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Unit;


#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
#pragma warning disable

    public sealed partial class NozzleType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ICustomizableResourceObject				
	{
	
    #region InternalFindObjectDeep / InternalFindServerObject / InternalGetChildServerObjects / InternalGetChildSubObjects / InternalIsReferencedInHierarchy

	    /// <summary>
	    /// Find a propagated object via deep search.
	    /// </summary>
        /// <param name="nOid">The OID to find.</param>
	    /// <returns>The propagated object with the requested OID or null if not found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            // The whole search sits in one try block, so an exception from this object or from any
            // child's recursive search is logged here and then passed on to the caller.
            try
            {
                // Holds each child's search result in turn; a non-null value ends the search at
                // once, so later fields are not visited.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject nativeIObject = null;

	            // This object is checked before any child, so if a child shares this OID, this
	            // object is still the one returned.
	            if (OID_Long == nOid)
				{
					return this;
				}

                // A null field has nothing to search and is skipped without error, so an object
                // with no children set falls through to the final call and returns what that call
                // returns.
                if (_fieldCrossSection != null)
                {
                    // The child's own OID is compared here, before descending into it, so the
                    // child itself beats anything with the same OID inside its subtree.
                    if (_fieldCrossSection.OID_Long == nOid)
                    {
                        return _fieldCrossSection;
                    }

                    // The cast throws InvalidCastException if the field's object does not
                    // implement InternalIObject; the catch below logs and rethrows it. When the
                    // child's subtree has no match, the result is null and the search moves to the
                    // next field.
                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCrossSection).InternalFindObjectDeep(nOid);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

                // Fields are searched in declaration order, so duplicates resolve by position: if
                // OID 42 is found under the cross section and also equals the comments object's
                // OID, the object under the cross section is returned and the comments field is
                // never checked.
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

                if (_fieldInterferingOutline != null)
                {
                    if (_fieldInterferingOutline.OID_Long == nOid)
                    {
                        return _fieldInterferingOutline;
                    }

                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInterferingOutline).InternalFindObjectDeep(nOid);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

                if (_fieldNozzleContaminationScan != null)
                {
                    if (_fieldNozzleContaminationScan.OID_Long == nOid)
                    {
                        return _fieldNozzleContaminationScan;
                    }

                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldNozzleContaminationScan).InternalFindObjectDeep(nOid);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

                if (_fieldNozzleTipDIPF != null)
                {
                    if (_fieldNozzleTipDIPF.OID_Long == nOid)
                    {
                        return _fieldNozzleTipDIPF;
                    }

                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldNozzleTipDIPF).InternalFindObjectDeep(nOid);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

                if (_fieldAdvancedSettings != null)
                {
                    if (_fieldAdvancedSettings.OID_Long == nOid)
                    {
                        return _fieldAdvancedSettings;
                    }

                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAdvancedSettings).InternalFindObjectDeep(nOid);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

			    // Reached only when neither this object nor any of the seven fields or their
			    // subtrees matched, so whatever this call returns, null included, becomes the
			    // result.
			    nativeIObject = OnInternalFindObjectDeep(nOid);

                return nativeIObject;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the original exception with its stack trace intact, so
                // logging here does not change what the caller catches.
                Logger.DoLog("NozzleType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

	    /// <summary>
	    /// Find a propagated server object via deep search.
	    /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to find.</param>
	    /// <returns>The propagated server object or null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widening int to long is lossless, so every int OID maps to the same long value, for
            // example 7 to 7L and -1 to -1L; all work happens in the long overload.
            return InternalFindServerObject((long)nServerObjectId);
        }

	    /// <summary>
	    /// Find a propagated server object via deep search.
	    /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to find.</param>
	    /// <returns>The propagated server object or null if not found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            // Same layout as InternalFindObjectDeep, but it asks each child to search itself with
            // InternalFindServerObject rather than checking the child's OID here.
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject nativeIObject = null;

	            // This object is matched first, so its own OID is returned before any child is
	            // asked.
	            if (OID_Long == nServerObjectId)
	            {
	                return this;
	            }

                // Unlike InternalFindObjectDeep, the child's OID is not compared here; whether the
                // child itself counts as a match is left to the child's own
                // InternalFindServerObject.
                if (_fieldCrossSection != null)
                {
                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCrossSection).InternalFindServerObject(nServerObjectId);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

                if (_fieldComments != null)
                {
                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

                if (_fieldInterferingOutline != null)
                {
                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInterferingOutline).InternalFindServerObject(nServerObjectId);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

                if (_fieldNozzleContaminationScan != null)
                {
                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldNozzleContaminationScan).InternalFindServerObject(nServerObjectId);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

                if (_fieldNozzleTipDIPF != null)
                {
                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldNozzleTipDIPF).InternalFindServerObject(nServerObjectId);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

                if (_fieldAdvancedSettings != null)
                {
                    nativeIObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAdvancedSettings).InternalFindServerObject(nServerObjectId);
                    if (null != nativeIObject)
                    {
                        return nativeIObject;
                    }
                }

			    // Only consulted after all seven fields failed to match; its return value,
			    // possibly null, is passed straight back.
			    nativeIObject = OnInternalFindServerObject(nServerObjectId);

                return nativeIObject;
            }
            catch (Exception ex)
            {
                // Logs with this method's name and rethrows the same exception object.
                Logger.DoLog("NozzleType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

	    /// <summary>
	    /// Gets the child server objects of the object.
	    /// This includes all child server objects also through deep search.
	    /// </summary>
	    /// <param name="bOnlyIncludeLoaded">Flag, indicating whether all child objects are included or only such that are loaded.</param>
	    /// <param name="nHierarchyLevel">The current hierarchy level</param>
	    /// <param name="dictServerObjects">The dictionary, containing all server objects so far.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The increment below changes only this call's copy of the int, so the caller's level
            // is untouched and every child plus the final call receive the same level; called with
            // 0, each child is passed 1.
            try
            {
                // increase hierarchy level
                nHierarchyLevel++;
				
                // Children that report IsResourceObject are not descended into, so nothing beneath
                // them reaches the dictionary from this path; null fields are skipped by the first
                // test before IsResourceObject is read.
                if ((null != _fieldCrossSection) && (!_fieldCrossSection.IsResourceObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCrossSection).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((null != _fieldComments) && (!_fieldComments.IsResourceObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((null != _fieldInterferingOutline) && (!_fieldInterferingOutline.IsResourceObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInterferingOutline).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((null != _fieldExternalLinks) && (!_fieldExternalLinks.IsResourceObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((null != _fieldNozzleContaminationScan) && (!_fieldNozzleContaminationScan.IsResourceObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldNozzleContaminationScan).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((null != _fieldNozzleTipDIPF) && (!_fieldNozzleTipDIPF.IsResourceObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldNozzleTipDIPF).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if ((null != _fieldAdvancedSettings) && (!_fieldAdvancedSettings.IsResourceObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAdvancedSettings).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }


                // Receives the already incremented level and the same dictionary the children have
                // filled so far. This method adds no entry for itself, so any entries come only
                // from the called methods.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                // Logs and rethrows; entries that children added to the dictionary before the
                // failure stay in it.
                Logger.DoLog("NozzleType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

	    /// <summary>
	    /// Gets the child sub objects of the object.
	    /// This includes all child sub objects also through deep search.
	    /// In contrast to server objects, sub objects are simple sub value objects
	    /// and have no id. They are identified by their parent 
	    /// and their position inside a collection.
	    /// </summary>
	    /// <param name="childObjects">a reference to a list containing all child objects.</param>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // The caller's list is shared across the whole recursion and receives every collected
            // sub object; nothing is cleared or returned here.
            try
            {
                // A child is skipped if it is null, a resource object or a named object, so only
                // unnamed, non-resource children are descended into. The null test comes first, so
                // the property reads never run on a null field.
                if ((null != _fieldCrossSection) && (!_fieldCrossSection.IsResourceObject) && (!_fieldCrossSection.IsNamedObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCrossSection).InternalGetChildSubObjects(childObjects);
                }

                if ((null != _fieldComments) && (!_fieldComments.IsResourceObject) && (!_fieldComments.IsNamedObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }

                if ((null != _fieldInterferingOutline) && (!_fieldInterferingOutline.IsResourceObject) && (!_fieldInterferingOutline.IsNamedObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInterferingOutline).InternalGetChildSubObjects(childObjects);
                }

                if ((null != _fieldExternalLinks) && (!_fieldExternalLinks.IsResourceObject) && (!_fieldExternalLinks.IsNamedObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                if ((null != _fieldNozzleContaminationScan) && (!_fieldNozzleContaminationScan.IsResourceObject) && (!_fieldNozzleContaminationScan.IsNamedObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldNozzleContaminationScan).InternalGetChildSubObjects(childObjects);
                }

                if ((null != _fieldNozzleTipDIPF) && (!_fieldNozzleTipDIPF.IsResourceObject) && (!_fieldNozzleTipDIPF.IsNamedObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldNozzleTipDIPF).InternalGetChildSubObjects(childObjects);
                }

                if ((null != _fieldAdvancedSettings) && (!_fieldAdvancedSettings.IsResourceObject) && (!_fieldAdvancedSettings.IsNamedObject))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAdvancedSettings).InternalGetChildSubObjects(childObjects);
                }
				

                // Called last with the same list, after all eligible fields have been visited in
                // the fixed order.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                // Any items appended by children before the exception remain in the caller's list
                // after the rethrow.
                Logger.DoLog("NozzleType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

	    /// <summary>
	    /// Does a deep search to see whether the object with the requested OID 
	    /// is referenced anywhere in the receiver's hierarchy.
	    /// </summary>
	    /// <param name="nOid">The OID of the object to be checked for reference to.</param>
	    /// <returns><c>true</c> if the requested OID is referenced somewhere in the receiver's hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID without loss and defers to the long overload.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

	    /// <summary>
	    /// Does a deep search to see whether the object with the requested OID 
	    /// is referenced anywhere in the receiver's hierarchy.
	    /// </summary>
	    /// <param name="nOid">The OID of the object to be checked for reference to.</param>
	    /// <returns><c>true</c> if the requested OID is referenced somewhere in the receiver's hierarchy.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Mirrors InternalFindObjectDeep but answers only yes or no, stopping at the first
            // match found.
            try
            {
	            // Equal OIDs on this object count as a reference, so asking about this object's
	            // own OID returns true.
	            if (OID_Long == nOid)
				{
					return true;
				}

                // A field whose object has the requested OID counts as referenced even before its
                // subtree is searched.
                if (_fieldCrossSection != null)
                {
                    if (_fieldCrossSection.OID_Long == nOid)
                    {
                        return true;
                    }
                    // Recurses into the child; true from anywhere in its subtree ends the search,
                    // so later fields are not checked.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCrossSection).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldInterferingOutline != null)
                {
                    if (_fieldInterferingOutline.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldInterferingOutline).InternalIsReferencedInHierarchy(nOid))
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
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldNozzleContaminationScan != null)
                {
                    if (_fieldNozzleContaminationScan.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldNozzleContaminationScan).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldNozzleTipDIPF != null)
                {
                    if (_fieldNozzleTipDIPF.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldNozzleTipDIPF).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldAdvancedSettings != null)
                {
                    if (_fieldAdvancedSettings.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldAdvancedSettings).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }


                // With no match in this object or any field, the answer is left entirely to this
                // call; if it returns false, the OID is reported as not referenced.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                // Logs with this method's name and rethrows, so the caller gets an exception
                // rather than false.
                Logger.DoLog("NozzleType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
	
    #endregion

	}
}
