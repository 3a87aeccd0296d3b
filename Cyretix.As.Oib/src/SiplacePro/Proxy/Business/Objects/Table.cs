/*
 * Serves as a client-side proxy for a table object that lives on a remote server. Every server
 * call follows the same pattern. It opens a transaction scope on the session, locks LockObject and
 * runs a bounded retry loop. In that loop, a forced alive check replaces the call while the
 * service is not known to be alive. Communication and socket errors go to ReliableChannelHelper,
 * which gets the shared retry counter by reference, and any other exception is logged and
 * rethrown. Constructors create the table on the server and load the returned data. Setters push
 * values first and then update local fields, and the private On…BusinessRuleCheck hooks register
 * sub objects and schedule a reload after mutating calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ContractsDataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ProxyArchBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ContractsDataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyLogging = Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyBizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBizInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using ProxyType = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArchCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	// ---------------------------------------------------------------------------
	/// <summary>
	/// A Table is a 2-dimensional grid of track beams which defines the position of a
	/// matrix of feeders on the Table.  A Table is analogous to an assembly line.
	/// </summary>
    [ProxyArchAttributes.SPIEditor(
        @"Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
        "Siemens.SiplacePro.Framework")]
    [Serializable()]
	public sealed partial class Table : 
        ProxyArchBaseClasses.ServerObjectBase, 
        IDeserializationCallback,
        ProxyArch.Interfaces.IProxy,
        ProxyArch.Interfaces.IUndo
	{
		/// <summary>
		/// Readonly, so each Table keeps the same Coupler instance for its whole lifetime,
		/// including across the constructors below.
		/// </summary>
		private readonly ProxyArchObjects.Coupler _fieldTypeId = new ProxyArchObjects.Coupler();

		#region constructors

		/// <summary>
		/// Creates a new table on the server in the session's temporary folder for the Table object
		/// type, then fills this proxy from the returned data object. It relies on SessionInstance
		/// being available before any constructor body runs.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,"
			+	" ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Table (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId)
		{
			// The scope is committed only when the loop ends without an exception. If an exception
			// escapes, the using block disposes the scope without reaching Commit.
			using(ProxyArchObjects.TransactionScope ts = new ProxyArchObjects.TransactionScope(SessionInstance))
			{
				// Shared with ReliableChannelHelper by reference, so the helper decides how fast
				// the loop approaches MaxNumberOfRetryAttempts.
				int retry = 0;
				// Serializes this object's server calls, so two threads cannot interleave retries
				// or LoadData on the same proxy.
				lock (LockObject)
				{
					// If retry reaches the limit without a successful call, the loop simply ends
					// and execution falls through to Commit with no data loaded.
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is marked dead and the session is not
							// initializing, an iteration only runs the alive check and then loops
							// again, so the create call happens on a later pass.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Receives retry by reference, so a failed check also consumes
								// retry attempts.
								ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive (SessionInstance,ref retry);
							}
							else
							{
								// The temporary folder lookup sits inside the try, so a
								// communication failure there is retried like the create call
								// itself.
								long folderOidLong = SessionInstance.GetTempFolder(ProxyType.ObjectServerType.Table).OID_Long;
								// The enum is sent as its int value. LoadData receives the
								// server's new object and, among other things, reaches OnLoadData
								// further down.
								LoadData (GetChannel().CreateFromFolder_Int_Long((int) resourceId,folderOidLong));
								// Recording success lets later calls on this session skip the
								// alive check.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							// Any retry increment happens inside this helper. Without it the loop
							// would have no shown way to stop after repeated communication
							// failures.
							ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
						}
						catch(Exception ex)
						{
							// Non-communication errors are not retried. They are logged with the
							// constructor signature and rethrown, leaving the transaction
							// uncommitted.
							ProxyLogging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId): Got exception!", 
								ProxyLogging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				// Also reached when the retry limit ended the loop without a break.
				ts.Commit();
			}
		}
		/// <summary>
		/// Same flow as the first constructor, but the table is created in the caller's folder
		/// instead of the temporary one. folder.OID_Long is read inside the try, so a null folder
		/// raises an exception that the general catch logs and rethrows.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TableProxyBizTypes.ResourceIDs resourceId,"
			+	"ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Table (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,Folder folder)
		{
			// Same scope, lock and retry structure as the first constructor. Commit is only
			// reached when no exception escapes the loop.
			using(ProxyArchObjects.TransactionScope ts = new ProxyArchObjects.TransactionScope(SessionInstance))
			{
				int retry = 0;
				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive (SessionInstance,ref retry);
							}
							else
							{
								// No temporary folder lookup here. The folder's OID goes straight
								// to the server together with the resource id's int value.
								LoadData (GetChannel().CreateFromFolder_Int_Long((int) resourceId,folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
						}
						catch(Exception ex)
						{
							// The logged text names this overload so log entries can tell the
							// constructors apart.
							ProxyLogging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", 
								ProxyLogging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				ts.Commit();
			}
		}
		/// <summary>
		/// Creates the table in the temporary folder like the first constructor, but passes a name
		/// and user text for the server to apply at creation time.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,"
			+"string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Table (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,string strName,string strUserText)
		{
			using(ProxyArchObjects.TransactionScope ts = new ProxyArchObjects.TransactionScope(SessionInstance))
			{
				int retry = 0;
				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive (SessionInstance,ref retry);
							}
							else
							{
								// Looked up on each attempt, inside the try, so a failed lookup is
								// handled by the same retry path.
								long folderOidLong = SessionInstance.GetTempFolder(ProxyType.ObjectServerType.Table).OID_Long;
								// Name and user text are passed through unchanged. Any null
								// handling is left to the server.
								LoadData (GetChannel().CreateFromFolderWithNameUserText_Int_Long((int) resourceId,
									folderOidLong,strName,strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
						}
						catch(Exception ex)
						{
							ProxyLogging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,string strName,"
								+	"string strUserText): Got exception!", 
								ProxyLogging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				ts.Commit();
			}
		}
		/// <summary>
		/// Combines the caller's folder with a name and user text. A null folder fails inside the
		/// try and is logged and rethrown, not retried.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,"
			+"ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Table (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,Folder folder,string strName,string strUserText)
		{
			using(ProxyArchObjects.TransactionScope ts = new ProxyArchObjects.TransactionScope(SessionInstance))
			{
				int retry = 0;
				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive (SessionInstance,ref retry);
							}
							else
							{
								// Uses the same server method as the name-and-user-text overload
								// in the temporary folder; only the folder OID differs.
								LoadData (GetChannel().CreateFromFolderWithNameUserText_Int_Long((int) resourceId,
									folder.OID_Long,strName,strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
						}
						catch(Exception ex)
						{
							ProxyLogging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,"
								+	"string strUserText): Got exception!", 
								ProxyLogging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				ts.Commit();
			}
		}
		/// <summary>
		/// Creates the table in the given folder with a name but no user text, using a separate
		/// server method for that case.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,"
			+"ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Table (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId,Folder folder,string strName)
		{
			using(ProxyArchObjects.TransactionScope ts = new ProxyArchObjects.TransactionScope(SessionInstance))
			{
				int retry = 0;
				lock (LockObject)
				{
					while (retry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive (SessionInstance,ref retry);
							}
							else
							{
								// Reads folder.OID_Long per attempt, so a folder proxy is needed
								// even when the first attempt only runs the alive check.
								LoadData (GetChannel().CreateFromFolderWithName_Int_Long((int) resourceId,folder.OID_Long,strName));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
						}
						catch(Exception ex)
						{
							ProxyLogging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): "
								+	"Got exception!", 
								ProxyLogging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				ts.Commit();
			}
		}
	
		#endregion

        /// <summary>
        /// Track areas keyed by an int track number. GetFeederFromStartTrack and GetTrackArea treat
        /// that key as the start track.
        /// </summary>
        private ProxyArchCollections.DictionaryProxy<int, TrackArea> _fieldTrackAreas;

        /// <summary>
        /// Builds a fresh dictionary on every read, so callers can change it without affecting the
        /// table. Example: areas at keys 1 (loaded, has feeder), 5 (loaded, no feeder) and 9 (not
        /// loaded) yield only key 1.
        /// </summary>
        public Dictionary<int, ProxyBizInterfaces.IFeeder> FeederList
        {
            get
            {
                Dictionary<int, ProxyBizInterfaces.IFeeder> returnValue = new Dictionary<int, ProxyBizInterfaces.IFeeder>();
                // Each read of TrackAreas here goes through its property, which may trigger
                // further loading.
                foreach (KeyValuePair<int, TrackArea> kvp in TrackAreas)
                {
                    TrackArea ta = kvp.Value;
                    // Loaded is tested first, so Feeder is never read on areas that are not
                    // loaded.
                    if (ta.Loaded)
                    {
                        if (ta.Feeder != null)
                        {
                            // Cannot throw on duplicate keys, because the keys come from another
                            // dictionary.
                            returnValue.Add(kvp.Key, ta.Feeder);
                        }
                    }
                }
                return returnValue;
            }
        }

        #region propertyDefinitions
        /// <summary>
        /// Local copy of the server value. It is filled by OnLoadData and changed only after a
        /// successful server write in the setter below.
        /// </summary>
        private bool _fieldAllowRandomSetupDuringOnlinePreparation;
        /// <summary>
        /// In case the flag is activated Setup Center allows the user to distribute the contained components of the table
        /// freely on the feeder tracks, when the table is prepared online (Random Setup). 
        /// 
        /// </summary>
        [DefaultValue(false)]
        [ProxyArchAttributes.Documentation("In case the flag is activated Setup Center allows the user to distribute the contained components of the table freely on the feeder tracks, when the table is prepared online (Random Setup).")]
        [ProxyArchAttributes.Model(true)]
        public bool AllowRandomSetupDuringOnlinePreparation
        {
            get
            {
                return _fieldAllowRandomSetupDuringOnlinePreparation;
            }
            // Writing the current value returns at once, without a transaction or server call.
            set
            {
                // Check for precondition
                if (_fieldAllowRandomSetupDuringOnlinePreparation.Equals(value))
                {
                    // Skipping here also avoids recording a rollback entry for an unchanged value.
                    return;
                }
                
                // Same retry structure as the constructors. The transaction commits only if no
                // exception escapes.
                using (ProxyArchObjects.TransactionScope ts = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive (SessionInstance,ref retry);
                            }
                            else
                            {
                                // The server is written first. If this call throws, neither the
                                // rollback record nor the local field is touched.
                                GetChannel().set_AllowRandomSetupDuringOnlinePreparation_Long(OID_Long,value);

                                // Set the value on the fields.
                                RollbackManager.Set(_fieldAllowRandomSetupDuringOnlinePreparation, ProxyType.PropertyId.Table_AllowRandomSetupDuringOnlinePreparation, this);

                                // RollbackManager.Set just above receives the field before this
                                // assignment, so it gets the old value. Swapping the two lines
                                // would record the new value instead.
                                _fieldAllowRandomSetupDuringOnlinePreparation = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            ProxyLogging.Logger.DoLog("Table:bool AllowRandomSetupDuringOnlinePreparation: Got exception!", 
                                ProxyLogging.Logger.LogLevel.Error, ex);
                            // Non-communication errors leave the local field unchanged and the
                            // transaction uncommitted.
                            throw;
                        }
                    }
                    }

                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Offsets along X, Y and Z. In the shown code they are written only by
        /// OnSetOffsetBusinessRuleCheck, without a server call of their own.
        /// </summary>
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private double _fieldOffsetZ;
        /// <summary>
        /// Int-keyed comment strings held in a DictionaryProxy collection.
        /// </summary>
        private ProxyArchCollections.DictionaryProxy<int, string> _fieldComments;
        private bool _fieldFrozen;
        /// <summary>
        /// Track information entries keyed by int, held like the track areas in a DictionaryProxy.
        /// </summary>
        private ProxyArchCollections.DictionaryProxy<int,TrackInformation> _fieldTrackInformations;

        /// <summary>
        /// External links kept in a ListProxy.
        /// </summary>
        private ProxyArchCollections.ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// The StationLocation, the Table is located in.
        /// </summary>
        [ProxyArchAttributes.Model(false)]
        [Obsolete("Please do not use this property. It is used in the Desk only. The returned object might cause problems "
			+	"when accessing its parent objects. "
			+	"A Table is a server object and by that it can have more than one parent. If you "
			+	"need to know the parents, use the Session.GetObjectsInUse() method.")]
        public StationLocation StationLocationContext
        {
            // Not cached: every read is a server round trip under the retry loop. A non-null
            // result is also logged as a warning each time.
            get
            {
                // Stays null when the server returns no station location, or when retries run out.
                StationLocation returnValue = null;
                int retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive (SessionInstance,ref retry);
                        }
                        else
                        {
                            // Returns the contract data object, not a proxy. The proxy is built
                            // below only when the data object is non-null.
                            ContractsDataBiz.StationLocation dataObject = GetChannel().get_StationLocationContextNi_Long(OID_Long);
                            if (dataObject != null) 
                            {
                                // The warning includes this table and the returned OID, so each
                                // use can be traced in the log.
                                ProxyLogging.Logger.DoLog(ProxyLogging.Logger.LogLevel.Warn, "Usage of StationLocationContext detected, this might corrupt the " + 
									"nonserver object cache! "+
                                    "This: {0}, returned StationLocation OID: {1}", this, dataObject.OID_Long);
                                // Wraps the data object through the session's non-server reference
                                // helper. Both trailing arguments are passed as null.
                                returnValue = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateNonserverReference
                                    <ContractsDataBiz.StationLocation,StationLocation>(
                                    SessionInstance,dataObject,null, null);
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        ProxyLogging.Logger.DoLog("Table:ProxyBiz.StationLocation StationLocationContext: Got exception!", 
                            ProxyLogging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                }

                return returnValue;
            }
            // Comparing reads the getter first, which means a full server round trip and a warning
            // log even when nothing changes.
            set
            { 
                // Check for precondition
                StationLocation oldValue = StationLocationContext;
                // Returns when both values are equal or both are null. Example: old null and new
                // null returns, while old null and new non-null goes on to the server.
                if ((oldValue != null && oldValue.Equals(value)) || (oldValue == null && value == null))
                {
                    return;
                }
                
                // Checked before the transaction opens, so a session mismatch fails without any
                // server call.
                ValidateObjectSessionInstances(value);
                
                using (ProxyArchObjects.TransactionScope ts = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive (SessionInstance,ref retry);
                            }
                            else
                            {
                                // A non-null value is sent as an OID reference. Clearing uses a
                                // separate server method with null.
                                if (value != null)
                                {
                                    GetChannel().set_StationLocationContextRef_Long(OID_Long,value.OID_Long);
                                }
                                else
                                {
                                    GetChannel().set_StationLocationContext_Long(OID_Long,null);
                                }
                                // No local field or rollback entry is updated; the next get reads
                                // the server again.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance);
                        }
                        catch(Exception ex)
                        {
                            ProxyLogging.Logger.DoLog("Table:ProxyBiz.StationLocation StationLocationContext: Got exception!", 
                                ProxyLogging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    }

                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Split level value of the table, held as an int field.
        /// </summary>
        private int _fieldSplitLevel;
        /// <summary>
        /// The table's TableType. OnBusinessRuleCheckSetType schedules a reload, so the server
        /// state is read back after a type change.
        /// </summary>
        private TableType _fieldType;
        #endregion
        #region methodDefinitions

         /// <summary>
         /// Sends the track area's OID to the server to insert it into this table. Afterwards the
         /// insertion hook registers the area as a sub object and schedules a reload.
         /// </summary>
         public bool InsertTrackArea(TrackArea pInsertTrackArea) 

        { 
            try 
            { 
				// Implementation on server.
                // Get all facade IDs

				long? insertTrackAreaOidLong = pInsertTrackArea?.OID_Long;
                
                // Stays false if the retry limit ends the loop before the server answers.
                bool returnValue = false;
                
               
                // Unlike the constructors, the inner loop only catches communication and socket
                // errors. Other exceptions escape to the outer catch, which logs and rethrows
                // them.
                using(ProxyArchObjects.TransactionScope ts = new ProxyArchObjects.TransactionScope(SessionInstance)) 
               { 
                   int retry = 0; 
                   lock (LockObject) 
                   { 
                      while (retry < SessionInstance.MaxNumberOfRetryAttempts) 
                  { 
                     try 
                     { 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { 

							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive (SessionInstance,ref retry); 
                              } 
                              else 
                              { 
                                // A null pInsertTrackArea is sent as a null OID rather than being
                                // rejected here.
                                returnValue = GetChannel().InsertTrackArea_Long(OID_Long, insertTrackAreaOidLong);
                                
                                SessionInstance.IsServiceAlive = true; 
                                break; 
                              } 
                            } 
                            catch (CommunicationException e) 
                            { 
                                  ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance); 
                            } 
                            catch (System.Net.Sockets.SocketException e) 
                            { 
                                  ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance); 
                            } 
                      } 
                   } 

                   // Commits before the hook runs, so OnInsertTrackAreaBusinessRuleCheck is
                   // outside both the transaction and the lock.
                   ts.Commit(); 
                } 

                // Custom local code execution
                returnValue = OnInsertTrackAreaBusinessRuleCheck(returnValue, pInsertTrackArea); 

                return returnValue; 
            }
             
            catch(Exception ex)
            { 
                // Covers failures from the server loop and from the hook alike.
                ProxyLogging.Logger.DoLog("Table:InsertTrackArea(): Got exception!", ProxyLogging.Logger.LogLevel.Error, ex); 
                throw; 
             } 
        } 

#region CustomLocalCode

        /// <summary>
        /// Registers the assigned feeder as a sub object of this table, then schedules a reload.
        /// The server result is returned unchanged.
        /// </summary>
        private bool OnAssignFeederBusinessRuleCheck(bool proxyReturn, ProxyBizInterfaces.IFeeder pFeeder, int lStartTrack, 
			bool bIsFixed) 
        { 
           // Runs before the reload, so the feeder is already attached when the reload happens.
           AddSubObject(pFeeder); 

            // Reload on Rollback will load track areas from the server.
            BusinessRuleReload(); 

            return proxyReturn; 
       } 

		/// <summary>
		/// Stores the offsets locally without calling the server. It asks the session directly to
		/// reload this object if the transaction rolls back.
		/// </summary>
		private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ) 
        {
            _fieldOffsetX = dX;
            _fieldOffsetY = dY;
            _fieldOffsetZ = dZ;

            // Reload on Rollback will load track areas from the server.
            SessionInstance.RequiresReloadOnRollback(this); 
        }

		/// <summary>
		/// Same steps as the assign hook: attach the feeder, schedule a reload and pass the server
		/// result through.
		/// </summary>
		private bool OnLoadFeederBusinessRuleCheck(bool proxyReturn, ProxyBizInterfaces.IFeeder pFeeder, int lStartTrack, bool bIsFixed) 
        { 
            AddSubObject(pFeeder); 

            // Reload on Rollback will load track areas from the server.
            BusinessRuleReload(); 

            return proxyReturn; 
        } 

		/// <summary>
		/// Only schedules a reload. Track areas change on the server, so the local view is
		/// refreshed from there.
		/// </summary>
		private bool OnRemoveFeederFromTrackBusinessRuleCheck(bool proxyReturn, int lTrack) 
        { 
            // Reload on Rollback will load track areas from the server.
            BusinessRuleReload(); 

            return proxyReturn; 
        } 

		/// <summary>
		/// Only schedules a reload and returns the server result unchanged.
		/// </summary>
		private bool OnRemoveTrayReserveBusinessRuleCheck(bool proxyReturn, TrayReserve pTrayReserve) 
        { 
            // Reload on Rollback will load track areas from the server.
            BusinessRuleReload(); 

            return proxyReturn; 
        } 

		/// <summary>
		/// Does not detach the feeder locally. It only schedules a reload and returns the server
		/// result.
		/// </summary>
		private bool OnRemoveFeederBusinessRuleCheck(bool proxyReturn, ProxyBizInterfaces.IFeeder pFeeder) 
        { 
            // Reload on Rollback will load track areas from the server.
            BusinessRuleReload(); 

            return proxyReturn; 
        } 

		/// <summary>
		/// Called by InsertTrackArea after its commit. A null argument is passed to AddSubObject
		/// unchanged.
		/// </summary>
		private bool OnInsertTrackAreaBusinessRuleCheck(bool proxyReturn, TrackArea pInsertTrackArea) 
        { 
            AddSubObject(pInsertTrackArea); 

            // Reload on Rollback will load track areas from the server.
            BusinessRuleReload(); 

            return proxyReturn; 
        } 

		/// <summary>
		/// Only schedules a reload. The old start track argument is not used in the body.
		/// </summary>
		private bool OnChangeFeederBusinessRuleCheck(bool proxyReturn, ProxyBizInterfaces.IFeeder pFeeder, int lOldStartTrack) 
        { 
            // Reload on Rollback will load track areas from the server.
            BusinessRuleReload(); 

            return proxyReturn; 
        } 

		/// <summary>
		/// Pure pass-through: returns the server's end track with no local adjustment or reload.
		/// </summary>
		private int OnGetEndTrackWithOutAdditionalBlockedTracksBusinessRuleCheck(int proxyReturn, 
			int startTrack, ProxyBizInterfaces.IFeederType feederType) 
        { 
           return proxyReturn; 
        } 

		/// <summary>
		/// Fixing feeders or components changes server state, so only a reload is scheduled. The
		/// flags are not read here.
		/// </summary>
		private void OnSetAllFixedBusinessRuleCheck(bool bSetFeedersFixed, bool bSetComponentsFixed) 
        { 
            // Reload on Rollback will load track areas from the server.
            BusinessRuleReload(); 
        } 

		/// <summary>
		/// Mirror of the fix-all hook: schedules a reload and ignores the flags.
		/// </summary>
		private void OnSetAllUnFixedBusinessRuleCheck(bool bSetFeedersUnFixed, bool bSetComponentsUnFixed) 
        { 
            // Reload on Rollback will load track areas from the server.
            BusinessRuleReload(); 
        } 

		/// <summary>
		/// Unlike the other feeder-loading hooks, no sub object is attached here, because only a
		/// feeder type is passed in.
		/// </summary>
		private bool OnLoadFeeder2BusinessRuleCheck(bool proxyReturn, ProxyBizInterfaces.IFeederType feederType, 
			int lStartTrack, bool bIsFixed) 
		{
			// Reload on Rollback will load track areas from the server.
			BusinessRuleReload(); 

			return proxyReturn; 
		} 

		/// <summary>
		/// Attaches the feeder the server returned and passes it back. A null result reaches
		/// AddSubObject unchanged.
		/// </summary>
		private ProxyBizInterfaces.IFeeder OnLoadFeederOnFirstAvailableTrackBusinessRuleCheck(ProxyBizInterfaces.IFeeder proxyReturn, 
			ProxyBizInterfaces.IFeederType feederType) 
        { 
           AddSubObject(proxyReturn); 

            // Reload on Rollback will load track areas from the server.
            BusinessRuleReload(); 

            return proxyReturn; 
        } 

		/// <summary>
		/// Attaches the given feeder, schedules a reload and returns the server's bool.
		/// </summary>
		private bool OnLoadFeederOnFirstAvailableTrack2BusinessRuleCheck(bool proxyReturn, ProxyBizInterfaces.IFeeder feeder) 
		{
			AddSubObject(feeder); 

			// Reload on Rollback will load track areas from the server.
			BusinessRuleReload(); 

			return proxyReturn; 
		} 

		/// <summary>
		/// Get the feeder loaded on startTrack
		/// </summary>
		/// <param name="lStartTrack"> StartTrack</param>
		/// <param name="ppFeeder"> Out</param>
		/// <returns></returns>
		/// <remarks>Proxy Local Implementation</remarks>
		public bool GetFeederFromStartTrack(int lStartTrack, out ProxyBizInterfaces.IFeeder ppFeeder)
        { 
			// Assigned first so the out parameter is set on every path.
			ppFeeder = null; 
			// ContainsKey guards the indexer, so a missing start track yields false instead of a
			// lookup on an absent key.
			if (TrackAreas.ContainsKey(lStartTrack)) 
			{
				ppFeeder = TrackAreas[lStartTrack].Feeder;
			}
			// True only when an area exists at that key and holds a feeder. Example: an empty area
			// at track 3 returns false with ppFeeder null.
			return ppFeeder != null; 
        }
 
		/// <summary>
		/// Moves the feeder from oldStartTrack to newStartTrack.
		/// </summary>
		/// <param name="lOldStartTrack"> Old Start Track</param>
		/// <param name="lNewStartTrack">New Start Track</param>
		/// <remarks>Proxy Local Implementation</remarks>
		public bool MoveFeeder(int lOldStartTrack, int lNewStartTrack)
        { 
            // The lock is held across both the server call and Reload, so no other call on this
            // object sees the state between them.
            lock (LockObject)
            {
                // Runs through ReliableChannelHelper.ExecuteDelegate rather than the inline retry
                // loop, and without a transaction scope.
                bool returnValue = ProxyArchObjects.ReliableChannelHelper.ExecuteDelegate(this, _session,
                    GetChannel().MoveFeeder_Long, OID_Long, lOldStartTrack, lNewStartTrack);

                if (returnValue)
                {
                    // Reloads the whole object only on success, so TrackAreas keys reflect the
                    // feeder's new start track.
                    Reload();
                }

                return returnValue;
            }
		} 

		/// <summary>
		/// Get the track area by track
		/// </summary>
		/// <param name="nTrack"> Track</param>
		/// <returns></returns>
		/// <remarks>Proxy Local Implementation</remarks>
		public TrackArea GetTrackArea(int nTrack)
		{
			// Linear scan over all entries. Returns null when no key equals nTrack.
			TrackArea returnValue = null; 

			foreach( KeyValuePair<int,TrackArea> kvp in TrackAreas)
			{
				// Matches on the key only, the same key that GetFeederFromStartTrack uses as the
				// start track.
				if (kvp.Key == nTrack)
				{
					returnValue = kvp.Value;
					break;
				}
			}
			return returnValue;

		}

		/// <summary>
		/// Gets the track area by startTrack.
		/// </summary>
		/// <param name="lStartTrack">Start Track</param>
		/// <param name="ppTrackArea">Track Area</param>
		/// <returns></returns>
		/// <remarks>Proxy Local Implementation</remarks>
		public bool GetTrackArea(int lStartTrack, out TrackArea ppTrackArea)
        {
			// The null assignment is overwritten at once. There is no ContainsKey check, so a
			// missing key is handled however the collection's indexer handles it.
			ppTrackArea = null; 
			ppTrackArea = TrackAreas[lStartTrack];

            // True only when the indexer returned a non-null area.
            return ppTrackArea != null;
        } 

       /// <summary>
       /// Called with the server's data object. Only AllowRandomSetupDuringOnlinePreparation is
       /// copied here.
       /// </summary>
       protected override void OnLoadData(ContractsDataArch.BaseClasses.ObjectBase dataObjectBase)
        {
            // A data object of any other type casts to null and is ignored.
            ContractsDataBiz.Table dataObject = dataObjectBase as ContractsDataBiz.Table;

            if (dataObject != null)
            {
                _fieldAllowRandomSetupDuringOnlinePreparation = dataObject.AllowRandomSetupDuringOnlinePreparation;
            }
        }

        /// <summary>
        /// Gets the pickup parameters for the specified component on a certain track area.
        /// 
        /// 
        /// </summary>
        /// <returns> Specific Component PUP value
        /// 
        /// </returns>
        /// <param name="lStartTrack">Specifies the start track</param>
        /// <param name="pComponentShape">Check for the PUP of this ComponentShape</param>
        /// <param name="dPickupAngle">Check for PUP value on this PickupAngle</param>
        public int GetPUPValue(int lStartTrack, ComponentShape pComponentShape, double dPickupAngle)
        {
            // Asks the server for a pickup parameter value. The component shape is sent as a
            // nullable OID, so null is forwarded instead of rejected.
            try
            { 
				// Implementation on server.
                // Get all facade IDs
                 
                int startTrackLocal = lStartTrack;
                // Null shape becomes a null OID for the server call.
                long? pComponentShapeOidLong = pComponentShape?.OID_Long;
                double pickupAngleLocal = dPickupAngle;

                // Kept as object because the server answers with an untyped value. It stays null
                // if retries run out.
                object tableReturnValueLocal = null;

                using(ProxyArchObjects.TransactionScope ts = new ProxyArchObjects.TransactionScope(SessionInstance)) 
               { 
                   int retry = 0; 
                   lock (LockObject) 
                   { 
                      while (retry < SessionInstance.MaxNumberOfRetryAttempts) 
                  { 
                     try 
                     { 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { 

							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive (SessionInstance,ref retry); 
                              } 
                              else 
                              { 
                                // Inputs were copied to locals first; the call passes them along
                                // with this table's OID.
                                tableReturnValueLocal = GetChannel().GetPUPValue_Long(OID_Long, 
                                    startTrackLocal, pComponentShapeOidLong, pickupAngleLocal);
                                
                                SessionInstance.IsServiceAlive = true; 
                                break; 
                              } 
                            } 
                            catch (CommunicationException e) 
                            { 
                                  ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance); 
                            } 
                            catch (System.Net.Sockets.SocketException e) 
                            { 
                                  ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError (ref retry, e, SessionInstance); 
                            } 
                          } 
                    } 

                  // Committed even when retries ran out without a value, in which case the method
                  // returns 0.
                  ts.Commit(); 
               }

                // Null maps to 0, and anything else is unboxed as int. Example: a returned boxed
                // 42 gives 42, and no result gives 0.
                return (tableReturnValueLocal != null) ? (int)tableReturnValueLocal : 0; 
            } 
            catch(Exception ex) 
            { 
				ProxyLogging.Logger.DoLog("Table:GetPUPValue(): Got exception!", ProxyLogging.Logger.LogLevel.Error, ex); 
                throw; 
             } 
        } 

		/// <summary>
		/// Shifting feeders changes track assignments on the server, so only a reload is scheduled
		/// and the result is passed through.
		/// </summary>
		private bool OnShiftFeedersFromBlockedTracksBusinessRuleCheck(bool proxyReturn) 
		{ 
			// Reload on Rollback will load track areas from the server.
			BusinessRuleReload(); 

			return proxyReturn; 
		} 

		/// <summary>
		/// After a type change, only a reload is scheduled so the server state is read back.
		/// </summary>
		private void OnBusinessRuleCheckSetType() 
        { 
            // Reload on Rollback will load track areas from the server.
            BusinessRuleReload(); 
        } 

		/// <summary>
		/// Same as the fix-all hooks: schedules a reload and does not read its flags.
		/// </summary>
		private void OnFixFeedersAndComponentsBusinessRuleCheck(bool bFix, bool bApplyToComponentsAlso) 
        { 
            // Reload on Rollback will load track areas from the server.
            BusinessRuleReload(); 
        } 

         /// <summary>
         /// Runs after deserialization. It binds the object to the deserialization session first,
         /// because the cache registration below depends on _session.
         /// </summary>
         void IDeserializationCallback.OnDeserialization( object sender )
         {
            SetSessionInstance (Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null)
            {
                // Only resource objects go into the session's static cache, keyed by their OID.
                if (IsResourceObject)
                {
                    _session.ObjectCache.AddStaticObject(OID_Long, this);
                }
            }

            // Runs last, after the session binding and cache registration are done.
            SetParentsAfterDeserialization();
         }
        #endregion
#endregion //CustomLocalCode
	}
}
