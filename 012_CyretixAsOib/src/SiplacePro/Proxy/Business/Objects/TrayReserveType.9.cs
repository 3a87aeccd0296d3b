/*
 * Exposes a tray reserve type that lives on a remote service as a local object whose properties
 * and size methods forward each read and write over a channel, keyed by the object's OID_Long.
 * Every remote access runs the same retry loop, bounded by the session's MaxNumberOfRetryAttempts,
 * which reads and updates the session-wide IsServiceAlive flag and passes communication and socket
 * failures to ReliableChannelHelper; any other exception is logged and rethrown. Writes run inside
 * a TransactionScope bound to the session and call Commit once the loop ends. The two receptacle
 * index properties instead read a cached field and, on write, hand the previous value to the
 * RollbackManager before updating that field. SetSize follows its committed write with a business
 * rule check.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    
    
    /// <summary>
    ///proxy class for TrayReserveType object
    ///</summary>
    [global::System.Serializable()]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor(@"Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", @"Siemens.SiplacePro.Framework")]
    public sealed partial class TrayReserveType : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITrayReserveType
    {
        /// <summary>
        ///additional right margin
        ///</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 999.999)]
        [global::System.ComponentModel.DefaultValueAttribute(2.5D)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Specify the margin definition to describe additional offset on the right of reserves")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public double RightMarginEx
        {
            // Reads the right margin from the server on every access; nothing is cached locally.
            // If the loop ends without a successful call and without an escaping exception, the
            // initial 0 is returned, not the declared DefaultValue of 2.5, so callers cannot tell
            // a failed read from a stored zero.
            get
            {
                // Stays 0 unless the channel call returns, and is the value handed back when the
                // attempts run out.
                double rt = 0;
                
                // Attempt counter for this read. Inside this method only the ReliableChannelHelper
                // calls can change it, through ref. The loop therefore ends in one of three ways:
                // a successful break, a rethrown exception, or the helpers moving the counter up
                // to MaxNumberOfRetryAttempts.
                int checkAlive = 0;
                // The limit is read from the session on each pass, not once, so the loop uses its
                // current value every time. A limit of 0 skips the loop entirely and returns 0
                // without contacting the server.
                while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session is already flagged as down and is not initializing,
                        // this pass probes the connection instead of reading. During
                        // initialization the channel is called even while IsServiceAlive is false.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            // No read happens on this pass. The next pass tests the flags again,
                            // so the channel is only called once IsServiceAlive has become true or
                            // initialization is under way.
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                        }
                        else
                        {
                            // call method inside channel via connection object
                            // this will automatically check for proper connection
                            rt = this.GetChannel().get_RightMarginEx_Long(this.OID_Long);

                            // Marks the shared session healthy after a call that returned, so
                            // later accesses through the same session go straight to the channel
                            // instead of probing first.
                            this.SessionInstance.IsServiceAlive = true;
                            // Leaves the loop at once. A successful call does not advance the
                            // counter, so without this break the loop would keep reading from the
                            // server.
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException commException)
                    {
                        // Hands the failure and the counter, by reference, to the helper, which
                        // decides how it counts toward the limit. If the helper returns normally,
                        // the loop makes another attempt.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException socketException)
                    {
                        // In some scenarios, the standard service model does not handle the 
                        // service shutdown and restart properly.  We therefore explicitly
                        // catch this socket exception and treat it as a CommunicationException
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                    }
                    catch(global::System.Exception exc)
                    {
                        // Any exception that is neither a CommunicationException nor a
                        // SocketException ends the loop with no retry. It is logged at Error level
                        // and rethrown by the bare throw, which keeps its original stack trace.
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double RightMarginEx: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                // Reached after a break with the server's value, or with 0 when the attempts ran
                // out.
                return rt;
            }
            
            // Write-through setter with no cached field, no unchanged-value check and no
            // resource-object guard, so every assignment costs a server round trip. The 0 to
            // 999.999 range and the 2.5 default exist only as attributes; nothing in this setter
            // checks them, and the value is passed to the server as given.
            set
            {
                // Opens a transaction on the session for this write. The using block disposes the
                // scope on every exit, including when an exception escapes the loop before Commit
                // is reached.
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // Counter local to this write, separate from any read's counter; it starts
                    // again from 0 on each assignment.
                    int checkAlive = 0;
                    while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Same gate as the getter: while the session is flagged down and not
                            // initializing, the pass only probes and the write is deferred to a
                            // later pass.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                            }
                            else
                            {
                                // Sends the new value keyed by OID_Long. For example, assigning
                                // 5.0 stores 5.0 on the server and changes no local state in this
                                // proxy.
                                this.GetChannel().set_RightMarginEx_Long(this.OID_Long, value);

                                // A write that returned also counts as proof that the service is
                                // up for the whole session.
                                this.SessionInstance.IsServiceAlive = true;
                                // Without this break the loop would repeat the write, because
                                // success leaves the counter unchanged.
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException commException)
                        {
                            // Network-level failures are retried through the helper; a failure it
                            // rethrows leaves the using block, and the scope is disposed without
                            // Commit.
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketException)
                        {
                            // In some scenarios, the standard service model does not handle the 
                            // service shutdown and restart properly.  We therefore explicitly
                            // catch this socket exception and treat it as a CommunicationException
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                        }
                        catch(global::System.Exception exc)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double RightMarginEx: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            // Rethrowing here exits the using block before Commit, so the scope is
                            // disposed without ever being committed.
                            throw;
                        }
                    }
                    // Commit is called after the loop has ended and before the using block
                    // disposes the scope.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        ///additional top margin
        ///</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 999.999)]
        [global::System.ComponentModel.DefaultValueAttribute(2.5D)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Specify the margin definition to describe additional offset at the top of reserves")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public double TopMarginEx
        {
            // Fetches the top margin from the server on each access through the same retry loop.
            // The result is 0 if no attempt gets a value back, even though the declared default is
            // 2.5.
            get
            {
                // Returned unchanged when the attempts run out.
                double rt = 0;
                
                // Advanced only by the ReliableChannelHelper calls, through ref.
                int checkAlive = 0;
                while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is flagged down and not initializing, this pass probes
                        // the connection instead of reading the margin.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                        }
                        else
                        {
                            // call method inside channel via connection object
                            // this will automatically check for proper connection
                            rt = this.GetChannel().get_TopMarginEx_Long(this.OID_Long);

                            // A returned read clears any earlier down state for every user of this
                            // session.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException commException)
                    {
                        // The helper counts the failure against the limit; if it returns, the read
                        // is tried again on the next pass.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException socketException)
                    {
                        // In some scenarios, the standard service model does not handle the 
                        // service shutdown and restart properly.  We therefore explicitly
                        // catch this socket exception and treat it as a CommunicationException
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                    }
                    catch(global::System.Exception exc)
                    {
                        // Errors other than communication or socket failures are not retried; they
                        // are logged under this property's name and rethrown.
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double TopMarginEx: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
                return rt;
            }
            
            // Writes the top margin straight to the server with no local copy. The attribute range
            // is not enforced here, so a value such as 1200 reaches the server unchanged.
            set
            {
                // The scope spans every attempt of the write and is committed only after the loop
                // has finished.
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int checkAlive = 0;
                    while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                            }
                            else
                            {
                                // Stores the value under this object's OID_Long on the server.
                                this.GetChannel().set_TopMarginEx_Long(this.OID_Long, value);

                                // A successful write marks the session alive so the next access
                                // skips the probe.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException commException)
                        {
                            // Communication failures during the write are routed to the helper
                            // together with the shared counter.
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketException)
                        {
                            // In some scenarios, the standard service model does not handle the 
                            // service shutdown and restart properly.  We therefore explicitly
                            // catch this socket exception and treat it as a CommunicationException
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                        }
                        catch(global::System.Exception exc)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double TopMarginEx: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            // The bare throw keeps the original stack trace and leaves the scope
                            // uncommitted when the using block disposes it.
                            throw;
                        }
                    }
                    // Reached only after the loop ends, so the scope is never committed while
                    // attempts are still under way.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        ///additional bottom margin
        ///</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 999.999)]
        [global::System.ComponentModel.DefaultValueAttribute(2.5D)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Specify the margin definition to describe additional offset at the bottom of reserves")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public double BottomMarginEx
        {
            // Server read of the bottom margin using the same retry loop; nothing is cached, and
            // if every attempt fails the result is 0.
            get
            {
                double rt = 0;
                
                // Counter for this read; ForceCheckAlive and HandleCommunicationError receive it
                // by reference.
                int checkAlive = 0;
                while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The probe branch runs instead of the read while IsServiceAlive is false
                        // and the session is not initializing.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                        }
                        else
                        {
                            // call method inside channel via connection object
                            // this will automatically check for proper connection
                            rt = this.GetChannel().get_BottomMarginEx_Long(this.OID_Long);

                            // Sets the shared flag only after the channel call has returned a
                            // value.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException commException)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException socketException)
                    {
                        // In some scenarios, the standard service model does not handle the 
                        // service shutdown and restart properly.  We therefore explicitly
                        // catch this socket exception and treat it as a CommunicationException
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                    }
                    catch(global::System.Exception exc)
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double BottomMarginEx: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        // Rethrow ends the read; the retry loop applies only to communication and
                        // socket failures.
                        throw;
                    }
                }
                return rt;
            }
            
            // Sends the bottom margin to the server on every assignment, even when the value is
            // unchanged; the range and default attributes are not checked here.
            set
            {
                // The transaction covers the full retry loop for this single write.
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int checkAlive = 0;
                    while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                            }
                            else
                            {
                                // The assigned value goes to the server as given, keyed by
                                // OID_Long.
                                this.GetChannel().set_BottomMarginEx_Long(this.OID_Long, value);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException commException)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketException)
                        {
                            // In some scenarios, the standard service model does not handle the 
                            // service shutdown and restart properly.  We therefore explicitly
                            // catch this socket exception and treat it as a CommunicationException
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                        }
                        catch(global::System.Exception exc)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:double BottomMarginEx: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            // Leaves the using block without Commit; the scope is still disposed.
                            throw;
                        }
                    }
                    // Commit follows the loop's exit, inside the using block.
                    scope.Commit();
                }
            }
        }
        
        ///<summary>
        ///Tray Feeder List (ShortName)
        ///</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Returns a string Array of the available Tray Feeders")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public global::System.Collections.ArrayList TrayFeederListShortName
        {
            
            // Read-only list fetched from the server on every access. The ArrayList the channel
            // returns is handed back as received, and no local copy is kept between calls.
            get
            {
                // Callers receive null if the loop ends without a successful call, so they must
                // check for null before iterating.
                global::System.Collections.ArrayList rt = null;
                
                // The list read has its own counter, starting at 0 on each access.
                int checkAlive = 0;
                while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is flagged down and not initializing, the list is not
                        // requested on this pass.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                        }
                        else
                        {
                            // call method inside channel via connection object
                            // this will automatically check for proper connection
                            rt = this.GetChannel().get_TrayFeederListShortName_Long(this.OID_Long);

                            // A returned list, even an empty one, counts as a live service for the
                            // session.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException commException)
                    {
                        // Failures while fetching the list are retried through the helper until it
                        // stops the loop or the counter reaches the limit.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException socketException)
                    {
                        // In some scenarios, the standard service model does not handle the 
                        // service shutdown and restart properly.  We therefore explicitly
                        // catch this socket exception and treat it as a CommunicationException
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                    }
                    catch(global::System.Exception exc)
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:System.Collections.ArrayList TrayFeederListShortName: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        // Other exceptions are logged with the property name and rethrown without
                        // retry.
                        throw;
                    }
                }
                return rt;
            }
        }
        
        /// <summary>
        ///Default feeder which will be filled in at setup it is possible to use a * wildcard with special meaning in questrings (ProOrder, Feeder selection in setup)
        ///</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Get the default feeder short name")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public string DefaultFeederShortName
        {
            // Returns the default feeder short name exactly as the server stores it, including the
            // * wildcard described in the summary. The getter does not interpret that wildcard,
            // and it returns null when the attempts run out.
            get
            {
                // null marks a read in which no attempt succeeded.
                string rt = null;
                
                int checkAlive = 0;
                while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Connection probe in place of the read while the session is known to be
                        // down and not initializing.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                        }
                        else
                        {
                            // call method inside channel via connection object
                            // this will automatically check for proper connection
                            rt = this.GetChannel().get_DefaultFeederShortName_Long(this.OID_Long);

                            // Marks the session alive once the string has come back.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException commException)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException socketException)
                    {
                        // In some scenarios, the standard service model does not handle the 
                        // service shutdown and restart properly.  We therefore explicitly
                        // catch this socket exception and treat it as a CommunicationException
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                    }
                    catch(global::System.Exception exc)
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:string DefaultFeederShortName: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        // Errors other than communication or socket failures are logged and
                        // rethrown here.
                        throw;
                    }
                }
                return rt;
            }
            
            // Passes the string to the server unchanged, whether it is a plain short name or a *
            // wildcard. Nothing is validated or cached locally, and the server is called even when
            // the value has not changed.
            set
            {
                // Session transaction around the write, disposed by the using block on every exit.
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int checkAlive = 0;
                    while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                            }
                            else
                            {
                                // Writes the string under this object's OID_Long.
                                this.GetChannel().set_DefaultFeederShortName_Long(this.OID_Long, value);

                                // A successful write marks the service reachable for the session.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException commException)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketException)
                        {
                            // In some scenarios, the standard service model does not handle the 
                            // service shutdown and restart properly.  We therefore explicitly
                            // catch this socket exception and treat it as a CommunicationException
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                        }
                        catch(global::System.Exception exc)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:string DefaultFeederShortName: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            // The rethrow disposes the scope without Commit.
                            throw;
                        }
                    }
                    // Commit once the retry loop has ended.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        ///Default feeder name
        ///</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public string DefaultFeederName
        {
            // Server read of the default feeder name on each access, returning null if no attempt
            // succeeds. Nothing in this getter relates it to DefaultFeederShortName; each is
            // stored and fetched separately.
            get
            {
                string rt = null;
                
                int checkAlive = 0;
                // The loop is bounded by the session's current retry limit, checked on every pass.
                while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                        }
                        else
                        {
                            // call method inside channel via connection object
                            // this will automatically check for proper connection
                            rt = this.GetChannel().get_DefaultFeederName_Long(this.OID_Long);

                            // Only a returned read sets the session flag.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException commException)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException socketException)
                    {
                        // In some scenarios, the standard service model does not handle the 
                        // service shutdown and restart properly.  We therefore explicitly
                        // catch this socket exception and treat it as a CommunicationException
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                    }
                    catch(global::System.Exception exc)
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:string DefaultFeederName: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        // Logs the failure under this property's name and rethrows without retry.
                        throw;
                    }
                }
                return rt;
            }
            
            // Write-through setter with no local copy and no unchanged-value check; each
            // assignment is a server call inside a transaction.
            set
            {
                // The scope wraps all attempts and is committed after the loop.
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int checkAlive = 0;
                    while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                            }
                            else
                            {
                                // Stores the value on the server as given.
                                this.GetChannel().set_DefaultFeederName_Long(this.OID_Long, value);

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException commException)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketException)
                        {
                            // In some scenarios, the standard service model does not handle the 
                            // service shutdown and restart properly.  We therefore explicitly
                            // catch this socket exception and treat it as a CommunicationException
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                        }
                        catch(global::System.Exception exc)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:string DefaultFeederName: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            // Exiting here leaves the scope uncommitted when the using block
                            // disposes it.
                            throw;
                        }
                    }
                    // Commit once the loop has exited.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        ///N Index of 1st receptacle in tray
        ///</summary>
        [global::System.ComponentModel.DefaultValueAttribute(1)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Pickup Column of Receptacle")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        public int NIndexFirstReceptacle
        {
            // Unlike the properties above, this getter reads the cached
            // _fieldNIndexFirstReceptacle without any server call. The setter changes that field
            // only after the server has accepted the new value.
            get
            {
                return this._fieldNIndexFirstReceptacle;
            }
            
            set
            {
                // Resource objects are never written. The setter logs a warning and returns,
                // leaving both the server and the cached field unchanged, and the caller gets no
                // exception, so the assigned value is silently dropped.
                if(this.IsResourceObject)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.NIndexFirstReceptacle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }
                
                // An unchanged value skips the transaction and the server call. With the field at
                // 1, assigning 1 returns here, while assigning 3 continues below.
                if(this._fieldNIndexFirstReceptacle.Equals(value))
                {
                    return;
                }
                
                // The transaction is opened only after both early exits, so ignored or unchanged
                // assignments never create a scope.
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    // Counter for this write, advanced only by the helper calls through ref.
                    int checkAlive = 0;
                    while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is flagged down and not initializing, this pass
                            // only probes; the field stays at its old value.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                            }
                            else
                            {
                                // The server write comes first. If it throws, the rollback record
                                // and the cached field below are never touched, so the getter
                                // still reports the old value.
                                this.GetChannel().set_NIndexFirstReceptacle_Long(this.OID_Long, value);
                                // Records the previous value, not the new one, under this
                                // property's id. In the example of 1 changed to 3, the
                                // RollbackManager receives 1.
                                this.RollbackManager.Set(this._fieldNIndexFirstReceptacle, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_NIndexFirstReceptacle, this);
                                // Updates the cache only after the server call and the rollback
                                // record have both succeeded, keeping the getter in step with the
                                // server.
                                this._fieldNIndexFirstReceptacle = value;

                                this.SessionInstance.IsServiceAlive = true;
                                // Ends the loop so the write and the rollback record happen once
                                // per assignment.
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException commException)
                        {
                            // The helper decides whether the write is retried; a retry sends the
                            // same value again, and the field is still unchanged at that point.
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketException)
                        {
                            // In some scenarios, the standard service model does not handle the 
                            // service shutdown and restart properly.  We therefore explicitly
                            // catch this socket exception and treat it as a CommunicationException
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                        }
                        catch(global::System.Exception exc)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:int NIndexFirstReceptacle: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            // A rethrown failure leaves the field at its old value and disposes
                            // the scope without Commit.
                            throw;
                        }
                    }
                    // Commit after the loop, inside the using block.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        ///M Index of 1st receptacle in tray
        ///</summary>
        [global::System.ComponentModel.DefaultValueAttribute(1)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Pickup Row of Receptacle")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        public int MIndexFirstReceptacle
        {
            // Cached read, like NIndexFirstReceptacle, with no server call; the declared default
            // is 1.
            get
            {
                return this._fieldMIndexFirstReceptacle;
            }
            
            set
            {
                // Resource objects ignore the assignment and only log a warning, so a caller
                // setting 5 on one still reads the old value back.
                if(this.IsResourceObject)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.MIndexFirstReceptacle: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
                    return;
                }
                
                // Equals on int compares by value. With the field at 2, assigning 2 returns here
                // without opening a transaction.
                if(this._fieldMIndexFirstReceptacle.Equals(value))
                {
                    return;
                }
                
                // The scope is created only for a real change on a non-resource object.
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int checkAlive = 0;
                    while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                            }
                            else
                            {
                                // The server receives the new value before any local state
                                // changes.
                                this.GetChannel().set_MIndexFirstReceptacle_Long(this.OID_Long, value);
                                // Hands the old value and this property's id to the
                                // RollbackManager. Changing 2 to 4 records 2.
                                this.RollbackManager.Set(this._fieldMIndexFirstReceptacle, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_MIndexFirstReceptacle, this);
                                // The field takes the new value only after the server write and
                                // the rollback record have succeeded.
                                this._fieldMIndexFirstReceptacle = value;

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException commException)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketException)
                        {
                            // In some scenarios, the standard service model does not handle the 
                            // service shutdown and restart properly.  We therefore explicitly
                            // catch this socket exception and treat it as a CommunicationException
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                        }
                        catch(global::System.Exception exc)
                        {
                            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:int MIndexFirstReceptacle: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            // The field is untouched and the scope is disposed without Commit when
                            // this rethrow runs.
                            throw;
                        }
                    }
                    // Commit once the loop has ended.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        ///Flag for FlipChip Wafer
        ///</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public bool IsFlipChipWafer
        {
            // Read-only flag fetched from the server on each access. When no attempt succeeds it
            // returns default(bool), which is false, so callers cannot tell that case from a real
            // false.
            get
            {
                bool rt = default(bool);
                
                int checkAlive = 0;
                while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is flagged down and not initializing, this pass probes
                        // instead of reading the flag.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                        }
                        else
                        {
                            // call method inside channel via connection object
                            // this will automatically check for proper connection
                            rt = this.GetChannel().get_IsFlipChipWafer_Long(this.OID_Long);

                            // A returned flag marks the session alive.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException commException)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException socketException)
                    {
                        // In some scenarios, the standard service model does not handle the 
                        // service shutdown and restart properly.  We therefore explicitly
                        // catch this socket exception and treat it as a CommunicationException
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                    }
                    catch(global::System.Exception exc)
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:bool IsFlipChipWafer: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        // Other errors are logged with the property name and rethrown.
                        throw;
                    }
                }
                return rt;
            }
        }
        
        ///<summary>
        ///Reserve Format
        ///</summary>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(false)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TrayReserveTypeFormat ReserveFormat
        {
            
            // The server sends the format as an int, which is cast to TrayReserveTypeFormat. C#
            // enum casts do not check the value, so an int with no matching member comes back as
            // that raw number rather than as Undefined.
            get
            {
                // Undefined is the result when the loop ends without a successful call.
                global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TrayReserveTypeFormat rt = global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TrayReserveTypeFormat.Undefined;
                
                int checkAlive = 0;
                while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is flagged down and not initializing, this pass probes
                        // the connection instead of fetching the format.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                        }
                        else
                        {
                            // call method inside channel via connection object
                            // this will automatically check for proper connection
                            rt = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TrayReserveTypeFormat)(this.GetChannel().get_ReserveFormat_Int_Long(this.OID_Long)));

                            // The session is marked alive only after the int has been received and
                            // cast.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException commException)
                    {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException socketException)
                    {
                        // In some scenarios, the standard service model does not handle the 
                        // service shutdown and restart properly.  We therefore explicitly
                        // catch this socket exception and treat it as a CommunicationException
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                    }
                    catch(global::System.Exception exc)
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType:ProxyBizTypes.TrayReserveTypeFormat ReserveFormat: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        // Failures other than communication or socket errors are logged and
                        // rethrown, ending the read.
                        throw;
                    }
                }
                return rt;
            }
        }
        
        /// <summary>
        /// converts TrayReserveType.Size (Vector2d) to Out paramters (name + type)
        ///</summary>
        /// <param name="pdX">
        /// name="pdX" type="out double";
        ///</param>
        /// <param name="pdY">
        /// name="pdY" type="out double";
        ///</param>
        public void GetSize(out double pdX, out double pdY)
        {
            // The outer try spans the whole method, so any exception the inner loop does not catch
            // is logged once here and rethrown. That includes a communication failure the helper
            // rethrows.
            try
            {
                // Temporaries receive the channel's out values; the caller's outputs are set from
                // them only after the loop.
                double tempPdX = 0;
                double tempPdY = 0;
                
                // Outputs start at 0, so if the attempts run out both pdX and pdY come back as 0.
                pdX = 0;
                pdY = 0;
                
                int checkAlive = 0;
                while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is flagged down and not initializing, this pass probes
                        // the connection instead of reading the size.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                        }
                        else
                        {
                            // call method inside channel via connection object
                            // this will automatically check for proper connection
                            this.GetChannel().GetSize_Long(this.OID_Long, out tempPdX, out tempPdY);

                            // The session flag is set only after both size components have come
                            // back.
                            this.SessionInstance.IsServiceAlive = true;
                            // Leaves the loop with the temporaries holding the server's values.
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException commException)
                    {
                        // Hands communication failures to the helper with the counter; an
                        // exception it lets out reaches the outer catch below.
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                    }
                    catch (global::System.Net.Sockets.SocketException socketException)
                    {
                        // In some scenarios, the standard service model does not handle the 
                        // service shutdown and restart properly.  We therefore explicitly
                        // catch this socket exception and treat it as a CommunicationException
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                    }
                }
                
                // Copies the server's values into the caller's outputs. A reported size of 40.0 by
                // 30.0 yields pdX 40.0 and pdY 30.0.
                pdX = tempPdX;
                
                pdY = tempPdY;
            }
            catch(global::System.Exception exc)
            {
                // One log entry per failed call, made after the inner loop has given up or a
                // non-network error has been raised; the bare throw keeps the original stack
                // trace.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.GetSize(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// converts TrayReserveType.Size (Vector2d) to input parameters (name + type)
        ///</summary>
        /// <param name="dX">
        /// name="dX" type="double";
        ///</param>
        /// <param name="dY">
        /// name="dY" type="double";
        ///</param>
        public void SetSize(double dX, double dY)
        {
            // The outer try also covers the business rule check below, so a failure in that check
            // is logged and rethrown here too.
            try
            {
                // The arguments are copied to locals, and those locals are sent on every attempt.
                double tempDX = dX;
                double tempDY = dY;
                
                // The transaction covers only the server write; the business rule check runs after
                // the scope has been disposed.
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int checkAlive = 0;
                    while(checkAlive < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is flagged down and not initializing, this pass
                            // probes and the size is not sent.
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref checkAlive);
                            }
                            else
                            {
                                // call method inside channel via connection object
                                // this will automatically check for proper connection
                                this.GetChannel().SetSize_Long(this.OID_Long, tempDX, tempDY);

                                // Marks the session alive after the server has accepted both
                                // components.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException commException)
                        {
                            // The helper decides whether the write is retried; a retry sends the
                            // same dX and dY again.
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, commException, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException socketException)
                        {
                            // In some scenarios, the standard service model does not handle the 
                            // service shutdown and restart properly.  We therefore explicitly
                            // catch this socket exception and treat it as a CommunicationException
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref checkAlive, socketException, this.SessionInstance);
                        }
                    }
                    // Commit is called after the loop and before the rule check runs.
                    scope.Commit();
                }
                
                // Runs with the original dX and dY after the scope has been committed and
                // disposed. If this check throws, the server write has already been committed, and
                // the outer catch logs and rethrows.
                this.OnSetSizeBusinessRuleCheck(dX, dY);
            }
            catch(global::System.Exception exc)
            {
                // Logs any failure from the write or the rule check under the method's name and
                // rethrows it unchanged.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.SetSize(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
    }
}
