/*
 * Keeps a panel's cached property values in step with the server, reverts single property changes
 * for undo, and looks up objects by id in the panel's owned members and its placement list
 * reference. The public lookup methods log the call and any exception, rethrow it, and hand the
 * real work to their Internal counterparts. Lookups always go through the members in the same
 * order: child panels, fiducial list, polygon points, height measurement points, then a custom
 * hook. The placement list is stored twice, as an object in _fieldPlacementList and as an id in
 * _fieldPlacementListId. Update, undo and the deep and server searches read or write that pair.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Commands;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Jobs;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Proxy.Instrumentation;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DataDistribution;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Implementation of Panel.
    /// </summary>
    /// 
    /// <remarks>
    /// 
    /// <b>Superclass</b>:
    /// <see cref="NonServerObjectBase">Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase</see>
    /// </remarks>
    public sealed partial class Panel : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
		#region Notification Update Method
		/// <summary>
		/// Goes through the packets of one server notification in order and writes each value into
		/// the backing field named by its property id. If two packets in one notification target
		/// the same property, the later packet is written last and its value stays. Property ids
		/// with no case here are passed to OnCustomProcessUpdateNotification.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket item in notificationUpdate.Packets)
			{
			
				// The packet version goes to SetVersionAndUpdate together with the new value, for
				// every case except Color.
				int version = item.Version;
                // PropertyId_Int is cast to the PropertyId enum. An integer with no named member
                // matches no case and goes to the default branch.
                switch ((PropertyId)item.PropertyId_Int)
				{
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_Color:
                        // Color is read from the packet's ColorValue rather than NewValue and
                        // written directly, not through SetVersionAndUpdate, so the packet version
                        // is not passed on for this property.
                        _fieldColor = item.ColorValue;
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_CoordSys:
                        // NewValue is an object, and each case casts or unboxes it to the field's
                        // exact type. A packet whose value has another type, such as a boxed int
                        // for a double property, throws InvalidCastException, and any packets
                        // after it in the notification are not applied.
                        SetVersionAndUpdate<CoordSys>(PropertyId.Panel_CoordSys, version, ref _fieldCoordSys, (CoordSys)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_OffsetZeroPointX:
                        SetVersionAndUpdate<double>(PropertyId.Panel_OffsetZeroPointX, version, ref _fieldOffsetZeroPointX, (double)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_OffsetZeroPointY:
                        SetVersionAndUpdate<double>(PropertyId.Panel_OffsetZeroPointY, version, ref _fieldOffsetZeroPointY, (double)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_FiducialList:
                        // The whole FiducialList object in the packet replaces the field through
                        // the ref parameter. HeightMeasurementPoints below is handled the same
                        // way.
                        SetVersionAndUpdate<FiducialList>(PropertyId.Panel_FiducialList, version, ref _fieldFiducialList, (FiducialList)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_Height:
                        SetVersionAndUpdate<double>(PropertyId.Panel_Height, version, ref _fieldHeight, (double)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_Transparent:
                        SetVersionAndUpdate<bool>(PropertyId.Panel_Transparent, version, ref _fieldTransparent, (bool)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_TransparencyLevel:
                        SetVersionAndUpdate<int>(PropertyId.Panel_TransparencyLevel, version, ref _fieldTransparencyLevel, (int)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_CorrectionMethod:
                        SetVersionAndUpdate<PositionCorrectionMethod>(PropertyId.Panel_CorrectionMethod, version, ref _fieldCorrectionMethod, (PositionCorrectionMethod)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_CountAsAssembledPCB:
                        SetVersionAndUpdate<bool>(PropertyId.Panel_CountAsAssembledPCB, version, ref _fieldCountAsAssembledPCB, (bool)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_HeightMeasurementPoints:
                        SetVersionAndUpdate<FiducialList>(PropertyId.Panel_HeightMeasurementPoints, version, ref _fieldHeightMeasurementPoints, (FiducialList)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_Angle:
                        SetVersionAndUpdate<double>(PropertyId.Panel_Angle, version, ref _fieldAngle, (double)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_OffsetX:
                        SetVersionAndUpdate<double>(PropertyId.Panel_OffsetX, version, ref _fieldOffsetX, (double)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_OffsetY:
                        SetVersionAndUpdate<double>(PropertyId.Panel_OffsetY, version, ref _fieldOffsetY, (double)item.NewValue);
                        break;

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_PlacementListRef:
                        // For the placement list reference, the packet carries the target's
                        // integer OID, not the object. That OID goes to
                        // SetVersionAndUpdateReference along with both the cached object field and
                        // the _fieldPlacementListId id field, which the deep and server searches
                        // read later.
                        SetVersionAndUpdateReference<PlacementList>(PropertyId.Panel_PlacementListRef, version, ref _fieldPlacementList, _fieldPlacementListId, (int)item.NewValue);
                        break;

					default:
						// Packets for properties not listed above, including any this partial
						// class handles elsewhere, reach this hook one at a time.
						OnCustomProcessUpdateNotification(item);
						break;
				}
			}
		}
		#endregion

        #region IFindable Member
		/// <summary>
		/// Searches for an object with the specified oid in hierarchy below and all references.
		/// Is Called by FindObject for every Reference.
		/// </summary>
		/// <returns>
		/// The object that as been found or null
		/// </returns>
		public override IObject FindObject(int nOid)
		{
		    // result starts as null so that the finally block can report "did not find" both when
		    // the search returns null and when it throws.
		    IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				// Only the start message depends on IsDebugEnabled. The completion messages in the
				// finally block are logged on every call.
				Logger.DoLog("Starting Panel[{1}]:FindObject({0})", nOid, this.OID);
			}
			try
			{
				result = InternalFindObject(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("Panel.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
			    // The exception is logged at Error level, then rethrown with throw; so the caller
			    // sees the original exception and stack trace.
			    throw;
			}
			finally
			{
				// The finally block also runs after an exception. result is still null then, so a
				// "did not find" entry follows the error entry in the log.
				if(result != null)
				{
					Logger.DoLog("Panel[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.OID);
				}
				else
				{
					Logger.DoLog("Panel[{1}].FindObject({0}) did not find Object", nOid, this.OID);

				}
			}
			return result;
		}
		#endregion
		#region IFindable Member
		/// <summary>
		/// Searches for an object with the specified oid in hierarchy below and all refererences.
		/// Is Called by FindObject for every Reference.
		/// </summary>
		/// <returns>
		/// The object that as been found or null
		/// </returns>
		public override IObject FindObjectDeep(int nOid)
		{
            // Uses the same logging wrapper as FindObject but calls InternalFindObjectDeep, which
            // can also load the placement list and store it in this panel. A call can therefore
            // change this object's state.
            IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Panel[{1}]:FindObjectDeep({0})", nOid, this.OID);
			}
			try
			{
				result = InternalFindObjectDeep(nOid);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("Panel.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
			finally
			{
				if(result != null)
				{
					Logger.DoLog("Panel[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.OID);
				}
				else
				{
					Logger.DoLog("Panel[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);

				}
			}
			return result;
		}
		#endregion
		#region IServerProxy Member
		/// <summary>
		/// Collect the child server objects of the referenced objects along referenced from this class.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">True only if the should only be collected that are loaded</param>
		/// <param name="nHierarchyLevel">the level in the hierarchy so for one level up from this class to the server in the hierarchy the value is one.</param>
		/// <param name="dictServerObjects">the dictionary in that all server object are stored</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The argument is checked before any logging, so a null dictionary throws
			// ArgumentNullException without writing a log entry.
			if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Panel[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
			}
			try
			{
				// The worker adds entries to the caller's dictionary rather than returning a new
				// one, so the caller owns the collection and can build it up across several
				// objects.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("Panel.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
			finally
			{
				// Count is the dictionary's total size, including any entries the caller added
				// before this call, not just the entries added by this panel.
				Logger.DoLog("Panel[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
			}
		}
		#endregion

		#region IProxyServer Member

		/// <summary>
		/// Collect the child sub objects of the hierarchy sub objects.
		/// </summary>
        /// <param name="childObjects">The collection of objects that are in the hierarchy below this object</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Unlike the other wrappers, this one logs no start or finish message. Only a failure
            // in the worker is logged.
            if (childObjects == null) throw new System.ArgumentNullException("childObjects");


            try
			{
                // The worker adds to the caller's list in place, so objects already in the list
                // stay there.
                InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("Panel.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
		}
		#endregion
		#region IServerProxy Member

		/// <summary>
		/// This function searches for a ServerObject with the ServerObjectId.
		/// This function is neede by the ProxyServer if it want's to find a ServerObject doe
		/// to the fact that the ProxyServer just have a ProxyServerServerObject,.i.e. a
		/// ServerObjectId 
		/// <param name="nServerObjectId">the API's the object id </param>
		/// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            // result starts as null, so a thrown exception or a failed search both lead to the
            // "did not find" message in the finally block.
            IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Panel[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
			}
            try
            {
                // The work is done by InternalFindServerObject below, which compares ids with the
                // placement list's stored id and may create that list object.
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("Panel.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
			finally
			{
				if(result != null)
				{
					Logger.DoLog("Panel[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.OID);
				}
				else
				{
					Logger.DoLog("Panel[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);

				}
			}

			return result;
        }
        #endregion
		#region IServerProxy Member
		 /// <summary>
		 /// Checks if the given objectid is referenced in this object hierarchy.
		 /// </summary>
		 /// <param name="nOid">the oid that must be found</param>
		 /// <returns>True if the hierarchy contains object with the given oid, False otherwise.</returns>
		 public override bool IsReferencedInHierarchy(int nOid)
		 {
			 // result starts as false, so if the worker throws, the finally block logs "returning:
			 // False" before the exception goes up to the caller.
			 bool result = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Panel[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
			}
			 try
			 {
				 result = InternalIsReferencedInHierarchy(nOid);
			 }
			 catch (System.Exception ex)
			 {
				 Logger.DoLog("Panel.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				 throw;
			 }
			finally
			{
				Logger.DoLog("Panel[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID);
			}
			return result;
		}
		#endregion

		#region IUundo Member
		/// <summary>
		/// Reverts one property to the value saved in the undo operation by casting that saved
		/// object back to the field's type. Only the first entry of the operation is read.
		/// Properties with no case here, such as FiducialList and HeightMeasurementPoints, go to
		/// OnCustomUndo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Any further entries in the operation are not processed by this method.
			UndoProperty itemAndValue = operation[0];
			PropertyId propertyId = itemAndValue.Id;
			object orgValue = itemAndValue.Value;

			switch(propertyId)
			{
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_Color:
                    // The log message is built by string concatenation on every undo, whatever the
                    // log level.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldColor + "] Orig Value = [" + orgValue + "].", "Undo");
                    Color newValuePanel_Color = _fieldColor;
                    // Color is a struct, so a saved value of null throws NullReferenceException
                    // when unboxed here, and a value of another type throws InvalidCastException.
                    // The double, bool and int cases below behave the same way.
                    _fieldColor = (Color)orgValue;
                    orgValue = newValuePanel_Color;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_CoordSys:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldCoordSys + "] Orig Value = [" + orgValue + "].", "Undo");
                    CoordSys newValuePanel_CoordSys = _fieldCoordSys;
                    _fieldCoordSys =(CoordSys) orgValue;
                    orgValue = newValuePanel_CoordSys;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_OffsetZeroPointX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + orgValue + "].", "Undo");
                    double newValuePanel_OffsetZeroPointX = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX =(double) orgValue;
                    orgValue = newValuePanel_OffsetZeroPointX;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_OffsetZeroPointY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + orgValue + "].", "Undo");
                    double newValuePanel_OffsetZeroPointY = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY =(double) orgValue;
                    orgValue = newValuePanel_OffsetZeroPointY;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_Height:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldHeight + "] Orig Value = [" + orgValue + "].", "Undo");
                    double newValuePanel_Height = _fieldHeight;
                    _fieldHeight =(double) orgValue;
                    orgValue = newValuePanel_Height;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_Transparent:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldTransparent + "] Orig Value = [" + orgValue + "].", "Undo");
                    bool newValuePanel_Transparent = _fieldTransparent;
                    _fieldTransparent =(bool) orgValue;
                    orgValue = newValuePanel_Transparent;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_TransparencyLevel:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldTransparencyLevel + "] Orig Value = [" + orgValue + "].", "Undo");
                    int newValuePanel_TransparencyLevel = _fieldTransparencyLevel;
                    _fieldTransparencyLevel =(int) orgValue;
                    orgValue = newValuePanel_TransparencyLevel;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_CorrectionMethod:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldCorrectionMethod + "] Orig Value = [" + orgValue + "].", "Undo");
                    PositionCorrectionMethod newValuePanel_CorrectionMethod = _fieldCorrectionMethod;
                    _fieldCorrectionMethod =(PositionCorrectionMethod) orgValue;
                    orgValue = newValuePanel_CorrectionMethod;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_CountAsAssembledPCB:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldCountAsAssembledPCB + "] Orig Value = [" + orgValue + "].", "Undo");
                    bool newValuePanel_CountAsAssembledPCB = _fieldCountAsAssembledPCB;
                    _fieldCountAsAssembledPCB =(bool) orgValue;
                    orgValue = newValuePanel_CountAsAssembledPCB;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_Angle:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldAngle + "] Orig Value = [" + orgValue + "].", "Undo");
                    double newValuePanel_Angle = _fieldAngle;
                    _fieldAngle =(double) orgValue;
                    orgValue = newValuePanel_Angle;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_OffsetX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + orgValue + "].", "Undo");
                    double newValuePanel_OffsetX = _fieldOffsetX;
                    _fieldOffsetX =(double) orgValue;
                    orgValue = newValuePanel_OffsetX;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_OffsetY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + orgValue + "].", "Undo");
                    double newValuePanel_OffsetY = _fieldOffsetY;
                    _fieldOffsetY =(double) orgValue;
                    orgValue = newValuePanel_OffsetY;
                    break;

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Panel_PlacementListRef:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propertyId.ToString()
                        + "] Value ] [" + _fieldPlacementList + "] Orig Value = [" + orgValue + "].", "Undo");
                    PlacementList newValuePanel_PlacementListRef = _fieldPlacementList;
                    // PlacementList is a reference type, so the saved value can be null, which
                    // restores a state where the panel has no placement list.
                    _fieldPlacementList =(PlacementList) orgValue;
                    // The id field is updated together with the object so that later searches that
                    // read _fieldPlacementListId see the same target. For example, undoing back to
                    // a list with OID 57 sets the id to 57.
                    if (_fieldPlacementList != null)
                    {
                        this._fieldPlacementListId.SetOID(_fieldPlacementList.OID, SessionInstance);
                    }
                    else
                    {
                        // A null list is stored as OID 0, which is how the id field records that
                        // there is no placement list.
                        this._fieldPlacementListId.SetOID(0, SessionInstance);
                    }
                    orgValue = newValuePanel_PlacementListRef;
                    break;

				default:
					// The custom hook returns the value that is assigned to orgValue, just as the
					// cases above do.
					orgValue = OnCustomUndo(propertyId, orgValue);
					break;
			}
		}
		#endregion
        #region IFindable
        /// <summary>
		/// Searches for an object with the specified oid in hierarchy below and all references.
		/// Is Called by FindObject for every Reference.
		/// </summary>
		/// <returns>
		/// The object that as been found or null
		/// </returns>
		public override IObject InternalFindObject(int nOid)
		{
			// Searches this panel and the sub-objects it owns. It does not visit the placement
			// list reference, which only InternalFindObjectDeep and InternalFindServerObject use.
			try
			{
                // The panel itself is checked first, so a query for this panel's own OID never
                // goes down into its members.
                if (this.OID == nOid)
                {
                    return this;
                }
                else
                {
                    IObject result = null;

                    // The first member that gives a hit wins. If two members held objects with the
                    // same OID, the one earlier in this order would be returned.
                    if (_fieldChildPanels != null)
                    {
                        // The member's own search runs first. The member's OID is compared only
                        // when that search returns null, so a match found inside the member takes
                        // priority over the member itself.
                        result = _fieldChildPanels.InternalFindObject(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                        else if (_fieldChildPanels.OID == nOid)
                        {
                            return _fieldChildPanels;
                        }
                    }
                    // The same search, then compare-OID step is repeated for the fiducial list,
                    // polygon points and height measurement points. Any of them that is null is
                    // skipped.
                    if (_fieldFiducialList != null)
                    {
                        result = _fieldFiducialList.InternalFindObject(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                        else if (_fieldFiducialList.OID == nOid)
                        {
                            return _fieldFiducialList;
                        }
                    }
                    if (_fieldPolygonPoints != null)
                    {
                        result = _fieldPolygonPoints.InternalFindObject(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                        else if (_fieldPolygonPoints.OID == nOid)
                        {
                            return _fieldPolygonPoints;
                        }
                    }
                    if (_fieldHeightMeasurementPoints != null)
                    {
                        result = _fieldHeightMeasurementPoints.InternalFindObject(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                        else if (_fieldHeightMeasurementPoints.OID == nOid)
                        {
                            return _fieldHeightMeasurementPoints;
                        }
                    }


                    // If nothing matched, the hook's result, which may be null, is returned
                    // unchanged.
                    result = OnInternalFindObject(nOid);

                    return result;
                }
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("Panel.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
        }
        #endregion
        #region IFindableDeep
        /// <summary>
		/// Searches for an object with the specified oid in hierarchy below and all refererences.
		/// Is Called by FindObject for every Reference.
		/// </summary>
		/// <returns>
		/// The object that as been found or null
		/// </returns>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Works like InternalFindObject, calling each member's deep search, and also goes down
			// into the placement list reference after the owned members.
			try
			{
                IObject result = null;

                // The panel's own OID is checked first here as well, so no member is searched when
                // it matches.
                if (this.OID == nOid)
                {
                    return this;
                }
                else
                {
                    if (_fieldChildPanels != null)
                    {
                        result = _fieldChildPanels.InternalFindObjectDeep(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                        else if (_fieldChildPanels.OID == nOid)
                        {
                            return _fieldChildPanels;
                        }
                    }
                    if (_fieldFiducialList != null)
                    {
                        result = _fieldFiducialList.InternalFindObjectDeep(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                        else if (_fieldFiducialList.OID == nOid)
                        {
                            return _fieldFiducialList;
                        }
                    }
                    if (_fieldPolygonPoints != null)
                    {
                        result = _fieldPolygonPoints.InternalFindObjectDeep(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                        else if (_fieldPolygonPoints.OID == nOid)
                        {
                            return _fieldPolygonPoints;
                        }
                    }
                    if (_fieldHeightMeasurementPoints != null)
                    {
                        result = _fieldHeightMeasurementPoints.InternalFindObjectDeep(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                        else if (_fieldHeightMeasurementPoints.OID == nOid)
                        {
                            return _fieldHeightMeasurementPoints;
                        }
                    }
                    // Lazy resolution: when no list object is cached but the id reports IsLoaded,
                    // the object is fetched from the session through GetOrCreateServerFromCoupler
                    // and stored. Later searches then reuse it. When IsLoaded is false and nothing
                    // is cached, the placement list is skipped.
                    if ((_fieldPlacementList == null)
                        && _fieldPlacementListId.IsLoaded)
                    {
                            this._fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(this.SessionInstance, _fieldPlacementListId);
                    }
                    if (_fieldPlacementList != null)
                    {
                        // The search goes on inside the placement list's own deep search. If that
                        // returns null, the list's own OID is compared afterward.
                        result = _fieldPlacementList.InternalFindObjectDeep(nOid);
                        if (result != null)
                        {
                            return result;
                        }
                        else if (_fieldPlacementList.OID == nOid)
                        {
                            return _fieldPlacementList;
                        }
                    }

                    // The hook is reached only when neither the owned members nor the placement
                    // list matched.
                    result = OnInternalFindObjectDeep(nOid);

                    return result;
                }
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("Panel.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
        }
        #endregion
        #region IProxyServer
        /// <summary>
		/// This function searches for a ServerObject with the ServerObjectId.
		/// This function is neede by the ProxyServer if it want's to find a ServerObject doe
		/// to the fact that the ProxyServer just have a ProxyServerServerObject,.i.e. a
		/// ServerObjectId 
		/// </summary>
		/// <param name="nServerObjectId">the API's the object id </param>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
			// Searches for a server object by id. Unlike the other two searches, it never compares
			// this panel's OID or the members' own OIDs; it only returns results that the members
			// themselves report.
			try
			{
                IObject result = null;

                // Members are asked in the same fixed order as in the other searches, and the
                // first result that is not null is returned.
                if (_fieldChildPanels != null)
                {
                    result = _fieldChildPanels.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldFiducialList != null)
                {
                    result = _fieldFiducialList.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldPolygonPoints != null)
                {
                    result = _fieldPolygonPoints.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldHeightMeasurementPoints != null)
                {
                    result = _fieldHeightMeasurementPoints.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                // The placement list is matched only by the OID stored in the id field, and only
                // when that id reports IsLoaded. Its contents are never searched here.
                if (_fieldPlacementListId.IsLoaded)
                {
                    // For example, with a loaded id holding 57, a request for 57 returns the list,
                    // creating it first if it is not cached. A request for 58 goes on to the hook
                    // without creating the list.
                    if (_fieldPlacementListId.OID == nServerObjectId)
                    {
                        if (_fieldPlacementList == null)
                        {
                            // The object is created only on a matching id, so a search that does
                            // not match never adds a list to the cache.
                            this._fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(this.SessionInstance, _fieldPlacementListId);
                        }
                        // The log entry records the matched id and the object type of the list
                        // being returned.
                        Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldPlacementList.ObjectType);
                        return this._fieldPlacementList;
                    }
                }
                    
                // The hook's result is returned as is, so null means no owned member or reference
                // matched.
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
			}
			catch (System.Exception ex)
			{
				Logger.DoLog("Panel.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
        }
        #endregion
	}
}
