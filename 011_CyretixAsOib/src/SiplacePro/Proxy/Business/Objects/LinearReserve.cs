namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

	/// <summary>
	/// This object models the position of a component along a reel or the length of a stick magazine.<br />
	/// Used to specify which start position in the feeder reserve should be searched for a pick-up position and how componenets are arranged in the reserve.  Note that Reel/Magazine updates must be made on the LinearReserveType and only its OID should be encoded in the XML file.
	/// </summary>
	[global::System.Serializable]
	public sealed class LinearReserve : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
			  
		 
	
		Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserve,
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject
	 ,System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy
,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// Each instance mirrors one reserve on the service. Fields hold the last loaded or written
		/// values, and the public setters write to the service before changing a field.
		/// </summary>
		private int _fieldID = 0;
		private double _fieldOffsetX = (double)0;
		private double _fieldOffsetY = (double)0;
		private bool _fieldComponentIsFixed = false;
		private int _fieldCycleTime = 0;
		private int _fieldHeadWaitTime = 0;

		private FeederOffset _fieldFeederOffset;
		/// <summary>
		/// Holds the component's OID. The readonly instance is reused across loads, and only its
		/// OID is reset.
		/// </summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldComponentId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		/// <summary>
		/// Cache for Component. Null means not yet resolved from _fieldComponentId.
		/// </summary>
		private Component _fieldComponent;
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute> _fieldVerificationAttributes;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType _fieldReserveType;


		/// <summary>
		/// Constructor for new LinearReserve object that overrides default values with passed in values.    
		/// </summary>
		/// <param name="nID">
		/// Defines: Implicit interface: UIVersionAttribute<p />
		/// Default: 0<p />
		/// Documentation: Not visible in the documentation<p />
		/// </param>
		/// <param name="dOffsetX">
		/// Defines: Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)<p />
		/// Default: 0.000000<p />
		/// Documentation: Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)<p />
		/// </param>
		/// <param name="dOffsetY">
		/// Defines: Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)<p />
		/// Default: 0.000000<p />
		/// Documentation: Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)<p />
		/// </param>
		/// <param name="bComponentIsFixed">
		/// Defines: True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.<p />
		/// Default: False<p />
		/// Documentation: True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.<p />
		/// </param>
		/// <param name="nCycleTime">
		/// Defines: Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up. Min: 0Max: 360000Default: 0<p />
		/// Default: 0<p />
		/// Documentation: Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up. Min: 0Max: 360000Default: 0<p />
		/// </param>
		/// <param name="nHeadWaitTime">
		/// Defines: Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.<p />
		/// Default: 0<p />
		/// Documentation: Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.<p />
		/// </param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LinearReserve(
		 int? nID,  double? dOffsetX,  double? dOffsetY,  bool? bComponentIsFixed,  int? nCycleTime,  int? nHeadWaitTime
				)
		{
			// Creates the server object with its initial values in one service call inside a
			// transaction, then loads the record the service returns. A null argument leaves that
			// field at the data contract's default, and only non-null arguments are copied. This
			// overload runs on the session the base class supplies, because no session is passed.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearReserve(nID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
			}

		
			using (TransactionScope transScope = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				// This retry loop is shared by every remote call in this class. While the session
				// reports the service as not alive and is not initializing, ForceCheckAlive runs
				// instead of the service call. CommunicationException and SocketException go to
				// HandleCommunicationError. Both helpers take retryCount by ref, so they decide
				// how far the loop advances. Any other exception is logged and rethrown at once. A
				// successful call marks the service alive and leaves the loop.
				while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							 Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve();

							if (nID != null)
							{
								data.ID = Convert.ToInt32((int)nID);
							}

							if (dOffsetX != null)
							{
								data.OffsetX = Convert.ToDouble((double)dOffsetX);
							}

							if (dOffsetY != null)
							{
								data.OffsetY = Convert.ToDouble((double)dOffsetY);
							}

							if (bComponentIsFixed != null)
							{
								data.ComponentIsFixed = Convert.ToBoolean((bool)bComponentIsFixed);
							}

							if (nCycleTime != null)
							{
								data.CycleTime = Convert.ToInt32((int)nCycleTime);
							}

							if (nHeadWaitTime != null)
							{
								data.HeadWaitTime = Convert.ToInt32((int)nHeadWaitTime);
							}
							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("LinearReserve(int? nID,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Reached once the loop is left, either by break or because retryCount reached
				// MaxNumberOfRetryAttempts.
				transScope.Commit();
			}
		}

		/// <summary>
		/// Constructor for new LinearReserve object that overrides default values with passed in values.    
		/// </summary>
		/// <param name="nID">
		/// Defines: Implicit interface: UIVersionAttribute<p />
		/// Default: 0<p />
		/// Documentation: Not visible in the documentation<p />
		/// </param>
		/// <param name="dOffsetX">
		/// Defines: Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)<p />
		/// Default: 0.000000<p />
		/// Documentation: Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)<p />
		/// </param>
		/// <param name="dOffsetY">
		/// Defines: Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)<p />
		/// Default: 0.000000<p />
		/// Documentation: Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)<p />
		/// </param>
		/// <param name="bComponentIsFixed">
		/// Defines: True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.<p />
		/// Default: False<p />
		/// Documentation: True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.<p />
		/// </param>
		/// <param name="nCycleTime">
		/// Defines: Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up. Min: 0Max: 360000Default: 0<p />
		/// Default: 0<p />
		/// Documentation: Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up. Min: 0Max: 360000Default: 0<p />
		/// </param>
		/// <param name="nHeadWaitTime">
		/// Defines: Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.<p />
		/// Default: 0<p />
		/// Documentation: Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.<p />
		/// </param>
		/// <param name="session">
		/// Defines: Session object that points to the SPI adapter that the object should be added to.<p />
		/// </param>
		public LinearReserve(
		 int? nID,  double? dOffsetX,  double? dOffsetY,  bool? bComponentIsFixed,  int? nCycleTime,  int? nHeadWaitTime
		,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
				) : base(session)
		{
			// Same as the overload above, but bound to the given session through the base
			// constructor, so the object is created on that session's service.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearReserve(nID,dOffsetX,dOffsetY,bComponentIsFixed,nCycleTime,nHeadWaitTime)");
			}

		
			using (TransactionScope transScope = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							 Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve();

							if (nID != null)
							{
								data.ID = Convert.ToInt32((int)nID);
							}

							if (dOffsetX != null)
							{
								data.OffsetX = Convert.ToDouble((double)dOffsetX);
							}

							if (dOffsetY != null)
							{
								data.OffsetY = Convert.ToDouble((double)dOffsetY);
							}

							if (bComponentIsFixed != null)
							{
								data.ComponentIsFixed = Convert.ToBoolean((bool)bComponentIsFixed);
							}

							if (nCycleTime != null)
							{
								data.CycleTime = Convert.ToInt32((int)nCycleTime);
							}

							if (nHeadWaitTime != null)
							{
								data.HeadWaitTime = Convert.ToInt32((int)nHeadWaitTime);
							}
							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("LinearReserve(int? nID,double? dOffsetX,double? dOffsetY,bool? bComponentIsFixed,int? nCycleTime,int? nHeadWaitTime, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				transScope.Commit();
			}
		}

		#region Methods
		/// <summary>
		/// Writes the offsets straight into the fields. This bypasses the OffsetX and OffsetY
		/// setters, so there is no second service call and no per-property rollback entry. Instead
		/// the session is told to reload this object if the transaction is rolled back.
		/// </summary>
		private void OnSetOffsetBusinessRuleCheck(double dX, double dY)
		{
			_fieldOffsetX = dX;
			_fieldOffsetY = dY;
			
			SessionInstance.RequiresReloadOnRollback(this);
		}
		/// <summary>
		/// Calls BusinessRuleReload and returns the service's result unchanged. The other arguments
		/// do not affect what is returned.
		/// </summary>
		private bool OnAssignComponentAndOffsetBusinessRuleCheck(bool proxyReturn, Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
		{
			BusinessRuleReload();
			return  proxyReturn;
		}
		private void OnBusinessRuleCheckSetComponentObject()
		{
			BusinessRuleReload();
		}

		#endregion


		#region Initialization
		/// <summary>
		/// After deserialization, the object is bound to the session used for deserialization.
		/// Resource objects are added to its static cache again, and parent links are restored
		/// last.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Constructor for new LinearReserve object.  Must be connected to one SPI adapter for this constructor (see alternative constructor below if connected to more than one adapter or want to specific which adapter to look at).
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LinearReserve(
				)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearReserve()");
			}

		
			// Asks the service for a new object with the service's defaults. Unlike the overloads
			// with initial values, no TransactionScope is opened here.
			int retryCount = 0;
			while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("LinearReserve(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Constructor for new LinearReserve object.  Must connect to the SPI adapter that contains the object.
		/// </summary>
		/// <param name="session">
		/// Defines: Session object to use to connect to the SPI adapter when the user needs to look up information or call a method on the LinearReserve.<p />
		/// </param>
		public LinearReserve(
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
				) : base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearReserve()");
			}

		
			// Same as the parameterless constructor, but on the given session. No TransactionScope
			// is opened.
			int retryCount = 0;
			while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("LinearReserve(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for a creating local LinearReserve that is a member of a collection.    
		/// WARNING: This method is intended for internal Siplace Pro Framework use only and may change or even be
		/// removed at any time without notice.</summary>
		internal LinearReserve(
	Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
				) : base(session)
		{
			// Builds a proxy from a record already fetched, with no service call. The parent is
			// set first, then the data is loaded, then the object is registered in the parent's
			// sub-object cache.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for a creating local LinearReserve that is a member of a collection.    
		/// WARNING: This method is intended for internal Siplace Pro Framework use only and may change or even be
		/// removed at any time without notice.</summary>
		internal LinearReserve(
	Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId  aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
				) : base(session)
		{
			// Same as above, plus the association id that OnUpdatedAssociation later sends. _aid
			// is assigned after LoadData.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for a creating local LinearReserve that was created by the server.    
		/// WARNING: This method is intended for internal Siplace Pro Framework use only and may change or even be
		/// removed at any time without notice.</summary>
		internal LinearReserve(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			// Built from a create notification with no data record. The primitive fields keep
			// their initializer values until the embedded update notification, or a later one,
			// sets them. IsLoaded is then set directly.
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearReserve);

			//Update existing OID because of out of sync sequence OIDs
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The verification dictionary is created here because LoadData, which would otherwise
			// create it, is never called on this path. ProcessCreateNotification and
			// ProcessDeleteSubObjectNotification use the dictionary without a null check.
			var lDictVAl = new System.Collections.Generic.List<bool>() { (bool)false };
			_fieldVerificationAttributes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute>(SessionInstance, this, AssociationId.LinearReserve_m_spVerificationAttributes, false, lDictVAl);
			_fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
			_fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
			_fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
			
			
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// User LinearReserve Constructor    
		/// WARNING: This method is intended for internal Siplace Pro Framework use only and may change or even be
		/// removed at any time without notice.</summary>
		internal LinearReserve(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Creates an empty local proxy with no service call. The primitive fields keep their
			// initializer values and IsLoaded is set directly.
			SetParent(parent, false, true);

			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearReserve);
			
			var lDictVAl = new System.Collections.Generic.List<bool>() { (bool)false };
			_fieldVerificationAttributes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute>(SessionInstance, this, AssociationId.LinearReserve_m_spVerificationAttributes, false, lDictVAl);
			_fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
			_fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
			_fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
			
			
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region Load Methods
		/// <summary>
		/// A record of any type other than the LinearReserve data contract is ignored without
		/// error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var siplacedata = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve;
			if (siplacedata != null)
			{
				LoadData(siplacedata);
			}
		}



		/// <summary>
		/// Copies a service data record into this proxy under LockObject. IsLoaded is false for the
		/// whole load, so anything that checks it meanwhile sees the object as not loaded. It
		/// becomes true again only after OnLoadDataComplete has run. Because an already loaded
		/// resource object returns at once, Reload and LoadDataFromBase leave such an object
		/// unchanged.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data)
		{
			lock (LockObject)
			{
				// If already loaded, do nothing to avoid overwriting rollback values.
				if (IsLoaded && IsResourceObject)
					return;

				Logger.DoLog("Loading LinearReserve with OID: {0}", data.OID);
				IsLoaded = false;
				// A negative OID that is a key in MapOids is replaced by the mapped value, both in
				// the record and in this proxy, before anything is cached. For example, data with
				// OID -5 and a map entry from -5 to 1234 is stored and cached as 1234. A negative
				// OID with no map entry is kept as it is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				SetOid(data.OID);
				base.LoadData(data);
				// This follows SetOid, so the newly-created cache entry is keyed by the mapped OID
				// and not by the one the record arrived with.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				_fieldID = data.ID;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldComponentIsFixed = data.ComponentIsFixed;
				_fieldCycleTime = data.CycleTime;
				_fieldHeadWaitTime = data.HeadWaitTime;
				// The existing FeederOffset proxy is reused and reloaded only when both its OID
				// and its object type match the incoming data. Otherwise it is replaced by the
				// instance the helper finds or creates. A null FeederOffset in the data clears the
				// link.
				if (data.FeederOffset != null)
				{
					if (_fieldFeederOffset != null && _fieldFeederOffset.OID == data.FeederOffset.OID && (int)_fieldFeederOffset.ObjectType == data.FeederOffset.ObjectType_Int)
					{
						//Load only data if OID is the same
						_fieldFeederOffset.LoadData(data.FeederOffset);
					}
					else
					{
						_fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>(SessionInstance, data.FeederOffset, this, AssociationId.LinearReserve_m_spFeederOffset);
					}
				}
				else
				{
					_fieldFeederOffset = null;
				}
				// The component is held only as an OID in the coupler. The cached instance is
				// dropped so that the next read of Component resolves it again from the new OID.
				_fieldComponentId.SetOID(data.Component, SessionInstance);
				_fieldComponent = null;
				if (_fieldVerificationAttributes == null)
				{
					var lDictVAl = new System.Collections.Generic.List<bool>() { (bool)false };
					// Resource objects get a dictionary with no association id and no change
					// handlers, so edits made to their dictionary are never forwarded to the
					// service from this class. All other objects send add, remove and clear to the
					// service through the three handlers attached below.
					if (IsResourceObject)
					{
						_fieldVerificationAttributes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute>(SessionInstance, this, false, lDictVAl);
					}
					else
					{
						_fieldVerificationAttributes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute>(SessionInstance, this, AssociationId.LinearReserve_m_spVerificationAttributes, false, lDictVAl);
						_fieldVerificationAttributes.DictionaryAdding += OnVerificationAttributesAdding;
						_fieldVerificationAttributes.DictionaryRemoving += OnVerificationAttributesRemoving;
						_fieldVerificationAttributes.DictionaryClearing += OnVerificationAttributesClearing;
						
					}
					if (data.VerificationAttributes_Int != null)
					{
						foreach (System.Collections.Generic.KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> i in data.VerificationAttributes_Int)
						{
							int lDictKey = i.Key;
							// The wire key is an int and is cast to VerificationAttributeType
							// without a check. A number that is not a defined member becomes an
							// undefined enum value, as the language allows.
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType lDictEntryKey = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType)lDictKey;
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute lDictVal = i.Value;
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute lDictValProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute>(SessionInstance, lDictVal, _fieldVerificationAttributes, AssociationId.LinearReserve_m_spVerificationAttributes);
							_fieldVerificationAttributes.AddInternal(lDictEntryKey, lDictValProxy, -1);
						}
					}
				}
				else
				{
					if (data.VerificationAttributes_Int != null)
					{
						// Remove all values no longer in the data passed in from the proxy 
						// and move all association fields if necessary. Make no change to
						// remaining items from the proxy (since they already have 
						// their own changes applied). Then update each item.
						System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> dictionaryOfItemsToUpdate;
						// After this call, the returned entries are removed once the loop below
						// has finished. Keys listed in dictionaryOfItemsToUpdate are replaced
						// inside the loop. Keys already present that are in neither set keep their
						// current proxy. Keys not yet present are added.
						System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute> dictionaryOfItemsToLeaveUntouched = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute>(_fieldVerificationAttributes, data.VerificationAttributes_Int, out dictionaryOfItemsToUpdate);

						foreach (System.Collections.Generic.KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> i in data.VerificationAttributes_Int)
						{
							int lDictKey = i.Key;
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType lDictEntryKey = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType)lDictKey;
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute lDictVal = i.Value;
							Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute lDictValProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute>(SessionInstance, lDictVal, _fieldVerificationAttributes, AssociationId.LinearReserve_m_spVerificationAttributes);
							if (!_fieldVerificationAttributes.ContainsKey(lDictEntryKey))
							{
								//A new item which is not existant in the proxy will be added to the proxy 
								_fieldVerificationAttributes.AddInternal(lDictEntryKey, lDictValProxy, -1);
							}
							else if (dictionaryOfItemsToUpdate.ContainsKey(lDictEntryKey))
							{
								//Existing item in proxy will be removed and readded to update all items
								//Update required because it uses AddInternal to keep it out of rollback.
								_fieldVerificationAttributes.RemoveInternal(lDictEntryKey);
								_fieldVerificationAttributes.AddInternal(lDictEntryKey, lDictValProxy, -1);
							}
						}
						// Remove left over old items
						foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute> j in dictionaryOfItemsToLeaveUntouched)
						{
							_fieldVerificationAttributes.RemoveInternal(j.Key);
						}
						// Entries removed above still get the dictionary as their parent and are
						// registered again in its sub-object cache. Null values are skipped.
						foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute> j in dictionaryOfItemsToLeaveUntouched)
						{
							if (j.Value != null)
							{
								j.Value.SetParent(_fieldVerificationAttributes, false, true);
								j.Value.AddToServerObjectSubObjectCache(_fieldVerificationAttributes);
							}
						}
					}
					else
					{
						// On a reload, a null attribute map empties the dictionary. On the first
						// load, a null map just leaves the new dictionary empty.
						_fieldVerificationAttributes.ClearInternal();
					}
				}
				// Only LinearReserveType, TapeFixedReserveType and TrayReserveType are recognised.
				// A non-null ReserveType of any other object type leaves _fieldReserveType at its
				// previous value. A null ReserveType clears it.
				if (data.ReserveType != null)
				{
					if (data.ReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearReserveType)
					{
						_fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)data.ReserveType);
					}
					if (data.ReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFixedReserveType)
					{
						_fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)data.ReserveType);
					}
					if (data.ReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayReserveType)
					{
						_fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data.ReserveType);
					}
				}
				else
				{
					_fieldReserveType = null;
				}
			
				// Resource objects are also placed in the static non-server cache.
				// OnDeserialization repeats this same step after deserialization.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearReserve);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion

		#region Reload
		/// <summary>
		/// Calls the server to reload this object and all existing contained objects.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearReserve.Reload()");
			}

		
			// Fetches a fresh record by OID, ParentId and ServerObjectId and passes it to
			// LoadData. For a loaded resource object, that load returns early.
			int retryCount = 0;
			while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					}
					else
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve data = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("LinearReserve.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion

		#region DictionaryProxyChangedEvent methods
			/// <summary>
			/// Called when an entry is added to the dictionary. The value must be a
			/// VerificationAttribute, or the cast throws, and it must belong to this session. There
			/// is no retry loop here, so a communication exception passes straight to the caller.
			/// The return value is always -1.
			/// </summary>
			private int OnVerificationAttributesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
			{
				int nAdded = -1;
				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances(args.Value);
					GetChannel().VerificationAttributes_IntAdd(OID, ParentId, ServerObjectId, (int)args.Key, ((VerificationAttribute)args.Value).OID);
					transScope.Commit();
				}
				return nAdded;
			}

			/// <summary>
			/// Only the key is sent to the service. Always returns -1.
			/// </summary>
			private int OnVerificationAttributesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
			{
				int nRemoved = -1;
				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					GetChannel().VerificationAttributes_IntRemove(OID, ParentId, ServerObjectId, (int)args.Key);
					transScope.Commit();
				}
				return nRemoved;
			}
			
			/// <summary>
			/// One service call clears the whole dictionary, not one call per entry. Always returns
			/// -1.
			/// </summary>
			private int OnVerificationAttributesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
			{
				int nCleared = -1;
				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					GetChannel().VerificationAttributes_IntClear(OID, ParentId, ServerObjectId);
					transScope.Commit();
				}
				return nCleared;
			}
		#endregion

		#region Properties
		/// <summary>
		/// Defines: Implicit interface: UIVersionAttribute<p />
		/// Documentation: Not visible in the documentation<p />
		/// </summary>
		/// <value>
		/// Range restrictions: Max: 2147483647 Min: -2147483648.
		/// Type: Int<p />
		/// Default: 0
		/// </value>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Identifies type equipment for download purposes.  For internal use.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int ID
		{
			get {return _fieldID;}
			set 
			{
				// An equal value returns before any service call, so no rollback entry is written
				// and no transaction is opened.
				if (_fieldID.Equals(value))
				{
					return;
				}
				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// Order matters here. The service call comes first, then the old
								// value is recorded for rollback, then the field changes. If the
								// call throws, neither the rollback log nor the local value has
								// changed.
								GetChannel().set_ID(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldID, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ID, this);
								_fieldID = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LinearReserve:int ID: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transScope.Commit();
				}
			}
		}

		/// <summary>
		/// Defines: Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)<p />
		/// Documentation: Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)<p />
		/// </summary>
		/// <value>
		/// Range restrictions: Max: 1.79769313486232E+308 Min: -1.79769313486232E+308.
		/// Type: Double<p />
		/// Default: 0
		/// </value>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetX
		{
			get {return _fieldOffsetX;}
			set 
			{
				// double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting
				// OffsetX from 0.0 to -0.0 therefore sends nothing.
				if (_fieldOffsetX.Equals(value))
				{
					return;
				}
				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);
								// Same order as in ID: service call, then a rollback entry holding
								// the old value, then the field.
								RollbackManager.Set(_fieldOffsetX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetX, this);
								_fieldOffsetX = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LinearReserve:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transScope.Commit();
				}
			}
		}

		/// <summary>
		/// Defines: Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)<p />
		/// Documentation: Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)<p />
		/// </summary>
		/// <value>
		/// Range restrictions: Max: 1.79769313486232E+308 Min: -1.79769313486232E+308.
		/// Type: Double<p />
		/// Default: 0
		/// </value>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double OffsetY
		{
			get {return _fieldOffsetY;}
			set 
			{
				// Same equality rules as OffsetX: NaN matches NaN and -0.0 matches 0.0, so such
				// writes are skipped.
				if (_fieldOffsetY.Equals(value))
				{
					return;
				}
				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldOffsetY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetY, this);
								_fieldOffsetY = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LinearReserve:double OffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transScope.Commit();
				}
			}
		}

		/// <summary>
		/// Defines: True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.<p />
		/// Documentation: True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.<p />
		/// </summary>
		/// <value>
		/// Type: Bool<p />
		/// Default: False
		/// </value>
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool ComponentIsFixed
		{
			get {return _fieldComponentIsFixed;}
			set 
			{
				if (_fieldComponentIsFixed.Equals(value))
				{
					return;
				}
				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								GetChannel().set_ComponentIsFixed(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldComponentIsFixed, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ComponentIsFixed, this);
								_fieldComponentIsFixed = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LinearReserve:bool ComponentIsFixed: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transScope.Commit();
				}
			}
		}

		/// <summary>
		/// Defines: Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up. Min: 0Max: 360000Default: 0<p />
		/// Documentation: Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up. Min: 0Max: 360000Default: 0<p />
		/// </summary>
		/// <value>
		/// Range restrictions: Max: 360000 Min: 0.
		/// Type: Int<p />
		/// Default: 0
		/// </value>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0,360000)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up. Min: 0Max: 360000Default: 0")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int CycleTime
		{
			get {return _fieldCycleTime;}
			set 
			{
				if (_fieldCycleTime.Equals(value))
				{
					return;
				}
				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// The value is sent as given. The 0 to 360000 ms limit, at most 6
								// minutes, is declared only through RangeValue on this property.
								GetChannel().set_CycleTime(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldCycleTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_CycleTime, this);
								_fieldCycleTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LinearReserve:int CycleTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transScope.Commit();
				}
			}
		}

		/// <summary>
		/// Defines: Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.<p />
		/// Documentation: Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.<p />
		/// </summary>
		/// <value>
		/// Range restrictions: Max: 2147483647 Min: -2147483648.
		/// Type: Int<p />
		/// Default: 0
		/// </value>
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int HeadWaitTime
		{
			get {return _fieldHeadWaitTime;}
			set 
			{
				if (_fieldHeadWaitTime.Equals(value))
				{
					return;
				}
				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								GetChannel().set_HeadWaitTime(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldHeadWaitTime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_HeadWaitTime, this);
								_fieldHeadWaitTime = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LinearReserve:int HeadWaitTime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transScope.Commit();
				}
			}
		}

		/// <summary>
		/// Defines: Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.<p />
		/// Documentation: Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.<p />
		/// </summary>
		/// <value>		
		/// Type: FeederOffset<p />
		/// Default: None
		/// </value>
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset FeederOffset
		{
			// Read-only. It is set only by LoadData and by the create, update and delete
			// notification handlers.
			get {return _fieldFeederOffset;}
		}

		/// <summary>
		/// Defines: The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.<p />
		/// Documentation: The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.<p />
		/// </summary>
		/// <value>		
		/// Type: Component<p />
		/// Default: None
		/// </value>
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]		[System.ComponentModel.DefaultValue(null)]		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component Component
		{
			get
			{
				// The component is resolved from the coupler on the first read and cached.
				// LoadData clears this cache, and a ComponentRef update notification can replace
				// it. When the coupler holds no loaded OID, null is returned and nothing is
				// cached, so the next read tries again.
				if (_fieldComponent != null)
				{
					return _fieldComponent;
				}

				if (_fieldComponentId.IsLoaded)
				{
					_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
				}
				return _fieldComponent;
			}
		}

		/// <summary>
		/// Defines: Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.<p />
		/// Documentation: Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.<p />
		/// </summary>
		/// <value>		
		/// Type: Dictionary<VerificationAttributeType, VerificationAttribute><p />
		/// </value>
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("VerificationAttributeType", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum)]		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("VerificationAttribute", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationAttribute> VerificationAttributes
		{
			get {return _fieldVerificationAttributes;}
		}
		// NI (Not in DB) methods have data that is fetched on-demand from the server
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component ComponentObject
		{
			get
			{
				// Unlike Component, this getter calls the service on every read and caches
				// nothing. A null record from the service gives null.
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component instance = null;
				int retryCount = 0;
				while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component data = GetChannel().get_ComponentObjectNi(OID, ParentId, ServerObjectId);
							if (data != null)
							{
								instance = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Component>(SessionInstance, data);
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("LinearReserve:ProxyBiz.Component ComponentObject: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return instance;
			}
			set
			{
				// Reading ComponentObject here costs a full service round trip, with its own retry
				// loop, before the write even starts.
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component oldValue = this.ComponentObject;
				//Only continue if there is a change.
				if ((oldValue != null && oldValue.Equals(value)) || (oldValue == null && value == null))
				{
					return;
				}
				ValidateObjectSessionInstances(value);

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// A non-null component is sent by OID only. Clearing uses the
								// separate set_ComponentObject call with null.
								if (value != null)
								{
									GetChannel().set_ComponentObjectRef(OID, ParentId, ServerObjectId, value.OID);
								}
								else
								{
									GetChannel().set_ComponentObject(OID, ParentId, ServerObjectId, null);
								}
								// No rollback entry is recorded for this property, unlike the
								// primitive setters.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LinearReserve:ProxyBiz.Component ComponentObject: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					transScope.Commit();
				}
            
				// Runs only after the transaction has committed. A write that threw never reaches
				// this point.
				OnBusinessRuleCheckSetComponentObject();
			}
		}

		/// <summary>
		/// Defines: Obtain the ReserveType object associated with the reserve<p />
		/// </summary>
		/// <value>		
		/// Type: IReserveType<p />
		/// </value>
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Obtain the ReserveType object associated with the reserve")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType ReserveType
		{
			 // Read-only. It is set only by LoadData and cleared by a matching delete
			 // notification.
			 get {return _fieldReserveType;}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Obtain the nominal offset for a reserve override given by the LinearReserveType.
		/// </summary>
		public void GetOffset(out double pdX, out double pdY)
		{
			// Unlike the property setters, exceptions other than communication errors are not
			// logged inside the loop. The outer catch logs them once and rethrows.
			try
			{
				// Input/output parameters.
				double O1025_pdX = 0;
				double O1025_pdY = 0;
				pdX = 0;
				pdY = 0;

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								// The offsets come from the service. OffsetX and OffsetY are
								// neither read nor changed.
								GetChannel().GetOffset(OID, ParentId, ServerObjectId, out O1025_pdX, out O1025_pdY);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
					}
					pdX = (double)O1025_pdX;
					pdY = (double)O1025_pdY;
					transScope.Commit();
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("LinearReserve.GetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Store the nominal offset for a reserve override given by the LinearReserveType.
		/// </summary>
		public void SetOffset(double dX, double dY)
		{
			// Acts on the service's nominal offset for the reserve type override and does not go
			// through the OffsetX and OffsetY setters. Only after the transaction commits does
			// OnSetOffsetBusinessRuleCheck copy dX and dY into the local fields. If the service
			// call throws, the local offsets stay unchanged.
			try
			{
				// Input/output parameters.
				double I1026_dX = (double)dX;
				double I1026_dY = (double)dY;

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								GetChannel().SetOffset(OID, ParentId, ServerObjectId, I1026_dX, I1026_dY);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
					}
					transScope.Commit();
				}
				OnSetOffsetBusinessRuleCheck(dX, dY);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LinearReserve.SetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Provides an atomic operation to assign a component and feeder location.
		/// </summary>
		public bool AssignComponentAndOffset(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
		{
			// A null component or feeder offset is sent as a null OID. The service does the
			// assignment in one call. The result then passes through
			// OnAssignComponentAndOffsetBusinessRuleCheck, which runs only after the commit.
			try
			{
				// Calculate input/output parameters.
				int? hI1027_pComponent;
				if (pComponent != null)
					hI1027_pComponent = pComponent.OID;
				else
				{
					hI1027_pComponent = null;
				}

				int? hI1028_pFeederOffset;
				if (pFeederOffset != null)
					hI1028_pFeederOffset = pFeederOffset.OID;
				else
				{
					hI1028_pFeederOffset = null;
				}

				bool I1029_bIsFixed = (bool)bIsFixed;
				bool ReturnValue = false;
				bool O1030_ReturnValue = false;

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								O1030_ReturnValue = GetChannel().AssignComponentAndOffset(OID, ParentId, ServerObjectId, hI1027_pComponent, hI1028_pFeederOffset, I1029_bIsFixed);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
					}
					ReturnValue = O1030_ReturnValue;
					transScope.Commit();
				}

				ReturnValue = OnAssignComponentAndOffsetBusinessRuleCheck(ReturnValue, pComponent, pFeederOffset, bIsFixed);

				return ReturnValue;
				}
			catch (Exception ex)
			{
				Logger.DoLog("LinearReserve.AssignComponentAndOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Calculates a PUP value based on a predefined linear reserve offset. Only supported on components which have no Component.ReserveRule parameter or which define a Component.ReserveRule=FRONT|REAR.
		/// </summary>
		public int GetPUPValue(int lStartTrack, ComponentShape pComponentShape, double dPickupAngle)
		{
			// A null shape is sent as a null OID. The service computes the result, and no local
			// field is read or changed.
			try
			{
				// Calculate input/output parameters.
				int I1031_lStartTrack = (int)lStartTrack;
				int? hI1032_pComponentShape;
				if (pComponentShape != null)
					hI1032_pComponentShape = pComponentShape.OID;
				else
				{
					hI1032_pComponentShape = null;
				}

				double I1033_dPickupAngle = (double)dPickupAngle;
				int ReturnValue = 0;
				int O1034_ReturnValue = 0;

				using (TransactionScope transScope = new TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							}
							else
							{
								O1034_ReturnValue = GetChannel().GetPUPValue(OID, ParentId, ServerObjectId, I1031_lStartTrack, hI1032_pComponentShape, I1033_dPickupAngle);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
					}
					ReturnValue = O1034_ReturnValue;
					transScope.Commit();
				}
				return ReturnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LinearReserve.GetPUPValue(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion
		#region Protected Methods
		/// <summary>
		/// Sends _aid to the service as an int. Unlike the setters, no TransactionScope is opened.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearReserve.OnUpdatedAssociation()");
			}
			int retryCount = 0;
			while (retryCount < (int)SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					}
					else
					{
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("LinearReserve.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// The channel is looked up on every call by contract name and session, so each remote call
		/// uses the channel currently registered for SessionInstance.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearReserve GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearReserve>("ILinearReserve", SessionInstance);
		}
		#endregion

		#region IProxy Methods
		/// <summary>
		/// Returns the same service channel that GetChannel returns.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		

		#region Handle IUpdateData methods

		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Routes a sub-object creation by its association id. Feeder offset and verification
			// attributes are handled here, and anything else goes to the custom hook.
			switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearReserve_m_spFeederOffset:
						if (_fieldFeederOffset == null || _fieldFeederOffset.OID == 0) //Prevent overwrite of proper OID
						{
							_fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>(SessionInstance, notificationCreate, this);
						}
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.LinearReserve_m_spVerificationAttributes:
						_fieldVerificationAttributes.ProcessCreateNotification(notificationCreate);
						break;
					default:
						OnCustomProcessCreateNotification(notificationCreate);
						break;
			}
		}

		/// <summary>
		/// Checks run in this order: feeder offset, verification attributes, reserve type, then the
		/// custom hook. The first match returns true and ends the search. A removed feeder offset
		/// or reserve type is also taken off the named server parent when there is one.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldFeederOffset != null)
			{
				if (_fieldFeederOffset.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldFeederOffset);
					}
					_fieldFeederOffset = null;
					return true;
				}
			}

			// _fieldVerificationAttributes must already exist here. It is created by LoadData and
			// by both notification-style constructors.
			if( _fieldVerificationAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) )
			{
				return true;
			}

			if (_fieldReserveType != null)
			{
				if (_fieldReserveType.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldReserveType);
					}
					_fieldReserveType = null;
					return true;
				}
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order received, and each carries its own version into
			// SetVersionAndUpdate. NewValue is cast directly, so a value of the wrong type throws
			// InvalidCastException and the remaining packets are not applied.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;

				switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ID:
						SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ID, version, ref _fieldID, (int)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetX:
						SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetY:
						SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ComponentIsFixed:
						SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ComponentIsFixed, version, ref _fieldComponentIsFixed, (bool)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_CycleTime:
						SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_CycleTime, version, ref _fieldCycleTime, (int)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_HeadWaitTime:
						SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_HeadWaitTime, version, ref _fieldHeadWaitTime, (int)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_FeederOffset:
						SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_FeederOffset, version, ref _fieldFeederOffset, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ComponentRef:
						// The component is stored both as a cached instance and as a coupler OID,
						// so both are handed over for the update.
						SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component>( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ComponentRef, version, ref _fieldComponent, _fieldComponentId, (int)packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion

		
		#region InternalFindObject Methods

		/// <summary>
		/// These public wrappers log and rethrow exceptions. The outcome is logged on every call,
		/// not only when debug logging is enabled.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject instance = null;
            if (Logger.IsDebugEnabled)
            {
				Logger.DoLog("Starting LinearReserve[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                instance = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearReserve.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (instance != null)
                {
                    Logger.DoLog("LinearReserve[{2}].FindObject({0}) found object type: {1}", nOid, instance.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LinearReserve[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            
            return instance;
        }
        
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject instance = null;
            if (Logger.IsDebugEnabled)
            {
				Logger.DoLog("Starting LinearReserve[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                instance = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearReserve.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (instance != null)
                {
                    Logger.DoLog("LinearReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid, instance.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("LinearReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            
            return instance;
        }
		
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before logging because the finally block reads dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");
                
            if (Logger.IsDebugEnabled)
            {
				Logger.DoLog("Starting LinearReserve[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearReserve.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
				Logger.DoLog("LinearReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        
         public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Null is rejected here because the first step of InternalGetChildSubObjects adds to
            // the list.
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");
                
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearReserve.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject instance = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearReserve[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
				instance = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LinearReserve.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (instance != null)
				{
					Logger.DoLog("LinearReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, instance.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("LinearReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			
			return instance;
		}
        
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool returnValue = false;
            
            if (Logger.IsDebugEnabled)
            {
				Logger.DoLog("Starting LinearReserve[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            
            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearReserve.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
				Logger.DoLog("LinearReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID);
            }
            
            return returnValue;
        }
        #endregion
		
		#region IUndo Members

		/// <summary>
		/// Reverses a recorded change in the local field only, without calling the service. Only
		/// the first UndoProperty of the operation is used. The cases cover the six properties the
		/// setters record through RollbackManager.Set. Any other id goes to OnCustomUndo.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
			object originalValue = undoProperty.Value;

			switch (propertyId)
			{				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ID:				{					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldID + "]" + " Orig Value = [" + originalValue + "].", "Undo");
					var tempValue = _fieldID;
					_fieldID = (int)originalValue;
					originalValue = tempValue;
					break;
				}				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetX:				{					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "]" + " Orig Value = [" + originalValue + "].", "Undo");
					var tempValue = _fieldOffsetX;
					_fieldOffsetX = (double)originalValue;
					originalValue = tempValue;
					break;
				}				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_OffsetY:				{					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "]" + " Orig Value = [" + originalValue + "].", "Undo");
					var tempValue = _fieldOffsetY;
					_fieldOffsetY = (double)originalValue;
					originalValue = tempValue;
					break;
				}				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_ComponentIsFixed:				{					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentIsFixed + "]" + " Orig Value = [" + originalValue + "].", "Undo");
					var tempValue = _fieldComponentIsFixed;
					_fieldComponentIsFixed = (bool)originalValue;
					originalValue = tempValue;
					break;
				}				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_CycleTime:				{					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCycleTime + "]" + " Orig Value = [" + originalValue + "].", "Undo");
					var tempValue = _fieldCycleTime;
					_fieldCycleTime = (int)originalValue;
					originalValue = tempValue;
					break;
				}				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserve_HeadWaitTime:				{					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHeadWaitTime + "]" + " Orig Value = [" + originalValue + "].", "Undo");
					var tempValue = _fieldHeadWaitTime;
					_fieldHeadWaitTime = (int)originalValue;
					originalValue = tempValue;
					break;
				}
					default:
					{
						originalValue = OnCustomUndo(propertyId, originalValue);
						break;
					}
			}
		}
		#endregion
		
		#region InternalFindObject Methods
		/// <summary>
		/// Search order is this object, the feeder offset subtree, the verification attributes, the
		/// reserve type, then the custom hook, and the first hit wins. The component is not
		/// searched here; InternalFindObjectDeep does that.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject instance = null;

				if (OID == nOid)
				{
					return this;
				}

				if(_fieldFeederOffset != null)
				{
					instance =_fieldFeederOffset.InternalFindObject(nOid);
					if (instance != null)
					{
						return instance;
					}
					
					if (_fieldFeederOffset.OID == nOid)
					{
						return _fieldFeederOffset;
					}
				}
				
				
				if (_fieldVerificationAttributes != null)
				{
					instance = _fieldVerificationAttributes.InternalFindObject(nOid);
					if (instance != null)
					{
						return instance;
					}
					
					if (_fieldVerificationAttributes.OID == nOid)
					{
						return _fieldVerificationAttributes;
					}
				}
				
				if (_fieldReserveType != null)
				{
					instance = _fieldReserveType.InternalFindObject(nOid);
					if (instance != null)
					{
						return instance;
					}
					
					if (_fieldReserveType.OID == nOid)
					{
						return _fieldReserveType;
					}
				}
				

				instance = OnInternalFindObject(nOid);
				return instance;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LinearReserve.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject instance = null;

				if (OID == nOid)
				{
					return this;
				}

				if(_fieldFeederOffset != null)
				{
					instance =_fieldFeederOffset.InternalFindObjectDeep(nOid);
					if (instance != null)
					{
						return instance;
					}
					
					if (_fieldFeederOffset.OID == nOid)
					{
						return _fieldFeederOffset;
					}
				}
								// The deep search resolves the component from its coupler when
								// needed. It can therefore create and cache the Component instance
								// as a side effect.
								if (_fieldComponent == null && _fieldComponentId.IsLoaded)				{
					_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);				}
				
				if (_fieldComponent != null)
				{
					instance = _fieldComponent.InternalFindObjectDeep(nOid);
					if (instance != null)
					{
						return instance;
					}
					
					if (_fieldComponent.OID == nOid)
					{
						return _fieldComponent;
					}
				}
				
				if (_fieldVerificationAttributes != null)
				{
					instance = _fieldVerificationAttributes.InternalFindObjectDeep(nOid);
					if (instance != null)
					{
						return instance;
					}
					
					if (_fieldVerificationAttributes.OID == nOid)
					{
						return _fieldVerificationAttributes;
					}
				}
				
				if (_fieldReserveType != null)
				{
					instance = _fieldReserveType.InternalFindObjectDeep(nOid);
					if (instance != null)
					{
						return instance;
					}
					
					if (_fieldReserveType.OID == nOid)
					{
						return _fieldReserveType;
					}
				}
				

				instance = OnInternalFindObjectDeep(nOid);
				return instance;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LinearReserve.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This object's own id is not compared; only children are searched. The component matches
		/// on its coupler OID, so it is found, and resolved if needed, even before Component has
		/// been read.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject instance = null;

				if(_fieldFeederOffset != null)
				{
					instance =_fieldFeederOffset.InternalFindServerObject(nServerObjectId);
					if (instance != null)
					{
						return instance;
					}
				}
				

				
				if(_fieldComponentId.IsLoaded && _fieldComponentId.OID == nServerObjectId)
				{
					if (_fieldComponent == null)
					{
						_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
					}
				
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
					return _fieldComponent;
				}
				
				if (_fieldVerificationAttributes != null)
				{
					instance = _fieldVerificationAttributes.InternalFindServerObject(nServerObjectId);
					if (instance != null)
					{
						return instance;
					}
				}
				
				if (_fieldReserveType != null)
				{
					instance = _fieldReserveType.InternalFindServerObject(nServerObjectId);
					if (instance != null)
					{
						return instance;
					}
				}
				

				instance = OnInternalFindServerObject(nServerObjectId);
				return instance;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LinearReserve.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// nHierarchyLevel is raised once on entry, so direct children are recorded one level below
		/// the caller's value. For example, when called with 0, the component is added with level
		/// 1. A component already present in dictServerObjects keeps the level first recorded for
		/// it. With bOnlyIncludeLoaded false, the component is first resolved from its coupler.
		/// With true, only an already cached component is included. Children that are resource
		/// objects are skipped.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Increase hierarchy level count for this level
				++nHierarchyLevel;
				if (_fieldFeederOffset != null && !_fieldFeederOffset.IsResourceObject)
				{
					_fieldFeederOffset.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (!bOnlyIncludeLoaded)
				{
					if (_fieldComponent == null && _fieldComponentId.IsLoaded)
					{
						_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
					}
				}
				if (_fieldComponent != null && _fieldComponent.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldComponent))
					{
						dictServerObjects.Add(_fieldComponent, nHierarchyLevel);
					}
					_fieldComponent.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldVerificationAttributes != null && !_fieldVerificationAttributes.IsResourceObject)
				{
					_fieldVerificationAttributes.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldReserveType != null && !_fieldReserveType.IsResourceObject)
				{
					_fieldReserveType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LinearReserve.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// This object is added before its children. The component is not included, and neither is
		/// any child that is a resource or named object.
		/// </summary>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);
				
				if(_fieldFeederOffset != null && !_fieldFeederOffset.IsResourceObject && !_fieldFeederOffset.IsNamedObject)
				{
					_fieldFeederOffset.InternalGetChildSubObjects(childObjects);
				}
				if( _fieldVerificationAttributes != null && !_fieldVerificationAttributes.IsResourceObject && !_fieldVerificationAttributes.IsNamedObject)
				{
					_fieldVerificationAttributes.InternalGetChildSubObjects(childObjects);
				}
				if(_fieldReserveType != null && !_fieldReserveType.IsResourceObject && !_fieldReserveType.IsNamedObject)
				{
					_fieldReserveType.InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LinearReserve.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Only the cached component is checked. A component held only as a coupler OID is not
		/// resolved, so its subtree is not searched.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}

				if(_fieldFeederOffset != null)
				{
					if (_fieldFeederOffset.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					
					if (_fieldFeederOffset.OID == nOid)
					{
						return true;
					}
				}
				
				if (_fieldComponent != null)
				{
					if (_fieldComponent.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					
					if (_fieldComponent.OID == nOid)
					{
						return true;
					}
				}
				
				if (_fieldVerificationAttributes != null)
				{
					if (_fieldVerificationAttributes.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					
					if (_fieldVerificationAttributes.OID == nOid)
					{
						return true;
					}
				}
				
				if (_fieldReserveType != null)
				{
					if (_fieldReserveType.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					
					if (_fieldReserveType.OID == nOid)
					{
						return true;
					}
				}
				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LinearReserve.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion
	}
}
