using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Errors;
using ProxyBizI= Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ServiceModel;
	using System.Threading;
	using System.Xml.Serialization;
	using System.Security.Permissions;
	using System.Runtime.Serialization;
	using System.Net.Sockets;
	using ProxyBiz=Cyretix.As.Oib.SiplacePro.Proxy.Business;

    /// <summary>
    ///  Represents a line.
    /// </summary>
    /// <substitutegroup/>
    /// <TemplateVersion>Api.4.0</TemplateVersion>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability","CA1506:AvoidExcessiveClassCoupling")]
    [Serializable, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class Line:ProxyArch.BaseClasses.ServerObjectBase, ProxyBizI.IRestrictionTargetBase, ProxyArch.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		/// <summary>
		/// Ordered list of the stations in this line. The first LoadData creates it and later loads
		/// sync it in place, so a caller holding the StationInLines reference keeps seeing current
		/// data. For a non-resource line its five change events are wired to the OnStationInLines
		/// handlers, which forward each edit to the server.
		/// </summary>
		private ProxyArch.Collections.ListProxy<StationInLine> _fieldStationInLines;
		/// <summary>
		/// Comments keyed by int, filled from data.Comments_CR, where each record index maps to an
		/// (int, string) pair. LoadData passes all three values to AddInternal. A record counts as
		/// already present only when ContainsCollectionRecord matches both the record index and the
		/// int.
		/// </summary>
		private ProxyArch.Collections.DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// Ordered list of process attributes. It has the same lifecycle as the station list:
		/// created once, synced by position on reload, with swap and move events wired for
		/// non-resource lines.
		/// </summary>
		private ProxyArch.Collections.ListProxy<ProcessAttribute> _fieldProcessAttributes;
		/// <summary>
		/// Single sub-object, or null when the loaded data carries none. LoadData reloads it in
		/// place when the OID and object type match. Otherwise the setter, Undo and the create and
		/// delete notifications replace or clear it.
		/// </summary>
		private BoardWidthRestriction _fieldBoardWidthRestriction;
		/// <summary>
		/// Ordered list of external links. It is handled like the station list, including swap and
		/// move forwarding.
		/// </summary>
		private ProxyArch.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
		/// <summary>
		/// Printers placed in the line. Unlike the three ordered lists, this one is always bound to
		/// its association and wires only add, remove and clear events. Reloads sync it by
		/// membership, not by position.
		/// </summary>
		private ProxyArch.Collections.ListProxy<PrinterInLine> _fieldPrintersInLine;
		/// <summary>
		/// Generic devices in the line. It is created, wired and synced the same way as the printer
		/// list.
		/// </summary>
		private ProxyArch.Collections.ListProxy<GenericDeviceInLine> _fieldGenericDevicesInLine;
		/// <summary>
		/// Line topology sub-object. It has no public setter, so only LoadData, Undo-free
		/// notifications and the create or delete notifications change it.
		/// </summary>
		private LineTopology _fieldTopology;
		/// <summary>
		/// Inspection systems in the line. It is created, wired and synced the same way as the
		/// printer list.
		/// </summary>
		private ProxyArch.Collections.ListProxy<InspectionSystemInLine> _fieldInspectionSystemsInLine;

		/// <summary>
		/// Every business rule hook in this class ignores its arguments and only calls
		/// BusinessRuleReload. Each public operation calls its hook after the transaction scope has
		/// been committed and disposed, and only when no exception escaped. That placement keeps
		/// the cache rebuild out of the transaction.
		/// </summary>
		private void OnAddStationBusinessRuleCheck(Station pStation)
		{
			//rebuilding Caches	
			BusinessRuleReload();
		}
		
		/// <summary>
		/// Called by Remove(StationInLine) once its transaction has committed. The stationInLine
		/// argument is not used.
		/// </summary>
		private void OnRemoveBusinessRuleCheck(StationInLine stationInLine)
		{
			//rebuilding Caches	
			BusinessRuleReload();
		}
		
		/// <summary>
		/// Called by Remove(Station) once its transaction has committed. The station argument is
		/// not used.
		/// </summary>
		private void OnRemove2BusinessRuleCheck(Station station)
		{
			//rebuilding Caches	
			BusinessRuleReload();
		}
		
		/// <summary>
		///  Finds the StationInLine related to a certain Station.
		/// </summary>
		/// <remarks> This is a convenience function that searches the StationInLines property.</remarks>
		/// <param name="station">The station for which you want to find the StationInLine.</param>
		public StationInLine GetStationInLineFromStation(Station station)
		{
			// Linear scan in list order that returns the first entry whose Station equals the
			// argument, so cost grows with the number of stations. Each entry's Station is
			// dereferenced, so every entry must have one set.
			foreach (StationInLine siL in StationInLines)
			{
				if (siL.Station.Equals(station))
				{
					return siL;
				}
			}
			// Reached when nothing matched, which includes an empty list and, for an Equals that
			// treats null as unequal, a null station.
			return null;
		}
		
		/// <summary>
		/// Passes proxyReturn through unchanged so AddDevice(Station) can route its result through
		/// the hook. The station argument is not used.
		/// </summary>
		private LineDevice OnAddDeviceBusinessRuleCheck(LineDevice proxyReturn, Station station)
		{
			//rebuilding Caches	
			BusinessRuleReload();
			return proxyReturn;
		}
		
		/// <summary>
		/// Hook for AddDevice(Printer, bool). It rebuilds caches and returns the device unchanged;
		/// printer and addInFrontOfStations are not read.
		/// </summary>
		private LineDevice OnAddDevice2BusinessRuleCheck(LineDevice proxyReturn, Printer printer, bool addInFrontOfStations)
		{
			//rebuilding Caches	
			BusinessRuleReload();
			return proxyReturn;
		}
		
		/// <summary>
		/// Hook for AddDevice(GenericLineDevice). It returns proxyReturn unchanged, including a
		/// null one.
		/// </summary>
		private LineDevice OnAddDevice3BusinessRuleCheck(LineDevice proxyReturn, GenericLineDevice device)
		{
			//rebuilding Caches	
			BusinessRuleReload();
			return proxyReturn;
		}
		
		/// <summary>
		/// Hook for AddDevice(InspectionSystem). It returns proxyReturn unchanged after the cache
		/// rebuild.
		/// </summary>
		private LineDevice OnAddDevice4BusinessRuleCheck(LineDevice proxyReturn, InspectionSystem device)
		{
			//rebuilding Caches	
			BusinessRuleReload();
			return proxyReturn;
		}
		
		/// <summary>
		/// Hook for the slot-based printer overload. The slot and section lane id are accepted but
		/// not read here.
		/// </summary>
		private LineDevice OnAddDevice5BusinessRuleCheck(LineDevice proxyReturn, Printer printer, LineSlot slot, int? sectionLaneId)
		{
			//rebuilding Caches	
			BusinessRuleReload();
			return proxyReturn;
		}
		
		/// <summary>
		/// Hook for the slot-based generic device overload. It only rebuilds caches and passes the
		/// result on.
		/// </summary>
		private LineDevice OnAddDevice6BusinessRuleCheck(LineDevice proxyReturn, GenericLineDevice device, LineSlot slot, int? sectionLaneId)
		{
			//rebuilding Caches	
			BusinessRuleReload();
			return proxyReturn;
		}
		
		/// <summary>
		/// Hook for the slot-based inspection system overload. It only rebuilds caches and passes
		/// the result on.
		/// </summary>
		private LineDevice OnAddDevice7BusinessRuleCheck(LineDevice proxyReturn, InspectionSystem inspectionSystem, LineSlot slot, int? sectionLaneId)
		{
			//rebuilding Caches	
			BusinessRuleReload();
			return proxyReturn;
		}
		
		/// <summary>
		/// Hook for RemoveDevice(Station), run after commit. The station argument is not used.
		/// </summary>
		private void OnRemoveDeviceBusinessRuleCheck(Station station)
		{
			//rebuilding Caches	
			BusinessRuleReload();
		}
		
		/// <summary>
		/// Hook for RemoveDevice(Printer), run after commit.
		/// </summary>
		private void OnRemoveDevice2BusinessRuleCheck(Printer printer)
		{
			//rebuilding Caches	
			BusinessRuleReload();
		}
		
		/// <summary>
		/// Hook for RemoveDevice(GenericLineDevice), run after commit.
		/// </summary>
		private void OnRemoveDevice3BusinessRuleCheck(GenericLineDevice device)
		{
			//rebuilding Caches	
			BusinessRuleReload();
		}
		
		/// <summary>
		/// Hook for RemoveDevice(InspectionSystem), run after commit.
		/// </summary>
		private void OnRemoveDevice4BusinessRuleCheck(InspectionSystem inspectionSystem)
		{
			//rebuilding Caches	
			BusinessRuleReload();
		}
		
		/// <summary>
		/// Hook for SwapLineSlot, run after commit. Neither slot is read.
		/// </summary>
		private void OnSwapLineSlotBusinessRuleCheck(LineSlot slot1, LineSlot slot2)
		{
			//rebuilding Caches	
			BusinessRuleReload();
		}
		
		/// <summary>
		/// Runs after a serialized Line has been rebuilt. It binds the object to the session that
		/// Session provides for deserialization, registers resource lines in the static part of
		/// that session's object cache under their OID, and then restores parent links.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static cache, and only when a session was actually
			// set. Other lines are not registered here.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID, this);
			}
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Starting value until LoadData overwrites it from data.StationInLineOptions_Int. It
		/// matches the DefaultValueAttribute on the property.
		/// </summary>
		private Types.StationInLineOptions _fieldStationInLineOptions = Types.StationInLineOptions.Undefined;
		/// <summary>
		/// Starting value until LoadData overwrites it from data.LineHandlingOptions_Int. It
		/// matches the property's DefaultValueAttribute.
		/// </summary>
		private Types.LineHandlingOptions _fieldLineHandlingOptions = Types.LineHandlingOptions.UfoMovePcbToOutputConveyor;
        /// <summary>
        ///  The default constructor, which also connects to the default SIPLACE Processor.
        /// </summary>
        /// <remarks> 
        ///  This constructor only works when connecting to one SPI adapter. Please use Line(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]        
        public Line()
        {
            // This constructor takes no session, so it reaches the base parameterless constructor
            // implicitly and SessionInstance is whatever that constructor provides. The creation
            // call and LoadData share one TransactionScope, which is committed only after the
            // retry loop ends without an escaping exception.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // Retry loop shared by most members. For example, with MaxNumberOfRetryAttempts 3,
                // a CommunicationException on attempt 0 goes to HandleCommunicationError, the loop
                // moves on to the next attempt, and a successful call there breaks out.
                // HandleCommunicationError receives i by ref and can change how many attempts
                // remain.
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        // When the session already counts the service as dead and is not
                        // initializing, ForceCheckAlive probes it, possibly adjusting i. The
                        // continue then skips the creation call for this pass.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
			            // With no folder given, the new line goes into the session's temporary
			            // folder for the Line type.
			            int nFolderOId = (SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Line)).OID;
			            // CreateFromFolder returns the new line's data, and LoadData copies it
			            // into this proxy, which assigns its OID.
			            LoadData(GetChannel().CreateFromFolder(nFolderOId));
                        // A completed call marks the service alive again, so later calls skip the
                        // liveness probe.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        // WCF communication failures are not rethrown here. ReliableChannelHelper
                        // decides through ref i whether and how often the loop retries.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        // Socket failures take the same path as WCF communication failures.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged and rethrown unchanged. The using block
                        // then disposes the TransactionScope without Commit.
                        Common.Proxy.Logging.Logger.DoLog("Line(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw ;
                    }
                }
                // Reached only when the loop ended without an unhandled exception.
                transactionScope.Commit();
            }
        }
			
        /// <summary>
        ///  Constructor for Folder set to <code>null</code>.
        /// </summary>
        /// <remarks> 
        ///  This constructor only works when connecting to one SPI adapter.
        ///  Please use Line(ProxyBiz.Folder folder,ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        /// <param name="folder">Parent folder object of type Folder that shall contain the new Line object. This value can be <code>null</code>.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]        
        public Line(Folder folder)
        {
            // Same retry and transaction pattern as Line(); only the choice of parent folder
            // differs.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
			            // A null folder falls back to the temporary Line folder. For example, a
			            // folder with OID 42 makes the line a child of folder 42, while null uses
			            // GetTempFolder(ObjectServerType.Line).
			            int nFolderOId = folder != null ? folder.OID : (SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Line)).OID;
			            LoadData(GetChannel().CreateFromFolder(nFolderOId));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Line(ProxyBiz.Folder folder): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw ;
                    }
                }
                transactionScope.Commit();
            }
        }
			
        /// <summary>
        ///  Constructor for Folder set to <code>null</code>.
        /// </summary>
        /// <remarks> 
        ///  This constructor only works when connecting to one SPI adapter.
        ///  Please use Line(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        /// <param name="strName">New name of the Line to be created. Name is constrained to be valid identifier and unique in scope of sibling elements. Sibling elements are all other elements that are located in the same folder.</param>
        /// <param name="strUserText">New user defined description (multi language support) of the Line to be created. This value can be <code>null</code>.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]        
        public Line(string strName, string strUserText)
        {
            // Name and user text are passed unchecked to CreateFromFolderWithNameUserText. A
            // rejection from the server surfaces through the general catch, which logs and
            // rethrows it.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
			            // This overload has no folder parameter, so the temporary Line folder is
			            // always used.
			            int nFolderOId = (SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Line)).OID;
			            LoadData(GetChannel().CreateFromFolderWithNameUserText(nFolderOId, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Line(string strName,string strUserText): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw ;
                    }
                }
                transactionScope.Commit();
            }
        }
			
        /// <summary>
        ///  Constructor for Folder set to <code>null</code>.
        /// </summary>
        /// <remarks> 
        ///  This constructor only works when connecting to one SPI adapter.
        ///  Please use Line(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        /// <param name="folder">Parent folder object of type Folder that shall contain the new Line object. This value can be <code>null</code>.</param>
        /// <param name="strName">New name of the Line to be created. Name is constrained to be valid identifier and unique in scope of sibling elements. Sibling elements are all other elements that are located in the same folder.</param>
        /// <param name="strUserText">New user defined description (multi language support) of the Line to be created. This value can be <code>null</code>.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]        
        public Line(Folder folder, string strName, string strUserText)
        {
            // Combines the explicit-folder choice with a name and user text. The session still
            // comes from the implicit base constructor.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
			            // A null folder again falls back to the temporary Line folder.
			            int nFolderOId = folder != null ? folder.OID : (SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Line)).OID;
			            LoadData(GetChannel().CreateFromFolderWithNameUserText(nFolderOId, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Line(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw ;
                    }
                }
                transactionScope.Commit();
            }
        }
			
        /// <summary>
        ///  Constructor for Folder set to <code>null</code>.
        /// </summary>
        /// <remarks> 
        ///  This constructor only works when connecting to one SPI adapter.
        ///  Please use Line(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        /// <param name="folder">Parent folder object of type Folder that shall contain the new Line object. This value can be <code>null</code>.</param>
        /// <param name="strName">New name of the Line to be created. Name is constrained to be valid identifier and unique in scope of sibling elements. Sibling elements are all other elements that are located in the same folder.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.", false)]        
        public Line(Folder folder, string strName)
        {
            // Creates the line with a name but no user text, through CreateFromFolderWithName.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
			            int nFolderOId = folder != null ? folder.OID : (SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Line)).OID;
			            // CreateFromFolderWithName sends only the folder OID and the name.
			            LoadData(GetChannel().CreateFromFolderWithName(nFolderOId, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Line(ProxyBiz.Folder folder,string strName): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw ;
                    }
                }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Preferred form: base(session) binds the proxy to an explicit session before the
        /// TransactionScope is opened, so every later call in this constructor uses that session.
        /// </summary>
        public Line(ProxyArch.Session session):base(session)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
			            // No folder is given, so the line is created in the session's temporary
			            // Line folder.
			            int nFolderOId = (SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Line)).OID;
			            LoadData(GetChannel().CreateFromFolder(nFolderOId));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Line(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw ;
                    }
                }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        ///  Constructor for Folder.
        /// </summary>
        /// <param name="folder">Parent folder object of type Folder that shall contain the new Line object. This value can be <code>null</code>.</param>
        public Line(Folder folder, ProxyArch.Session session):base(session)
        {
            // Explicit-session variant of Line(Folder).
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
			            // A null folder uses the temporary Line folder of the passed session.
			            int nFolderOId = folder != null ? folder.OID : (SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Line)).OID;
			            LoadData(GetChannel().CreateFromFolder(nFolderOId));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Line(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw ;
                    }
                }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        ///  Constructor for Folder.
        /// </summary>
        /// <param name="strName">New name of the Line to be created. Name is constrained to be valid identifier and unique in scope of sibling elements. Sibling elements are all other elements that are located in the same folder.</param>
        /// <param name="strUserText">New user defined description (multi language support) of the Line to be created. This value can be <code>null</code>.</param>
        public Line(string strName, string strUserText, ProxyArch.Session session):base(session)
        {
            // Explicit-session variant that creates the line in the temporary folder with name and
            // user text.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
			            int nFolderOId = (SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Line)).OID;
			            LoadData(GetChannel().CreateFromFolderWithNameUserText(nFolderOId, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Line(string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw ;
                    }
                }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        ///  Constructor for Folder.
        /// </summary>
        /// <param name="folder">Parent folder object of type Folder that shall contain the new Line object. This value can be <code>null</code>.</param>
        /// <param name="strName">New name of the Line to be created. Name is constrained to be valid identifier and unique in scope of sibling elements. Sibling elements are all other elements that are located in the same folder.</param>
        /// <param name="strUserText">New user defined description (multi language support) of the Line to be created. This value can be <code>null</code>.</param>
        public Line(Folder folder, string strName, string strUserText, ProxyArch.Session session):base(session)
        {
            // Explicit-session variant with folder, name and user text.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
			            // A null folder still yields a valid parent, the temporary Line folder.
			            int nFolderOId = folder != null ? folder.OID : (SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Line)).OID;
			            LoadData(GetChannel().CreateFromFolderWithNameUserText(nFolderOId, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Line(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw ;
                    }
                }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        ///  Constructor for Folder.
        /// </summary>
        /// <param name="folder">Parent folder object of type Folder that shall contain the new Line object. This value can be <code>null</code>.</param>
        /// <param name="strName">New name of the Line to be created. Name is constrained to be valid identifier and unique in scope of sibling elements. Sibling elements are all other elements that are located in the same folder.</param>
        public Line(Folder folder, string strName, ProxyArch.Session session):base(session)
        {
            // Explicit-session variant with folder and name only.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
			            int nFolderOId = folder != null ? folder.OID : (SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Line)).OID;
			            LoadData(GetChannel().CreateFromFolderWithName(nFolderOId, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Line(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw ;
                    }
                }
                transactionScope.Commit();
            }
        }
        /// <summary>
        ///  Constructor with OID. Allows loading a <code>Line</code> object.
        /// </summary>
        /// <param name="nOid">The OID of the object you want to load.</param>
        internal Line(int nOid, ProxyArch.Session session):base(session)
        {
            // Loads an existing line by OID. No TransactionScope is opened, because nothing
            // changes on the server.
            Load(nOid);
        }
        
        internal Line(string strPath, ProxyArch.Session session):base(session)
        {
            // Loads an existing line by path through the same retry pattern as Load(int).
            Load(strPath);
        }
        
        internal Line(SiplacePro.Contracts.Data.Business.Objects.Line data, ProxyArch.Session session):base(session)
        {
            // Wraps data that is already in hand, so no channel call is made.
            LoadData(data);
        }
        
        internal Line(SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Session session):base(session)
        {
            // The explicit cast throws InvalidCastException when the data is not a Line.
            // LoadDataFromBase, by contrast, ignores mismatched data.
            LoadData((Contracts.Data.Business.Objects.Line)data);
        }
        
		/// <summary>
		///  Internal method to load a <code>Line</code> object from the adapter.
		/// </summary>
        private void Load(int nOid)
		{
            // Uses return instead of break because nothing follows the loop. If every attempt is
            // spent without an escaping exception, the method ends without having called LoadData.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
				    // LoadNi fetches the line's data by OID, and LoadData copies it in.
				    LoadData(GetChannel().LoadNi(nOid));
                    SessionInstance.IsServiceAlive = true;
				    return;
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("Line.Load(int nOid): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw ;
                }
            }
		}
		
		/// <summary>
		///  Internal method to load a <code>Line</code> object from the adapter.
		/// </summary>
        private void Load(string strPath)
		{
            // Same retry structure as Load(int), keyed by path instead of OID.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
				    // LoadNi(strPath) fetches the line by its path.
				    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
				    return;
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                }
                catch (Exception ex)
                {
                    Common.Proxy.Logging.Logger.DoLog("Line.Load(string strPath): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw ;
                }
            }
		}
				
		/// <summary>
		/// Entry point for base-class code that only knows ObjectBase. The as cast turns any other
		/// type into null, which is skipped silently.
		/// </summary>
		internal override void LoadDataFromBase(SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line l_data = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line;
            if (l_data != null)
            {
                LoadData(l_data);
            }
        }
			
		/// <summary>
		/// Central copy from a data contract into this proxy, used by every constructor, Load,
		/// Reload and ReloadInitialize. Order matters: OID and base data first, then cache
		/// registration, then enums, the nine child fields, and finally the completion hook.
		/// </summary>
		internal void LoadData(SiplacePro.Contracts.Data.Business.Objects.Line data)
		{
			// Holding LockObject for the whole load keeps two concurrent loads of the same proxy
			// from interleaving their field updates.
			lock (LockObject)
			{
				// Logs the OID as received, before any remapping below.
				Common.Proxy.Logging.Logger.DoLog("Loading Line with OID: {0}", data.OID);
				// Resource objects load only once. A later call, including one from Reload, leaves
				// an already loaded resource line untouched.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// IsLoaded is cleared before any field changes and set again only at the very end.
				// A load that throws part-way therefore leaves the proxy marked as not loaded.
				IsLoaded = false;
				// Negative OIDs are replaced when MapOids holds a mapping for them. For example,
				// data.OID -5 with MapOids[-5] = 1234 becomes 1234, while a negative OID without
				// an entry is kept as is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The OID is final before AddNamedObject, so the cache key is the mapped OID, not
				// the incoming one.
				SetOid(data.OID);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNamedObject(OID, this);
				// Enums travel as ints and are cast back; a C# cast does not check the range, so
				// an unknown int is stored as it is.
				_fieldStationInLineOptions  = (Types.StationInLineOptions) data.StationInLineOptions_Int;
				_fieldLineHandlingOptions  = (Types.LineHandlingOptions) data.LineHandlingOptions_Int;

				// Creation on the first load only. Later loads reuse the proxy, so references
				// handed out earlier stay valid.
				if (_fieldStationInLines == null)
				{
					// Resource lines get a proxy without an association id and without event
					// handlers, so list edits on them are not forwarded to the server by this
					// class.
					if (IsResourceObject)
					{
						_fieldStationInLines = new ProxyArch.Collections.ListProxy<StationInLine>(SessionInstance, this);
					}
					else
					{
						// Non-resource lines bind the list to Line_m_spStationInLines and
						// subscribe all five change events.
						_fieldStationInLines = new ProxyArch.Collections.ListProxy<StationInLine>(SessionInstance, this, ProxyTypes.AssociationId.Line_m_spStationInLines);
						_fieldStationInLines.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnStationInLinesAdding);
						_fieldStationInLines.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnStationInLinesRemoving);
						_fieldStationInLines.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnStationInLinesClearing);
						_fieldStationInLines.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnStationInLinesSwapping);
						_fieldStationInLines.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnStationInLinesMoving);
					}
					// A null list in the data leaves the newly created proxy empty.
					if (data.StationInLines != null)
					{
						foreach (Contracts.Data.Business.Objects.StationInLine dataVal in data.StationInLines)
						{
							// GetOrCreateNonserver resolves each data item to a proxy with the
							// list as parent, and AddInternal appends it in the order the server
							// sent.
							StationInLine objVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StationInLine, StationInLine>(SessionInstance, dataVal, _fieldStationInLines, ProxyTypes.AssociationId.Line_m_spStationInLines, false);
							_fieldStationInLines.AddInternal(objVal);
						}
					}
				}
				else
				{
					if (data.StationInLines != null)
					{
						// Re-sync keeps existing proxies where it can. GetNewIndexesAndObjects
						// maps positions in the incoming data to existing StationInLine proxies,
						// which are reloaded in place; any other position gets a proxy from
						// GetOrCreateNonserver.
						Dictionary<int, StationInLine> objIndexes = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldStationInLines, data.StationInLines);
						// For example, with an existing list [A, B] and incoming data [B', C]: if
						// the helper returns {0: B}, then B is reloaded from B', C gets a proxy,
						// and the new list is [B, C].
						List<StationInLine> objNewList = new List<StationInLine>(data.StationInLines.Count);
						int i = 0;
						foreach (Contracts.Data.Business.Objects.StationInLine dataVal in data.StationInLines)
						{
							StationInLine objVal = null;
							if (objIndexes.ContainsKey(i))
							{
								objVal = objIndexes[i];
								objVal.LoadData(dataVal);
							}
							else
							{
								objVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StationInLine, StationInLine>(SessionInstance, dataVal, _fieldStationInLines, ProxyTypes.AssociationId.Line_m_spStationInLines, false);
							}
							objNewList.Add(objVal);
							i++;
						}
                        // SyncInternal receives the complete new list in the incoming order.
                        _fieldStationInLines.SyncInternal(objNewList);
					}
					else
					{
						// Data without a list empties the existing proxy instead of keeping the
						// old entries.
						_fieldStationInLines.ClearInternal();
					}
				}
				if (_fieldComments == null)
				{
					// A single flag set to false, passed to the DictionaryProxy as its unique
					// flags.
					List<bool> uniqueFlags= new List<bool>();
					uniqueFlags.Add(false);
					if (IsResourceObject)
					{
						// Resource lines get an unbound dictionary with no change handlers.
						_fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, uniqueFlags);
					}
					else
					{
						// Non-resource lines bind to Line_m_spComments and forward add, remove and
						// clear; dictionaries have no swap or move events.
						_fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, ProxyTypes.AssociationId.Line_m_spComments, false, uniqueFlags);
						_fieldComments.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsAdding);
						_fieldComments.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsRemoving);
						_fieldComments.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsClearing);
					}
					if (data.Comments_CR != null)
					{
						foreach (KeyValuePair<int, KeyValuePair<int, string>> dic in data.Comments_CR)
						{
							// In each entry the outer key is the record index and the inner pair
							// holds the int key and the string. AddInternal receives them as
							// record index, string, int.
							var key = dic.Key;
							int _recordIdx = key;
							string obj_key = dic.Value.Value;
							int _key2 = dic.Value.Key;
							string _key = obj_key;
							_fieldComments.AddInternal(_recordIdx, _key, _key2);
						}
					}
				}
				else
				{
					if (data.Comments_CR != null)
					{
                        // GetItemsToBeRemovedSimple lists record keys judged stale. Entries that
                        // are replaced below are struck from it, so their new version is not
                        // deleted afterwards.
                        List<int> keysToBeDeleted = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR);
					    foreach (KeyValuePair<int, KeyValuePair<int, string>> dic in data.Comments_CR)
						{
							 var key = dic.Key;
                            			int _recordIdx = key;
                            			string obj_key = dic.Value.Value;
                            			int _key2 = dic.Value.Key;
                            			string _key = obj_key;
							// A record already present with the same record index and int key is
							// kept as it is. This call does not compare the string.
							if (!_fieldComments.ContainsCollectionRecord(_recordIdx, _key2))
							{
								// Worked case: existing record 2 holds (7, "b") and incoming
								// record 2 holds (8, "c"). The pair (2, 8) is missing, key 2
								// exists, so record 2 is removed, struck from the delete list, and
								// re-added as (8, "c").
								if (_fieldComments.ContainsKey(_recordIdx))
								{
									_fieldComments.RemoveInternal(_recordIdx);
                                    keysToBeDeleted.Remove(_recordIdx);
								}
								_fieldComments.AddInternal(_recordIdx, _key, _key2);
							}
						}
                        // Deletions run after all additions, so only keys still listed are
                        // removed.
                        foreach (int key in keysToBeDeleted)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
					}
					else
					{
						// Null Comments_CR empties the dictionary.
						_fieldComments.ClearInternal();
					}
				}
				// Process attributes follow the same create-or-sync logic as the station list,
				// bound to Line_m_spProcessAttributes.
				if (_fieldProcessAttributes == null)
				{
					if (IsResourceObject)
					{
						_fieldProcessAttributes = new ProxyArch.Collections.ListProxy<ProcessAttribute>(SessionInstance, this);
					}
					else
					{
						// Wires all five list events so that reordering process attributes is
						// forwarded too.
						_fieldProcessAttributes = new ProxyArch.Collections.ListProxy<ProcessAttribute>(SessionInstance, this, ProxyTypes.AssociationId.Line_m_spProcessAttributes);
						_fieldProcessAttributes.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnProcessAttributesAdding);
						_fieldProcessAttributes.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnProcessAttributesRemoving);
						_fieldProcessAttributes.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnProcessAttributesClearing);
						_fieldProcessAttributes.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnProcessAttributesSwapping);
						_fieldProcessAttributes.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnProcessAttributesMoving);
					}
					if (data.ProcessAttributes != null)
					{
						foreach (Contracts.Data.Business.Objects.ProcessAttribute dataVal in data.ProcessAttributes)
						{
							ProcessAttribute objVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ProcessAttribute, ProcessAttribute>(SessionInstance, dataVal, _fieldProcessAttributes, ProxyTypes.AssociationId.Line_m_spProcessAttributes, false);
							_fieldProcessAttributes.AddInternal(objVal);
						}
					}
				}
				else
				{
					if (data.ProcessAttributes != null)
					{
						// Reuses existing ProcessAttribute proxies by position, as described for
						// the station list.
						Dictionary<int, ProcessAttribute> objIndexes = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldProcessAttributes, data.ProcessAttributes);
						List<ProcessAttribute> objNewList = new List<ProcessAttribute>(data.ProcessAttributes.Count);
						int i = 0;
						foreach (Contracts.Data.Business.Objects.ProcessAttribute dataVal in data.ProcessAttributes)
						{
							ProcessAttribute objVal = null;
							if (objIndexes.ContainsKey(i))
							{
								objVal = objIndexes[i];
								objVal.LoadData(dataVal);
							}
							else
							{
								objVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ProcessAttribute, ProcessAttribute>(SessionInstance, dataVal, _fieldProcessAttributes, ProxyTypes.AssociationId.Line_m_spProcessAttributes, false);
							}
							objNewList.Add(objVal);
							i++;
						}
                        // Hands over the rebuilt list in the incoming order.
                        _fieldProcessAttributes.SyncInternal(objNewList);
					}
					else
					{
						_fieldProcessAttributes.ClearInternal();
					}
				}
				// Null in the data clears the field; otherwise the existing proxy is reloaded or a
				// different one is obtained.
				if (data.BoardWidthRestriction != null)
				{
					// The existing proxy is reloaded in place only when both the OID and the
					// object type match. Otherwise GetOrCreateNonserver supplies a proxy with this
					// line as parent.
					if ((_fieldBoardWidthRestriction != null) && _fieldBoardWidthRestriction.OID == data.BoardWidthRestriction.OID && (int) _fieldBoardWidthRestriction.ObjectType == data.BoardWidthRestriction.ObjectType_Int)
					{
						_fieldBoardWidthRestriction.LoadData(data.BoardWidthRestriction);
					}
					else
					{
						_fieldBoardWidthRestriction = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.BoardWidthRestriction, BoardWidthRestriction>(SessionInstance, data.BoardWidthRestriction, this, ProxyTypes.AssociationId.Line_m_spBoardWidthRestriction, false);
					}
				}
				else
				{
					_fieldBoardWidthRestriction = null;
				}	

				// External links use the same create-or-sync logic as the station list.
				if (_fieldExternalLinks == null)
				{
					if (IsResourceObject)
					{
						_fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(SessionInstance, this);
					}
					else
					{
						_fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(SessionInstance, this, ProxyTypes.AssociationId.Line_m_spExternalLinks);
						_fieldExternalLinks.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksMoving);
					}
					if (data.ExternalLinks != null)
					{
						foreach (Contracts.Data.Business.Objects.ExternalLink dataVal in data.ExternalLinks)
						{
							ExternalLink objVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataVal, _fieldExternalLinks, ProxyTypes.AssociationId.Line_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(objVal);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{
						// Positions matched by GetNewIndexesAndObjects reuse and reload the
						// existing ExternalLink proxy.
						Dictionary<int, ExternalLink> objIndexes = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
						List<ExternalLink> objNewList = new List<ExternalLink>(data.ExternalLinks.Count);
						int i = 0;
						foreach (Contracts.Data.Business.Objects.ExternalLink dataVal in data.ExternalLinks)
						{
							ExternalLink objVal = null;
							if (objIndexes.ContainsKey(i))
							{
								objVal = objIndexes[i];
								objVal.LoadData(dataVal);
							}
							else
							{
								objVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataVal, _fieldExternalLinks, ProxyTypes.AssociationId.Line_m_spExternalLinks, false);
							}
							objNewList.Add(objVal);
							i++;
						}
                        _fieldExternalLinks.SyncInternal(objNewList);
					}
					else
					{
						_fieldExternalLinks.ClearInternal();
					}
				}
				// The printer list is always bound to its association, even for resource lines,
				// and is created with the extra false and true arguments. Only add, remove and
				// clear are wired, so this list has no swap or move forwarding.
				if (_fieldPrintersInLine == null)
				{
					_fieldPrintersInLine = new ProxyArch.Collections.ListProxy<PrinterInLine>(SessionInstance, this, ProxyTypes.AssociationId.Line_m_spPrintersInLine,false,true);
					_fieldPrintersInLine.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnPrintersInLineAdding);
					_fieldPrintersInLine.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnPrintersInLineRemoving);
					_fieldPrintersInLine.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnPrintersInLineClearing);

					if (data.PrintersInLine != null)
					{
						foreach (Contracts.Data.Business.Objects.PrinterInLine dataVal in data.PrintersInLine)
						{
							PrinterInLine objVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterInLine, PrinterInLine>(SessionInstance, dataVal, _fieldPrintersInLine, ProxyTypes.AssociationId.Line_m_spPrintersInLine, false);
							_fieldPrintersInLine.AddInternal(objVal);
						}
					}
				}
				else
				{
					if (data.PrintersInLine != null)
					{
						// Membership-based sync. Incoming items not yet contained are added, and
						// items returned by GetListItemsToBeRemoved are removed afterwards. For
						// example, [P1, P2] with incoming [P2, P3] and P1 returned for removal
						// ends as [P2, P3], with P3 added after the existing entries.
						List<PrinterInLine> objListToBeRemoved = ProxyArch.Collections.CollectionHelper.GetListItemsToBeRemoved(ref _fieldPrintersInLine, data.PrintersInLine);
						foreach (Contracts.Data.Business.Objects.PrinterInLine dataVal in data.PrintersInLine)
						{
							PrinterInLine objVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterInLine, PrinterInLine>(SessionInstance, dataVal, _fieldPrintersInLine, ProxyTypes.AssociationId.Line_m_spPrintersInLine, false);
							// Contains prevents duplicates when GetOrCreateNonserver hands back a
							// proxy that is already in the list.
							if (!_fieldPrintersInLine.Contains(objVal))
							{
								_fieldPrintersInLine.AddInternal(objVal);
							}
						}
						// Removals run after additions, as with the comments.
						foreach (PrinterInLine  objVal in objListToBeRemoved)
						{
							_fieldPrintersInLine.RemoveInternal(objVal);
						}
					}
					else
					{
						// Null data empties the printer list.
						_fieldPrintersInLine.ClearInternal();
					}
				}
				// Generic devices are set up like the printer list: always bound, with add, remove
				// and clear events only.
				if (_fieldGenericDevicesInLine == null)
				{
					_fieldGenericDevicesInLine = new ProxyArch.Collections.ListProxy<GenericDeviceInLine>(SessionInstance, this, ProxyTypes.AssociationId.Line_m_spGenericDevicesInLine,false,true);
					_fieldGenericDevicesInLine.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnGenericDevicesInLineAdding);
					_fieldGenericDevicesInLine.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnGenericDevicesInLineRemoving);
					_fieldGenericDevicesInLine.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnGenericDevicesInLineClearing);

					if (data.GenericDevicesInLine != null)
					{
						foreach (Contracts.Data.Business.Objects.GenericDeviceInLine dataVal in data.GenericDevicesInLine)
						{
							GenericDeviceInLine objVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GenericDeviceInLine, GenericDeviceInLine>(SessionInstance, dataVal, _fieldGenericDevicesInLine, ProxyTypes.AssociationId.Line_m_spGenericDevicesInLine, false);
							_fieldGenericDevicesInLine.AddInternal(objVal);
						}
					}
				}
				else
				{
					if (data.GenericDevicesInLine != null)
					{
						// Generic devices are synced by membership, so positions of existing
						// entries are not changed.
						List<GenericDeviceInLine> objListToBeRemoved = ProxyArch.Collections.CollectionHelper.GetListItemsToBeRemoved(ref _fieldGenericDevicesInLine, data.GenericDevicesInLine);
						foreach (Contracts.Data.Business.Objects.GenericDeviceInLine dataVal in data.GenericDevicesInLine)
						{
							GenericDeviceInLine objVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GenericDeviceInLine, GenericDeviceInLine>(SessionInstance, dataVal, _fieldGenericDevicesInLine, ProxyTypes.AssociationId.Line_m_spGenericDevicesInLine, false);
							if (!_fieldGenericDevicesInLine.Contains(objVal))
							{
								_fieldGenericDevicesInLine.AddInternal(objVal);
							}
						}
						foreach (GenericDeviceInLine  objVal in objListToBeRemoved)
						{
							_fieldGenericDevicesInLine.RemoveInternal(objVal);
						}
					}
					else
					{
						_fieldGenericDevicesInLine.ClearInternal();
					}
				}
				// Topology follows the same reload-or-replace rule as the board width restriction.
				if (data.Topology != null)
				{
					// Reloads in place only when the OID and object type both match.
					if ((_fieldTopology != null) && _fieldTopology.OID == data.Topology.OID && (int) _fieldTopology.ObjectType == data.Topology.ObjectType_Int)
					{
						_fieldTopology.LoadData(data.Topology);
					}
					else
					{
						_fieldTopology = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineTopology, LineTopology>(SessionInstance, data.Topology, this, ProxyTypes.AssociationId.Line_m_spTopology, false);
					}
				}
				else
				{
					// Null topology in the data clears the field.
					_fieldTopology = null;
				}	

				// Inspection systems are set up like the printer list: always bound, with add,
				// remove and clear events only.
				if (_fieldInspectionSystemsInLine == null)
				{
					_fieldInspectionSystemsInLine = new ProxyArch.Collections.ListProxy<InspectionSystemInLine>(SessionInstance, this, ProxyTypes.AssociationId.Line_m_spInspectionSystemsInLine,false,true);
					_fieldInspectionSystemsInLine.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnInspectionSystemsInLineAdding);
					_fieldInspectionSystemsInLine.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnInspectionSystemsInLineRemoving);
					_fieldInspectionSystemsInLine.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnInspectionSystemsInLineClearing);

					if (data.InspectionSystemsInLine != null)
					{
						foreach (Contracts.Data.Business.Objects.InspectionSystemInLine dataVal in data.InspectionSystemsInLine)
						{
							InspectionSystemInLine objVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.InspectionSystemInLine, InspectionSystemInLine>(SessionInstance, dataVal, _fieldInspectionSystemsInLine, ProxyTypes.AssociationId.Line_m_spInspectionSystemsInLine, false);
							_fieldInspectionSystemsInLine.AddInternal(objVal);
						}
					}
				}
				else
				{
					if (data.InspectionSystemsInLine != null)
					{
						// Inspection systems are synced by membership, with additions before
						// removals.
						List<InspectionSystemInLine> objListToBeRemoved = ProxyArch.Collections.CollectionHelper.GetListItemsToBeRemoved(ref _fieldInspectionSystemsInLine, data.InspectionSystemsInLine);
						foreach (Contracts.Data.Business.Objects.InspectionSystemInLine dataVal in data.InspectionSystemsInLine)
						{
							InspectionSystemInLine objVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.InspectionSystemInLine, InspectionSystemInLine>(SessionInstance, dataVal, _fieldInspectionSystemsInLine, ProxyTypes.AssociationId.Line_m_spInspectionSystemsInLine, false);
							if (!_fieldInspectionSystemsInLine.Contains(objVal))
							{
								_fieldInspectionSystemsInLine.AddInternal(objVal);
							}
						}
						foreach (InspectionSystemInLine  objVal in objListToBeRemoved)
						{
							_fieldInspectionSystemsInLine.RemoveInternal(objVal);
						}
					}
					else
					{
						_fieldInspectionSystemsInLine.ClearInternal();
					}
				}

				// The object type is set after all fields are filled. OnLoadDataComplete runs
				// last, and IsLoaded becomes true only after it returns.
				UpdateObjectType(ProxyTypes.ObjectType.Line);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// A single attempt with no liveness check and no retry. Any exception is logged and
		/// rethrown.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				Contracts.Data.Business.Objects.Line data = GetChannel().LoadNi(OID);
				LoadData(data);
                SessionInstance.IsServiceAlive = true;
			}

			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.ReloadInitialize(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}

		/// <summary>
		/// Re-fetches this line by OID with the usual retry loop. LoadData skips already loaded
		/// resource lines, so for them Reload changes nothing locally.
		/// </summary>
		public override void Reload()
		{
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
				    // LoadNi(OID) fetches the current server state of this line.
				    Contracts.Data.Business.Objects.Line data = GetChannel().LoadNi(OID);
				    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
					return;
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketEx)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                }
				catch (Exception ex)
				{
					Common.Proxy.Logging.Logger.DoLog("Line.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw ;
				}
            }

		}

		#region CollectionEvents
		/// <summary>
		/// Each collection handler calls the channel once in its own TransactionScope, without the
		/// retry loop, so a communication error propagates out of the handler. Every list handler
		/// returns -1; only OnCommentsAdding returns a value from the server.
		/// </summary>
		private int OnStationInLinesAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Session validation runs before the server call, so if it throws, nothing is
				// sent.
				ValidateObjectSessionInstances(args.Item);
				// The server is told the OID of the added StationInLine; its position is not sent.
				GetChannel().StationInLinesAdd(OID, ((StationInLine)args.Item).OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Forwards a station removal from the list proxy to the server.
		/// </summary>
		private int OnStationInLinesRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Removal on the server is by position. The index is read from StationInLines
				// while the event runs, so the item must still be in the list at that point.
				GetChannel().StationInLinesRemove(OID, StationInLines.IndexOf((StationInLine)args.Item));
				transactionScope.Commit();
			}
			return nResult;
		}
		
		/// <summary>
		/// Clears all stations of the line on the server in one call.
		/// </summary>
		private int OnStationInLinesClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				GetChannel().StationInLinesClear(OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnStationInLinesSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Value1 and Value2 from the event args are forwarded unchanged as the two
				// positions to swap.
				GetChannel().StationInLinesSwap(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnStationInLinesMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Value1 and Value2 are forwarded unchanged as the move's source and target.
				GetChannel().StationInLinesMove(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnCommentsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Unlike the list handlers, this one returns the server's result from CommentsAdd2
				// to the dictionary proxy.
				nResult = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnCommentsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Comments are removed by key, not by position.
				GetChannel().CommentsRemove(OID, (int)args.Key);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnCommentsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Clears all comments of the line on the server.
				GetChannel().CommentsClear(OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnProcessAttributesAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Validates the item's session before contacting the server.
				ValidateObjectSessionInstances(args.Item);
				GetChannel().ProcessAttributesAdd(OID, ((ProcessAttribute)args.Item).OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnProcessAttributesRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Removal by position, read from ProcessAttributes while the item is still listed.
				GetChannel().ProcessAttributesRemove(OID, ProcessAttributes.IndexOf((ProcessAttribute)args.Item));
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnProcessAttributesClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Clears all process attributes on the server.
				GetChannel().ProcessAttributesClear(OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnProcessAttributesSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Forwards a swap of two process-attribute positions.
				GetChannel().ProcessAttributesSwap(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnProcessAttributesMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Forwards a move of a process attribute between two positions.
				GetChannel().ProcessAttributesMove(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnExternalLinksAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Validates the link's session before the add is sent.
				ValidateObjectSessionInstances(args.Item);
				GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnExternalLinksRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Removal by position, read from ExternalLinks while the item is still listed.
				GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink)args.Item));
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnExternalLinksClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Clears all external links on the server.
				GetChannel().ExternalLinksClear(OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnExternalLinksSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Forwards a swap of two external-link positions.
				GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnExternalLinksMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Forwards a move of an external link between two positions.
				GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnPrintersInLineAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Validates the printer entry's session before the add is sent.
				ValidateObjectSessionInstances(args.Item);
				GetChannel().PrintersInLineAdd(OID, ((PrinterInLine)args.Item).OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnPrintersInLineRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Removal by OID instead of position, matching the membership-based sync these
				// device lists use in LoadData.
				GetChannel().PrintersInLineRemove(OID, ((PrinterInLine)args.Item).OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnPrintersInLineClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Clears all printer entries on the server.
				GetChannel().PrintersInLineClear(OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnGenericDevicesInLineAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Validates the generic device entry's session before the add is sent.
				ValidateObjectSessionInstances(args.Item);
				GetChannel().GenericDevicesInLineAdd(OID, ((GenericDeviceInLine)args.Item).OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnGenericDevicesInLineRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Generic devices are removed by OID, not by position.
				GetChannel().GenericDevicesInLineRemove(OID, ((GenericDeviceInLine)args.Item).OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnGenericDevicesInLineClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Clears all generic device entries on the server.
				GetChannel().GenericDevicesInLineClear(OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnInspectionSystemsInLineAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Validates the inspection system entry's session before the add is sent.
				ValidateObjectSessionInstances(args.Item);
				GetChannel().InspectionSystemsInLineAdd(OID, ((InspectionSystemInLine)args.Item).OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnInspectionSystemsInLineRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Inspection systems are removed by OID, not by position.
				GetChannel().InspectionSystemsInLineRemove(OID, ((InspectionSystemInLine)args.Item).OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		
		private int OnInspectionSystemsInLineClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			int nResult = -1;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Clears all inspection system entries on the server.
				GetChannel().InspectionSystemsInLineClear(OID);
				transactionScope.Commit();
			}
			return nResult;
		}
		#endregion

		#region Properties
		/// <summary>
		///  Object property that accesses the stations in a specific line.  Useful for changing the order of stations in a line, deleting individual or all stations in a line, etc.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Object property that accesses the stations in a specific line.  Useful for changing the order of stations in a line, deleting individual or all stations in a line, etc."),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		TypeConverterAttribute(typeof(ExpandableObjectConverter)),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StationInLine", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public ProxyArch.Collections.ListProxy<StationInLine> StationInLines
		{
			// Returns the live proxy, which is null until LoadData has run.
			get { return _fieldStationInLines; }
		}
		
		/// <summary>
		///  The station connection option of the line. Describes conveyor configuration used by stations in a line (all stations in a line must share the same conveyor configuration).
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The station connection option of the line. Describes conveyor configuration used by stations in a line (all stations in a line must share the same conveyor configuration)."),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		DefaultValueAttribute(Types.StationInLineOptions.Undefined)]
		public Types.StationInLineOptions StationInLineOptions
		{
			get
			{
			// Served from the local field without a server call.
			return _fieldStationInLineOptions;
			}

			set
			{
				// Setting the current value does nothing: no server call and no rollback record.
				if (_fieldStationInLineOptions.Equals(value))
				{
					return;
				}
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
							// Order matters here. The server is updated first, then
							// RollbackManager records the old value, then the field changes, so a
							// failing channel call leaves both the field and the undo history
							// untouched.
							GetChannel().set_StationInLineOptions_Int(OID,(int) value);
							RollbackManager.Set( _fieldStationInLineOptions, ProxyTypes.PropertyId.Line_StationInLineOptions, this );
							_fieldStationInLineOptions = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("Line:ProxyBizTypes.StationInLineOptions StationInLineOptions: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw ;
                        }
                    }
                    transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		///  Possibility to move the PCB to output Conveyor or to the end of line if Barcode is not readable.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Possibility to move the PCB to output Conveyor or to the end of line if Barcode is not readable."),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		DefaultValueAttribute(Types.LineHandlingOptions.UfoMovePcbToOutputConveyor)]
		public Types.LineHandlingOptions LineHandlingOptions
		{
			get
			{
			return _fieldLineHandlingOptions;
			}

			set
			{
				// Equal values return early, exactly as for StationInLineOptions.
				if (_fieldLineHandlingOptions.Equals(value))
				{
					return;
				}
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
							// The server call comes before the rollback record and the field
							// update, as in the StationInLineOptions setter.
							GetChannel().set_LineHandlingOptions_Int(OID,(int) value);
							RollbackManager.Set( _fieldLineHandlingOptions, ProxyTypes.PropertyId.Line_LineHandlingOptions, this );
							_fieldLineHandlingOptions = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("Line:ProxyBizTypes.LineHandlingOptions LineHandlingOptions: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw ;
                        }
                    }
                    transactionScope.Commit();
				}
			}
		}

		/// <summary>
		///  Comments
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments"),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		TypeConverterAttribute(typeof(ExpandableObjectConverter)),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Int),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.String),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public ProxyArch.Collections.DictionaryProxy<int, string> Comments
		{
			// Returns the live comments proxy, or null before the first load.
			get { return _fieldComments; }
		}
		
		/// <summary>
		///  List of assigned process attributes
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("List of assigned process attributes"),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		TypeConverterAttribute(typeof(ExpandableObjectConverter)),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ProcessAttribute", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public ProxyArch.Collections.ListProxy<ProcessAttribute> ProcessAttributes
		{
			// Returns the live process-attribute list.
			get { return _fieldProcessAttributes; }
		}
		
		/// <summary>
		///  Contains the restrictions of the board width of the line, which will be checked by the optimizer. Might be null, if no limitations are to be checked.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the restrictions of the board width of the line, which will be checked by the optimizer. Might be null, if no limitations are to be checked."),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate),
		TypeConverterAttribute(typeof(ExpandableObjectConverter)),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public BoardWidthRestriction BoardWidthRestriction
		{
			get
			{
			// Served from the local field; LoadData keeps it current.
			return _fieldBoardWidthRestriction;
			}

			set
			{
				// Returns early only when a restriction is already set and equals value. Assigning
				// null while none is set still calls the server.
				if (_fieldBoardWidthRestriction != null && _fieldBoardWidthRestriction.Equals(value))
				{
					return;
				}
				// Validated once before the scope opens; value may be null.
				ValidateObjectSessionInstances(value);
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
							// The previous restriction is detached from this line's sub-object
							// cache and parent only when a different instance is being assigned.
							if ((_fieldBoardWidthRestriction != null) && !ReferenceEquals(_fieldBoardWidthRestriction, value))
							{
								_fieldBoardWidthRestriction.RemoveFromSubObjectCacheAndSetParentNull();
							}
							if (value != null)
							{
								// The server is updated first, then the previous restriction is
								// recorded for rollback, then the new one is adopted, given this
								// line as parent and registered in the sub-object cache.
								GetChannel().set_BoardWidthRestriction(OID,value.OID);
								RollbackManager.Set( _fieldBoardWidthRestriction, ProxyTypes.PropertyId.Line_BoardWidthRestriction, this );
								_fieldBoardWidthRestriction = value;
								_fieldBoardWidthRestriction.SetParent(this, false, true);
								_fieldBoardWidthRestriction.AddToServerObjectSubObjectCache(this);
							}
							else
							{
								// Clearing sends null to the server and still records the previous
								// restriction, so it can be undone.
								GetChannel().set_BoardWidthRestriction(OID,null);
								RollbackManager.Set( _fieldBoardWidthRestriction, ProxyTypes.PropertyId.Line_BoardWidthRestriction, this );
								_fieldBoardWidthRestriction = null;
							}
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("Line:ProxyBiz.BoardWidthRestriction BoardWidthRestriction: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw ;
                        }
                    }
                    transactionScope.Commit();
				}
			}
		}
		
		/// <summary>
		///  Collection which contains references to external documents.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents."),
		TypeConverterAttribute(typeof(ExpandableObjectConverter)),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, ProxyTypes.ObjectStereotype.Object),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public ProxyArch.Collections.ListProxy<ExternalLink> ExternalLinks
		{
			// Returns the live external-link list.
			get { return _fieldExternalLinks; }
		}
		
		/// <summary>
		///  A set of all printers, which are part of the line. The location of the printers in the line has can be obtained by the line topology.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A set of all printers, which are part of the line. The location of the printers in the line has can be obtained by the line topology."),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		TypeConverterAttribute(typeof(ExpandableObjectConverter)),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("PrinterInLine", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public ProxyArch.Collections.ListProxy<PrinterInLine> PrintersInLine
		{
			// Returns the live printer list, which has only add, remove and clear forwarding.
			get { return _fieldPrintersInLine; }
		}
		
		/// <summary>
		///  All generic devices, which are part of the line
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("All generic devices, which are part of the line"),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		TypeConverterAttribute(typeof(ExpandableObjectConverter)),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("GenericDeviceInLine", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public ProxyArch.Collections.ListProxy<GenericDeviceInLine> GenericDevicesInLine
		{
			// Returns the live generic device list.
			get { return _fieldGenericDevicesInLine; }
		}
		
		/// <summary>
		///  Defines the topology, means the logical and physical order of the devices of the production line.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the topology, means the logical and physical order of the devices of the production line."),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite),
		TypeConverterAttribute(typeof(ExpandableObjectConverter)),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public LineTopology Topology
		{
			// Read-only; the topology is only replaced through loads and notifications.
			get { return _fieldTopology; }
		}
		
		/// <summary>
		///  Contains all inspection systems in the line context.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains all inspection systems in the line context."),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		TypeConverterAttribute(typeof(ExpandableObjectConverter)),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("InspectionSystemInLine", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object),
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public ProxyArch.Collections.ListProxy<InspectionSystemInLine> InspectionSystemsInLine
		{
			// Returns the live inspection system list.
			get { return _fieldInspectionSystemsInLine; }
		}

		/// <summary>
		///  Whether the board width restriction of the line is checked.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
		public bool IsBoardWidthRestrictionEnabled
		{
			get
			{
				// If the loop ends without a successful call and without an exception, false is
				// returned.
				bool bResult = false;
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
						// Not cached: every read is a server round trip.
						bResult = GetChannel().get_IsBoardWidthRestrictionEnabled(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog("Line:bool IsBoardWidthRestrictionEnabled: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw ;
                    }
                }
				return bResult;
			}

			set
			{
				// The setter always calls the server, even for an unchanged value, and records no
				// rollback entry because there is no local field to restore.
				using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
							GetChannel().set_IsBoardWidthRestrictionEnabled(OID, value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketEx)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("Line:bool IsBoardWidthRestrictionEnabled: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw ;
                        }
                    }
                    transactionScope.Commit();
				}
			}
		}
		#endregion
		#region ReadEvaluateFunctions
		#endregion
		#region OperationalFunctions
		/// <summary>
		///  Adds <code>pStation</code> to the <code>Line</code> and returns the <code>StationInLine</code>.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLSD400023 - "Some fields of the station to add are not set correctly!", CLSD400052 - "This station is already added to this line!" and CLSD400002 - "The specified station is invalid.".</remarks>
		/// <param name="pStation">Station-object to add.</param>
		public void AddStation(Station pStation)
		{
			try
			{
				// A null station is sent as a null OID, and rejecting it is left to the server.
				Nullable<int> pStationOID;
				if(pStation != null)
				pStationOID = pStation.OID;
				else
				pStationOID = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                // The inner try handles only WCF and socket errors. Any other exception leaves the
                // loop and the scope, reaches the outer catch, is logged and rethrown, and the
                // business rule hook is skipped.
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// Only the OIDs are sent. No Reload follows, so local collections change only
					// through later loads or notifications.
					GetChannel().AddStation(OID,pStationOID);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				transactionScope.Commit();
			}
			// Runs once the scope has committed and been disposed.
			OnAddStationBusinessRuleCheck(pStation);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.AddStation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Removes <code>stationInLine</code> from the <code>Line</code>.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLSD400006 - "The specified StationInLine is invalid.".</remarks>
		/// <param name="stationInLine">StationInLine-object to remove.</param>
		public void Remove(StationInLine stationInLine)
		{
			try
			{
				// A null stationInLine becomes a null OID for the server.
				Nullable<int> stationInLineOID;
				if(stationInLine != null)
				stationInLineOID = stationInLine.OID;
				else
				stationInLineOID = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// Removes by StationInLine OID. No local list change or Reload happens here.
					GetChannel().Remove(OID,stationInLineOID);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				transactionScope.Commit();
			}
			// Cache rebuild after the committed removal.
			OnRemoveBusinessRuleCheck(stationInLine);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.Remove(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Removes Station station from the Line which is connected to it using the associated StationInLine-object.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLSD400002 - "The specified station is invalid.".</remarks>
		/// <param name="station">Station object which shall be removed from the Line.</param>
		public void Remove(Station station)
		{
			try
			{
				// A null station becomes a null OID for the server.
				Nullable<int> stationOID;
				if(station != null)
				stationOID = station.OID;
				else
				stationOID = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// Remove2 is the channel operation for removal by station. The log label below
					// uses the same name.
					GetChannel().Remove2(OID,stationOID);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				transactionScope.Commit();
			}
			OnRemove2BusinessRuleCheck(station);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.Remove2(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Adds a station to the <code>Line</code>.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLSD400023 - "Some fields of the station to add are not set correctly!", CLSD400050 - "The maximum number of stations had already been reached! Unable to add StationInLine to the line!", CLSD400052 - "This station is already added to this line!", CLSD400002 - "The specified station is invalid." and CLSD400004 - "Station added to line, but adding to LineDevice failed.".
		///           The server doesn't return a pending create directly, only sub objects which are created by the server can be pending.
		///           Use <code>Station.Device</code> to access the newly created <code>StationDevice</code>.
		/// </remarks>
		/// <param name="station">Station object to be added to the line.</param>
		public LineDevice AddDevice(Station station)
		{
			try
			{
				// A null station is sent as a null OID.
				Nullable<int> stationOID;
				if(station != null)
				stationOID = station.OID;
				else
				stationOID = null;
				LineDevice objReturnVal = null;
				Contracts.Data.Business.Objects.LineDevice dataReturnVal = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// The server returns the created LineDevice data, or null.
					dataReturnVal = GetChannel().AddDevice(OID,stationOID);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				// Reload runs inside the same TransactionScope after the server call, so this
				// line's collections and topology reflect the new device before the returned data
				// is wrapped.
				Reload();
				// A null reply leaves the result null, and the hook passes it through.
				if (dataReturnVal != null)
				{
					// The returned data is resolved to a LineDevice proxy with this line as
					// parent, using true as the last argument where LoadData uses false.
					objReturnVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, dataReturnVal, this,true);
				}
				transactionScope.Commit();
			}
			// The hook runs after commit and can replace the returned value; here it returns it
			// unchanged.
			objReturnVal = OnAddDeviceBusinessRuleCheck(objReturnVal, station);
				return objReturnVal;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.AddDevice(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Adds printer <code>printer</code> to the <code>Line</code>.
		/// </summary>
		/// <remarks> Thrown Business Exception: SASM000000 - "Printer already added to the Line!" and CLSD400099 - "An unknown error occurred, during the adding of a printer to the line!".
		/// 
		///  The server doesn't return a pending create directly, only sub objects which are created by the server can be pending.
		///  Use <code>Printer.Device</code> to access the newly created <code>PrinterDevice</code>.
		/// </remarks>
		/// <param name="printer">Printer object.</param>
		/// <param name="addInFrontOfStations">If PrintInteractionOptions from a LineDevice should be order sensitive. Default value is false.. PrintInteractionOptions can be ::ProxyBizTypes.PrintInteractionOptions.OnlyOnBoardRecentProductionStep or ::ProxyBizTypes.PrintInteractionOptions.OnlyOneBoardInLine.::ProxyBizTypes.PrintInteractionOptions is of no meaning and ignored using AddDevice-Methods for Stations or InspectionSystems.</param>
		public LineDevice AddDevice(Printer printer, bool addInFrontOfStations)
		{
			try
			{
				Nullable<int> printerOID;
				if(printer != null)
				printerOID = printer.OID;
				else
				printerOID = null;
				// A local copy of the flag, passed unchanged to AddDevice2.
				bool addInFrontOfStationsL_L_addInFrontOfStations_R_R_R=addInFrontOfStations;
				LineDevice objReturnVal = null;
				Contracts.Data.Business.Objects.LineDevice dataReturnVal = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// Sends the printer OID together with the in-front-of-stations flag.
					dataReturnVal = GetChannel().AddDevice2(OID,printerOID,addInFrontOfStationsL_L_addInFrontOfStations_R_R_R);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				// Reloads the line so the printer list and topology include the new entry before
				// the result is wrapped.
				Reload();
				if (dataReturnVal != null)
				{
					objReturnVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, dataReturnVal, this,true);
				}
				transactionScope.Commit();
			}
			// The hook receives both original arguments but reads neither.
			objReturnVal = OnAddDevice2BusinessRuleCheck(objReturnVal, printer, addInFrontOfStations);
				return objReturnVal;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.AddDevice2(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Adds a generic line device <code>device</code> the <code>Line</code>.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLSD400144 - "The maximum number of generic devices had already been reached! Unable to add GenericDevice to the line!", CLSD400054 - "This generic device is already added to this line!", CLSD400103 - "The maximal number of line devices has been reached." and CLSD400100 - "An unknown error occurred, during the adding of a generic device to a line!".
		///           The server doesn't return a pending create directly, only sub objects which are created by the server can be pending.
		///           Use <code>GenericDevice.Device</code> to access the newly created <code>GenericDeviceDevice</code>.
		/// </remarks>
		/// <param name="device">GenericDevice object.</param>
		public LineDevice AddDevice(GenericLineDevice device)
		{
			try
			{
				// A null device is sent as a null OID.
				Nullable<int> deviceOID;
				if(device != null)
				deviceOID = device.OID;
				else
				deviceOID = null;
				LineDevice objReturnVal = null;
				Contracts.Data.Business.Objects.LineDevice dataReturnVal = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// AddDevice3 is the channel operation for generic line devices.
					dataReturnVal = GetChannel().AddDevice3(OID,deviceOID);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				// Reloads the line after the add so the generic device list includes the new
				// entry.
				Reload();
				if (dataReturnVal != null)
				{
					objReturnVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, dataReturnVal, this,true);
				}
				transactionScope.Commit();
			}
			objReturnVal = OnAddDevice3BusinessRuleCheck(objReturnVal, device);
				return objReturnVal;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.AddDevice3(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Add inspection system for this line.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLSD400098 - "An unknown error occurred, during the adding of a device to a line!" and CLSD400055 - "Inspection System is already added to the Line!".
		/// 
		///  The server doesn't return a pending create directly, only sub objects which are created by the server can be pending.
		///  Use <code>InspectionSystem.Device</code> to access the newly created <code>InspectionSystemDevice</code>.
		/// </remarks>
		/// <param name="device">InspectionSystem-object.</param>
		public LineDevice AddDevice(InspectionSystem device)
		{
			try
			{
				// A null inspection system is sent as a null OID.
				Nullable<int> deviceOID;
				if(device != null)
				deviceOID = device.OID;
				else
				deviceOID = null;
				LineDevice objReturnVal = null;
				Contracts.Data.Business.Objects.LineDevice dataReturnVal = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// AddDevice4 is the channel operation for inspection systems.
					dataReturnVal = GetChannel().AddDevice4(OID,deviceOID);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				// Reloads the line so the inspection system list reflects the addition.
				Reload();
				if (dataReturnVal != null)
				{
					objReturnVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, dataReturnVal, this,true);
				}
				transactionScope.Commit();
			}
			objReturnVal = OnAddDevice4BusinessRuleCheck(objReturnVal, device);
				return objReturnVal;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.AddDevice4(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Adds printer <code>printer</code> to the <code>Line</code> linked with a dedicated LineSlot.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLAL200002 - "The printer or the slot is not a valid object.", CLSD400052 - "This station is already added to this line!", CLPS002002 - "Passed LineSlot is not available for this LineDevicebase object.", CLSD400059 - "Section lane id does not exist in the section!", CLSD400109 - "LineSlot is locked for some processes like Material Exchange and can not be used!", CLSD400108 - "Line devices without a section lane id can only be assigned to slots without a section." and CLSD400060 - "Section lane id must be passed!".
		///           The server doesn't return a pending create directly, only sub objects which are created by the server can be pending.
		///           Use <code>Printer.Device</code> to access the newly created <code>PrinterDevice</code>.
		/// </remarks>
		/// <param name="printer">Printer object.</param>
		/// <param name="slot">Slot for assignment. If not set, the next free slot will be used.</param>
		/// <param name="sectionLaneId">SectionLane id where the device should be added to. Must be set if device is used in a section.</param>
		public LineDevice AddDevice(Printer printer, LineSlot slot, int? sectionLaneId)
		{
			try
			{
				Nullable<int> printerOID;
				if(printer != null)
				printerOID = printer.OID;
				else
				printerOID = null;
				// A null slot is sent as a null OID; no local lookup of a free slot happens.
				Nullable<int> slotOID;
				if(slot != null)
				slotOID = slot.OID;
				else
				slotOID = null;
				// The section lane id is passed through as is, null included, with no local
				// validation.
				int? sectionLaneIdL_L_sectionLaneId_R_R_R=sectionLaneId;
				LineDevice objReturnVal = null;
				Contracts.Data.Business.Objects.LineDevice dataReturnVal = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// Sends the printer, slot and section lane id in one call.
					dataReturnVal = GetChannel().AddDevice5(OID,printerOID,slotOID,sectionLaneIdL_L_sectionLaneId_R_R_R);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				// Reloads the line, including the topology, before the new device is wrapped.
				Reload();
				if (dataReturnVal != null)
				{
					objReturnVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, dataReturnVal, this,true);
				}
				transactionScope.Commit();
			}
			objReturnVal = OnAddDevice5BusinessRuleCheck(objReturnVal, printer, slot, sectionLaneId);
				return objReturnVal;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.AddDevice5(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Adds a generic line device <code>device</code> the <code>Line</code>.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLSD400017 - "The specified GenericLineDevice is invalid.", CLPS002002 - "Passed LineSlot is not available for this LineDevicebase object.", CLSD400109 - "LineSlot is locked for some processes like Material Exchange and can not be used!", CLSD400108 - "Line devices without a section lane id can only be assigned to slots without a section." and CLSD400060 - "Section lane id must be passed!".
		///           The server doesn't return a pending create directly, only sub objects which are created by the server can be pending.
		///           Use <code>GenericLineDevice.Device</code> to access the newly created <code>GenericLineDeviceDevice</code>.
		/// </remarks>
		/// <param name="device">GenericLineDevice object.</param>
		/// <param name="slot">Slot for assignment. If not set, the next free slot will be used.</param>
		/// <param name="sectionLaneId">SectionLane id where the device should be added to. Must be set if device is used in a section.</param>
		public LineDevice AddDevice(GenericLineDevice device, LineSlot slot, int? sectionLaneId)
		{
			try
			{
				Nullable<int> deviceOID;
				if(device != null)
				deviceOID = device.OID;
				else
				deviceOID = null;
				// A null slot is sent as a null OID.
				Nullable<int> slotOID;
				if(slot != null)
				slotOID = slot.OID;
				else
				slotOID = null;
				int? sectionLaneIdL_L_sectionLaneId_R_R_R=sectionLaneId;
				LineDevice objReturnVal = null;
				Contracts.Data.Business.Objects.LineDevice dataReturnVal = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// AddDevice6 carries the generic device, slot and section lane id.
					dataReturnVal = GetChannel().AddDevice6(OID,deviceOID,slotOID,sectionLaneIdL_L_sectionLaneId_R_R_R);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				// Reloads the line after placing the device in a slot.
				Reload();
				if (dataReturnVal != null)
				{
					objReturnVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, dataReturnVal, this,true);
				}
				transactionScope.Commit();
			}
			objReturnVal = OnAddDevice6BusinessRuleCheck(objReturnVal, device, slot, sectionLaneId);
				return objReturnVal;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.AddDevice6(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Adds inspection system for this line linked with a dedicated LineSlot.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLAL200003 - "The inspection system or the slot is not a valid object.", CLPS002002 - "Passed LineSlot is not available for this LineDevicebase object.", CLSD400109 - "LineSlot is locked for some processes like Material Exchange and can not be used!", CLSD400108 - "Line devices without a section lane id can only be assigned to slots without a section." and CLSD400060 - "Section lane id must be passed!".
		///           The server doesn't return a pending create directly, only sub objects which are created by the server can be pending.
		///           Use <code>InspectionSystem.Device</code> to access the newly created <code>InspectionSystemDevice</code>.
		/// </remarks>
		/// <param name="inspectionSystem">InspectionSystem object.</param>
		/// <param name="slot">Slot for assignment. If not set, the next free slot will be used.</param>
		/// <param name="sectionLaneId">SectionLane id where the device should be added to. Must be set if device is used in a section.</param>
		public LineDevice AddDevice(InspectionSystem inspectionSystem, LineSlot slot, int? sectionLaneId)
		{
			try
			{
				Nullable<int> inspectionSystemOID;
				if(inspectionSystem != null)
				inspectionSystemOID = inspectionSystem.OID;
				else
				inspectionSystemOID = null;
				// A null slot is sent as a null OID.
				Nullable<int> slotOID;
				if(slot != null)
				slotOID = slot.OID;
				else
				slotOID = null;
				int? sectionLaneIdL_L_sectionLaneId_R_R_R=sectionLaneId;
				LineDevice objReturnVal = null;
				Contracts.Data.Business.Objects.LineDevice dataReturnVal = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// AddDevice7 carries the inspection system, slot and section lane id.
					dataReturnVal = GetChannel().AddDevice7(OID,inspectionSystemOID,slotOID,sectionLaneIdL_L_sectionLaneId_R_R_R);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				// Reloads the line after placing the inspection system in a slot.
				Reload();
				if (dataReturnVal != null)
				{
					objReturnVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, dataReturnVal, this,true);
				}
				transactionScope.Commit();
			}
			objReturnVal = OnAddDevice7BusinessRuleCheck(objReturnVal, inspectionSystem, slot, sectionLaneId);
				return objReturnVal;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.AddDevice7(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Removes station <code>station</code> from the <code>Line</code>.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLSD400002 - "The specified station is invalid.", CLSD400006 - "The specified StationInLine is invalid." and CLSD400006 - "The specified StationInLine is invalid.".</remarks>
		/// <param name="station">Station-object to remove.</param>
		public void RemoveDevice(Station station)
		{
			try
			{
				// A null station is sent as a null OID.
				Nullable<int> stationOID;
				if(station != null)
				stationOID = station.OID;
				else
				stationOID = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// Removes the station's device from the line. No Reload follows, unlike the
					// AddDevice methods.
					GetChannel().RemoveDevice(OID,stationOID);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				transactionScope.Commit();
			}
			// Cache rebuild runs only if the removal and commit succeeded.
			OnRemoveDeviceBusinessRuleCheck(station);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.RemoveDevice(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Removes printer <code>printer</code> from the <code>Line</code>.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLSD400006 - "The specified StationInLine is invalid.", CLSD400006 - "The specified StationInLine is invalid." and CLSD400057 - "Unable to remove printer from line because the printer is not added to the line!".</remarks>
		/// <param name="printer">Printer-object to remove.</param>
		public void RemoveDevice(Printer printer)
		{
			try
			{
				Nullable<int> printerOID;
				if(printer != null)
				printerOID = printer.OID;
				else
				printerOID = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// RemoveDevice2 removes by printer OID.
					GetChannel().RemoveDevice2(OID,printerOID);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				transactionScope.Commit();
			}
			OnRemoveDevice2BusinessRuleCheck(printer);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.RemoveDevice2(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Removes generic line device <code>device</code> from the <code>Line</code>.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLSD400018 - "The specified GenericLineDevice is not added to this Line.", CLSD400017 - "The specified GenericLineDevice is invalid." and CLSD400006 - "The specified StationInLine is invalid.".</remarks>
		/// <param name="device">GenericLineDevice-object to remove.</param>
		public void RemoveDevice(GenericLineDevice device)
		{
			try
			{
				Nullable<int> deviceOID;
				if(device != null)
				deviceOID = device.OID;
				else
				deviceOID = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// RemoveDevice3 removes by generic device OID.
					GetChannel().RemoveDevice3(OID,deviceOID);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				transactionScope.Commit();
			}
			OnRemoveDevice3BusinessRuleCheck(device);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.RemoveDevice3(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Removes inspection system <code>inspectionSystem</code> from the <code>Line</code>.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLSD400006 - "The specified StationInLine is invalid." and CLSD400031 - "Unable to remove inspection system from line because the inspection system is not valid or not added to the line!".</remarks>
		/// <param name="inspectionSystem">InspectionSystem-object to remove.</param>
		public void RemoveDevice(InspectionSystem inspectionSystem)
		{
			try
			{
				Nullable<int> inspectionSystemOID;
				if(inspectionSystem != null)
				inspectionSystemOID = inspectionSystem.OID;
				else
				inspectionSystemOID = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// RemoveDevice4 removes by inspection system OID.
					GetChannel().RemoveDevice4(OID,inspectionSystemOID);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				transactionScope.Commit();
			}
			OnRemoveDevice4BusinessRuleCheck(inspectionSystem);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.RemoveDevice4(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Swaps the position of two slots and moves all relevant devices.
		/// </summary>
		/// <remarks> Thrown Business Exception: CLAL700035 - "One or both Slots have LineDevices that can not be moved horizontally", CLSD400111 - "The specified slots are not in the same axis.", CLSD400110 - "Slot out of section boundaries cannot be switched!", CLSD400008 - "The first LineSlot is not in the line." and CLSD400010 - "The second LineSlot is not in the line.".
		/// 
		/// Parameters:
		///   slot1:  Slot to exchange
		///   slot2:  Slot to exchange
		/// </remarks>
		/// <param name="slot1">Slot to exchange.</param>
		/// <param name="slot2">Slot to exchange.</param>
		public void SwapLineSlot(LineSlot slot1, LineSlot slot2)
		{
			try
			{
				// Both slots may be null and are sent as null OIDs.
				Nullable<int> slot1OID;
				if(slot1 != null)
				slot1OID = slot1.OID;
				else
				slot1OID = null;
				Nullable<int> slot2OID;
				if(slot2 != null)
				slot2OID = slot2.OID;
				else
				slot2OID = null;
			using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
					// The swap happens entirely on the server. The local topology is not reloaded
					// here.
					GetChannel().SwapLineSlot(OID,slot1OID,slot2OID);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, commEx, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketEx)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, socketEx, SessionInstance);
                    }
				}
				transactionScope.Commit();
			}
			// Cache rebuild after the committed swap.
			OnSwapLineSlotBusinessRuleCheck(slot1, slot2);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.SwapLineSlot(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		#endregion
		#region Misc
		/// <summary>
		///  Returns the ILine by SessionManager.
		/// </summary>
        private Contracts.Service.Business.Objects.ILine GetChannel()
		{
			// Fetched from SessionManager on every call, keyed by "ILine" and this object's
			// session, so each operation uses whatever channel the manager holds for that session
			// at that moment.
			return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILine>("ILine", SessionInstance);
		}
		
		/// <summary>
		/// Explicit interface implementation that hands framework code the same channel GetChannel
		/// returns.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
		    return GetChannel();
		}
			
		/// <summary>
		/// AID_Int selects the association. Collection associations are delegated to their proxy,
		/// which must already exist, so a completed LoadData is required.
		/// </summary>
		internal override void ProcessCreateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch((ProxyTypes.AssociationId)notificationCreate.AID_Int)
			{
				case ProxyTypes.AssociationId.Line_m_spStationInLines:
					_fieldStationInLines.ProcessCreateNotification(notificationCreate);
					break;
				case ProxyTypes.AssociationId.Line_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case ProxyTypes.AssociationId.Line_m_spProcessAttributes:
					_fieldProcessAttributes.ProcessCreateNotification(notificationCreate);
					break;
				case ProxyTypes.AssociationId.Line_m_spBoardWidthRestriction:
					// A single sub-object is created only when the field is empty or holds OID 0;
					// an existing restriction with any other OID is kept.
					if (_fieldBoardWidthRestriction == null || _fieldBoardWidthRestriction.OID == 0)
					{
						_fieldBoardWidthRestriction = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<BoardWidthRestriction>(SessionInstance, notificationCreate, this);
					}
					break;
				case ProxyTypes.AssociationId.Line_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				case ProxyTypes.AssociationId.Line_m_spPrintersInLine:
					_fieldPrintersInLine.ProcessCreateNotification(notificationCreate);
					break;
				case ProxyTypes.AssociationId.Line_m_spGenericDevicesInLine:
					_fieldGenericDevicesInLine.ProcessCreateNotification(notificationCreate);
					break;
				case ProxyTypes.AssociationId.Line_m_spTopology:
					// Topology follows the same rule: create only when the field is empty or has
					// OID 0.
					if (_fieldTopology == null || _fieldTopology.OID == 0)
					{
						_fieldTopology = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LineTopology>(SessionInstance, notificationCreate, this);
					}
					break;
				case ProxyTypes.AssociationId.Line_m_spInspectionSystemsInLine:
					_fieldInspectionSystemsInLine.ProcessCreateNotification(notificationCreate);
					break;
				default:
				    // Associations not handled here go to the extension hook.
				    OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		
		/// <summary>
		/// Tries each child in field order and stops at the first that claims the OID, returning
		/// true. False can only come from the custom hook at the end, and the collection fields are
		/// used without null checks.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldStationInLines.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldProcessAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if(_fieldBoardWidthRestriction != null)
			{
				if(_fieldBoardWidthRestriction.OID == nDeleteSubObjectOid)
				{
					// The matching restriction is removed from the named server parent's
					// sub-objects when there is such a parent, and the field is then cleared.
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldBoardWidthRestriction);
					}
					_fieldBoardWidthRestriction = null;
					return true;
				}
			}
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldPrintersInLine.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldGenericDevicesInLine.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if(_fieldTopology != null)
			{
				if(_fieldTopology.OID == nDeleteSubObjectOid)
				{
					// The topology is handled the same way: detached from the named parent if
					// present, then cleared.
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldTopology);
					}
					_fieldTopology = null;
					return true;
				}
			}
			if (_fieldInspectionSystemsInLine.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
		}
		
		internal override void ProcessUpdateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order. Each carries its own version, which
			// SetVersionAndUpdate receives together with the field by ref.
			foreach(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
				switch((ProxyTypes.PropertyId)packet.PropertyId_Int)
				{
					case ProxyTypes.PropertyId.Line_StationInLineOptions:
						SetVersionAndUpdate<Types.StationInLineOptions>(ProxyTypes.PropertyId.Line_StationInLineOptions, nVersion, ref _fieldStationInLineOptions, (Types.StationInLineOptions ) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.Line_LineHandlingOptions:
						SetVersionAndUpdate<Types.LineHandlingOptions>(ProxyTypes.PropertyId.Line_LineHandlingOptions, nVersion, ref _fieldLineHandlingOptions, (Types.LineHandlingOptions ) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.Line_BoardWidthRestriction:
						// Object-valued properties are cast from NewValue directly, so a value of
						// another reference type throws InvalidCastException.
						SetVersionAndUpdate<BoardWidthRestriction>(ProxyTypes.PropertyId.Line_BoardWidthRestriction, nVersion, ref _fieldBoardWidthRestriction, (BoardWidthRestriction ) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.Line_Topology:
						SetVersionAndUpdate<LineTopology>(ProxyTypes.PropertyId.Line_Topology, nVersion, ref _fieldTopology, (LineTopology ) packet.NewValue);
						break;
					default:
				        // Properties without a case here, including the collections, go to the
				        // extension hook.
				        OnCustomProcessUpdateNotification( packet );
						break;
				}
			}
		}
		
		/// <summary>
		///  Finds an object by a specific OID.
		/// </summary>
		public override SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			SiplacePro.Proxy.Architecture.Interfaces.IObject objFoundObject = null;
			// The start message is logged only when debug logging is on. The finally block logs
			// the outcome on every path, and after an exception it reports not found because the
			// result is still null.
			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
			try
			{
			objFoundObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
			finally
			{
				if( objFoundObject != null )
				{
					Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, ToString());
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
			return objFoundObject;
		}
		
		/// <summary>
		///  Finds an object (or direct child object) by a specific OID.
		/// </summary>
		public override SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			SiplacePro.Proxy.Architecture.Interfaces.IObject objFoundObject = null;
			// Same logging wrapper around InternalFindObjectDeep.
			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}
			try
			{
			objFoundObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
			finally
			{
				if( objFoundObject != null )
				{
					Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objFoundObject.GetType().Name, ToString());
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
			return objFoundObject;
		}
		
		/// <summary>
		///  Returns all loaded or not loaded server child objects (recursively)
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try, so the finally block that reads dictServerObjects.Count
			// never runs with null.
			if( dictServerObjects == null ){ throw new ArgumentNullException("dictServerObjects");}
			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}
			try
			{
			InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
			finally
			{
				// Logs the dictionary's total count, which includes entries the caller added
				// before this call.
				Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}
		
		/// <summary>
		///  Returns all not loaded sub objects
		/// </summary>
		public override void GetChildSubObjects(List<SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// Throws before any work when the target list is null.
			if(childObjects == null){throw new ArgumentNullException("childObjects");}
			try
			{
			InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		/// <summary>
		///  Finds a server object by a specific server OID.
		/// </summary>
		public override SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			SiplacePro.Proxy.Architecture.Interfaces.IObject objFoundObject = null;
			// Same logging wrapper around InternalFindServerObject.
			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
			try
			{
			objFoundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
			finally
			{
				if( objFoundObject != null )
				{
					Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objFoundObject.GetType().Name, ToString());
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
			return objFoundObject;
		}
		
		/// <summary>
		///  returns true if OID is Referenced in Object
		/// </summary>
		public override bool	IsReferencedInHierarchy(int nOid)
		{
			bool bResult = false;
			if(Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}
			try
			{
			// The finally below logs the result, which stays false if the search threw.
			bResult = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
			finally
			{
				Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, ToString());
			}
		return bResult;
		}

		void SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first property of the operation is used.
			SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
			ProxyTypes.PropertyId propID = prop.Id;
			object val = prop.Value;
			switch ( propID )
			{
				case ProxyTypes.PropertyId.Line_StationInLineOptions:
					Common.Proxy.Logging.Logger.DoLog("Object [" +ObjectTypeName+ "] OID [" + OID + "] PropertyId [" + propID + "] Value ] [" + _fieldStationInLineOptions + "] Orig Value = [" + val + "].","Undo");
					// Swap: the current value goes back into prop.Value, so running the same
					// operation again restores what it replaced. For example, current
					// UfoMovePcbToOutputConveyor with a stored value X sets the field to X and
					// leaves UfoMovePcbToOutputConveyor in prop.Value.
					object oldStationInLineOptions = _fieldStationInLineOptions;
					_fieldStationInLineOptions = (Types.StationInLineOptions)val;
					val = oldStationInLineOptions;
					break;
				case ProxyTypes.PropertyId.Line_LineHandlingOptions:
					Common.Proxy.Logging.Logger.DoLog("Object [" +ObjectTypeName+ "] OID [" + OID + "] PropertyId [" + propID + "] Value ] [" + _fieldLineHandlingOptions + "] Orig Value = [" + val + "].","Undo");
					// Same swap for the handling options.
					object oldLineHandlingOptions = _fieldLineHandlingOptions;
					_fieldLineHandlingOptions = (Types.LineHandlingOptions)val;
					val = oldLineHandlingOptions;
					break;
				case ProxyTypes.PropertyId.Line_BoardWidthRestriction:
					Common.Proxy.Logging.Logger.DoLog("Object [" +ObjectTypeName+ "] OID [" + OID + "] PropertyId [" + propID + "] Value ] [" + _fieldBoardWidthRestriction + "] Orig Value = [" + val + "].","Undo");
					// The current restriction is detached only if it is a different instance from
					// the one being restored.
					if(_fieldBoardWidthRestriction != null && !ReferenceEquals(_fieldBoardWidthRestriction, (BoardWidthRestriction)val))
					{
						_fieldBoardWidthRestriction.RemoveFromSubObjectCacheAndSetParentNull();
					}
					// Interlocked.Exchange stores the restored value and returns the previous one,
					// which becomes the new prop.Value.
					val= Interlocked.Exchange<BoardWidthRestriction>(ref _fieldBoardWidthRestriction, (BoardWidthRestriction)val);
					// A restored restriction is re-attached as this line's child and re-registered
					// in the sub-object cache; a restored null skips this.
					if(_fieldBoardWidthRestriction != null)
					{
						_fieldBoardWidthRestriction.SetParent(this, false, true);
						_fieldBoardWidthRestriction.AddToServerObjectSubObjectCache(this);
					}
					break;
				default:
				    // Properties without a case here are swapped by the custom hook, whose return
				    // value is stored back.
				    val = OnCustomUndo( propID, val );
				    break;
			}
			// Writing val back is what lets the same operation be replayed in the opposite
			// direction.
			prop.Value = val;
		}
		
		public override SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				// Matches this line first; otherwise the lookup is delegated to
				// InternalFindSubObject.
				if (OID == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		public override SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
				// Checks this line first, then each field in declaration order, and returns the
				// first hit.
				if (OID == nOid)
				{
					return this;
				}
				if (_fieldStationInLines != null)
				{
					// For each child the deep search runs first and the child's own OID is
					// compared afterwards, so a match inside the child wins over a match on the
					// child itself.
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldStationInLines).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldStationInLines).OID == nOid)
					{
						return _fieldStationInLines;
					}
				}
				if (_fieldComments != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldComments).OID == nOid)
					{
						return _fieldComments;
					}
				}
				if (_fieldProcessAttributes != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldProcessAttributes).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldProcessAttributes).OID == nOid)
					{
						return _fieldProcessAttributes;
					}
				}
				if (_fieldBoardWidthRestriction != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldBoardWidthRestriction).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldBoardWidthRestriction).OID == nOid)
					{
						return _fieldBoardWidthRestriction;
					}
				}
				if (_fieldExternalLinks != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldExternalLinks).OID == nOid)
					{
						return _fieldExternalLinks;
					}
				}
				if (_fieldPrintersInLine != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldPrintersInLine).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldPrintersInLine).OID == nOid)
					{
						return _fieldPrintersInLine;
					}
				}
				if (_fieldGenericDevicesInLine != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldGenericDevicesInLine).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldGenericDevicesInLine).OID == nOid)
					{
						return _fieldGenericDevicesInLine;
					}
				}
				if (_fieldTopology != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTopology).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldTopology).OID == nOid)
					{
						return _fieldTopology;
					}
				}
				if (_fieldInspectionSystemsInLine != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemsInLine).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldInspectionSystemsInLine).OID == nOid)
					{
						return _fieldInspectionSystemsInLine;
					}
				}
				// Falls back to the extension hook when no field matched; its result, possibly
				// null, is returned.
				foundObject = OnInternalFindObjectDeep( nOid );
				return foundObject;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		public override SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
				// Unlike the deep search, a child's own OID is not compared here; each child
				// answers through its own InternalFindServerObject.
				if (OID == nServerObjectId)
				{
					return this;
				}
				if (_fieldStationInLines != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldStationInLines).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldComments != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldProcessAttributes != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldProcessAttributes).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldBoardWidthRestriction != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldBoardWidthRestriction).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldExternalLinks != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldPrintersInLine != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldPrintersInLine).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldGenericDevicesInLine != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldGenericDevicesInLine).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldTopology != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTopology).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldInspectionSystemsInLine != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemsInLine).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				// When no child matched, the extension hook decides.
				foundObject = OnInternalFindServerObject( nServerObjectId );
				return foundObject;
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Raised once, so every direct child is visited with the caller's level plus one;
				// called with 0, the children receive 1.
				nHierarchyLevel++;
				// Resource children are skipped, so their server objects are not collected.
				if (_fieldStationInLines != null && !((ProxyArch.Interfaces.IObject)_fieldStationInLines).IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldStationInLines).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldComments != null && !((ProxyArch.Interfaces.IObject)_fieldComments).IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldProcessAttributes != null && !((ProxyArch.Interfaces.IObject)_fieldProcessAttributes).IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldProcessAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldBoardWidthRestriction != null && !((ProxyArch.Interfaces.IObject)_fieldBoardWidthRestriction).IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldBoardWidthRestriction).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldExternalLinks != null && !((ProxyArch.Interfaces.IObject)_fieldExternalLinks).IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldPrintersInLine != null && !((ProxyArch.Interfaces.IObject)_fieldPrintersInLine).IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldPrintersInLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldGenericDevicesInLine != null && !((ProxyArch.Interfaces.IObject)_fieldGenericDevicesInLine).IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldGenericDevicesInLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldTopology != null && !((ProxyArch.Interfaces.IObject)_fieldTopology).IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldTopology).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldInspectionSystemsInLine != null && !((ProxyArch.Interfaces.IObject)_fieldInspectionSystemsInLine).IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemsInLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook receives the already raised level.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		public override void InternalGetChildSubObjects(List<SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// Only children that are neither resource nor named objects are asked for their
				// sub-objects.
				if (_fieldStationInLines != null && !((ProxyArch.Interfaces.IObject)_fieldStationInLines).IsResourceObject && !((ProxyArch.Interfaces.IObject)_fieldStationInLines).IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldStationInLines).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldComments != null && !((ProxyArch.Interfaces.IObject)_fieldComments).IsResourceObject && !((ProxyArch.Interfaces.IObject)_fieldComments).IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldProcessAttributes != null && !((ProxyArch.Interfaces.IObject)_fieldProcessAttributes).IsResourceObject && !((ProxyArch.Interfaces.IObject)_fieldProcessAttributes).IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldProcessAttributes).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldBoardWidthRestriction != null && !((ProxyArch.Interfaces.IObject)_fieldBoardWidthRestriction).IsResourceObject && !((ProxyArch.Interfaces.IObject)_fieldBoardWidthRestriction).IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldBoardWidthRestriction).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldExternalLinks != null && !((ProxyArch.Interfaces.IObject)_fieldExternalLinks).IsResourceObject && !((ProxyArch.Interfaces.IObject)_fieldExternalLinks).IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldPrintersInLine != null && !((ProxyArch.Interfaces.IObject)_fieldPrintersInLine).IsResourceObject && !((ProxyArch.Interfaces.IObject)_fieldPrintersInLine).IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldPrintersInLine).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldGenericDevicesInLine != null && !((ProxyArch.Interfaces.IObject)_fieldGenericDevicesInLine).IsResourceObject && !((ProxyArch.Interfaces.IObject)_fieldGenericDevicesInLine).IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldGenericDevicesInLine).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldTopology != null && !((ProxyArch.Interfaces.IObject)_fieldTopology).IsResourceObject && !((ProxyArch.Interfaces.IObject)_fieldTopology).IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldTopology).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldInspectionSystemsInLine != null && !((ProxyArch.Interfaces.IObject)_fieldInspectionSystemsInLine).IsResourceObject && !((ProxyArch.Interfaces.IObject)_fieldInspectionSystemsInLine).IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemsInLine).InternalGetChildSubObjects(childObjects);
				}
				// The extension hook may append further entries to childObjects.
				OnInternalGetChildSubObjects( childObjects );
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// This line's own OID counts as referenced.
				if (OID == nOid)
				{
					return true;
				}
				if (_fieldStationInLines != null)
				{
					if (((ProxyArch.Interfaces.InternalIObject)_fieldStationInLines).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					// After the child's own hierarchy, the child's OID itself is compared as well.
					if (((ProxyArch.Interfaces.IObject)_fieldStationInLines).OID == nOid)
					{
						return true;
					}
				}
				if (_fieldComments != null)
				{
					if (((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldComments).OID == nOid)
					{
						return true;
					}
				}
				if (_fieldProcessAttributes != null)
				{
					if (((ProxyArch.Interfaces.InternalIObject)_fieldProcessAttributes).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldProcessAttributes).OID == nOid)
					{
						return true;
					}
				}
				if (_fieldBoardWidthRestriction != null)
				{
					if (((ProxyArch.Interfaces.InternalIObject)_fieldBoardWidthRestriction).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldBoardWidthRestriction).OID == nOid)
					{
						return true;
					}
				}
				if (_fieldExternalLinks != null)
				{
					if (((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldExternalLinks).OID == nOid)
					{
						return true;
					}
				}
				if (_fieldPrintersInLine != null)
				{
					if (((ProxyArch.Interfaces.InternalIObject)_fieldPrintersInLine).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldPrintersInLine).OID == nOid)
					{
						return true;
					}
				}
				if (_fieldGenericDevicesInLine != null)
				{
					if (((ProxyArch.Interfaces.InternalIObject)_fieldGenericDevicesInLine).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldGenericDevicesInLine).OID == nOid)
					{
						return true;
					}
				}
				if (_fieldTopology != null)
				{
					if (((ProxyArch.Interfaces.InternalIObject)_fieldTopology).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldTopology).OID == nOid)
					{
						return true;
					}
				}
				if (_fieldInspectionSystemsInLine != null)
				{
					if (((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemsInLine).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((ProxyArch.Interfaces.IObject)_fieldInspectionSystemsInLine).OID == nOid)
					{
						return true;
					}
				}
				// When no field refers to the OID, the extension hook gives the answer.
				return OnInternalIsReferencedInHierarchy( nOid );
			}
			catch (Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Line.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw ;
			}
		}
		#endregion
	}
	
	#region Collections
	#endregion
}
