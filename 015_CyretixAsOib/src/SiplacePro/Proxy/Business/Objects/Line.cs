/*
 * Client-side proxy for one line object held by a remote service. It mirrors the server object
 * identified by OID_Long and keeps local copies of two enum options, six child lists, a comment
 * dictionary and two single child objects, sending changes through the ILine service channel.
 * Server data reaches the proxy through LoadData, whether it comes from a create, a load by OID or
 * path, a batch load or a reload. Local edits to the collections reach the server through change
 * handlers that LoadData wires up, while server-side changes arrive through the three
 * Process...Notification methods. Instance-level remote calls take LockObject, and most run one
 * ReliableChannelHelper retry loop inside a TransactionScope that commits only after that loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Sealed proxy type. It is marked [Serializable] and implements IDeserializationCallback, so a
    /// deserialized instance is attached to a session in OnDeserialization before use. IUndo lets
    /// the rollback machinery swap recorded property values back into the fields. IProxy exposes
    /// the raw service channel to callers that need it.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class Line : ServerObjectBase, ILine, IRestrictionTargetBase, IObject, IDeserializationCallback, IProxy, IUndo
    {
		#region === Fields ===============================================

        /// <summary>
        /// Ordered station entries. The list is null until the first LoadData creates it. Later
        /// loads reconcile this same list object and never replace it, so a reference obtained
        /// through StationInLines stays valid across reloads.
        /// </summary>
        ListProxy<StationInLine> _fieldStationInLines;
        /// <summary>
        /// Enum copy of a server integer. LoadData casts it from StationInLineOptions_Int and the
        /// setter sends (int)value back, so the enum's underlying values must match the server's
        /// integers.
        /// </summary>
        StationInLineOptions _fieldStationInLineOptions;
        /// <summary>
        /// Comment texts keyed by int. Each entry also carries the server record id (the long
        /// inside Comments_CR_Long), and LoadData uses that id to tell an unchanged entry from a
        /// replaced one.
        /// </summary>
        DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Process attributes. They are built and reconciled in the same way as
        /// _fieldStationInLines: created on first load, then re-synchronised by position on each
        /// reload.
        /// </summary>
        ListProxy<ProcessAttribute> _fieldProcessAttributes;
        /// <summary>
        /// Single owned child, or null when the line has none. Depending on whether the incoming
        /// OID and object type match the current one, LoadData reloads it in place, swaps in a
        /// different proxy or clears it.
        /// </summary>
        BoardWidthRestriction _fieldBoardWidthRestriction;
        /// <summary>
        /// External links. They are handled in the same way as the station and process-attribute
        /// lists: one list object for the life of the proxy, reconciled by position on reload.
        /// </summary>
        ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Printers in the line. This list always gets an association id and change handlers, even
        /// on resource objects. On reload its items are added and removed rather than
        /// re-synchronised, so the existing order is kept.
        /// </summary>
        ListProxy<PrinterInLine> _fieldPrintersInLine;
        /// <summary>
        /// Generic devices in the line. They follow the same add-then-remove reconciliation as
        /// _fieldPrintersInLine.
        /// </summary>
        ListProxy<GenericDeviceInLine> _fieldGenericDevicesInLine;
        /// <summary>
        /// Single composite child. It follows the same replace-or-reload rule as
        /// _fieldBoardWidthRestriction, but is exposed read-only through Topology.
        /// </summary>
        LineTopology _fieldTopology;
        /// <summary>
        /// Inspection systems in the line. They follow the same add-then-remove reconciliation as
        /// _fieldPrintersInLine.
        /// </summary>
        ListProxy<InspectionSystemInLine> _fieldInspectionSystemsInLine;
        /// <summary>
        /// Starts at UfoMovePcbToOutputConveyor, the value also named in the property's
        /// DefaultValue attribute. It keeps that value only until the first LoadData overwrites it
        /// from server data.
        /// </summary>
        LineHandlingOptions _fieldLineHandlingOptions = LineHandlingOptions.UfoMovePcbToOutputConveyor;

		#endregion ========================================================


		#region === Constructor / Destructors ============================
		
        /// <summary>
        /// Builds the proxy for an existing server object named by coupler.OID. If either argument
        /// is null, the constructor returns an unloaded object without any server call. Unlike the
        /// public constructors, it makes one attempt, with no liveness check and no retry loop. Any
        /// exception is logged together with the OID and rethrown, so the caller never receives the
        /// instance.
        /// </summary>
        internal Line(Session session, Coupler coupler)
			: base(session)
		{
            if (coupler != null && session != null) {
                try {
                    lock (LockObject) {
                        // One direct load by OID. The returned contract goes straight into
                        // LoadData, which sets the OID, fills the children and registers the proxy
                        // in the session cache.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line data = GetChannel().LoadNi_Long(coupler.OID);
                        LoadData(data);
                        // A successful call marks the service as reachable. The retry loops
                        // elsewhere read this flag to decide between calling the server and
                        // running ForceCheckAlive first.
                        SessionInstance.IsServiceAlive = true;
                    }
                } catch (Exception ex) {
                    Logger.DoLog("Line({0}) constructor called from ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex, coupler.OID);
                    throw;
                }
            }
        }

		#endregion


		#region === Public Methods =======================================

        /// <summary>
        /// Hook that AddStation runs after its transaction has committed. It ignores its argument
        /// and only calls BusinessRuleReload. Every On...BusinessRuleCheck method in this region
        /// follows the same pattern.
        /// </summary>
        void OnAddStationBusinessRuleCheck(Station pStation)
        {
        	BusinessRuleReload();
        }

        /// <summary>
        /// Hook for Remove(StationInLine), run after the commit. The entry passed in is not used.
        /// </summary>
        void OnRemoveBusinessRuleCheck(StationInLine stationInLine)
        {
        	BusinessRuleReload();
        }

        /// <summary>
        /// Hook for Remove(Station), run after the commit. It refreshes the business rules and does
        /// nothing else.
        /// </summary>
        void OnRemove2BusinessRuleCheck(Station station)
        {
        	BusinessRuleReload();
        }

        /// <summary>
        /// This method returns the StationInLine object which contains the requested station. Null is returned if the station is not contained in the line.
        /// </summary>
        public StationInLine GetStationInLineFromStation(Station station)
        {
			// Linear scan over StationInLines in list order, using Station.Equals, so the first
			// matching entry is returned. An empty list, or no match, falls through to the null
			// return below.
			foreach (StationInLine stationInLine in this.StationInLines)
			{
				if (stationInLine.Station.Equals(station))
				{
					return stationInLine;
				}
			}
			return null;
        }

        /// <summary>
        /// Hook for AddDevice(Station). It refreshes the business rules and returns proxyReturn
        /// unchanged, so the caller receives exactly what AddDevice built, including null when the
        /// server returned no data.
        /// </summary>
        LineDevice OnAddDeviceBusinessRuleCheck(LineDevice proxyReturn, Station station)
        {
        	BusinessRuleReload();
			return proxyReturn;
        }

        /// <summary>
        /// Hook for AddDevice(Printer, bool). The printer and the flag are accepted but not used;
        /// only BusinessRuleReload runs.
        /// </summary>
        LineDevice OnAddDevice2BusinessRuleCheck(LineDevice proxyReturn, Printer printer, bool addInFrontOfStations)
        {
        	BusinessRuleReload();
			return proxyReturn;
        }

        /// <summary>
        /// Hook for AddDevice(GenericLineDevice). It passes the created LineDevice through
        /// untouched.
        /// </summary>
        LineDevice OnAddDevice3BusinessRuleCheck(LineDevice proxyReturn, GenericLineDevice device)
        {
        	BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Hook for AddDevice(InspectionSystem). It passes the created LineDevice through
        /// untouched.
        /// </summary>
        LineDevice OnAddDevice4BusinessRuleCheck(LineDevice proxyReturn, InspectionSystem device)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Hook for the printer overload that takes a slot and a section lane id. Those arguments
        /// are not used here.
        /// </summary>
        LineDevice OnAddDevice5BusinessRuleCheck(LineDevice proxyReturn, Printer printer, LineSlot slot, int? sectionLaneId)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Hook for the generic-device overload that takes a slot and a section lane id. It
        /// refreshes the business rules and returns its input.
        /// </summary>
        LineDevice OnAddDevice6BusinessRuleCheck(LineDevice proxyReturn, GenericLineDevice device, LineSlot slot, int? sectionLaneId)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Hook for the inspection-system overload that takes a slot and a section lane id. It
        /// refreshes the business rules and returns its input.
        /// </summary>
        LineDevice OnAddDevice7BusinessRuleCheck(LineDevice proxyReturn, InspectionSystem inspectionSystem, LineSlot slot, int? sectionLaneId)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Hook for RemoveDevice(Station), run after the commit.
        /// </summary>
        void OnRemoveDeviceBusinessRuleCheck(Station station)
        {
        	BusinessRuleReload();
        }

        /// <summary>
        /// Hook for RemoveDevice(Printer), run after the commit.
        /// </summary>
        void OnRemoveDevice2BusinessRuleCheck(Printer printer)
        {
        	BusinessRuleReload();
        }

        /// <summary>
        /// Hook for RemoveDevice(GenericLineDevice), run after the commit.
        /// </summary>
        void OnRemoveDevice3BusinessRuleCheck(GenericLineDevice device)
        {
        	BusinessRuleReload();
        }

        /// <summary>
        /// Hook for RemoveDevice(InspectionSystem), run after the commit.
        /// </summary>
        void OnRemoveDevice4BusinessRuleCheck(InspectionSystem inspectionSystem)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Hook for SwapLineSlot, run after the commit. Neither slot is used; only
        /// BusinessRuleReload runs.
        /// </summary>
        void OnSwapLineSlotBusinessRuleCheck(LineSlot slot1, LineSlot slot2)
        {
        	BusinessRuleReload();
        }

		#endregion


		#region === IDeserializationCallback Members ======================

		/// <summary>
		/// Runs once the serializer has rebuilt the object graph. The session is taken from the
		/// static Session.InitializingSessionForDeserialization rather than from the serialized
		/// data, so that static must point to the target session before deserialization starts.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered here, and they are added as static cache
            // entries keyed by OID_Long. The check on _session keeps this step from running when
            // no session was attached.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }

		#endregion


		#region === Explicit ctors ========================================

        /// <summary>
        /// Creates a new Line object and adds it to the server.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Line()
        {
            // Obsolete form that uses whatever session the base class's parameterless constructor
            // gives it. No folder is supplied, so the server creates the object in the session's
            // temporary folder for line objects and returns its data, which LoadData turns into
            // this proxy.
            using (new Log4NetRuntimeContextScope("Line()"))
            {
                // The transaction covers the whole create. Commit is reached only after the retry
                // loop has ended. An exception that escapes the loop skips Commit, so the scope is
                // disposed without being committed.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // The counter is never incremented in this method. It advances only through
                    // the ref parameter of ForceCheckAlive and HandleCommunicationError, and that
                    // is what eventually ends the loop after repeated failures.
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        // The loop ends either through break after a successful call or when the
                        // counter reaches MaxNumberOfRetryAttempts. In the second case the loop
                        // itself raises nothing and execution goes on to Commit, so any error for
                        // that case has to come from ReliableChannelHelper.
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the service is marked dead and the session is not
                                // initializing, this pass only runs the liveness check. While the
                                // session is initializing, the server call is attempted even if
                                // the service is marked dead.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                }
                                else
                                {
                                    // The temporary folder for line objects is the target folder
                                    // because this overload takes none. Its OID is read at the
                                    // moment of each attempt.
                                    long lFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Line).OID_Long;
                                    // The server creates the object and returns its data. LoadData
                                    // then sets this proxy's OID, fills all children and adds the
                                    // proxy to the session cache, so the object is usable as soon
                                    // as the constructor returns.
                                    LoadData(GetChannel().CreateFromFolder_Long(lFolderOid));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                // Communication faults are treated as retryable. The helper
                                // updates the counter, possibly through the ref parameter, and the
                                // loop tries again.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (SocketException exception)
                            {
                                // Socket faults are handled exactly like communication faults.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged and rethrown at once, without a
                                // retry. The constructor then fails and the transaction is not
                                // committed.
                                Logger.DoLog("Line(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached after success, or after the loop has run out of attempts without an
                    // exception.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Creates a new Line object and adds it to the server.
        /// </summary>
        /// <param name="folder">The folder in which the new Line object should be created.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Line(Folder folder)
        {
            // Obsolete form that creates the object inside the given folder instead of the
            // temporary one. A null folder makes folder.OID_Long throw NullReferenceException
            // inside the try; that is not a communication fault, so the general catch logs it and
            // rethrows.
            using (new Log4NetRuntimeContextScope("Line(ProxyBiz.Folder folder)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Same retry counter as the other constructors; only the ReliableChannelHelper
                    // calls change it.
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The liveness branch uses the session from the base parameterless
                                // constructor, just as the create call below does.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                }
                                else
                                {
                                    // CreateFromFolder_Long receives the caller's folder OID, and
                                    // the returned data is loaded into this proxy.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Line(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits the create only after the loop has ended without an exception.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new Line object with the given name and user text
        /// and adds it to the server.
        /// </summary>
        /// <param name="strName">The name of the new Line object.</param>
        /// <param name="strUserText">The user text of the new Line object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Line(string strName, string strUserText)
        {
            // Obsolete form that sets name and user text at creation time, so the server creates
            // the object in the temporary line folder with both values already applied. Both
            // strings are passed through unchanged, and null handling is left to the server.
            using (new Log4NetRuntimeContextScope("Line(string strName,string strUserText)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                }
                                else
                                {
                                    // No folder is given, so the temporary line folder is used, as
                                    // in Line().
                                    long lFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Line).OID_Long;
                                    // A single server call creates the object with its name and
                                    // user text, and LoadData fills the proxy from the answer.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(lFolderOid,strName,strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Line(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop exactly as in the other constructors.
                    transactionScope.Commit();
                }
            }
        }

         /// <summary>
         /// Creates a new Line object with the given name and user text
         /// and adds it to the server into the given folder.
         /// </summary>
         /// <param name="folder">The folder in which the new Line object should be created.</param>
         /// <param name="strName">The name of the new Line object.</param>
         /// <param name="strUserText">The user text of the new Line object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Line(Folder folder, string strName, string strUserText)
        {
            // Obsolete form that combines an explicit folder with name and user text. A null
            // folder fails on folder.OID_Long and is logged and rethrown by the general catch.
            using (new Log4NetRuntimeContextScope("Line(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                }
                                else
                                {
                                    // The folder OID, name and user text all go to the server in
                                    // one call, and the returned data becomes this proxy.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Line(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // The create is committed only after the loop.
                    transactionScope.Commit();
                }  
            }
        }

		/// <summary>
		/// Creates a new Line object with the given name
		/// and adds it to the server into the given folder.
		/// </summary>	
		/// <param name="folder">The folder in which the new Line object should be created.</param>
		/// <param name="strName">The name of the new Line object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Line(Folder folder, string strName)
		{
            // Obsolete form with an explicit folder and a name, but no user text. It uses
            // CreateFromFolderWithName_Long instead of the variant that takes user text.
            using (new Log4NetRuntimeContextScope("Line(ProxyBiz.Folder folder,string strName)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                }
                                else
                                {
                                    // One server call creates the named object in the given
                                    // folder, and LoadData copies the result into this proxy.
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Line(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit after the loop ends.
                    transactionScope.Commit();
                }  
            }
		}

       /// <summary>
       /// Creates a new Line object and adds it to the server.
       /// </summary>
       public Line(Session session)
            : base(session)
        {
            // Creates the line in the temporary line folder, like Line(), but the session is
            // passed to the base constructor. SessionInstance, the channel and the temporary
            // folder therefore all come from that session.
            using (new Log4NetRuntimeContextScope("Line(ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // A dead service with a session that is not initializing triggers
                                // the liveness check instead of the create call.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                }
                                else
                                {
                                    // The temporary line folder is looked up on the session that
                                    // was passed in.
                                    long lFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Line).OID_Long;
                                    // The created object's data is loaded into this proxy, which
                                    // registers it in that session's cache.
                                    LoadData(GetChannel().CreateFromFolder_Long(lFolderOid));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Line(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits the explicit-session create.
                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Creates a new Line object and adds it to the server.
        /// </summary>
        /// <param name="folder">The folder in which the new Line object should be created.</param>
        public Line(Folder folder, Session session)
            : base(session)
        {
            // Creates the line in the given folder on the given session. A null folder throws
            // NullReferenceException on folder.OID_Long, which the general catch logs and
            // rethrows.
            using (new Log4NetRuntimeContextScope("Line(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                }
                                else
                                {
                                    // The create call targets the caller's folder instead of the
                                    // temporary one.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Line(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit after the loop.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new Line object with the given name and user text
        /// and adds it to the server.
        /// </summary>
        /// <param name="strName">The name of the new Line object.</param>
        /// <param name="strUserText">The user text of the new Line object.</param>
        public Line(string strName, string strUserText, Session session)
            : base(session)
        {
            // Creates the line with name and user text in the temporary line folder of the given
            // session.
            using (new Log4NetRuntimeContextScope("Line(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                }
                                else
                                {
                                    // The folder lookup happens inside each attempt, so a retry
                                    // reads it again.
                                    long lFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Line).OID_Long;
                                    // The name and user text are applied by the server at
                                    // creation; the proxy learns them from the returned data.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(lFolderOid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Line(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits once the loop has ended without an exception.
                    transactionScope.Commit();
                }
            }
        }

         /// <summary>
         /// Creates a new Line object with the given name and user text
         /// and adds it to the server into the given folder.
         /// </summary>
         /// <param name="folder">The folder in which the new Line object should be created.</param>
         /// <param name="strName">The name of the new Line object.</param>
         /// <param name="strUserText">The user text of the new Line object.</param>
        public Line(Folder folder,string strName, string strUserText, Session session)
            : base (session)
        {
            // Creates the line with name and user text in the given folder on the given session.
            // This is the most fully specified create overload.
            using (new Log4NetRuntimeContextScope("Line(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                }
                                else
                                {
                                    // One call carries the folder OID, name and user text; the
                                    // answer is loaded into this proxy.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Line(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commit after the loop.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new Line object with the given name
        /// and adds it to the server into the given folder.
        /// </summary>   
        /// <param name="folder">The folder in which the new Line object should be created.</param>
        /// <param name="strName">The name of the new Line object.</param>
        public Line(Folder folder, string strName, Session session)
            : base(session)
        {
            // Creates the named line in the given folder on the given session, without user text.
            using (new Log4NetRuntimeContextScope("Line(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                }
                                else
                                {
                                    // The folder OID and name go to the server, and the created
                                    // object's data is copied into this proxy.
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (SocketException exception)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Line(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Commits the named create.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Loads an existing Line object from the server with the given OID of type long.
        /// </summary>
        /// <param name="nOid">The OID of the Line object.</param>
        internal Line(long nOid, Session session)
            : base(session)
        {
            // Loads an existing object by OID through the retry loop in Load(long). Nothing is
            // created on the server.
            Load(nOid);
        }

        internal Line(string strPath, Session session)
            : base(session)
		{
            // Loads an existing object by its path string. The server resolves the path in
            // Load(string).
            Load(strPath);
		}

		/// <summary>
		/// Wraps data that has already been fetched, so there is no server round trip. LoadObjects
		/// uses this constructor for the results of its batch call.
		/// </summary>
		internal Line(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line data, Session session)
			: base(session)
		{
			LoadData(data);
		}
		
		/// <summary>
		/// Direct cast of the general contract. Data that is not the line contract type throws
		/// InvalidCastException here, whereas LoadDataFromBase silently ignores such data.
		/// </summary>
		internal Line(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
			: base(session)
		{
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line)data);
		}

		/// <summary>
		/// Batch load. Ids already in the session cache are served from there, and the rest are
		/// fetched in one LoadMultiple call. The caller's idsOfObjects list is changed: cached ids
		/// are removed from it. Example: ids [1, 2, 3] with 2 cached gives retValue {2} and a list
		/// [1, 3]. If the server then returns {1: data, 3: null}, the result is {2, 1} and id 3 is
		/// absent.
		/// </summary>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
		{
            Dictionary<long, NamedObjectBase> retValue = 
				new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

            // Check the cache
            foreach (long nOid in idsOfObjects)
            {
            	// The "as Line" cast means a cache entry of another type under the same OID is
            	// treated as not cached.
            	Line proxy = session.ObjectCache.GetServerObject(nOid) as Line;
                if (proxy != null)
                {
                    retValue.Add(nOid, proxy);
                }
            }

            // Remove found objects from id list
            foreach (KeyValuePair<long, NamedObjectBase> pair in retValue)
            {
                // Entries are removed from the caller's list, not from a copy, so a caller that
                // reuses the list afterwards sees only the ids that were not cached.
                idsOfObjects.Remove(pair.Key);
            }

			// When every id was cached, no server call is made.
			if (idsOfObjects.Count == 0)
            {
                return retValue;
            }

            // Stays null if the loop ends without a successful call; the method then returns only
            // the cached entries.
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line> contractReturns = null;
            int nRetryCounter = 0;
            // There is no instance here, so the retry loop works on the session argument directly
            // and takes no lock.
            while (nRetryCounter < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref nRetryCounter);
                    }
                    else
                    {
                        // The channel comes straight from SessionManager because there is no
                        // instance whose GetChannel could be used. All remaining ids go in one
                        // request.
                        contractReturns = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILine>("ILine", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, session);
                }
                catch (SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, session);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            
            if (contractReturns != null)
            {
                foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line> pair in contractReturns)
                {
                    // A null value from the server is skipped, so an id the server could not load
                    // is simply missing from the result rather than mapped to null.
                    if (pair.Value != null)
                    {
                        // Each new proxy runs LoadData, which adds it to the session cache, so a
                        // later batch asking for the same id finds it there.
                        Line proxy = new Line(pair.Value, session);
                        retValue.Add(pair.Key, proxy);
                    }
                }
            }
            return retValue;
		}

        /// <summary>
        /// Fetches one object by OID with LoadNi_Long under the usual retry loop. On success it
        /// returns from inside the lock and the loop. There is no transaction, because nothing is
        /// written.
        /// </summary>
        void Load(long nOid)
        {
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                            // The contract is loaded into this instance, which receives the OID
                            // from the data (remapped if negative).
                            var contractReturn = GetChannel().LoadNi_Long(nOid);
                            LoadData(contractReturn);
                            SessionInstance.IsServiceAlive = true;
                            // return rather than break: nothing follows the loop in this method.
                            return;
                        }
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
					}
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // The log text still says int although the OID is long.
                        Logger.DoLog("Line.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

		/// <summary>
		/// Path-based counterpart of Load(long), with the same retry loop. The server resolves
		/// strPath through LoadNi.
		/// </summary>
		void Load(string strPath)
		{
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                            // Server-side lookup by path. The OID of this proxy is taken from the
                            // returned data.
                            var contractReturn = GetChannel().LoadNi(strPath);
                            LoadData(contractReturn);
                            SessionInstance.IsServiceAlive = true;
                            // Successful path load; leaves the method directly.
                            return;
                        }
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
					}
                    catch (SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Line.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
				}
			}
		}

		/// <summary>
		/// Used by code that holds only the general contract type. Data that is not line data is
		/// ignored without error, so such a call leaves the proxy unchanged.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line foo = 
				data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line;
			if (foo != null)
			{
				LoadData(foo);
			}
		}

		/// <summary>
		/// The single place where contract data is copied into this proxy and its children. It runs
		/// under LockObject. On the first call it creates each collection. On later calls it
		/// reconciles the existing collections and child objects, so references held by callers
		/// stay valid. IsLoaded is false for the whole copy and becomes true only at the very end.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Line data)
        {
            lock (LockObject)
            {
                // data.OID_Long is read here first, so a null data argument fails at this point
                // before any state changes.
                Logger.DoLog("Loading Line with OID: {0}", data.OID_Long);

                // A resource object is loaded once. Any later LoadData on a loaded resource object
                // returns here without touching a field, so Reload has no effect on it.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                
                // Cleared before any field changes. Code that reads IsLoaded during the copy, or
                // after an exception part way through, sees the object as not loaded, because the
                // flag is only set again at the end.
                IsLoaded = false;
     
				// A negative OID that has an entry in SessionInstance.MapOids is replaced by the
				// mapped value, and the data object itself is changed. Example: MapOids {-5: 120}
				// and data OID -5 gives OID 120 in both the data and this proxy. A negative OID
				// without an entry is kept.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

                // The OID is set before base.LoadData and before caching, so the cache key below
                // is the final, possibly remapped id.
                SetOid(data.OID_Long);
                base.LoadData(data);  
                // The proxy is registered under its named-object id on every non-skipped load;
                // repeated loads register the same OID again.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // Value values
                _fieldStationInLineOptions = (StationInLineOptions)data.StationInLineOptions_Int;
                _fieldLineHandlingOptions = (LineHandlingOptions)data.LineHandlingOptions_Int;

                // Class Collection Values
                if (_fieldStationInLines == null)
                {
                    // Resource objects get a list without an association id and without change
                    // handlers, so this class does not forward edits to their station list to the
                    // server.
                    if (IsResourceObject)
                    {
                        _fieldStationInLines = new ListProxy<StationInLine>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // For ordinary lines, the list knows its association id, which
                        // ProcessCreateNotification and the handlers below rely on.
                        _fieldStationInLines = new ListProxy<StationInLine>(SessionInstance, this, AssociationId.Line_m_spStationInLines, false, false);
                        
                        // The handlers are attached only when the list is first created. Because
                        // the list object is kept for the life of the proxy, reloads never attach
                        // them a second time.
                        _fieldStationInLines.ListAdding += new ListChangeEvent(OnStationInLinesAdding);
                        _fieldStationInLines.ListRemoving += new ListChangeEvent(OnStationInLinesRemoving);
                        _fieldStationInLines.ListClearing += new ListChangeEvent(OnStationInLinesClearing);
                        _fieldStationInLines.ListSwapping += new ListChangeEvent(OnStationInLinesSwapping);
                        _fieldStationInLines.ListMoving += new ListChangeEvent(OnStationInLinesMoving);
                    }
                    // Null station data leaves the new list empty on first load; on a reload, the
                    // same null clears the existing list.
                    if (data.StationInLines != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine innerData in data.StationInLines)
                        {
                            // Reuses a known proxy for the child or creates one, with the list as
                            // parent and the station association id. Children are appended in the
                            // order the data lists them.
                            var proxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine, StationInLine>(SessionInstance, innerData, _fieldStationInLines, AssociationId.Line_m_spStationInLines, false);
                            _fieldStationInLines.AddInternal(proxy, -1);            
                        }
                    }                    
                }
                else
                {
                    if (data.StationInLines != null)
                    {
                        // The helper matches existing proxies to positions in the incoming data.
                        // The loop below looks them up with the int position i, which converts to
                        // the long key.
                        Dictionary<long, StationInLine> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldStationInLines, data.StationInLines);
                        List<StationInLine> listData = new List<StationInLine>(data.StationInLines.Count);
                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine d in data.StationInLines)
                        {
                            StationInLine foo = null;
                            // Position i has an existing proxy: it is refreshed in place with
                            // LoadData, so callers holding it see the new values. Example: if the
                            // helper returns {0: B}, entry 0 reloads B and entry 1 gets a fetched
                            // or new proxy.
                            if (newIndexesAndObjects.ContainsKey(i))
                            {
                                foo = newIndexesAndObjects[i];
                                foo.LoadData(d);
                            }
                            else 
                            {
                                // No existing proxy for this position, so one is fetched or
                                // created, as on first load.
                                foo = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine, StationInLine>(SessionInstance, d, _fieldStationInLines, AssociationId.Line_m_spStationInLines, false);
                            }
                            listData.Add(foo);
                            i++;
                        }
                        // SyncInternal receives the complete ordered list in one step, so the
                        // final order follows the server data exactly.
                        _fieldStationInLines.SyncInternal(listData);
                    }
                    else
                    {
                        // The server sent no station list, so the local one is emptied.
                        _fieldStationInLines.ClearInternal();
                    }
                }

                // Dictionary Values
                if (_fieldComments == null)
                {
                    // This one-element list is handed unchanged to both DictionaryProxy
                    // constructors below.
                    List<bool> blank = new List<bool> { false };
                    if (IsResourceObject)
                    {
                        // Resource objects get a dictionary without an association id or change
                        // handlers, matching the lists above.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, blank);
                    }
                    else
                    {
                        // Ordinary lines get the comments association id, and the three dictionary
                        // events are wired to the handlers that call the server.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Line_m_spComments, false, blank);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }
                    // Each incoming entry maps the comment key to a pair of server record id and
                    // text. The record id is stored with the entry through AddInternal's third
                    // argument.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> pair in data.Comments_CR_Long)
                        {
                            int key = pair.Key;
                            long id = pair.Value.Key;
                            string logicalValue = pair.Value.Value;
                            _fieldComments.AddInternal(key, logicalValue, id);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
				        // The helper compares the current dictionary with the incoming data and
				        // returns keys to remove; _fieldComments is passed by ref. Keys that are
				        // re-added below are taken off this list so they are not deleted again at
				        // the end.
				        List<int> idKeysToRemove = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> pair in data.Comments_CR_Long)
                        {
                            int key = pair.Key;
                            long id = pair.Value.Key;
                            string logicalValue = pair.Value.Value;
                            // An entry whose key and record id already exist is left as it is,
                            // text included; only a new or changed record id causes a replacement.
                            if (!_fieldComments.ContainsCollectionRecord(key, id))
                            {
                                // Example: locally key 3 has record 40, and the data has key 3
                                // with record 41 and text "x". Record 41 is not found and key 3
                                // exists, so the old entry is removed, 3 is dropped from
                                // idKeysToRemove, and key 3 is re-added with record 41 and "x".
                                if (_fieldComments.ContainsKey(key))
                                {
                                    _fieldComments.RemoveInternal(key);
							        idKeysToRemove.Remove(key);
                                }	
                                _fieldComments.AddInternal(key, logicalValue, id);
                            }
                        }
                        // Removals run after all additions and replacements, using whatever keys
                        // are still left on the helper's list.
                        foreach (int key in idKeysToRemove)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // No comment data from the server empties the local dictionary.
                        _fieldComments.ClearInternal();
                    }              
                }

                // Class Collection Values
                if (_fieldProcessAttributes == null)
                {
                    // Process attributes are created exactly like the station list: without an
                    // association id or handlers for resource objects, with both for ordinary
                    // lines.
                    if (IsResourceObject)
                    {
                        _fieldProcessAttributes = new ListProxy<ProcessAttribute>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldProcessAttributes = new ListProxy<ProcessAttribute>(SessionInstance, this, AssociationId.Line_m_spProcessAttributes, false, false);
                        
                        // As with the station list, these five handlers are attached once, when
                        // the list is first created.
                        _fieldProcessAttributes.ListAdding += new ListChangeEvent(OnProcessAttributesAdding);
                        _fieldProcessAttributes.ListRemoving += new ListChangeEvent(OnProcessAttributesRemoving);
                        _fieldProcessAttributes.ListClearing += new ListChangeEvent(OnProcessAttributesClearing);
                        _fieldProcessAttributes.ListSwapping += new ListChangeEvent(OnProcessAttributesSwapping);
                        _fieldProcessAttributes.ListMoving += new ListChangeEvent(OnProcessAttributesMoving);
                    }
                    if (data.ProcessAttributes != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute innerData in data.ProcessAttributes)
                        {
                            // Children are created or reused with the process-attribute
                            // association id and appended in data order.
                            var proxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute, ProcessAttribute>(SessionInstance, innerData, _fieldProcessAttributes, AssociationId.Line_m_spProcessAttributes, false);
                            _fieldProcessAttributes.AddInternal(proxy, -1);            
                        }
                    }                    
                }
                else
                {
                    if (data.ProcessAttributes != null)
                    {
                        // Existing proxies are matched to positions in the new data, and the int
                        // index i is used as the lookup key.
                        Dictionary<long, ProcessAttribute> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldProcessAttributes, data.ProcessAttributes);
                        List<ProcessAttribute> listData = new List<ProcessAttribute>(data.ProcessAttributes.Count);
                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute d in data.ProcessAttributes)
                        {
                            ProcessAttribute foo = null;
                            if (newIndexesAndObjects.ContainsKey(i))
                            {
                                foo = newIndexesAndObjects[i];
                                // A matched proxy is reloaded in place rather than replaced.
                                foo.LoadData(d);
                            }
                            else 
                            {
                                foo = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessAttribute, ProcessAttribute>(SessionInstance, d, _fieldProcessAttributes, AssociationId.Line_m_spProcessAttributes, false);
                            }
                            listData.Add(foo);
                            i++;
                        }
                        // The whole ordered result replaces the contents in one step.
                        _fieldProcessAttributes.SyncInternal(listData);
                    }
                    else
                    {
                        // Missing process-attribute data clears the list.
                        _fieldProcessAttributes.ClearInternal();
                    }
                }

                // The current child is reused only when both its OID and its object type match the
                // incoming data; it is then reloaded in place. Any mismatch swaps in the proxy
                // returned by GetOrCreateNonserver, with this line as parent.
                if (data.BoardWidthRestriction != null)
                {
                    if (_fieldBoardWidthRestriction != null && _fieldBoardWidthRestriction.OID_Long == data.BoardWidthRestriction.OID_Long && _fieldBoardWidthRestriction.ObjectType == (ObjectType)data.BoardWidthRestriction.ObjectType_Int)
                    {
                        _fieldBoardWidthRestriction.LoadData(data.BoardWidthRestriction);
                    }
                    else
                    {
                        _fieldBoardWidthRestriction = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardWidthRestriction, BoardWidthRestriction>(SessionInstance, data.BoardWidthRestriction, this, AssociationId.Line_m_spBoardWidthRestriction, false);
                    }
                }
                else
                {
                    // No restriction in the data means the line has none, so the field is cleared.
                    _fieldBoardWidthRestriction = null;
                }

                // Class Collection Values
                if (_fieldExternalLinks == null)
                {
                    // External links get the same resource and non-resource treatment as the
                    // station list.
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Line_m_spExternalLinks, false, false);
                        
                        // Handlers are wired once per list object.
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink innerData in data.ExternalLinks)
                        {
                            // Each link proxy is created or reused with the external-link
                            // association id and appended in data order.
                            var proxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, innerData, _fieldExternalLinks, AssociationId.Line_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(proxy, -1);            
                        }
                    }                    
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // Position-based matching, as for stations and process attributes.
                        Dictionary<long, ExternalLink> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> listData = new List<ExternalLink>(data.ExternalLinks.Count);
                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink d in data.ExternalLinks)
                        {
                            ExternalLink foo = null;
                            if (newIndexesAndObjects.ContainsKey(i))
                            {
                                foo = newIndexesAndObjects[i];
                                // A matched link is refreshed in place.
                                foo.LoadData(d);
                            }
                            else 
                            {
                                foo = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, d, _fieldExternalLinks, AssociationId.Line_m_spExternalLinks, false);
                            }
                            listData.Add(foo);
                            i++;
                        }
                        // The final order follows the data.
                        _fieldExternalLinks.SyncInternal(listData);
                    }
                    else
                    {
                        // No link data empties the local list.
                        _fieldExternalLinks.ClearInternal();
                    }
                }

                if (_fieldPrintersInLine == null)
                {
                    // The printer list always gets an association id and change handlers, for
                    // resource lines too. Its last constructor argument is true, whereas the three
                    // lists above pass false.
                    _fieldPrintersInLine = new ListProxy<PrinterInLine>(SessionInstance, this, AssociationId.Line_m_spPrintersInLine, false, true);
                    _fieldPrintersInLine.ListAdding += new ListChangeEvent(OnPrintersInLineAdding);
                    _fieldPrintersInLine.ListRemoving += new ListChangeEvent(OnPrintersInLineRemoving);
                    _fieldPrintersInLine.ListClearing += new ListChangeEvent(OnPrintersInLineClearing);
                    // First load appends every printer entry in data order.
                    if (data.PrintersInLine != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine innerData in data.PrintersInLine)
                        {
                            PrinterInLine foo = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine, PrinterInLine>(SessionInstance, innerData, _fieldPrintersInLine, AssociationId.Line_m_spPrintersInLine, false);
                            _fieldPrintersInLine.AddInternal(foo, -1);            
                        }
                    }                    
                }
                else
                {
                    if (data.PrintersInLine != null)
                    {
                        // toRemove is computed from the current list and the incoming data before
                        // any additions take place.
                        List<PrinterInLine> toRemove = CollectionHelper.GetListItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine, PrinterInLine>(ref _fieldPrintersInLine, data.PrintersInLine);
                        // Entries are not re-synchronised by position: an entry already contained
                        // in the list is not added again, and any new entry is appended after the
                        // existing ones.
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine innerData in data.PrintersInLine)
                        {
                            PrinterInLine foo = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterInLine, PrinterInLine>(SessionInstance, innerData, _fieldPrintersInLine, AssociationId.Line_m_spPrintersInLine, false);
                            if (!_fieldPrintersInLine.Contains(foo))
                            {
                                _fieldPrintersInLine.AddInternal(foo, -1);
                            }
                        }
                        // Removals run after the additions. Example: current [P1, P2] and data
                        // [P2, P3]; if the helper returns [P1], then P3 is appended and P1 is
                        // removed, giving [P2, P3].
                        foreach (PrinterInLine disconnect in toRemove)
                        {
                            _fieldPrintersInLine.RemoveInternal(disconnect);
                        }
                    }
                    else
                    {
                        // No printer data clears the list.
                        _fieldPrintersInLine.ClearInternal();
                    }
                }

                if (_fieldGenericDevicesInLine == null)
                {
                    // Generic devices follow the printer rule: an association id and handlers are
                    // always present, with true as the last argument.
                    _fieldGenericDevicesInLine = new ListProxy<GenericDeviceInLine>(SessionInstance, this, AssociationId.Line_m_spGenericDevicesInLine, false, true);
                    _fieldGenericDevicesInLine.ListAdding += new ListChangeEvent(OnGenericDevicesInLineAdding);
                    _fieldGenericDevicesInLine.ListRemoving += new ListChangeEvent(OnGenericDevicesInLineRemoving);
                    _fieldGenericDevicesInLine.ListClearing += new ListChangeEvent(OnGenericDevicesInLineClearing);
                    if (data.GenericDevicesInLine != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine innerData in data.GenericDevicesInLine)
                        {
                            // First load appends the generic devices in data order.
                            GenericDeviceInLine foo = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine, GenericDeviceInLine>(SessionInstance, innerData, _fieldGenericDevicesInLine, AssociationId.Line_m_spGenericDevicesInLine, false);
                            _fieldGenericDevicesInLine.AddInternal(foo, -1);            
                        }
                    }                    
                }
                else
                {
                    if (data.GenericDevicesInLine != null)
                    {
                        // The set of items to remove is fixed before additions.
                        List<GenericDeviceInLine> toRemove = CollectionHelper.GetListItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine, GenericDeviceInLine>(ref _fieldGenericDevicesInLine, data.GenericDevicesInLine);
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine innerData in data.GenericDevicesInLine)
                        {
                            GenericDeviceInLine foo = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GenericDeviceInLine, GenericDeviceInLine>(SessionInstance, innerData, _fieldGenericDevicesInLine, AssociationId.Line_m_spGenericDevicesInLine, false);
                            // Only devices not already in the list are appended, so the existing
                            // order is kept.
                            if (!_fieldGenericDevicesInLine.Contains(foo))
                            {
                                _fieldGenericDevicesInLine.AddInternal(foo, -1);
                            }
                        }
                        // Removals happen last.
                        foreach (GenericDeviceInLine disconnect in toRemove)
                        {
                            _fieldGenericDevicesInLine.RemoveInternal(disconnect);
                        }
                    }
                    else
                    {
                        // Missing generic-device data clears the list.
                        _fieldGenericDevicesInLine.ClearInternal();
                    }
                }

                // Topology uses the same rule as the board width restriction: reload in place when
                // OID and object type match, otherwise replace, and clear on null.
                if (data.Topology != null)
                {
                    if (_fieldTopology != null && _fieldTopology.OID_Long == data.Topology.OID_Long && _fieldTopology.ObjectType == (ObjectType)data.Topology.ObjectType_Int)
                    {
                        _fieldTopology.LoadData(data.Topology);
                    }
                    else
                    {
                        // A new or cached topology proxy is attached with this line as parent and
                        // the topology association id.
                        _fieldTopology = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineTopology, LineTopology>(SessionInstance, data.Topology, this, AssociationId.Line_m_spTopology, false);
                    }
                }
                else
                {
                    // The line has no topology in the data, so the field is cleared.
                    _fieldTopology = null;
                }

                if (_fieldInspectionSystemsInLine == null)
                {
                    // Inspection systems follow the printer rule, with an association id and
                    // handlers regardless of resource status.
                    _fieldInspectionSystemsInLine = new ListProxy<InspectionSystemInLine>(SessionInstance, this, AssociationId.Line_m_spInspectionSystemsInLine, false, true);
                    _fieldInspectionSystemsInLine.ListAdding += new ListChangeEvent(OnInspectionSystemsInLineAdding);
                    _fieldInspectionSystemsInLine.ListRemoving += new ListChangeEvent(OnInspectionSystemsInLineRemoving);
                    _fieldInspectionSystemsInLine.ListClearing += new ListChangeEvent(OnInspectionSystemsInLineClearing);
                    if (data.InspectionSystemsInLine != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine innerData in data.InspectionSystemsInLine)
                        {
                            // First load appends the inspection systems in data order.
                            InspectionSystemInLine foo = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine, InspectionSystemInLine>(SessionInstance, innerData, _fieldInspectionSystemsInLine, AssociationId.Line_m_spInspectionSystemsInLine, false);
                            _fieldInspectionSystemsInLine.AddInternal(foo, -1);            
                        }
                    }                    
                }
                else
                {
                    if (data.InspectionSystemsInLine != null)
                    {
                        // Removal candidates are computed before the add pass.
                        List<InspectionSystemInLine> toRemove = CollectionHelper.GetListItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine, InspectionSystemInLine>(ref _fieldInspectionSystemsInLine, data.InspectionSystemsInLine);
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine innerData in data.InspectionSystemsInLine)
                        {
                            InspectionSystemInLine foo = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine, InspectionSystemInLine>(SessionInstance, innerData, _fieldInspectionSystemsInLine, AssociationId.Line_m_spInspectionSystemsInLine, false);
                            // Contains stops an entry that is already present from being added a
                            // second time.
                            if (!_fieldInspectionSystemsInLine.Contains(foo))
                            {
                                _fieldInspectionSystemsInLine.AddInternal(foo, -1);
                            }
                        }
                        // Stale entries are removed after the additions.
                        foreach (InspectionSystemInLine disconnect in toRemove)
                        {
                            _fieldInspectionSystemsInLine.RemoveInternal(disconnect);
                        }
                    }
                    else
                    {
                        // No inspection-system data clears the list.
                        _fieldInspectionSystemsInLine.ClearInternal();
                    }
                }

				// The object type is set explicitly to Line after every full load.
				UpdateObjectType(ObjectType.Line);

				// OnLoadDataComplete runs while IsLoaded is still false, so code in that hook
				// still sees the object as not loaded.
				OnLoadDataComplete(data);
				// Set only after every step above has succeeded; an exception earlier leaves it
				// false.
				IsLoaded = true;
            }
        }

        
        /// <summary>
        /// Reload path without the retry loop and without a liveness check: one call by the current
        /// OID. Any exception is logged and rethrown, and the service flag is set only on success.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    var contractReturn = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(contractReturn);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Reloads all properties from the server.
        /// </summary>
        public override void Reload()
        {
            // Refreshes from the server by the current OID, under the retry loop and the lock.
            // Because LoadData returns early for a loaded resource object, this call does not
            // refresh resource lines.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            }
                            else
                            {
                                // The same contract call as Load(long), using the OID this proxy
                                // already holds.
                                var contractReturn = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(contractReturn);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                        }
                        catch (SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Line.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #region Event handling


        /// <summary>
        /// Raised by the station list when an entry is added. It sends the entry's OID to the
        /// server in its own transaction. It makes one attempt without the retry loop, so a
        /// communication error reaches whoever changed the list. The -1 result is fixed; among
        /// these handlers only OnCommentsAdding returns a server value.
        /// </summary>
        private long OnStationInLinesAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnStationInLinesAdding"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // ValidateObjectSessionInstances runs on the item before any server call, so a
                    // failed check leaves the server untouched.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().StationInLinesAdd_Long(OID_Long, ((StationInLine)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnStationInLinesRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnStationInLinesRemoving"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The server receives the entry's current index in StationInLines rather
                        // than its OID, so the entry must still be in the list when this event
                        // fires.
                        GetChannel().StationInLinesRemove_Long(OID_Long, StationInLines.IndexOf(((StationInLine)args.Item)));
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnStationInLinesClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnStationInLinesClearing"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears every station entry on the server for this line.
                        GetChannel().StationInLinesClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnStationInLinesSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnStationInLinesSwapping"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 from the list event are passed unchanged to the
                        // server's swap call.
                        GetChannel().StationInLinesSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }
        
        private long OnStationInLinesMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnStationInLinesMoving"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are passed unchanged to the server's move call.
                        GetChannel().StationInLinesMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }
        /// <summary>
        /// Raised when a comment is added. The key and value are cast from the event arguments, so
        /// they must be an int and a string.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // This is the only handler here whose result comes from the server
                        // (CommentsAdd2_Long) instead of the fixed -1.
                        nProxyId = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Comments are removed on the server by key, not by record id.
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears all comments of this line on the server.
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        /// <summary>
        /// Process-attribute add: validates the item and sends its OID, with one attempt inside a
        /// transaction.
        /// </summary>
        private long OnProcessAttributesAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnProcessAttributesAdding"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // The item is cast to ProcessAttribute, so the list must contain only that
                        // type.
                        GetChannel().ProcessAttributesAdd_Long(OID_Long, ((ProcessAttribute)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnProcessAttributesRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnProcessAttributesRemoving"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // As for stations, removal is sent by the item's current index in
                        // ProcessAttributes.
                        GetChannel().ProcessAttributesRemove_Long(OID_Long, ProcessAttributes.IndexOf(((ProcessAttribute)args.Item)));
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnProcessAttributesClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnProcessAttributesClearing"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears the process attributes on the server.
                        GetChannel().ProcessAttributesClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnProcessAttributesSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnProcessAttributesSwapping"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The event's two values go to the server swap unchanged.
                        GetChannel().ProcessAttributesSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }
        
        private long OnProcessAttributesMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnProcessAttributesMoving"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The event's two values go to the server move unchanged.
                        GetChannel().ProcessAttributesMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }


        /// <summary>
        /// External-link add: validates the item, then sends its OID.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // A single attempt, with no retry loop; failures propagate to the list
                        // operation.
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // External links are also removed by current index, taken before the local
                        // removal.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf(((ExternalLink)args.Item)));
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears the external links on the server.
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Swap values are passed through as given.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }
        
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Move values are passed through as given.
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }


        /// <summary>
        /// Printer add: validates the item and sends its OID. The printer list has no swap or move
        /// handlers.
        /// </summary>
        private long OnPrintersInLineAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPrintersInLineAdding"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // The item is cast to PrinterInLine before its OID is read.
                        GetChannel().PrintersInLineAdd_Long(OID_Long, ((PrinterInLine)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnPrintersInLineRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPrintersInLineRemoving"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Unlike the first three lists, printers are removed by OID, so their
                        // position does not matter.
                        GetChannel().PrintersInLineRemove_Long(OID_Long, ((PrinterInLine)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnPrintersInLineClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnPrintersInLineClearing"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears the printers on the server.
                        GetChannel().PrintersInLineClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }


        /// <summary>
        /// Generic-device add: validates the item, then sends its OID.
        /// </summary>
        private long OnGenericDevicesInLineAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnGenericDevicesInLineAdding"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // One server call inside the handler's own transaction.
                        GetChannel().GenericDevicesInLineAdd_Long(OID_Long, ((GenericDeviceInLine)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnGenericDevicesInLineRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnGenericDevicesInLineRemoving"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Removal by OID, like printers.
                        GetChannel().GenericDevicesInLineRemove_Long(OID_Long, ((GenericDeviceInLine)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnGenericDevicesInLineClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnGenericDevicesInLineClearing"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears the generic devices on the server.
                        GetChannel().GenericDevicesInLineClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }


        /// <summary>
        /// Inspection-system add: validates the item, then sends its OID.
        /// </summary>
        private long OnInspectionSystemsInLineAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnInspectionSystemsInLineAdding"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // The item is cast to InspectionSystemInLine before its OID is read.
                        GetChannel().InspectionSystemsInLineAdd_Long(OID_Long, ((InspectionSystemInLine)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnInspectionSystemsInLineRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnInspectionSystemsInLineRemoving"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Removal by OID, like printers.
                        GetChannel().InspectionSystemsInLineRemove_Long(OID_Long, ((InspectionSystemInLine)args.Item).OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }

        private long OnInspectionSystemsInLineClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnInspectionSystemsInLineClearing"))
            {
                long nProxyId = -1;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Clears the inspection systems on the server.
                        GetChannel().InspectionSystemsInLineClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nProxyId;
            }
        }
        #endregion
        
        #endregion ========================================================


		#region === Properties ============================================

        /// <summary>
        /// Object property that accesses the stations in a specific line.  Useful
        /// for changing the order of stations in a line, deleting individual or
        /// all stations in a line, etc.
        /// </summary>
        [Documentation("Object property that accesses the stations in a specific line.  Useful for changing the order of stations in a line, deleting individual or all stations in a line, etc.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("StationInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.StationInLineCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<StationInLine> StationInLines
        {
            get
            {
                // Returns the live list object, which is null before the first load. Changes made
                // through it go to the server only on ordinary lines, where the handlers are
                // attached.
                return _fieldStationInLines; 
            }
        }

        /// <summary>
        /// The station connection option of the line. Describes conveyor configuration used by stations in a line 
        /// (all stations in a line must share the same conveyor configuration).
        /// </summary>
        [DefaultValue(StationInLineOptions.Undefined)]
        [Documentation("The station connection option of the line. Describes conveyor configuration used by stations in a line (all stations in a line must share the same conveyor configuration).")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public StationInLineOptions StationInLineOptions
        {
            get 
            { 
            	// Returns the last loaded, set or notified value; no server call.
            	return _fieldStationInLineOptions;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.StationInLineOptions StationInLineOptions"))
                {
                    // An equal value returns at once, with no server call and no rollback entry.
                    if (_fieldStationInLineOptions.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // The new value goes to the server first, as its integer
                                        // form. Only after that succeeds is the old value recorded
                                        // and the field replaced, so a failed call leaves both
                                        // unchanged.
                                        GetChannel().set_StationInLineOptions_Int_Long(OID_Long, (int)value);
                                        // RollbackManager receives the value from before the
                                        // change, which IUndo.Undo can later swap back into the
                                        // field.
                                        RollbackManager.Set(_fieldStationInLineOptions, PropertyId.Line_StationInLineOptions, this);
                                        _fieldStationInLineOptions = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Line:ProxyBizTypes.StationInLineOptions StationInLineOptions: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Possibility to move the PCB to output Conveyor or to the end of line if Barcode is not readable.
        /// </summary>
        [DefaultValue(LineHandlingOptions.UfoMovePcbToOutputConveyor)]
        [Documentation("Possibility to move the PCB to output Conveyor or to the end of line if Barcode is not readable.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public LineHandlingOptions LineHandlingOptions
        {
            get
            {
                // Local copy; it holds the default until the first load.
                return _fieldLineHandlingOptions; 
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.LineHandlingOptions LineHandlingOptions"))
                {
                    // Setting the current value is a no-op.
                    if (_fieldLineHandlingOptions.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // The server gets the integer form first; the field and
                                        // rollback entry follow only on success.
                                        GetChannel().set_LineHandlingOptions_Int_Long(OID_Long, (int)value);
                                        // The old value is recorded for undo before the field is
                                        // overwritten.
                                        RollbackManager.Set(_fieldLineHandlingOptions, PropertyId.Line_LineHandlingOptions, this);
                                        _fieldLineHandlingOptions = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Line:ProxyBizTypes.LineHandlingOptions LineHandlingOptions: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Comments
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                // Live dictionary; null before the first load.
                return _fieldComments; 
            }
        }

        /// <summary>
        /// List of assigned process attributes
        /// </summary>
        [Documentation("List of assigned process attributes")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ProcessAttribute", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ProcessAttributeCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<ProcessAttribute> ProcessAttributes
        {
            get
            {
                // Live process-attribute list; null before the first load.
                return _fieldProcessAttributes; 
            }
        }

        /// <summary>
        /// Contains the restrictions of the board width of the line, which will be checked by the optimizer. Might be null, if no limitations are to be checked.
        /// </summary>
        [Documentation("Contains the restrictions of the board width of the line, which will be checked by the optimizer. Might be null, if no limitations are to be checked.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        public BoardWidthRestriction BoardWidthRestriction
        {
            get
            {
                // Current child, or null when the line has no board width restriction.
                return _fieldBoardWidthRestriction; 
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.BoardWidthRestriction BoardWidthRestriction"))
                {
                    // The early exit applies only when a child exists and Equals the new value.
                    // Assigning null while the field is already null still goes to the server.
                    if (_fieldBoardWidthRestriction != null && _fieldBoardWidthRestriction.Equals(value))
                    {
                        return;
                    }
                    // The new value, which may be null, is validated before the transaction
                    // starts.
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // The old child is removed from the sub-object cache and
                                        // its parent cleared only when a different instance
                                        // replaces it; assigning the same instance keeps its
                                        // registration.
                                        if (_fieldBoardWidthRestriction != null && !ReferenceEquals(_fieldBoardWidthRestriction, value))
                                        {
                                            _fieldBoardWidthRestriction.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        if (value != null)
                                        {
                                            // The server is told the new child's OID before any
                                            // local state changes.
                                            GetChannel().set_BoardWidthRestriction_Long(OID_Long, value.OID_Long);
                                            RollbackManager.Set(_fieldBoardWidthRestriction, PropertyId.Line_BoardWidthRestriction, this);
                                            _fieldBoardWidthRestriction = value;
                                            // The new child gets this line as parent and is added
                                            // to this line's sub-object cache after the field is
                                            // updated.
                                            _fieldBoardWidthRestriction.SetParent(this, false, true);
                                            _fieldBoardWidthRestriction.AddToServerObjectSubObjectCache(this);
                                        }
                                        else
                                        {
                                            // Clearing is sent as a null OID, then recorded for
                                            // rollback, then applied locally.
                                            GetChannel().set_BoardWidthRestriction_Long(OID_Long, null);
                                            RollbackManager.Set(_fieldBoardWidthRestriction, PropertyId.Line_BoardWidthRestriction, this);
                                            _fieldBoardWidthRestriction = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Line:ProxyBiz.BoardWidthRestriction BoardWidthRestriction: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                return _fieldExternalLinks; 
            }
        }

        /// <summary>
        /// A set of all printers, which are part of the line. The location of the printers in the line has can be obtained by the line topology.
        /// </summary>
        [Documentation("A set of all printers, which are part of the line. The location of the printers in the line has can be obtained by the line topology.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("PrinterInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PrinterInLineCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<PrinterInLine> PrintersInLine
        {
            get
            {
                return _fieldPrintersInLine;
            }
        }

        /// <summary>
        /// All generic devices, which are part of the line
        /// </summary>
        [Documentation("All generic devices, which are part of the line")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("GenericDeviceInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.GenericDeviceInLineCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<GenericDeviceInLine> GenericDevicesInLine
        {
            get
            {
                return _fieldGenericDevicesInLine;
            }
        }

        /// <summary>
        /// Defines the topology, means the logical and physical order of the devices of the production line.
        /// </summary>
        [Documentation("Defines the topology, means the logical and physical order of the devices of the production line.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public LineTopology Topology
        {
            get
            {
                // Read-only: the topology changes only through LoadData and notifications.
                return _fieldTopology;
            }
        }

        /// <summary>
        /// Contains all inspection systems in the line context.
        /// </summary>
        [Documentation("Contains all inspection systems in the line context.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("InspectionSystemInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.InspectionSystemInLineCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<InspectionSystemInLine> InspectionSystemsInLine
        {
            get
            {
                return _fieldInspectionSystemsInLine;
            }
        }
        
        #region Reflected Properties
 
        /// <summary>
        /// [ProxyTypesModel.IsReflected]
        /// </summary>
        [Model(false)]
        public bool IsBoardWidthRestrictionEnabled
        {
            // Not cached: every read asks the server. If SessionInstance is null, or the loop ends
            // without a successful call, the getter returns false.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool IsBoardWidthRestrictionEnabled"))
                {
                    bool rval = false;
                    int nRetryCounter = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // The flag is read by the current OID on each access.
                                        rval = GetChannel().get_IsBoardWidthRestrictionEnabled_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Line:bool IsBoardWidthRestrictionEnabled: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return rval; 
                }
            } 
            // No equality check and no rollback entry: every assignment is sent, and Undo has no
            // case for this flag.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool IsBoardWidthRestrictionEnabled"))
                {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // The value is written straight to the server; nothing is
                                        // stored locally.
                                        GetChannel().set_IsBoardWidthRestrictionEnabled_Long(OID_Long, value);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Line:bool IsBoardWidthRestrictionEnabled: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
                
        #endregion
  
		#endregion ========================================================


		#region === Events/Delegates ======================================

        /// <summary>
        /// Adds one station to the line. If the station is already in the line, the call causes no changes.
        /// </summary>
        /// <param name="pStation">The station to add into the line.</param>
        public void AddStation ( Station pStation )
        {
            // Adds a station by OID. A null station is sent as a null OID, and the server decides
            // what that means. The business-rule hook runs after the commit. The local
            // StationInLines list is not reloaded here.
            using (new Log4NetRuntimeContextScope("AddStation_Long"))
            {
                // The outer try logs and rethrows any failure, including non-communication errors
                // from the inner loop, which has no general catch of its own.
                try
                {
                    // The OID is taken before the transaction, so a null station never has a
                    // member accessed.
                    long? pStation_OID = (pStation == null ? null : (long?)pStation.OID_Long);
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        GetChannel().AddStation_Long(OID_Long, pStation_OID);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                        }
                        // The add is committed before the hook runs, so BusinessRuleReload sees
                        // the committed state.
                        transactionScope.Commit();
                    }
                    // Runs outside the transaction and the lock.
                    OnAddStationBusinessRuleCheck(pStation);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.AddStation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Remove the station with the specified index in the line
        /// </summary>
        /// <param name="stationInLine">The station with this index will be removed.</param>
        public void Remove ( StationInLine stationInLine )
        {
            // The entry is sent to the server by its OID, and null becomes a null OID. There is no
            // local reload; afterwards the business-rule hook runs.
            using (new Log4NetRuntimeContextScope("Remove_Long"))
            {
                try
                {
                    long? stationInLine_OID = (stationInLine == null ? null : (long?)stationInLine.OID_Long);
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // Remove_Long is called with the line OID and the entry
                                        // OID.
                                        GetChannel().Remove_Long(OID_Long, stationInLine_OID);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                    // The hook is called after the commit and outside the lock.
                    OnRemoveBusinessRuleCheck(stationInLine);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.Remove(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Remove one or more stations from the line. 
        /// </summary>
        /// <param name="station">The station to remove.</param>
        public void Remove ( Station station )
        {
            // Removes by station OID through Remove2_Long. A null station is sent as a null OID.
            using (new Log4NetRuntimeContextScope("Remove2_Long"))
            {
                try
                {
                    long? station_OID = (station == null ? null : (long?)station.OID_Long);
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // One server call; retries are driven by the helpers as
                                        // elsewhere.
                                        GetChannel().Remove2_Long(OID_Long, station_OID);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                    // The post-commit hook refreshes the business rules.
                    OnRemove2BusinessRuleCheck(station);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.Remove2(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds the given station as main station to the line. Creates a LineDevice object internally.
        /// </summary>
        /// <param name="station">The station to add.</param>
        /// <returns>The created LineDevice object.</returns>
        public LineDevice AddDevice ( Station station )
        {
            // Adds a station as a line device. After the retry loop, Reload refreshes this line
            // from the server. The returned device data is then wrapped in a LineDevice proxy
            // parented to this line, and the result passes through the business-rule hook.
            using (new Log4NetRuntimeContextScope("AddDevice_Long"))
            {
                try
                {
                    long? station_OID = (station == null ? null : (long?)station.OID_Long);
                    LineDevice rval = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice contractReturn = null;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // The server returns the created device's data, or null,
                                        // which leaves rval null.
                                        contractReturn = GetChannel().AddDevice_Long(OID_Long, station_OID);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                            // Reload runs after the loop but still inside the lock and the
                            // transaction, whether or not the call succeeded, so the line's
                            // collections and topology are refreshed before the result is wrapped.
                            Reload();
                        }
                        if (contractReturn != null)
                        {
                            // The device data becomes a proxy parented to this line; the final
                            // true argument differs from the false passed for children in
                            // LoadData.
                            rval = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, contractReturn, this, true);
                        }
                        transactionScope.Commit();
                    }
                    // The hook returns its input unchanged, so rval is what the caller receives.
                    rval = OnAddDeviceBusinessRuleCheck(rval, station);
                    return rval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.AddDevice(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds the given station as main station to the line. Creates a LineDevice object internally.
        /// </summary>
        /// <param name="printer">The station to add.</param>
        /// <param name="addInFrontOfStations"></param>
        /// <returns>The created LineDevice object.</returns>
        public LineDevice AddDevice ( Printer printer, bool addInFrontOfStations )
        {
            // Adds a printer as a line device. addInFrontOfStations is forwarded to the server
            // unchanged; its effect is decided there.
            using (new Log4NetRuntimeContextScope("AddDevice2_Long"))
            {
                try
                {
                    long? printer_OID = (printer == null ? null : (long?)printer.OID_Long);
                    // Local copy of the flag, passed on to the channel call.
                    bool addInFrontOfStations_Copy = addInFrontOfStations;
                    LineDevice rval = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice contractReturn = null;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // AddDevice2_Long gets the line OID, the printer OID (or
                                        // null) and the flag.
                                        contractReturn = GetChannel().AddDevice2_Long(OID_Long, printer_OID, addInFrontOfStations_Copy);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                            // The line is reloaded before the returned device is wrapped, as in
                            // AddDevice(Station).
                            Reload();
                        }
                        if (contractReturn != null)
                        {
                            // With no device data returned, rval stays null and is passed to the
                            // hook as null.
                            rval = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, contractReturn, this, true);
                        }
                        transactionScope.Commit();
                    }
                    // The hook receives the original arguments, not the copies.
                    rval = OnAddDevice2BusinessRuleCheck(rval, printer, addInFrontOfStations);
                    return rval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.AddDevice2(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds the given generic device to the line. Creates a LineDevice object internally.
        /// </summary>
        /// <param name="device">The generic device to add.</param>
        /// <returns>The created LineDevice object.</returns>
        public LineDevice AddDevice ( GenericLineDevice device )
        {
            // Adds a generic device. The flow is the same as for stations: server call, Reload,
            // wrapping, then the business-rule hook.
            using (new Log4NetRuntimeContextScope("AddDevice3_Long"))
            {
                try
                {
                    long? device_OID = (device == null ? null : (long?)device.OID_Long);
                    LineDevice rval = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice contractReturn = null;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // The device OID is null when device was null.
                                        contractReturn = GetChannel().AddDevice3_Long(OID_Long, device_OID);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                            // Refreshes the whole line inside the lock after the loop.
                            Reload();
                        }
                        if (contractReturn != null)
                        {
                            // The result is parented to this line.
                            rval = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, contractReturn, this, true);
                        }
                        transactionScope.Commit();
                    }
                    // The hook passes rval through.
                    rval = OnAddDevice3BusinessRuleCheck(rval, device);
                    return rval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.AddDevice3(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds the given inspection system to the line. Creates a LineDevice object internally.
        /// </summary>
        /// <param name="device">The inspection system to add.</param>
        /// <returns>The created LineDevice object.</returns>
        public LineDevice AddDevice ( InspectionSystem device )
        {
            // Adds an inspection system in the same way as the other AddDevice overloads.
            using (new Log4NetRuntimeContextScope("AddDevice4_Long"))
            {
                try
                {
                    long? device_OID = (device == null ? null : (long?)device.OID_Long);
                    LineDevice rval = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice contractReturn = null;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // AddDevice4_Long gets the line OID and the
                                        // inspection-system OID.
                                        contractReturn = GetChannel().AddDevice4_Long(OID_Long, device_OID);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                            // Reload keeps the local lists in step with the server after the add.
                            Reload();
                        }
                        if (contractReturn != null)
                        {
                            // The device data is wrapped only when the server returned some.
                            rval = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, contractReturn, this, true);
                        }
                        transactionScope.Commit();
                    }
                    // The hook leaves the result unchanged.
                    rval = OnAddDevice4BusinessRuleCheck(rval, device);
                    return rval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.AddDevice4(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds the given printer as main station to the line. Creates a LineDevice object internally.
        /// </summary>
        /// <param name="printer">The station to add.</param>
        /// <param name="slot"></param>
        /// <param name="sectionLaneId"></param>
        /// <returns>The created LineDevice object.</returns>
        public LineDevice AddDevice ( Printer printer, LineSlot slot, int? sectionLaneId )
        {
            // Adds a printer at a given slot and section lane. Each reference argument becomes a
            // nullable OID, and sectionLaneId is forwarded as is, including null.
            using (new Log4NetRuntimeContextScope("AddDevice5_Long"))
            {
                try
                {
                    long? printer_OID = (printer == null ? null : (long?)printer.OID_Long);
                    // A null slot is sent as a null OID.
                    long? slot_OID = (slot == null ? null : (long?)slot.OID_Long);
                    int? sectionLaneId_Copy = sectionLaneId;
                    LineDevice rval = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice contractReturn = null;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // All three placement values go to the server in one call.
                                        contractReturn = GetChannel().AddDevice5_Long(OID_Long, printer_OID, slot_OID, sectionLaneId_Copy);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                            // Reload after the loop, inside the lock.
                            Reload();
                        }
                        if (contractReturn != null)
                        {
                            // The device data is wrapped into a LineDevice parented to this line.
                            rval = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, contractReturn, this, true);
                        }
                        transactionScope.Commit();
                    }
                    // The hook receives the slot and lane id too, but does not use them.
                    rval = OnAddDevice5BusinessRuleCheck(rval, printer, slot, sectionLaneId);
                    return rval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.AddDevice5(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds the given generic device to the line. Creates a LineDevice object internally.
        /// </summary>
        /// <param name="device">The generic device to add.</param>
        /// <param name="slot"></param>
        /// <param name="sectionLaneId"></param>
        /// <returns>The created LineDevice object.</returns>
        public LineDevice AddDevice ( GenericLineDevice device, LineSlot slot, int? sectionLaneId )
        {
            // Adds a generic device at a slot and section lane; same flow as the printer variant.
            using (new Log4NetRuntimeContextScope("AddDevice6_Long"))
            {
                try
                {
                    long? device_OID = (device == null ? null : (long?)device.OID_Long);
                    // The slot OID is null when slot is null.
                    long? slot_OID = (slot == null ? null : (long?)slot.OID_Long);
                    int? sectionLaneId_Copy = sectionLaneId;
                    LineDevice rval = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice contractReturn = null;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // Device, slot and lane go to AddDevice6_Long.
                                        contractReturn = GetChannel().AddDevice6_Long(OID_Long, device_OID, slot_OID, sectionLaneId_Copy);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                            // Refreshes the line before wrapping.
                            Reload();
                        }
                        if (contractReturn != null)
                        {
                            // The device data is wrapped only if present.
                            rval = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, contractReturn, this, true);
                        }
                        transactionScope.Commit();
                    }
                    // The hook returns rval unchanged.
                    rval = OnAddDevice6BusinessRuleCheck(rval, device, slot, sectionLaneId);
                    return rval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.AddDevice6(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds the given inspection system to the line. Creates a LineDevice object internally.
        /// </summary>
        /// <param name="inspectionSystem">The inspection system to add.</param>
        /// <param name="slot"></param>
        /// <param name="sectionLaneId"></param>
        /// <returns>The created LineDevice object.</returns>
        public LineDevice AddDevice ( InspectionSystem inspectionSystem, LineSlot slot, int? sectionLaneId )
        {
            // Adds an inspection system at a slot and section lane; same flow as the other placed
            // adds.
            using (new Log4NetRuntimeContextScope("AddDevice7_Long"))
            {
                try
                {
                    long? inspectionSystem_OID = (inspectionSystem == null ? null : (long?)inspectionSystem.OID_Long);
                    long? slot_OID = (slot == null ? null : (long?)slot.OID_Long);
                    int? sectionLaneId_Copy = sectionLaneId;
                    LineDevice rval = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice contractReturn = null;
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // AddDevice7_Long receives all placement values.
                                        contractReturn = GetChannel().AddDevice7_Long(OID_Long, inspectionSystem_OID, slot_OID, sectionLaneId_Copy);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                            // Reload inside the lock after the loop.
                            Reload();
                        }
                        if (contractReturn != null)
                        {
                            // The result is parented to this line.
                            rval = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, contractReturn, this, true);
                        }
                        transactionScope.Commit();
                    }
                    // The post-commit hook passes the result through.
                    rval = OnAddDevice7BusinessRuleCheck(rval, inspectionSystem, slot, sectionLaneId);
                    return rval;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.AddDevice7(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Removes the device corresponding to the given station from line. Internally removes the related LineDevice object.
        /// </summary>
        /// <param name="station">The station to remove.</param>
        public void RemoveDevice ( Station station )
        {
            // Removes the device for a station by OID. Unlike AddDevice, no Reload follows, so
            // local lists change only through later loads or notifications.
            using (new Log4NetRuntimeContextScope("RemoveDevice_Long"))
            {
                try
                {
                    long? station_OID = (station == null ? null : (long?)station.OID_Long);
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // RemoveDevice_Long with the line and station OIDs.
                                        GetChannel().RemoveDevice_Long(OID_Long, station_OID);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                    // The business-rule hook runs after the commit.
                    OnRemoveDeviceBusinessRuleCheck(station);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.RemoveDevice(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Removes the device corresponding to the given printer from line. Internally removes the related LineDevice object.
        /// </summary>
        /// <param name="printer">The printer to remove.</param>
        public void RemoveDevice ( Printer printer )
        {
            // Removes the device for a printer by OID; there is no local reload.
            using (new Log4NetRuntimeContextScope("RemoveDevice2_Long"))
            {
                try
                {
                    long? printer_OID = (printer == null ? null : (long?)printer.OID_Long);
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // RemoveDevice2_Long carries the printer OID.
                                        GetChannel().RemoveDevice2_Long(OID_Long, printer_OID);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                    // The post-commit hook runs.
                    OnRemoveDevice2BusinessRuleCheck(printer);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.RemoveDevice2(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Removes the device corresponding to the given device from line. Internally removes the related LineDevice object.
        /// </summary>
        /// <param name="device">The device to remove.</param>
        public void RemoveDevice ( GenericLineDevice device )
        {
            // Removes the device for a generic device by OID; there is no local reload.
            using (new Log4NetRuntimeContextScope("RemoveDevice3_Long"))
            {
                try
                {
                    long? device_OID = (device == null ? null : (long?)device.OID_Long);
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // RemoveDevice3_Long carries the device OID.
                                        GetChannel().RemoveDevice3_Long(OID_Long, device_OID);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                    // The post-commit hook runs.
                    OnRemoveDevice3BusinessRuleCheck(device);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.RemoveDevice3(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Removes the device corresponding to the given inspection system from line. Internally removes the related LineDevice object.
        /// </summary>
        /// <param name="inspectionSystem">The inspection system to remove.</param>
        public void RemoveDevice ( InspectionSystem inspectionSystem )
        {
            // Removes the device for an inspection system by OID; there is no local reload.
            using (new Log4NetRuntimeContextScope("RemoveDevice4_Long"))
            {
                try
                {
                    long? inspectionSystem_OID = (inspectionSystem == null ? null : (long?)inspectionSystem.OID_Long);
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // RemoveDevice4_Long carries the inspection-system OID.
                                        GetChannel().RemoveDevice4_Long(OID_Long, inspectionSystem_OID);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                    // The post-commit hook runs.
                    OnRemoveDevice4BusinessRuleCheck(inspectionSystem);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.RemoveDevice4(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Changes the placing of two line slot constallation in a line topology.
        /// </summary>
        /// <param name="slot1">The first slot.</param>
        /// <param name="slot2">The second slot</param>
        public void SwapLineSlot ( LineSlot slot1, LineSlot slot2 )
        {
            // Swaps two slots on the server, identified by OID; either may be sent as null. The
            // local Topology is not reloaded here.
            using (new Log4NetRuntimeContextScope("SwapLineSlot_Long"))
            {
                try
                {
                    long? slot1_OID = (slot1 == null ? null : (long?)slot1.OID_Long);
                    long? slot2_OID = (slot2 == null ? null : (long?)slot2.OID_Long);
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                    {
                        int nRetryCounter = 0;
                        lock (LockObject)
                        {
                            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    }
                                    else
                                    {
                                        // One server call with both slot OIDs.
                                        GetChannel().SwapLineSlot_Long(OID_Long, slot1_OID, slot2_OID);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                                catch (SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                    // The business-rule hook runs after the commit.
                    OnSwapLineSlotBusinessRuleCheck(slot1, slot2);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.SwapLineSlot(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

		#endregion ========================================================


		#region === Accessing the NamedSoapChannel ========================

		// Get the channel interface for the named-object to reduce the amount
		// of duplicated code.
		Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILine GetChannel()
		{
			// A channel is requested from SessionManager on every call, keyed by the "ILine"
			// contract name and this proxy's session, so a proxy always talks through its own
			// session.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILine>("ILine", SessionInstance);
		}

		#endregion ========================================================

        #region ==== IProxy Interface ======================================

        object IProxy.GetProxy()
        {
            // Hands out the same service channel that this class uses internally.
            return GetChannel();
        }
    
        #endregion ========================================================


		#region === Internal/Private Methods ==============================

		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
            // Routes a server notice about a newly created child by association id. Collection
            // children go to the matching collection. Unknown ids go to
            // OnCustomProcessCreateNotification.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
			case AssociationId.Line_m_spStationInLines:
                _fieldStationInLines.ProcessCreateNotification(notificationCreate);
				return;

			case AssociationId.Line_m_spComments:
                _fieldComments.ProcessCreateNotification(notificationCreate);
				return;

			case AssociationId.Line_m_spProcessAttributes:
                _fieldProcessAttributes.ProcessCreateNotification(notificationCreate);
				return;

			case AssociationId.Line_m_spBoardWidthRestriction:
				// A proxy is created only when the field is empty or still has OID 0. If a
				// restriction is already in place, the case breaks out and neither the field nor
				// the custom hook is touched.
				if(_fieldBoardWidthRestriction == null || _fieldBoardWidthRestriction.OID_Long == 0) 
				{
					_fieldBoardWidthRestriction = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<BoardWidthRestriction>(SessionInstance, notificationCreate, this);
					return;
				}
				break;

			case AssociationId.Line_m_spExternalLinks:
                _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
				return;

			case AssociationId.Line_m_spPrintersInLine:
                _fieldPrintersInLine.ProcessCreateNotification(notificationCreate);
				return;

			case AssociationId.Line_m_spGenericDevicesInLine:
                _fieldGenericDevicesInLine.ProcessCreateNotification(notificationCreate);
				return;

			case AssociationId.Line_m_spTopology:
				// Same rule for the topology: an existing child with a non-zero OID makes this
				// case break out without change.
				if(_fieldTopology == null || _fieldTopology.OID_Long == 0) 
				{
					_fieldTopology = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LineTopology>(SessionInstance, notificationCreate, this);
					return;
				}
				break;

			case AssociationId.Line_m_spInspectionSystemsInLine:
                _fieldInspectionSystemsInLine.ProcessCreateNotification(notificationCreate);
				return;

			default:
                // Association ids without a case are passed to the custom hook.
                OnCustomProcessCreateNotification(notificationCreate);
				break;
			}
		}

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Collections and single children are tried in a fixed order; the first that claims
            // the OID ends the search with true.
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
			
			// The single children are matched by OID. The match is removed from ServerParentNamed
			// when the line has one, and the field is cleared.
			if (_fieldBoardWidthRestriction != null && _fieldBoardWidthRestriction.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldBoardWidthRestriction);
                }
                _fieldBoardWidthRestriction = null;
				return true;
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
			
			// Same handling for the topology.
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
			{ 
				return true; 
			}
            // Only if nothing here owned the OID does the custom hook decide the result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet is applied on its own by property id. SetVersionAndUpdate receives the
            // packet's version together with the field by ref. Collection properties have no case
            // here and reach OnCustomProcessUpdateNotification.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket pUpdate in notificationUpdate.Packets)
            {
                int pVersion = pUpdate.Version;
                switch ((PropertyId)pUpdate.PropertyId_Int)
                {
                    case PropertyId.Line_StationInLineOptions:
                        // NewValue is unboxed straight to the enum, so it must be a boxed value of
                        // that enum or its underlying type; anything else throws
                        // InvalidCastException.
                        SetVersionAndUpdate(PropertyId.Line_StationInLineOptions, pVersion, ref _fieldStationInLineOptions, (StationInLineOptions)pUpdate.NewValue);
                        break;

                    case PropertyId.Line_LineHandlingOptions:
                        // Same unboxing rule for LineHandlingOptions.
                        SetVersionAndUpdate(PropertyId.Line_LineHandlingOptions, pVersion, ref _fieldLineHandlingOptions, (LineHandlingOptions)pUpdate.NewValue);
                        break;

                    case PropertyId.Line_BoardWidthRestriction:
                        // Reference cast: NewValue must be a BoardWidthRestriction or null.
                        SetVersionAndUpdate(PropertyId.Line_BoardWidthRestriction, pVersion, ref _fieldBoardWidthRestriction, (BoardWidthRestriction)pUpdate.NewValue);                        
                        break;

                    case PropertyId.Line_Topology:
                        // Reference cast: NewValue must be a LineTopology or null.
                        SetVersionAndUpdate(PropertyId.Line_Topology, pVersion, ref _fieldTopology, (LineTopology)pUpdate.NewValue);                        
                        break;
  
                    default:
                        // Unknown property ids go to the custom hook.
                        OnCustomProcessUpdateNotification(pUpdate);
                        break;
                }
            }
        }

        #region Explicit interface execution

        #region FindObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
			// The int is widened to long, which never loses a value.
			return FindObject((long)nOid);
        }

		/// <summary>
		/// Logs the start only at debug level. The finally block logs the outcome on every path,
		/// including when InternalFindObject throws; retValue is then null, so a "did not find"
		/// entry follows the error entry.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject retValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", new object[] {nOid, ToString()});
			}
			try
			{
				retValue = InternalFindObject(nOid);
				return retValue;
			}
            catch (Exception ex)
            {
                Logger.DoLog("Line.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
			finally 
			{
				if (retValue != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", new object[] {nOid, retValue.GetType().Name, ToString()});
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", new object[] {nOid, ToString()});
				}
			}
        }
        #endregion	
        
        #region FindObjectDeep
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
			// Widening forward to the long overload.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same logging pattern as FindObject, around the full hierarchy search in
		/// InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject retValue = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", new object[] {nOid, ToString()});
                }
                try
                {
                    retValue = InternalFindObjectDeep(nOid);
                    return retValue;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally 
                {
                    if (retValue != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", new object[] {nOid, retValue.GetType().Name, ToString()});
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new object[] {nOid, ToString()});
                    }
                }
            }      
		}
        #endregion	
        
        #region GetChildServerObjects

		/// <summary>
		/// The null check on dictServerObjects comes before any logging. The finally block reports
		/// the dictionary's count, which includes whatever the caller had put in it before the
		/// call.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", new object[] {bOnlyIncludeLoaded, nHierarchyLevel, ToString()});
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally 
                {
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] {bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count});
                }
            }
		}
        #endregion	
        
        #region GetChildSubObjects

		/// <summary>
		/// Throws on a null list; otherwise delegates the work and logs and rethrows failures.
		/// </summary>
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
                Logger.DoLog("Line.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
        #endregion	
        
        #region FindServerObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
			// Widening forward to the long overload.
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same finally-based outcome log
		/// as FindObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", new object[] {nServerObjectId, ToString()});
			}
			try
			{
				retValue = InternalFindServerObject(nServerObjectId);
				return retValue;
			}
            catch (Exception ex)
            {
                Logger.DoLog("Line.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
			finally 
			{
				if (retValue != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", new object[] {nServerObjectId, retValue.GetType().Name, ToString()});
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", new object[] {nServerObjectId, ToString()});
				}
			}
		}
        #endregion	
        
        #region IsReferencedInHierarchy
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
			// Widening forward to the long overload.
			return IsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// Logging wrapper around InternalIsReferencedInHierarchy; the finally block logs the
		/// result, which is false when the search threw.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool retValue = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", new object[] {nOid, ToString()});
                }
                try
                {
                    retValue = InternalIsReferencedInHierarchy(nOid);
                    return retValue;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Line.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally 
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", new object[] {nOid, retValue, ToString()});
                }
            }
		}
        #endregion	
       
        #region Undo

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is handled. Each case swaps values: the
            // current field goes into the undo record and the recorded value goes into the field,
            // so applying the same operation twice returns to the start. Example: field B and
            // record A give field A and record B. Nothing is sent to the server.
            UndoProperty uProperty = operation[0];
            PropertyId pId = uProperty.Id;
            object uOldValue = uProperty.Value;

            switch (pId)
            {
                case PropertyId.Line_StationInLineOptions:
					// The log shows the current value before the swap and the recorded value.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pId.ToString() + "] Value ] [" + _fieldStationInLineOptions.ToString() + "] Orig Value = [" + (uOldValue == null ? null : uOldValue.ToString()) + "].", new object[] { ("Undo") });
                    object stationInLineOptions_SwapVariable = _fieldStationInLineOptions;
                    // Direct cast: the recorded value must be a boxed StationInLineOptions.
                    _fieldStationInLineOptions = (StationInLineOptions) uOldValue;
                    uOldValue = stationInLineOptions_SwapVariable;
                    break;
                    
                case PropertyId.Line_LineHandlingOptions:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pId.ToString() + "] Value ] [" + _fieldLineHandlingOptions.ToString() + "] Orig Value = [" + (uOldValue == null ? null : uOldValue.ToString()) + "].", new object[] { ("Undo") });
                    object lineHandlingOptions_SwapVariable = _fieldLineHandlingOptions;
                    // Same swap for LineHandlingOptions.
                    _fieldLineHandlingOptions = (LineHandlingOptions) uOldValue;
                    uOldValue = lineHandlingOptions_SwapVariable;
                    break;
                    
                case PropertyId.Line_BoardWidthRestriction:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pId.ToString() + "] Value ] [" + _fieldBoardWidthRestriction + "] Orig Value = [" + (uOldValue == null ? null : uOldValue.ToString()) + "].", new object[] { ("Undo") });
                    // Mirrors the setter: the current child is detached only when a different
                    // instance comes back.
                    if (_fieldBoardWidthRestriction != null && (!ReferenceEquals(_fieldBoardWidthRestriction, ((BoardWidthRestriction)uOldValue))))
                    {
                        _fieldBoardWidthRestriction.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    BoardWidthRestriction boardWidthRestriction_SwapVariable = _fieldBoardWidthRestriction;
                    _fieldBoardWidthRestriction = (BoardWidthRestriction) uOldValue;
                    if (_fieldBoardWidthRestriction != null)
                    {
                        // A restored child is re-parented and re-cached; a restored null leaves
                        // the field empty.
                        _fieldBoardWidthRestriction.SetParent(this, false, true);
				        _fieldBoardWidthRestriction.AddToServerObjectSubObjectCache(this);
                    }
                    uOldValue = boardWidthRestriction_SwapVariable;
                    break;
                default:
                    // Other property ids are swapped by the custom hook, whose return value is
                    // stored back.
                    uOldValue = OnCustomUndo(pId, uOldValue);
                    break;
            }
            // Writing the swapped value back is what makes the next call redo the change.
            uProperty.Value = uOldValue;
        }

        #endregion    
 
        #region InternalFindObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
			// Widening forward to the long overload.
			return InternalFindObject((long)nOid);
        }

		/// <summary>
		/// Returns this line when the OID matches; otherwise InternalFindSubObject searches below
		/// it.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
        #endregion	

        #region InternalFindObjectDeep
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
			// Widening forward to the long overload.
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Depth-first search in a fixed field order. Each child container is compared by its own
		/// OID and then searched recursively; the first hit wins. OnInternalFindObjectDeep is asked
		/// only when nothing matched. Collections take part because ListProxy and DictionaryProxy
		/// expose an OID_Long.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
            try
            {
                IObject proxyReturn = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldStationInLines != null)
                {
                    if (_fieldStationInLines.OID_Long == nOid)
                    {
                        return _fieldStationInLines;
                    }
                    proxyReturn = ((InternalIObject)_fieldStationInLines).InternalFindObjectDeep(nOid);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
					proxyReturn = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldProcessAttributes != null)
                {
                    if (_fieldProcessAttributes.OID_Long == nOid)
                    {
                        return _fieldProcessAttributes;
                    }
                    proxyReturn = ((InternalIObject)_fieldProcessAttributes).InternalFindObjectDeep(nOid);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldBoardWidthRestriction != null)
                {
                    if (_fieldBoardWidthRestriction.OID_Long == nOid)
                    {
                        return _fieldBoardWidthRestriction;
                    }
                    proxyReturn = ((InternalIObject)_fieldBoardWidthRestriction).InternalFindObjectDeep(nOid);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    proxyReturn = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldPrintersInLine != null)
                {
                    if (_fieldPrintersInLine.OID_Long == nOid)
                    {
                        return _fieldPrintersInLine;
                    }
                    proxyReturn = ((InternalIObject)_fieldPrintersInLine).InternalFindObjectDeep(nOid);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldGenericDevicesInLine != null)
                {
                    if (_fieldGenericDevicesInLine.OID_Long == nOid)
                    {
                        return _fieldGenericDevicesInLine;
                    }
                    proxyReturn = ((InternalIObject)_fieldGenericDevicesInLine).InternalFindObjectDeep(nOid);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldTopology != null)
                {
                    if (_fieldTopology.OID_Long == nOid)
                    {
                        return _fieldTopology;
                    }
                    proxyReturn = ((InternalIObject)_fieldTopology).InternalFindObjectDeep(nOid);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldInspectionSystemsInLine != null)
                {
                    if (_fieldInspectionSystemsInLine.OID_Long == nOid)
                    {
                        return _fieldInspectionSystemsInLine;
                    }
                    proxyReturn = ((InternalIObject)_fieldInspectionSystemsInLine).InternalFindObjectDeep(nOid);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
				// The custom hook is the last resort and may return null.
				proxyReturn = OnInternalFindObjectDeep(nOid);
				return proxyReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
        #endregion	
        
        #region InternalFindServerObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
			// Widening forward to the long overload.
			return InternalFindServerObject((long)nServerObjectId);
        }

		/// <summary>
		/// Unlike the deep search, the containers' own OIDs are not compared here; each child is
		/// only searched through InternalFindServerObject.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
            try
            {
                IObject proxyReturn = null;
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                if (_fieldStationInLines != null)
                {
                    proxyReturn = ((InternalIObject)_fieldStationInLines).InternalFindServerObject(nServerObjectId);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldComments != null)
                {
                    proxyReturn = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldProcessAttributes != null)
                {
                    proxyReturn = ((InternalIObject)_fieldProcessAttributes).InternalFindServerObject(nServerObjectId);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldBoardWidthRestriction != null)
                {
                    proxyReturn = ((InternalIObject)_fieldBoardWidthRestriction).InternalFindServerObject(nServerObjectId);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    proxyReturn = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldPrintersInLine != null)
                {
                    proxyReturn = ((InternalIObject)_fieldPrintersInLine).InternalFindServerObject(nServerObjectId);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldGenericDevicesInLine != null)
                {
                    proxyReturn = ((InternalIObject)_fieldGenericDevicesInLine).InternalFindServerObject(nServerObjectId);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldTopology != null)
                {
                    proxyReturn = ((InternalIObject)_fieldTopology).InternalFindServerObject(nServerObjectId);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
                if (_fieldInspectionSystemsInLine != null)
                {
                    proxyReturn = ((InternalIObject)_fieldInspectionSystemsInLine).InternalFindServerObject(nServerObjectId);
                    if (proxyReturn != null)
                    {
                        return proxyReturn;
                    }
                }
				// When no child finds the object, the custom hook decides.
				proxyReturn = OnInternalFindServerObject(nServerObjectId);
				return proxyReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
        #endregion	
        
        #region InternalGetChildServerObjects

		/// <summary>
		/// The level is incremented once, so every direct child is visited at the caller's level
		/// plus one: called with 0, the children get level 1. Resource children are skipped.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            try
            {
                nHierarchyLevel++;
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
				// The custom hook receives the already incremented level.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion	
        
        #region InternalGetChildSubObjects

		/// <summary>
		/// Collects sub-objects from children that are neither resource nor named objects, then
		/// lets the custom hook add more.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
            try
            {
                if (_fieldStationInLines != null && !_fieldStationInLines.IsResourceObject && !_fieldStationInLines.IsNamedObject)
                {
                    ((InternalIObject)_fieldStationInLines).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldProcessAttributes != null && !_fieldProcessAttributes.IsResourceObject && !_fieldProcessAttributes.IsNamedObject)
                {
                    ((InternalIObject)_fieldProcessAttributes).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldBoardWidthRestriction != null && !_fieldBoardWidthRestriction.IsResourceObject && !_fieldBoardWidthRestriction.IsNamedObject)
                {
                    ((InternalIObject)_fieldBoardWidthRestriction).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldPrintersInLine != null && !_fieldPrintersInLine.IsResourceObject && !_fieldPrintersInLine.IsNamedObject)
                {
                    ((InternalIObject)_fieldPrintersInLine).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldGenericDevicesInLine != null && !_fieldGenericDevicesInLine.IsResourceObject && !_fieldGenericDevicesInLine.IsNamedObject)
                {
                    ((InternalIObject)_fieldGenericDevicesInLine).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldTopology != null && !_fieldTopology.IsResourceObject && !_fieldTopology.IsNamedObject)
                {
                    ((InternalIObject)_fieldTopology).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldInspectionSystemsInLine != null && !_fieldInspectionSystemsInLine.IsResourceObject && !_fieldInspectionSystemsInLine.IsNamedObject)
                {
                    ((InternalIObject)_fieldInspectionSystemsInLine).InternalGetChildSubObjects(childObjects);
                }
				OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
        #endregion	
        
        #region InternalIsReferencedInHierarchy
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
			// Widening forward to the long overload.
			return InternalIsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// Same order and checks as InternalFindObjectDeep, but returns true on the first match
		/// instead of the object; the custom hook decides when nothing matched.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldStationInLines != null)
                {
                    if (_fieldStationInLines.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldStationInLines).InternalIsReferencedInHierarchy(nOid))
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
					if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldProcessAttributes != null)
                {
                    if (_fieldProcessAttributes.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldProcessAttributes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldBoardWidthRestriction != null)
                {
                    if (_fieldBoardWidthRestriction.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldBoardWidthRestriction).InternalIsReferencedInHierarchy(nOid))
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
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldPrintersInLine != null)
                {
                    if (_fieldPrintersInLine.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldPrintersInLine).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldGenericDevicesInLine != null)
                {
                    if (_fieldGenericDevicesInLine.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldGenericDevicesInLine).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldTopology != null)
                {
                    if (_fieldTopology.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldTopology).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldInspectionSystemsInLine != null)
                {
                    if (_fieldInspectionSystemsInLine.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldInspectionSystemsInLine).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
				// Last resort when no own or child OID matched.
				return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Line.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
        #endregion	


        #endregion	 
       
		#endregion ========================================================
    }
}
