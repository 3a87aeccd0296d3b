using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Objects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

	public sealed partial class Printer
	{
        #region Properties

		#region IP Address Getter

        ///<summary>
        /// Specify the IP address as a string.  203.0.113.71 for example.
        /// </summary>
        public string GetIPAddressString()
        {
	        // Set Log4Net NDC
	        using (new Common.Utilities.Log4NetRuntimeContextScope("GetIPAddressString_Long"))
	        {
                // Unlike the generated getters, this does not check for a null session, so a
                // detached proxy throws at SessionInstance.
                try
                {
                    // Returns null when every retry failed.
                    string retVal = null;
                    // Used to prevent the possibility of a communication exception loop
                    int nNumberOfAttempts = 0;

                    // The server call runs under the object lock.
                    lock (LockObject)
                    {
                        // Loop while we have a communication error and have not surpassed the maximum number of attempts
                        while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            // Only communication and socket errors are retried. Anything else
                            // reaches the outer catch and is logged and rethrown.
                            try
                            {
	                            // First ensure the connection to the adapter has been started.
	                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
	                            else
	                            {
                                    // Reads the text form from the server.
                                    retVal =  GetChannel().GetIPAddressString_Long(OID_Long);
                                             
		                            // Since we've made it this far, the service is alive.
		                            SessionInstance.IsServiceAlive = true;
		                            // Stop after a successful read.
		                            break;
	                            }
                            }
                            catch (System.ServiceModel.CommunicationException fault)
                            {
                                // Counts this failure toward the retry limit.
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, fault, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException fault)
                            {
                                // Socket errors are handled the same way.
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, fault, SessionInstance);
                            }
                        }
                    }
                    // May be null.
                    return retVal; 
	            }
                catch (Exception oException)
                {
                    // Logged before being passed on.
                    Common.Proxy.Logging.Logger.DoLog("Printer.GetIPAddressString(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                    // Rethrow keeps the original stack trace.
                    throw;
                }
	        }
        }
		#endregion	

	
        #region IP Address Setter

        ///<summary>
        /// Specify the IP address as a string.  203.0.113.71 for example.
        /// </summary>
        public void PutIPAddressString(string  newVal)
        {
	        // Set Log4Net NDC
	        using (new Common.Utilities.Log4NetRuntimeContextScope("PutIPAddressString_Long"))
	        {
                // The local int IPAddress is not updated and no undo entry is recorded. A reload
                // or an update notification is needed to see the new number.
                try
                {
                    // Define a local variable
                    string php = newVal;
#region Transaction Scope...
                    // Create transaction scope because a property change COULD occur
                    using (Objects.TransactionScope ts = new Objects.TransactionScope(SessionInstance))
                    {
                        // Used to prevent the possibility of a communication exception loop
                        int nNumberOfAttempts = 0;

                        // Holds the lock across the write.
                        lock (LockObject)
                        {
                            // Loop while we have a communication error and have not surpassed the maximum number of attempts
                            while (nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Runs out silently after the retry limit.
                                try
                                {
	                                // First ensure the connection to the adapter has been started.
	                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
		                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
	                                else
	                                {
		                                // Sends the text as given. Validation of the text happens
		                                // on the server.
		                                GetChannel().PutIPAddressString_Long(OID_Long, php);

		                                // Since we've made it this far, the service is alive.
		                                SessionInstance.IsServiceAlive = true;
		                                // Stop after a successful write.
		                                break;
	                                }
                                }
                                catch (System.ServiceModel.CommunicationException fault)
                                {
                                    // Counts this failure toward the retry limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, fault, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException fault)
                                {
                                    // Socket errors are handled the same way.
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, fault, SessionInstance);
                                }
                            }
                        }
                        // Transaction Complete
                        ts.Commit();
                    }
                    // The rule check runs after the commit, so anything it throws comes after the
                    // server has already accepted the value.
                    OnPutIPAddressStringBusinessRuleCheck(newVal);
#endregion
                    // Normal exit after a successful write.
                    return;
                }
                catch (Exception oException)
                {
                    // Logged before being passed on.
                    Common.Proxy.Logging.Logger.DoLog("Printer.PutIPAddressString(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, oException);
                    // Rethrow keeps the original stack trace.
                    throw;
                }
	        }
        }
		#endregion	
        #endregion Properties 

            #region Object Initializers
            #endregion Object Initializers

            #region Object Browser
            #endregion Object Browser
	}
}
