/*
 * Reads and writes the settings of a tray reserve (three margins, default feeder names, pickup row
 * and column, flip-chip flag, format and size) by forwarding each access to a remote channel keyed
 * by this object's OID. Every remote call sits in the same retry loop, capped at
 * SessionInstance.MaxNumberOfRetryAttempts. When the session is marked dead and is not
 * initializing, the loop runs a liveness check instead of the call. Communication and socket
 * failures go to a shared handler, and any other exception is logged and rethrown. Writes run
 * inside a TransactionScope that commits after the loop, and only the two receptacle indices are
 * also cached locally and recorded for rollback.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Xml.Serialization;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Logging = Cyretix.As.Oib.Common.Proxy.Logging;



	public sealed partial class TrayReserveType : ServerObjectBase, IReserveType
	{
		/// <summary>
		/// Specify the margin definition to describe additional offset on the 
		/// right of reserves 
		/// </summary>
		[RangeValue(0.0, 999.999)]
		[System.ComponentModel.DefaultValue(2.5)]
		[Documentation("Specify the margin definition to describe additional offset on the right of reserves")]
		[Model(false)]
		public double 
			RightMarginEx
		{
			// Nothing is cached here, so every read is a round trip to the server.
			get
			{
				// Stays 0 if the loop ends without a successful call, so a caller cannot tell a
				// real 0 from used-up retries.
				double l_res = 0;
				
				// The header has no increment. nCounter rises only when ForceCheckAlive or
				// HandleCommunicationError receive it by ref, so the loop ends on the break after
				// a successful call or once those helpers have pushed the counter to the maximum.
				for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{
						// The remote call is skipped while the session is flagged dead, unless it
						// is still initializing. In that case ForceCheckAlive gets the counter
						// instead, so that probing uses up the same attempt budget as real calls.
						if(!SessionInstance.IsServiceAlive
							&& !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
								ref nCounter);
						}
						else
						{
							// After a successful call the session is marked alive again. A later
							// access made after an earlier failure therefore goes straight to the
							// channel rather than probing first.
							l_res = GetChannel().get_RightMarginEx(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						// Transport-level WCF and socket errors are treated as retryable. The
						// handler receives the counter by ref and decides how far it advances.
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (Exception exc)
					{
						// Any other exception, such as one raised by the server's own logic, is
						// not retried. It is logged with this property's name and rethrown
						// unchanged.
						Logging.Logger.DoLog("TrayReserveType:double RightMarginEx: Got exception!", Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}
				// The result is returned without any range check against the RangeValue attribute.
				return l_res;
				
			}
			set
			{
				

				// The scope wraps the whole retry loop, so all attempts of this write belong to
				// one transaction on SessionInstance. Disposing it at the end of the using block
				// finishes the scope.
				using (TransactionScope l_cScope = new TransactionScope(SessionInstance))
				{
					for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
									ref nCounter);
							}
							else
							{
								// The value goes to the server as given; this setter enforces
								// neither the 0.0 to 999.999 range nor any other rule locally. No
								// local field or rollback entry is touched for this property.
								GetChannel().set_RightMarginEx(OID, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (Exception exc)
						{
							Logging.Logger.DoLog("TrayReserveType:double RightMarginEx: Got exception!", Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}


			// Commit runs after the loop however it ended, including when the attempts ran out
			// without a successful call. It does not run when a non-transport exception escapes
			// the loop.
			l_cScope.Commit();
		}

			}
		}


		/// <summary>
		/// Specify the margin definition to describe additional offset at the top of 
		/// reserves
		/// </summary>
		[RangeValue(0.0, 999.999)]
		[System.ComponentModel.DefaultValue(2.5)]
		[Documentation("Specify the margin definition to describe additional offset at the top of reserves")]
		[Model(false)]
		public double 
			TopMarginEx
		{
			// Same retry read as RightMarginEx, against get_TopMarginEx. It yields 0 if the
			// attempts run out.
			get
			{
				double l_res = 0;
				
				for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive
							&& !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
								ref nCounter);
						}
						else
						{
							l_res = GetChannel().get_TopMarginEx(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (Exception exc)
					{
						Logging.Logger.DoLog("TrayReserveType:double TopMarginEx: Got exception!", Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}
				return l_res;
				
			}
			// Same transactional write as RightMarginEx, sent through set_TopMarginEx with no
			// local range check or caching.
			set
			{
				

				using (TransactionScope l_cScope = new TransactionScope(SessionInstance))
				{
					for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
									ref nCounter);
							}
							else
							{
								GetChannel().set_TopMarginEx(OID, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (Exception exc)
						{
							Logging.Logger.DoLog("TrayReserveType:double TopMarginEx: Got exception!", Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}


			l_cScope.Commit();
		}

			}
		}


		/// <summary>
		/// Specify the margin definition to describe additional offset at the 
		/// bottom of reserves
		/// </summary>
		[RangeValue(0.0, 999.999)]
		[System.ComponentModel.DefaultValue(2.5)]
		[Documentation("Specify the margin definition to describe additional offset at the bottom of reserves")]
		[Model(false)]
		public double 
			BottomMarginEx
		{
			// Same retry read as the other margins, against get_BottomMarginEx, with 0 as the
			// fallback result.
			get
			{
				double l_res = 0;
				
				for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive
							&& !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
								ref nCounter);
						}
						else
						{
							l_res = GetChannel().get_BottomMarginEx(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (Exception exc)
					{
						Logging.Logger.DoLog("TrayReserveType:double BottomMarginEx: Got exception!", Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}
				return l_res;
				
			}
			// Same transactional write as the other margins, sent through set_BottomMarginEx.
			set
			{
				

				using (TransactionScope l_cScope = new TransactionScope(SessionInstance))
				{
					for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
									ref nCounter);
							}
							else
							{
								GetChannel().set_BottomMarginEx(OID, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (Exception exc)
						{
							Logging.Logger.DoLog("TrayReserveType:double BottomMarginEx: Got exception!", Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}


			l_cScope.Commit();
		}

			}
		}


		/// <summary>
		/// Returns a string Array of the available Tray Feeders
		/// </summary>
		[Documentation("Returns a string Array of the available Tray Feeders")]
		[Model(false)]
			public System.Collections.ArrayList 
				TrayFeederListShortName
		{
			// Read-only. The list comes straight from the server on every access, and the caller
			// gets whatever ArrayList instance the channel returned.
			get
			{
				// Stays null if no call succeeds, so callers must check for null before
				// enumerating.
				System.Collections.ArrayList l_res = null;
				
				for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive
							&& !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
								ref nCounter);
						}
						else
						{
							l_res = GetChannel().get_TrayFeederListShortName(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (Exception exc)
					{
						Logging.Logger.DoLog("TrayReserveType:System.Collections.ArrayList TrayFeederListShortName: Got exception!", Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}
				// No copy is made here, so the caller receives the same ArrayList instance the
				// channel returned.
				return l_res;
				
			}
		}
		

		/// <summary>
		/// Get the default feeder short name
		/// </summary>
		[Documentation("Get the default feeder short name")]
		[Model(false)]
					public string 
						DefaultFeederShortName
		{
			// Returns null if the attempts run out without a successful call.
			get
			{
				string l_res = null;
				
				for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive
							&& !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
								ref nCounter);
						}
						else
						{
							l_res = GetChannel().get_DefaultFeederShortName(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (Exception exc)
					{
						Logging.Logger.DoLog("TrayReserveType:string DefaultFeederShortName: Got exception!", Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}
				return l_res;
				
			}
			// The string, including null, is passed to the server unchecked inside one
			// transaction. Nothing is cached locally, so the next read fetches the server's value
			// again.
			set
			{
				

				using (TransactionScope l_cScope = new TransactionScope(SessionInstance))
				{
					for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
									ref nCounter);
							}
							else
							{
								GetChannel().set_DefaultFeederShortName(OID, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (Exception exc)
						{
							Logging.Logger.DoLog("TrayReserveType:string DefaultFeederShortName: Got exception!", Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}


			l_cScope.Commit();
		}

			}
		}


		/// <summary>
		/// Unlike DefaultFeederShortName, this property carries no Documentation attribute, but it
		/// follows the same pattern: the read falls back to null, and the write is one
		/// transactional remote call with no local cache.
		/// </summary>
		[Model(false)]
		public string 
			DefaultFeederName
		{
			get
			{
				string l_res = null;
				
				for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive
							&& !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
								ref nCounter);
						}
						else
						{
							l_res = GetChannel().get_DefaultFeederName(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (Exception exc)
					{
						Logging.Logger.DoLog("TrayReserveType:string DefaultFeederName: Got exception!", Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}
				return l_res;
				
			}
			// Sends the full feeder name through set_DefaultFeederName. As with the other
			// remote-only setters, the scope commits after the loop whatever its outcome.
			set
			{
				

				using (TransactionScope l_cScope = new TransactionScope(SessionInstance))
				{
					for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
									ref nCounter);
							}
							else
							{
								GetChannel().set_DefaultFeederName(OID, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (Exception exc)
						{
							Logging.Logger.DoLog("TrayReserveType:string DefaultFeederName: Got exception!", Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}


			l_cScope.Commit();
		}

			}
		}


		/// <summary>
		/// The pickup column of the receptacle.
		/// </summary>
		[System.ComponentModel.DefaultValue(1)]
		[Documentation("Pickup Column of Receptacle")]
		[Model(true)]
		public int 
			NIndexFirstReceptacle
		{
			// Served from the local field with no remote call. It reflects whatever this object
			// last set or loaded, not a fresh server value.
			get
			{
				return _fieldNIndexFirstReceptacle;
			}
			set
			{
				// Resource objects cannot be changed through this setter. The call logs a warning
				// and returns without throwing, so a caller that ignores IsResourceObject sees its
				// write silently dropped.
				if(IsResourceObject)
				{
					Logging.Logger.DoLog("TrayReserveType.NIndexFirstReceptacle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logging.Logger.LogLevel.Warn);
					return;
				}

				// Setting the current value again does nothing: no transaction is opened, no
				// remote call is made and no rollback entry is added.
				if(_fieldNIndexFirstReceptacle.Equals(value))
				{
					return;
				}
				


				using (TransactionScope l_cScope = new TransactionScope(SessionInstance))
				{
					for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
									ref nCounter);
							}
							else
							{
								// The server is updated first. If this call throws, the two lines
								// below never run, so the local field and the rollback log both
								// keep their previous state.
								GetChannel().set_NIndexFirstReceptacle(OID, value);
								// This runs before the field is overwritten, so RollbackManager
								// records the previous value under this property's id. For
								// example, changing the column from 1 to 3 records 1, which a
								// rollback can then restore.
								RollbackManager.Set(_fieldNIndexFirstReceptacle, 
                                    ProxyTypes.PropertyId.TrayReserveType_NIndexFirstReceptacle, this);
								// The local cache changes only after the server has accepted the
								// value. The getter therefore never shows a value the server
								// rejected.
								_fieldNIndexFirstReceptacle = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (Exception exc)
						{
							Logging.Logger.DoLog("TrayReserveType:int NIndexFirstReceptacle: Got exception!", Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}


			l_cScope.Commit();
		}

	}
		}


		/// <summary>
		/// The pickup Row of the receptacle.
		/// </summary>
		[System.ComponentModel.DefaultValue(1)]
		[Documentation("Pickup Row of Receptacle")]
		[Model(true)]
		public int 
			MIndexFirstReceptacle
		{
			// Reads the cached row index without contacting the server, like
			// NIndexFirstReceptacle.
			get
			{
				return _fieldMIndexFirstReceptacle;
			}
			set
			{
				if(IsResourceObject)
				{
					Logging.Logger.DoLog("TrayReserveType.MIndexFirstReceptacle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logging.Logger.LogLevel.Warn);
					return;
				}

				// Writing the same row index again is a no-op, with no transaction or rollback
				// entry.
				if(_fieldMIndexFirstReceptacle.Equals(value))
				{
					return;
				}
				


				using (TransactionScope l_cScope = new TransactionScope(SessionInstance))
				{
					for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
									ref nCounter);
							}
							else
							{
								GetChannel().set_MIndexFirstReceptacle(OID, value);
								// Records the old row index before the field changes, mirroring
								// the column setter, so a rollback restores the value that was
								// there before this write.
								RollbackManager.Set(_fieldMIndexFirstReceptacle, 
                                    ProxyTypes.PropertyId.TrayReserveType_MIndexFirstReceptacle, this);
								_fieldMIndexFirstReceptacle = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (Exception exc)
						{
							Logging.Logger.DoLog("TrayReserveType:int MIndexFirstReceptacle: Got exception!", Logging.Logger.LogLevel.Error, exc);
							throw;
						}
					}


			l_cScope.Commit();
		}

	}
		}


		/// <summary>
		/// Is true when the feeder assigned to this reserve is an IV or FCS wafer feeder which is in flip chip mode
		/// </summary>
		[Model(false)]
		public bool 
			IsFlipChipWafer
		{
			// Read-only and never cached. Each access asks the server whether the assigned feeder
			// is in flip-chip mode.
			get
			{
				// Defaults to false when every attempt fails, which looks the same as a genuine
				// "not flip chip" answer.
				bool l_res = false;
				
				for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive
							&& !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
								ref nCounter);
						}
						else
						{
							l_res = GetChannel().get_IsFlipChipWafer(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (Exception exc)
					{
						Logging.Logger.DoLog("TrayReserveType:bool IsFlipChipWafer: Got exception!", Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}
				return l_res;
				
			}
		}
		
		
		/// <summary>
		/// Reserve Format
		/// </summary>
		[Model(false)]
		public ProxyBizTypes.TrayReserveTypeFormat 
		ReserveFormat
		{
			// Read-only. The format travels over the channel as an int and is converted to the
			// enum here.
			get
			{
				// Undefined is returned when the attempts run out, which makes a failed read
				// distinguishable from any real format the server reports.
				ProxyBizTypes.TrayReserveTypeFormat l_res = ProxyBizTypes.TrayReserveTypeFormat.Undefined;
				
				for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive
							&& !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
								ref nCounter);
						}
						else
						{
							// A C# cast from int to an enum does not validate. An integer the enum
							// does not define comes through as that raw numeric value, not as
							// Undefined.
							l_res =  (ProxyBizTypes.TrayReserveTypeFormat) GetChannel().get_ReserveFormat_Int(OID);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(
							ref nCounter,
							exc,
							SessionInstance);
					}
					catch (Exception exc)
					{
						Logging.Logger.DoLog("TrayReserveType:ProxyBizTypes.TrayReserveTypeFormat ReserveFormat: Got exception!", Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}
				return l_res;
				
			}
		}
		

		/// <summary>
		/// Returns the reserve's X and Y size through out parameters. Unlike the property getters,
		/// it opens a TransactionScope even though it only reads.
		/// </summary>
		public void
		GetSize(out double pdX, out double pdY)
		{
			try
			{
			 // Both the locals and the out parameters are zeroed up front, because C# requires the
			 // outs to be assigned on every path. If the attempts run out, the caller therefore
			 // receives 0 and 0.
			 double l_pdX = 0;
			 double l_pdY = 0;
			 pdX = 0;
			 pdY = 0;
				

				using (TransactionScope l_cScope = new TransactionScope(SessionInstance))
				{
					for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
									ref nCounter);
							}
							else
							{
								// The channel fills the locals, not the out parameters. A failed
								// attempt thus cannot leave pdX and pdY half-written.
								GetChannel().GetSize(OID, out l_pdX, out l_pdY);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
					}
					// Copies the results out only after the loop ends. The cast is an identity
					// conversion from double to double.
					pdX = (double)l_pdX;
				pdY = (double)l_pdY;


			l_cScope.Commit();
		}

			}
			catch (Exception exc)
			{
				// This catch covers the whole method, so any exception not handled by the inner
				// transport catches is logged under the method name and rethrown. That includes
				// errors from the scope itself.
				Logging.Logger.DoLog("TrayReserveType.GetSize(): Got exception!", Logging.Logger.LogLevel.Error, exc);
				throw;
			}

		}
		

		/// <summary>
		/// Sends a new X and Y size to the server in one transaction, then runs
		/// OnSetSizeBusinessRuleCheck with the same values.
		/// </summary>
		public void
		SetSize(double dX, double dY)
		{
			try
			{
			 // The values are copied into locals unchanged. No range or sign check happens before
			 // they are sent.
			 double l_dX = (double)dX;
			 double l_dY = (double)dY;
				

				using (TransactionScope l_cScope = new TransactionScope(SessionInstance))
				{
					for (int nCounter = 0; nCounter < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive
								&& !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
									ref nCounter);
							}
							else
							{
								// Both dimensions go in a single remote call. The server sees X
								// and Y change together rather than in two separate writes.
								GetChannel().SetSize(OID, l_dX, l_dY);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exc)
						{
							ReliableChannelHelper.HandleCommunicationError(
								ref nCounter,
								exc,
								SessionInstance);
						}
					}


			// Commits after the loop whatever its outcome, as the property setters do.
			l_cScope.Commit();
		}

				// Runs only after the scope has committed and been disposed, and only if nothing
				// above threw. It receives the original arguments, so any rule it applies sees the
				// size as the caller requested it.
				OnSetSizeBusinessRuleCheck(dX, dY);	
			}
			catch (Exception exc)
			{
				// An exception from OnSetSizeBusinessRuleCheck lands here as well. By then the
				// size has already been committed on the server.
				Logging.Logger.DoLog("TrayReserveType.SetSize(): Got exception!", Logging.Logger.LogLevel.Error, exc);
				throw;
			}

		}
		


	}
}
