/*
 * Adds to the component package proxy a degree view of its radian angle, and two service
 * operations that derive settings from a feeder type and then reload business rules. It also holds
 * the channel lookup, undo of property changes recorded by the setters, and the Internal traversal
 * methods that the public Find and GetChild wrappers call. Undo swaps cached fields with stored
 * values and makes no service call. The traversal methods visit the default feeder type, fiducial,
 * comments, external links and barcode fiducial in that order, then a hook; not every method
 * visits all of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class ComponentPackage : ServerObjectBase, IDeserializationCallback, IProxy, IUndo 
	{
        #region Property AngleDegrees

        /// <summary>
        /// A derived view of Angle with no field of its own. Reads multiply by Globals.RADTODEG,
        /// and writes go through the Angle setter, so each write makes a service call and a
        /// rollback entry for Angle.
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValue(0.0)]
        public double AngleDegrees
        {
            get
            {
                return Globals.RADTODEG * Angle;
            }

            set
            {
                // The converted value meets Angle's equality short-cut, so a write that converts
                // to the current radian value makes no service call.
                Angle = value * Globals.DEGTORAD;
            }
        }

        #endregion

		#region CRUD

        #region InitializeWith

        /// <summary>
        /// Asks the service to initialise this package from the given feeder type, then calls
        /// BusinessRuleReload. A null feeder type fails when its OID is read, before any
        /// transaction, and the outer catch logs and rethrows it.
        /// </summary>
        public void InitializeWith(IFeederType ifeederType)
        {
            try
            {
                // The OID is read before the scope opens, so a null argument never starts a
                // transaction.
                int oidifeederType = ifeederType.OID;

                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    int _nRetryCounter = 0;
                    while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
                            }
                            else
                            {
                                GetChannel().InitializeWith(OID, oidifeederType);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            // Only WCF and socket failures are retried here. Any other exception
                            // skips Commit and reaches the outer catch, which logs and rethrows
                            // it.
                            ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
                        }
                    }
                    _transactionScope.Commit();
                }

                // Runs after the scope is committed and disposed, and only if no exception reached
                // this point.
                OnInitializeWithBusinessRuleCheck(ifeederType);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentPackage.InitializeWith(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Called after a successful InitializeWith; the feeder type argument is not used, and the
        /// call reloads business rules.
        /// </summary>
        void OnInitializeWithBusinessRuleCheck(IFeederType ifeederType)
        {
            this.BusinessRuleReload();
        }
        #endregion

        #region CopyDefaults

        /// <summary>
        /// Same flow as InitializeWith, but the service operation is CopyDefaults from the given
        /// feeder type; a null argument fails in the same way.
        /// </summary>
        public void CopyDefaults(IFeederType ifeederType)
        {
            try
            {
                int oidifeederType = ifeederType.OID;

                using (TransactionScope _transactionScope = new TransactionScope(SessionInstance))
                {
                    int _nRetryCounter = 0;
                    while (_nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _nRetryCounter);
                            }
                            else
                            {
                                GetChannel().CopyDefaults(OID, oidifeederType);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref _nRetryCounter, sex, SessionInstance);
                        }
                    }
                    _transactionScope.Commit();
                }

                // The business-rule reload runs only after the copy was committed.
                OnCopyDefaultsBusinessRuleCheck(ifeederType);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentPackage.CopyDefaults(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Called after a successful CopyDefaults; like its InitializeWith counterpart, it ignores
        /// the argument.
        /// </summary>
        void OnCopyDefaultsBusinessRuleCheck(IFeederType ifeederType)
        {
            this.BusinessRuleReload();
        }
        #endregion

		#endregion

		#region Channel

        /// <summary>
        /// Looks up the service contract by its name for this proxy's session on every call; the
        /// class keeps no channel field.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentPackage GetChannel()
		{
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentPackage>("IComponentPackage", SessionInstance);
		}

		/// <summary>
		/// Exposes the same session-bound channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region Undo
		
		/// <summary>
		/// Reverses one recorded change. Only the first property of the operation is read, the
		/// stored value is written into the cached field without a service call, and the value it
		/// replaced is stored back into the operation. Example: OffsetX went from 1.0 to 2.5, so
		/// the record holds 1.0; Undo sets the field to 1.0 and the record to 2.5.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only index 0 is used; each operation is expected to carry its property first.
			UndoProperty property = operation[0];
			PropertyId id = property.Id;
			object valueOld = property.Value;

			switch (id)
			{
				case PropertyId.ComponentPackage_OffsetX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp1 = _fieldOffsetX;
					// The stored value must box the field's exact type; unboxing a boxed int as
					// double would throw.
					_fieldOffsetX = (double)valueOld;
					valueOld = tmp1;
					break;
				case PropertyId.ComponentPackage_OffsetY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp2 = _fieldOffsetY;
					_fieldOffsetY = (double)valueOld;
					valueOld = tmp2;
					break;
				case PropertyId.ComponentPackage_OffsetZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp3 = _fieldOffsetZ;
					_fieldOffsetZ = (double)valueOld;
					valueOld = tmp3;
					break;
				case PropertyId.ComponentPackage_Angle:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldAngle + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp4 = _fieldAngle;
					_fieldAngle = (double)valueOld;
					valueOld = tmp4;
					break;
				case PropertyId.ComponentPackage_ToleranceX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldToleranceX + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp5 = _fieldToleranceX;
					_fieldToleranceX = (double)valueOld;
					valueOld = tmp5;
					break;
				case PropertyId.ComponentPackage_ToleranceY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldToleranceY + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp6 = _fieldToleranceY;
					_fieldToleranceY = (double)valueOld;
					valueOld = tmp6;
					break;
				case PropertyId.ComponentPackage_ToleranceZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldToleranceZ + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp7 = _fieldToleranceZ;
					_fieldToleranceZ = (double)valueOld;
					valueOld = tmp7;
					break;
				case PropertyId.ComponentPackage_ToleranceAngle:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldToleranceAngle + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp8 = _fieldToleranceAngle;
					_fieldToleranceAngle = (double)valueOld;
					valueOld = tmp8;
					break;
				case PropertyId.ComponentPackage_DefaultFeederType:
					// Parent and sub-object cache links are moved along with the restored value,
					// matching what the DefaultFeederType setter does.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldDefaultFeederType + "] Orig Value = [" + valueOld + "].", "Undo");
					// Here != between interface-typed values is a reference comparison, so only a
					// different instance is detached.
					if ((_fieldDefaultFeederType != null) && (_fieldDefaultFeederType != (IFeederType)valueOld))
					{
					    ((ObjectBase)_fieldDefaultFeederType).RemoveFromSubObjectCacheAndSetParentNull();
					}
					object tmp9 = _fieldDefaultFeederType;
					_fieldDefaultFeederType = (IFeederType)valueOld;
					if (_fieldDefaultFeederType != null)
					{
					    ((ObjectBase)_fieldDefaultFeederType).SetParent(this, false, true);
						((ObjectBase)_fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
					}
					valueOld = tmp9;
					break;
				case PropertyId.ComponentPackage_OffsetFiducialX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetFiducialX + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp10 = _fieldOffsetFiducialX;
					_fieldOffsetFiducialX = (double)valueOld;
					valueOld = tmp10;
					break;
				case PropertyId.ComponentPackage_OffsetFiducialY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetFiducialY + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp11 = _fieldOffsetFiducialY;
					_fieldOffsetFiducialY = (double)valueOld;
					valueOld = tmp11;
					break;
				case PropertyId.ComponentPackage_FiducialTypeRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldFiducialType + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp12 = _fieldFiducialType;
					// The coupler follows the restored instance; a null value restores OID 0, the
					// same state the setter leaves when clearing.
					_fieldFiducialType = (FiducialType)valueOld;
					if (_fieldFiducialType != null)
					{
						_fieldFiducialTypeId.SetOID(_fieldFiducialType.OID, SessionInstance);
					}
					else
					{
						_fieldFiducialTypeId.SetOID(0, SessionInstance);
					}
					valueOld = tmp12;
					break;
				case PropertyId.ComponentPackage_OffsetBarcodeFiducialX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetBarcodeFiducialX + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp13 = _fieldOffsetBarcodeFiducialX;
					_fieldOffsetBarcodeFiducialX = (double)valueOld;
					valueOld = tmp13;
					break;
				case PropertyId.ComponentPackage_OffsetBarcodeFiducialY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetBarcodeFiducialY + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp14 = _fieldOffsetBarcodeFiducialY;
					_fieldOffsetBarcodeFiducialY = (double)valueOld;
					valueOld = tmp14;
					break;
				case PropertyId.ComponentPackage_BarcodeFiducialTypeRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldBarcodeFiducialType + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp15 = _fieldBarcodeFiducialType;
					// Same restore rule for the barcode coupler.
					_fieldBarcodeFiducialType = (FiducialType)valueOld;
					if (_fieldBarcodeFiducialType != null)
					{
						_fieldBarcodeFiducialTypeId.SetOID(_fieldBarcodeFiducialType.OID, SessionInstance);
					}
					else
					{
						_fieldBarcodeFiducialTypeId.SetOID(0, SessionInstance);
					}
					valueOld = tmp15;
					break;
				case PropertyId.ComponentPackage_BulkFeederXParameterIndex:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldBulkFeederXParameterIndex + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp16 = _fieldBulkFeederXParameterIndex;
					_fieldBulkFeederXParameterIndex = (int)valueOld;
					valueOld = tmp16;
					break;
				case PropertyId.ComponentPackage_CustomWaitingTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldCustomWaitingTime.ToString() + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp17 = _fieldCustomWaitingTime;
					_fieldCustomWaitingTime = (bool)valueOld;
					valueOld = tmp17;
					break;
				case PropertyId.ComponentPackage_XFeederTravelProfile:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldXFeederTravelProfile + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp18 = _fieldXFeederTravelProfile;
					_fieldXFeederTravelProfile = (int)valueOld;
					valueOld = tmp18;
					break;
				case PropertyId.ComponentPackage_Pitch:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldPitch + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp19 = _fieldPitch;
					_fieldPitch = (int)valueOld;
					valueOld = tmp19;
					break;
				case PropertyId.ComponentPackage_WaitTime:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldWaitTime + "] Orig Value = [" + valueOld + "].", "Undo");
					object tmp20 = _fieldWaitTime;
					_fieldWaitTime = (int)valueOld;
					valueOld = tmp20;
					break;
				default:
					// Property ids not handled here go to OnCustomUndo, whose return value is
					// stored back into the record.
					valueOld = OnCustomUndo(id, valueOld);
					break;
			}

			// Writing the swapped value back lets the same operation be applied again to reverse
			// the undo.
			property.Value = valueOld;
		}
		#endregion

		#region FindObject
        /// <summary>
        /// Matches this object by OID first, then defers to InternalFindSubObject for anything
        /// below it.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
			try
			{
				if (OID == nOid)
				{
					return this;
				}

				return InternalFindSubObject(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPackage.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
        }
		#endregion

        #region FindObjectDeep
		/// <summary>
		/// Depth-first search. Each child is searched inside first and then compared itself, and
		/// the first match wins. Fiducial couplers are resolved along the way, so a deep search can
		/// create fiducial proxies as a side effect.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject foundObject = null;

				if (OID == nOid)
				{
					return this;
				}

				if (_fieldDefaultFeederType != null)
				{
					foundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindObjectDeep(nOid);
	                if (foundObject != null)
	                    return foundObject;

					if (_fieldDefaultFeederType.OID == nOid)
						return _fieldDefaultFeederType;
				}
				// Resolution happens before the null check, so a fiducial known only by its OID is
				// still searched.
				if ( (_fieldFiducialType == null) && (_fieldFiducialTypeId.IsLoaded) )
					_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);

				if (_fieldFiducialType != null)
				{
					foundObject = _fieldFiducialType.InternalFindObjectDeep(nOid);
	                if (foundObject != null)
	                    return foundObject;

					if (_fieldFiducialType.OID == nOid)
						return _fieldFiducialType;
				}
				// The collections are searched like objects: their contents first, then their own
				// OID.
				if (_fieldComments != null)
				{
					foundObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
	                if (foundObject != null)
	                    return foundObject;

					if (((IObject)_fieldComments).OID == nOid)
						return _fieldComments;
				}
				if (_fieldExternalLinks != null)
				{
					foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
	                if (foundObject != null)
	                    return foundObject;

					if (((IObject)_fieldExternalLinks).OID == nOid)
						return _fieldExternalLinks;
				}
				if ( (_fieldBarcodeFiducialType == null) && (_fieldBarcodeFiducialTypeId.IsLoaded) )
					_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);

				if (_fieldBarcodeFiducialType != null)
				{
					foundObject = _fieldBarcodeFiducialType.InternalFindObjectDeep(nOid);
	                if (foundObject != null)
	                    return foundObject;

					if (_fieldBarcodeFiducialType.OID == nOid)
						return _fieldBarcodeFiducialType;
				}

				// If no built-in child matches, the hook's result, possibly null, is returned.
				foundObject = OnInternalFindObjectDeep(nOid);

				return foundObject;
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPackage.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region FindServerObject
        /// <summary>
        /// Unlike the deep search, fiducials are matched by the coupler's OID and resolved only on
        /// a match, so a miss never creates a fiducial proxy. The feeder type and collections are
        /// searched through their own InternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
			try
			{
                IObject foundObject = null;

                if (OID == nServerObjectId)
                {
                    return this;
                }

				if (_fieldDefaultFeederType != null)
				{
	                foundObject = ((InternalIObject)_fieldDefaultFeederType).InternalFindServerObject(nServerObjectId);
	                if (foundObject != null)
	                    return foundObject;
				}
               	// A coupler that is not loaded never matches, even if its stored OID equals the
               	// one being searched for.
               	if ((_fieldFiducialTypeId.IsLoaded) && (_fieldFiducialTypeId.OID == nServerObjectId))
                {
					if (_fieldFiducialType == null)
					{
						_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
					}
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldFiducialType.ObjectType);
                    return _fieldFiducialType;
               	}
				if (_fieldComments != null)
				{
	                foundObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
	                if (foundObject != null)
	                    return foundObject;
				}
				if (_fieldExternalLinks != null)
				{
	                foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
	                if (foundObject != null)
	                    return foundObject;
				}
               	if ((_fieldBarcodeFiducialTypeId.IsLoaded) && (_fieldBarcodeFiducialTypeId.OID == nServerObjectId))
                {
					if (_fieldBarcodeFiducialType == null)
					{
						_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
					}
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldBarcodeFiducialType.ObjectType);
                    return _fieldBarcodeFiducialType;
               	}

                foundObject = OnInternalFindServerObject(nServerObjectId);

				return foundObject;
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPackage.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region GetChildServerObjects
        /// <summary>
        /// Collects the server objects reachable from this package into dictServerObjects, each
        /// with its depth. The level is raised once on entry, so when called with 0 a fiducial is
        /// recorded at level 1 and its own traversal is entered with 1.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
			try
			{
				nHierarchyLevel++;

				// Resource feeder types are skipped; the feeder type itself is not added, only
				// traversed.
				if (_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject)
				{
	                ((InternalIObject)_fieldDefaultFeederType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// With bOnlyIncludeLoaded false the fiducial is resolved from its coupler; with
				// true, an unresolved fiducial is skipped entirely.
				if (!bOnlyIncludeLoaded)
				{
					if ( (_fieldFiducialType == null) && (_fieldFiducialTypeId.IsLoaded) )
						_fieldFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldFiducialTypeId);
				}

				if (_fieldFiducialType != null && _fieldFiducialType.IsServerObject)
				{
					// The first level wins: an object already in the dictionary keeps the level it
					// was added with, but its children are still traversed.
					if (!dictServerObjects.ContainsKey(_fieldFiducialType))
						dictServerObjects.Add(_fieldFiducialType, nHierarchyLevel);

	                _fieldFiducialType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldComments != null && !((IObject)_fieldComments).IsResourceObject)
				{
	                ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldExternalLinks != null && !((IObject)_fieldExternalLinks).IsResourceObject)
				{
	                ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if (!bOnlyIncludeLoaded)
				{
					if ( (_fieldBarcodeFiducialType == null) && (_fieldBarcodeFiducialTypeId.IsLoaded) )
						_fieldBarcodeFiducialType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldBarcodeFiducialTypeId);
				}

				if (_fieldBarcodeFiducialType != null && _fieldBarcodeFiducialType.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldBarcodeFiducialType))
						dictServerObjects.Add(_fieldBarcodeFiducialType, nHierarchyLevel);

	                _fieldBarcodeFiducialType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The hook gets the raised level, the same one the children received.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPackage.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region GetChildSubObjects
        /// <summary>
        /// Gathers only owned sub-objects. The feeder type and the collections are skipped when
        /// they are resource or named objects, and the fiducials, which are held by coupler, are
        /// not visited.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
			try
			{
				if (_fieldDefaultFeederType != null && !_fieldDefaultFeederType.IsResourceObject && !_fieldDefaultFeederType.IsNamedObject)
				{
	                ((InternalIObject)_fieldDefaultFeederType).InternalGetChildSubObjects(childObjects);
				}

				if (_fieldComments != null && !((IObject)_fieldComments).IsResourceObject && !((IObject)_fieldComments).IsNamedObject)
				{
	                ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldExternalLinks != null && !((IObject)_fieldExternalLinks).IsResourceObject && !((IObject)_fieldExternalLinks).IsNamedObject)
				{
	                ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPackage.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region IsReferencedInHierarchy
        /// <summary>
        /// Checks only fiducials that are already resolved: an OID held only by an unresolved
        /// coupler is not found, and nothing is loaded here.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
			try
			{
				if (OID == nOid)
				{
					return true;
				}

				if (_fieldDefaultFeederType != null)
				{
					// Each child is checked inside first and then by its own OID, so a match
					// anywhere below this package returns true.
					if (((InternalIObject)_fieldDefaultFeederType).InternalIsReferencedInHierarchy(nOid))
	                    return true;

					if (_fieldDefaultFeederType.OID == nOid)
						return true;
				}
				if (_fieldFiducialType != null)
				{
					if (_fieldFiducialType.InternalIsReferencedInHierarchy(nOid))
	                    return true;

					if (_fieldFiducialType.OID == nOid)
						return true;
				}
				if (_fieldComments != null)
				{
					if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
	                    return true;

					if (((IObject)_fieldComments).OID == nOid)
						return true;
				}
				if (_fieldExternalLinks != null)
				{
					if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
	                    return true;

					if (((IObject)_fieldExternalLinks).OID == nOid)
						return true;
				}
				if (_fieldBarcodeFiducialType != null)
				{
					if (_fieldBarcodeFiducialType.InternalIsReferencedInHierarchy(nOid))
	                    return true;

					if (_fieldBarcodeFiducialType.OID == nOid)
						return true;
				}

				// If nothing built-in matches, the hook decides the result.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("ComponentPackage.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
        }
		#endregion
	}
}
