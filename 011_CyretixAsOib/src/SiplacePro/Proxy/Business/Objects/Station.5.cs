using System;
using System.Collections;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Resources;
using Imms = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Immd = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Definitions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helpers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Objects

	/// <summary>
	/// Station
	/// </summary>
	public sealed partial class Station : ServerObjectBase, IDownloadableDevice
	{
		#region Property definitions
		#region isObjectProperty definition

		/// <summary>
		/// Returns the Station Type for this Station
		/// </summary>
		[Model(false)]
		[DefaultValue((string)null)]
		public StationType Type
		{
			get
			{
				StationType result = null;

				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType internalValue = null;

				// Add "to debug" the parameter(s) to the function call {[]}.
				for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
				{
					try
					{
						// When the session is marked down and not initializing, ForceCheckAlive
						// tries to restore it and may change attemptCount through ref. The
						// continue then starts the next attempt without calling the service.
						// During initialization the call is made even while the service is marked
						// down.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Continuously retry to establish communication
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
							continue;
						}

						// Reached only while the service is alive or the session is initializing.
						internalValue = this.GetChannel().get_TypeNi(this.OID);
						// A successful call marks the service alive again, so later calls skip the
						// liveness check.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						// Exceptions other than the two communication types are not retried; they
						// are logged and rethrown at once.
						Logger.DoLog("Station:ProxyBiz.StationType Type: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				// internalValue is still null when the server has no type or when all attempts
				// failed, and both cases return null.
				if (internalValue != null)
				{
					// Maps the contract object to the session's StationType proxy, so callers
					// never receive the contract type.
					result = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType,
						StationType>(SessionInstance, internalValue);
				} // if


				return result;
			} // get 
			set
			{
				// Reading Type runs the whole remote retry loop of the getter. Writing a value
				// that Equals matches, or null over null, returns without opening a transaction.
				StationType currentType = Type;
				if (currentType != null && currentType.Equals(value) || currentType == null && value == null)
				{
					return;
				} // if

				// Validate whether this property can be written
				this.ValidateObjectSessionInstances(value);

				// Type is read from the service again here, which is a second full round trip.
				// Equal values and null over null have already returned above. So reaching this
				// line with a non-null Type means another value, or null, is being written over an
				// existing one, and that throws. A Station's type can only go from null to a
				// value, once.
				if ((this.Type != null))
				{
					throw new ArgumentException("Attempting to re-initialize object type [Station] error. This type of object can only be initialized once.");
				} // if
        
				// Commit
				// Add "to debug" the call to the remoting implementation next.
				using (TransactionScope x = new TransactionScope(this.SessionInstance))
				{
					// Same retry rule as the getter. Every attempt runs inside the one transaction
					// scope opened above.
					for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Continuously retry to establish communication
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
								continue;
							}

							// A non-null value is sent by its OID through set_TypeRef; null goes
							// through set_Type with an empty Nullable.
							if (value != null)
							{
								this.GetChannel().set_TypeRef(this.OID, new System.Nullable<int>(value.OID));
							}
							else
							{
								this.GetChannel().set_Type(this.OID, (Nullable<int>)null);
							} // if

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Station:ProxyBiz.StationType Type: Got exception!", Logger.LogLevel.Error, ex);
							// Rethrowing leaves the using block before Commit, so the scope is
							// disposed uncommitted.
							throw;
						}
          } // for
          

          
					// Only an exception thrown out of the loop skips this commit.
					x.Commit();
				} // using
			} // set
		}
		#endregion

		#region isColumnProperty definition

		/// <summary>
		/// Vision system analysis type.
		/// </summary>
		[Model(false)]
		public int VisionAnalysisType
		{
			get
			{
				// VisionAnalysisType reads as 0 when all attempts fail.
				int result = (int)(new Int32());

				int internalValue = (int)(new Int32());

				// Add "to debug" the parameter(s) to the function call {[]}.
				for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Continuously retry to establish communication
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
							continue;
						}

						internalValue = this.GetChannel().get_VisionAnalysisType(this.OID);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station:int VisionAnalysisType: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				result = internalValue; 

				return result;
			} // get 
			// No equality check here. Every assignment makes a server call in its own transaction,
			// even when the value is unchanged.
			set
			{
				// Commit
				// Add "to debug" the call to the remoting implementation next.
				using (TransactionScope x = new TransactionScope(this.SessionInstance))
				{
					for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Continuously retry to establish communication
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
								continue;
							}

							// The value is sent as given; no range is checked on this side.
							this.GetChannel().set_VisionAnalysisType(this.OID, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Station:int VisionAnalysisType: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Only an exception thrown out of the loop skips this commit.
					x.Commit();
				} // using
			} // set
		}
		#endregion

		#region isLinkProperty definition

		/// <summary>
		/// A link to a StaticVisionSystem object, which that stores SIPLACE Pro placement machine vision data (e.g., Component and Fiducial) from cameras.
		/// </summary>
		[Documentation("A link to a StaticVisionSystem object, which that stores SIPLACE Pro placement machine vision data (e.g., Component and Fiducial) from cameras.")]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public StaticVisionSystem StaticVisionSystem
		{
			get
			{
				// Add "to debug" the parameter(s) to the function call {[]}.
				for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Continuously retry to establish communication
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
							continue;
						}

						// The liveness check above runs even when the value is already cached. A
						// cached read can therefore still go through ForceCheckAlive while the
						// service is marked down.
						if (this._fieldStaticVisionSystem != null)
						{
							break;
						}

						// When the id is already known, the object is looked up in the session
						// cache before asking the server.
						if (this._fieldStaticVisionSystemId.IsLoaded)
						{
							this._fieldStaticVisionSystem = SessionInstance.ObjectCache.GetSubObject<StaticVisionSystem>(this._fieldStaticVisionSystemId.OID, false);
						} // if

						// Falls back to the server when no id is held or the cache lookup found
						// nothing. A null result from the server leaves both id and field
						// unchanged. The getter then returns null, and the next read asks again.
						if (this._fieldStaticVisionSystemId.IsEmpty || this._fieldStaticVisionSystem == null)
						{
							// Retrieve the value
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem internalValue = this.GetChannel().get_StaticVisionSystemNi(this.OID);
							// IsServiceAlive is refreshed only on this server path; a cache hit
							// leaves it as it was.
							SessionInstance.IsServiceAlive = true;
							if (internalValue != null)
							{
								this._fieldStaticVisionSystemId.SetOID(internalValue.OID, SessionInstance);
								// The object is created with this Station as owner and with the
								// named server parent, which is the same parent used by
								// RemoveSubObject when the link is cleared.
								this._fieldStaticVisionSystem = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem,
								StaticVisionSystem>(SessionInstance, internalValue, this, this.ServerParentNamed);
							} // if
						} // if

						// Leaves the loop whether or not a value was found. Only the two
						// communication exception types lead to another attempt.
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				// Null when the link is empty, when the server returned none, or when every
				// attempt failed.
				return this._fieldStaticVisionSystem;
			} // get 
			set
			{
				// This compares against the cached field only, not the server value. While the
				// field is not loaded, a non-null value is always sent to the server. Null is a
				// no-op only while the id is not loaded; a loaded link is cleared.
				if (this._fieldStaticVisionSystem != null && this._fieldStaticVisionSystem.Equals(value) || !this._fieldStaticVisionSystemId.IsLoaded && value == null)
				{
					return;
				} // if

				// Validate whether this property can be written
				this.ValidateObjectSessionInstances(value);
        
				// Commit
				// Add "to debug" the call to the remoting implementation next.
				using (TransactionScope x = new TransactionScope(this.SessionInstance))
				{
					// Same retry rule as the getter. On a communication error the next attempt
					// repeats the whole branch, so the local updates happen at most once, after
					// the call that succeeds.
					for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Continuously retry to establish communication
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
								continue;
							}

							if (value != null)
							{
								// The server is updated first. The id, the rollback record and the
								// field change only after the call returns, so a call that throws
								// leaves the local state as it was.
								this.GetChannel().set_StaticVisionSystemRef(this.OID, new System.Nullable<int>(value.OID));
								this._fieldStaticVisionSystemId.SetOID(value.OID, SessionInstance);
								this.RollbackManager.Set(this._fieldStaticVisionSystem, PropertyId.Station_StaticVisionSystem, this);

								this._fieldStaticVisionSystem = value;
							}
							else
							{
								this.GetChannel().set_StaticVisionSystem(this.OID, (Nullable<int>)null);
								// A cleared link is stored locally as OID 0.
								this._fieldStaticVisionSystemId.SetOID(0, SessionInstance);
								this.RollbackManager.Set(this._fieldStaticVisionSystem, PropertyId.Station_StaticVisionSystem, this);

								if (this.ServerParentNamed != null)
								{
									this.ServerParentNamed.RemoveSubObject(_fieldStaticVisionSystem);
								} // if

								this._fieldStaticVisionSystem = null;
							} // if

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Station:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Only an exception thrown out of the loop skips this commit.
					x.Commit();
				} // using
			} // set
		}
		#endregion

		#region isEnumProperty definition

		/// <summary>
		/// Gets/sets the Vision System Type.
		/// </summary>
		[Lookup("VisionSystemTypeList")]
		[Model(false)]
		public VisionSystemType VisionSystemType
		{
			get
			{
				// Undefined is returned when all attempts fail.
				VisionSystemType result = VisionSystemType.Undefined;

				// Add "to debug" the parameter(s) to the function call {[]}.
				for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Continuously retry to establish communication
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
							continue;
						}

						// The enum cast does not check range, so an integer from the server with
						// no matching member passes through unchanged.
						result = (VisionSystemType) this.GetChannel().get_VisionSystemType_Int(this.OID);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station:ProxyBizTypes.VisionSystemType VisionSystemType: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				return result;
			} // get 
			// No equality check. Each assignment makes a server call inside its own transaction.
			set
			{ 
				// Commit
				// Add "to debug" the call to the remoting implementation next.
				using (TransactionScope x = new TransactionScope(this.SessionInstance))
				{
					for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Continuously retry to establish communication
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
								continue;
							}

							// Sent as the enum's underlying int, which mirrors
							// get_VisionSystemType_Int.
							this.GetChannel().set_VisionSystemType_Int(this.OID, (int)value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Station:ProxyBizTypes.VisionSystemType VisionSystemType: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
          

          
					// Only an exception thrown out of the loop skips this commit.
					x.Commit();
				} // using
			} // set
		}
		#endregion

		#region isStringArrayProperty definition


		/// <summary>
		/// Returns a static string Array of the Vision Hardware Configuration Names for this Station Setup
		/// </summary>
		[Documentation("Returns a static string Array of the Vision Hardware Configuration Names for this Station Setup")]
		[Model(false)]
		public ArrayList VisionHardwareConfigurationList
		{
			get
			{
				// Null is returned when all attempts fail.
				System.Collections.ArrayList result = null;

				System.Collections.ArrayList internalValue = null;

				// Add "to debug" the parameter(s) to the function call {[]}.
				for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Continuously retry to establish communication
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
							continue;
						}

						internalValue = this.GetChannel().get_VisionHardwareConfigurationList(this.OID);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station:System.Collections.ArrayList VisionHardwareConfigurationList: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}


				// The list from the channel is returned as is. This property has no setter, so
				// changes go through VisionHardwareConfiguration.
				result = internalValue;

				return result;
			} // get 
		}
		#endregion

		#region isColumnProperty definition

		/// <summary>
		/// Gets/sets the Vision Hardware Configuration
		/// </summary>
		[Documentation("Gets/sets the Vision Hardware Configuration")]
		[Model(false)]
		public string VisionHardwareConfiguration
		{
			get
			{
				// Null is returned when all attempts fail, the same as when the server holds no
				// configuration.
				string result = (string)null;

				string internalValue = (string)null;

				// Add "to debug" the parameter(s) to the function call {[]}.
				for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Continuously retry to establish communication
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
							continue;
						}

						internalValue = this.GetChannel().get_VisionHardwareConfiguration(this.OID);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station:string VisionHardwareConfiguration: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				result = internalValue; 

				return result;
			} // get 
			// No equality check. Null and empty strings are passed to the service unchanged.
			set
			{
				// Commit
				// Add "to debug" the call to the remoting implementation next.
				using (TransactionScope x = new TransactionScope(this.SessionInstance))
				{
					for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Continuously retry to establish communication
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
								continue;
							}

							this.GetChannel().set_VisionHardwareConfiguration(this.OID, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Station:string VisionHardwareConfiguration: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Only an exception thrown out of the loop skips this commit.
					x.Commit();
				} // using
			} // set
		}
		#endregion

		#region isStringArrayProperty definition


		/// <summary>
		/// Returns a static string Array of the Hardware versions
		/// </summary>
		[Documentation("Returns a static string Array of the Hardware versions")]
		[Model(false)]
		public ArrayList HardwareVersions
		{
			get
			{
				// Null is returned when all attempts fail.
				System.Collections.ArrayList result = null;

				System.Collections.ArrayList internalValue = null;

				// Add "to debug" the parameter(s) to the function call {[]}.
				for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Continuously retry to establish communication
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
							continue;
						}

						internalValue = this.GetChannel().get_HardwareVersions(this.OID);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station:System.Collections.ArrayList HardwareVersions: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}


				// The list from the channel is returned as is. This property has no setter, so
				// changes go through HardwareVersion.
				result = internalValue;

				return result;
			} // get 
		}
		#endregion

		#region isColumnProperty definition

		/// <summary>
		/// Gets/sets the hardware version
		/// </summary>
		[Model(false)]
		public string HardwareVersion
		{
			get
			{
				// Null is returned when all attempts fail, the same as when the server holds no
				// version.
				string result = (string)null;

				string internalValue = (string)null;

				// Add "to debug" the parameter(s) to the function call {[]}.
				for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Continuously retry to establish communication
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
							continue;
						}

						internalValue = this.GetChannel().get_HardwareVersion(this.OID);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station:string HardwareVersion: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				result = internalValue; 

				return result;
			} // get 
			// No equality check. The string goes to the service unchanged, null included.
			set
			{
				// Commit
				// Add "to debug" the call to the remoting implementation next.
				using (TransactionScope x = new TransactionScope(this.SessionInstance))
				{
					for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Continuously retry to establish communication
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
								continue;
							}

							this.GetChannel().set_HardwareVersion(this.OID, value);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Station:string HardwareVersion: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Only an exception thrown out of the loop skips this commit.
					x.Commit();
				} // using
			} // set
		}
		#endregion

		#region isColumnProperty definition

		[Model(false)]
		public int NumericalSoftwareVersion
		{
			get
			{
				// Read-only; 0 is returned when all attempts fail.
				int result = (int)(new Int32());

				int internalValue = (int)(new Int32());

				// Add "to debug" the parameter(s) to the function call {[]}.
				for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// Continuously retry to establish communication
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
							continue;
						}

						internalValue = this.GetChannel().get_NumericalSoftwareVersion(this.OID);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Some communication protocols like Named Pipes timeout (return an exception)
						// when they have not been used for an extended period. These timeouts
						// can be safely ignored as long as only a limited number of attempts 
						// are made to retry the communication (i.e., to avoid an endless loop which
						// would repeat until you manually break out of it).
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Station:int NumericalSoftwareVersion: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				result = internalValue; 

				return result;
			} // get 
		}
		#endregion

		#endregion

		#region Method definitions

		#region No descendant methods


		/// <summary>
		/// Tells if the Station is configured for the given Physical Topology (Single/Twin) and Restriction Elements
		/// (Collecting/Transferring)
		/// For SIPLACE machines, comparison discriminates between Single and Dual ("Twins"), not
		/// invididual heads.
		/// </summary>
		public bool ConfiguredFor(StationTopologyConfiguration stc, StationRestrictionElements sre)
		{
			// The two enum arguments are sent to the server as their underlying ints, and the
			// answer comes from the server. The query runs inside its own transaction scope.
			try
			{
				System.Int32 param1TempVar = (int)stc; 

				System.Int32 param2TempVar = (int)sre; 


				bool functionReturnValue = false;

				bool internalValue = false;

				// Commit
				// Add "to debug" the call to the remoting implementation next.
				using (TransactionScope trans1 = new TransactionScope(this.SessionInstance))
				{
					for (int attemptCount = 0; attemptCount < SessionInstance.MaxNumberOfRetryAttempts; attemptCount++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Continuously retry to establish communication
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
								continue;
							}

							// Unlike the property accessors, this loop has no catch for other
							// exceptions. They leave both the loop and the transaction and reach
							// the outer catch, which logs and rethrows.
							internalValue = this.GetChannel().ConfiguredFor_Int(this.OID, param1TempVar, param2TempVar);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							// Some communication protocols like Named Pipes timeout (return an exception)
							// when they have not been used for an extended period. These timeouts
							// can be safely ignored as long as only a limited number of attempts 
							// are made to retry the communication (i.e., to avoid an endless loop which
							// would repeat until you manually break out of it).
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ex, SessionInstance);
						}
					}
					// Stays false when the attempts run out, the same as a negative answer.
					functionReturnValue = internalValue;
					trans1.Commit();
				} // using
				return functionReturnValue;
			}
			catch (System.Exception excep)
			{
				// Also logs exceptions raised while opening or committing the transaction, then
				// rethrows them unchanged.
				Logger.DoLog("Station.ConfiguredFor_Int(): Got exception!", Logger.LogLevel.Error, excep);
				throw;
			}
		}
		#endregion

		#endregion
	}




	#endregion
}
