/*
 * Walks the object tree below a CadWizardFormat to find objects by OID, gather server objects,
 * gather sub-objects and check whether an OID is referenced. The walk covers two inline children
 * held directly in fields (_fieldIllegalChars and _fieldSystemIllegalChars) and one coupled child,
 * _fieldMappingRules, which may exist only as the id _fieldMappingRulesId until
 * ObjectInstanceHelper.GetOrCreateServerFromCoupler builds it from SessionInstance and it is
 * cached in the field. Each method checks the fields first and then hands off to its matching
 * On... method, whose result or work completes the call. Every method logs any exception at Error
 * level and rethrows it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// CAD machine specific settings for arbitrary CAD Formats
	/// </summary>
	public sealed partial class CadWizardFormat
		:
		global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,
		
		global::System.Runtime.Serialization.IDeserializationCallback,
		global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy,
		global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
		
	{
		#region InternalIObject Members
		


		/// <see cref="global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalFindObjectDeep(int)" />
		public override	global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject	InternalFindObjectDeep	(int nOid)
		{
			try
			{
				// Holds each child's search result; null means nothing has matched so far.
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tempFoundObject = null;

				// The object itself is checked before any child, so asking for its own OID never
				// touches the fields.
				if (this.OID == nOid)
				{
					return this;
				}

				#region Inline Objects
				
				// Each inline child is searched deeply before its own OID is compared, so a match
				// anywhere beneath it is returned first.
				if (this._fieldIllegalChars != null)
				{
					tempFoundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldIllegalChars).InternalFindObjectDeep(nOid);
					if (tempFoundObject != null)
					{
						return tempFoundObject;
					}

					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldIllegalChars).OID == nOid)
					{
						return this._fieldIllegalChars;
					}
				}
				if (this._fieldSystemIllegalChars != null)
				{
					tempFoundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldSystemIllegalChars).InternalFindObjectDeep(nOid);
					if (tempFoundObject != null)
					{
						return tempFoundObject;
					}

					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldSystemIllegalChars).OID == nOid)
					{
						return this._fieldSystemIllegalChars;
					}
				}
				#endregion

				#region Coupled Objects

				// Lazy materialization: if only the coupled id is loaded, the instance is fetched
				// or created from the session and cached, so a plain search can create the mapping
				// rule object as a side effect.
				if ((this._fieldMappingRules == null) && (this._fieldMappingRulesId.IsLoaded))
				{
					this._fieldMappingRules = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
				}
				if (this._fieldMappingRules != null)
				{
					tempFoundObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldMappingRules).InternalFindObjectDeep(nOid);
					if (tempFoundObject != null)
					{
						return tempFoundObject;
					}

					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldMappingRules).OID == nOid)
					{
						return this._fieldMappingRules;
					}
				}
				#endregion
				
				// No field matched, so the result comes entirely from OnInternalFindObjectDeep and
				// may be null.
				tempFoundObject = OnInternalFindObjectDeep(nOid);

				return tempFoundObject;
			}
			catch (global::System.Exception ex)
			{
				// The bare throw keeps the original stack trace after the error is logged.
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <see cref="global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalFindServerObject" />
		public override	global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject	InternalFindServerObject	(int nServerObjectId)
		{
			try
			{
				global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tempFoundServerObject = null;
				// Unlike InternalFindObjectDeep, the inline children here are searched only
				// through their own InternalFindServerObject, with no separate OID comparison in
				// this method.
				if (this.OID == nServerObjectId)
				{
					return this;
				}
				#region Inline objects
				
				if (this._fieldIllegalChars != null)
				{
					tempFoundServerObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldIllegalChars).InternalFindServerObject(nServerObjectId);
					if (tempFoundServerObject != null)
					{
						return tempFoundServerObject;
					}
				}
				if (this._fieldSystemIllegalChars != null)
				{
					tempFoundServerObject = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldSystemIllegalChars).InternalFindServerObject(nServerObjectId);
					if (tempFoundServerObject != null)
					{
						return tempFoundServerObject;
					}
				}
				#endregion
				#region Coupled objects

				// The coupled child is matched only on its id's OID and is not searched
				// recursively; it is materialized only on a hit. For example, with
				// _fieldMappingRulesId.OID 42, a query for 42 builds and returns the mapping rule,
				// while a query for 43 leaves it untouched and falls through to
				// OnInternalFindServerObject.
				if ((this._fieldMappingRulesId.IsLoaded) && (this._fieldMappingRulesId.OID == nServerObjectId))
				{
					if (this._fieldMappingRules == null)
					{
						this._fieldMappingRules = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
					}
					// Records the hit with the found object's ObjectType, using the logger's
					// default level.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldMappingRules.ObjectType );
					
					return this._fieldMappingRules;
				}
				#endregion
				
				tempFoundServerObject = OnInternalFindServerObject(nServerObjectId);

				return tempFoundServerObject;
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <see cref="global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalGetChildServerObjects" />
		public override	void	InternalGetChildServerObjects	(bool bOnlyIncludeLoaded, int nHierarchyLevel, 
			global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are recorded one level below the caller. If the call arrives with level
				// 0, the mapping rule is stored at level 1, and the same incremented value is
				// passed to the recursive calls.
				nHierarchyLevel++;
				#region Inline objects
				
				// Resource objects are skipped. Inline children are never added to the dictionary
				// themselves; they are only walked so that server objects beneath them get
				// collected.
				if ((this._fieldIllegalChars != null) && (!((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldIllegalChars).IsResourceObject))
				{
					((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldIllegalChars).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((this._fieldSystemIllegalChars != null) && (!((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldSystemIllegalChars).IsResourceObject))
				{
					((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldSystemIllegalChars).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				#endregion

				// When bOnlyIncludeLoaded is false, a coupled child that exists only as an id is
				// materialized so it can be collected. When it is true, only an instance already
				// held in the field is considered.
				if (!bOnlyIncludeLoaded)
				{
					if ((this._fieldMappingRules == null) && (this._fieldMappingRulesId.IsLoaded))
					{
						this._fieldMappingRules = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
					}
				}
				// Only a real server object is recorded. The ContainsKey check keeps the level
				// stored by whoever added it first and prevents Dictionary.Add from throwing on a
				// duplicate key. The recursion into it still runs even when it was already
				// present.
				if ((this._fieldMappingRules != null) && (this._fieldMappingRules.IsServerObject))
				{
					if (!dictServerObjects.ContainsKey(this._fieldMappingRules))
					{
						dictServerObjects.Add(this._fieldMappingRules, nHierarchyLevel);
					}
					((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldMappingRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The extension method receives the already incremented level, the same one used
				// for the fields above.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <see cref="global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalGetChildSubObjects" />
		public override	void	InternalGetChildSubObjects	(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				#region Inline objects
				
				// Sub-objects exclude resource objects and named objects. The coupled mapping rule
				// is not visited at all here, whether it is loaded or not.
				if ((this._fieldIllegalChars != null) && (!((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldIllegalChars).IsResourceObject) && (!((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldIllegalChars).IsNamedObject))
				{
					((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldIllegalChars).InternalGetChildSubObjects(childObjects);
				}
				if ((this._fieldSystemIllegalChars != null) && (!((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldSystemIllegalChars).IsResourceObject) && (!((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldSystemIllegalChars).IsNamedObject))
				{
					((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldSystemIllegalChars).InternalGetChildSubObjects(childObjects);
				}
				#endregion

				// Whatever OnInternalGetChildSubObjects adds is appended after the inline
				// children's entries in childObjects.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (global::System.Exception ex)
			{
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <see cref="global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject.InternalIsReferencedInHierarchy" />
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// The object itself counts as referenced, so the method returns true for its own
				// OID.
				if (this.OID == nOid)
				{
					return true;
				}

				#region Inline objects
				
				// Same order as the deep search: recurse into the child first, then compare the
				// child's own OID.
				if (this._fieldIllegalChars != null)
				{
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldIllegalChars).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldIllegalChars).OID == nOid)
					{
						return true;
					}
				}
				if (this._fieldSystemIllegalChars != null)
				{
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldSystemIllegalChars).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldSystemIllegalChars).OID == nOid)
					{
						return true;
					}
				}
				#endregion

				#region Coupled objects

				// Unlike the find methods, this check does not materialize the coupled child. If
				// only _fieldMappingRulesId is loaded, nothing beneath the mapping rule is
				// examined, and the answer depends on OnInternalIsReferencedInHierarchy.
				if (this._fieldMappingRules != null)
				{
					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldMappingRules).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this._fieldMappingRules).OID == nOid)
					{
						return true;
					}
				}
				#endregion
				
				// Reached only when no field matched; the extension method makes the final
				// decision.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (global::System.Exception ex)
			{
				// The error is logged with this method's name, then rethrown unchanged to the
				// caller.
				global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("CadWizardFormat.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion
	}
}
