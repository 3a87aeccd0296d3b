using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Locates a server object that is part of the ObjectHierarchy of this instance and has the given oid.
		/// </summary>
		/// <param name="nServerObjectId">the oid of the server object to be returned.</param>
		/// <returns>instance of server object or null if requested object was not found.</returns>		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// int widens to long without loss, so negative and large int OIDs reach the long
			// overload unchanged.
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Locates a server object that is part of the ObjectHierarchy of this instance and has the given oid.
		/// </summary>
		/// <param name="nServerObjectId">the oid of the server object to be returned.</param>
		/// <returns>instance of server object or null if requested object was not found.</returns>		
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject mFound = null;

			// The debug check only saves formatting the start message. The result messages in
			// finally are logged on every call.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
			}
		
			try
			{
				mFound = InternalFindServerObject(nServerObjectId);
			}
			
			catch (Exception exception)
			{
				Logger.DoLog("Table.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// The finally block runs before an exception propagates. In that case mFound is
				// still null, so "did not find" is logged just ahead of the error.
				if(mFound != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, mFound.GetType().Name, this.ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
				}
			}
			return mFound;
		}

						
		
		/// <summary>
		/// Returns a SerObject with the supplied OID if it exists is part of the ObjectHierarchy of this instance (Deep)
		/// </summary>
		/// <param name="nOid">The Instance-OID of the Object being searched for. ex. 12.Barcode will locate the Barcode-171 Object</param>
		/// <returns>Found SerObject or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Returns a SerObject with the supplied OID if it exists is part of the ObjectHierarchy of this instance (Deep)
		/// </summary>
		/// <param name="nOid">The Instance-OID of the Object being searched for. ex. 12.Barcode will locate the Barcode-171 Object</param>
		/// <returns>Found SerObject or null</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject mFound = null;
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
			}
		
			try
			{
				mFound = InternalFindObjectDeep(nOid);
			}
			
			catch (Exception exception)
			{
				Logger.DoLog("Table.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if(mFound != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, mFound.GetType().Name, this.ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
				}
			}
			
			return mFound;
		}

		/// <summary>
		/// Returns a SerObject with the supplied OID if it exists is part of the ObjectHierarchy of this instance
		/// </summary>
		/// <param name="nOid">The Instance-OID of the Object being searched for. ex. 12.Barcode will locate the Barcode-171 Object</param>
		/// <returns>Found SerObject or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Returns a SerObject with the supplied OID if it exists is part of the ObjectHierarchy of this instance
		/// </summary>
		/// <param name="nOid">The Instance-OID of the Object being searched for. ex. 12.Barcode will locate the Barcode-171 Object</param>
		/// <returns>Found SerObject or null</returns>
		public override IObject FindObject(long nOid)
		{
			IObject mFound = null;
		
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
			}
		
			try
			{
				mFound = InternalFindObject(nOid);
			}
			
			catch (Exception exception)
			{
				Logger.DoLog("Table.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if(mFound != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, mFound.GetType().Name, this.ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
				}
			}
			
			return mFound; 
		}

		/// <summary>
		/// Determines whether the object is reference in the hierarchy i.e. it cannot be deleted.
		/// </summary>
		/// <param name="nOid">The Instance-OID of the Object being checked.</param>
		/// <returns>True/False</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
        
		/// <summary>
		/// Determines whether the object is reference in the hierarchy i.e. it cannot be deleted.
		/// </summary>
		/// <param name="nOid">The Instance-OID of the Object being checked.</param>
		/// <returns>True/False</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bFound = false;
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
			}
		
			try
			{
				bFound = InternalIsReferencedInHierarchy(nOid);
			}
			
			catch (Exception exception)
			{
				Logger.DoLog("Table.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, this.ToString());
			}
			
			return bFound;
		}

		/// <summary>
		/// Puts all child objects of this instance and its den children into childObjects list.
		/// </summary>
		/// <param name="childObjects">List containing child server objects of this isntance including den of children</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// The check sits outside the try, so a null argument throws without being logged as an
			// error.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			
			catch (Exception exception)
			{
				Logger.DoLog("Table.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Puts all child objects of this instance and its den children into childObjects list.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if true only objects for which isLoaded == true are returned.</param>
		/// <param name="dictServerObjects">Dictionary containing child server objects of this instance including den of children</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The check sits outside the try, so a null dictionary throws without an error log,
			// and the finally block never reads Count on null.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception mException)
			{
				Logger.DoLog("Table.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, mException);
				throw;
			}
			finally
			{
				// Count covers everything in the dictionary, including entries the caller put in
				// before this call. This also runs when the collection failed.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Reverts a single property change of this instance and keeps the replaced value for redo.
		/// </summary>
		/// <param name="operation">The undo operation holding the property to revert.</param>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read, so each undo operation is expected
			// to carry exactly one property change.
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;

			switch (propertyId)
			{
			case PropertyId.Table_OffsetX:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
				// The current value is boxed before it is overwritten so it can be handed back for
				// redo.
				object oldOffsetX = _fieldOffsetX;
				// This unboxing requires a boxed Double; a boxed value of any other numeric type
				// throws InvalidCastException and leaves the field unchanged.
				_fieldOffsetX = (System.Double)value;
				value = oldOffsetX;
				break;
			case PropertyId.Table_OffsetY:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
				object oldOffsetY = _fieldOffsetY;
				_fieldOffsetY = (System.Double)value;
				value = oldOffsetY;
				break;
			case PropertyId.Table_OffsetZ:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + value + "].", "Undo");
				object oldOffsetZ = _fieldOffsetZ;
				_fieldOffsetZ = (System.Double)value;
				value = oldOffsetZ;
				break;
			case PropertyId.Table_Frozen:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFrozen.ToString() + "] Orig Value = [" + value + "].", "Undo");
				object oldFrozen = _fieldFrozen;
				_fieldFrozen = (System.Boolean)value;
				value = oldFrozen;
				break;
			case PropertyId.Table_SplitLevel:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSplitLevel + "] Orig Value = [" + value + "].", "Undo");
				object oldSplitLevel = _fieldSplitLevel;
				_fieldSplitLevel = (System.Int32)value;
				value = oldSplitLevel;
				break;
			case PropertyId.Table_TypeRef:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldType + "] Orig Value = [" + value + "].", "Undo");
				TableType oldType = _fieldType;
				_fieldType = (TableType)value;
				// The id coupler is kept in step with the reference. A null type is stored as OID
				// 0, so the stale id of the replaced type never survives.
				if (_fieldType != null)
				{
					_fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
				}
				else
				{
					_fieldTypeId.SetOID(0L, SessionInstance);
				}
				value = oldType;
				break;
			default:
				// Properties not handled here are reverted by the custom hook, and whatever value
				// it returns is stored for redo.
				value = OnCustomUndo(propertyId, value);
				break;
			}

			// Writing the swapped value back leaves the operation holding the value that was just
			// replaced, so replaying the same operation acts as redo. Without this step, a redo
			// would set the already reverted value again.
			undoProperty.Value = value;
		}

		/// <summary>
		/// Locates a server object that is part of the ObjectHierarchy of this instance and has the given OID.
		/// </summary>
		/// <param name="nOid">the OID of the server object to be located.</param>
		/// <returns>Object if Object is part of the ObjectHierarchy, otherwise null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Locates a server object that is part of the ObjectHierarchy of this instance and has the given OID.
		/// </summary>
		/// <param name="nOid">the OID of the server object to be located.</param>
		/// <returns>Object if Object is part of the ObjectHierarchy, otherwise null.</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// A shallow search only compares this table's own OID and then its direct
				// sub-objects. Use the deep variant to go further down.
				if (OID_Long == nOid)
				{
					return this;
				}
                
				return InternalFindSubObject(nOid);
			}
            
			catch (Exception exception)
			{
				Logger.DoLog("Table.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
        
		/// <summary>
		/// Locates a server object that is part of the ObjectHierarchy of this instance and has the given OID.
		/// </summary>
		/// <param name="nOid">the OID of the server object to be located.</param>
		/// <returns>Object if Object is part of the ObjectHierarchy, otherwise null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Locates a server object that is part of the ObjectHierarchy of this instance and has the given OID.
		/// </summary>
		/// <param name="nOid">the OID of the server object to be located.</param>
		/// <returns>Object if Object is part of the ObjectHierarchy, otherwise null.</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject foundOID = null;
							
				if (OID_Long == nOid)
				{
					return this;
				}
                
				//
				// Objects are part of ObjectHierarchy when they
				// - are contained within the ObjectHierarchy
				// - have the requested OID and
				// - are not marked for deletion yet
				//
                
				if (_fieldTrackAreas != null)
				{
					if(_fieldTrackAreas.OID_Long == nOid)
					{
						return _fieldTrackAreas;
					}
					foundOID = ((InternalIObject)_fieldTrackAreas).InternalFindObjectDeep(nOid);
					if(foundOID != null)
					{
						return foundOID;
					}
				}
                
				if (_fieldComments != null)
				{
					if(_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}
					foundOID = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if(foundOID != null)
					{
						return foundOID;
					}
				}
                
				if (_fieldTrackInformations != null)
				{
					if(_fieldTrackInformations.OID_Long == nOid)
					{
						return _fieldTrackInformations;
					}
					foundOID = ((InternalIObject)_fieldTrackInformations).InternalFindObjectDeep(nOid);
					if(foundOID != null)
					{
						return foundOID;
					}
				}
                
				if (_fieldExternalLinks != null)
				{
					if(_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}
					foundOID = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (foundOID != null)
					{
						return foundOID;
					}
				}
   
                
				// If only the type id is loaded, this creates or fetches the TableType instance on
				// demand. A deep search can therefore materialize the type as a side effect.
				if (null == _fieldType && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TableType>(this.SessionInstance, _fieldTypeId);
				}
                
				if (_fieldType != null)
				{
					if(_fieldType.OID_Long == nOid)
					{
						return _fieldType;
					}
					foundOID = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
					if(foundOID != null)
					{
						return foundOID;
					}
				}
				foundOID = OnInternalFindObjectDeep (nOid);
				return foundOID;
			}
			catch (Exception exception)
			{
				Logger.DoLog("Table.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}		
		}

        
		/// <summary>
		/// Determines whether the object is reference in the hierarchy i.e. it cannot be deleted.
		/// </summary>
		/// <param name="nOid">The Instance-OID of the Object being checked.</param>
		/// <returns>True/False</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
        
		/// <summary>
		/// Determines whether the object is reference in the hierarchy i.e. it cannot be deleted.
		/// </summary>
		/// <param name="nOid">The Instance-OID of the Object being checked.</param>
		/// <returns>True/False</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// The table itself counts as referenced when its own OID is asked for.
				if (OID_Long == nOid)
				{
					return true;
				}
                
				if (_fieldTrackAreas != null)
				{
					if (_fieldTrackAreas.OID_Long == nOid)
					{
						return true;
					}
                    
					if (((InternalIObject)_fieldTrackAreas).InternalIsReferencedInHierarchy(nOid))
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
                    
					if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
                
				if (_fieldTrackInformations != null)
				{
					if (_fieldTrackInformations.OID_Long == nOid)
					{
						return true;
					}
                    
					if (((InternalIObject)_fieldTrackInformations).InternalIsReferencedInHierarchy(nOid))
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
                    
					if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
                
				// Only a type instance that is already held is checked here. Unlike the deep
				// search, an id that is loaded without its instance is not turned into an object.
				if (_fieldType != null)
				{
					if (_fieldType.OID_Long == nOid)
					{
						return true;
					}
                    
					if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
                
				// The custom hook is consulted only when none of the generated children report a
				// reference.
				return OnInternalIsReferencedInHierarchy (nOid);
			}
			catch (Exception exception)
			{ 
				Logger.DoLog("Table.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Puts all child objects of this instance and its den children into dictServerObjects dictionary.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if true only objects for which isLoaded == true are returned.</param>
		/// <param name="dictServerObjects">Dictionary containing child server objects of this instance and den children</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before the children are visited, so every child gets
				// the same level, one deeper than this table. For example, a call with 0 passes 1
				// to each child. Because the int is passed by value, the caller's value is
				// unchanged.
				nHierarchyLevel++;
                
				if (_fieldTrackAreas != null)
				{
					// Resource objects and everything below them are left out of the collected
					// set.
					if (!_fieldTrackAreas.IsResourceObject)
					{
						((InternalIObject)_fieldTrackAreas).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
               
				if (_fieldComments != null)
				{
					if (!_fieldComments.IsResourceObject)
					{
						((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
               
				if (_fieldTrackInformations != null)
				{
					if (!_fieldTrackInformations.IsResourceObject)
					{
						((InternalIObject)_fieldTrackInformations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
               
				if (_fieldExternalLinks != null)
				{
					if (!_fieldExternalLinks.IsResourceObject)
					{
						((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
               
				if (_fieldType != null)
				{
					if (!_fieldType.IsResourceObject)
					{
						((InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
               
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
               
			catch (Exception mException)
			{
				Logger.DoLog("Table.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, mException);
				throw;
			}
		}

		/// <summary>
		/// Puts all child objects of this instance and its den children into childObjects list.
		/// </summary>
		/// <param name="childObjects">List containing all child objects of this object instance and its den children</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				if (_fieldTrackAreas != null)
				{
					// Sub-object collection skips named objects as well as resource objects, so it
					// returns a narrower set than InternalGetChildServerObjects.
					if (!_fieldTrackAreas.IsResourceObject && !_fieldTrackAreas.IsNamedObject)
					{
						((InternalIObject)_fieldTrackAreas).InternalGetChildSubObjects(childObjects);
					}
				}
                
				if (_fieldComments != null)
				{
					if (!_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
					{
						((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
					}
				}
                
				if (_fieldTrackInformations != null)
				{
					if (!_fieldTrackInformations.IsResourceObject && !_fieldTrackInformations.IsNamedObject)
					{
						((InternalIObject)_fieldTrackInformations).InternalGetChildSubObjects(childObjects);
					}
				}
                
				if (_fieldExternalLinks != null)
				{
					if (!_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
					{
						((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
					}
				}
                
				if (_fieldType != null)
				{
					if (!_fieldType.IsResourceObject && !_fieldType.IsNamedObject)
					{
						((InternalIObject)_fieldType).InternalGetChildSubObjects(childObjects);
					}
				}
               
				OnInternalGetChildSubObjects(childObjects);
			}
               
			catch (Exception exception)
			{
				Logger.DoLog("Table.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
        
		/// <summary>
		/// Locates a server object that is part of the ObjectHierarchy of this instance and has the given oid.
		/// </summary>
		/// <param name="nServerObjectId">the oid of the server object to be returned.</param>
		/// <returns>instance of server object or null if requested object was not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
        
		/// <summary>
		/// Locates a server object that is part of the ObjectHierarchy of this instance and has the given oid.
		/// </summary>
		/// <param name="nServerObjectId">the oid of the server object to be returned.</param>
		/// <returns>instance of server object or null if requested object was not found.</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject foundOID = null;
				
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
                
				if(_fieldTrackAreas != null )
				{
					foundOID = ((InternalIObject)_fieldTrackAreas).InternalFindServerObject(nServerObjectId);
					if(foundOID != null)
					{
						return foundOID;
					}
				}
                
				if(_fieldComments != null )
				{
					foundOID = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if(foundOID != null)
					{
						return foundOID;
					}
				}
                
				if(_fieldTrackInformations != null )
				{
					foundOID = ((InternalIObject)_fieldTrackInformations).InternalFindServerObject(nServerObjectId);
					if(foundOID != null)
					{
						return foundOID;
					}
				}
                
				if(_fieldExternalLinks != null )
				{
					foundOID = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if(foundOID != null)
					{
						return foundOID;
					}
				}
                
				// The type is matched only by its loaded id and is not searched below. A match
				// creates the instance on demand if it is not yet held.
				if(_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					if(_fieldType == null)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TableType>(this.SessionInstance, _fieldTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}
				foundOID = OnInternalFindServerObject (nServerObjectId);
				return foundOID;
			}
			catch (Exception exception)
			{
				Logger.DoLog("Table.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		
        
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// All four collection fields are dereferenced without a null check, so they must be
			// set before a delete notification arrives. The type reference is not consulted, and
			// handling stops at the first collection that claims the OID.
			if (_fieldTrackAreas.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
            
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
            
			if (_fieldTrackInformations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
            
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
            
			// The custom hook is reached only when no collection claimed the deleted OID.
			return OnCustomProcessDeleteSubObjectNotification (nDeleteSubObjectOid);
		}
        
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order received, and each carries its own version, which
			// is handed on together with the new value.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
                
				switch((PropertyId)packet.PropertyId_Int)
				{
				case PropertyId.Table_OffsetX:
					// NewValue must be boxed as exactly Double here; a packet whose value was
					// boxed as another numeric type throws InvalidCastException, and the remaining
					// packets are not applied.
					SetVersionAndUpdate(PropertyId.Table_OffsetX, nVersion, ref _fieldOffsetX, (System.Double)packet.NewValue);
					break;
				case PropertyId.Table_OffsetY:
					SetVersionAndUpdate(PropertyId.Table_OffsetY, nVersion, ref _fieldOffsetY, (System.Double)packet.NewValue);
					break;
				case PropertyId.Table_OffsetZ:
					SetVersionAndUpdate(PropertyId.Table_OffsetZ, nVersion, ref _fieldOffsetZ, (System.Double)packet.NewValue);
					break;
				case PropertyId.Table_Frozen:
					SetVersionAndUpdate(PropertyId.Table_Frozen, nVersion, ref _fieldFrozen, (System.Boolean)packet.NewValue);
					break;
				case PropertyId.Table_SplitLevel:
					SetVersionAndUpdate(PropertyId.Table_SplitLevel, nVersion, ref _fieldSplitLevel, (System.Int32)packet.NewValue);
					break;
				case PropertyId.Table_TypeRef:
					// The reference arrives as an Int64 OID and is resolved through the id coupler
					// rather than as an object.
					SetVersionAndUpdateReference(PropertyId.Table_TypeRef, nVersion, ref _fieldType, _fieldTypeId, (System.Int64)packet.NewValue);
					break;
				default:
					// Property ids not generated for Table are passed to the custom hook rather
					// than ignored.
					OnCustomProcessUpdateNotification (packet);
					break;
				}
			}
		}
	}
}
