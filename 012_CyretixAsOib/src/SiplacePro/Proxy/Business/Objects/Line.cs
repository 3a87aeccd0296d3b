using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.TypeConverter;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ILineChannel = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILine;
using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using NamedObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase;
using LineData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line;
using StationInLineData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine;
using ProcessAttributeData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute;
using BoardWidthRestrictionData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction;
using ExternalLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;
using PrinterInLineData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine;
using GenericDeviceInLineData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine;
using LineTopologyData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology;
using InspectionSystemInLineData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine;
using LineDeviceData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	///<summary>
	///This object describes and defines a production line.  This object includes all of the devices within a line such as printers, SIPLACE, or inspection devices, and port definitions for each device.  This object defines the devices involved and their placement order.  A line is the highest hierarchy of the configuration.   However, it uses a subset of functionality from the package object.
	///</summary>
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	[Serializable()]
    public sealed class Line : ServerObjectBase, ILine, IRestrictionTargetBase, IObject, IDeserializationCallback, IProxy, IUndo
    {
#region Fields

		private ListProxy<StationInLine> _fieldStationInLines;
		private StationInLineOptions _fieldStationInLineOptions;
		private DictionaryProxy<int, string> _fieldComments;
		private ListProxy<ProcessAttribute> _fieldProcessAttributes;
		private BoardWidthRestriction _fieldBoardWidthRestriction;
		private ListProxy<ExternalLink> _fieldExternalLinks;
		private ListProxy<PrinterInLine> _fieldPrintersInLine;
		private ListProxy<GenericDeviceInLine> _fieldGenericDevicesInLine;
		private LineTopology _fieldTopology;
		private ListProxy<InspectionSystemInLine> _fieldInspectionSystemsInLine;
		private LineHandlingOptions _fieldLineHandlingOptions = LineHandlingOptions.UfoMovePcbToOutputConveyor;

#endregion


		///<summary>
		///Base class constructor for Line with no parameters and which doesn't require a session object to be passed in.  This method is obsolete as it only works when connecting to one SPI adapter.  There is now an overloaded construtor which takes a session object and may be used when connecting to more than one adapter.
		///</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Line()
		{
            // This overload uses SessionInstance without being given a session, so it creates the
            // line on whatever session the base constructor resolves.
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                // The loop header never changes i. Only ForceCheckAlive and
                // HandleCommunicationError move the counter, through ref i. The loop ends on break
                // after success, on a rethrow, or when those helpers push i up to
                // MaxNumberOfRetryAttempts.
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // While the service is flagged as down, no call is made. The alive check
                        // runs first and may use up an attempt. During session initialisation the
                        // check is skipped, so creation can go ahead before the alive flag has
                        // ever been set.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // With no folder given, the line is created in the session's temporary
                        // folder for lines, not in a user folder.
                        long folderId = SessionInstance.GetTempFolder(ObjectServerType.Line).OID_Long;
                        LineData serverData = GetChannel().CreateFromFolder_Long(folderId);
                        LoadData(serverData);

                        // Any successful call sets the shared alive flag back to true, so the next
                        // call on any proxy of this session skips the alive check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException commEx)
                    {
                        // Only communication and socket failures are retried. Every other
                        // exception is logged and rethrown at once, and the transaction is never
                        // committed.
                        ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
            		}
            		catch(Exception ex)
                    {
                        Logger.DoLog("Line(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                        throw;
            		}
                }
                // The transaction covers the whole creation. Disposing the scope without Commit,
                // as happens when an exception leaves the using block, does not commit it.
                trans.Commit();
            }
		}

	    ///<summary>
	    ///Base class constructor for Line that creates a Line with the given parameters.  This method is obsolete as it only works when connecting to one SPI adapter.  There is now an overloaded construtor which takes a session object and may be used when connecting to more than one adapter.
	    ///</summary>
		///<param name="folder">
		///Proxy of type ProxyBiz.Folder.  This is the folder to place the object into.
		///</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Line(ProxyBiz.Folder folder)
		{
			using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			    {
			        try
			        {
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }
			            // The given folder's OID is read before any server call. A null folder
			            // fails here with a NullReferenceException, which falls to the general
			            // catch and is rethrown without a retry.
			            LineData serverData = GetChannel().CreateFromFolder_Long(folder.OID_Long);
			            LoadData(serverData);

			            SessionInstance.IsServiceAlive = true;
					    break;
			        }
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
			        }
			        catch (Exception ex)
			        {
			            Logger.DoLog("Line(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
			        }
                }
				trans.Commit();
			}
		}

	    ///<summary>
	    ///Base class constructor for Line that creates a Line with the given parameters.  This method is obsolete as it only works when connecting to one SPI adapter.  There is now an overloaded construtor which takes a session object and may be used when connecting to more than one adapter.
	    ///</summary>
		///<param name="strName">
		///Parameter of type string.  This parameter is the name for the line, required.
		///</param>
		///<param name="strUserText">
		///Parameter of type string.  This is an optional parameter.  This is a string which can be set by the client to store any kind of values.
		///</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Line(string strName, string strUserText)
		{
			using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			    {
			        try
			        {
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }
			            // Name and user text go to the server in the create call itself, so the
			            // new line never exists on the server without them.
			            long folderId = SessionInstance.GetTempFolder(ObjectServerType.Line).OID_Long;
			            LineData serverData = GetChannel().CreateFromFolderWithNameUserText_Long(folderId, strName, strUserText);
			            LoadData(serverData);

			            SessionInstance.IsServiceAlive = true;
					    break;
						}
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
					}
					catch(Exception ex)
			        {
			            Logger.DoLog("Line(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
					}
                }
				trans.Commit();
			}
		}

	    ///<summary>
	    ///Base class constructor for Line that creates a Line with the given parameters.  This method is obsolete as it only works when connecting to one SPI adapter.  There is now an overloaded construtor which takes a session object and may be used when connecting to more than one adapter.
	    ///</summary>
		///<param name="folder">
		///Proxy of type ProxyBiz.Folder.  This is the folder to place the object into.
		///</param>
		///<param name="strName">
		///Parameter of type string.  This parameter is the name for the line, required.
		///</param>
		///<param name="strUserText">
		///Parameter of type string.  This is an optional parameter.  This is a string which can be set by the client to store any kind of values.
		///</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Line(ProxyBiz.Folder folder,string strName, string strUserText)
		{
			using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			    {
			        try
			        {
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }
			            LineData serverData = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
			            LoadData(serverData);

			            SessionInstance.IsServiceAlive = true;
					    break;
						}
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
					}
					catch(Exception ex)
			        {
			            Logger.DoLog("Line(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
					}
                }
				trans.Commit();
			}
		}

	    ///<summary>
	    ///Base class constructor for Line that creates a Line with the given parameters.  This method is obsolete as it only works when connecting to one SPI adapter.  There is now an overloaded construtor which takes a session object and may be used when connecting to more than one adapter.
	    ///</summary>
		///<param name="folder">
		///Proxy of type ProxyBiz.Folder.  This is the folder to place the object into.
		///</param>
		///<param name="strName">
		///Parameter of type string.  This parameter is the name for the line, required.
		///</param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Line(ProxyBiz.Folder folder,string strName)
		{
			using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			    {
			        try
			        {
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }
			            // Creates the line with a name only. The user text is left to the server's
			            // default.
			            LineData serverData = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
			            LoadData(serverData);

			            SessionInstance.IsServiceAlive = true;
					    break;
						}
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
					}
					catch(Exception ex)
			        {
			            Logger.DoLog("Line(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
					}
                }
				trans.Commit();
			}
		}

    	///<summary>
	    ///Base class constructor for Line that creates a Line with the given parameters.
	    ///</summary>
		///<param name="session">
		///Parameter of type ProxyArch.Session.  This parameter is the session to connect to.
		///</param>
		public Line(Session session) : base(session)
		{
            // Same creation flow as the obsolete parameterless constructor, but on the session
            // passed in, so several adapters can be used side by side.
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			    {
			        try
			        {
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }
			            long folderId = SessionInstance.GetTempFolder(ObjectServerType.Line).OID_Long;
			            LineData serverData = GetChannel().CreateFromFolder_Long(folderId);
			            LoadData(serverData);

			            SessionInstance.IsServiceAlive = true;
			            break;
			        }
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
					}
					catch(Exception ex)
			        {
			            Logger.DoLog("Line(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
					}
                }
                trans.Commit();
            }
		}

    	///<summary>
	    ///Base class constructor for Line that creates a Line with the given parameters.
	    ///</summary>
		///<param name="folder">
		///Proxy of type ProxyBiz.Folder.  This is the folder to place the object into.
		///</param>
		///<param name="session">
		///Parameter of type ProxyArch.Session.  This parameter is the session to connect to.
		///</param>
		public Line(ProxyBiz.Folder folder, Session session) : base(session)
		{
			using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			    {
			        try
			        {
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }
			            LineData serverData = GetChannel().CreateFromFolder_Long(folder.OID_Long);
			            LoadData(serverData);

			            SessionInstance.IsServiceAlive = true;
                    break;
			        }
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
					}
					catch(Exception ex)
			        {
			            Logger.DoLog("Line(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
					}
                }
				trans.Commit();
			}
		}

    	///<summary>
	    ///Base class constructor for Line that creates a Line with the given parameters.
	    ///</summary>
		///<param name="strName">
		///Parameter of type string.  This parameter is the name for the line, required.
		///</param>
		///<param name="strUserText">
		///Parameter of type string.  This is an optional parameter.  This is a string which can be set by the client to store any kind of values.
		///</param>
		///<param name="session">
		///Parameter of type ProxyArch.Session.  This parameter is the session to connect to.
		///</param>
		public Line(string strName, string strUserText, Session session) : base(session)
		{
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			    {
			        try
			        {
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }
			            long folderId = SessionInstance.GetTempFolder(ObjectServerType.Line).OID_Long;
			            LineData serverData = GetChannel().CreateFromFolderWithNameUserText_Long(folderId, strName, strUserText);
			            LoadData(serverData);

			            SessionInstance.IsServiceAlive = true;
					    break;
						}
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
					}
					catch(Exception ex)
			        {
			            Logger.DoLog("Line(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
					}
                }
				trans.Commit();
			}
		}

    	///<summary>
	    ///Base class constructor for Line that creates a Line with the given parameters.
	    ///</summary>
		///<param name="folder">
		///Proxy of type ProxyBiz.Folder.  This is the folder to place the object into.
		///</param>
		///<param name="strName">
		///Parameter of type string.  This parameter is the name for the line, required.
		///</param>
		///<param name="strUserText">
		///Parameter of type string.  This is an optional parameter.  This is a string which can be set by the client to store any kind of values.
		///</param>
		///<param name="session">
		///Parameter of type ProxyArch.Session.  This parameter is the session to connect to.
		///</param>
		public Line(ProxyBiz.Folder folder,string strName, string strUserText, Session session) : base(session)
		{
			using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			    {
			        try
			        {
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }
			            LineData serverData = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
			            LoadData(serverData);

			            SessionInstance.IsServiceAlive = true;
					    break;
						}
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
					}
					catch(Exception ex)
			        {
			            Logger.DoLog("Line(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
					}
                }
				trans.Commit();
			}
		}

    	///<summary>
	    ///Base class constructor for Line that creates a Line with the given parameters.
	    ///</summary>
		///<param name="folder">
		///Proxy of type ProxyBiz.Folder.  This is the folder to place the object into.
		///</param>
		///<param name="strName">
		///Parameter of type string.  This parameter is the name for the line, required.
		///</param>
		///<param name="session">
		///Parameter of type ProxyArch.Session.  This parameter is the session to connect to.
		///</param>
		public Line(ProxyBiz.Folder folder,string strName, Session session) : base(session)
		{
			using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			    {
			        try
			        {
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }
			            LineData serverData = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
			            LoadData(serverData);

			            SessionInstance.IsServiceAlive = true;
					    break;
						}
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
					}
					catch(Exception ex)
			        {
			            Logger.DoLog("Line(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
					}
                }
				trans.Commit();
			}
		}

    	///<summary>
	    ///Base class constructor for Line that creates a Line with the given parameters.
	    ///</summary>
		///<param name="nOid">
		///Parameter of type long.  This parameter is the Oid of the Line to Load.
		///</param>
		///<param name="session">
		///Parameter of type ProxyArch.Session.  This parameter is the session to connect to.
		///</param>
		internal Line(long nOid, Session session) : base(session)
		{
			// Load by OID does no creation and needs no transaction. It only reads from the
			// server.
			Load(nOid);
		}

    	///<summary>
	    ///Base class constructor for Line that creates a Line with the given parameters.
	    ///</summary>
		///<param name="strPath">
		///Parameter of type string.  This parameter is the full path of the Line to Load.
		///</param>
		///<param name="session">
		///Parameter of type ProxyArch.Session.  This parameter is the session to connect to.
		///</param>
		internal Line(string strPath, Session session) : base(session)
		{
			// The path must be the full path of an existing line. Loading runs with the same retry
			// rules as creation.
			Load(strPath);
		}

    	///<summary>
	    ///Base class constructor for Line that creates a Line with the given parameters.
	    ///</summary>
		///<param name="data">
		///Parameter of type LineData.  This parameter is the data to load on the client side of the Line Object.
		///</param>
		///<param name="session">
		///Parameter of type ProxyArch.Session.  This parameter is the session to connect to.
		///</param>
		internal Line(LineData data, Session session) : base(session)
		{
			LoadData(data);
		}

		/// <summary>
		/// Used where the caller holds only the base data type. The cast throws
		/// InvalidCastException if the data is not line data.
		/// </summary>
		internal Line(NamedObjectBase data, Session session) : base(session)
		{
		    LoadData((LineData)data);
		}

       	///<summary>
		///Base class method used to Load a this Line from the server using a OID of type long. This method calls the proper version of LoadData to perform the load.
		///</summary>
		///<param name="nOid">
		/// Parameter of type long.  This parameter is the OID of the Line to Load.
		///</param>
		private void Load(long nOid)
		{
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			{
			    try
			    {
			        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			        {
			            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			            continue;
			        }
			        // LoadNi fetches current server state. Calling LoadData on a proxy that is
			        // already loaded merges into the existing collections instead of replacing
			        // them.
			        LineData serverData = GetChannel().LoadNi_Long(nOid);
			        LoadData(serverData);

			        SessionInstance.IsServiceAlive = true;
					break;
					}
			    catch (CommunicationException commEx)
			    {
			        ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			    }
			    catch (System.Net.Sockets.SocketException sockEx)
			    {
			        ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				}
				catch(Exception ex)
			    {
			        Logger.DoLog("Line.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			        throw;
				}
            }
		}

       	///<summary>
		///Base class method used to Load a this Line from the server using a path to the line. This method calls the proper version of LoadData to perform the load.
		///</summary>
		///<param name="strPath">
		/// Parameter of type string.  This parameter is the full path to the Line to Load.
		///</param>
		private void Load(string strPath)
		{
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			{
			    try
			    {
			        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			        {
			            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			            continue;
			        }
			        LineData serverData = GetChannel().LoadNi(strPath);
			        LoadData(serverData);

			        SessionInstance.IsServiceAlive = true;
					break;
					}
			    catch (CommunicationException commEx)
			    {
			        ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			    }
			    catch (System.Net.Sockets.SocketException sockEx)
			    {
			        ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
				}
				catch(Exception ex)
			    {
			        Logger.DoLog("Line.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			        throw;
				}
            }
		}

		internal override void LoadDataFromBase(ObjectBase data)
		{
		    // Data of any other type is ignored silently, so a mismatched call leaves this proxy
		    // as it was.
		    LineData dataTarget = data as LineData;
		    if (dataTarget != null)
		    {
		        LoadData(dataTarget);
		    }
		}

    	///<summary>
	    ///This method loads the data represented by the LineData class into the Line Object.
	    ///</summary>
		///<param name="data">
		///Parameter of type LineData.  The data passed in to build this object.
		///</param>
		internal void LoadData(LineData data)
		{
			// LoadData can run from a constructor, from Reload, from ReloadInitialize or through
			// LoadDataFromBase. The lock keeps two reloads of the same proxy from merging their
			// collections at the same time.
			lock (LockObject)
			{
                Logger.DoLog("Loading Line with OID: {0}", new object[] { data.OID_Long });

				// A resource object that is already loaded is never refreshed. Its collections
				// have no server association, so a reload would have nowhere to send changes
				// anyway.
				if (IsLoaded && IsResourceObject)
					return;

				// IsLoaded stays false for the whole merge and is set back only at the end. If any
				// step throws, the object is left marked as not loaded.
				IsLoaded = false;

                // Store new OID that has replaced temporary oid
			    if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
			        data.OID_Long = SessionInstance.MapOids[data.OID_Long];

			    // The OID must be set before base.LoadData and before the cache entry is made.
			    // Otherwise the cache would file the object under the temporary negative OID.
			    SetOid(data.OID_Long);
                base.LoadData(data);
                // Registers this proxy as the named object for its OID. Later lookups by OID
                // through the session cache return this same instance.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);



		        // Enum values travel as ints and are cast without range checks. An int the enum
		        // does not define is stored as it is.
		        _fieldStationInLineOptions = (StationInLineOptions)data.StationInLineOptions_Int;
				_fieldLineHandlingOptions = (LineHandlingOptions)data.LineHandlingOptions_Int;

				// On the first load each collection proxy is created. On every later load the same
				// proxy instance is kept and merged, so references that callers hold stay valid
				// across reloads.
				if (_fieldStationInLines == null)
				{
					// A resource object's list gets no association id and no event handlers.
					// Changes made to it are never sent to the server.
					if (IsResourceObject)
					{
						_fieldStationInLines = new ListProxy<StationInLine>(SessionInstance, this, false, false);
					}
					else
					{
					    // The handlers are wired only here, once per proxy, so a reload never
					    // subscribes them twice. The *Internal calls used during loading do not
					    // raise these events, so loading itself sends nothing back to the server.
					    _fieldStationInLines = new ListProxy<StationInLine>(SessionInstance, this, AssociationId.Line_m_spStationInLines, false, false);
						_fieldStationInLines.ListAdding += OnStationInLinesAdding;
						_fieldStationInLines.ListRemoving += OnStationInLinesRemoving;
						_fieldStationInLines.ListClearing += OnStationInLinesClearing;
						_fieldStationInLines.ListSwapping += OnStationInLinesSwapping;
						_fieldStationInLines.ListMoving += OnStationInLinesMoving;
					}

					if (data.StationInLines != null)
					{
					    foreach (StationInLineData dataItem in data.StationInLines)
					    {
					        // GetOrCreateNonserver returns the existing proxy for this data when
					        // the session already has one, or creates a new one. Either way one
					        // server object maps to one proxy instance.
					        StationInLine item = ObjectInstanceHelper.GetOrCreateNonserver<StationInLineData, StationInLine>(SessionInstance, dataItem, _fieldStationInLines, AssociationId.Line_m_spStationInLines, false);
							// An index of -1 appends, so the local order follows the order the
							// server sent.
							_fieldStationInLines.AddInternal(item, -1);
						}
					}
				}
				else
				{
					if (data.StationInLines != null)
					{
					    // Matches existing station entries to the new server list by position. The
					    // keys are indexes into data.StationInLines, and each value is the proxy
					    // that can be reused at that index.
					    Dictionary<long, StationInLine> fieldItems = CollectionHelper.GetNewIndexesAndObjects<StationInLineData, StationInLine>(_fieldStationInLines, data.StationInLines);

						// Rebuilds the whole ordered list and then syncs it in one step. Stations
						// are an ordered association, so each position must match the server.
						// Example: local [A,B,C] against server [B,C,D] becomes [B,C,D]; B and C
						// keep their proxies and D is created.
						List<StationInLine> syncToList = new List<StationInLine>(data.StationInLines.Count);
					    int i = 0;
						foreach (StationInLineData dataItem in data.StationInLines)
						{
							StationInLine item = null;
							if (fieldItems.ContainsKey(i))
							{
								item = fieldItems[i];
								// A reused entry is refreshed in place, so its nested data follows
								// the server without a new instance being made.
								item.LoadData(dataItem);
							}
							else
							{
							    item = ObjectInstanceHelper.GetOrCreateNonserver<StationInLineData, StationInLine>(SessionInstance, dataItem, _fieldStationInLines, AssociationId.Line_m_spStationInLines, false);
							}
							syncToList.Add(item);
							i++;
						}

						// SyncInternal swaps in the rebuilt order without raising the add and
						// remove events. The server already holds this state, so nothing is sent
						// back.
						_fieldStationInLines.SyncInternal(syncToList);
					}
					else
					{
					    // A null list from the server means the association is empty, so the local
					    // list is cleared without telling the server.
					    _fieldStationInLines.ClearInternal();
					}
				}


				if (_fieldComments == null)
				{
				    // A single false entry in serverTypesForKey describes the one key part, an
				    // int. The key is therefore treated as a plain value and not as an object
				    // reference.
				    List<bool> serverTypesForKey = new List<bool>();
				    serverTypesForKey.Add(false);
					if (IsResourceObject)
					{
						_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, serverTypesForKey);
					}
					else
					{
					    _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Line_m_spComments, false, serverTypesForKey);
						_fieldComments.DictionaryAdding += OnCommentsAdding;
						_fieldComments.DictionaryRemoving += OnCommentsRemoving;
						_fieldComments.DictionaryClearing += OnCommentsClearing;
					}

					if (data.Comments_CR_Long != null)
					{
					    // Each wire entry is key -> (record OID, text). The OID is stored with the
					    // value so later reloads can tell a changed comment from an unchanged one.
					    foreach (KeyValuePair<int, KeyValuePair<long, string>> dataItem in data.Comments_CR_Long)
					    {
					        var key = dataItem.Key;
					        var val = dataItem.Value.Value;
					        var oid = dataItem.Value.Key;
							_fieldComments.AddInternal(key, val, oid);
						}
					}
				}
				else
				{
					if (data.Comments_CR_Long != null)
					{
                        // Starts with every local key that the server list no longer contains. The
                        // keys left in this list after the loop are removed.
                        List<int> itemsToRemove = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
					    foreach (KeyValuePair<int, KeyValuePair<long, string>> dataItem in data.Comments_CR_Long)
					    {
					        var key = dataItem.Key;
					        var val = dataItem.Value.Value;
					        var oid = dataItem.Value.Key;
					        // A comment whose key and record OID both match is left as it is.
					        // Unchanged comments cost no remove and add during a reload.
					        if (!_fieldComments.ContainsCollectionRecord(key, oid))
					        {
					            // Same key but a different record OID: the old record is replaced.
					            // The key is also taken off the removal list, so the later loop
					            // does not delete the fresh entry.
					            if (_fieldComments.ContainsKey(key))
					            {
					                _fieldComments.RemoveInternal(key);
					                itemsToRemove.Remove(key);
					            }
					            _fieldComments.AddInternal(key, val, oid);
					        }
					    }

					    // Keys are removed only after all adds. This keeps the replace-by-key step
					    // above from seeing a half-pruned dictionary.
					    foreach (int key in itemsToRemove)
					    {
					        _fieldComments.RemoveInternal(key);
					    }
					}
					else
					{
					    _fieldComments.ClearInternal();
					}
				}


				if (_fieldProcessAttributes == null)
				{
					if (IsResourceObject)
					{
						_fieldProcessAttributes = new ListProxy<ProcessAttribute>(SessionInstance, this, false, false);
					}
					else
					{
					    _fieldProcessAttributes = new ListProxy<ProcessAttribute>(SessionInstance, this, AssociationId.Line_m_spProcessAttributes, false, false);
						_fieldProcessAttributes.ListAdding += OnProcessAttributesAdding;
						_fieldProcessAttributes.ListRemoving += OnProcessAttributesRemoving;
						_fieldProcessAttributes.ListClearing += OnProcessAttributesClearing;
						_fieldProcessAttributes.ListSwapping += OnProcessAttributesSwapping;
						_fieldProcessAttributes.ListMoving += OnProcessAttributesMoving;
					}

					if (data.ProcessAttributes != null)
					{
					    foreach (ProcessAttributeData dataItem in data.ProcessAttributes)
					    {
					        ProcessAttribute item = ObjectInstanceHelper.GetOrCreateNonserver<ProcessAttributeData, ProcessAttribute>(SessionInstance, dataItem, _fieldProcessAttributes, AssociationId.Line_m_spProcessAttributes, false);
							_fieldProcessAttributes.AddInternal(item, -1);
						}
					}
				}
				else
				{
					if (data.ProcessAttributes != null)
					{
					    // Process attributes are ordered like stations, so they use the same
					    // index-matched rebuild and SyncInternal.
					    Dictionary<long, ProcessAttribute> fieldItems = CollectionHelper.GetNewIndexesAndObjects<ProcessAttributeData, ProcessAttribute>(_fieldProcessAttributes, data.ProcessAttributes);

						List<ProcessAttribute> syncToList = new List<ProcessAttribute>(data.ProcessAttributes.Count);
					    int i = 0;
						foreach (ProcessAttributeData dataItem in data.ProcessAttributes)
						{
							ProcessAttribute item = null;
							if (fieldItems.ContainsKey(i))
							{
								item = fieldItems[i];
								item.LoadData(dataItem);
							}
							else
							{
							    item = ObjectInstanceHelper.GetOrCreateNonserver<ProcessAttributeData, ProcessAttribute>(SessionInstance, dataItem, _fieldProcessAttributes, AssociationId.Line_m_spProcessAttributes, false);
							}
							syncToList.Add(item);
							i++;
						}

						_fieldProcessAttributes.SyncInternal(syncToList);
					}
					else
					{
					    _fieldProcessAttributes.ClearInternal();
					}
				}

				if (data.BoardWidthRestriction != null)
				{
					// The existing restriction proxy is refreshed only when both OID and object
					// type match. Otherwise the server has swapped in a different object, and a
					// new proxy is looked up or created.
					if (_fieldBoardWidthRestriction != null
						&& _fieldBoardWidthRestriction.OID_Long == (long)data.BoardWidthRestriction.OID_Long
						&& (int)_fieldBoardWidthRestriction.ObjectType == data.BoardWidthRestriction.ObjectType_Int)
					{
						_fieldBoardWidthRestriction.LoadData(data.BoardWidthRestriction);
					}
					else
					{
			        	_fieldBoardWidthRestriction = ObjectInstanceHelper.GetOrCreateNonserver<BoardWidthRestrictionData, BoardWidthRestriction>(SessionInstance, data.BoardWidthRestriction, this, AssociationId.Line_m_spBoardWidthRestriction, false);
					}
				}
				else
				{
					// A null restriction from the server means none is set. The local field is
					// cleared without a server call or a rollback entry.
					_fieldBoardWidthRestriction = null;
				}



				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
					    _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Line_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
						_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
						_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
						_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
						_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
					}

					if (data.ExternalLinks != null)
					{
					    foreach (ExternalLinkData dataItem in data.ExternalLinks)
					    {
					        ExternalLink item = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, dataItem, _fieldExternalLinks, AssociationId.Line_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(item, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
					    // External links are ordered like stations, so they use the same
					    // index-matched rebuild and SyncInternal.
					    Dictionary<long, ExternalLink> fieldItems = CollectionHelper.GetNewIndexesAndObjects<ExternalLinkData, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

						List<ExternalLink> syncToList = new List<ExternalLink>(data.ExternalLinks.Count);
					    int i = 0;
						foreach (ExternalLinkData dataItem in data.ExternalLinks)
						{
							ExternalLink item = null;
							if (fieldItems.ContainsKey(i))
							{
								item = fieldItems[i];
								item.LoadData(dataItem);
							}
							else
							{
							    item = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, dataItem, _fieldExternalLinks, AssociationId.Line_m_spExternalLinks, false);
							}
							syncToList.Add(item);
							i++;
						}

						_fieldExternalLinks.SyncInternal(syncToList);
					}
					else
					{
					    _fieldExternalLinks.ClearInternal();
					}
				}


				if (_fieldPrintersInLine == null)
				{
				    // The final true marks this list as a set-like association. It gets no swap or
				    // move handlers, and a reload merges it by membership, not by position.
				    _fieldPrintersInLine = new ListProxy<PrinterInLine>(SessionInstance, this, AssociationId.Line_m_spPrintersInLine, false, true);
				    _fieldPrintersInLine.ListAdding += OnPrintersInLineAdding;
				    _fieldPrintersInLine.ListRemoving += OnPrintersInLineRemoving;
				    _fieldPrintersInLine.ListClearing += OnPrintersInLineClearing;

                    if (data.PrintersInLine != null)
					{
					    foreach (PrinterInLineData dataItem in data.PrintersInLine)
					    {
					        PrinterInLine item = ObjectInstanceHelper.GetOrCreateNonserver<PrinterInLineData, PrinterInLine>(SessionInstance, dataItem, _fieldPrintersInLine, AssociationId.Line_m_spPrintersInLine, false);
							_fieldPrintersInLine.AddInternal(item, -1);
						}
					}
				}
				else
				{
					if (data.PrintersInLine != null)
					{
					    // Printers are merged by membership. Members missing from the server are
					    // collected first, new ones are appended, and the stale ones are removed
					    // last. An existing member keeps its place even if the server lists it
					    // elsewhere.
					    var lstItemsToBeRemoved = CollectionHelper.GetListItemsToBeRemoved<PrinterInLineData, PrinterInLine>(ref _fieldPrintersInLine, data.PrintersInLine);

					    foreach (PrinterInLineData dataItem in data.PrintersInLine)
                        {
					        PrinterInLine item = ObjectInstanceHelper.GetOrCreateNonserver<PrinterInLineData, PrinterInLine>(SessionInstance, dataItem, _fieldPrintersInLine, AssociationId.Line_m_spPrintersInLine, false);
					        // GetOrCreateNonserver hands back the proxy that may already be a
					        // member. The Contains check stops that member from being added twice.
					        if (!_fieldPrintersInLine.Contains(item))
					            _fieldPrintersInLine.AddInternal(item, -1);
					    }

						foreach (PrinterInLine item in lstItemsToBeRemoved)
						{
							_fieldPrintersInLine.RemoveInternal(item);
						}
					}
					else
						_fieldPrintersInLine.ClearInternal();
				}


				if (_fieldGenericDevicesInLine == null)
				{
				    _fieldGenericDevicesInLine = new ListProxy<GenericDeviceInLine>(SessionInstance, this, AssociationId.Line_m_spGenericDevicesInLine, false, true);
				    _fieldGenericDevicesInLine.ListAdding += OnGenericDevicesInLineAdding;
				    _fieldGenericDevicesInLine.ListRemoving += OnGenericDevicesInLineRemoving;
				    _fieldGenericDevicesInLine.ListClearing += OnGenericDevicesInLineClearing;

                    if (data.GenericDevicesInLine != null)
					{
					    foreach (GenericDeviceInLineData dataItem in data.GenericDevicesInLine)
					    {
					        GenericDeviceInLine item = ObjectInstanceHelper.GetOrCreateNonserver<GenericDeviceInLineData, GenericDeviceInLine>(SessionInstance, dataItem, _fieldGenericDevicesInLine, AssociationId.Line_m_spGenericDevicesInLine, false);
							_fieldGenericDevicesInLine.AddInternal(item, -1);
						}
					}
				}
				else
				{
					if (data.GenericDevicesInLine != null)
					{
					    // Generic devices use the same membership merge as printers.
					    var lstItemsToBeRemoved = CollectionHelper.GetListItemsToBeRemoved<GenericDeviceInLineData, GenericDeviceInLine>(ref _fieldGenericDevicesInLine, data.GenericDevicesInLine);

					    foreach (GenericDeviceInLineData dataItem in data.GenericDevicesInLine)
                        {
					        GenericDeviceInLine item = ObjectInstanceHelper.GetOrCreateNonserver<GenericDeviceInLineData, GenericDeviceInLine>(SessionInstance, dataItem, _fieldGenericDevicesInLine, AssociationId.Line_m_spGenericDevicesInLine, false);
					        if (!_fieldGenericDevicesInLine.Contains(item))
					            _fieldGenericDevicesInLine.AddInternal(item, -1);
					    }

						foreach (GenericDeviceInLine item in lstItemsToBeRemoved)
						{
							_fieldGenericDevicesInLine.RemoveInternal(item);
						}
					}
					else
						_fieldGenericDevicesInLine.ClearInternal();
				}
				if (data.Topology != null)
				{
					// The topology is reused only when OID and object type both match, the same as
					// the board width restriction.
					if (_fieldTopology != null
						&& _fieldTopology.OID_Long == (long)data.Topology.OID_Long
						&& (int)_fieldTopology.ObjectType == data.Topology.ObjectType_Int)
					{
						_fieldTopology.LoadData(data.Topology);
					}
					else
					{
			        	_fieldTopology = ObjectInstanceHelper.GetOrCreateNonserver<LineTopologyData, LineTopology>(SessionInstance, data.Topology, this, AssociationId.Line_m_spTopology, false);
					}
				}
				else
				{
					_fieldTopology = null;
				}


				if (_fieldInspectionSystemsInLine == null)
				{
				    _fieldInspectionSystemsInLine = new ListProxy<InspectionSystemInLine>(SessionInstance, this, AssociationId.Line_m_spInspectionSystemsInLine, false, true);
				    _fieldInspectionSystemsInLine.ListAdding += OnInspectionSystemsInLineAdding;
				    _fieldInspectionSystemsInLine.ListRemoving += OnInspectionSystemsInLineRemoving;
				    _fieldInspectionSystemsInLine.ListClearing += OnInspectionSystemsInLineClearing;

                    if (data.InspectionSystemsInLine != null)
					{
					    foreach (InspectionSystemInLineData dataItem in data.InspectionSystemsInLine)
					    {
					        InspectionSystemInLine item = ObjectInstanceHelper.GetOrCreateNonserver<InspectionSystemInLineData, InspectionSystemInLine>(SessionInstance, dataItem, _fieldInspectionSystemsInLine, AssociationId.Line_m_spInspectionSystemsInLine, false);
							_fieldInspectionSystemsInLine.AddInternal(item, -1);
						}
					}
				}
				else
				{
					if (data.InspectionSystemsInLine != null)
					{
					    // Inspection systems use the same membership merge as printers.
					    var lstItemsToBeRemoved = CollectionHelper.GetListItemsToBeRemoved<InspectionSystemInLineData, InspectionSystemInLine>(ref _fieldInspectionSystemsInLine, data.InspectionSystemsInLine);

					    foreach (InspectionSystemInLineData dataItem in data.InspectionSystemsInLine)
                        {
					        InspectionSystemInLine item = ObjectInstanceHelper.GetOrCreateNonserver<InspectionSystemInLineData, InspectionSystemInLine>(SessionInstance, dataItem, _fieldInspectionSystemsInLine, AssociationId.Line_m_spInspectionSystemsInLine, false);
					        if (!_fieldInspectionSystemsInLine.Contains(item))
					            _fieldInspectionSystemsInLine.AddInternal(item, -1);
					    }

						foreach (InspectionSystemInLine item in lstItemsToBeRemoved)
						{
							_fieldInspectionSystemsInLine.RemoveInternal(item);
						}
					}
					else
						_fieldInspectionSystemsInLine.ClearInternal();
				}

		        // The object type is set last, after every association is in place.
		        // OnLoadDataComplete then sees a fully merged object.
		        UpdateObjectType(ObjectType.Line);		
                OnLoadDataComplete(data);

							IsLoaded = true;
			}
		}
   	///<summary>
		///Base class method used to reinitialize the server objects after deserialization.
		///</summary>
		internal override void ReloadInitialize()
		{
			// Runs after deserialization to refresh state from the server. It makes a single
			// attempt with no retry loop, and any failure, communication failures included, is
			// logged and rethrown.
			try
			{
			    LineData serverData = GetChannel().LoadNi_Long(OID_Long);
			    LoadData(serverData);

			    SessionInstance.IsServiceAlive = true;
			}
		    catch (Exception ex)
		    {
		        Logger.DoLog("Line.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
		        throw;
				}
		}

		///<summary>
		///This method is called when the LineData should be reloaded.
		///</summary>
		public override void Reload()
		{
			// Reload reads from the server only and opens no transaction of its own, so it can run
			// inside a caller's transaction, as the AddDevice methods do.
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
			try
			{
			        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			        {
			            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			            continue;
			        }
			        LineData serverData = GetChannel().LoadNi_Long(OID_Long);
			        LoadData(serverData);

			        SessionInstance.IsServiceAlive = true;
					break;
					}
		    catch (CommunicationException commEx)
		    {
		        ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
		    }
		    catch (System.Net.Sockets.SocketException sockEx)
		    {
		        ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
            }
            catch(Exception ex)
		    {
		        Logger.DoLog("Line.Reload(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
		        throw;
            }
            }
		}

#region ListProxy and DictionaryProxy Event methods

		/// <summary>
		/// Every list and dictionary handler below runs when the local collection raises its
		/// changing event. It opens its own transaction and makes the matching server call. A
		/// handler returns the server-assigned OID for the new entry, or -1 when the call returns
		/// none. Only OnCommentsAdding returns a real OID; all the others return -1.
		/// </summary>
		long OnStationInLinesAdding(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
				// Rejects a child that belongs to a different session before any server call is
				// made. An OID from another adapter would name a different object on this server.
				ValidateObjectSessionInstances(args.Item);

			    // Stations are added by the child's OID, not by index. The server appends the
			    // child, matching the local AddInternal(item, -1).
			    GetChannel().StationInLinesAdd_Long(OID_Long, ((StationInLine)args.Item).OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnStationInLinesRemoving(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    // The server removes ordered lists by position, so the index is read from the
			    // local list before the item leaves it. If this handler ran after the local
			    // removal, IndexOf would return -1 or the wrong position.
			    GetChannel().StationInLinesRemove_Long(OID_Long, StationInLines.IndexOf((StationInLine)args.Item));

				trans.Commit();
			}
			return permanentOid;
		}

		long OnStationInLinesClearing(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().StationInLinesClear_Long(OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnStationInLinesSwapping(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    // Value1 and Value2 are the two list positions to exchange. The local list is
			    // changed only after this call returns, so a failed call leaves both sides in
			    // their old order.
			    GetChannel().StationInLinesSwap_Long(OID_Long, args.Value1, args.Value2);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnStationInLinesMoving(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    // For a move, Value1 and Value2 are the source and target positions. They are
			    // passed unchanged, so the server must use the same index base as the local list.
			    GetChannel().StationInLinesMove_Long(OID_Long, args.Value1, args.Value2);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    // Comments are keyed records. The server returns the OID of the new record, and
			    // the dictionary stores it with the key. LoadData later compares that (key, OID)
			    // pair to tell a changed record from an unchanged one.
			    permanentOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    // Comments are removed by key, not by OID, because a key holds at most one record.
			    GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().CommentsClear_Long(OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnProcessAttributesAdding(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);

			    GetChannel().ProcessAttributesAdd_Long(OID_Long, ((ProcessAttribute)args.Item).OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnProcessAttributesRemoving(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    // Same rule as for stations: the index is taken while the item is still in the
			    // local list.
			    GetChannel().ProcessAttributesRemove_Long(OID_Long, ProcessAttributes.IndexOf((ProcessAttribute)args.Item));

				trans.Commit();
			}
			return permanentOid;
		}

		long OnProcessAttributesClearing(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().ProcessAttributesClear_Long(OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnProcessAttributesSwapping(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().ProcessAttributesSwap_Long(OID_Long, args.Value1, args.Value2);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnProcessAttributesMoving(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().ProcessAttributesMove_Long(OID_Long, args.Value1, args.Value2);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);

			    GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    // Same rule as for stations: the index is taken while the item is still in the
			    // local list.
			    GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));

				trans.Commit();
			}
			return permanentOid;
		}

		long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().ExternalLinksClear_Long(OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnPrintersInLineAdding(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);

			    GetChannel().PrintersInLineAdd_Long(OID_Long, ((PrinterInLine)args.Item).OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnPrintersInLineRemoving(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    // Printers, generic devices and inspection systems are sets, not ordered lists.
			    // They are removed by the child's OID, so no index lookup is needed and their
			    // order never reaches the server.
			    GetChannel().PrintersInLineRemove_Long(OID_Long, ((PrinterInLine)args.Item).OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnPrintersInLineClearing(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().PrintersInLineClear_Long(OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnGenericDevicesInLineAdding(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);

			    GetChannel().GenericDevicesInLineAdd_Long(OID_Long, ((GenericDeviceInLine)args.Item).OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnGenericDevicesInLineRemoving(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().GenericDevicesInLineRemove_Long(OID_Long, ((GenericDeviceInLine)args.Item).OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnGenericDevicesInLineClearing(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().GenericDevicesInLineClear_Long(OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnInspectionSystemsInLineAdding(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);

			    GetChannel().InspectionSystemsInLineAdd_Long(OID_Long, ((InspectionSystemInLine)args.Item).OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnInspectionSystemsInLineRemoving(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().InspectionSystemsInLineRemove_Long(OID_Long, ((InspectionSystemInLine)args.Item).OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}

		long OnInspectionSystemsInLineClearing(object sender, ListChangeArgs args)
		{
            long permanentOid = -1;
            using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
			    GetChannel().InspectionSystemsInLineClear_Long(OID_Long);

				trans.Commit();
			}
			return permanentOid;
		}
#endregion




#region Properties

		///<summary>
		///Object property that accesses the stations in a specific line.  Useful for changing the order of stations in a line, deleting individual or all stations in a line, etc.
		///</summary>
		[Model(true)]
		[Documentation(@"Object property that accesses the stations in a specific line.  Useful for changing the order of stations in a line, deleting individual or all stations in a line, etc.")]
		[CollectionType("StationInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.StationInLineCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ListProxy<StationInLine> StationInLines
		{
			get
			{
				return _fieldStationInLines;
			}
		}


		///<summary>
		///This element selects the option how the stations should be connected in each line. It describes the conveyor configuration used by all the stations in a line (so the stations have to be homogeneous to have a defined line).
		///</summary>
		[Model(true)]
		[Documentation(@"The station connection option of the line. Describes conveyor configuration used by stations in a line (all stations in a line must share the same conveyor configuration).")]
		[DefaultValue(StationInLineOptions.Undefined)]
		[PropertyStereoType(PropertyType.Primitive)]
		public StationInLineOptions StationInLineOptions
		{
		    get { return _fieldStationInLineOptions; }
			set
			{
                // Setting the current value is a no-op and makes no server call and no undo entry.
                if (_fieldStationInLineOptions.Equals(value))
                    return;

				using (TransactionScope trans = new TransactionScope(SessionInstance))
				{
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			        {
				try
				{
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }
			            // The server is changed first. The rollback entry and the local field
			            // follow only if the call returns. A failed call leaves the local value
			            // and the undo history untouched.
			            GetChannel().set_StationInLineOptions_Int_Long(OID_Long, (int)value);

			            // The old value goes to the rollback manager before the field is
			            // overwritten. Undo later swaps it back through IUndo.Undo.
			            RollbackManager.Set(_fieldStationInLineOptions, PropertyId.Line_StationInLineOptions, this);
			            _fieldStationInLineOptions = value;
			            SessionInstance.IsServiceAlive = true;
						break;
						}
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
            			}
            			catch(Exception ex)
			        {
			            Logger.DoLog("Line:ProxyBizTypes.StationInLineOptions StationInLineOptions: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
            			}
            		}
					trans.Commit();
				}
			}
		}


		///<summary>
		///This element selects the option to handle with the pcb if barcode is not readable.
		///</summary>
		[Model(true)]
		[Documentation(@"Possibility to move the PCB to output Conveyor or to the end of line if Barcode is not readable.")]
		[DefaultValue(LineHandlingOptions.UfoMovePcbToOutputConveyor)]
		[PropertyStereoType(PropertyType.Primitive)]
		public LineHandlingOptions LineHandlingOptions
		{
		    get { return _fieldLineHandlingOptions; }
			set
			{
                if (_fieldLineHandlingOptions.Equals(value))
                    return;

				using (TransactionScope trans = new TransactionScope(SessionInstance))
				{
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			        {
				try
				{
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }
			            // Same order as StationInLineOptions: server call, then rollback entry,
			            // then the local field.
			            GetChannel().set_LineHandlingOptions_Int_Long(OID_Long, (int)value);

			            RollbackManager.Set(_fieldLineHandlingOptions, PropertyId.Line_LineHandlingOptions, this);
			            _fieldLineHandlingOptions = value;
			            SessionInstance.IsServiceAlive = true;
						break;
						}
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
            			}
            			catch(Exception ex)
			        {
			            Logger.DoLog("Line:ProxyBizTypes.LineHandlingOptions LineHandlingOptions: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
            			}
            		}
					trans.Commit();
				}
			}
		}


		///<summary>
		///Comments
		///</summary>
		[Model(true)]
		[Documentation(@"Comments")]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DictionaryProxy<int, string> Comments
		{
			get
			{
				return _fieldComments;
			}
		}


		///<summary>
		///List of assigned process attributes
		///</summary>
		[Model(true)]
		[Documentation(@"List of assigned process attributes")]
		[CollectionType("ProcessAttribute", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ProcessAttributeCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ListProxy<ProcessAttribute> ProcessAttributes
		{
			get
			{
				return _fieldProcessAttributes;
			}
		}


		///<summary>
		///Contains the restrictions of the board width of the line, which will be checked by the optimizer. Might be null, if no limitations are to be checked.
		///</summary>
		[Model(true)]
		[Documentation(@"Contains the restrictions of the board width of the line, which will be checked by the optimizer. Might be null, if no limitations are to be checked.")]
		[PropertyStereoType(PropertyType.Aggregate)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public BoardWidthRestriction BoardWidthRestriction
		{
			get
			{
				return _fieldBoardWidthRestriction;
			}
			set
			{
                // Equals is not called on a null field. Assigning null when the field is already
                // null still goes to the server.
                if (_fieldBoardWidthRestriction != null && _fieldBoardWidthRestriction.Equals(value))
                    return;

                // The new restriction must belong to this session. This check runs before the
                // transaction, so a mismatch fails without touching the server.
                ValidateObjectSessionInstances(value);

				using (TransactionScope trans = new TransactionScope(SessionInstance))
				{
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			        {
				try
				{
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }

					    // The old restriction is unlinked from this parent before the server call,
					    // but only when a different object replaces it. Assigning the same
					    // instance keeps it attached.
					    if (_fieldBoardWidthRestriction != null && !ReferenceEquals(_fieldBoardWidthRestriction, value))
					    {
						    _fieldBoardWidthRestriction.RemoveFromSubObjectCacheAndSetParentNull();
					    }

			            if (value != null)
			            {
			                // Only the OID crosses the wire. The server links its own copy of the
			                // restriction, and the local proxy is then made a child of this line.
			                GetChannel().set_BoardWidthRestriction_Long(OID_Long, value.OID_Long);
			                RollbackManager.Set(_fieldBoardWidthRestriction, PropertyId.Line_BoardWidthRestriction, this);
			                _fieldBoardWidthRestriction = value;
			                // Parent and sub-object cache are set after the field, so lookups
			                // through this line find the new restriction at once.
			                _fieldBoardWidthRestriction.SetParent(this, false, true);
			                _fieldBoardWidthRestriction.AddToServerObjectSubObjectCache(this);
			            }
			            else
			            {
			                // Null detaches the restriction on the server. The old value is still
			                // kept for undo.
			                GetChannel().set_BoardWidthRestriction_Long(OID_Long, null);
			                RollbackManager.Set(_fieldBoardWidthRestriction, PropertyId.Line_BoardWidthRestriction, this);
			                _fieldBoardWidthRestriction = null;
			            }
						SessionInstance.IsServiceAlive = true;
						break;
						}
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
            			}
            			catch(Exception ex)
			        {
			            Logger.DoLog("Line:ProxyBiz.BoardWidthRestriction BoardWidthRestriction: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
            			}
            		}
					trans.Commit();
				}
			}
		}


		///<summary>
		///Collection which contains references to external documents.
		///</summary>
		[Model(true)]
		[Documentation(@"Collection which contains references to external documents.")]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				return _fieldExternalLinks;
			}
		}


		///<summary>
		///A set of all printers, which are part of the line. The location of the printers in the line has can be obtained by the line topology.
		///</summary>
		[Model(true)]
		[Documentation(@"A set of all printers, which are part of the line. The location of the printers in the line has can be obtained by the line topology.")]
		[CollectionType("PrinterInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PrinterInLineCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ListProxy<PrinterInLine> PrintersInLine
		{
			get
			{
				return _fieldPrintersInLine;
			}
		}


		///<summary>
		///All generic devices, which are part of the line
		///</summary>
		[Model(true)]
		[Documentation(@"All generic devices, which are part of the line")]
		[CollectionType("GenericDeviceInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.GenericDeviceInLineCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ListProxy<GenericDeviceInLine> GenericDevicesInLine
		{
			get
			{
				return _fieldGenericDevicesInLine;
			}
		}


		///<summary>
		///Defines the topology, means the logical and physical order of the devices of the production line.
		///</summary>
		[Model(true)]
		[Documentation(@"Defines the topology, means the logical and physical order of the devices of the production line.")]
		[PropertyStereoType(PropertyType.Composite)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public LineTopology Topology
		{
			get
			{
				return _fieldTopology;
			}
		}


		///<summary>
		///Contains all inspection systems in the line context.
		///</summary>
		[Model(true)]
		[Documentation(@"Contains all inspection systems in the line context.")]
		[CollectionType("InspectionSystemInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.InspectionSystemInLineCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ListProxy<InspectionSystemInLine> InspectionSystemsInLine
		{
			get
			{
				return _fieldInspectionSystemsInLine;
			}
		}



		///<summary>
		///Is the board width restriction enabled, means can the checks be used by the optimizer or not.
		///</summary>
		[Model(false)]
		public bool IsBoardWidthRestrictionEnabled
		{
			get
			{
				// Not cached: each get is a server round trip. The value is false if the loop ends
				// without a successful call.
				bool temp = false;
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            	{
				try
				{
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }
			            temp = GetChannel().get_IsBoardWidthRestrictionEnabled_Long(OID_Long);

			            SessionInstance.IsServiceAlive = true;
						break;
						}
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
					}
					catch(Exception ex)
			        {
			            Logger.DoLog("Line:bool IsBoardWidthRestrictionEnabled: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
					}
                }
				return temp;
			}
			set
			{
				using (TransactionScope trans = new TransactionScope(SessionInstance))
				{
			    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			        {
				try
				{
			            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
			            {
			                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
			                continue;
			            }

			            // Unlike the other setters, this one records no rollback entry and keeps
			            // no local copy, so undo does not restore it.
			            GetChannel().set_IsBoardWidthRestrictionEnabled_Long(OID_Long, value);
						SessionInstance.IsServiceAlive = true;
						break;
						}
			        catch (CommunicationException commEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
			        }
			        catch (System.Net.Sockets.SocketException sockEx)
			        {
			            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
            			}
            			catch(Exception ex)
			        {
			            Logger.DoLog("Line:bool IsBoardWidthRestrictionEnabled: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
			            throw;
            			}
            		}
					trans.Commit();
				}
			}
		}
#endregion

 #region Methods

		///<summary>
		///This method adds the given station to the line. It adds the station to the end including all necessary conveyor connections.
		///</summary>
		///<param name="pStation">
		///Object of type Station.  This parameter is the station to add to the line.
		///</param>
		public void AddStation(Station pStation)
		{
            try
            {

                // A null station is sent as a null OID, so the server decides how to reject it.
                long? parameterpStation = pStation != null ? (long?)pStation.OID_Long : null;
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    // This loop has no general catch of its own. Non-communication errors leave it
                    // at once and are logged by the outer handler.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().AddStation_Long(OID_Long, parameterpStation);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }
                    trans.Commit();
                }
                // The business rule check runs after the commit. Its reload sees what the server
                // has committed.
                OnAddStationBusinessRuleCheck(pStation);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.AddStation(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method removes given station from the line, means it removes the station from the line and creats a new connection of the conveyor station predecessor to the station successor.
		///</summary>
		///<param name="stationInLine">
		///Object of type StationInLine. The station to remove from the line. 
		///</param>
		public void Remove(StationInLine stationInLine)
		{
            try
            {

                long? parameterstationInLine = stationInLine != null ? (long?)stationInLine.OID_Long : null;
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().Remove_Long(OID_Long, parameterstationInLine);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }
                    trans.Commit();
                }
                OnRemoveBusinessRuleCheck(stationInLine);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.Remove(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method removes given station from the line, means it removes the station from the line and creates a new connection of the conveyor station predecessor to the station successor.
		///</summary>
		///<param name="station">
		///Object of type Station. The station to remove from line. 
		///</param>
		public void Remove(Station station)
		{
            try
            {

                long? parameterstation = station != null ? (long?)station.OID_Long : null;
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().Remove2_Long(OID_Long, parameterstation);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }
                    trans.Commit();
                }
                OnRemove2BusinessRuleCheck(station);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.Remove2(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}
		/// <summary>
		/// A linear scan in list order that returns the first entry whose station equals the given
		/// one, or null if there is none.
		/// </summary>
		public StationInLine GetStationInLineFromStation(Station station)
        {
            foreach (StationInLine item in StationInLines)
            {
                if (item.Station.Equals(station))
                {
                    return item;
                }
            }
            return null;
        }

		///<summary>
		///This method adds the given station to the line (after the last station in the list).
		///</summary>
		///<param name="station">
		///Object of type Station. The station to add to line. 
		///</param>
		///<returns>
		///Object of type LineDevice.  The LineDevice created.
		///</returns>
		public LineDevice AddDevice(Station station)
		{
            try
            {
                long? parameterstation = station != null ? (long?)station.OID_Long : null;
                LineDevice proxyReturn = null;
                LineDeviceData serverReturn = null;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            serverReturn = GetChannel().AddDevice_Long(OID_Long, parameterstation);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }

                    // The line is reloaded inside the transaction before the returned device is
                    // wrapped. This way the new device is already in the merged collections when
                    // its proxy is looked up.
                    Reload();
                    if (serverReturn != null)
                        proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<LineDeviceData, LineDevice>(SessionInstance, serverReturn, this, true);
                    trans.Commit();
                }

                // The business rule hook may replace the returned device. Its result, not the
                // server's, is what the caller gets.
                proxyReturn = OnAddDeviceBusinessRuleCheck(proxyReturn, station);
                return proxyReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.AddDevice(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method adds the given printer to the line. The parameter addInFrontOfStations indicates if the printer should be added in front of the stations.
		///</summary>
		///<param name="printer">
		///Object of type Printer. The printer to add to line. 
		///</param>
		///<param name="addInFrontOfStations">
		///Parameter of type bool.  This boolean parameter indicates if the printer should be added in front of the stations.
		///</param>
		///<returns>
		///Object of type LineDevice.  The LineDevice created.
		///</returns>
		public LineDevice AddDevice(Printer printer, bool addInFrontOfStations)
		{
            try
            {
                long? parameterprinter = printer != null ? (long?)printer.OID_Long : null;
                bool parameteraddInFrontOfStations = addInFrontOfStations;
                LineDevice proxyReturn = null;
                LineDeviceData serverReturn = null;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // addInFrontOfStations chooses the printer's position: in front of the
                            // stations when true, and the server's default position otherwise.
                            serverReturn = GetChannel().AddDevice2_Long(OID_Long, parameterprinter, parameteraddInFrontOfStations);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }

                    Reload();
                    if (serverReturn != null)
                        proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<LineDeviceData, LineDevice>(SessionInstance, serverReturn, this, true);
                    trans.Commit();
                }

                proxyReturn = OnAddDevice2BusinessRuleCheck(proxyReturn, printer, addInFrontOfStations);
                return proxyReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.AddDevice2(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method adds the given device to the line (after the last station or in front of the first station depending on the device). This method is used for devices which never accesses the conveyor, as, for example, wash modules etc.
		///</summary>
		///<param name="device">
		///Object of type GenericLineDevice. The device to add. 
		///</param>
		///<returns>
		///Object of type LineDevice.  The LineDevice created.
		///</returns>
		public LineDevice AddDevice(GenericLineDevice device)
		{
            try
            {
                long? parameterdevice = device != null ? (long?)device.OID_Long : null;
                LineDevice proxyReturn = null;
                LineDeviceData serverReturn = null;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            serverReturn = GetChannel().AddDevice3_Long(OID_Long, parameterdevice);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }

                    Reload();
                    if (serverReturn != null)
                        proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<LineDeviceData, LineDevice>(SessionInstance, serverReturn, this, true);
                    trans.Commit();
                }

                proxyReturn = OnAddDevice3BusinessRuleCheck(proxyReturn, device);
                return proxyReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.AddDevice3(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method adds the given InspectionSystem to the line.
		///</summary>
		///<param name="device">
		///Object of type InspectionSystem. The inspection system to add to line. 
		///</param>
		///<returns>
		///Object of type LineDevice.  The LineDevice created.
		///</returns>
		public LineDevice AddDevice(InspectionSystem device)
		{
            try
            {
                long? parameterdevice = device != null ? (long?)device.OID_Long : null;
                LineDevice proxyReturn = null;
                LineDeviceData serverReturn = null;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            serverReturn = GetChannel().AddDevice4_Long(OID_Long, parameterdevice);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }

                    Reload();
                    if (serverReturn != null)
                        proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<LineDeviceData, LineDevice>(SessionInstance, serverReturn, this, true);
                    trans.Commit();
                }

                proxyReturn = OnAddDevice4BusinessRuleCheck(proxyReturn, device);
                return proxyReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.AddDevice4(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method adds the given device to the line at the position based on the given line slot.
		///</summary>
		///<param name="printer">
		///Object of type Printer. The printer to add to line. 
		///</param>
		///<param name="slot">
		///Object of type LineSlot. This parameter defines the position where the device should be placed. This parameter is optional, if the line slot parameter is null, the device will be added in front of the first station.
		///</param>
		///<param name="sectionLaneId">
		///Parameter of type nullable int. This parameter represents the ID of the section and conveyor lane at which the stations will be bypassed in the new configuration. This parameter is optional, if it is null the parameter is ignored.
		///</param>
		///<returns>
		///Object of type LineDevice.  The LineDevice created.
		///</returns>
		public LineDevice AddDevice(Printer printer, LineSlot slot, int? sectionLaneId)
		{
            try
            {
                long? parameterprinter = printer != null ? (long?)printer.OID_Long : null;
                // A null slot is allowed and sent as null. The summary above says the printer then
                // goes in front of the first station.
                long? parameterslot = slot != null ? (long?)slot.OID_Long : null;
                // sectionLaneId is passed through unchanged. Null tells the server to ignore it.
                int? parametersectionLaneId = sectionLaneId;
                LineDevice proxyReturn = null;
                LineDeviceData serverReturn = null;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            serverReturn = GetChannel().AddDevice5_Long(OID_Long, parameterprinter, parameterslot, parametersectionLaneId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }

                    Reload();
                    if (serverReturn != null)
                        proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<LineDeviceData, LineDevice>(SessionInstance, serverReturn, this, true);
                    trans.Commit();
                }

                proxyReturn = OnAddDevice5BusinessRuleCheck(proxyReturn, printer, slot, sectionLaneId);
                return proxyReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.AddDevice5(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method adds the given device to the line at the position based on the given slot.
		///</summary>
		///<param name="device">
		///Object of type GenericLineDevice. The device to add. 
		///</param>
		///<param name="slot">
		///Object of type LineSlot. This parameter defines the position where the device should be placed. This parameter is optional, if the line slot parameter is null, the device will be added in front of the first station.
		///</param>
		///<param name="sectionLaneId">
		///Parameter of type nullable int. This parameter represents the ID of the section and conveyor lane at which the stations will be bypassed in the new configuration. This parameter is optional, if it is null the parameter is ignored.
		///</param>
		///<returns>
		///Object of type LineDevice.  The LineDevice created.
		///</returns>
		public LineDevice AddDevice(GenericLineDevice device, LineSlot slot, int? sectionLaneId)
		{
            try
            {
                long? parameterdevice = device != null ? (long?)device.OID_Long : null;
                long? parameterslot = slot != null ? (long?)slot.OID_Long : null;
                int? parametersectionLaneId = sectionLaneId;
                LineDevice proxyReturn = null;
                LineDeviceData serverReturn = null;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            serverReturn = GetChannel().AddDevice6_Long(OID_Long, parameterdevice, parameterslot, parametersectionLaneId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }

                    Reload();
                    if (serverReturn != null)
                        proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<LineDeviceData, LineDevice>(SessionInstance, serverReturn, this, true);
                    trans.Commit();
                }

                proxyReturn = OnAddDevice6BusinessRuleCheck(proxyReturn, device, slot, sectionLaneId);
                return proxyReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.AddDevice6(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method adds the given device to the line at the position based on the given slot.
		///</summary>
		///<param name="inspectionSystem">
		///Object of type InspectionSystem. The inspection system to add to line. 
		///</param>
		///<param name="slot">
		///Object of type LineSlot. This parameter defines the position where the device should be placed. This parameter is optional, if the line slot parameter is null, the device will be added in front of the first station.
		///</param>
		///<param name="sectionLaneId">
		///Parameter of type nullable int. This parameter represents the ID of the section and conveyor lane at which the stations will be bypassed in the new configuration. This parameter is optional, if it is null the parameter is ignored.
		///</param>
		///<returns>
		///Object of type LineDevice.  The LineDevice created.
		///</returns>
		public LineDevice AddDevice(InspectionSystem inspectionSystem, LineSlot slot, int? sectionLaneId)
		{
            try
            {
                long? parameterinspectionSystem = inspectionSystem != null ? (long?)inspectionSystem.OID_Long : null;
                long? parameterslot = slot != null ? (long?)slot.OID_Long : null;
                int? parametersectionLaneId = sectionLaneId;
                LineDevice proxyReturn = null;
                LineDeviceData serverReturn = null;

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            serverReturn = GetChannel().AddDevice7_Long(OID_Long, parameterinspectionSystem, parameterslot, parametersectionLaneId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }

                    Reload();
                    if (serverReturn != null)
                        proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<LineDeviceData, LineDevice>(SessionInstance, serverReturn, this, true);
                    trans.Commit();
                }

                proxyReturn = OnAddDevice7BusinessRuleCheck(proxyReturn, inspectionSystem, slot, sectionLaneId);
                return proxyReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.AddDevice7(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method removes the station from the line.
		///</summary>
		///<param name="station">
		///Object of type Station. The station to remove. 
		///</param>
		public void RemoveDevice(Station station)
		{
            try
            {

                long? parameterstation = station != null ? (long?)station.OID_Long : null;
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().RemoveDevice_Long(OID_Long, parameterstation);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }
                    trans.Commit();
                }
                OnRemoveDeviceBusinessRuleCheck(station);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.RemoveDevice(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method removes the printer from the line.
		///</summary>
		///<param name="printer">
		///Object of type Printer. The printer to remove. 
		///</param>
		public void RemoveDevice(Printer printer)
		{
            try
            {

                long? parameterprinter = printer != null ? (long?)printer.OID_Long : null;
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().RemoveDevice2_Long(OID_Long, parameterprinter);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }
                    trans.Commit();
                }
                OnRemoveDevice2BusinessRuleCheck(printer);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.RemoveDevice2(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method removes the device from the line.
		///</summary>
		///<param name="device">
		///Object of type GenericLineDevice. The device to remove. 
		///</param>
		public void RemoveDevice(GenericLineDevice device)
		{
            try
            {

                long? parameterdevice = device != null ? (long?)device.OID_Long : null;
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().RemoveDevice3_Long(OID_Long, parameterdevice);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }
                    trans.Commit();
                }
                OnRemoveDevice3BusinessRuleCheck(device);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.RemoveDevice3(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method removes the inspection system from the line.
		///</summary>
		///<param name="inspectionSystem">
		///Object of type InspectionSystem. The inspection system to remove. 
		///</param>
		public void RemoveDevice(InspectionSystem inspectionSystem)
		{
            try
            {

                long? parameterinspectionSystem = inspectionSystem != null ? (long?)inspectionSystem.OID_Long : null;
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            GetChannel().RemoveDevice4_Long(OID_Long, parameterinspectionSystem);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }
                    trans.Commit();
                }
                OnRemoveDevice4BusinessRuleCheck(inspectionSystem);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.RemoveDevice4(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}


		///<summary>
		///This method swaps two devices in line.
		///</summary>
		///<param name="slot1">
		///Object of type LineSlot. This parameter represents the first line slot to be swapped. The second slot (slot2) must be out of line.
		///</param>
		///<param name="slot2">
		///Object of type LineSlot. This parameter represents the second line slot to be swapped. The first slot (slot1) must be in line.
		///</param>
		public void SwapLineSlot(LineSlot slot1, LineSlot slot2)
		{
            try
            {

                long? parameterslot1 = slot1 != null ? (long?)slot1.OID_Long : null;
                long? parameterslot2 = slot2 != null ? (long?)slot2.OID_Long : null;
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // The server requires slot1 in the line and slot2 out of it. Both OIDs
                            // are sent in that order, so swapping the arguments changes the
                            // request.
                            GetChannel().SwapLineSlot_Long(OID_Long, parameterslot1, parameterslot2);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockEx, SessionInstance);
                        }
                    }
                    trans.Commit();
                }
                OnSwapLineSlotBusinessRuleCheck(slot1, slot2);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.SwapLineSlot(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
		}
#endregion

#region OnRuleCheck

		void OnAddStationBusinessRuleCheck(Station pStation)
		{
            // Each rule check reloads business state after a change, because a station or device
            // change can alter connections and topology on the server beyond the one object passed
            // in.
            BusinessRuleReload();
		}

		void OnRemoveBusinessRuleCheck(StationInLine stationInLine)
		{
            BusinessRuleReload();
		}

		void OnRemove2BusinessRuleCheck(Station station)
		{
            BusinessRuleReload();
		}

		LineDevice OnAddDeviceBusinessRuleCheck(LineDevice proxyReturn, Station station)
        {
            BusinessRuleReload();
            return proxyReturn;
		}

		LineDevice OnAddDevice2BusinessRuleCheck(LineDevice proxyReturn, Printer printer, bool addInFrontOfStations)
        {
            BusinessRuleReload();
            return proxyReturn;
		}

		LineDevice OnAddDevice3BusinessRuleCheck(LineDevice proxyReturn, GenericLineDevice device)
        {
            BusinessRuleReload();
            return proxyReturn;
		}

		LineDevice OnAddDevice4BusinessRuleCheck(LineDevice proxyReturn, InspectionSystem device)
        {
            BusinessRuleReload();
            return proxyReturn;
		}

		LineDevice OnAddDevice5BusinessRuleCheck(LineDevice proxyReturn, Printer printer, LineSlot slot, int? sectionLaneId)
        {
            BusinessRuleReload();
            return proxyReturn;
		}

		LineDevice OnAddDevice6BusinessRuleCheck(LineDevice proxyReturn, GenericLineDevice device, LineSlot slot, int? sectionLaneId)
        {
            BusinessRuleReload();
            return proxyReturn;
		}

		LineDevice OnAddDevice7BusinessRuleCheck(LineDevice proxyReturn, InspectionSystem inspectionSystem, LineSlot slot, int? sectionLaneId)
        {
            BusinessRuleReload();
            return proxyReturn;
		}

		void OnRemoveDeviceBusinessRuleCheck(Station station)
		{
            BusinessRuleReload();
		}

		void OnRemoveDevice2BusinessRuleCheck(Printer printer)
		{
            BusinessRuleReload();
		}

		void OnRemoveDevice3BusinessRuleCheck(GenericLineDevice device)
		{
            BusinessRuleReload();
		}

		void OnRemoveDevice4BusinessRuleCheck(InspectionSystem inspectionSystem)
		{
            BusinessRuleReload();
		}

		void OnSwapLineSlotBusinessRuleCheck(LineSlot slot1, LineSlot slot2)
		{
            BusinessRuleReload();
		}
#endregion
#region Serialization

		private ILineChannel GetChannel()
		{
            // The channel is fetched again for each call from the session manager, so a retry
            // after a communication error can get a fresh channel.
            return SessionManager.GetChannel<ILineChannel>("ILine", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		void IDeserializationCallback.OnDeserialization(Object obj)
		{
			// During deserialization the session is the one set aside for it. The proxy is rebound
			// to it before the cache or the parent links are touched.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects are registered as static cache entries on deserialization.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}
#endregion

#region ProcessCreateNotification

        /// <summary>
        /// Create notifications are routed by association id to the matching collection, which adds
        /// the new child itself.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
            switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.Line_m_spStationInLines: //StationInLines
					_fieldStationInLines.ProcessCreateNotification(notificationCreate);
					break;

				case AssociationId.Line_m_spComments: //Comments
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;

				case AssociationId.Line_m_spProcessAttributes: //ProcessAttributes
					_fieldProcessAttributes.ProcessCreateNotification(notificationCreate);
					break;

				case AssociationId.Line_m_spBoardWidthRestriction: //BoardWidthRestriction
					// A single-valued child is created from the notification only if the slot is
					// empty or holds an object without an OID yet. A populated slot is kept, so a
					// late notification does not replace a newer proxy.
					if (_fieldBoardWidthRestriction == null || _fieldBoardWidthRestriction.OID_Long == 0)
					{
    					_fieldBoardWidthRestriction = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<BoardWidthRestriction>(SessionInstance, notificationCreate, this);
					}
					break;

				case AssociationId.Line_m_spExternalLinks: //ExternalLinks
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;

				case AssociationId.Line_m_spPrintersInLine: //PrintersInLine
					_fieldPrintersInLine.ProcessCreateNotification(notificationCreate);
					break;

				case AssociationId.Line_m_spGenericDevicesInLine: //GenericDevicesInLine
					_fieldGenericDevicesInLine.ProcessCreateNotification(notificationCreate);
					break;

				case AssociationId.Line_m_spTopology: //Topology
					if (_fieldTopology == null || _fieldTopology.OID_Long == 0)
					{
    					_fieldTopology = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LineTopology>(SessionInstance, notificationCreate, this);
					}
					break;

				case AssociationId.Line_m_spInspectionSystemsInLine: //InspectionSystemsInLine
					_fieldInspectionSystemsInLine.ProcessCreateNotification(notificationCreate);
					break;

				// Association ids this class does not know go to the custom hook.
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
#endregion

#region ProcessDeleteSubObjectNotification

		/// <summary>
		/// Each child container is asked in a fixed order, and the first one that owns the OID
		/// handles the delete. The method returns true when something here was removed.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldStationInLines.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;

			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;

			if (_fieldProcessAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;

			if (_fieldBoardWidthRestriction != null && _fieldBoardWidthRestriction.OID_Long == nDeleteSubObjectOid)
			{
                // The named parent drops the sub-object from its tracking first, so no stale
                // reference survives the local null.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldBoardWidthRestriction);
                }
			    _fieldBoardWidthRestriction = null;
				return true;
			}

			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;

			if (_fieldPrintersInLine.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;

			if (_fieldGenericDevicesInLine.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;

			if (_fieldTopology != null && _fieldTopology.OID_Long == nDeleteSubObjectOid)
			{
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldTopology);
                }
			    _fieldTopology = null;
				return true;
			}

			if (_fieldInspectionSystemsInLine.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;

            // False from every check means the OID is not a child of this line, unless the custom
            // hook claims it.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
#endregion

#region ProcessUpdateNotification

		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
		    {
                // Each packet carries its own version. SetVersionAndUpdate uses it when deciding
                // whether to apply the new value.
                int nNewVersion = notificationUpdatePacket.Version;
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
			    {
				    case PropertyId.Line_StationInLineOptions: //StationInLineOptions
					    // The new value arrives boxed and is cast to the field's type. A packet
					    // whose value has another type throws InvalidCastException here.
					    SetVersionAndUpdate(PropertyId.Line_StationInLineOptions, nNewVersion, ref _fieldStationInLineOptions, (StationInLineOptions)notificationUpdatePacket.NewValue);
					    break;

                    case PropertyId.Line_LineHandlingOptions: //LineHandlingOptions
                        SetVersionAndUpdate(PropertyId.Line_LineHandlingOptions, nNewVersion, ref _fieldLineHandlingOptions, (LineHandlingOptions)notificationUpdatePacket.NewValue);
                        break;

				    case PropertyId.Line_BoardWidthRestriction: //BoardWidthRestriction
					    SetVersionAndUpdate(PropertyId.Line_BoardWidthRestriction, nNewVersion, ref _fieldBoardWidthRestriction, (BoardWidthRestriction)notificationUpdatePacket.NewValue);
					    break;

				    case PropertyId.Line_Topology: //Topology
					    SetVersionAndUpdate(PropertyId.Line_Topology, nNewVersion, ref _fieldTopology, (LineTopology)notificationUpdatePacket.NewValue);
					    break;

				    default:
					    OnCustomProcessUpdateNotification(notificationUpdatePacket);
					    break;
			    }
			}
		}
#endregion

#region FindObject
		///<summary>
		///This gets an object, given the Object Id.  This method is called recursively to find objects based on the top level object object that this method is called on.  You may gain anywhere from a 100-150 times performance boost by recoding this method to go anywhere in the hierarchy.  However, if this method goes anywhere in the hierarchy, it's a requirement to be called on the top level object which is a configuration and this in and of itself is a restriction.
		///</summary>
		///<param name="nOid">
		///Parameter of type int.  The Oid of the object to find.
		///</param>
		///<returns>
		///Object of type IObject.  The object found.
		///</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long and forwards, so both overloads always give the same
            // result.
            return FindObject((long)nOid);
        }

        public override IObject FindObject(long nOid)
		{
			IObject ioReturnObject = null;

            // The start message is built only when debug logging is on. The found or not-found
            // message in finally is always written.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", new object[] { nOid, ToString() });
			try
			{
				ioReturnObject = InternalFindObject(nOid);
			}
		    catch (Exception ex)
		    {
		        Logger.DoLog("Line.FindObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
		        throw;
				}
            finally
			{
				if (ioReturnObject != null)
				{
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", new object[] { nOid, ioReturnObject.GetType().Name, ToString() });
				}
				else
				{
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", new object[] { nOid, ToString() });
				}
			}
			return ioReturnObject;
		}
		///<summary>
		///This gets an object, given the Object Id.  This method does not actually find the object.  This method is called recursively to find objects in internal objects and may be called on a subset of importance for object location.  However, this method goes anywhere in the hierarchy given the restriction that this method is being called on an object that actually contains the object being searched for.
		///</summary>
		///<param name="nOid">
		///Parameter of type int.  The Oid of the object to find.
		///</param>
		///<returns>
		///Object of type IObject.  The object found.
		///</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
		}

        public override IObject InternalFindObject(long nOid)
		{
		    try
		    {
		        // Looks only at this line and its direct sub-object search. Deeper searches go
		        // through FindObjectDeep.
		        if (OID_Long == nOid)
		        {
		            return this;
				}

			    return InternalFindSubObject(nOid);
			}
		    catch (Exception ex)
		    {
		        Logger.DoLog("Line.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
		        throw;
				}
		}
		///<summary>
		///This method is called recursively to find objects as well as some functions called uniquely by this object, this method acts as a header for the code segment which does work and a tailer which post-processes the objects found.  This checks if the found object is a deep search object which is a restricted set of objects.  This difined by the optimizer and is solely a performance enhancement for serialized memory searches.
		///</summary>
		///<param name="nOid">
		///Parameter of type int.  The Oid of the object to find.
		///</param>
		///<returns>
		///Object of type IObject.  The object found.
		///</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        public override IObject FindObjectDeep(long nOid)
		{
			IObject ioReturnObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", new object[] { nOid, ToString() });
			try
			{
				ioReturnObject = InternalFindObjectDeep(nOid);
			}
		    catch (Exception ex)
		    {
		        Logger.DoLog("Line.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
		        throw;
				}
			finally
			{
				if (ioReturnObject != null)
				{
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", new object[] { nOid, ioReturnObject.GetType().Name, ToString() });
				}
				else
				{
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new object[] { nOid, ToString() });
				}
			}

			return ioReturnObject;
		}
		///<summary>
		///This method returns all the objects in this object that are Server Objects.  This method is used by Serialization for efficient data migration.
		///</summary>
		///<param name="bOnlyIncludeLoaded">
		/// Parameter of type bool.  Only those objects will be stored which are loaded.  This is preferable in most situations due to the degree of laziness.
		///</param>
		///<param name="nHierarchyLevel">
		/// Parameter of type int.  The level of the object in the hierarchy tree.  Objects deeper in the hierarchy have higher hierarchy levels.
		///</param>
        ///<param name="dictServerObjects">
        /// Parameter of type Dictionary of ServerObjectBase and int.  A reference to the dictionary to add objects to.
        ///</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		    // Fails before logging, so the finally block below can safely read
		    // dictServerObjects.Count.
		    if (dictServerObjects == null)
		    {
                throw new ArgumentNullException("dictServerObjects");
		    }

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, ToString() });
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
		    catch (Exception ex)
		    {
		        Logger.DoLog("Line.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
		        throw;
				}
            finally
			{
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count });
			}
		}
		///<summary>
		///This method returns all the objects in this object that are SubObjects.  This method is used by Serialization for efficient data migration.
		///</summary>
        ///<param name="childObjects">
        /// Parameter of type List of IObject.  A reference to the list to add objects to.
        ///</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
		    if (childObjects == null)
		    {
                throw new ArgumentNullException("childObjects");
		    }
		    try
		    {
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Line.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				throw;
			}
		}
		///<summary>
		///This gets an object, given the Server Object Id.
		///</summary>
		///<param name="nServerObjectId">
		///Parameter of type int.  The Oid of the server object to find.
		///</param>
		///<returns>
		///Object of type IObject.  The object found.
		///</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        public override IObject FindServerObject(long nServerObjectId)
		{
			IObject ioReturnObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", new object[] { nServerObjectId, ToString() });
			try
			{
				ioReturnObject = InternalFindServerObject(nServerObjectId);
			}
		    catch (Exception ex)
		    {
		        Logger.DoLog("Line.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
		        throw;
				}
            finally
			{
				if (ioReturnObject != null)
				{
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, ioReturnObject.GetType().Name, ToString() });
				}
				else
				{
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", new object[] { nServerObjectId, ToString() });
				}
			}
			return ioReturnObject;
		}
		///<summary>
		///This method is used on the Server Object with a given Oid for a Shared Object.  This method returns true if this Server Object is referenced by the Server Object with the given Oid.
		///</summary>
		///<param name="nOid">
		/// Oid of a Shared Sub Object.
		///</param>
		///<returns>
		/// Bool indicating if this Sub Object is Shared.
		///</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bResult = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", new object[] { nOid, ToString() });
			try
			{
				bResult = InternalIsReferencedInHierarchy(nOid);
			}
		    catch (Exception ex)
		    {
		        Logger.DoLog("Line.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
		        throw;
				}
            finally
			{
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, bResult, ToString() });
			}
			return bResult;
		}
#endregion
#region Undo

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property in the operation is undone. The class records one rollback
			// entry per property change.
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;

			switch(propertyId)
			{			                
				case PropertyId.Line_StationInLineOptions: //StationInLineOptions
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldStationInLineOptions + "] Orig Value = [" + value + "].", new object[] { "Undo" });
					object stationInLineOptionsTemp = _fieldStationInLineOptions;
					// Swap pattern: the field takes the stored value, and the value it held goes
					// back into the undo record. Applying the same operation again redoes the
					// change.
					_fieldStationInLineOptions = (StationInLineOptions)value;
					value = stationInLineOptionsTemp;
					break;

				case PropertyId.Line_LineHandlingOptions: //LineHandlingOptions
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLineHandlingOptions + "] Orig Value = [" + value + "].", new object[] { "Undo" });
					object lineHandlingOptionsTemp = _fieldLineHandlingOptions;
					_fieldLineHandlingOptions = (LineHandlingOptions)value;
					value = lineHandlingOptionsTemp;
					break;

				case PropertyId.Line_BoardWidthRestriction: //BoardWidthRestriction
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBoardWidthRestriction + "] Orig Value = [" + value + "].", new object[] { "Undo" });

				    // A restriction that is being replaced is unlinked from this parent first. An
				    // undo that restores the same instance keeps it attached.
				    if (_fieldBoardWidthRestriction != null && !ReferenceEquals(_fieldBoardWidthRestriction,value))
				    {
					    _fieldBoardWidthRestriction.RemoveFromSubObjectCacheAndSetParentNull();
					}
					BoardWidthRestriction boardWidthRestrictionTemp = _fieldBoardWidthRestriction;
					_fieldBoardWidthRestriction = (BoardWidthRestriction)value;
					// A restored restriction is linked to this line again and put back into the
					// sub-object cache, the same as in the setter.
					if (_fieldBoardWidthRestriction != null)
					{
					    _fieldBoardWidthRestriction.SetParent(this, false, true);
						_fieldBoardWidthRestriction.AddToServerObjectSubObjectCache(this);
					}
					value = boardWidthRestrictionTemp;					break;

				default:
					// Properties this class does not know are undone by the custom hook, which
					// returns the value to store back.
					value = OnCustomUndo(propertyId,value);
					break;
			}
			// Writing the swapped value back is what makes the next undo on this operation restore
			// the value just replaced.
			undoProperty.Value = value;
		}
#endregion

#region InternalFind
		///<summary>
		///This gets an object, given the Object Id.  This method does not actually find the object.  This method is called recursively to find objects in internal objects and may be called on a subset of importance for object location.  However, this method goes anywhere in the hierarchy given the restriction that this method is being called on an object that actually contains the object being searched for.
		///</summary>
		///<param name="nOid">
		///Parameter of type int.  The Oid of the object to find.
		///</param>
		///<returns>
		///Object of type IObject.  The object found.
		///</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        public override IObject InternalFindObjectDeep(long nOid)
		{
		    try
		    {
                IObject ioReturnObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                // Each child container is compared by its own OID before being searched, so a
                // collection proxy can itself be the result.
                if (_fieldStationInLines != null)
                {
                    if (_fieldStationInLines.OID_Long == nOid)
                    {
                    return _fieldStationInLines;
                }
                // The search goes down into each child. The first match ends it, so the order of
                // these blocks decides which object wins if two hold the same OID.
                ioReturnObject = ((InternalIObject)_fieldStationInLines).InternalFindObjectDeep(nOid);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                    return _fieldComments;
                }
                ioReturnObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldProcessAttributes != null)
                {
                    if (_fieldProcessAttributes.OID_Long == nOid)
                    {
                    return _fieldProcessAttributes;
                }
                ioReturnObject = ((InternalIObject)_fieldProcessAttributes).InternalFindObjectDeep(nOid);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldBoardWidthRestriction != null)
                {
                    if (_fieldBoardWidthRestriction.OID_Long == nOid)
                    {
                    return _fieldBoardWidthRestriction;
                }
                ioReturnObject = ((InternalIObject)_fieldBoardWidthRestriction).InternalFindObjectDeep(nOid);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                    return _fieldExternalLinks;
                }
                ioReturnObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldPrintersInLine != null)
                {
                    if (_fieldPrintersInLine.OID_Long == nOid)
                    {
                    return _fieldPrintersInLine;
                }
                ioReturnObject = ((InternalIObject)_fieldPrintersInLine).InternalFindObjectDeep(nOid);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldGenericDevicesInLine != null)
                {
                    if (_fieldGenericDevicesInLine.OID_Long == nOid)
                    {
                    return _fieldGenericDevicesInLine;
                }
                ioReturnObject = ((InternalIObject)_fieldGenericDevicesInLine).InternalFindObjectDeep(nOid);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldTopology != null)
                {
                    if (_fieldTopology.OID_Long == nOid)
                    {
                    return _fieldTopology;
                }
                ioReturnObject = ((InternalIObject)_fieldTopology).InternalFindObjectDeep(nOid);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldInspectionSystemsInLine != null)
                {
                    if (_fieldInspectionSystemsInLine.OID_Long == nOid)
                    {
                    return _fieldInspectionSystemsInLine;
                }
                ioReturnObject = ((InternalIObject)_fieldInspectionSystemsInLine).InternalFindObjectDeep(nOid);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                // Nothing was found in the known children, so the custom hook gets the last try
                // and may return null.
                ioReturnObject = OnInternalFindObjectDeep(nOid);
                return ioReturnObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
		///<summary>
		///This gets an serverobject, given the Object Id.  This method does not actually find the server object.  This method is called recursively to find servervobjects in internal objects and may be called on a subset of importance for object location.  However, this method goes anywhere in the hierarchy given the restriction that this method is being called on an object that actually contains the object being searched for.
		///</summary>
		///<param name="nServerObjectId">
		///Parameter of type int.  The Oid of the object to find.
		///</param>
		///<returns>
		///Object of type IObject.  The object found.
		///</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId)
		{
		    try
		    {
                IObject ioReturnObject = null;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                // Unlike the deep search, collection OIDs are not compared here. Only server
                // objects inside the children can be found.
                if (_fieldStationInLines != null)
                {
                    ioReturnObject = ((InternalIObject)_fieldStationInLines).InternalFindServerObject(nServerObjectId);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldComments != null)
                {
                    ioReturnObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldProcessAttributes != null)
                {
                    ioReturnObject = ((InternalIObject)_fieldProcessAttributes).InternalFindServerObject(nServerObjectId);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldBoardWidthRestriction != null)
                {
                    ioReturnObject = ((InternalIObject)_fieldBoardWidthRestriction).InternalFindServerObject(nServerObjectId);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldExternalLinks != null)
                {
                    ioReturnObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldPrintersInLine != null)
                {
                    ioReturnObject = ((InternalIObject)_fieldPrintersInLine).InternalFindServerObject(nServerObjectId);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldGenericDevicesInLine != null)
                {
                    ioReturnObject = ((InternalIObject)_fieldGenericDevicesInLine).InternalFindServerObject(nServerObjectId);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldTopology != null)
                {
                    ioReturnObject = ((InternalIObject)_fieldTopology).InternalFindServerObject(nServerObjectId);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                if (_fieldInspectionSystemsInLine != null)
                {
                    ioReturnObject = ((InternalIObject)_fieldInspectionSystemsInLine).InternalFindServerObject(nServerObjectId);
                    if (ioReturnObject != null)
                        return ioReturnObject;
                }

                ioReturnObject = OnInternalFindServerObject(nServerObjectId);
                return ioReturnObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
		///<summary>
		///This method returns all the objects in this object that are Server Objects.  This method is used by Serialization for efficient data migration.
		///</summary>
		///<param name="bOnlyIncludeLoaded">
		/// Parameter of type bool.  Only those objects will be stored which are loaded.  This is preferable in most situations due to the degree of laziness.
		///</param>
		///<param name="nHierarchyLevel">
		/// Parameter of type int.  The level of the object in the hierarchy tree.  Objects deeper in the hierarchy have higher hierarchy levels.
		///</param>
        ///<param name="dictServerObjects">
        /// Parameter of type Dictionary of ServerObjectBase and int.  A reference to the dictionary to add objects to.
        ///</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		    try
		    {
                // Children are reported one level below this line. Example: a line at level 2
                // passes level 3 to its collections.
                ++nHierarchyLevel;
                // Resource children are skipped, so shared static objects are not gathered as
                // server objects of this line.
                if (_fieldStationInLines != null && !_fieldStationInLines.IsResourceObject)
                {
                    ((InternalIObject)_fieldStationInLines).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldProcessAttributes != null && !_fieldProcessAttributes.IsResourceObject)
                {
                    ((InternalIObject)_fieldProcessAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldBoardWidthRestriction != null && !_fieldBoardWidthRestriction.IsResourceObject)
                {
                    ((InternalIObject)_fieldBoardWidthRestriction).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldPrintersInLine != null && !_fieldPrintersInLine.IsResourceObject)
                {
                    ((InternalIObject)_fieldPrintersInLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldGenericDevicesInLine != null && !_fieldGenericDevicesInLine.IsResourceObject)
                {
                    ((InternalIObject)_fieldGenericDevicesInLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldTopology != null && !_fieldTopology.IsResourceObject)
                {
                    ((InternalIObject)_fieldTopology).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldInspectionSystemsInLine != null && !_fieldInspectionSystemsInLine.IsResourceObject)
                {
                    ((InternalIObject)_fieldInspectionSystemsInLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
		///<summary>
		///This method returns all the objects in this object that are SubObjects.  This method is used by Serialization for efficient data migration.
		///</summary>
        ///<param name="childObjects">
        /// Parameter of type List of IObject.  A reference to the list to add objects to.
        ///</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		    try
		    {
                // Named objects are skipped as well, because they are collected as server objects
                // and not as sub-objects.
                if (_fieldStationInLines != null && !_fieldStationInLines.IsResourceObject && !_fieldStationInLines.IsNamedObject)
                {
                    ((InternalIObject) _fieldStationInLines).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject) _fieldComments).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldProcessAttributes != null && !_fieldProcessAttributes.IsResourceObject && !_fieldProcessAttributes.IsNamedObject)
                {
                    ((InternalIObject) _fieldProcessAttributes).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldBoardWidthRestriction != null && !_fieldBoardWidthRestriction.IsResourceObject && !_fieldBoardWidthRestriction.IsNamedObject)
                {
                    ((InternalIObject) _fieldBoardWidthRestriction).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject) _fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldPrintersInLine != null && !_fieldPrintersInLine.IsResourceObject && !_fieldPrintersInLine.IsNamedObject)
                {
                    ((InternalIObject) _fieldPrintersInLine).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldGenericDevicesInLine != null && !_fieldGenericDevicesInLine.IsResourceObject && !_fieldGenericDevicesInLine.IsNamedObject)
                {
                    ((InternalIObject) _fieldGenericDevicesInLine).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldTopology != null && !_fieldTopology.IsResourceObject && !_fieldTopology.IsNamedObject)
                {
                    ((InternalIObject) _fieldTopology).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldInspectionSystemsInLine != null && !_fieldInspectionSystemsInLine.IsResourceObject && !_fieldInspectionSystemsInLine.IsNamedObject)
                {
                    ((InternalIObject) _fieldInspectionSystemsInLine).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
		    }
		}
		///<summary>
		///This method is used on the Server Object with a given Oid for a Shared Object.  This method returns true if this Server Object is referenced by the Server Object with the given Oid.
		///</summary>
		///<param name="nOid">
		/// Oid of a Shared Sub Object.
		///</param>
		///<returns>
		/// Bool indicating if this Sub Object is Shared.
		///</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
		{
		    try
		    {
			    // A match with this line's own OID counts as referenced, before any child is
			    // checked.
			    if (OID_Long == nOid)
			        return true;

			    if (_fieldStationInLines != null)
			    {
				    if (_fieldStationInLines.OID_Long == nOid)
				        return true;
				    if (((InternalIObject)_fieldStationInLines).InternalIsReferencedInHierarchy(nOid))
				        return true;
			    }

			    if (_fieldComments != null)
			    {
				    if (_fieldComments.OID_Long == nOid)
				        return true;
				    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
				        return true;
			    }

			    if (_fieldProcessAttributes != null)
			    {
				    if (_fieldProcessAttributes.OID_Long == nOid)
				        return true;
				    if (((InternalIObject)_fieldProcessAttributes).InternalIsReferencedInHierarchy(nOid))
				        return true;
			    }

			    if (_fieldBoardWidthRestriction != null)
			    {
				    if (_fieldBoardWidthRestriction.OID_Long == nOid)
				        return true;
				    if (((InternalIObject)_fieldBoardWidthRestriction).InternalIsReferencedInHierarchy(nOid))
				        return true;
			    }

			    if (_fieldExternalLinks != null)
			    {
				    if (_fieldExternalLinks.OID_Long == nOid)
				        return true;
				    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
				        return true;
			    }

			    if (_fieldPrintersInLine != null)
			    {
				    if (_fieldPrintersInLine.OID_Long == nOid)
				        return true;
				    if (((InternalIObject)_fieldPrintersInLine).InternalIsReferencedInHierarchy(nOid))
				        return true;
			    }

			    if (_fieldGenericDevicesInLine != null)
			    {
				    if (_fieldGenericDevicesInLine.OID_Long == nOid)
				        return true;
				    if (((InternalIObject)_fieldGenericDevicesInLine).InternalIsReferencedInHierarchy(nOid))
				        return true;
			    }

			    if (_fieldTopology != null)
			    {
				    if (_fieldTopology.OID_Long == nOid)
				        return true;
				    if (((InternalIObject)_fieldTopology).InternalIsReferencedInHierarchy(nOid))
				        return true;
			    }

			    if (_fieldInspectionSystemsInLine != null)
			    {
				    if (_fieldInspectionSystemsInLine.OID_Long == nOid)
				        return true;
				    if (((InternalIObject)_fieldInspectionSystemsInLine).InternalIsReferencedInHierarchy(nOid))
				        return true;
			    }

			return OnInternalIsReferencedInHierarchy(nOid);
		    }
		    catch (Exception ex)
		    {
		        Logger.DoLog("Line.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
		        throw;
            }
        }
#endregion
    }
}
