/*
 * Keeps a station-in-line proxy in step with server notifications, searches the sub-objects it
 * owns by OID, and reverts single property changes for undo. Create notifications attach one of
 * four owned sub-objects, chosen by association id. Delete notifications detach the sub-object
 * with a matching OID. Update notifications apply each packet's new value together with its
 * version number. The public find and query methods wrap their Internal counterparts with logging
 * and rethrow any exception, and every int OID overload widens to long and forwards.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class StationInLine
		: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region ProcessNotification

		/// <summary>
		/// Picks the owned sub-object field from the notification's association id. A field is
		/// filled only while it is null or its object still has OID 0, so a repeated create for a
		/// sub-object that is already attached keeps the existing instance. Association ids not
		/// handled here go to OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The raw int from the notification is cast to AssociationId, so any value without a
			// named case falls through to the default branch.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.StationInLine_m_spTheHermesStandardWhisperingConfiguration:
					if (_fieldTheHermesStandardWhisperingConfiguration == null || _fieldTheHermesStandardWhisperingConfiguration.OID_Long == 0)
					{
						// The helper receives the session, the notification and this station as
						// its third argument, and its result replaces the field.
						_fieldTheHermesStandardWhisperingConfiguration = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TheHermesStandardWhisperingConfiguration>(SessionInstance, notificationCreate, this);
					}
					break;
				// Input and output shuttles are both ConveyorShuttleOption, so only the
				// association id decides which of the two fields is set.
				case AssociationId.StationInLine_m_spInputShuttle:
					if (_fieldInputShuttle == null || _fieldInputShuttle.OID_Long == 0)
					{
						_fieldInputShuttle = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorShuttleOption>(SessionInstance, notificationCreate, this);
					}
					break;
				case AssociationId.StationInLine_m_spOutputShuttle:
					if (_fieldOutputShuttle == null || _fieldOutputShuttle.OID_Long == 0)
					{
						_fieldOutputShuttle = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConveyorShuttleOption>(SessionInstance, notificationCreate, this);
					}
					break;
				case AssociationId.StationInLine_m_spStationConveyorSystem:
					if (_fieldStationConveyorSystem == null || _fieldStationConveyorSystem.OID_Long == 0)
					{
						_fieldStationConveyorSystem = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StationConveyorSystem>(SessionInstance, notificationCreate, this);
					}
					break;
				default:
                    // Lets code in other parts of the class handle create notifications for
                    // associations not listed above.
                    OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Compares the deleted OID with each owned field in a fixed order and stops at the first
		/// match. That field is removed from ServerParentNamed when a parent exists, then cleared,
		/// and true is returned. For example, deleting the output shuttle's OID skips the
		/// configuration and input checks, clears _fieldOutputShuttle and returns true. With no
		/// match, the custom hook decides the result.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The cast to IObject is only there to read OID_Long; the null check must come first
			// or a missing field would throw.
			if (_fieldTheHermesStandardWhisperingConfiguration != null && ((IObject)_fieldTheHermesStandardWhisperingConfiguration).OID_Long == nDeleteSubObjectOid)
			{
				// With no named server parent the removal is skipped, but the field is still
				// cleared below.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldTheHermesStandardWhisperingConfiguration);
				}
				// The field is cleared only after RemoveSubObject, because that call needs the
				// instance that is still held here.
				_fieldTheHermesStandardWhisperingConfiguration = null;
                return true;
			}
			if (_fieldInputShuttle != null && ((IObject)_fieldInputShuttle).OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldInputShuttle);
				}
				_fieldInputShuttle = null;
                return true;
			}
			if (_fieldOutputShuttle != null && ((IObject)_fieldOutputShuttle).OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldOutputShuttle);
				}
				_fieldOutputShuttle = null;
                return true;
			}
			if (_fieldStationConveyorSystem != null && ((IObject)_fieldStationConveyorSystem).OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldStationConveyorSystem);
				}
				_fieldStationConveyorSystem = null;
                return true;
			}
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Handles every packet in order, and each one updates at most one field. NewValue is
		/// unboxed or cast to the field's exact type. A value of another type, or null for a
		/// value-type field, throws. Packets already applied stay applied, and later packets are
		/// not processed.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packetCurrent in notificationUpdate.Packets)
			{
				// Each packet has its own version, which goes to the update helper together with
				// the property id.
				int nVersionNumber = packetCurrent.Version;
				switch ((PropertyId)packetCurrent.PropertyId_Int)
				{
					case PropertyId.StationInLine_TheHermesStandardWhisperingConfiguration:
						// The whispering configuration is handled here as a plain property value,
						// apart from the create and delete notification paths above.
						SetVersionAndUpdate(PropertyId.StationInLine_TheHermesStandardWhisperingConfiguration, nVersionNumber, ref _fieldTheHermesStandardWhisperingConfiguration, (TheHermesStandardWhisperingConfiguration)packetCurrent.NewValue);
						break;
					case PropertyId.StationInLine_Options:
						SetVersionAndUpdate(PropertyId.StationInLine_Options, nVersionNumber, ref _fieldOptions, (int)packetCurrent.NewValue);
						break;
					case PropertyId.StationInLine_IsConveyorMode:
						SetVersionAndUpdate(PropertyId.StationInLine_IsConveyorMode, nVersionNumber, ref _fieldIsConveyorMode, (bool)packetCurrent.NewValue);
						break;
					case PropertyId.StationInLine_LeftBarcodeReaderPosition:
						SetVersionAndUpdate(PropertyId.StationInLine_LeftBarcodeReaderPosition, nVersionNumber, ref _fieldLeftBarcodeReaderPosition, (BarcodeReaderPosition)packetCurrent.NewValue);
						break;
					case PropertyId.StationInLine_InputShuttle:
						SetVersionAndUpdate(PropertyId.StationInLine_InputShuttle, nVersionNumber, ref _fieldInputShuttle, (ConveyorShuttleOption)packetCurrent.NewValue);
						break;
					case PropertyId.StationInLine_OutputShuttle:
						SetVersionAndUpdate(PropertyId.StationInLine_OutputShuttle, nVersionNumber, ref _fieldOutputShuttle, (ConveyorShuttleOption)packetCurrent.NewValue);
						break;
					case PropertyId.StationInLine_RightBarcodeReaderPosition:
						SetVersionAndUpdate(PropertyId.StationInLine_RightBarcodeReaderPosition, nVersionNumber, ref _fieldRightBarcodeReaderPosition, (BarcodeReaderPosition)packetCurrent.NewValue);
						break;
					case PropertyId.StationInLine_DisableManualPCBBarcodeInput:
						SetVersionAndUpdate(PropertyId.StationInLine_DisableManualPCBBarcodeInput, nVersionNumber, ref _fieldDisableManualPCBBarcodeInput, (bool)packetCurrent.NewValue);
						break;
					case PropertyId.StationInLine_StationConveyorSystem:
						SetVersionAndUpdate(PropertyId.StationInLine_StationConveyorSystem, nVersionNumber, ref _fieldStationConveyorSystem, (StationConveyorSystem)packetCurrent.NewValue);
						break;
					case PropertyId.StationInLine_InvertedOrientationInLine:
						SetVersionAndUpdate(PropertyId.StationInLine_InvertedOrientationInLine, nVersionNumber, ref _fieldInvertedOrientationInLine, (bool)packetCurrent.NewValue);
						break;
					case PropertyId.StationInLine_StationRef:
						// The station reference arrives as a long OID instead of an object, so it
						// is passed together with _fieldStationId to the reference-specific
						// helper.
						SetVersionAndUpdateReference(PropertyId.StationInLine_StationRef, nVersionNumber, ref _fieldStation, _fieldStationId, (long)packetCurrent.NewValue);
						break;
					case PropertyId.StationInLine_EndOfSMEMASynchronization:
						SetVersionAndUpdate(PropertyId.StationInLine_EndOfSMEMASynchronization, nVersionNumber, ref _fieldEndOfSMEMASynchronization, (bool)packetCurrent.NewValue);
						break;
					default:
                        // Property ids without a case are passed to the custom hook one packet at
                        // a time.
                        OnCustomProcessUpdateNotification(packetCurrent);
					    break;
					
				}
			}
		}

		#endregion
		#region General Methods

		/// <summary>
		/// Attempts to find a server object using its unique Oid.
		/// </summary>
		/// <param name="nOid">The unique Oid of the object</param>
		/// <returns>The found object</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
		    // Widening int to long loses nothing, so this overload gives the same result as the
		    // long one.
		    return FindObject((long) nOid);
		}


        /// <summary>
		/// Attempts to find a server object using its unique Oid.
		/// </summary>
		/// <param name="nOid">The unique Oid of the object</param>
		/// <returns>The found object</returns>
        public override IObject FindObject(long nOid)
        {
            // Starts as null so that, if the search throws, the finally block logs "did not find
            // Object" before the exception propagates.
            IObject returnObject = null;
            // Only the start message depends on IsDebugEnabled; the result messages in the finally
            // block are logged on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationInLine[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                returnObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationInLine.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // A bare throw rethrows the original exception with its stack trace after it has
                // been logged.
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("StationInLine[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
                }
                else
                { 
                    Logger.DoLog("StationInLine[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return returnObject;
        }

		/// <summary>
		/// Recursively tries to find a server object using its unique Oid.
		/// </summary>
		/// <param name="nOid">The unique Oid of the object</param>
		/// <returns>The found object</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
		    return FindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Recursively tries to find a server object using its unique Oid.
		/// </summary>
		/// <param name="nOid">The unique Oid of the object</param>
		/// <returns>The found object</returns>
        public override IObject FindObjectDeep(long nOid)
		{
			// The scope object is disposed when the using block ends, whether the method returns
			// or throws.
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject returnObject = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting StationInLine[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}
				try
				{
					// The deep search itself happens in InternalFindObjectDeep; this method only
					// adds logging around it.
					returnObject = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("StationInLine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (returnObject != null)
					{
                        Logger.DoLog("StationInLine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
					}
					else
					{
                        Logger.DoLog("StationInLine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
				return returnObject;
			}
		}

		/// <summary>
		/// Return all server child objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Return only already loaded objects or objects after a forced load operation?</param>
		/// <param name="nHierarchyLevel">The hierarchy value associated with the containment</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		    // The null check sits inside the scope but before any logging, so a null dictionary
		    // produces no start message.
		    using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
		    {
		        if (dictServerObjects == null) {
		            throw new ArgumentNullException("dictServerObjects");
		        }

		        if (Logger.IsDebugEnabled)
		        {
		            // The level passed for the start message is nHierarchyLevel as supplied by the
		            // caller; this method does not change it.
		            Logger.DoLog("Starting StationInLine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
		        }
		        try
		        {
		            // Results are added to the caller's dictionary rather than returned, so
		            // entries made before a failure stay in it.
		            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		        }
		        catch (Exception ex)
		        {
		            Logger.DoLog("StationInLine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
		            throw;
		        }
		        finally
		        {
		            // The count covers the whole caller-supplied dictionary, including entries
		            // that were there before the call, and it is also logged after an exception.
		            Logger.DoLog("StationInLine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
		        }
		    }
		}

		/// <summary>
		/// Return all child subobjects.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
		    // Unlike the other wrappers, this one has no context scope and no debug start message;
		    // it only checks the argument and logs failures.
		    if (childObjects == null)
		    {
		        throw new ArgumentNullException("childObjects");
		    }

			try
			{
			    // Found sub-objects are appended to the caller's list.
			    InternalGetChildSubObjects(childObjects);
            }
			catch (Exception ex)
			{
				Logger.DoLog("StationInLine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gets a cached server object (loaderd) with the given Oid
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
		    return FindServerObject((long) nServerObjectId);
		}

        /// <summary>
		/// Gets a cached server object (loaderd) with the given Oid
		/// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Stays null if the lookup throws, so the finally block reports that nothing was
            // found.
            IObject returnValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationInLine[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // Lookup of already cached server objects is done in InternalFindServerObject.
                returnValue = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationInLine.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog("StationInLine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StationInLine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return returnValue;
        }

		/// <summary>
		/// Determines wether an object with the Oid is referenced by the hierarchy of this object
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
		    return IsReferencedInHierarchy((long) nOid);
		}

        /// <summary>
		/// Determines wether an object with the Oid is referenced by the hierarchy of this object
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				// Defaults to false, which is the value logged in finally if
				// InternalIsReferencedInHierarchy throws.
				bool returnValue = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting StationInLine[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}
				try
				{
					returnValue = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("StationInLine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					Logger.DoLog("StationInLine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
				}
				return returnValue;
			}
		}


		#endregion
		#region Undo Methods
		/// <summary>
		/// Reverts only the first property in the operation. The current field value is swapped
		/// with the stored value, and the stored value is cast to the field's type, so a null or
		/// mismatched value for a value-type field throws before the field changes. Property ids
		/// without a case go to OnCustomUndo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty property = operation[0];
			// The undo property's id selects which field is reverted.
			PropertyId portal = property.Id;
			object value = property.Value;

			switch (portal)
			{
				case PropertyId.StationInLine_Options:
					// The message is built before the assignment, so it shows the current value
					// next to the value being restored.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + portal + "] Value ] [" + _fieldOptions + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					object optionsOldValue = _fieldOptions;
					// Unboxing to int requires the stored object to be a boxed int; any other type
					// throws InvalidCastException.
					_fieldOptions = (int)value;
					value = optionsOldValue;
					break;
				case PropertyId.StationInLine_IsConveyorMode:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + portal + "] Value ] [" + _fieldIsConveyorMode + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					object isConveyorModeOldValue = _fieldIsConveyorMode;
					_fieldIsConveyorMode = (bool)value;
					value = isConveyorModeOldValue;
					break;
				case PropertyId.StationInLine_LeftBarcodeReaderPosition:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + portal + "] Value ] [" + _fieldLeftBarcodeReaderPosition + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					object leftBarcodeReaderPositionOldValue = _fieldLeftBarcodeReaderPosition;
					_fieldLeftBarcodeReaderPosition = (BarcodeReaderPosition)value;
					value = leftBarcodeReaderPositionOldValue;
					break;
				// For a shuttle, the parent and sub-object cache links must change together with
				// the field. For example, undoing a change from shuttle A back to shuttle B
				// detaches A, stores B, then parents B to this station and adds it to the cache.
				case PropertyId.StationInLine_InputShuttle:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + portal + "] Value ] [" + _fieldInputShuttle + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					// The child object that is being removed will not process its own set parent, so do it here.
					if (_fieldInputShuttle != null && (object)_fieldInputShuttle != (object)((ConveyorShuttleOption)value))
					{
						_fieldInputShuttle.RemoveFromSubObjectCacheAndSetParentNull();
					}
					ConveyorShuttleOption inputShuttleOldValue = _fieldInputShuttle;
					_fieldInputShuttle = (ConveyorShuttleOption)value;
					if (_fieldInputShuttle != null)
					{
						// The new value is parented to this station and added to its sub-object
						// cache.
						_fieldInputShuttle.SetParent(this, false, true);
						_fieldInputShuttle.AddToServerObjectSubObjectCache(this);
					}
					// The previous shuttle is held in a typed local instead of object, unlike the
					// value-type cases.
					value = inputShuttleOldValue;
					break;
				case PropertyId.StationInLine_OutputShuttle:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + portal + "] Value ] [" + _fieldOutputShuttle + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					// The child object that is being removed will not process its own set parent, so do it here.
					if (_fieldOutputShuttle != null && (object)_fieldOutputShuttle != (object)((ConveyorShuttleOption)value))
					{
						_fieldOutputShuttle.RemoveFromSubObjectCacheAndSetParentNull();
					}
					ConveyorShuttleOption outputShuttleOldValue = _fieldOutputShuttle;
					_fieldOutputShuttle = (ConveyorShuttleOption)value;
					if (_fieldOutputShuttle != null)
					{
						// The restored output shuttle is parented and cached in the same way as
						// the input shuttle.
						_fieldOutputShuttle.SetParent(this, false, true);
						_fieldOutputShuttle.AddToServerObjectSubObjectCache(this);
					}
					value = outputShuttleOldValue;
					break;
				case PropertyId.StationInLine_RightBarcodeReaderPosition:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + portal + "] Value ] [" + _fieldRightBarcodeReaderPosition + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					object rightBarcodeReaderPositionOldValue = _fieldRightBarcodeReaderPosition;
					_fieldRightBarcodeReaderPosition = (BarcodeReaderPosition)value;
					value = rightBarcodeReaderPositionOldValue;
					break;
				case PropertyId.StationInLine_DisableManualPCBBarcodeInput:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + portal + "] Value ] [" + _fieldDisableManualPCBBarcodeInput + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					object disableManualPCBBarcodeInputOldValue = _fieldDisableManualPCBBarcodeInput;
					_fieldDisableManualPCBBarcodeInput = (bool)value;
					value = disableManualPCBBarcodeInputOldValue;
					break;
				case PropertyId.StationInLine_InvertedOrientationInLine:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + portal + "] Value ] [" + _fieldInvertedOrientationInLine + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					object invertedOrientationInLineOldValue = _fieldInvertedOrientationInLine;
					_fieldInvertedOrientationInLine = (bool)value;
					value = invertedOrientationInLineOldValue;
					break;
				case PropertyId.StationInLine_StationRef:
					// For the station reference, the stored OID must match the restored object. It
					// gets the restored station's OID, or 0 when the restored value is null.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + portal + "] Value ] [" + _fieldStation + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					Station stationOldValue = _fieldStation;
					// A value that is not a Station, and not null, makes this cast throw before
					// either field changes.
					_fieldStation = (Station)value;
					if (_fieldStation != null)
						_fieldStationId.SetOID(_fieldStation.OID_Long, SessionInstance);
					else
						_fieldStationId.SetOID(0, SessionInstance);
					value = stationOldValue;
					break;
				case PropertyId.StationInLine_EndOfSMEMASynchronization:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + portal + "] Value ] [" + _fieldEndOfSMEMASynchronization + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
					object endOfSMEMASynchronizationOldValue = _fieldEndOfSMEMASynchronization;
					// Same swap pattern as the other bool properties; a null stored value throws
					// on unboxing.
					_fieldEndOfSMEMASynchronization = (bool)value;
					value = endOfSMEMASynchronizationOldValue;
					break;
				default:
					// Custom properties are reverted by the hook, which gets the id and the stored
					// value and returns a value.
					value = OnCustomUndo(portal, value);
					break;
			}

		}
		#endregion
		#region InternalObject methods

		/// <summary>
		/// Attempts to find a scalar object using its unique Oid.
		/// </summary>
		/// <param name="nOid">The unique Oid of the desired object</param>
		/// <returns>Null if the object is not supported by this class.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
		    // Forwards to the long overload after lossless widening.
		    return InternalFindObject((long) nOid);
		}

        /// <summary>
		/// Attempts to find a scalar object using its unique Oid.
		/// </summary>
		/// <param name="nOid">The unique Oid of the desired object</param>
		/// <returns>Null if the object is not supported by this class.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            // Searches depth first. It checks this object's own OID, then each of the four owned
            // fields in a fixed order: the field's own OID first, then a recursive search inside
            // it. The first hit wins, and OnInternalFindObject is asked only when nothing matched.
            // For example, an OID held by an object inside the input shuttle is returned from the
            // input shuttle's recursive search, and the output shuttle and conveyor system are
            // never visited.
            try
            {
                // A request for this station's own OID returns the station itself before any
                // sub-object is checked.
                if (OID_Long == nOid)
                    return this;
                IObject value = null;
                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    if (((_fieldTheHermesStandardWhisperingConfiguration).OID_Long == nOid))
                    {
                        return _fieldTheHermesStandardWhisperingConfiguration;
                    }
                    else
                    {
                        // The recursive call goes through InternalIObject, so it reaches the
                        // child's internal search rather than the logging wrapper.
                        value = ((InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalFindObject(nOid);
                        if (value != null)
                        {
                            return value;
                        }
                    }
                }
                if (_fieldInputShuttle != null)
                {
                    if (((_fieldInputShuttle).OID_Long == nOid))
                    {
                        return _fieldInputShuttle;
                    }
                    else
                    {
                        value = ((InternalIObject)_fieldInputShuttle).InternalFindObject(nOid);
                        if (value != null)
                        {
                            return value;
                        }
                    }
                }
                if (_fieldOutputShuttle != null)
                {
                    if (((_fieldOutputShuttle).OID_Long == nOid))
                    {
                        return _fieldOutputShuttle;
                    }
                    else
                    {
                        value = ((InternalIObject)_fieldOutputShuttle).InternalFindObject(nOid);
                        if (value != null)
                        {
                            return value;
                        }
                    }
                }
                if (_fieldStationConveyorSystem != null)
                {
                    if (((_fieldStationConveyorSystem).OID_Long == nOid))
                    {
                        return _fieldStationConveyorSystem;
                    }
                    else
                    {
                        value = ((InternalIObject)_fieldStationConveyorSystem).InternalFindObject(nOid);
                        if (value != null)
                        {
                            return value;
                        }
                    }
                }

                // Reached only when neither this object nor any owned sub-object tree matched;
                // null here means the OID was not found.
                value = OnInternalFindObject(nOid);
                return value;
            }
            catch (Exception ex)
            {
                // Errors are logged here as well as in the public wrapper, so a failure reached
                // through FindObject is logged twice before it propagates.
                Logger.DoLog("StationInLine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		/// <summary>
		/// Attempts to find a scalar object using its unique Oid, recursing to child content too.
		/// </summary>
		/// <param name="nOid">The unique Oid of the desired object</param>
		/// <returns>Null if the object is not supported by this class.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
		    // The int overload of the deep search forwards to the long version after widening the
		    // OID.
		    return InternalFindObjectDeep((long) nOid);
		}
		#endregion
	}
}
