using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	// ************************************************************************
	///	<summary> 	
	///	Represents a component placed on a placement process.<para></para>
	///(<para></para>
	///The TopComponents and BottomComponents collections in the<para></para>
	///NamedPlacementProcess class contain all the child  objects defining components
	///placed in this process.<para></para>
	///)
	///</summary>
	// ************************************************************************
	public sealed partial class ComponentPlacement : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// TeachPlacementAngle relative to the parent coordinate system, which is relevant for the feature teaching of placement positions. 
		/// </summary>
        [RangeValue(-9999.999, 9999.999)]
        [DefaultValue(0)]
        [Documentation(@"TeachPlacementAngle relative to the parent coordinate system, which is relevant for the feature teaching of placement positions. ")]
        [Model(false)]
		public double TeachPlacementAngleDegrees
		{
			get
			{
              using (new Log4NetRuntimeContextScope("get_double TeachPlacementAngleDegrees"))
              {
    			var _retValue = (double)0;
    
    			// Without a session there is no channel to ask, so the getter returns 0 instead of
    			// throwing.
    			if(SessionInstance == null)
    			{
      			return(_retValue);
    			}
      
                var nNbr = 0;
                // LockObject serializes all channel calls on this proxy, so two threads never
                // retry against the same object at once.
                lock (LockObject)
                {
                   // If every attempt fails without an exception escaping, the loop ends and the
                   // getter returns 0, the same value it returns with no session, so a failed read
                   // cannot be told apart from a stored angle of 0.
                   while (nNbr < SessionInstance.MaxNumberOfRetryAttempts)
                   {
                        try
                        {
                          // While the service is marked dead and the session is not initializing,
                          // the loop probes liveness instead of calling the service;
                          // ForceCheckAlive takes nNbr by ref, so the probe itself can use up
                          // retry attempts.
                          if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                          {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbr);
                          }
                          else
                          {
    				            _retValue = GetChannel().get_TeachPlacementAngleDegrees_Long(this.OID_Long, ParentId_Long, ServerObjectId);
                            // A successful call marks the service alive again, so the next access
                            // on this session skips the liveness probe.
                            SessionInstance.IsServiceAlive = true;
                            break;
                          }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                          Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbr, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                          Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbr, socketException, this.SessionInstance);
                        }
                        catch (Exception e)
                        {
                          Logger.DoLog("ComponentPlacement:double TeachPlacementAngleDegrees: Got exception!", Logger.LogLevel.Error, e);
    						              throw;
                        }
                  }
                }
    

    			return(_retValue);
              }
			}
			set
			{
			  using(new Log4NetRuntimeContextScope("set_double TeachPlacementAngleDegrees"))
              {
					// Unlike the getter, the setter does not check SessionInstance for null; it is
					// used to open the transaction and for the retry limit.
					var nValue = value;
					
					// The transaction is committed only after the loop exits normally; a rethrown
					// exception leaves it uncommitted when the using block disposes it.
					using (var transaction = new TransactionScope(SessionInstance))
					{
                      var nNbr = 0;
                      lock (LockObject)
                      {
                        // If the retries run out without a successful call, control still reaches
                        // Commit, so the write can end silently with the value unchanged on the
                        // server.
                        while (nNbr < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                          try
                          {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbr);
                            }
                            else
                            {
                              GetChannel().set_TeachPlacementAngleDegrees_Long(this.OID_Long, ParentId_Long, ServerObjectId, nValue);
                              SessionInstance.IsServiceAlive = true;
                              break;
                            }
                          }
                          catch (System.ServiceModel.CommunicationException communicationException)
                          {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbr, communicationException, this.SessionInstance);
                          }
                          catch (System.Net.Sockets.SocketException socketException)
                          {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbr, socketException, this.SessionInstance);
                          }
                          catch (Exception e)
                          {
                            Logger.DoLog("ComponentPlacement:double TeachPlacementAngleDegrees: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                          }
                        }
                      }
						transaction.Commit();
					}
              }
			}
		}

		/// <summary>
		/// Retrieves the inspection data for a component placement
		/// </summary>
		/// <param name="inspectionType"></param>
		/// <returns></returns>
		public PlacementPositionInspection GetInspectionData(PlacementPositionInspectionType inspectionType)
		{
			using (new Log4NetRuntimeContextScope("GetInspectionData_Int_Long"))
			{
				// This outer try catches exceptions from the channel call itself, so a failure
				// that is not a transport error is still logged and rethrown here.
				try
				{
					var nInt = (int)inspectionType;
					var spOut = default(PlacementPositionInspection);

					Contracts.Data.Business.Objects.PlacementPositionInspection inspectionCD = null;
                    var nNbr = 0;
                    lock (LockObject)
                    {
                        // This loop catches only communication and socket errors; any other
                        // exception goes to the outer catch.
                        while (nNbr < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbr);
                                }
                                else
                                {
                                    inspectionCD = GetChannel().GetInspectionData_Int_Long(OID_Long, ParentId_Long, ServerObjectId, nInt);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbr, communicationException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbr, socketException, this.SessionInstance);
                            }
                        }
                    }
					// A null result, either from the service or because every retry failed, makes
					// the method return null instead of throwing.
					if (inspectionCD != null)
					{
						// The received data object is mapped to a local proxy parented to this
						// placement, using an existing instance if there is one.
						spOut = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PlacementPositionInspection, PlacementPositionInspection>(this.SessionInstance, inspectionCD, this, true);
					}
					return (PlacementPositionInspection)(spOut);
				}
				catch (Exception e)
				{
					Logger.DoLog("ComponentPlacement.GetInspectionData_Int(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}		 

		/// <summary>
		/// Event handler when one association has changed on a ship controlled object which
		/// lead to notify the server about an update during transaction.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
		  using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
		  {
	    	if(Logger.IsDebugEnabled) {Logger.DoLog("Starting ComponentPlacement.OnUpdatedAssociation()");}

        var nNbr = 0;
        lock (LockObject)
        {
           while (nNbr < SessionInstance.MaxNumberOfRetryAttempts)
           {
                try
                {
                  // Same liveness and retry pattern as the property accessors; a non-transport
                  // exception is logged and rethrown.
                  if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                  {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nNbr);
                  }
                  else
                  {
    				        // ServerObjectId is passed where the other calls pass OID_Long. The
    				        // association id in _aid is sent as an int.
    				        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (System.ServiceModel.CommunicationException communicationException)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbr, communicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbr, socketException, this.SessionInstance);
                }
                catch (Exception e)
                {
                  Logger.DoLog("ComponentPlacement.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
    			          throw;
                }
          }
        }
		  }
		}

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentPlacement GetChannel()
        {
            // A channel is looked up for each call by contract name and session, so a reconnected
            // session supplies a fresh channel.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IComponentPlacement>("IComponentPlacement", SessionInstance);
        }


        /// <summary>
        /// Exposes the raw service channel to callers that work through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }


		/// <summary>
		/// Notification handler for CreateSubObject-notifications on sub objects.
		/// This method handles CreateSubObject for sub objects with multiplicity 1 and for islists.
		/// Other sub objects are handled in OnCustomProcessCreateNotification()
		/// </summary>
		/// <param name="notificationCreate">notification to handle</param>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The notification's association id selects the child slot it belongs to; ids not
			// listed here go to the custom handler.
			switch ((AssociationId)(notificationCreate.AID_Int))
			{
				case AssociationId.ComponentPlacement_m_spAlternativeComponents:
					_fieldAlternativeComponents.ProcessCreateNotification(notificationCreate);
					break;
		  case AssociationId.ComponentPlacement_m_spPlacementOffset:
					// A single-valued child is created only while its slot is empty or holds an
					// object with OID 0, so a repeated create notification does not replace an
					// existing child.
					if (_fieldPlacementOffset == null || ((IObject)_fieldPlacementOffset).OID_Long == 0)
					{
            _fieldPlacementOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PlacementOffset>(SessionInstance, notificationCreate, this);
					}
					break;
		  case AssociationId.ComponentPlacement_m_spInspectionTypes:
					_fieldInspectionTypes.ProcessCreateNotification(notificationCreate);
					break;
		  case AssociationId.ComponentPlacement_m_spAccuracy:
					if (_fieldAccuracy == null || ((IObject)_fieldAccuracy).OID_Long == 0)
					{
            _fieldAccuracy = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PlacementAccuracySpecification>(SessionInstance, notificationCreate, this);
					}
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{

			// Each child slot is checked in turn and the first match wins; true tells the caller
			// the OID belonged to this placement.
			if (this._fieldAlternativeComponents.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldPlacementOffset != null && ((IObject)_fieldPlacementOffset).OID_Long == nDeleteSubObjectOid)
			{			 
				// The child is removed from the server parent's registry before the field is
				// cleared, so the parent does not keep an orphaned entry.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldPlacementOffset);
				}
				_fieldPlacementOffset = null;
				return true;
			}
			if (this._fieldInspectionTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldAccuracy != null && ((IObject)_fieldAccuracy).OID_Long == nDeleteSubObjectOid)
			{			 
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldAccuracy);
				}
				_fieldAccuracy = null;
				return true;
			}
			// An OID that matches none of the built-in children is passed to the custom handler,
			// whose result decides the return value.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Notification handler for Update-notifications for properties
		/// </summary>
		/// <param name="notificationUpdate">Notification to handle</param>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Each packet carries its own version, which goes to SetVersionAndUpdate together with
			// the value for that property.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket update in notificationUpdate.Packets)
			{
				var processVersion = update.Version;
				switch ((PropertyId)(update.PropertyId_Int))
				{
					case PropertyId.ComponentPlacement_OffsetY:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_OffsetY, processVersion, ref _fieldOffsetY, (double)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_OffsetX:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_OffsetX, processVersion, ref _fieldOffsetX, (double)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_ComponentRef:
						#region ComponentRef Resolving

						// A reference property is updated through the id-based resolver, which
						// receives both the cached object and its stored id.
						SetVersionAndUpdateReference(PropertyId.ComponentPlacement_ComponentRef, processVersion, ref _fieldComponent, _fieldComponentId, (long)update.NewValue);

						#endregion
						break;
					case PropertyId.ComponentPlacement_Angle:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_Angle, processVersion, ref _fieldAngle, (double)update.NewValue);
						break;
					// Color is written straight from ColorValue without a version, so any color
					// update overwrites the current value.
					case PropertyId.ComponentPlacement_Color:
						_fieldColor = update.ColorValue;
						break;
					case PropertyId.ComponentPlacement_Level:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_Level, processVersion, ref _fieldLevel, (int)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_CADShape:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_CADShape, processVersion, ref _fieldCADShape, (string)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_CADDescription:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_CADDescription, processVersion, ref _fieldCADDescription, (string)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_ComponentDescription:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_ComponentDescription, processVersion, ref _fieldComponentDescription, (string)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_Transparent:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_Transparent, processVersion, ref _fieldTransparent, (bool)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_TransparencyLevel:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_TransparencyLevel, processVersion, ref _fieldTransparencyLevel, (int)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_TeachPosition:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_TeachPosition, processVersion, ref _fieldTeachPosition, (bool)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_PlacementOffset:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_PlacementOffset, processVersion, ref _fieldPlacementOffset, (PlacementOffset)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_Glue:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_Glue, processVersion, ref _fieldGlue, (bool)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_OpticalCenteringOfTopSide:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_OpticalCenteringOfTopSide, processVersion, ref _fieldOpticalCenteringOfTopSide, (bool)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_Accuracy:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_Accuracy, processVersion, ref _fieldAccuracy, (PlacementAccuracySpecification)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_UseAlternativePlacementProcess:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_UseAlternativePlacementProcess, processVersion, ref _fieldUseAlternativePlacementProcess, (bool)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_AlternativePlacementProcessIndex:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_AlternativePlacementProcessIndex, processVersion, ref _fieldAlternativePlacementProcessIndex, (int)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_Omit:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_Omit, processVersion, ref _fieldOmit, (bool)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_Exclusive:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_Exclusive, processVersion, ref _fieldExclusive, (bool)update.NewValue);
						break;
					case PropertyId.ComponentPlacement_RefDesignator:
						SetVersionAndUpdate(PropertyId.ComponentPlacement_RefDesignator, processVersion, ref _fieldRefDesignator, (string)update.NewValue);
						break;
					default:
						// Property ids not listed above go to the custom handler, so new
						// properties can be handled without changing this switch.
						OnCustomProcessUpdateNotification(update);
						break;
				}
			}
		}

		/// <summary>
		/// Retrieves an object with the indicated OID!<para/>
		/// (<para />
		/// This method searches for the object within the current object,<para />
		/// without descending into subobjects(no recursion).<para />
		/// <para />
		/// Return: Object or NULL if not found.<para />
		/// <para />
		/// )</summary>
		/// <returns>
		///	<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int OID is widened to long, which never loses a value, so both overloads find
			// the same objects.
			return this.FindObject((long)nOid);
		}

		public override IObject FindObject(long nOid)
		{
			IObject objectFound = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentPlacement[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				objectFound = this.InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPlacement.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The finally block logs the result even when the search throws; in that case
				// objectFound is still null and the log reports "did not find".
				if (objectFound != null)
				{
					Logger.DoLog("ComponentPlacement[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ComponentPlacement[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return objectFound;
		}

		/// <summary>
		/// Retrieves an object with the indicated OID!<para/>
		/// (<para />
		/// This method searches for the object within the current object and all its Subobjects<para />
		/// This methods implements a depth-first search<para />
		/// <para />
		/// Return: Object or NULL if not found.<para />
		/// <para />
		/// )</summary>
		/// <returns>
		///	<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject objectFound = null;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ComponentPlacement[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}
                try
				{
					objectFound = this.InternalFindObjectDeep(nOid);
				}
				catch (Exception e)
				{
					Logger.DoLog("ComponentPlacement.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					if (objectFound != null)
					{
						Logger.DoLog("ComponentPlacement[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("ComponentPlacement[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
                return objectFound;
            }
		}

		/// <summary>
        /// Gets proxy objects of all child composites (directly included) recursive 
        /// .<para />
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"> 
        /// 	[in] Defines if only already loaded composites should be released. <para />
        /// 	<c>true</c>: Only the loaded sub objects will be searched for composites.<para />
        /// 	<c>false</c>: All sub objects will be searched for composites.<para />
        /// </param>
        ///  <param name="nHierarchyLevel">
        ///  	[in] Defines to which level composites should be collected. <para />
        /// 	<c>&lt; 0 </c>: The whole hierarchy will be searched for composites.<para />
        /// 	<c>&gt;= 0</c>: All sub objects from the actual object till the defined hierarchy will be searched for composites.<para />
        /// </param>
		/// <param name="dictServerObjects">
		///		the ServerObjects will be added to this dictionary if they are not already in it. If they exist
		///		already the release count will be increased.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// 	dictServerObjects is null.
		/// </exception>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
          using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
          {
  			// The argument is checked before the try block, so a null dictionary throws without an
  			// error-level log entry.
  			if (dictServerObjects == null)
  			{
  				throw new ArgumentNullException("dictServerObjects");
  			}

  			if (Logger.IsDebugEnabled) 
  				Logger.DoLog("Starting ComponentPlacement[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
  			try
  			{
  				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
  				return;
  			}
  			catch (Exception e)
  			{
  				Logger.DoLog("ComponentPlacement.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
  				throw;
  			}
  			finally
  			{
  				// The count is logged on every exit, including a failure, and then shows the
  				// entries added before the exception.
  				Logger.DoLog("ComponentPlacement[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
  			}
          }
		}

		/// <summary>
		/// Gets all child subobjects currently still in memory in this client. Important for packing(detaching) objects.
		/// For each reference that is traversed, the reference type is checked. If the reference is a subobject(composition),
		/// the referenced object will be added to the returned list.<para />
		/// </summary>
		/// <param name="childObjects">This list will be extended by the child subobjects</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
            // A null list is rejected up front, because the internal collector only appends to the
            // list it is given.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
                
            try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPlacement.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Retrieves an object with the indicated OID!<para/>
		/// (<para />
		/// This method searches for the object within the current object and all its Subobjects<para />
		/// This methods implements a non recursive search organized by hierarchy level,<para />
		/// searching at each level if the object id matches the search criterion<para />
		/// This method is a good alternative for big hierarchies that could cause<para />
		/// stack overflow using depth first search methods.<para />
		/// <para />
		/// Return: Object or NULL if not found.<para />
		/// <para />
		/// )</summary>
		/// <returns>
		///	<see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>
		/// </returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
		    return FindServerObject((long)nServerObjectId);
		}

		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject objectFound = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentPlacement[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
                // This search is by server object id, not by local OID.
                objectFound = this.InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("ComponentPlacement.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectFound != null)
				{
					Logger.DoLog("ComponentPlacement[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ComponentPlacement[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return objectFound;
		}

		/// <summary>
		/// Check whether the object with the given OID is referenced by _ANY_ property of the current object - composite and
		/// noncomposite properties!<para/>
		/// (<para />
		/// The object is matched to a property when their oids are identical.<para />
		/// <br /><br />
		/// Return: boolean value whether the object was referenced by a property<para />
		/// <para />
		/// )</summary>
		/// <returns>
		///	<see cref="System.Boolean"/>
		/// </returns>
		/// <param name="nOid">OID of the object to look for</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				var bRet = false;
				
				if (Logger.IsDebugEnabled) 
					Logger.DoLog("Starting ComponentPlacement[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                try
				{
					bRet = this.InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception e)
				{
					Logger.DoLog("ComponentPlacement.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					// bRet stays false if the check throws, so the log then reports false before
					// the exception leaves the method.
					Logger.DoLog("ComponentPlacement[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID_Long);
				}
				return bRet;
            }
		}
	}
}
