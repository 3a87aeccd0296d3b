namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects{
	using System;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	
	using XmlSerialization = System.Xml.Serialization;
	using NetSerialization = System.Runtime.Serialization;
	
	
	/// <summary>
	/// StationSetup Object.
	/// </summary>
	public sealed partial class StationSetup
	 : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, NetSerialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
	
		#region Model attributes
		#region Model attribute: ViPlacementIsAllowed    (maps to readonly property <c>StationSetup.ViPlacementIsAllowed</c> in Siplace)
		/// <summary>
		/// Read-only property <c>ViPlacementIsAllowed</c> is TRUE if the station is equipped for Vision Inspection during placement and ....
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool ViPlacementIsAllowed
		{
			get
			{
				// load on the fly
				bool _fieldViPlacementIsAllowed = false;
				
				// try-catch-block for client reliability
				int retryAttempts = 0;
				// The loop ends on the first success or when retryAttempts reaches
				// MaxNumberOfRetryAttempts. In the second case the getter returns false rather
				// than throwing.
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// ForceCheckAlive takes the attempt counter by ref, so reconnect
							// attempts use up the same budget as failed calls. The continue then
							// restarts the loop, which checks that budget again before issuing the
							// call.
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						_fieldViPlacementIsAllowed         = GetChannel().get_ViPlacementIsAllowed_Long(OID_Long, ParentId_Long, ServerObjectId);
						// After a successful call the session is marked alive, so later calls skip
						// the reconnect step.
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						// HandleCommunicationError advances retryAttempts by ref. That advance is
						// what lets the loop end after repeated failures.
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						// Errors other than communication and socket errors are not retried. They
						// are logged and rethrown on the first occurrence.
						Common.Proxy.Logging.Logger.DoLog("StationSetup:bool ViPlacementIsAllowed: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return _fieldViPlacementIsAllowed;
			}
		}
		#endregion
		
		#region Model attribute: SupportsPrePickConfiguration    (maps to readonly property <c>StationSetup.SupportsPrePickConfiguration</c> in Siplace)
		/// <summary>
		/// Read-only property <c>SupportsPrePickConfiguration</c> is TRUE if the station supports pre pick configuration.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool SupportsPrePickConfiguration
		{
			get
			{
				// load on the fly
				bool _fieldSupportsPrePickConfiguration = false;
				
				// try-catch-block for client reliability
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						_fieldSupportsPrePickConfiguration         = GetChannel().get_SupportsPrePickConfiguration_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("StationSetup:bool SupportsPrePickConfiguration: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return _fieldSupportsPrePickConfiguration;
			}
		}
		#endregion
		
		#region Model attribute: SupportsOmit    (maps to readonly property <c>StationSetup.SupportsOmit</c> in Siplace)
		/// <summary>
		/// Returns <true/> if the station supports omit flags.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool SupportsOmit
		{
			get
			{
				// load on the fly
				bool _fieldSupportsOmit = false;
				
				// try-catch-block for client reliability
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						_fieldSupportsOmit         = GetChannel().get_SupportsOmit_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("StationSetup:bool SupportsOmit: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return _fieldSupportsOmit;
			}
		}
		#endregion
		
		#region Model attribute: SupportsPeriodicFiducialMeasurement    (maps to readonly property <c>StationSetup.SupportsPeriodicFiducialMeasurement</c> in Siplace)
		/// <summary>
		/// Returns <true/> if the station supports periodic measurement.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool SupportsPeriodicFiducialMeasurement
		{
			get
			{
				// load on the fly
				bool _fieldSupportsPeriodicFiducialMeasurement = false;
				
				// try-catch-block for client reliability
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						_fieldSupportsPeriodicFiducialMeasurement         = GetChannel().get_SupportsPeriodicFiducialMeasurement_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("StationSetup:bool SupportsPeriodicFiducialMeasurement: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return _fieldSupportsPeriodicFiducialMeasurement;
			}
		}
		#endregion
		
		#region Model attribute: VisionAnalysisType    (maps to readwrite property <c>StationSetup.VisionAnalysisType</c> in Siplace)
		/// <summary>
		/// Gets or sets a value that indicates the vision analysis type.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public int VisionAnalysisType
		{
			get
			{
				// load on the fly
				int _fieldVisionAnalysisType = 0;
				
				// try-catch-block for client reliability
				int retryAttempts = 0;
				// If the retry budget runs out, the getter returns 0.
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						_fieldVisionAnalysisType         = GetChannel().get_VisionAnalysisType_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("StationSetup:int VisionAnalysisType: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return _fieldVisionAnalysisType;
			}
			
			set
			{
				// try-catch-block for client reliability
				using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Check host server availability and connection by simple 'Ping'
							// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								// do it once again after successfull check
								continue;
							} 
							
							// The value is sent unchanged. No local copy is kept, and the next
							// read fetches it from the server again.
							GetChannel().set_VisionAnalysisType_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
							break; // success
						}
						catch (System.ServiceModel.CommunicationException commException)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockException)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("StationSetup:int VisionAnalysisType: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					
					// Reached after a successful call or once the retry budget is used up.
					transactionScope.Commit();
				}
			}
		}
		#endregion
		
		#region Model attribute: SupportsArbitraySetup    (maps to readonly property <c>StationSetup.SupportsArbitraySetup</c> in Siplace)
		/// <summary>
		/// Read-only property <c>SupportsArbitraySetup</c> is  <true/> if the station supports arbitray configuration.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool SupportsArbitraySetup
		{
			get
			{
				// load on the fly
				bool _fieldSupportsArbitraySetup = false;
				
				// try-catch-block for client reliability
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						_fieldSupportsArbitraySetup         = GetChannel().get_SupportsArbitraySetup_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("StationSetup:bool SupportsArbitraySetup: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return _fieldSupportsArbitraySetup;
			}
		}
		#endregion
		
		#region Model attribute: SupportsArbitraySetupOfTrayFeeders    (maps to readonly property <c>StationSetup.SupportsArbitraySetupOfTrayFeeders</c> in Siplace)
		/// <summary>
		/// Read-only property <c>SupportsArbitraySetupOfTrayFeeders</c> is  <true/> if the station supports arbitray configuration of tray feeders
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool SupportsArbitraySetupOfTrayFeeders
		{
			get
			{
				// load on the fly
				bool _fieldSupportsArbitraySetupOfTrayFeeders = false;
				
				// try-catch-block for client reliability
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						_fieldSupportsArbitraySetupOfTrayFeeders         = GetChannel().get_SupportsArbitraySetupOfTrayFeeders_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("StationSetup:bool SupportsArbitraySetupOfTrayFeeders: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return _fieldSupportsArbitraySetupOfTrayFeeders;
			}
		}
		#endregion
		
		#region Model attribute: AllowedSupportPinModuleTypes    (maps to readonly property <c>StationSetup.AllowedSupportPinModuleTypes</c> in Siplace)
		/// <summary>
		/// Allowed types that are defined for the support pin connection on this station
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public Business.Types.SupportPinModuleType[] AllowedSupportPinModuleTypes
		{
			get
			{
				// load on the fly
				Business.Types.SupportPinModuleType[] _fieldAllowedSupportPinModuleTypes = null;
				// The server returns plain Int32 values. These are converted to the enum type
				// below.
				System.Int32[] _fieldSinglePrimitiveAllowedSupportPinModuleTypes = null;
				
				// try-catch-block for client reliability
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						// The result stays null if every attempt fails. In that case the
						// conversion below is skipped and the property returns null.
						_fieldSinglePrimitiveAllowedSupportPinModuleTypes         = GetChannel().get_AllowedSupportPinModuleTypes_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBizTypes.SupportPinModuleType[] AllowedSupportPinModuleTypes: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				// handle type conversion
				if (_fieldSinglePrimitiveAllowedSupportPinModuleTypes != null && _fieldAllowedSupportPinModuleTypes == null)
				{
					System.Collections.Generic.List<Business.Types.SupportPinModuleType>	converted_fieldAllowedSupportPinModuleTypes = new System.Collections.Generic.List<Business.Types.SupportPinModuleType>();
					foreach (System.Int32 item in _fieldSinglePrimitiveAllowedSupportPinModuleTypes)
					{
						converted_fieldAllowedSupportPinModuleTypes.Add( (Business.Types.SupportPinModuleType)item );
					}
					_fieldAllowedSupportPinModuleTypes = converted_fieldAllowedSupportPinModuleTypes.ToArray();
				}
				
				return _fieldAllowedSupportPinModuleTypes;
			}
		}
		#endregion
		
		#region Model attribute: SupportPinModuleType    (maps to readwrite property <c>StationSetup.SupportPinModuleType</c> in Siplace)
		/// <summary>
		/// Current type that is defined for the support pin module
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Configured type of the support pin module"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("AllowedSupportPinModuleTypes"), System.ComponentModel.DefaultValue(Business.Types.SupportPinModuleType.None)]
		public Business.Types.SupportPinModuleType SupportPinModuleType
		{
			get
			{
				// load on the fly
				Business.Types.SupportPinModuleType _fieldSupportPinModuleType = Business.Types.SupportPinModuleType.None;
				// Starts at None, so exhausting the retry budget returns None.
				System.Int32 _fieldSinglePrimitiveSupportPinModuleType = (int)Business.Types.SupportPinModuleType.None;
				
				// try-catch-block for client reliability
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						_fieldSinglePrimitiveSupportPinModuleType         = GetChannel().get_SupportPinModuleType_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBizTypes.SupportPinModuleType SupportPinModuleType: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				// handle type conversion
				_fieldSupportPinModuleType = (Business.Types.SupportPinModuleType)_fieldSinglePrimitiveSupportPinModuleType;
				
				return _fieldSupportPinModuleType;
			}
			
			set
			{
				System.Int32 _fieldSinglePrimitiveSupportPinModuleType = (int)Business.Types.SupportPinModuleType.None;
				
				// handle type conversion " (For ValueTypes)" (ValueType)
				_fieldSinglePrimitiveSupportPinModuleType = (Int32)value;
				
				// try-catch-block for client reliability
				using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Check host server availability and connection by simple 'Ping'
							// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								// do it once again after successfull check
								continue;
							} 
							
							// Sends the converted integer, not the enum itself.
							GetChannel().set_SupportPinModuleType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, _fieldSinglePrimitiveSupportPinModuleType);
							SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
							break; // success
						}
						catch (System.ServiceModel.CommunicationException commException)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockException)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBizTypes.SupportPinModuleType SupportPinModuleType: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					
					transactionScope.Commit();
				}
			}
		}
		#endregion
		
		#region Model attribute: IsCustomPlacementRangeEnabled    (maps to readwrite property <c>StationSetup.IsCustomPlacementRangeEnabled</c> in Siplace)
		/// <summary>
		/// true if the custom placement range is enabled
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool IsCustomPlacementRangeEnabled
		{
			get
			{
				// load on the fly
				bool _fieldIsCustomPlacementRangeEnabled = false;
				
				// try-catch-block for client reliability
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						// If the retry budget runs out, the getter returns false.
						_fieldIsCustomPlacementRangeEnabled         = GetChannel().get_IsCustomPlacementRangeEnabled_Long(OID_Long, ParentId_Long, ServerObjectId);
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
					catch (System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("StationSetup:bool IsCustomPlacementRangeEnabled: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				return _fieldIsCustomPlacementRangeEnabled;
			}
			
			set
			{
				// try-catch-block for client reliability
				using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Check host server availability and connection by simple 'Ping'
							// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								// do it once again after successfull check
								continue;
							} 
							
							// The flag is written directly. Nothing is cached locally, and the
							// getter always reads it from the server.
							GetChannel().set_IsCustomPlacementRangeEnabled_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
							break; // success
						}
						catch (System.ServiceModel.CommunicationException commException)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockException)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("StationSetup:bool IsCustomPlacementRangeEnabled: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					
					transactionScope.Commit();
				}
			}
		}
		#endregion
		
		#region Model attribute: WhisperDownTheLineModeBarcode    (maps to readwrite property <c>StationSetup.WhisperDownTheLineModeBarcode</c> in Siplace)
		/// <summary>
		/// Gets or sets the whisper mode when a barcode is scanned. This setting is only valid if the setup "WhisperDownTheLineModeBarcode" is set to "StationIndividualSetting".
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Individual whisper mode for barcodes. Only valid if WhisperDownTheLineModeBarcode in Setup is set" +
			" to StationIndividualSetting"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), System.ComponentModel.DefaultValue(Business.Types.WhisperDownTheLineModeBarcodes.Disabled)]
		public Business.Types.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcode
		{
			get
			{
				// Unlike the other properties, this getter never calls the server. It returns the
				// locally held value, which only changes through this setter or through the
				// rollback manager.
				return this._fieldWhisperDownTheLineModeBarcode;
			}
			
			set
			{
				// Setting the value it already holds returns here without a server call, a
				// transaction or an undo entry.
				if (_fieldWhisperDownTheLineModeBarcode.Equals (value))
				{ 
					return; 	
				}
				// Transaction for add and update! Otherwise the hashtable of the rollbackmanager gets modified by an commit of another object
				// (in this case: the object was added within this transaction!
				
				// try-catch-block for client reliability
				using (Architecture.Objects.TransactionScope transactionScope = new Architecture.Objects.TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Check host server availability and connection by simple 'Ping'
							// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
								// do it once again after successfull check
								continue;
							} 
							
							// The enum goes over the wire as its Int32 value.
							GetChannel().set_WhisperDownTheLineModeBarcode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (System.Int32)value);
							// The old value is handed to the rollback manager before the field is
							// overwritten, so an undo restores what was there before this set.
							// Swapping these two lines would record the new value as the undo
							// target.
							RollbackManager.Set(_fieldWhisperDownTheLineModeBarcode, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_WhisperDownTheLineModeBarcode, this);
							// The local copy is updated only after the server call has returned
							// without throwing. If the call fails, the field keeps its previous
							// value.
							_fieldWhisperDownTheLineModeBarcode = value;
							SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
							break; // success
						}
						catch (System.ServiceModel.CommunicationException commException)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockException)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
						}
						catch (System.Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBizTypes.WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcode: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					
					transactionScope.Commit();
				}
			}
		}
		#endregion
		
		#endregion
		
		/// <summary>
		/// Asks the server whether this station supports the given restriction element under the
		/// given configure type.
		/// </summary>
		public bool Supports(Business.Types.StationRestrictionElements sre, Business.Types.ConfigureType configureType)
		{
			// Any exception that is not a communication or socket error escapes the inner loop and
			// is logged and rethrown here. Communication and socket errors stay in the loop and
			// count against the retry budget.
			try
			{
				// The enum is cast to Int64 first and then narrowed to Int32. Narrowing in C#
				// drops the upper 32 bits unchecked, so only the low half reaches the server. For
				// example, 0x100000002 arrives as 2.
				int singlePrimitive_sre = (Int32)(Int64)sre;
				int singlePrimitive_configureType = (Int32)(Int64)configureType;
				
				// try-catch-block for client reliability
				bool result = false;
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						// The session is marked alive only after the call returns.
						result         = GetChannel().Supports_Int_Long(OID_Long, ParentId_Long, ServerObjectId, singlePrimitive_sre, singlePrimitive_configureType);
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
				}
				
				// If every attempt fails with a communication or socket error, the loop ends and
				// the method returns false, the same value as "not supported".
				return result;
			}
			catch (System.Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("StationSetup.Supports_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Asks the server whether this station supports the given pair of restriction elements
		/// under the given configure type. This overload uses a separate service operation,
		/// Supports2.
		/// </summary>
		public bool Supports(Business.Types.StationRestrictionElements sre1, Business.Types.StationRestrictionElements sre2, Business.Types.ConfigureType configureType)
		{
			// Exceptions outside the retry handling, including those from the enum conversions,
			// are logged and rethrown by this outer catch.
			try
			{
				// The same Int64-to-Int32 narrowing applies to both elements and to the configure
				// type.
				int singlePrimitive_sre1 = (Int32)(Int64)sre1;
				int singlePrimitive_sre2 = (Int32)(Int64)sre2;
				int singlePrimitive_configureType = (Int32)(Int64)configureType;
				
				// try-catch-block for client reliability
				bool result = false;
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						result         = GetChannel().Supports2_Int_Long(OID_Long, ParentId_Long, ServerObjectId, singlePrimitive_sre1, singlePrimitive_sre2, singlePrimitive_configureType);
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
				}
				
				// If every attempt fails with a communication or socket error, the loop ends and
				// the method returns false.
				return result;
			}
			catch (System.Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("StationSetup.Supports2_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Asks the server which configure type applies to the given pair of restriction elements
		/// on this station.
		/// </summary>
		public Business.Types.ConfigureType GetConfiguredType(Business.Types.StationRestrictionElements sre1, Business.Types.StationRestrictionElements sre2)
		{
			// Exceptions outside the retry handling are logged and rethrown by this outer catch.
			try
			{
				// Both elements are narrowed from Int64 to Int32 before they are sent.
				int singlePrimitive_sre1 = (Int32)(Int64)sre1;
				int singlePrimitive_sre2 = (Int32)(Int64)sre2;
				
				// try-catch-block for client reliability
				int configuredType = 0;
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check host server availability and connection by simple 'Ping'
						// -- in case of error reconnect host server and restore any necessary settings (e.g. environment)
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
							// do it once again after successfull check
							continue;
						}
						
						// Overwrites the default 0 only when the call succeeds.
						configuredType         = GetChannel().GetConfiguredType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, singlePrimitive_sre1, singlePrimitive_sre2);
						SessionInstance.IsServiceAlive    = true;   // communication to server succeeded, set flag accordingly
						break; // success
					}
					catch (System.ServiceModel.CommunicationException commException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockException, SessionInstance);
					}
				}
				
				// The server's integer is cast straight to ConfigureType with no range check. If
				// the retry budget runs out before any success, the result is 0 cast to the enum.
				return (Business.Types.ConfigureType)configuredType;
			}
			catch (System.Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("StationSetup.GetConfiguredType_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
