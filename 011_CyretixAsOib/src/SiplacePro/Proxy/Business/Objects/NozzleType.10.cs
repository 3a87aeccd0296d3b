/*
 * Collects and searches the objects embedded in a nozzle type, through five fields: cross section,
 * comments, interfering outline, external links and advanced settings. InternalGetChildSubObjects
 * passes the caller's list down to each qualifying field and then to a hook.
 * InternalIsReferencedInHierarchy checks the object's own OID, then each non-null field in the
 * same fixed order, and stops at the first match. Both methods log any exception and rethrow it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utils;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Serialization.XMLDeserialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Validation.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Validation.Services;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ChangeTrackingResults;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Validation;


public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject, IObject , IDeserializationCallback , IProxy , IUndo 
{

	/// <summary>
	/// Returns the contained objects.
	/// </summary>
	/// <param name="childObjects">The list to add found child objects.</param>
	public override void InternalGetChildSubObjects(List<IObject> childObjects)
	{
		try {
			// A field is visited only if it is non-null and is neither a resource object nor a
			// named object, so the walk never descends into resource or named objects.
			if (((_fieldCrossSection != null) && (_fieldCrossSection.IsResourceObject == false))&&(_fieldCrossSection.IsNamedObject == false)) {
				_fieldCrossSection.InternalGetChildSubObjects(childObjects);
			}
			if (((_fieldComments != null) && (_fieldComments.IsResourceObject == false))&&(_fieldComments.IsNamedObject == false)) {
				_fieldComments.InternalGetChildSubObjects(childObjects);
			}
			if (((_fieldInterferingOutline != null) && (_fieldInterferingOutline.IsResourceObject == false))&&(_fieldInterferingOutline.IsNamedObject == false)) {
				_fieldInterferingOutline.InternalGetChildSubObjects(childObjects);
			}
			if (((_fieldExternalLinks != null) && (_fieldExternalLinks.IsResourceObject == false))&&(_fieldExternalLinks.IsNamedObject == false)) {
				_fieldExternalLinks.InternalGetChildSubObjects(childObjects);
			}
			if (((_fieldAdvancedSettings != null) && (_fieldAdvancedSettings.IsResourceObject == false))&&(_fieldAdvancedSettings.IsNamedObject == false)) {
				_fieldAdvancedSettings.InternalGetChildSubObjects(childObjects);
			}
			// The hook runs after all five fields and receives the same list, so anything it adds
			// comes after the fields' contributions.
			OnInternalGetChildSubObjects(childObjects);
		}
		catch (Exception ex) {
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			// A bare throw rethrows the original exception with its stack trace, so callers see
			// the same failure after it is logged.
			throw;
		}
	}

	/// <summary>
	/// Verifies if the OID is referenced in the containment hierarchy.
	/// </summary>
	/// <param name="nOid">The OID to check of.</param>
	/// <returns>True if this object references the given OID in the containment hierarchy.</returns>
	public override bool InternalIsReferencedInHierarchy(int nOid)
	{
		try {
			//test this object isself
			if (this.OID == nOid) {
				// An object counts as referencing its own OID.
				return true;
			}
			//test the CrossSection
			if (_fieldCrossSection != null) {
				// The field's own hierarchy is searched first and its OID second, and either match
				// ends the search. Unlike child collection, this test does not skip resource or
				// named fields.
				if (_fieldCrossSection.InternalIsReferencedInHierarchy(nOid) == true) return true;
				if (_fieldCrossSection.OID == nOid) return true;
			}
			//test the Comments
			if (_fieldComments != null) {
				if (_fieldComments.InternalIsReferencedInHierarchy(nOid) == true) return true;
				if (_fieldComments.OID == nOid) return true;
			}
			//test the InterferingOutline
			if (_fieldInterferingOutline != null) {
				if (_fieldInterferingOutline.InternalIsReferencedInHierarchy(nOid) == true) return true;
				if (_fieldInterferingOutline.OID == nOid) return true;
			}
			//test the ExternalLinks
			if (_fieldExternalLinks != null) {
				if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid) == true) return true;
				if (_fieldExternalLinks.OID == nOid) return true;
			}
			//test the AdvancedSettings
			if (_fieldAdvancedSettings != null) {
				if (_fieldAdvancedSettings.InternalIsReferencedInHierarchy(nOid) == true) return true;
				if (_fieldAdvancedSettings.OID == nOid) return true;
			}
			// This line is reached only when neither this object nor any field matched, and the
			// hook's answer becomes the result.
			return this.OnInternalIsReferencedInHierarchy(nOid);
		}
		catch (Exception ex) {
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			// As in child collection, the exception is logged and then rethrown unchanged.
			throw;
		}
	}
}
