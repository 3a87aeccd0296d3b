using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
// <-- User-added using statements
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using CustomDataExtensionData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CustomDataExtension;
// -->


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// An optional extension that can be assigned to all drawing objects in the library data activity manager.
	/// </summary>
	[Serializable()]
	public sealed class CustomDataExtension : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		#region Deserialization

		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is taken from the one set up for deserialization. If there is none, the
			// object is not registered in any cache.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				// Resource objects are registered in the static cache again under their
				// deserialized OID.
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}
		#endregion // Deserialization

		#region Fields
		/// <summary>
		/// These initializers are the values seen by objects built from a notification or an
		/// association ID without data: empty strings, Undefined and 0.
		/// </summary>
		private string _fieldDisplayText = "";
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType _fieldDisplayTextType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType.Undefined;
		private string _fieldValue = "";
		private Int32 _fieldChecksum = 0;
		#endregion Fields

		#region Properties

		/// <summary>
		/// Text that is displayed in the graphical representation of the object
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(125)]
		[DefaultValue("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Text that is displayed in the graphical representation of the object")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string DisplayText
		{
			get
			{
				return _fieldDisplayText;
			}

			set
			{
				// If the value has not changed then just exit
				if (_fieldDisplayText.Equals(value) == true)
				{
					return;
				}

				using (TransactionScope tranScope = new TransactionScope(SessionInstance))
				{
		            // The loop header never increments the counter. Only ForceCheckAlive and
		            // HandleCommunicationError advance it through the ref argument, and a
		            // successful call leaves by break.
		            for (Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
		            {
			            try
			            {
				            // The liveness check runs only when the service is marked dead and the
				            // session is not initializing. During initialization the call goes
				            // straight to the channel.
				            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
				            {
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				            }
				            else
				            {
					            // The server call comes first. If it throws, the local field keeps
					            // its old value and no rollback entry is recorded.
					            GetChannel().set_DisplayText(OID, ParentId, ServerObjectId, value);
					            // Update local member and call notifiers
					            RollbackManager.Set(_fieldDisplayText, PropertyId.CustomDataExtension_DisplayText, this);
					            _fieldDisplayText = value;

					            // Marking the service alive lets later calls skip the liveness
					            // check.
					            SessionInstance.IsServiceAlive = true;
					            break;
				            }
			            }
			            catch (CommunicationException ex)
			            {
				            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
				            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
				            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
				            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
				            Logger.DoLog("CustomDataExtension:string DisplayText: Got exception!", Logger.LogLevel.Error, ex);
				            // Any other exception is logged and rethrown at once without another
				            // attempt, and the Commit below is skipped.
				            throw;
			            }
		            }
					tranScope.Commit();
				}
			}
		}

		/// <summary>
		/// Controls the drawing of the text in the drawing engine.
		/// </summary>
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType.Undefined)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Controls the drawing of the text in the drawing engine.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType DisplayTextType
		{
			get
			{
				return _fieldDisplayTextType;
			}

			set
			{
				// If the value has not changed then just exit
				if (_fieldDisplayTextType.Equals(value) == true)
				{
					return;
				}

				using (TransactionScope tranScope = new TransactionScope(SessionInstance))
				{
		            for (Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
		            {
			            try
			            {
				            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
				            {
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				            }
				            else
				            {
					            GetChannel().set_DisplayTextType_Int(OID, ParentId, ServerObjectId, ((Int32)(value)));
					            // Update local member and call notifiers
					            RollbackManager.Set(_fieldDisplayTextType, PropertyId.CustomDataExtension_DisplayTextType, this);
					            _fieldDisplayTextType = value;

					            SessionInstance.IsServiceAlive = true;
					            break;
				            }
			            }
			            catch (CommunicationException ex)
			            {
				            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
				            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
				            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
				            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
				            Logger.DoLog("CustomDataExtension:ProxyBizTypes.CustomDataExtensionTextType DisplayTextType: Got exception!", Logger.LogLevel.Error, ex);
				            throw;
			            }
		            }
					tranScope.Commit();
				}
			}
		}

		/// <summary>
		/// The custom data itself. The data is in responsibility of the customer
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1024)]
		[DefaultValue("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The custom data itself. The data is in responsibility of the customer")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string Value
		{
			get
			{
				return _fieldValue;
			}

			set
			{
				// If the value has not changed then just exit
				if (_fieldValue.Equals(value) == true)
				{
					return;
				}

				using (TransactionScope tranScope = new TransactionScope(SessionInstance))
				{
		            for (Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
		            {
			            try
			            {
				            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
				            {
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				            }
				            else
				            {
					            GetChannel().set_Value(OID, ParentId, ServerObjectId, value);
					            // Update local member and call notifiers
					            RollbackManager.Set(_fieldValue, PropertyId.CustomDataExtension_Value, this);
					            _fieldValue = value;

					            SessionInstance.IsServiceAlive = true;
					            break;
				            }
			            }
			            catch (CommunicationException ex)
			            {
				            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
				            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
				            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
				            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
				            Logger.DoLog("CustomDataExtension:string Value: Got exception!", Logger.LogLevel.Error, ex);
				            throw;
			            }
		            }
					tranScope.Commit();
				}
			}
		}

		/// <summary>
		/// A checksum attribute that can be used to verify the data.
		/// </summary>
		[DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A checksum attribute that can be used to verify the data.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Int32 Checksum
		{
			get
			{
				return _fieldChecksum;
			}

			set
			{
				// If the value has not changed then just exit
				if (_fieldChecksum.Equals(value) == true)
				{
					return;
				}

				using (TransactionScope tranScope = new TransactionScope(SessionInstance))
				{
		            for (Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
		            {
			            try
			            {
				            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
				            {
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				            }
				            else
				            {
					            GetChannel().set_Checksum(OID, ParentId, ServerObjectId, value);
					            // Update local member and call notifiers
					            RollbackManager.Set(_fieldChecksum, PropertyId.CustomDataExtension_Checksum, this);
					            _fieldChecksum = value;

					            SessionInstance.IsServiceAlive = true;
					            break;
				            }
			            }
			            catch (CommunicationException ex)
			            {
				            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
				            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
				            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
				            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
				            Logger.DoLog("CustomDataExtension:int Checksum: Got exception!", Logger.LogLevel.Error, ex);
				            throw;
			            }
		            }
					tranScope.Commit();
				}
			}
		}

		/// <summary>
		/// Key is not stored locally and is excluded from the model. Every read is a server round
		/// trip.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public string Key
		{
			get
			{
		        // If the loop ends without a successful call, the getter returns null.
		        string ret = default(string);
		        for (Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
		        {
			        try
			        {
				        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
				        {
					        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				        }
				        else
				        {
					        ret = GetChannel().get_Key(OID, ParentId, ServerObjectId);

					        SessionInstance.IsServiceAlive = true;
					        break;
				        }
			        }
			        catch (CommunicationException ex)
			        {
				        // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
				        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException ex)
			        {
				        // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
				        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
			        }
			        catch (Exception ex)
			        {
				        Logger.DoLog("CustomDataExtension:string Key: Got exception!", Logger.LogLevel.Error, ex);
				        throw;
			        }
		        }
                return ret;
			}
			set
			{
				// Unlike the other setters, there is no equality check and no rollback entry.
				// Every assignment goes to the server, and the Undo switch has no case for the
				// key.
				using (TransactionScope tranScope = new TransactionScope(SessionInstance))
				{
		            for (Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
		            {
			            try
			            {
				            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
				            {
					            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
				            }
				            else
				            {
					            GetChannel().set_Key(OID, ParentId, ServerObjectId, value);
					            SessionInstance.IsServiceAlive = true;
					            break;
				            }
			            }
			            catch (CommunicationException ex)
			            {
				            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
				            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
			            }
			            catch (System.Net.Sockets.SocketException ex)
			            {
				            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
				            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
			            }
			            catch (Exception ex)
			            {
				            Logger.DoLog("CustomDataExtension:string Key: Got exception!", Logger.LogLevel.Error, ex);
				            throw;
			            }
		            }
					tranScope.Commit();
				}
			}
		}
		#endregion // end of user properties


		#region Constructors and Finalizers


		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use CustomDataExtension(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CustomDataExtension(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CustomDataExtension()
		{
			if (Logger.IsDebugEnabled == true)
			{
				Logger.DoLog("Starting CustomDataExtension()");
			}

	        for (Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
	        {
		        try
		        {
			        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
			        {
				        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			        }
			        else
			        {
				        // The server creates the object and the local fields are loaded from its
				        // reply.
				        LoadData(GetChannel().Create());

				        SessionInstance.IsServiceAlive = true;
				        break;
			        }
		        }
		        catch (CommunicationException ex)
		        {
			        // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
			        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		        }
		        catch (System.Net.Sockets.SocketException ex)
		        {
			        // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
			        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		        }
		        catch (Exception ex)
		        {
			        Logger.DoLog("CustomDataExtension(): Got exception!", Logger.LogLevel.Error, ex);
			        throw;
		        }
	        }
		}

		public CustomDataExtension(Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled == true)
			{
				Logger.DoLog("Starting CustomDataExtension()");
			}

	        for (Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
	        {
		        try
		        {
			        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
			        {
				        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			        }
			        else
			        {
				        LoadData(GetChannel().Create());

				        SessionInstance.IsServiceAlive = true;
				        break;
			        }
		        }
		        catch (CommunicationException ex)
		        {
			        // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
			        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		        }
		        catch (System.Net.Sockets.SocketException ex)
		        {
			        // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
			        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		        }
		        catch (Exception ex)
		        {
			        Logger.DoLog("CustomDataExtension(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
			        throw;
		        }
	        }
		}

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use the overload that takes a session if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CustomDataExtension(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CustomDataExtension(string strDisplayText, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType? objDisplayTextType, string strValue, Int32? nChecksum)
		{
			if (Logger.IsDebugEnabled == true)
			{
				Logger.DoLog("Starting CustomDataExtension(strDisplayText,(DataContractBizTypes.CustomDataExtensionTextType)(int)objDisplayTextType,strValue,nChecksum)");
			}

			using (TransactionScope tranScope = new TransactionScope(SessionInstance))
			{
	            for (Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
	            {
		            try
		            {
			            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
			            {
				            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			            }
			            else
			            {
				            // Only non-null arguments are copied into the contract object. Omitted
				            // ones keep the defaults of a newly created CustomDataExtensionData.
				            CustomDataExtensionData initialData = new CustomDataExtensionData();
				            if (strDisplayText != null)
				            {
					            initialData.DisplayText = strDisplayText;
				            }
				            if (objDisplayTextType.HasValue)
				            {
					            // The enum crosses the service boundary as its Int32 value.
					            initialData.DisplayTextType_Int = ((Int32)(objDisplayTextType.Value));
				            }
				            if (strValue != null)
				            {
					            initialData.Value = strValue;
				            }
				            if (nChecksum.HasValue)
				            {
					            initialData.Checksum = nChecksum.Value;
				            }
				            // The server creates the object from the initial data, and the local
				            // state is then loaded from what it returns rather than from the
				            // arguments.
				            LoadData(GetChannel().CreateWithInitialData(initialData));

				            SessionInstance.IsServiceAlive = true;
				            break;
			            }
		            }
		            catch (CommunicationException ex)
		            {
			            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
			            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		            }
		            catch (System.Net.Sockets.SocketException ex)
		            {
			            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
			            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		            }
		            catch (Exception ex)
		            {
			            Logger.DoLog("CustomDataExtension(string strDisplayText,ProxyBizTypes.CustomDataExtensionTextType? objDisplayTextType,string strValue,int? nChecksum): Got exception!", Logger.LogLevel.Error, ex);
			            throw;
		            }
	            }
				tranScope.Commit();
			}
		}

		public CustomDataExtension(string strDisplayText, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType? objDisplayTextType, string strValue, Int32? nChecksum, Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled == true)
			{
				Logger.DoLog("Starting CustomDataExtension(strDisplayText,(DataContractBizTypes.CustomDataExtensionTextType)(int)objDisplayTextType,strValue,nChecksum)");
			}

			using (TransactionScope tranScope = new TransactionScope(SessionInstance))
			{
	            for (Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
	            {
		            try
		            {
			            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
			            {
				            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			            }
			            else
			            {
				            CustomDataExtensionData initialData = new CustomDataExtensionData();
				            if (strDisplayText != null)
				            {
					            initialData.DisplayText = strDisplayText;
				            }
				            if (objDisplayTextType.HasValue)
				            {
					            initialData.DisplayTextType_Int = ((Int32)(objDisplayTextType.Value));
				            }
				            if (strValue != null)
				            {
					            initialData.Value = strValue;
				            }
				            if (nChecksum.HasValue)
				            {
					            initialData.Checksum = nChecksum.Value;
				            }
				            LoadData(GetChannel().CreateWithInitialData(initialData));

				            SessionInstance.IsServiceAlive = true;
				            break;
			            }
		            }
		            catch (CommunicationException ex)
		            {
			            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
			            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		            }
		            catch (System.Net.Sockets.SocketException ex)
		            {
			            // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
			            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		            }
		            catch (Exception ex)
		            {
			            Logger.DoLog("CustomDataExtension(string strDisplayText,ProxyBizTypes.CustomDataExtensionTextType? objDisplayTextType,string strValue,int? nChecksum, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
			            throw;
		            }
	            }
				tranScope.Commit();
			}
		}


		/// <summary>
		/// SetParent runs before LoadData. Registration in the parent's sub-object cache comes
		/// after LoadData, which is where the OID is set.
		/// </summary>
		internal CustomDataExtension(CustomDataExtensionData data, IObject parent, Session session)
			: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		internal CustomDataExtension(CustomDataExtensionData data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// No LoadData is called here. The fields keep their initial defaults unless the embedded
		/// update notification overwrites them.
		/// </summary>
		internal CustomDataExtension(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.CustomDataExtension);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Also built without data. All four fields stay at their initial defaults until a
		/// notification or a reload changes them.
		/// </summary>
		internal CustomDataExtension(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.CustomDataExtension);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion // end of user constructors and finalizers


		#region Initializing methods

		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type is ignored without an error.
			CustomDataExtensionData derivedObject = data as CustomDataExtensionData;
			if (derivedObject != null)
				LoadData(derivedObject);
		}
		internal void LoadData(CustomDataExtensionData data)
		{
			lock (LockObject)
			{
				// Do not generate new data if this object is already contructed and if it is a resource object
				// This inclusion is required when a multi connection session is used and objects are recieved via
				// a depedency chain before the connection that has been caller is the one that holds the object.
				if (IsLoaded && IsResourceObject)
					return;

				Logger.DoLog("Loading CustomDataExtension with OID: {0}", data.OID);

				// The object counts as not loaded while its fields are being replaced. It is set
				// back to true only at the end, so an exception part way through leaves it false.
				IsLoaded = false;

				// If an object is added by the client we get the negative id back from the service until the object is transferred to the SPI through a transaction update
				// When the Spi is committing the new object it will set the OID and it will also send a map oid for the object.
				if (data.OID < 0)
				{
					// A negative OID means the service has not yet committed the object. It is
					// replaced only when the session already holds a mapping for it; otherwise the
					// negative OID is kept. The replacement is written back into the passed data
					// object as well.
					if (SessionInstance.MapOids.ContainsKey(data.OID) == true)
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				SetOid(data.OID);
				base.LoadData(data);

				// Every load registers the object in the newly-created cache. The static cache
				// below is used only for resource objects.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);// this is the default cache for all objects created / loaded

				// Fields are assigned directly and not through RollbackManager, so a load or
				// reload leaves no undo entry.
				_fieldDisplayText = data.DisplayText;
				// The int from the contract is cast without a range check, so an unknown number
				// becomes an enum value with no named member.
				_fieldDisplayTextType = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType)(data.DisplayTextType_Int));
				_fieldValue = data.Value;
				_fieldChecksum = data.Checksum;
				if (IsResourceObject == true)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(ObjectType.CustomDataExtension);

				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}
		#endregion // end of user methods


		#region Action methods

		public override void Reload()
		{
			if (Logger.IsDebugEnabled == true)
			{
				Logger.DoLog("Starting CustomDataExtension.Reload()");
			}

	        for (Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
	        {
		        try
		        {
			        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
			        {
				        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			        }
			        else
			        {
                        // LoadData returns early for an already loaded resource object, so
                        // reloading one leaves its local fields unchanged.
                        CustomDataExtensionData reloadObjectDataContractResult = GetChannel().Reload(OID, ParentId, ServerObjectId);
				        // Update local member and call notifiers
				        LoadData(reloadObjectDataContractResult);

				        SessionInstance.IsServiceAlive = true;
				        break;
			        }
		        }
		        catch (CommunicationException ex)
		        {
			        // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
			        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		        }
		        catch (System.Net.Sockets.SocketException ex)
		        {
			        // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
			        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		        }
		        catch (Exception ex)
		        {
			        Logger.DoLog("CustomDataExtension.Reload(): Got exception!", Logger.LogLevel.Error, ex);
			        throw;
		        }
	        }
		}
		#endregion // end of user methods

		#region Get and Set property (Data) methods

		private ICustomDataExtension GetChannel()
		{
			// The channel is fetched on every call rather than kept. Each retry attempt therefore
			// asks the session manager again.
			return SessionManager.GetChannel<ICustomDataExtension>("ICustomDataExtension", SessionInstance);	
		}
		#endregion // end of user methods

		#region Assiociation Update

		/// <summary>
		/// Update association if required
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled == true)
			{
				Logger.DoLog("Starting CustomDataExtension.OnUpdatedAssociation()");
			}

	        for (Int32 i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
	        {
		        try
		        {
			        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
			        {
				        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			        }
			        else
			        {
				        // The association ID is sent as its Int32 value.
				        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, ((Int32)(_aid)));
				        SessionInstance.IsServiceAlive = true;
				        break;
			        }
		        }
		        catch (CommunicationException ex)
		        {
			        // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
			        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		        }
		        catch (System.Net.Sockets.SocketException ex)
		        {
			        // With this method this chanal is repaired / restarted if needed and re - throws the exception if retry has expired
			        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
		        }
		        catch (Exception ex)
		        {
			        Logger.DoLog("CustomDataExtension.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
			        throw;
		        }
	        }
		}
		#endregion // end of user methods

		#region IProxy Members
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			// Returns the channel fetched fresh from the session manager, not a cached instance.
			return GetChannel();
		}
		#endregion // end of user code

		#region Notification processing

		/// <summary>
		/// Call corresponding notication method
		/// </summary>
		/// <param name="notificationCreate"></param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association ID is read from the notification before the custom hook is called.
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId associationId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Call corresponding notication method
		/// </summary>
		/// <param name="nDeleteSubObjectOid"></param>
		internal override bool ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Process Update Notifications
		/// </summary>
		/// <param name="notificationUpdate"></param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order received. Property IDs not handled by this class go
			// to the custom hook.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				Int32 tmpVersion = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)  
				{
					case  PropertyId.CustomDataExtension_DisplayText:
						SetVersionAndUpdate<string>(PropertyId.CustomDataExtension_DisplayText, tmpVersion, ref _fieldDisplayText, (System.String)packet.NewValue);
						break;
					case  PropertyId.CustomDataExtension_DisplayTextType:
						SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType>(PropertyId.CustomDataExtension_DisplayTextType, tmpVersion, ref _fieldDisplayTextType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType)packet.NewValue);
						break;
					case  PropertyId.CustomDataExtension_Value:
						SetVersionAndUpdate<string>(PropertyId.CustomDataExtension_Value, tmpVersion, ref _fieldValue, (System.String)packet.NewValue);
						break;
					case  PropertyId.CustomDataExtension_Checksum:
						// NewValue is unboxed directly, so a packet carrying a different boxed
						// type throws InvalidCastException and stops processing of the remaining
						// packets.
						SetVersionAndUpdate<Int32>(PropertyId.CustomDataExtension_Checksum, tmpVersion, ref _fieldChecksum, (Int32)packet.NewValue);
						break;

					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion // End of Notifications

		#region Tree methods

		/// <summary>
		/// Check if an object is part of the hierarchy (a child object or reference)
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject obj = null;
			if (Logger.IsDebugEnabled == true)
			{
				Logger.DoLog("Starting CustomDataExtension[{1}]:FindObject({0})", nOid, OID);
			}

			try
			{
	            // Exceptions from the internal search are logged and rethrown. The finally block
	            // logs the outcome either way, and a null result is logged as not found.
	            obj = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("CustomDataExtension.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Logger.DoLog("CustomDataExtension[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("CustomDataExtension[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return obj;
		}

		/// <summary>
		/// Check if an object is part of the hierarchy (a child object or reference)
		/// Deep version - Also finds unloaded references
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject obj = null;
			if (Logger.IsDebugEnabled == true)
			{
				Logger.DoLog("Starting CustomDataExtension[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			try
			{
	            // Deep search, which also reaches references that are not loaded. It is logged the
	            // same way as FindObject.
	            obj = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("CustomDataExtension.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Logger.DoLog("CustomDataExtension[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("CustomDataExtension[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
            return obj;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32>  dictServerObjects)
		{
			// The null check runs before any logging, so the finally block below always has a
			// dictionary whose count it can report.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled == true)
			{
				Logger.DoLog("Starting CustomDataExtension[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}

			try
			{
	            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("CustomDataExtension.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("CustomDataExtension[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject>  childObjects)
		{
			// The argument is rejected before the internal call, which adds to the list without
			// checking it.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
	            InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("CustomDataExtension.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject FindServerObject(int nServerObjectId)
		{
            IObject obj = null;
			if (Logger.IsDebugEnabled == true)
			{
				Logger.DoLog("Starting CustomDataExtension[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
	            obj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("CustomDataExtension.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Logger.DoLog("CustomDataExtension[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("CustomDataExtension[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
            return obj;
        }

		public override bool IsReferencedInHierarchy(int nOid)
		{
            bool ret = false;
            if (Logger.IsDebugEnabled == true)
            {
                Logger.DoLog("Starting CustomDataExtension[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                // The result stays false if the internal check throws, and that false value is
                // what the finally block logs.
                ret = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CustomDataExtension.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("CustomDataExtension[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID);
            }
            return ret;
		}

		#endregion // end of user code

		#region IUndo Members
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is applied, and any further entries are
			// ignored.
			UndoProperty undoProperty = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
			object propertyValue = undoProperty.Value;
			switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)propertyId)
			{
				case  Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_DisplayText:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDisplayText + "] Orig Value = [" + propertyValue + "].", "Undo");
					object propertyValue_CustomDataExtension_DisplayText = _fieldDisplayText;
					// Only the local field is restored. No server call is made here.
					_fieldDisplayText = (System.String)propertyValue;
					propertyValue = propertyValue_CustomDataExtension_DisplayText;
					break;

				case  Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_DisplayTextType:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDisplayTextType + "] Orig Value = [" + propertyValue + "].", "Undo");
					object propertyValue_CustomDataExtension_DisplayTextType = _fieldDisplayTextType;
					_fieldDisplayTextType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CustomDataExtensionTextType)propertyValue;
					propertyValue = propertyValue_CustomDataExtension_DisplayTextType;
					break;

				case  Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_Value:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldValue + "] Orig Value = [" + propertyValue + "].", "Undo");
					object propertyValue_CustomDataExtension_Value = _fieldValue;
					_fieldValue = (System.String)propertyValue;
					propertyValue = propertyValue_CustomDataExtension_Value;
					break;

				case  Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CustomDataExtension_Checksum:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldChecksum + "] Orig Value = [" + propertyValue + "].", "Undo");
					object propertyValue_CustomDataExtension_Checksum = _fieldChecksum;
					_fieldChecksum = (Int32)propertyValue;
					propertyValue = propertyValue_CustomDataExtension_Checksum;
					break;

				default:
					// Property IDs not handled by this class are passed to the custom undo hook.
					propertyValue = OnCustomUndo(propertyId, propertyValue);
					break;
			}
		}
		#endregion // IUndo Members
		#region Tree methods
		/// <summary>
		/// Check if an object is part of the child object hierarchy. Non recursive call
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// Check own OID
				if (OID == nOid)
				{
					return this;
				}
				IObject objRet = null;

				objRet = OnInternalFindObject(nOid);

				return objRet;
			}
			catch (Exception ex)
			{
				Logger.DoLog("CustomDataExtension.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Check if an object is part of the child object hierarchy. Non recursive call. 
		/// Deep version - Also finds references that are not loaded
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject objRet = null;

				// Check own OID
				if (OID == nOid)
				{
					return this;
				}

				// Search in child objects
				objRet = OnInternalFindObjectDeep(nOid);

			return objRet;
			}
			catch (Exception ex)
			{
				Logger.DoLog("CustomDataExtension.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Non recursive call
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject objRet = null;

				// There is no comparison with this object's own IDs. The lookup is left entirely
				// to the hook.
				objRet = OnInternalFindServerObject(nServerObjectId);

				return objRet;
			}
			catch (Exception ex)
			{
				Logger.DoLog("CustomDataExtension.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Add ServerObjects to dictionary. Non recursive call
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32>  dictServerObjects)
		{
			try
			{
				// Increment counter because the hierarchy has gone one level down
				nHierarchyLevel++;

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("CustomDataExtension.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Add own pointer to list adn call OnInternalGetChildSubObjects(). Non recursive call
		/// </summary>
	    public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added ahead of its sub-objects. The list is not checked for
				// duplicates.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("CustomDataExtension.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Non recursive call
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Check all own object properties
				if (OID == nOid)
				{
					return true;
				}

				// Search in all child lists
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("CustomDataExtension.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion // end of user code
	}
}
