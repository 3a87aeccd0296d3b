using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects{
	/// <summary>
	/// The CAD wizard format.
	/// </summary>
	public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo {
		/// <summary>
		/// Internal search function. Should not be called by the user (System internal).
		/// </summary>
		/// <param name="nOid">IMPORTANT: Use OID_Int or OID_Long instead of OID</param>
		/// <returns>IObject</returns>
		public override IObject InternalFindObjectDeep(long nOid) {
			// Searches this object, then the two illegal-character objects, then the mapping rule,
			// then the partial hook. It returns the first match, or whatever the hook returns,
			// which may be null.
			try {
				IObject oFoundObject = null;
				if (OID_Long==nOid) {
					return this;
				}
				if (_fieldIllegalChars != null)
				{
					if (_fieldIllegalChars.OID_Long==nOid) {
						return _fieldIllegalChars;
					}
					oFoundObject = ((InternalIObject)_fieldIllegalChars).InternalFindObjectDeep(nOid);
					if (oFoundObject != null) {
						return oFoundObject;
					}
				}
				if (this._fieldSystemIllegalChars != null)
				{
					if (this._fieldSystemIllegalChars.OID_Long==nOid) {
						return this._fieldSystemIllegalChars;
					}
					oFoundObject = ((InternalIObject)this._fieldSystemIllegalChars).InternalFindObjectDeep(nOid);
					if (oFoundObject != null) {
						return oFoundObject;
					}
				}
				// The mapping rule is created from its coupler id only when that id is loaded and
				// no instance exists yet, so a deep search can pull it into the session.
				if (_fieldMappingRules == null && _fieldMappingRulesId.IsLoaded) {
					_fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(base.SessionInstance, _fieldMappingRulesId);
				}
				if (_fieldMappingRules != null)
				{
					if (_fieldMappingRules.OID_Long==nOid) {
						return _fieldMappingRules;
					}
					oFoundObject = ((InternalIObject)_fieldMappingRules).InternalFindObjectDeep(nOid);
					if (oFoundObject != null) {
						return oFoundObject;
					}
				}
				oFoundObject = this.OnInternalFindObjectDeep(nOid);
				return oFoundObject;
			} catch (Exception ex) {
				Logger.DoLog("CadWizardFormat.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				// The exception is logged and then rethrown with "throw;" so the caller still sees
				// the original stack trace.
				throw;
			}
		}
		/// <summary>
		/// Deprecated! Please use the new overloaded method which uses OID of type 'long'.
		/// Internal search function. Should not be called by the user (System internal).
		/// </summary>
		/// <param name="nServerObjectId">The internal id of server objects which server object should be found</param>
		/// <returns>found ServerObject (maybe == null)</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId) {
			// Widening int to long is lossless, so both overloads match exactly the same objects.
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Internal search function. Should not be called by the user (System internal).
		/// </summary>
		/// <param name="nServerObjectId">The internal id of server objects which server object should be found</param>
		/// <returns>found ServerObject (maybe == null)</returns>
		public override IObject InternalFindServerObject(long nServerObjectId) {
			// Unlike the deep search, the illegal-character objects are only searched through
			// here, never compared by their own id.
			try {
				IObject oFoundObject = null;
				if (OID_Long==nServerObjectId) {
					return this;
				}
				if (_fieldIllegalChars != null)
				{
					oFoundObject = ((InternalIObject)_fieldIllegalChars).InternalFindServerObject(nServerObjectId);
					if (oFoundObject != null) {
						return oFoundObject;
					}
				}
				if (_fieldSystemIllegalChars != null)
				{
					oFoundObject = ((InternalIObject)_fieldSystemIllegalChars).InternalFindServerObject(nServerObjectId);
					if (oFoundObject != null) {
						return oFoundObject;
					}
				}
				// The mapping rule is matched by its coupler id, so it is only instantiated when
				// that id is the one sought. Its own children are not searched here.
				if (_fieldMappingRulesId.IsLoaded && _fieldMappingRulesId.OID == nServerObjectId)
				{
					if (_fieldMappingRules == null)
					{
						_fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(base.SessionInstance, _fieldMappingRulesId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", new object[]
					{
						nServerObjectId,
						_fieldMappingRules.ObjectType
					});
					return _fieldMappingRules;
				}
				oFoundObject = this.OnInternalFindServerObject(nServerObjectId);
				return oFoundObject;
			} catch (Exception ex) {
				Logger.DoLog("CadWizardFormat.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Serialization of ServerObjects. Should not be called by the user.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
			try {
				// The level is a value parameter, so children are recorded one level below this
				// object without changing the caller's count.
				nHierarchyLevel++;
				// Resource objects are skipped entirely. The illegal-character objects are never
				// added to the dictionary themselves, only walked.
				if (this._fieldIllegalChars != null && (!this._fieldIllegalChars.IsResourceObject))
				{
					((InternalIObject)this._fieldIllegalChars).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (this._fieldSystemIllegalChars != null && (!this._fieldSystemIllegalChars.IsResourceObject))
				{
					((InternalIObject)this._fieldSystemIllegalChars).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// When all objects are requested, an unloaded mapping rule is created first so
				// that it and its children are included.
				if (bOnlyIncludeLoaded == false && _fieldMappingRules == null && _fieldMappingRulesId.IsLoaded) {
					_fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(base.SessionInstance, _fieldMappingRulesId);
				}
				if (_fieldMappingRules != null && _fieldMappingRules.IsServerObject)
				{
					// A rule already in the dictionary keeps the level it was first recorded at,
					// though its children are still walked again.
					if (!dictServerObjects.ContainsKey(_fieldMappingRules)) {
						dictServerObjects.Add(_fieldMappingRules, nHierarchyLevel);
					}
					((InternalIObject)_fieldMappingRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch (Exception ex) {
				Logger.DoLog("CadWizardFormat.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Serialization of SubObjects. Should not be called by the user.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects) {
			try {
				// Resource and named objects are left out of the sub-object list, together with
				// their children.
				if (this._fieldIllegalChars != null && (!this._fieldIllegalChars.IsResourceObject) && (!this._fieldIllegalChars.IsNamedObject))
				{
					((InternalIObject)this._fieldIllegalChars).InternalGetChildSubObjects(childObjects);
				}
				if (this._fieldSystemIllegalChars != null && (!this._fieldSystemIllegalChars.IsResourceObject) && (!this._fieldSystemIllegalChars.IsNamedObject))
				{
					((InternalIObject)this._fieldSystemIllegalChars).InternalGetChildSubObjects(childObjects);
				}
				this.OnInternalGetChildSubObjects(childObjects);
			} catch (Exception ex) {
				Logger.DoLog("CadWizardFormat.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Deprecated! Please use the new overloaded method which uses OID of type 'long'.
		/// Recursive method that looks into depth if this object is referenced by another object.
		///     The search is started by the CrossReferenceHelper.
		/// </summary>
		/// <param name="nOid">IMPORTANT: Use OID_Int or OID_Long instead of OID</param>
		/// <returns>true or false</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid) {
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Recursive method that looks into depth if this object is referenced by another object.
		///     The search is started by the CrossReferenceHelper.
		/// </summary>
		/// <param name="nOid">IMPORTANT: Use OID_Int or OID_Long instead of OID</param>
		/// <returns>true or false</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid) {
			// Returns true if the id belongs to this object or to anything below it.
			try {
				if (OID_Long==nOid) {
					return true;
				}
				if (_fieldIllegalChars != null)
				{
					if (_fieldIllegalChars.OID_Long==nOid) {
						return true;
					}
					if (((InternalIObject)_fieldIllegalChars).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
				}
				if (_fieldSystemIllegalChars != null)
				{
					if (_fieldSystemIllegalChars.OID_Long==nOid) {
						return true;
					}
					if (((InternalIObject)_fieldSystemIllegalChars).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
				}
				// Only a mapping rule that has already been created is checked. Unlike the two
				// searches, this method never loads it from its id.
				if (_fieldMappingRules != null)
				{
					if (_fieldMappingRules.OID_Long==nOid) {
						return true;
					}
					if (((InternalIObject)_fieldMappingRules).InternalIsReferencedInHierarchy(nOid)) {
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			} catch (Exception ex) {
				Logger.DoLog("CadWizardFormat.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
