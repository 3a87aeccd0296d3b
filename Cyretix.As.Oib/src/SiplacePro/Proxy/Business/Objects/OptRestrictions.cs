/*
 * Keeps a local proxy of one server-held restrictions object in sync with a remote service reached
 * through GetChannel, a channel typed by IOptRestrictions and taken from the session.
 * Construction, Load, Reload and LoadObjects fetch data contracts over that channel, retrying
 * through ReliableChannelHelper, and pass them to LoadData. LoadData fills the three collection
 * fields and registers the object in the session's ObjectCache. For non-resource objects, edits to
 * those collections raise events whose handlers send the matching add, remove, clear, swap or move
 * call to the server. Server notifications and the find and traversal methods visit the rule list,
 * the comment dictionary and the link list in that same order, and finish with a custom hook.
 * LockObject guards every channel call and LoadData.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utility;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using System.Collections.ObjectModel;
	
	/// <summary>
	/// OptRestrictions Class
	/// </summary>
	/// <remarks>
	/// Class for defining the restrictions of an optimization pass.
	/// </remarks>
	[System.SerializableAttribute()]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor(@"Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", @"Siemens.SiplacePro.Framework")]
	public sealed class OptRestrictions : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		
		/// <summary>
		/// Ordered rule children of this object. The field stays null until the first LoadData
		/// builds it, so the OptRestrictionRules property returns null before then. For
		/// non-resource objects, LoadData also attaches the five list change handlers, so edits are
		/// sent to the server.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.OptRestrictionRule> _fieldOptRestrictionRules;
		
		/// <summary>
		/// Comments keyed by int. LoadData stores each entry together with the record OID that the
		/// server sent with it, and the merge in later LoadData calls compares key and record OID
		/// to decide whether an entry has changed.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
		
		/// <summary>
		/// External link children. The field is built, filled and hooked exactly like the rule
		/// list, and is null until the first LoadData.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> _fieldExternalLinks;
		
		#region Interface Proxies
		/// <summary>
		/// Gets a base reference to this NamedObject class.
		/// </summary>
		/// <remarks>
		/// This method is useful in the partial classes where a reference to the object is needed with
		/// a fully qualified namespace. This is especially useful in LINQ queries, but is strictly
		/// dealing with the .NET requirement not being able to resolve generics using namespaces of 
		/// only imported types.
		/// </remarks>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase AsNamedObjectBase
        {
			// Returns the same instance typed as the base class. No copy is made, so changes
			// through this reference change this object.
			get
            {
				return this;
            }
        }
		#endregion
		
		#region Implements IDeserializationCallback
		
		/// <summary>
		/// Runs after the binary formatter has rebuilt the object. The session is set first because
		/// the cache registration below reads _session. Only resource objects are added to the
		/// cache as static objects. Parent links are restored last, once the object is reachable
		/// through the session.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
			// The session used here is the one the session class keeps for deserialization, not
			// one held by this object. Without this step, _session would still be unset for the
			// checks that follow.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			if ((_session != null) && this.IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(this.OID_Long, this);
			}
			// Restores parent references that serialization did not carry. Without this step,
			// child objects would have no owner.
			SetParentsAfterDeserialization();
		}
		#endregion
		
		#region .Ctors
		
		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. 
		/// Please use OptRestrictions(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictions()
        {
			// this is a user created object but some of its data may be loaded -->step into the transacted object creation
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{
				// The counter is advanced only through the ref parameters of the
				// ReliableChannelHelper calls, because nothing in this loop increments it. With a
				// maximum of 3, for example, the create call is tried until those helpers have
				// pushed the count to 3 or until a call succeeds and breaks.
				int nRetryAttempts = 0;
				// Serializes this object's channel traffic with LoadData, Reload, HasConflicts and
				// the collection handlers, which take the same lock. LoadData takes LockObject
				// again on the same thread, and a Monitor lock allows that re-entry.
				lock (LockObject)
				{
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// The liveness probe runs only when the service is not known to be
							// alive and the session is not initializing. During initialization the
							// create call goes straight to the server.
							if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
							{
								// This branch does not break. After ForceCheckAlive has updated
								// the counter and, possibly, the alive flag, the loop comes round
								// again and retries the create.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // Without a caller-supplied folder, the new object is created in
                                // the session's temporary folder for this object type, found by
                                // ObjectServerType.
                                long createdObjectOid = SessionInstance.GetTempFolder(ObjectServerType.OptRestrictions).OID_Long;
                                // The server creates the object and returns its data contract.
                                // LoadData then sets the OID, the base properties and the three
                                // collections, and registers this instance in the ObjectCache.
                                this.LoadData(GetChannel().CreateFromFolder_Long(createdObjectOid));
                                // A successful call marks the service alive, so later operations
                                // skip the liveness probe until something clears the flag.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // Communication and socket failures are treated as retryable. The
                            // helper receives the counter by ref and decides how far to advance it
                            // before the next pass.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Any other exception is logged and rethrown. It leaves the using
                            // block before Commit, so the transaction scope is disposed without
                            // being committed.
                            Logger.DoLog("OptRestrictions(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                
                // commit sub transaction
                transacter.Commit();
            } // if this is not committed, all operations will be rolled back
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use OptRestrictionsProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use OptRestrictionsProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public OptRestrictions(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
        {
            // this is a user created object but some of its data may be loaded -->step into the transacted object creation
            using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
            {
                // Same retry pattern as the parameterless constructor, but the object is created
                // in the given folder instead of the temporary folder.
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Same liveness gate as the other constructors. A dead service is
                            // probed rather than called.
                            if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // folder is dereferenced inside the try block. A null folder
                                // therefore raises NullReferenceException, which the general catch
                                // logs and rethrows, and the transaction is left uncommitted.
                                this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // A network failure here sends control back to the loop head, where
                            // the liveness gate may probe the service before the next create
                            // attempt.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Failures other than communication or socket errors are not retried.
                            Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // commit sub transaction
                transacter.Commit();
            } // if this is not committed, all operations will be rolled back
		}
		
		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. 
		/// Please use OptRestrictions(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictions(string strName, string strUserText)
        {
			// this is a user created object but some of its data may be loaded -->step into the transacted object creation
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{
				// Creates the object in the temporary folder with a name and user text. Without a
				// session argument it uses the default SessionInstance from the base class.
				int nRetryAttempts = 0;
				lock (LockObject)
				{
					while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The temporary folder is looked up on every pass through the else
                                // branch, so each retry asks the session again.
                                long createdObjectOid = SessionInstance.GetTempFolder(ObjectServerType.OptRestrictions).OID_Long;
                                // Name and user text go to the server in the same create call, so
                                // the object is never created without them.
                                this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(createdObjectOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Logs the failing constructor's signature with the exception before
                            // rethrowing.
                            Logger.DoLog("OptRestrictions(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                
                // commit sub transaction
                transacter.Commit();
            } // if this is not committed, all operations will be rolled back
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public OptRestrictions(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, string strUserText)
        {
            // this is a user created object but some of its data may be loaded -->step into the transacted object creation
            using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
            {
                // Folder, name and user text variant that uses the default session.
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // A null folder fails here with NullReferenceException before any
                                // server call is made, and the exception is logged and rethrown.
                                this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // commit sub transaction
                transacter.Commit();
            } // if this is not committed, all operations will be rolled back
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use OptRestrictions(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [System.ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public OptRestrictions(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName)
        {
            // this is a user created object but some of its data may be loaded -->step into the transacted object creation
            using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
            {
                // Folder and name variant. No user text is sent.
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // Uses the name-only create call, so the object's user text is
                                // whatever the server sets on create.
                                this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            // Rethrow keeps the original exception and stack trace for the caller.
                            Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // commit sub transaction
                transacter.Commit();
            } // if this is not committed, all operations will be rolled back
        }
        
        /// <summary>
        /// Creates a new object in the temporary folder of the given session.
        /// </summary>
        public OptRestrictions(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
                    : base(session)
        {
            // this is a user created object but some of its data may be loaded -->step into the transacted object creation
            using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
            {
                // base(session) binds this instance to the given session before the body runs.
                // Every SessionInstance read below, and the TransactionScope itself, therefore
                // uses that session rather than a default one.
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The temporary folder is resolved from the session passed to this
                                // constructor, not from any default session.
                                long createdObjectOid = SessionInstance.GetTempFolder(ObjectServerType.OptRestrictions).OID_Long;
                                this.LoadData(GetChannel().CreateFromFolder_Long(createdObjectOid));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // Retryable failure. The counter moves only through this helper.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("OptRestrictions(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // commit sub transaction
                transacter.Commit();
            } // if this is not committed, all operations will be rolled back
        }
        
        /// <summary>
        /// Creates a new object in the given folder using the given session.
        /// </summary>
        public OptRestrictions(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
                    : base(session)
        {
            // this is a user created object but some of its data may be loaded -->step into the transacted object creation
            using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
            {
                // Session-aware counterpart of the folder-only constructor.
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The folder's OID is sent to the server, and the server creates
                                // the object inside that folder.
                                this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // commit sub transaction
                transacter.Commit();
            } // if this is not committed, all operations will be rolled back
        }

        /// <summary>
        /// Creates a new object with name and user text in the temporary folder of the given session.
        /// </summary>
        public OptRestrictions(System.String strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // this is a user created object but some of its data may be loaded -->step into the transacted object creation
            using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
            {
                // Session-aware counterpart of the name and user text constructor, creating in the
                // temporary folder.
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                long createdObjectOid = SessionInstance.GetTempFolder(ObjectServerType.OptRestrictions).OID_Long;
                                // One call both creates the object and sets its name and user text
                                // on the server.
                                this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(createdObjectOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("OptRestrictions(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // commit sub transaction
                transacter.Commit();
            } // if this is not committed, all operations will be rolled back
        }

        /// <summary>
        /// Creates a new object with name and user text in the given folder using the given session.
        /// </summary>
        public OptRestrictions(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, System.String strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // this is a user created object but some of its data may be loaded -->step into the transacted object creation
            using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
            {
                // Session-aware folder, name and user text constructor.
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // Same create call as the obsolete variant, but routed through the
                                // channel of the given session.
                                this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // commit sub transaction
                transacter.Commit();
            } // if this is not committed, all operations will be rolled back
        }

        /// <summary>
        /// Creates a new object with name in the given folder using the given session.
        /// </summary>
        public OptRestrictions(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, System.String strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // this is a user created object but some of its data may be loaded -->step into the transacted object creation
            using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
            {
                // Session-aware folder and name constructor.
                int nRetryAttempts = 0;
                lock (LockObject)
                {
                    while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // Name-only create in the given folder.
                                this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }

                // commit sub transaction
                transacter.Commit();
            } // if this is not committed, all operations will be rolled back
        }

		/// <summary>
		/// Binds an existing server object by OID. There is no transaction scope here because
		/// nothing is created. Load runs its own retry loop.
		/// </summary>
		internal OptRestrictions(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
					: base(session)
        {
			Load(nOid);
        }
		
		/// <summary>
		/// Binds an existing server object by path through Load(string).
		/// </summary>
		internal OptRestrictions(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
					: base(session)
        {
			Load(strPath);
        }
		
		/// <summary>
		/// Builds the proxy straight from a data contract that has already been fetched, with no
		/// server call. LoadObjects uses this constructor for the objects it loads in bulk.
		/// </summary>
		internal OptRestrictions(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
					: base(session)
        {
			LoadData(data);
		}
		
		/// <summary>
		/// The explicit cast throws InvalidCastException if the data is not this object's contract
		/// type, and it happens before LoadData runs.
		/// </summary>
		internal OptRestrictions(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
					: base(session)
        {
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions)data);
		}
		#endregion
		
		#region Factory Method
		/// <summary>
		/// This function loads the objects that have OIDs passed in the list.
		/// If objects are already existing or were loaded before they would be refreshed by objects that are loaded from A2000 servers.
		/// </summary>
		/// <param name="idsOfObjects">List of ids of objects to be loaded.</param>
		/// <param name="session">Proxy session object.</param>
		/// <returns>Dictionary containing loaded objects. Note, not all of the data passed to this function would be loaded because some of the passed ids may not exist on the A2000 servers</returns>
		internal static Dictionary<long, Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        {
			// Presized to the requested count. The result holds cached objects and freshly loaded
			// ones together, keyed by OID.
			Dictionary<long, Architecture.BaseClasses.NamedObjectBase> returnDict = new Dictionary<long, Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
			// Stays null when every requested id is already cached, so no remote call is made and
			// the second loop is skipped.
			Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions> remoteObjs = null;
			int nRetryAttempts = 0;

			// First pass looks in the session cache. Ids whose cached object is not of this type,
			// or that are not cached, are left for the server.
			foreach (long objid in idsOfObjects)
			{
				OptRestrictions o;
				o = session.ObjectCache.GetServerObject(objid) as OptRestrictions;
				if (o != null)
				{
					// Dictionary.Add throws on a repeated key. A list that names the same cached
					// OID twice therefore fails on its second copy.
					returnDict.Add(objid, o);
				}
			}

			// Removes the ids that were found in the cache from the caller's own list, so the list
			// passed in is changed by this call. Example: ids [5, 7, 9] with 7 cached leave the
			// caller's list as [5, 9], and only those two are requested remotely.
			foreach (KeyValuePair<long, Architecture.BaseClasses.NamedObjectBase> kvp in returnDict)
			{
				idsOfObjects.Remove(kvp.Key);
			}

			// The remote load is skipped entirely when every id was served from the cache.
			if (idsOfObjects.Count > 0)
			{
				// Unlike the instance methods, this loop takes no lock, because there is no
				// instance. It uses the given session's alive and retry settings.
				while (nRetryAttempts < session.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((false == session.IsServiceAlive) && (false == session.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(session, ref nRetryAttempts);
                        }
                        else
                        {
                            // Fetches every remaining id in one LoadMultiple call over the
                            // session's channel for this contract.
                            remoteObjs = SessionManager.GetChannel<Contracts.Service.Business.Objects.IOptRestrictions>("IOptRestrictions", session).LoadMultiple(idsOfObjects);
                            session.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, session);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, session);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("OptRestrictions.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }

			// If the retry loop ended without a successful call, remoteObjs is still null and only
			// the cached objects are returned.
			if (null != remoteObjs)
			{
				foreach (KeyValuePair<long, Contracts.Data.Business.Objects.OptRestrictions> kvp in remoteObjs)
				{
					// Entries with a null value are skipped, so ids the server could not supply
					// are left out of the result instead of appearing as null.
					if ((null) != ((Contracts.Data.Architecture.BaseClasses.ObjectBase)kvp.Value))
					{
						// Each contract becomes a proxy through the data constructor. That
						// constructor's LoadData also adds the new proxy to the session
						// ObjectCache.
						OptRestrictions o = new OptRestrictions((Contracts.Data.Business.Objects.OptRestrictions)kvp.Value, session);
						returnDict.Add(kvp.Key, o);
					}
				}
			}

			// The result may have fewer entries than were asked for: cached objects first, then
			// the remote objects that came back non-null.
			return returnDict;
		}
		#endregion
		

		/// <summary>
		/// Fetches this object's contract by OID with LoadNi_Long and loads it, retrying
		/// communication failures. It is called only from the OID constructor.
		/// </summary>
		private void Load(long nOid)
        {
			int nRetryAttempts = 0;
			lock (LockObject)
			{
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            // LoadData runs while this lock is held and takes the same lock again,
                            // a re-entry on the same thread.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Logs and rethrows non-communication failures. The constructor that
                        // called Load sees the exception.
                        Logger.DoLog("OptRestrictions.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
		
		/// <summary>
		/// Same as the OID overload, but looks the object up by path through LoadNi.
		/// </summary>
		private void Load(string strPath)
        {
			int nRetryAttempts = 0;
			lock (LockObject)
			{
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            // The path is passed to the server as given, without any check here.
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("OptRestrictions.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }


		/// <summary>
		/// Entry point for base-class code that holds only a base contract. A null value, or data
		/// of another contract type, makes the as-cast yield null, and the call does nothing.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
			Contracts.Data.Business.Objects.OptRestrictions d = data as Contracts.Data.Business.Objects.OptRestrictions;
			if ((null) != ((Contracts.Data.Architecture.BaseClasses.ObjectBase)d))
			{
				LoadData(d);
			}
		}
		
		/// <summary>
		/// Copies a data contract into this proxy. It maps temporary OIDs, loads the base
		/// properties and registers the object in the cache, then builds or merges the three
		/// collections, updates the object type and raises the load-complete hook. A first call
		/// creates the collection fields; later calls merge into them, so existing child proxies
		/// are kept where possible.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.OptRestrictions data)
        {
			lock (LockObject)
			{
				// data.OID_Long is read here, before any check, so a null contract throws at this
				// line.
				Logger.DoLog("Loading OptRestrictions with OID: {0}", data.OID_Long);
				
				/* Early out (reentering object)
				 */
				if (this.IsLoaded && this.IsResourceObject)
				{
					// an object can also be serialized using the binary formatter, 
					// so rebuilding object local variables (through object_instance loading) 
					// may result in invalid folders references ("ghost objects" in the navigation tree)
					return;
				}
				// IsLoaded stays false while the object is partly loaded. It is set true only
				// after every step below has finished.
				this.IsLoaded = false;
				
				/* Map non-permanent OIDs to permanent OIDs using temporary map
				 * (this may have to be done before calling BaseClass.LoadData())
				 */
				if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID is treated as non-permanent and replaced when the session has
					// a mapping for it. For example, if MapOids maps -3 to 1042, the contract is
					// rewritten to 1042 and this object takes that OID. A negative OID without a
					// mapping is kept as it is.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The contract's OID field is changed in place, so the caller's data object
				// carries the mapped OID afterwards.
				this.SetOid(data.OID_Long);

				/* Load properties from Base class (NamedObject)
				 */
				base.LoadData(data);

				/* Remember object in session.ObjectCache
				 * (should be done before loading associations, since they may contain back-references)
				 */
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				/* Loading association OptRestrictions.OptRestrictionRules
				 */
				if (this._fieldOptRestrictionRules == null)
				{
					// Resource objects get a list with no association id and no change handlers,
					// so edits to it are not sent to the server by this class.
					if (this.IsResourceObject)
					{
						_fieldOptRestrictionRules = new Proxy.Architecture.Collections.ListProxy<Business.Objects.OptRestrictionRule>(this.SessionInstance, this, false, false);
					}
					else
					{
						// Non-resource objects bind the list to the rules association. The
						// handlers below turn each local list operation into the matching channel
						// call.
						_fieldOptRestrictionRules = new Proxy.Architecture.Collections.ListProxy<Business.Objects.OptRestrictionRule>(this.SessionInstance, this, Proxy.Types.AssociationId.OptRestrictions_m_spOptRestrictionRules, false, false);
						// Handlers are attached only here, while the field is still null, so a
						// later LoadData does not attach them a second time.
						_fieldOptRestrictionRules.ListAdding += new Proxy.Architecture.Collections.ListChangeEvent(this.OnOptRestrictionRulesAdding);
						_fieldOptRestrictionRules.ListRemoving += new Proxy.Architecture.Collections.ListChangeEvent(this.OnOptRestrictionRulesRemoving);
						_fieldOptRestrictionRules.ListClearing += new Proxy.Architecture.Collections.ListChangeEvent(this.OnOptRestrictionRulesClearing);
						_fieldOptRestrictionRules.ListSwapping += new Proxy.Architecture.Collections.ListChangeEvent(this.OnOptRestrictionRulesSwapping);
						_fieldOptRestrictionRules.ListMoving += new Proxy.Architecture.Collections.ListChangeEvent(this.OnOptRestrictionRulesMoving);
					}
						
					// A null rules collection in the contract leaves the new list empty.
					if (data.OptRestrictionRules != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule objdata in data.OptRestrictionRules)
						{
							// The helper returns a proxy for each child contract, either reused or
							// newly created, tied to this list and association.
							Business.Objects.OptRestrictionRule child = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.OptRestrictionRule, Business.Objects.OptRestrictionRule>(this.SessionInstance, objdata, _fieldOptRestrictionRules, AssociationId.OptRestrictions_m_spOptRestrictionRules, false);
							// AddInternal is used instead of a public add. Filling the list from
							// server data therefore does not, through this call, send an add back
							// to the server; an index of -1 is passed.
							_fieldOptRestrictionRules.AddInternal(child, -1);
						}
					}
					
				}
				else
				{
					if (data.OptRestrictionRules != null)
					{
						// Judging by how the result is read below, the helper maps positions in
						// the incoming rules to existing child proxies that can be reused at those
						// positions.
						Dictionary<long, Business.Objects.OptRestrictionRule> oldObjects = Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(this._fieldOptRestrictionRules, data.OptRestrictionRules);
						// newList is built in server order and then applied in a single sync, so
						// the local list ends up matching the incoming contract's order.
						List<Business.Objects.OptRestrictionRule> newList = new List<Business.Objects.OptRestrictionRule>(data.OptRestrictionRules.Count);
						int i = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictionRule objdata in data.OptRestrictionRules)
						{
							Business.Objects.OptRestrictionRule child = null;
							// Example: three incoming rules with the helper returning {0: first,
							// 2: third}. Positions 0 and 2 reuse and reload the existing proxies,
							// and position 1 gets a proxy from GetOrCreateNonserver.
							if (oldObjects.ContainsKey(i))
							{
								child = oldObjects[i];
								// The reused proxy is refreshed in place, so outside references to
								// it see the new data.
								child.LoadData(objdata);
							}
							else
							{
								child = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.OptRestrictionRule, Business.Objects.OptRestrictionRule>(this.SessionInstance, objdata, _fieldOptRestrictionRules, AssociationId.OptRestrictions_m_spOptRestrictionRules, false);
							}
							newList.Add(child);
							i++;
						}
						
						// SyncInternal replaces the list contents with newList without going
						// through the public list operations.
						_fieldOptRestrictionRules.SyncInternal(newList);
					}
					else
					{
						// A null rules collection in the contract empties the existing list, using
						// ClearInternal rather than the public clear.
						_fieldOptRestrictionRules.ClearInternal();
					}
				}

				/* Loading association OptRestrictions.Comments
				 */
				if (_fieldComments == null)
				{
					// One key-type flag for the single int key part, passed to the dictionary
					// constructor.
					List<bool> keyTypes = new List<bool>();
					keyTypes.Add((bool)false);
					if (this.IsResourceObject)
					{
						// Resource variant: no association id and no change handlers.
						_fieldComments = new Proxy.Architecture.Collections.DictionaryProxy<int , string>(this.SessionInstance, this, false, keyTypes);
					}
					else
					{
						// Non-resource variant bound to the comments association, with add, remove
						// and clear handlers. There are no swap or move handlers.
						_fieldComments = new Proxy.Architecture.Collections.DictionaryProxy<int , string>(this.SessionInstance, this, Proxy.Types.AssociationId.OptRestrictions_m_spComments, false, keyTypes);
						_fieldComments.DictionaryAdding += new Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsAdding);
						_fieldComments.DictionaryRemoving += new Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsRemoving);
						_fieldComments.DictionaryClearing += new Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsClearing);
					}
					
					// Each incoming entry is key to (record OID, text). The loop stores the text
					// under the key and keeps the record OID next to it.
					if (data.Comments_CR_Long != null)
					{
						foreach (System.Collections.Generic.KeyValuePair<Int32, System.Collections.Generic.KeyValuePair<Int64, string>> kvp in data.Comments_CR_Long)
						{
							int key = kvp.Key;
							KeyValuePair<Int64, string> val = kvp.Value;
							// The pair is split into its text and its record OID.
							string crdata = val.Value; val = kvp.Value; Int64 oid = val.Key; 
							string value = crdata;
							// AddInternal stores the key, the text and the record OID without
							// raising DictionaryAdding.
							_fieldComments.AddInternal(key, value, oid);
						}
					}
				}
				else 
				{
					// A null comments collection in the contract clears the dictionary at the end
					// of the else branch.
					if (data.Comments_CR_Long != null)
					{
						// The helper returns local keys chosen for removal against the incoming
						// data. The loop below may take keys off this list before it is applied.
						System.Collections.Generic.List<int> keysToRemove = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref this._fieldComments, data.Comments_CR_Long);

						foreach (System.Collections.Generic.KeyValuePair<Int32, System.Collections.Generic.KeyValuePair<Int64, string>> kvp in data.Comments_CR_Long)
						{
							int key = kvp.Key;
							KeyValuePair<Int64, string> val = kvp.Value;
							string crdata = val.Value; val = kvp.Value; Int64 oid = val.Key; 
							string value = crdata;
							// An entry is left alone only if the same key with the same record OID
							// already exists. Otherwise the local entry is replaced.
							if (!this._fieldComments.ContainsCollectionRecord(key, oid))
							{
								// Example: local key 1 has record OID 10 and the server now sends
								// key 1 with record OID 11. The old entry is removed and the new
								// one is added. A key that is missing locally goes straight to
								// AddInternal.
								if (this._fieldComments.ContainsKey(key)) 
								{
									this._fieldComments.RemoveInternal(key);
									// Taking the key off keysToRemove stops the loop after this
									// one from deleting the entry that is about to be re-added.
									keysToRemove.Remove(key);
								}
								
								this._fieldComments.AddInternal(key, value, oid);
							}
						}
						
						// Applies the remaining removals after all additions, using
						// RemoveInternal, which raises no server-bound event.
						foreach (int kToRemove in keysToRemove)
						{
							this._fieldComments.RemoveInternal(kToRemove);
						}
					}
					else 
					{
						// No comments in the contract means the dictionary is emptied through
						// ClearInternal.
						_fieldComments.ClearInternal();
					}
				}

				/* Loading association OptRestrictions.ExternalLinks
				 */
				if (_fieldExternalLinks == null)
				{
					// External links follow the rule list's pattern. Resource objects get a list
					// without handlers.
					if (this.IsResourceObject)
					{
						_fieldExternalLinks = new Proxy.Architecture.Collections.ListProxy<Business.Objects.ExternalLink>(this.SessionInstance, this, false, false);
					}
					else
					{
						// Non-resource objects bind the list to the links association and hook all
						// five list events.
						_fieldExternalLinks = new Proxy.Architecture.Collections.ListProxy<Business.Objects.ExternalLink>(this.SessionInstance, this, Proxy.Types.AssociationId.OptRestrictions_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += new Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving += new Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing += new Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping += new Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving += new Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksMoving);
					}
						
					// A null link collection leaves the new list empty.
					if (data.ExternalLinks != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink objdata in data.ExternalLinks)
						{
							Business.Objects.ExternalLink child = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(this.SessionInstance, objdata, _fieldExternalLinks, AssociationId.OptRestrictions_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(child, -1);
						}
					}
					
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// Same position-to-proxy reuse as for rules: matched positions are
						// refreshed in place and the others get new proxies.
						Dictionary<long, Business.Objects.ExternalLink> oldObjects = Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(this._fieldExternalLinks, data.ExternalLinks);
						List<Business.Objects.ExternalLink> newList = new List<Business.Objects.ExternalLink>(data.ExternalLinks.Count);
						int i = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink objdata in data.ExternalLinks)
						{
							Business.Objects.ExternalLink child = null;
							if (oldObjects.ContainsKey(i))
							{
								child = oldObjects[i];
								child.LoadData(objdata);
							}
							else
							{
								child = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(this.SessionInstance, objdata, _fieldExternalLinks, AssociationId.OptRestrictions_m_spExternalLinks, false);
							}
							newList.Add(child);
							i++;
						}
						
						// Applies the rebuilt order in one sync, matching the contract's link
						// order.
						_fieldExternalLinks.SyncInternal(newList);
					}
					else
					{
						// No links in the contract means the list is emptied without raising
						// server-bound events.
						_fieldExternalLinks.ClearInternal();
					}
				}

				/* Update object type stereotype
				 */
				UpdateObjectType(Proxy.Types.ObjectType.OptRestrictions);
				
				/* Notify business class client that data has been loaded
				 */
				OnLoadDataComplete(data);
				
				/* Mark object as loaded
				 */
				this.IsLoaded = true;
			}
		}
		
		/// <summary>
		/// Refetches this object by its current OID and reloads it in one attempt, with no retry
		/// loop. Any failure, including a communication error, is logged and rethrown.
		/// </summary>
		internal override void ReloadInitialize()
        {
			try
			{
				lock (LockObject)
				{
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptRestrictions o = null;
					var ch = GetChannel();
					// The channel is taken once and used for a single LoadNi_Long call by OID.
					o = ch.LoadNi_Long(this.OID_Long);
					LoadData(o);
					// Marks the service alive only after LoadData has finished without throwing.
					SessionInstance.IsServiceAlive = true;
				}
			}
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		
		/// <summary>
		/// Public refresh from the server with the usual retry loop. LoadData merges the
		/// collections, so existing child proxies survive where positions and records match.
		/// </summary>
		public override void Reload()
        {
			int nRetryAttempts = 0;
			lock (LockObject)
			{
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            // OID_Long is read on each pass, so a mapping applied by an earlier
                            // LoadData is used for the fetch.
                            Contracts.Data.Business.Objects.OptRestrictions o = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(o);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("OptRestrictions.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
		
		#region Event handlers
		
				
		/// <summary>
		/// Raised when a rule is added to a non-resource rule list. It sends the add to the server
		/// inside a transaction scope and always returns -1.
		/// </summary>
		private long OnOptRestrictionRulesAdding(object sender, Proxy.Architecture.Collections.ListChangeArgs args)
		{
			// -1 is returned whatever the server does, since the add call's result is not used.
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{
				// Session validation runs before the lock and the server call. An exception here
				// leaves the scope uncommitted and sends nothing.
				ValidateObjectSessionInstances(args.Item);
				
				lock (LockObject)
				{
					// insert the object at the end
					GetChannel().OptRestrictionRulesAdd_Long(OID_Long, ((Business.Objects.OptRestrictionRule)args.Item).OID_Long);
				}
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Sends a rule removal to the server by index, not by OID.
		/// </summary>
		private long OnOptRestrictionRulesRemoving(object sender, Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{
				
				lock (LockObject)
				{
					// The index is taken from the current list. This relies on the item still
					// being in the list when the event fires; IndexOf returns -1 for an item that
					// is absent.
					GetChannel().OptRestrictionRulesRemove_Long(OID_Long, this.OptRestrictionRules.IndexOf((Business.Objects.OptRestrictionRule)args.Item));
				}
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Sends a clear of every rule to the server in one call.
		/// </summary>
		private long OnOptRestrictionRulesClearing(object sender, Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{

				lock (LockObject)
				{
					GetChannel().OptRestrictionRulesClear_Long(OID_Long);
				}
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}

		
		/// <summary>
		/// Forwards a swap to the server. Value1 and Value2 are passed through as they are, with no
		/// range check here.
		/// </summary>
		private long OnOptRestrictionRulesSwapping(object sender, Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{
				
				lock (LockObject)
				{
					GetChannel().OptRestrictionRulesSwap_Long(OID_Long, args.Value1, args.Value2);
				}
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Forwards a move to the server with the two values from the event arguments.
		/// </summary>
		private long OnOptRestrictionRulesMoving(object sender, Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{
				
				lock (LockObject)
				{
					GetChannel().OptRestrictionRulesMove_Long(OID_Long, args.Value1, args.Value2);
				}
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}
		
		
		/// <summary>
		/// Unlike the list handlers, this returns the value of the server's add call. The value is
		/// -1 only if the transaction scope throws before the call.
		/// </summary>
		private long OnCommentsAdding(object sender, Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{

				lock (LockObject)
				{
					// Both key and value are cast from object, so a key that is not an int or a
					// value that is not a string throws InvalidCastException before the call.
					returnValue = GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
				}
				
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Sends a removal by key. The record OID plays no part.
		/// </summary>
		private long OnCommentsRemoving(object sender, Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{
				
				lock (LockObject)
				{
					GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
				}
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Sends a clear of all comments in one call.
		/// </summary>
		private long OnCommentsClearing(object sender, Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{

				lock (LockObject)
				{
					GetChannel().CommentsClear_Long(OID_Long);
				}
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}

				
		/// <summary>
		/// Link counterpart of the rule add handler: validates the session, sends the link's OID
		/// and returns -1.
		/// </summary>
		private long OnExternalLinksAdding(object sender, Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				
				lock (LockObject)
				{
					// insert the object at the end
					GetChannel().ExternalLinksAdd_Long(OID_Long, ((Business.Objects.ExternalLink)args.Item).OID_Long);
				}
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Removes a link on the server by its current index in the local list.
		/// </summary>
		private long OnExternalLinksRemoving(object sender, Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{
				
				lock (LockObject)
				{
					// IndexOf on the current link list. An item that is not in the list gives
					// index -1.
					GetChannel().ExternalLinksRemove_Long(OID_Long, this.ExternalLinks.IndexOf((Business.Objects.ExternalLink)args.Item));
				}
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Sends a clear of every link to the server.
		/// </summary>
		private long OnExternalLinksClearing(object sender, Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{

				lock (LockObject)
				{
					GetChannel().ExternalLinksClear_Long(OID_Long);
				}
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}

		
		/// <summary>
		/// Forwards a link swap using the two values from the event.
		/// </summary>
		private long OnExternalLinksSwapping(object sender, Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{
				
				lock (LockObject)
				{
					GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
				}
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}
		
		/// <summary>
		/// Forwards a link move using the two values from the event.
		/// </summary>
		private long OnExternalLinksMoving(object sender, Proxy.Architecture.Collections.ListChangeArgs args)
		{
			long returnValue = -1;
			using (TransactionScope transacter = new TransactionScope(this.SessionInstance))
			{
				
				lock (LockObject)
				{
					GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
				}
				
				// Commit transaction as late as possible
				transacter.Commit();
			}
			
			return returnValue;
		}
		
		
		#endregion

		#region Proxy associations

		/// <summary>
		/// The attributes describe the collection for the designer and the model. The getter only
		/// hands out the field.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[Documentation(@"OptRestrictionRules")]
		[CollectionType(@"OptRestrictionRule", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.OptRestrictionRuleCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public Proxy.Architecture.Collections.ListProxy<Business.Objects.OptRestrictionRule> OptRestrictionRules 
		{
			get
			{
				// Returns null until LoadData has run, and the same list instance after later
				// reloads, because later loads merge into it.
				return _fieldOptRestrictionRules;
			}
		}

		/// <summary>
		/// Two CollectionType attributes describe the int key part and the string value part.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[Documentation(@"Comments")]
		[CollectionType(@"int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType(@"string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public Proxy.Architecture.Collections.DictionaryProxy<int, string> Comments 
		{
			get
			{
				// Null before the first LoadData. After it, the same dictionary instance is kept
				// across reloads.
				return _fieldComments;
			}
		}

		/// <summary>
		/// Link collection for the model. Like the other two getters, it gives no access before
		/// loading.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[Documentation(@"Collection which contains references to external documents.")]
		[CollectionType(@"ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public Proxy.Architecture.Collections.ListProxy<Business.Objects.ExternalLink> ExternalLinks 
		{
			get
			{
				// Returns the field directly. Callers edit this list, and each edit is sent to the
				// server for non-resource objects.
				return _fieldExternalLinks;
			}
		}

		#endregion

		#region Proxy properties

		/// <summary>
		/// Asks the server on every read, with retries. Nothing is cached.
		/// </summary>
		[Model(false)]
		public bool HasConflicts {
			get
			{
				bool returnValue = false;
				var nRetryAttempts = 0;
				// With no session, the getter returns false without any server call.
				if (null != SessionInstance)
				{
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{	
							try
							{
								if ((false == SessionInstance.IsServiceAlive) && (false == SessionInstance.IsInitializing))
								{
									Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									// continue skips the call on this pass. The loop head
									// re-checks the counter after the probe.
									continue;
								}

								// If the loop ends before this call succeeds, returnValue stays
								// false, so false also covers the case where the answer could not
								// be fetched.
								returnValue = GetChannel().get_HasConflicts_Long(OID_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException ce) 
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se) 
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
							}
							catch(System.Exception ex)
							{
                                Logger.DoLog("OptRestrictions:bool HasConflicts: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}

				return returnValue;
			}
		}
		#endregion
		
		#region Remote service call
		/// <summary>
		/// Fetches the service channel from SessionManager on every call, by contract name and this
		/// object's session. Every remote operation in the class goes through it.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IOptRestrictions GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IOptRestrictions>("IOptRestrictions", this.SessionInstance);
		}

		/// <summary>
		/// Explicit IProxy implementation. It exposes the same channel GetChannel returns, so
		/// callers of the interface reach the remote service directly.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion
		
		#region Internal methods
		
		/// <summary>
		/// Routes a server create notification to the collection named by its association id.
		/// Example: an id equal to the rules association goes to the rule list.
		/// </summary>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.OptRestrictions_m_spOptRestrictionRules:
					_fieldOptRestrictionRules.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.OptRestrictions_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.OptRestrictions_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				// Associations this class does not handle go to the custom hook.
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Offers the deleted OID to each collection in turn: rules, comments, links, then the
		/// custom hook. The first one that reports it handled stops the chain.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// A null collection field, before the first LoadData, would throw here because there
			// is no null check.
			if (_fieldOptRestrictionRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {return true;};
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {return true;};
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {return true;};
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Every packet is handed to the custom hook, because the switch has only a default branch.
		/// No property is handled directly here.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				PropertyId pid = (PropertyId)packet.PropertyId_Int;
				
				switch (pid)
				{
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion
		
		#region Find in object model
		/// <summary>
		/// Searches within object and object hierarchy for an object with
		/// the given object id.
		/// </summary>
        /// <param name="nOid">OID of the object to search for</param>
        /// <returns>null if not found<br></br>
        /// IObject if OID found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Widens the int OID to long and forwards the call. The long overload does the work.
            return this.FindObject((long)nOid);
        }

		/// <summary>
		/// Wraps InternalFindObject with debug and result logging. The result is whatever
		/// InternalFindObject returns.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(System.Int64 nOid)
        {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
			}
            try
            {
                returnObject = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs after an exception. In that case returnObject is
                // still null, so "did not find" is logged before the rethrow.
                if (returnObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }

			return returnObject;
		}
		
		/// <summary>
		/// Searches within child hierarchy for an non-resource object with
		/// the given object id (recursively calls private method)
		/// </summary>
        /// <param name="nOid">OID of the object to search for</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

		/// <summary>
		/// Logging wrapper over InternalFindObjectDeep. It logs the same way as FindObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
			}
            try
            {
                returnObject = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }

			return returnObject;
		}
		
		/// <summary>
		/// recursive search for all child server object derived
		/// </summary>
        /// <param name="bOnlyIncludeLoaded">include server objects in child hierarchy which are not loaded</param>
        /// <param name="nHierarchyLevel">Depth of traversal within object hierarchy</param>
		/// <param name="dictServerObjects">Dictionary for size and contents</param>
		public override void GetChildServerObjects(System.Boolean bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
			// A null dictionary is rejected before any logging or traversal. The finally block
			// below reads its Count.
			if (dictServerObjects == null)
			{
				throw new System.ArgumentNullException("dictServerObjects");
			}
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the dictionary's total size. That size includes any entries the caller put
                // in before the call, not just the ones added here.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
		}

		/// <summary>
        /// recursive search for all IObject derived within child hierarchy except resource object and NamedObjects
		/// </summary>
		/// <param name="childObjects">List for size and contents</param>
		public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
			// Rejects a null list, then fills it through InternalGetChildSubObjects.
			if (childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		
		/// <summary>
		/// Searches within child hierarchy for an Object with
		/// the given server id (recursively calls private method)
		/// </summary>
        /// <param name="nServerObjectId">ID of the object to search for</param>
        /// <returns>null if not found<br></br>
        /// IObject if found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper over InternalFindServerObject. It logs the outcome in the finally block.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
			}
            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }

			return returnObject;
		}

		/// <summary>
		/// Checks recursively if given OID is referenced within the object or its 
		/// child hierarchy
		/// </summary>
        /// <param name="nOid">ID of the object to search for</param>
        /// <returns><c>true</c> if OID is referenced within the container<br></br>
        /// <c>false</c> if not</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// Logging wrapper over InternalIsReferencedInHierarchy. The result is logged even when an
		/// exception is thrown, in which case false is logged.
		/// </summary>
		public override bool IsReferencedInHierarchy(System.Int64 nOid)
        {
			bool returnValue = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
			}
            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this.ToString());
            }

			return returnValue;
		}
		#endregion
		
		#region IUndo Members
		/// <summary>
		/// Undo through this interface uses only the first property in the operation. Any others
		/// are ignored here.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
			// Indexing with 0 assumes the operation has at least one property.
			UndoProperty up = operation[0];

			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = up.Id;
			object val = up.Value;

			// There are no per-property cases here. The custom hook may return a changed value,
			// which is then written back into the operation.
			val = OnCustomUndo(id, val);

			up.Value = val;
		}
		#endregion
		
		#region InternalFindObject[Deep]()

		/// <summary>
		/// Internal implementation to search within object and object hierarchy for an object with
		/// the given object id.
		/// </summary>
        /// <param name="nOid">OID of the object to search for</param>
        /// <returns>null if not found<br></br>
        /// IObject if OID found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

		/// <summary>
		/// Matches this object's own OID first. Otherwise the search goes to InternalFindSubObject,
		/// not to the deep search below.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(System.Int64 nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // Returns whatever the sub-object search finds, including null.
                return this.InternalFindSubObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		
		/// <summary>
		/// Internal implementation to search within child hierarchy for an Object with
		/// the given object id.
		/// </summary>
        /// <param name="nOid">OID of the object to search for</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Checks this object, then each collection proxy's own OID and its contents, in the order
        /// rules, comments, links, before the custom hook. The first match wins.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(System.Int64 nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;

                if (this.OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldOptRestrictionRules != null)
                {
                    // A collection proxy can itself be the match, because its OID is compared
                    // before its items are searched.
                    if (_fieldOptRestrictionRules.OID_Long == nOid)
                    {
                        return _fieldOptRestrictionRules;
                    }

                    returnObject = ((Proxy.Architecture.Interfaces.InternalIObject)_fieldOptRestrictionRules).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    returnObject = ((Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    returnObject = ((Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // Reached only when nothing in the three collections matched. The hook's result,
                // possibly null, is returned.
                returnObject = OnInternalFindObjectDeep(nOid);
                return returnObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		
		/// <summary>
		/// Find an Object with
		/// the given server id (recursively calls private method)
		/// </summary>
        /// <param name="nServerObjectId">OID of the object to search for</param>
        /// <returns>null if not found<br></br>
        /// IObject if OID found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

		/// <summary>
		/// Like the deep search, but does not compare the collection proxies' own OIDs. Only this
		/// object and what each collection's search returns can match.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(System.Int64 nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnObject = null;
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldOptRestrictionRules != null)
                {
                    // A non-null result from rules ends the search before comments and links are
                    // tried.
                    returnObject = ((Proxy.Architecture.Interfaces.InternalIObject)_fieldOptRestrictionRules).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }
                if (_fieldComments != null)
                {
                    returnObject = ((Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    returnObject = ((Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                returnObject = OnInternalFindServerObject(nServerObjectId);
                return returnObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		
		/// <summary>
		/// Important note: This function recursively calls itself to create the complete child hierarchy of an object
		/// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include server objects which are loaded (including resource objects)</param>
        /// <param name="nHierarchyLevel">Depth of traversal within object hierarchy</param>
		/// <param name="dictServerObjects">The dictionary object to fill. MAY BE EMPTY</param>
        public override void InternalGetChildServerObjects(System.Boolean bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Collects server objects below this one into the caller's dictionary. Resource-object
            // collections are skipped, and the custom hook runs last.
            try
            {
                // The level is a by-value int, so the increment reaches the children but not the
                // caller. Called with 0, each collection receives 1.
                nHierarchyLevel++;
                if (_fieldOptRestrictionRules != null)
                {
                    // Collections flagged as resource objects are not traversed, so their children
                    // are left out.
                    if (!_fieldOptRestrictionRules.IsResourceObject)
                    {
                        ((Proxy.Architecture.Interfaces.InternalIObject)_fieldOptRestrictionRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (_fieldComments != null)
                {
                    if (!_fieldComments.IsResourceObject)
                    {
                        ((Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (!_fieldExternalLinks.IsResourceObject)
                    {
                        ((Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

		/// <summary>
		/// Important note: This function recursively calls itself to create the complete child hierarchy of an object
		/// </summary>
		/// <param name="childObjects">The list object to fill. MAY BE EMPTY</param>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                if (_fieldOptRestrictionRules != null)
                {
                    // Only collections that are neither resource objects nor named objects are
                    // descended into, and the caller's list is appended to.
                    if (!_fieldOptRestrictionRules.IsResourceObject && !_fieldOptRestrictionRules.IsNamedObject)
                    {
                        ((Proxy.Architecture.Interfaces.InternalIObject)_fieldOptRestrictionRules).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (_fieldComments != null)
                {
                    if (!_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                    {
                        ((Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (!_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                    {
                        ((Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                    }
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

		/// <summary>
		/// Internal implementation to checks if given OID is referenced within the object or its 
		/// child hierarchy
		/// </summary>
        /// <param name="nOid">OID of the object to search for</param>
        /// <returns><c>true</c> if OID is referenced within the container<br></br>
        /// <c>false</c> if not</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// True as soon as this object, a collection proxy's OID or anything inside a collection
		/// matches, checked in the order rules, comments, links. Otherwise the custom hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(System.Int64 nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldOptRestrictionRules != null)
                {
                    if (_fieldOptRestrictionRules.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Proxy.Architecture.Interfaces.InternalIObject)_fieldOptRestrictionRules).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // Falls back to the custom hook only after every collection has answered false.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("OptRestrictions.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		#endregion
		
	}
}
