/*
 * Keeps a client-side Line in step with its server counterpart. The first LoadData fills fields
 * and proxy collections from a data contract, and later loads merge into the collections that
 * already exist. Setters, collection change handlers and client methods send changes through the
 * ILine channel, inside a TransactionScope and a lock on LockObject, and most of them use a retry
 * loop. Create, delete and update notifications are routed into the matching child field or
 * collection. AddDevice overloads reload the whole line before wrapping the returned device, and
 * each client method ends with a hook that calls BusinessRuleReload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using NotificationArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataBaseObjs = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using SiplaceBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ServiceBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

#pragma warning disable 0108
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	// Marked serializable. The IDeserializationCallback implementation below rebinds a
	// deserialized instance to the initializing session, registers resource objects in its cache
	// and restores parent links.
	[Serializable()]
#pragma warning disable 0618
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
#pragma warning restore 0618
	public sealed class Line : ServerObjectBase, ILine, IRestrictionTargetBase, IObject, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Ordered station links, null until the first LoadData. For lines that are not resource
		/// objects, its ListAdding, ListRemoving, ListClearing, ListSwapping and ListMoving events
		/// are wired to the OnStationInLines handlers, which send each local edit to the server.
		/// </summary>
		private ProxyArch.Collections.ListProxy<StationInLine> _fieldStationInLines;
		/// <summary>
		/// Mirror of the server's StationInLineOptions integer, cast to the enum without a range
		/// check. LoadData, update notifications and the property setter write it, and the setter
		/// does so only after the server accepted the value. Undo swaps it back.
		/// </summary>
		private StationInLineOptions _fieldStationInLineOptions;
		/// <summary>
		/// Comment texts by integer key. Each entry is also added with the server's
		/// collection-record id, which the merge in LoadData compares to tell an unchanged entry
		/// from a replaced one.
		/// </summary>
		private ProxyArch.Collections.DictionaryProxy<int, string> _fieldComments;
		/// <summary>
		/// Ordered process attributes. It is built and wired like the station list, including swap
		/// and move handlers, and its items are removed on the server by position.
		/// </summary>
		private ProxyArch.Collections.ListProxy<ProcessAttribute> _fieldProcessAttributes;
		/// <summary>
		/// Optional single child that is null when the server sends none. LoadData reuses the
		/// current instance only when both OID and object type match, and otherwise swaps in
		/// another proxy. The setter and Undo also keep its parent and sub-object cache
		/// registration in line.
		/// </summary>
		private BoardWidthRestriction _fieldBoardWidthRestriction;
		/// <summary>
		/// Ordered external links, built and wired like the station list, with items removed on the
		/// server by position.
		/// </summary>
		private ProxyArch.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
		/// <summary>
		/// Printers of the line. Unlike the three ordered lists, it is always created with an
		/// association id and handlers, even on resource objects. It has no swap or move handlers,
		/// and LoadData merges it by membership rather than by position.
		/// </summary>
		private ProxyArch.Collections.ListProxy<PrinterInLine> _fieldPrintersInLine;
		/// <summary>
		/// Generic devices, built and merged the same way as the printer list and removed on the
		/// server by OID.
		/// </summary>
		private ProxyArch.Collections.ListProxy<GenericDeviceInLine> _fieldGenericDevicesInLine;
		/// <summary>
		/// Topology child, exposed read-only. It changes only through LoadData and through create
		/// and update notifications. A delete notification carrying its OID clears it.
		/// </summary>
		private LineTopology _fieldTopology;
		/// <summary>
		/// Inspection systems, built and merged the same way as the printer list and removed on the
		/// server by OID.
		/// </summary>
		private ProxyArch.Collections.ListProxy<InspectionSystemInLine> _fieldInspectionSystemsInLine;
		/// <summary>
		/// Starts at the value named by the property's DefaultValue attribute. LoadData always
		/// overwrites it with the server's integer.
		/// </summary>
		private LineHandlingOptions _fieldLineHandlingOptions = LineHandlingOptions.UfoMovePcbToOutputConveyor;

		/// <summary>
		/// Routes a server create notification by its association id. Collection children hand the
		/// notification to their own proxy collection. The two single children are resolved through
		/// ObjectInstanceHelper with this line as parent. Ids not listed here go to
		/// OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationArch.NotificationCreateSubObject notificationCreate)
		{
			// The integer id is cast to AssociationId. Any number without a matching case, named
			// or not, falls through to the default branch.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.Line_m_spStationInLines:
					_fieldStationInLines.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Line_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Line_m_spProcessAttributes:
					_fieldProcessAttributes.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Line_m_spBoardWidthRestriction:
					// An existing restriction with a nonzero OID is kept and the notification is
					// ignored, so a repeated create for the same child does not replace it. A null
					// field, or one still at OID 0, is filled from the notification.
					if ((_fieldBoardWidthRestriction != null ) &&(_fieldBoardWidthRestriction.OID_Long != 0 ))
						break;
					// The helper receives the session, the notification and this line as parent,
					// and its result becomes the field, replacing any OID 0 placeholder.
					_fieldBoardWidthRestriction = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<BoardWidthRestriction>(SessionInstance, notificationCreate, this);
					break;
				case AssociationId.Line_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Line_m_spPrintersInLine:
					_fieldPrintersInLine.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Line_m_spGenericDevicesInLine:
					_fieldGenericDevicesInLine.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Line_m_spTopology:
					// Same guard as in the board width case: a topology that already has a server
					// OID wins over the notification.
					if ((_fieldTopology != null ) &&(_fieldTopology.OID_Long != 0 ))
						break;
					_fieldTopology = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LineTopology>(SessionInstance, notificationCreate, this);
					break;
				case AssociationId.Line_m_spInspectionSystemsInLine:
					_fieldInspectionSystemsInLine.ProcessCreateNotification(notificationCreate);
					break;
				default:
					// Association ids this class does not know, for example ones added by custom
					// code, are left to the custom hook instead of being dropped.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Asks each child in a fixed order whether the deleted OID belongs to it, and returns true
		/// at the first child that claims it. Collections answer through their own
		/// ProcessDeleteSubObjectNotification, while the two single children are matched on OID
		/// here. If every child answers false, OnCustomProcessDeleteSubObjectNotification decides
		/// the result.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldStationInLines.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			if (_fieldProcessAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
			// Matches on the restriction's own OID. When there is a named parent, it first drops
			// the restriction from its sub-object tracking. The field is cleared in both cases, so
			// later reads see no restriction.
			if ((_fieldBoardWidthRestriction != null) && (_fieldBoardWidthRestriction.OID_Long == nDeleteSubObjectOid))
			{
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
			// Topology is handled exactly like the board width restriction above: detached from
			// the named parent if there is one, then cleared.
			if ((_fieldTopology != null) && (_fieldTopology.OID_Long == nDeleteSubObjectOid))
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
			// Reached only when none of the nine children claimed the OID.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies each packet of an update notification in order. Only four properties are known
		/// here. Each goes through SetVersionAndUpdate with the packet's version and its NewValue
		/// cast to the field type. Every other property id is passed to
		/// OnCustomProcessUpdateNotification.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationArch.NotificationUpdate notificationUpdate)
		{
			foreach (NotificationArch.NotificationUpdatePacket packet  in  notificationUpdate.Packets)
			{
				// Every packet carries its own version, so packets within one notification are
				// versioned independently of each other.
				int newVer = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.Line_StationInLineOptions:
						 SetVersionAndUpdate(PropertyId.Line_StationInLineOptions,  newVer, ref _fieldStationInLineOptions, (StationInLineOptions)packet.NewValue);
						break;
					case PropertyId.Line_LineHandlingOptions:
						 SetVersionAndUpdate(PropertyId.Line_LineHandlingOptions,  newVer, ref _fieldLineHandlingOptions, (LineHandlingOptions)packet.NewValue);
						break;
					case PropertyId.Line_BoardWidthRestriction:
						 // NewValue is converted with a direct cast, so a value of another type
						 // raises InvalidCastException and the remaining packets of this
						 // notification are not applied.
						 SetVersionAndUpdate(PropertyId.Line_BoardWidthRestriction,  newVer, ref _fieldBoardWidthRestriction, (BoardWidthRestriction)packet.NewValue);
						break;
					case PropertyId.Line_Topology:
						 SetVersionAndUpdate(PropertyId.Line_Topology,  newVer, ref _fieldTopology, (LineTopology)packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		/// <summary>
		/// Hook run by AddStation after its transaction has been committed and disposed. It only
		/// calls BusinessRuleReload.
		/// </summary>
		private void OnAddStationBusinessRuleCheck(Station pStation)
		{
			BusinessRuleReload();
		}

		/// <summary>
		/// Hook run by Remove(StationInLine) after its transaction. It calls BusinessRuleReload.
		/// </summary>
		private void OnRemoveBusinessRuleCheck(StationInLine stationInLine)
		{
			BusinessRuleReload();
		}

		/// <summary>
		/// Hook run by Remove(Station) after its transaction. It calls BusinessRuleReload.
		/// </summary>
		private void OnRemove2BusinessRuleCheck(Station station)
		{
			BusinessRuleReload();
		}

		/// <summary>
		/// Gets the stationInLine from a Station object
		/// </summary>
		/// <param name="station">The station object.</param>
		/// <returns>The StationInLine object.</returns>
		public StationInLine GetStationInLineFromStation( Station station )
		{
			// Linear scan in list order, so the first StationInLine whose Station equals the
			// argument is returned. The result is null when nothing matches, including on an empty
			// list. Equality is whatever Station.Equals defines.
			foreach ( StationInLine stationInLine in StationInLines )
			{
				if ( stationInLine.Station.Equals( station ) )
				{
					return stationInLine;
				}
			}

			return null;
		}

		/// <summary>
		/// Each AddDevice hook receives the wrapped device, and its return value is what AddDevice
		/// finally hands to its caller. Here the device is returned unchanged after
		/// BusinessRuleReload.
		/// </summary>
		private LineDevice OnAddDeviceBusinessRuleCheck(LineDevice proxyReturn, Station station)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		/// <summary>
		/// Hook for AddDevice(Printer, Boolean). It reloads business rules and passes the device
		/// through.
		/// </summary>
		private LineDevice OnAddDevice2BusinessRuleCheck(LineDevice proxyReturn, Printer printer, Boolean addInFrontOfStations)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		/// <summary>
		/// Hook for AddDevice(GenericLineDevice). It reloads business rules and passes the device
		/// through.
		/// </summary>
		private LineDevice OnAddDevice3BusinessRuleCheck(LineDevice proxyReturn, GenericLineDevice device)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		/// <summary>
		/// Hook for AddDevice(InspectionSystem). It reloads business rules and passes the device
		/// through.
		/// </summary>
		private LineDevice OnAddDevice4BusinessRuleCheck(LineDevice proxyReturn, InspectionSystem device)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		/// <summary>
		/// Hook for the slot-based printer overload. Slot and lane id are handed in as the caller
		/// passed them.
		/// </summary>
		private LineDevice OnAddDevice5BusinessRuleCheck(LineDevice proxyReturn, Printer printer, LineSlot slot, Nullable<int> sectionLaneId)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		/// <summary>
		/// Hook for the slot-based generic device overload.
		/// </summary>
		private LineDevice OnAddDevice6BusinessRuleCheck(LineDevice proxyReturn, GenericLineDevice device, LineSlot slot, Nullable<int> sectionLaneId)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		/// <summary>
		/// Hook for the slot-based inspection system overload.
		/// </summary>
		private LineDevice OnAddDevice7BusinessRuleCheck(LineDevice proxyReturn, InspectionSystem inspectionSystem, LineSlot slot, Nullable<int> sectionLaneId)
		{
			BusinessRuleReload();
			return proxyReturn;
		}

		/// <summary>
		/// Hook for RemoveDevice(Station), run after commit. It calls BusinessRuleReload.
		/// </summary>
		private void OnRemoveDeviceBusinessRuleCheck(Station station)
		{
			BusinessRuleReload();
		}

		/// <summary>
		/// Hook for RemoveDevice(Printer), run after commit.
		/// </summary>
		private void OnRemoveDevice2BusinessRuleCheck(Printer printer)
		{
			BusinessRuleReload();
		}

		/// <summary>
		/// Hook for RemoveDevice(GenericLineDevice), run after commit.
		/// </summary>
		private void OnRemoveDevice3BusinessRuleCheck(GenericLineDevice device)
		{
			BusinessRuleReload();
		}

		/// <summary>
		/// Hook for RemoveDevice(InspectionSystem), run after commit.
		/// </summary>
		private void OnRemoveDevice4BusinessRuleCheck(InspectionSystem inspectionSystem)
		{
			BusinessRuleReload();
		}

		/// <summary>
		/// Hook for SwapLineSlot, run after commit. It receives both slots as the caller passed
		/// them.
		/// </summary>
		private void OnSwapLineSlotBusinessRuleCheck(LineSlot slot1, LineSlot slot2 )
		{
			BusinessRuleReload();
		}

		#region Serialization
		/// <summary>
		/// Runs once the serializer has filled the fields. The session is set first because the
		/// cache registration that follows goes through _session. Resource objects are then
		/// registered as static objects under their OID. Finally, parent links of the children are
		/// restored.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects are registered here. Without a session, nothing is added to
			// any cache.
			if (_session != null && IsResourceObject)
			{
			    _session.ObjectCache.AddStaticObject(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}
		#endregion

		/// <summary>
		/// Builds a line for a coupler by loading the server data under the coupler's OID. Both
		/// arguments must be non-null for anything to load; otherwise the object stays empty. There
		/// is a single attempt with no retry loop, and any exception is logged with the coupler OID
		/// and rethrown.
		/// </summary>
		internal Line(Session session, Coupler coupler) : base(session)
		{
			if ((coupler != null) && (session != null))
			{
				try
				{
					lock (LockObject)
					{
						DataBaseObjs.Line data = GetChannel().LoadNi_Long(coupler.OID);
						LoadData(data);
						// A successful call marks the service alive, which lets later retry loops
						// go straight to the server call instead of probing.
						SessionInstance.IsServiceAlive = true;
					}
				}
				catch (Exception e)
				{
					Logger.DoLog("Line({0}) constructor called from ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e, coupler.OID);
					throw;
				}
			}
		}

		/// <summary>
		/// This constructor has been obsoleted. Please use the new method which takes an ProxyArch.Session as parameter. 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Line()
		{
			// No session is passed, so SessionInstance here is whatever the base class's
			// parameterless construction provides. The create call runs inside a TransactionScope,
			// and Commit is reached only when no exception leaves the loop.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				lock (LockObject)
				{
					// Retry pattern shared by most server calls in this class. While nRetryCount
					// is below the session's maximum, a service marked not alive and not
					// initializing is probed through ForceCheckAlive; otherwise the call is made,
					// the service is marked alive and the loop ends. CommunicationException and
					// SocketException go to HandleCommunicationError, which gets nRetryCount by
					// ref, so the count's progress depends on these helpers. Any other exception
					// is logged and rethrown.
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								// Lines created without a folder go into the session's temporary
								// folder for the Line server type. Its OID is looked up again on
								// every attempt.
								long oidTempFolder = SessionInstance.GetTempFolder(ObjectServerType.Line).OID_Long;
								// CreateFromFolder_Long returns the new object's data, which
								// LoadData turns into this proxy's state and its entry in the
								// session cache.
								LoadData(GetChannel().CreateFromFolder_Long(oidTempFolder));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Line(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}

		/// <summary>
		/// This constructor has been obsoleted. Please use the new method which takes an ProxyArch.Session as parameter. 
		/// </summary>
		/// <param name="folder"></param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LineProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Line(Folder folder)
		{
			// Same as the parameterless form, but the object is created in the given folder. A
			// null folder fails on folder.OID_Long inside the try, and that exception is logged
			// and rethrown.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Line(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}


		/// <summary>
		/// This constructor has been obsoleted. Please use the new method which takes an ProxyArch.Session as parameter. 
		/// </summary>
		/// <param name="strName"></param>
		/// <param name="strUserText"></param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Line(string strName, string strUserText )
		{
			// Creates the line in the temporary folder and sets name and user text in the same
			// server call.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								long oidTempFolder = SessionInstance.GetTempFolder(ObjectServerType.Line).OID_Long;
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oidTempFolder, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Line(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}

		/// <summary>
		/// This constructor has been obsoleted. Please use the new method which takes an ProxyArch.Session as parameter. 
		/// </summary>
		/// <param name="folder"></param>
		/// <param name="strName"></param>
		/// <param name="strUserText"></param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Line(Folder folder, string strName, string strUserText )
		{
			// Creates the line in the given folder, with name and user text set in one call.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Line(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}

		/// <summary>
		/// This constructor has been obsoleted. Please use the new method which takes an ProxyArch.Session as parameter. 
		/// </summary>
		/// <param name="folder"></param>
		/// <param name="strName"></param>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Line(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Line(Folder folder, string strName )
		{
			// Creates the line in the given folder with a name only, through
			// CreateFromFolderWithName_Long.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Line(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}
		
		/// <summary>
		/// This is the new public constructor for this class.
		/// It must be used when connecting to more than one SPI adapter.
		/// All other public constructors have been obsoleted.
		/// </summary>
		/// <param name="session"></param>
		public Line(Session session) : base(session)
		{
			// Session-aware form of the parameterless constructor. The session comes from
			// base(session), and the object is created in that session's temporary folder.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								long oidTempFolder = SessionInstance.GetTempFolder(ObjectServerType.Line).OID_Long;
								LoadData(GetChannel().CreateFromFolder_Long(oidTempFolder));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Line(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}

		/// <summary>
		/// This is the new public constructor for this class.
		/// It must be used when connecting to more than one SPI adapter.
		/// All other public constructors have been obsoleted.
		/// </summary>
		/// <param name="folder"></param>
		/// <param name="session"></param>
		public Line(Folder folder, Session session) : base(session)
		{
			// Session-aware form of Line(Folder). The folder's OID is read on each attempt.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Line(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}

		/// <summary>
		/// This is the new public constructor for this class.
		/// It must be used when connecting to more than one SPI adapter.
		/// All other public constructors have been obsoleted.
		/// </summary>
		/// <param name="strName"></param>
		/// <param name="strUserText"></param>
		/// <param name="session"></param>
		public Line(string strName, string strUserText, Session session) : base(session)
		{
			// Session-aware form of Line(string, string): temporary folder, name and user text in
			// one call.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								long oidTempFolder = SessionInstance.GetTempFolder(ObjectServerType.Line).OID_Long;
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oidTempFolder, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Line(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}

		/// <summary>
		/// This is the new public constructor for this class.
		/// It must be used when connecting to more than one SPI adapter.
		/// All other public constructors have been obsoleted.
		/// </summary>
		/// <param name="folder"></param>
		/// <param name="strName"></param>
		/// <param name="strUserText"></param>
		/// <param name="session"></param>
		public Line(Folder folder, string strName, string strUserText, Session session) : base(session)
		{
			// Session-aware form of Line(Folder, string, string).
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Line(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}

		/// <summary>
		/// This is the new public constructor for this class.
		/// It must be used when connecting to more than one SPI adapter.
		/// All other public constructors have been obsoleted.
		/// </summary>
		/// <param name="folder"></param>
		/// <param name="strName"></param>
		/// <param name="session"></param>
		public Line(Folder folder, string strName, Session session) : base(session)
		{
			// Session-aware form of Line(Folder, string): given folder and name only.
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				int nRetryCount = 0;
				lock (LockObject)
				{
					while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
							}
							else
							{
								LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Line(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}
		

		internal Line(long nOid, Session session) : base(session)
		{
			// Loads an existing line by OID through the retrying Load(long).
			Load(nOid);
		}

		internal Line(string strPath, Session session) : base(session)
		{
			// Loads an existing line by path through Load(string).
			Load(strPath);
		}

		internal Line(DataBaseObjs.Line data, Session session) : base(session)
		{
			// Wraps data that has already been fetched, without a server call. LoadObjects uses
			// this for each line returned by LoadMultiple.
			LoadData(data);
		}

		
		
		internal Line(DataArch.BaseClasses.NamedObjectBase data, Session session) : base(session)
		{
			// The explicit cast throws InvalidCastException when data is not a line data object.
			LoadData((DataBaseObjs.Line)data);
		}


		/// <summary>
		/// Resolves many OIDs at once. Ids already held as a Line in the session's object cache are
		/// taken from there and removed from idsOfObjects, which is the caller's list and is
		/// changed in place. The rest are fetched with one LoadMultiple call under the retry loop
		/// and wrapped in new proxies. Example: ids 5, 7 and 9 with 7 cached give a request for 5
		/// and 9; if the server returns data for 5 and null for 9, the result holds 7 and 5.
		/// </summary>
		internal static Dictionary<long, SiplaceBase.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
		{
			Dictionary<long, SiplaceBase.NamedObjectBase> _dict = new Dictionary<long, SiplaceBase.NamedObjectBase>(idsOfObjects.Count);
			Dictionary<long, DataBaseObjs.Line> loadedObjects = null;

			// make sure we did not already load the object
			foreach (long nId in idsOfObjects)
			{
				// Because of the as cast, a cached object of another type under the same id counts
				// as not cached and is requested from the server.
				Line obj = session.ObjectCache.GetServerObject(nId) as Line;
				if (null != obj)
				{
					// If an id appears twice in the list and is cached, this Add throws
					// ArgumentException for the second occurrence.
					_dict.Add(nId, obj);
				}
			}
			// remove all found objects from the list of objects to enumerate
			foreach (KeyValuePair<long, SiplaceBase.NamedObjectBase> pair in _dict)
			{
				// Removal happens after the scan, over the dictionary, so idsOfObjects is not
				// modified while it is being enumerated.
				idsOfObjects.Remove(pair.Key);
			}

			// load the remaining objects    
			if (idsOfObjects.Count > 0)
			{
				// load loop, which allows multiple fail over tries
				int nRetryCount = 0;
				// Skipped entirely when every id was found in the cache, so no server call is made
				// in that case.
				while (nRetryCount < session.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!session.IsServiceAlive && !session.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(session, ref nRetryCount);
						}
						else
						{
							// The method is static, so it asks SessionManager for the ILine
							// channel of the given session directly instead of using the instance
							// GetChannel.
							loadedObjects = SessionManager.GetChannel<ServiceBiz.ILine>("ILine", session).LoadMultiple(idsOfObjects);
							session.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, session);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, session);
					}
					catch (Exception e)
					{
						Logger.DoLog("Line.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}

				// Create ProxyBiz.Line instances and returned it
				if (null != loadedObjects)
				{
					foreach (KeyValuePair<long, DataBaseObjs.Line> pair in loadedObjects)
					{
						// Entries with null data are skipped, so an id the server could not load
						// is simply missing from the result.
						if ( pair.Value != null)
						{
							// LoadData of the new proxy adds it to the session's object cache as a
							// named object.
							Line obj = new Line(pair.Value, session);
							_dict.Add(pair.Key, obj);
						}
					}
				}
			}
			return _dict;
		}


		/// <summary>
		/// Fetches the line data for an OID and loads it, using the shared retry pattern under
		/// LockObject.
		/// </summary>
		private void Load(long nOid)
		{
			int nRetryCount = 0;
			lock (LockObject)
			{
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// LoadNi_Long returns the full line data. LoadData either builds the
							// collections or merges into them, depending on whether they exist.
							LoadData(GetChannel().LoadNi_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Line.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Same as Load(long), except that the line is addressed by a path string.
		/// </summary>
		private void Load(string strPath)
		{
			int nRetryCount = 0;
			lock (LockObject)
			{
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							// LoadNi takes the path instead of an OID. What happens for an unknown
							// path is decided by the server call.
							LoadData(GetChannel().LoadNi(strPath));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Line.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Entry point for callers that hold only the base data type. Data of any other type is
		/// ignored, with no change and no exception.
		/// </summary>
		internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
		{
			DataBaseObjs.Line castData = data as DataBaseObjs.Line;
			if (castData != null)
				LoadData(castData);
		}

		/// <summary>
		/// Copies server data into this proxy under LockObject. The first load creates the
		/// collections and fills them. Later loads merge instead: ordered lists reuse and reorder
		/// existing child proxies, the comment dictionary compares record ids, the device lists
		/// compare membership, and the two single children are reloaded in place or replaced.
		/// </summary>
		internal void LoadData(DataBaseObjs.Line data)
		{
			lock (LockObject)
			{
				Logger.DoLog("Loading Line with OID: {0}", data.OID_Long);
				// A resource object that has been loaded once is never reloaded, so Reload and
				// ReloadInitialize fetch data for it but leave its state unchanged.
				if (IsLoaded && IsResourceObject) return;
				// IsLoaded stays false while the method runs and becomes true only at its end. An
				// exception part way through leaves it false.
				IsLoaded = false;
				// A negative OID with an entry in the session's MapOids is replaced by the mapped
				// value before anything else uses it. For example, data carrying -3, with -3
				// mapped to 1200, is loaded as OID 1200, and the data object itself is changed. A
				// negative OID without an entry is kept as it is.
				if (data.OID_Long < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
					{
						data.OID_Long = SessionInstance.MapOids[data.OID_Long];
					}
				}
				// The OID is set before base.LoadData and before the cache entry, so the cache
				// registration uses the final OID.
				SetOid(data.OID_Long);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				// nonPersistent
				_fieldStationInLineOptions = (StationInLineOptions)data.StationInLineOptions_Int;
				_fieldLineHandlingOptions = (LineHandlingOptions)data.LineHandlingOptions_Int;
				// A null field means the first load, which builds the collection; otherwise the
				// existing proxy collection is merged so references held by callers stay valid.
				if (_fieldStationInLines == null)
				{
					// A resource object gets a collection without association id and without
					// change handlers, so local edits to it trigger no server calls from this
					// class.
					if (IsResourceObject)
					{
						_fieldStationInLines = new ProxyArch.Collections.ListProxy<StationInLine>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldStationInLines = new ProxyArch.Collections.ListProxy<StationInLine>(SessionInstance, this, AssociationId.Line_m_spStationInLines, false, false);
						_fieldStationInLines.ListAdding += new ListChangeEvent(OnStationInLinesAdding);
						_fieldStationInLines.ListRemoving += new ListChangeEvent(OnStationInLinesRemoving);
						_fieldStationInLines.ListClearing += new ListChangeEvent(OnStationInLinesClearing);
						_fieldStationInLines.ListSwapping += new ListChangeEvent(OnStationInLinesSwapping);
						_fieldStationInLines.ListMoving += new ListChangeEvent(OnStationInLinesMoving);
					}
					if (data.StationInLines != null)  // may legitimately be null if the server side collections were not initialized yet (user checkin of new object)
					{
						foreach (DataBaseObjs.StationInLine dataChild in data.StationInLines)
						{
							// GetOrCreateNonserver either returns the proxy already known for this
							// child or builds one, with the list as parent and the station-list
							// association id.
							StationInLine proxyObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.StationInLine, StationInLine>(SessionInstance, dataChild, _fieldStationInLines, AssociationId.Line_m_spStationInLines, false);
							_fieldStationInLines.AddInternal(proxyObject, -1);
						}
					}
				}
				else
				{
					if (data.StationInLines != null)  // may legitimately be null if the server side collections were not initialized yet (user checkin of new object)
					{
						// Merge for a list that is already loaded. GetNewIndexesAndObjects maps
						// positions in the new server list to existing proxies that can be reused;
						// those are reloaded in place, and the others are looked up or created.
						// Example: server order A, B, C with entries for positions 0 and 2 reloads
						// A and C on their old proxies and obtains B fresh. SyncInternal then sets
						// the list to A, B, C.
						Dictionary<long, StationInLine> modifiedObjects = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<DataBaseObjs.StationInLine, StationInLine>(_fieldStationInLines, data.StationInLines);
						// The capacity is the server count, since exactly one proxy is added per
						// server item.
						List<StationInLine> newSortOrderList = new List<StationInLine>(data.StationInLines.Count);
						int nListIndex = 0;
						foreach (DataBaseObjs.StationInLine dataItem in data.StationInLines)
						{
							StationInLine mergedObject = null;
							if (modifiedObjects.ContainsKey(nListIndex))
							{
								mergedObject = modifiedObjects[nListIndex];
								mergedObject.LoadData(dataItem);
							}
							else
							{
								mergedObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.StationInLine, StationInLine>(SessionInstance, dataItem, _fieldStationInLines, AssociationId.Line_m_spStationInLines, false);
							}
							newSortOrderList.Add(mergedObject);
							nListIndex++;
						}
						// SyncInternal receives the complete new order in one call instead of
						// items being added and removed one at a time.
						_fieldStationInLines.SyncInternal(newSortOrderList);
					}
					else
					{
						// A null server list on a later load empties the local list. On the first
						// load, the same null only leaves the new list empty.
						_fieldStationInLines.ClearInternal();
					}
				}
				if (_fieldComments == null)
				{
					// A one-entry flag list handed to the DictionaryProxy constructor together
					// with the session and owner.
					List<bool> keyIsDifferent = new List<bool>();
					keyIsDifferent.Add(false);
					if (IsResourceObject)
					{
						_fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, keyIsDifferent);
					}
					else
					{
						_fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Line_m_spComments, false, keyIsDifferent);
						_fieldComments.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsAdding);
						_fieldComments.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsRemoving);
						_fieldComments.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsClearing);
					}
					if (data.Comments_CR_Long != null)  // may legitimately be null if the server side collections were not initialized yet (user checkin of new object)
					{
						// Each server entry maps a key to a record id and a text. For example, key
						// 3 with record 88 and text "x" adds "x" under key 3, tagged with record
						// 88.
						foreach (KeyValuePair<Int32, KeyValuePair<Int64, String>> dataItem in data.Comments_CR_Long)
						{
							int key = dataItem.Key;
							string value = dataItem.Value.Value;
							long idColObj = dataItem.Value.Key;
							_fieldComments.AddInternal(key, value, idColObj);
						}
					}
				}
				else
				{
					if (data.Comments_CR_Long != null)  // may legitimately be null if the server side collections were not initialized yet (user checkin of new object)
					{
						// Keys to drop are computed first from the current dictionary and the
						// server data. Then every server entry whose exact key and record id is
						// not present is added, after any entry holding the same key under another
						// record id is removed.
						List<int> itemsToBeRemoved = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
						foreach (KeyValuePair<Int32, KeyValuePair<Int64, String>> dataItem in data.Comments_CR_Long)
						{
							int key = dataItem.Key;
							string value = dataItem.Value.Value;
							long idColObj = dataItem.Value.Key;
							if (_fieldComments.ContainsCollectionRecord(key, idColObj) == false)
							{
								if (_fieldComments.ContainsKey(key))
								{
									_fieldComments.RemoveInternal(key);
									// If the key is also in the removal list, leaving it there
									// would let the final loop delete the entry added on the next
									// line. List.Remove does nothing when the key is absent.
									itemsToBeRemoved.Remove(key);
								}
								_fieldComments.AddInternal(key, value, idColObj);
							}
						}
						// Removes keys that the helper reported as stale and that were not
						// re-added above.
						foreach (int key in itemsToBeRemoved)
						{
							_fieldComments.RemoveInternal(key);
						}
					}
					else
					{
						// Null server comments on a later load clear the dictionary.
						_fieldComments.ClearInternal();
					}
				}
				if (_fieldProcessAttributes == null)
				{
					// As with the station list, a resource object gets a process attribute list
					// with no association id and no handlers.
					if (IsResourceObject)
					{
						_fieldProcessAttributes = new ProxyArch.Collections.ListProxy<ProcessAttribute>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldProcessAttributes = new ProxyArch.Collections.ListProxy<ProcessAttribute>(SessionInstance, this, AssociationId.Line_m_spProcessAttributes, false, false);
						_fieldProcessAttributes.ListAdding += new ListChangeEvent(OnProcessAttributesAdding);
						_fieldProcessAttributes.ListRemoving += new ListChangeEvent(OnProcessAttributesRemoving);
						_fieldProcessAttributes.ListClearing += new ListChangeEvent(OnProcessAttributesClearing);
						_fieldProcessAttributes.ListSwapping += new ListChangeEvent(OnProcessAttributesSwapping);
						_fieldProcessAttributes.ListMoving += new ListChangeEvent(OnProcessAttributesMoving);
					}
					if (data.ProcessAttributes != null)  // may legitimately be null if the server side collections were not initialized yet (user checkin of new object)
					{
						foreach (DataBaseObjs.ProcessAttribute dataChild in data.ProcessAttributes)
						{
							ProcessAttribute proxyObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.ProcessAttribute, ProcessAttribute>(SessionInstance, dataChild, _fieldProcessAttributes, AssociationId.Line_m_spProcessAttributes, false);
							_fieldProcessAttributes.AddInternal(proxyObject, -1);
						}
					}
				}
				else
				{
					if (data.ProcessAttributes != null)  // may legitimately be null if the server side collections were not initialized yet (user checkin of new object)
					{
						// Same position-based merge as for the station list: reuse by index,
						// reload in place, then SyncInternal with the server order.
						Dictionary<long, ProcessAttribute> modifiedObjects = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<DataBaseObjs.ProcessAttribute, ProcessAttribute>(_fieldProcessAttributes, data.ProcessAttributes);
						List<ProcessAttribute> newSortOrderList = new List<ProcessAttribute>(data.ProcessAttributes.Count);
						int nListIndex = 0;
						foreach (DataBaseObjs.ProcessAttribute dataItem in data.ProcessAttributes)
						{
							ProcessAttribute mergedObject = null;
							if (modifiedObjects.ContainsKey(nListIndex))
							{
								mergedObject = modifiedObjects[nListIndex];
								mergedObject.LoadData(dataItem);
							}
							else
							{
								mergedObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.ProcessAttribute, ProcessAttribute>(SessionInstance, dataItem, _fieldProcessAttributes, AssociationId.Line_m_spProcessAttributes, false);
							}
							newSortOrderList.Add(mergedObject);
							nListIndex++;
						}
						_fieldProcessAttributes.SyncInternal(newSortOrderList);
					}
					else
					{
						_fieldProcessAttributes.ClearInternal();
					}
				}
				// The current restriction is reused and reloaded only when it has both the same
				// OID and the same object type as the server data. A different OID or type makes
				// GetOrCreateNonserver supply the proxy, with this line as parent. No data means
				// no restriction.
				if (data.BoardWidthRestriction != null)
				{
					if ((_fieldBoardWidthRestriction != null) && (_fieldBoardWidthRestriction.OID_Long == data.BoardWidthRestriction.OID_Long) && ((int)_fieldBoardWidthRestriction.ObjectType == data.BoardWidthRestriction.ObjectType_Int))
					{
						_fieldBoardWidthRestriction.LoadData(data.BoardWidthRestriction);
					}
					else
					{
						_fieldBoardWidthRestriction = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.BoardWidthRestriction, BoardWidthRestriction>(SessionInstance, data.BoardWidthRestriction, this, AssociationId.Line_m_spBoardWidthRestriction, false);
					}
				}
				else
				{
					_fieldBoardWidthRestriction = null;
				}
				if (_fieldExternalLinks == null)
				{
					// External links follow the same resource-object rule as the other ordered
					// lists.
					if (IsResourceObject)
					{
						_fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Line_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
					}
					if (data.ExternalLinks != null)  // may legitimately be null if the server side collections were not initialized yet (user checkin of new object)
					{
						foreach (DataBaseObjs.ExternalLink dataChild in data.ExternalLinks)
						{
							ExternalLink proxyObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.ExternalLink, ExternalLink>(SessionInstance, dataChild, _fieldExternalLinks, AssociationId.Line_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(proxyObject, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)  // may legitimately be null if the server side collections were not initialized yet (user checkin of new object)
					{
						// Same position-based merge as for the station list.
						Dictionary<long, ExternalLink> modifiedObjects = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<DataBaseObjs.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
						List<ExternalLink> newSortOrderList = new List<ExternalLink>(data.ExternalLinks.Count);
						int nListIndex = 0;
						foreach (DataBaseObjs.ExternalLink dataItem in data.ExternalLinks)
						{
							ExternalLink mergedObject = null;
							if (modifiedObjects.ContainsKey(nListIndex))
							{
								mergedObject = modifiedObjects[nListIndex];
								mergedObject.LoadData(dataItem);
							}
							else
							{
								mergedObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.ExternalLink, ExternalLink>(SessionInstance, dataItem, _fieldExternalLinks, AssociationId.Line_m_spExternalLinks, false);
							}
							newSortOrderList.Add(mergedObject);
							nListIndex++;
						}
						_fieldExternalLinks.SyncInternal(newSortOrderList);
					}
					else
					{
						_fieldExternalLinks.ClearInternal();
					}
				}
				if (_fieldPrintersInLine == null)
				{
					// The printer, generic device and inspection system lists are created with an
					// association id and their handlers regardless of IsResourceObject. Only add,
					// remove and clear are wired.
					_fieldPrintersInLine = new ProxyArch.Collections.ListProxy<PrinterInLine>(SessionInstance, this, AssociationId.Line_m_spPrintersInLine, false, true);
					_fieldPrintersInLine.ListAdding += new ListChangeEvent(OnPrintersInLineAdding);
					_fieldPrintersInLine.ListRemoving += new ListChangeEvent(OnPrintersInLineRemoving);
					_fieldPrintersInLine.ListClearing += new ListChangeEvent(OnPrintersInLineClearing);
					if (data.PrintersInLine != null)
					{
						foreach (DataBaseObjs.PrinterInLine dataChild in data.PrintersInLine)
						{
							PrinterInLine proxyObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.PrinterInLine, PrinterInLine>(SessionInstance, dataChild, _fieldPrintersInLine, AssociationId.Line_m_spPrintersInLine, false);
							_fieldPrintersInLine.AddInternal(proxyObject, -1);
						}
					}
				}
				else
				{
					if (data.PrintersInLine != null)
					{
						// Merge by membership. Stale items are computed first, then each server
						// item is resolved to its proxy and appended only when the list does not
						// already hold it, and finally the stale items are removed. Existing items
						// keep their relative order. Example: local P1, P2 and server P2, P3, with
						// P1 reported stale, ends as P2, P3.
						List<PrinterInLine> itemsToBeRemoved = ProxyArch.Collections.CollectionHelper.GetListItemsToBeRemoved<DataBaseObjs.PrinterInLine, PrinterInLine>(ref _fieldPrintersInLine, data.PrintersInLine);
						foreach (DataBaseObjs.PrinterInLine dataItem in data.PrintersInLine)
						{
							PrinterInLine proxyObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.PrinterInLine, PrinterInLine>(SessionInstance, dataItem, _fieldPrintersInLine, AssociationId.Line_m_spPrintersInLine, false);
							// Contains keeps a proxy that is already in the list from being added
							// a second time.
							if (!_fieldPrintersInLine.Contains(proxyObject))
								_fieldPrintersInLine.AddInternal(proxyObject, -1);
						}
						foreach (PrinterInLine proxyObject in itemsToBeRemoved)
						{
							_fieldPrintersInLine.RemoveInternal(proxyObject);
						}
					}
					else
					{
						// A null printer list on a later load clears the local list.
						_fieldPrintersInLine.ClearInternal();
					}
				}
				if (_fieldGenericDevicesInLine == null)
				{
					_fieldGenericDevicesInLine = new ProxyArch.Collections.ListProxy<GenericDeviceInLine>(SessionInstance, this, AssociationId.Line_m_spGenericDevicesInLine, false, true);
					_fieldGenericDevicesInLine.ListAdding += new ListChangeEvent(OnGenericDevicesInLineAdding);
					_fieldGenericDevicesInLine.ListRemoving += new ListChangeEvent(OnGenericDevicesInLineRemoving);
					_fieldGenericDevicesInLine.ListClearing += new ListChangeEvent(OnGenericDevicesInLineClearing);
					if (data.GenericDevicesInLine != null)
					{
						foreach (DataBaseObjs.GenericDeviceInLine dataChild in data.GenericDevicesInLine)
						{
							GenericDeviceInLine proxyObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.GenericDeviceInLine, GenericDeviceInLine>(SessionInstance, dataChild, _fieldGenericDevicesInLine, AssociationId.Line_m_spGenericDevicesInLine, false);
							_fieldGenericDevicesInLine.AddInternal(proxyObject, -1);
						}
					}
				}
				else
				{
					if (data.GenericDevicesInLine != null)
					{
						// Same membership merge as for printers.
						List<GenericDeviceInLine> itemsToBeRemoved = ProxyArch.Collections.CollectionHelper.GetListItemsToBeRemoved<DataBaseObjs.GenericDeviceInLine, GenericDeviceInLine>(ref _fieldGenericDevicesInLine, data.GenericDevicesInLine);
						foreach (DataBaseObjs.GenericDeviceInLine dataItem in data.GenericDevicesInLine)
						{
							GenericDeviceInLine proxyObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.GenericDeviceInLine, GenericDeviceInLine>(SessionInstance, dataItem, _fieldGenericDevicesInLine, AssociationId.Line_m_spGenericDevicesInLine, false);
							if (!_fieldGenericDevicesInLine.Contains(proxyObject))
								_fieldGenericDevicesInLine.AddInternal(proxyObject, -1);
						}
						foreach (GenericDeviceInLine proxyObject in itemsToBeRemoved)
						{
							_fieldGenericDevicesInLine.RemoveInternal(proxyObject);
						}
					}
					else
					{
						_fieldGenericDevicesInLine.ClearInternal();
					}
				}
				if (data.Topology != null)
				{
					// Same reuse rule as for the board width restriction: OID and object type must
					// both match.
					if ((_fieldTopology != null) && (_fieldTopology.OID_Long == data.Topology.OID_Long) && ((int)_fieldTopology.ObjectType == data.Topology.ObjectType_Int))
					{
						_fieldTopology.LoadData(data.Topology);
					}
					else
					{
						_fieldTopology = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.LineTopology, LineTopology>(SessionInstance, data.Topology, this, AssociationId.Line_m_spTopology, false);
					}
				}
				else
				{
					// No topology in the data clears the field.
					_fieldTopology = null;
				}
				if (_fieldInspectionSystemsInLine == null)
				{
					_fieldInspectionSystemsInLine = new ProxyArch.Collections.ListProxy<InspectionSystemInLine>(SessionInstance, this, AssociationId.Line_m_spInspectionSystemsInLine, false, true);
					_fieldInspectionSystemsInLine.ListAdding += new ListChangeEvent(OnInspectionSystemsInLineAdding);
					_fieldInspectionSystemsInLine.ListRemoving += new ListChangeEvent(OnInspectionSystemsInLineRemoving);
					_fieldInspectionSystemsInLine.ListClearing += new ListChangeEvent(OnInspectionSystemsInLineClearing);
					if (data.InspectionSystemsInLine != null)
					{
						foreach (DataBaseObjs.InspectionSystemInLine dataChild in data.InspectionSystemsInLine)
						{
							InspectionSystemInLine proxyObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.InspectionSystemInLine, InspectionSystemInLine>(SessionInstance, dataChild, _fieldInspectionSystemsInLine, AssociationId.Line_m_spInspectionSystemsInLine, false);
							_fieldInspectionSystemsInLine.AddInternal(proxyObject, -1);
						}
					}
				}
				else
				{
					if (data.InspectionSystemsInLine != null)
					{
						// Same membership merge as for printers.
						List<InspectionSystemInLine> itemsToBeRemoved = ProxyArch.Collections.CollectionHelper.GetListItemsToBeRemoved<DataBaseObjs.InspectionSystemInLine, InspectionSystemInLine>(ref _fieldInspectionSystemsInLine, data.InspectionSystemsInLine);
						foreach (DataBaseObjs.InspectionSystemInLine dataItem in data.InspectionSystemsInLine)
						{
							InspectionSystemInLine proxyObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.InspectionSystemInLine, InspectionSystemInLine>(SessionInstance, dataItem, _fieldInspectionSystemsInLine, AssociationId.Line_m_spInspectionSystemsInLine, false);
							if (!_fieldInspectionSystemsInLine.Contains(proxyObject))
								_fieldInspectionSystemsInLine.AddInternal(proxyObject, -1);
						}
						foreach (InspectionSystemInLine proxyObject in itemsToBeRemoved)
						{
							_fieldInspectionSystemsInLine.RemoveInternal(proxyObject);
						}
					}
					else
					{
						_fieldInspectionSystemsInLine.ClearInternal();
					}
				}
				// These final steps run only if every earlier step succeeded: the object type is
				// stamped, OnLoadDataComplete receives the raw data, and IsLoaded becomes true.
				UpdateObjectType(ObjectType.Line);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Refetches this line by OID with a single attempt and no retry loop. Failures are logged
		/// and rethrown.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				lock (LockObject)
				{
					DataBaseObjs.Line data = GetChannel().LoadNi_Long(OID_Long);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
				}
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Refetches this line by its OID with the shared retry pattern and merges the result
		/// through LoadData, so child proxies already handed out are reused where LoadData can
		/// match them. For a resource object that is already loaded, LoadData returns early and the
		/// fetched data is dropped.
		/// </summary>
		public override void Reload()
		{
			int nRetryCount = 0;
			lock (LockObject)
			{
				while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
						}
						else
						{
							DataBaseObjs.Line data = GetChannel().LoadNi_Long(OID_Long);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Line.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// ListAdding handler for the station list. It passes the item to
		/// ValidateObjectSessionInstances, then links it on the server by OID inside its own
		/// TransactionScope. It returns -1; of all handlers here, only the comment add handler
		/// returns a lock id from the server.
		/// </summary>
		private long OnStationInLinesAdding(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					GetChannel().StationInLinesAdd_Long(OID_Long, ((StationInLine)args.Item).OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnStationInLinesRemoving(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// The server removes by position, so the index is looked up in the local list
					// when the event fires. This relies on the local order matching the server's.
					GetChannel().StationInLinesRemove_Long(OID_Long, StationInLines.IndexOf((StationInLine)args.Item));
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnStationInLinesClearing(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Clearing sends a single call for the whole list rather than one removal per
					// item.
					GetChannel().StationInLinesClear_Long(OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnStationInLinesSwapping(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Value1 and Value2 are passed to the server unchanged as the two positions of
					// the swap.
					GetChannel().StationInLinesSwap_Long(OID_Long, args.Value1, args.Value2);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnStationInLinesMoving(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// For a move, Value1 and Value2 likewise go to the server as they are.
					GetChannel().StationInLinesMove_Long(OID_Long, args.Value1, args.Value2);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}

		/// <summary>
		/// DictionaryAdding handler for comments. Key and value arrive as objects and are cast to
		/// int and string, so values of other types throw before the server call.
		/// </summary>
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// CommentsAdd2_Long returns a notification lock id, which is handed back to
					// the DictionaryProxy as this handler's result.
					nNotificationLockId = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Comments are removed by key, not by record id.
					GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}

		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().CommentsClear_Long(OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnProcessAttributesAdding(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				// Process attributes are validated and then linked by OID, like stations.
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					GetChannel().ProcessAttributesAdd_Long(OID_Long, ((ProcessAttribute)args.Item).OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnProcessAttributesRemoving(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Position-based removal, as for stations: the local index must match the
					// server's.
					GetChannel().ProcessAttributesRemove_Long(OID_Long, ProcessAttributes.IndexOf((ProcessAttribute)args.Item));
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnProcessAttributesClearing(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ProcessAttributesClear_Long(OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnProcessAttributesSwapping(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ProcessAttributesSwap_Long(OID_Long, args.Value1, args.Value2);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnProcessAttributesMoving(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ProcessAttributesMove_Long(OID_Long, args.Value1, args.Value2);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				// External links are validated and then linked by OID.
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Position-based removal, as for stations.
					GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksClear_Long(OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnPrintersInLineAdding(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				// Printers are validated and then linked by OID.
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					GetChannel().PrintersInLineAdd_Long(OID_Long, ((PrinterInLine)args.Item).OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnPrintersInLineRemoving(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Printers are removed on the server by the item's OID rather than by
					// position, which fits the position-free merge used for this list.
					GetChannel().PrintersInLineRemove_Long(OID_Long, ((PrinterInLine)args.Item).OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnPrintersInLineClearing(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().PrintersInLineClear_Long(OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnGenericDevicesInLineAdding(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					GetChannel().GenericDevicesInLineAdd_Long(OID_Long, ((GenericDeviceInLine)args.Item).OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnGenericDevicesInLineRemoving(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Generic devices are also removed by OID.
					GetChannel().GenericDevicesInLineRemove_Long(OID_Long, ((GenericDeviceInLine)args.Item).OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnGenericDevicesInLineClearing(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().GenericDevicesInLineClear_Long(OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnInspectionSystemsInLineAdding(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					GetChannel().InspectionSystemsInLineAdd_Long(OID_Long, ((InspectionSystemInLine)args.Item).OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnInspectionSystemsInLineRemoving(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Inspection systems are also removed by OID.
					GetChannel().InspectionSystemsInLineRemove_Long(OID_Long, ((InspectionSystemInLine)args.Item).OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}
		private long OnInspectionSystemsInLineClearing(object sender, ListChangeArgs args)
		{
			long nNotificationLockId = -1;
			using (TransactionScope tran = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().InspectionSystemsInLineClear_Long(OID_Long);
				}
				tran.Commit();
			}
			return nNotificationLockId;
		}


		#region Object browser properties

		[Documentation("Object property that accesses the stations in a specific line.  Useful for changing the order of stations in a line, deleting individual or all stations in a line, etc.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("StationInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.StationInLineCollection_Token1)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArch.Collections.ListProxy<StationInLine> StationInLines
		{
			// Returns the live proxy list, which is null until the first LoadData. Editing it
			// raises the list events wired in LoadData, which send each change to the server.
			get
			{
				return _fieldStationInLines;
			}
		}

		[DefaultValue(StationInLineOptions.Undefined)]
		[Documentation("The station connection option of the line. Describes conveyor configuration used by stations in a line (all stations in a line must share the same conveyor configuration).")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		public StationInLineOptions StationInLineOptions
		{
			get
			{
				return _fieldStationInLineOptions;
			}
			set
			{
				// Assigning the current value returns without a server call or rollback entry.
				if (_fieldStationInLineOptions.Equals(value))
					return;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// Order matters here. The server is updated first, then
									// RollbackManager stores the old field value, and only then
									// does the field change. If the server call throws, neither
									// the rollback log nor the field is touched.
									GetChannel().set_StationInLineOptions_Int_Long(OID_Long, (int)value);
									RollbackManager.Set(_fieldStationInLineOptions, PropertyId.Line_StationInLineOptions, this);
									_fieldStationInLineOptions = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Line:ProxyBizTypes.StationInLineOptions StationInLineOptions: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					tran.Commit();
				}
			}
		}

		[DefaultValue(LineHandlingOptions.UfoMovePcbToOutputConveyor)]
		[Documentation("Possibility to move the PCB to output Conveyor or to the end of line if Barcode is not readable.")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		public LineHandlingOptions LineHandlingOptions
		{
			get
			{
				return _fieldLineHandlingOptions;
			}
			set
			{
				// Same early return for an unchanged value as in StationInLineOptions.
				if (_fieldLineHandlingOptions.Equals(value))
					return;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// Same order as in StationInLineOptions: server, then rollback
									// record of the old value, then field.
									GetChannel().set_LineHandlingOptions_Int_Long(OID_Long, (int)value);
									RollbackManager.Set(_fieldLineHandlingOptions, PropertyId.Line_LineHandlingOptions, this);
									_fieldLineHandlingOptions = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Line:ProxyBizTypes.LineHandlingOptions LineHandlingOptions: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					tran.Commit();
				}
			}
		}

		[Documentation("Comments")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArch.Collections.DictionaryProxy<int, string> Comments
		{
			get
			{
				// Returns the live comment dictionary, null until LoadData. Add, remove and clear
				// go to the server through the handlers above.
				return _fieldComments;
			}
		}

		[Documentation("List of assigned process attributes")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ProcessAttribute", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ProcessAttributeCollection_Token1)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArch.Collections.ListProxy<ProcessAttribute> ProcessAttributes
		{
			get
			{
				// Returns the live process attribute list, null until LoadData.
				return _fieldProcessAttributes;
			}
		}

		[Documentation("Contains the restrictions of the board width of the line, which will be checked by the optimizer. Might be null, if no limitations are to be checked.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Aggregate)]
		public BoardWidthRestriction BoardWidthRestriction
		{
			get
			{
				return _fieldBoardWidthRestriction;
			}
			set
			{
				// Returns early only when a current restriction exists and equals value. With no
				// current restriction, even a null assignment goes to the server.
				if ((_fieldBoardWidthRestriction != null) && (_fieldBoardWidthRestriction.Equals(value)))
					return;
				// The new value is validated against the session before the transaction starts.
				ValidateObjectSessionInstances(value);
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// An outgoing restriction that differs from value by reference
									// is detached from the sub-object cache and its parent before
									// the server call.
									if ((_fieldBoardWidthRestriction != null) && (_fieldBoardWidthRestriction != value))
									{
										_fieldBoardWidthRestriction.RemoveFromSubObjectCacheAndSetParentNull();
									}
									if (value != null)
									{
										// The server receives the new OID and RollbackManager the
										// old object. The new object is then parented to this line
										// and added to the server object's sub-object cache.
										GetChannel().set_BoardWidthRestriction_Long(OID_Long, value.OID_Long);
										RollbackManager.Set(_fieldBoardWidthRestriction, PropertyId.Line_BoardWidthRestriction, this);
										_fieldBoardWidthRestriction = value;
										_fieldBoardWidthRestriction.SetParent(this, false, true);
										_fieldBoardWidthRestriction.AddToServerObjectSubObjectCache(this);
									}
									else
									{
										// Null is sent as the OID to clear the restriction. The
										// old object is still recorded for rollback.
										GetChannel().set_BoardWidthRestriction_Long(OID_Long, null);
										RollbackManager.Set(_fieldBoardWidthRestriction, PropertyId.Line_BoardWidthRestriction, this);
										_fieldBoardWidthRestriction = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Line:ProxyBiz.BoardWidthRestriction BoardWidthRestriction: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					tran.Commit();
				}
			}
		}

		[Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArch.Collections.ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				// Returns the live external link list, null until LoadData.
				return _fieldExternalLinks;
			}
		}

		[Documentation("A set of all printers, which are part of the line. The location of the printers in the line has can be obtained by the line topology.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("PrinterInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PrinterInLineCollection_Token1)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArch.Collections.ListProxy<PrinterInLine> PrintersInLine
		{
			get
			{
				// Returns the live printer list, null until LoadData.
				return _fieldPrintersInLine;
			}
		}

		[Documentation("All generic devices, which are part of the line")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("GenericDeviceInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.GenericDeviceInLineCollection_Token1)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArch.Collections.ListProxy<GenericDeviceInLine> GenericDevicesInLine
		{
			get
			{
				// Returns the live generic device list, null until LoadData.
				return _fieldGenericDevicesInLine;
			}
		}

		[Documentation("Defines the topology, means the logical and physical order of the devices of the production line.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
		public LineTopology Topology
		{
			get
			{
				// Read-only. Topology is changed only by server data and notifications.
				return _fieldTopology;
			}
		}

		[Documentation("Contains all inspection systems in the line context.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("InspectionSystemInLine", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.InspectionSystemInLineCollection_Token1)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArch.Collections.ListProxy<InspectionSystemInLine> InspectionSystemsInLine
		{
			get
			{
				// Returns the live inspection system list, null until LoadData.
				return _fieldInspectionSystemsInLine;
			}
		}

		/// <summary>
		/// Returns true if the board width restriction is enabled.
		/// </summary>
		[Model(false)]
		public bool IsBoardWidthRestrictionEnabled
		{
			get
			{
				// Not cached: every read asks the server. With no session, the read returns false
				// without a call, and the result is also false if the retry loop ends without a
				// successful call.
				bool bReturn = false;
				if (SessionInstance != null)
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									bReturn = GetChannel().get_IsBoardWidthRestrictionEnabled_Long(
										OID_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Line:bool IsBoardWidthRestrictionEnabled: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
				}
				return bReturn;
			}
			set
			{
				// Writes straight to the server with no equality check, no rollback entry and no
				// local field.
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									GetChannel().set_IsBoardWidthRestrictionEnabled_Long(OID_Long,
										value);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Line:bool IsBoardWidthRestrictionEnabled: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					tran.Commit();
				}
			}
		}
		#endregion Object browser properties
		#region Client methods
		/// <summary>
		/// Adds the specific station in the production line. 
		/// </summary>
		/// <param name="pStation">The station that will be added.</param>
		/// <seealso cref="Remove(Station)"/>
		public void AddStation( Station pStation)
		{
			// The outer try logs and rethrows anything, including errors from the hook. The inner
			// catch handles only communication failures, so other server exceptions reach this
			// outer handler.
			try
			{
				
				// A null station is sent as a null OID, and the server call decides what that
				// means.
				Nullable<long> oid_Station = (pStation != null) ? new Nullable<long>(pStation.OID_Long) : null;

				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									GetChannel().AddStation_Long(OID_Long, oid_Station);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
					}
					// Commit runs after the lock is released, and the business rule hook runs only
					// after the transaction has been disposed.
					tran.Commit();
				}
				OnAddStationBusinessRuleCheck(pStation);
			}
			catch( Exception e )
			{
				Logger.DoLog("Line.AddStation(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Removes a station from the line. 
		/// </summary>
		/// <param name="stationInLine">The reference to the connection object that must be removed.</param>
		/// <seealso cref="AddStation(Station)"/>
		public void Remove(StationInLine stationInLine)
		{
			try
			{
				Nullable<long> oid_StationInLine = (stationInLine != null) ? new Nullable<long>(stationInLine.OID_Long) : null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// Removes by the StationInLine's OID. Remove(Station) instead
									// passes the station OID to Remove2_Long.
									GetChannel().Remove_Long(OID_Long, oid_StationInLine);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
					}
					tran.Commit();
				}
				OnRemoveBusinessRuleCheck(stationInLine);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.Remove(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}


		/// <summary>
		/// Removes the station from the entire line.
		/// </summary>
		/// <param name="station">Reference to the station to be removed</param>
		///<seealso cref="AddStation(Station)"/>
		public void Remove( Station station )
		{
			try
			{

			// A null station becomes a null OID, as in AddStation.
			Nullable<long> oid_Station = (station != null) ? new Nullable<long>(station.OID_Long) : null;

				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// Remove2_Long addresses the station itself rather than its
									// link object.
									GetChannel().Remove2_Long(OID_Long, oid_Station);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
					}
					tran.Commit();
				}
				OnRemove2BusinessRuleCheck(station);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.Remove2(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Adds the specific station in the production line.
		/// </summary>
		/// <param name="station">The station that will be added.</param>
		/// <returns>A Line device proxy object.</returns>
		public LineDevice AddDevice(Station station)
		{
			try
			{
				// Unlike AddStation, this method reloads the line and wraps the returned device
				// data in a proxy before commit.
				System.Nullable<long> oid_Station = (station != null) ? new Nullable<long>(station.OID_Long) : null;
				LineDevice proxyReturn = null;
				DataBaseObjs.LineDevice dataReturn = null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// The server returns the data of the new line device, or null.
									dataReturn = GetChannel().AddDevice_Long(OID_Long, oid_Station);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
						// Reload runs inside the same lock and transaction after the loop, whether
						// or not the call succeeded, so the line's collections reflect the server
						// before the device proxy is built. C# lock is reentrant, so Reload taking
						// LockObject again on this thread does not block.
						Reload();
					}
					if (dataReturn != null)
					{
						// Only non-null data is wrapped, with this line as parent. A null reply
						// makes the method return whatever the hook returns for null.
						proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.LineDevice, LineDevice>(SessionInstance, dataReturn, this, true);
					}
					tran.Commit();
				}
				// The hook's return value replaces the device, so the caller gets what the hook
				// returns.
				proxyReturn = OnAddDeviceBusinessRuleCheck(proxyReturn, station);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.AddDevice(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}


		/// <summary>
		/// Adds the given printer to the production line. Automatically places it at the end of the line or optionally directly before the stations.
		/// </summary>
		/// <param name="printer">The printer which should be added.</param>
		/// <param name="addInFrontOfStations">If true, the printer is positioned before the stations, if false at the end of the line.</param>
		/// <returns>A line device proxy object.</returns>
		public LineDevice AddDevice(Printer printer, Boolean addInFrontOfStations )
		{
			try
			{
				System.Nullable<long> oid_Printer = (printer != null) ? new Nullable<long>(printer.OID_Long) : null;
				// The flag is copied to a local and sent as is: true places the printer before the
				// stations, false at the end of the line.
				Boolean v_addInFrontOfStations = addInFrontOfStations;
				LineDevice proxyReturn = null;
				DataBaseObjs.LineDevice dataReturn = null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									dataReturn = GetChannel().AddDevice2_Long(OID_Long, oid_Printer, v_addInFrontOfStations);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
						// Reloads the line before the printer device is wrapped, as in the station
						// overload.
						Reload();
					}
					if (dataReturn != null)
					{
						proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.LineDevice, LineDevice>(SessionInstance, dataReturn, this, true);
					}
					tran.Commit();
				}
				proxyReturn = OnAddDevice2BusinessRuleCheck(proxyReturn, printer, addInFrontOfStations);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.AddDevice2(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Adds the given generic device to the proudction line and positions it at the end of the line.
		/// </summary>
		/// <param name="device">The generic device which should be added.</param>
		/// <returns>A line device proxy object.</returns>
		public LineDevice AddDevice(GenericLineDevice device)
		{
			try
			{
				System.Nullable<long> oid_Device = (device != null) ? new Nullable<long>(device.OID_Long) : null;
				LineDevice proxyReturn = null;
				DataBaseObjs.LineDevice dataReturn = null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// AddDevice3_Long places the generic device; the reload and
									// wrapping below are the same as for stations.
									dataReturn = GetChannel().AddDevice3_Long(OID_Long, oid_Device);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
						Reload();
					}
					if (dataReturn != null)
					{
						proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.LineDevice, LineDevice>(SessionInstance, dataReturn, this, true);
					}
					tran.Commit();
				}
				proxyReturn = OnAddDevice3BusinessRuleCheck(proxyReturn, device);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.AddDevice3(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Adds the given inspection system at the end of the line. 
		/// </summary>
		/// <param name="device">The inspection system.</param>
		/// <returns>A line device proxy object.</returns>
		public LineDevice AddDevice(InspectionSystem device)
		{
			try
			{
				System.Nullable<long> oid_Device = (device != null) ? new Nullable<long>(device.OID_Long) : null;
				LineDevice proxyReturn = null;
				DataBaseObjs.LineDevice dataReturn = null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// AddDevice4_Long places the inspection system; the reload and
									// wrapping below are the same as for stations.
									dataReturn = GetChannel().AddDevice4_Long(OID_Long, oid_Device);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
						Reload();
					}
					if (dataReturn != null)
					{
						proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.LineDevice, LineDevice>(SessionInstance, dataReturn, this, true);
					}
					tran.Commit();
				}
				proxyReturn = OnAddDevice4BusinessRuleCheck(proxyReturn, device);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.AddDevice4(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Adds the given printer to a specific location in the line defined by the line slot and sectionLaneId.
		/// </summary>
		/// <param name="printer">The printer which should be placed at a certain location in the line.</param>
		/// <param name="slot">The line slot.</param>
		/// <param name="sectionLaneId">The section lane in which the device should be added (relevant for AOI and ADR, for all other devices ignored). Might be null.</param>
		/// <returns>A line device proxy object.</returns>
		public LineDevice AddDevice(Printer printer, LineSlot slot, Nullable<int> sectionLaneId)
		{
			try
			{
				System.Nullable<long> oid_Printer = (printer != null) ? new Nullable<long>(printer.OID_Long) : null;
				// Printer and slot become nullable OIDs, and the nullable lane id is passed
				// through unchanged.
				System.Nullable<long> oid_Slot = (slot != null) ? new Nullable<long>(slot.OID_Long) : null;
				Nullable<int> v_sectionLaneId = sectionLaneId;
				LineDevice proxyReturn = null;
				DataBaseObjs.LineDevice dataReturn = null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									dataReturn = GetChannel().AddDevice5_Long(OID_Long, oid_Printer, oid_Slot, v_sectionLaneId);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
						// Reloads the line before the printer device is wrapped.
						Reload();
					}
					if (dataReturn != null)
					{
						proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.LineDevice, LineDevice>(SessionInstance, dataReturn, this, true);
					}
					tran.Commit();
				}
				proxyReturn = OnAddDevice5BusinessRuleCheck(proxyReturn, printer, slot, sectionLaneId);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.AddDevice5(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Adds the given generic device to a specific location in the line defined by the given line slot.
		/// </summary>
		/// <param name="device">The generic device which should be placed at a certain location in the line.</param>
		/// <param name="slot">The line slot.</param>
		/// <param name="sectionLaneId">The section lane in which the device should be added (relevant for AOI and ADR, for all other devices ignored). Might be null.</param>
		/// <returns>A line device proxy object.</returns>
		public LineDevice AddDevice(GenericLineDevice device, LineSlot slot, Nullable<int> sectionLaneId)
		{
			try
			{
				System.Nullable<long> oid_Device = (device != null) ? new Nullable<long>(device.OID_Long) : null;
				System.Nullable<long> oid_Slot = (slot != null) ? new Nullable<long>(slot.OID_Long) : null;
				Nullable<int> v_sectionLaneId = sectionLaneId;
				LineDevice proxyReturn = null;
				DataBaseObjs.LineDevice dataReturn = null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// Device, slot and lane id go to AddDevice6_Long in one call.
									dataReturn = GetChannel().AddDevice6_Long(OID_Long, oid_Device, oid_Slot, v_sectionLaneId);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
						Reload();
					}
					if (dataReturn != null)
					{
						proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.LineDevice, LineDevice>(SessionInstance, dataReturn, this, true);
					}
					tran.Commit();
				}
				proxyReturn = OnAddDevice6BusinessRuleCheck(proxyReturn, device, slot, sectionLaneId);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.AddDevice6(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Adds an inspection system to a specific location in the line.
		/// </summary>
		/// <param name="inspectionSystem">The inspection system.</param>
		/// <param name="slot">The line location where the device should be added.</param>
		/// <param name="sectionLaneId">The section lane in which the device should be added (relevant for AOI and ADR, for all other devices ignored). Might be null.</param>
		/// <returns>A line device proxy object.</returns>
		public LineDevice AddDevice(InspectionSystem inspectionSystem, LineSlot slot, Nullable<int> sectionLaneId)
		{
			try
			{
				System.Nullable<long> oid_InspectionSystem = (inspectionSystem != null) ? new Nullable<long>(inspectionSystem.OID_Long) : null;
				System.Nullable<long> oid_Slot = (slot != null) ? new Nullable<long>(slot.OID_Long) : null;
				Nullable<int> v_sectionLaneId = sectionLaneId;
				LineDevice proxyReturn = null;
				DataBaseObjs.LineDevice dataReturn = null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// Inspection system, slot and lane id go to AddDevice7_Long in
									// one call.
									dataReturn = GetChannel().AddDevice7_Long(OID_Long, oid_InspectionSystem, oid_Slot, v_sectionLaneId);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
						Reload();
					}
					if (dataReturn != null)
					{
						proxyReturn = ObjectInstanceHelper.GetOrCreateNonserver<DataBaseObjs.LineDevice, LineDevice>(SessionInstance, dataReturn, this, true);
					}
					tran.Commit();
				}
				proxyReturn = OnAddDevice7BusinessRuleCheck(proxyReturn, inspectionSystem, slot, sectionLaneId);
				return proxyReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.AddDevice7(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Removes the station from the production line. Important: The Station Object is not deleted only the connection inside this line object is removed, the station is only 'unassigned' from the line.
		/// </summary>
		/// <param name="station">The station which should be removed.</param>
		public void RemoveDevice(Station station)
		{
			try
			{
				// Removal by the station's OID. No Reload follows here, unlike AddDevice.
				System.Nullable<long> oid_Station = (station != null) ? new Nullable<long>(station.OID_Long) : null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									GetChannel().RemoveDevice_Long(OID_Long, oid_Station);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
					}
					tran.Commit();
				}
				OnRemoveDeviceBusinessRuleCheck(station);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.RemoveDevice(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}


		/// <summary>
		/// Removes the printer from the production line.
		/// </summary>
		/// <param name="printer">The printer which should be removed.</param>
		public void RemoveDevice(Printer printer)
		{
			try
			{
				System.Nullable<long> oid_Printer = (printer != null) ? new Nullable<long>(printer.OID_Long) : null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// Printer removal by OID through RemoveDevice2_Long, with no
									// Reload afterwards.
									GetChannel().RemoveDevice2_Long(OID_Long, oid_Printer);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
					}
					tran.Commit();
				}
				OnRemoveDevice2BusinessRuleCheck(printer);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.RemoveDevice2(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Removes the given generic device from the production line.
		/// </summary>
		/// <param name="device">The generic device which should be removed.</param>
		public void RemoveDevice(GenericLineDevice device)
		{
			try
			{
				System.Nullable<long> oid_Device = (device != null) ? new Nullable<long>(device.OID_Long) : null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// Generic device removal by OID through RemoveDevice3_Long.
									GetChannel().RemoveDevice3_Long(OID_Long, oid_Device);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
					}
					tran.Commit();
				}
				OnRemoveDevice3BusinessRuleCheck(device);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.RemoveDevice3(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Removes the given inspection system from the production line.
		/// </summary>
		/// <param name="inspectionSystem">The inspection system which should be removed.</param>
		public void RemoveDevice(InspectionSystem inspectionSystem)
		{
			try
			{
				System.Nullable<long> oid_InspectionSystem = (inspectionSystem != null) ? new Nullable<long>(inspectionSystem.OID_Long) : null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									// Inspection system removal by OID through RemoveDevice4_Long.
									GetChannel().RemoveDevice4_Long(OID_Long, oid_InspectionSystem);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
					}
					tran.Commit();
				}
				OnRemoveDevice4BusinessRuleCheck(inspectionSystem);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.RemoveDevice4(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Switch the position of two devices in the line. Both positions must be defined by LineSlot objects.
		/// The LineSlots must belong to a station in a LineDevice, or a printer in a printer in line, or a TransferDevice in a StationDevice.
		/// </summary>
		/// <param name="slot1">First of the two locations in the line which define the devices (one of the "start and end" tupel) that must be swapped.</param>
		/// <param name="slot2">Second of the two locations in the line which define the devices (one of the "start and end" tupel) that must be swapped.</param>
		public void SwapLineSlot(LineSlot slot1, LineSlot slot2)
		{
			try
			{
				// Either slot may be null and is then sent as a null OID. Both slots go to one
				// server call, so the swap happens in a single request.
				System.Nullable<long> oid_Slot1 = (slot1 != null) ? new Nullable<long>(slot1.OID_Long) : null;
				System.Nullable<long> oid_Slot2 = (slot2 != null) ? new Nullable<long>(slot2.OID_Long) : null;
				using (TransactionScope tran = new TransactionScope(SessionInstance))
				{
					int nRetryCount = 0;
					lock (LockObject)
					{
						while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
								}
								else
								{
									GetChannel().SwapLineSlot_Long(OID_Long, oid_Slot1, oid_Slot2);

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, se, SessionInstance);
							}
						}
					}
					tran.Commit();
				}
				OnSwapLineSlotBusinessRuleCheck( slot1, slot2 );
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.SwapLineSlot(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion Client methods

		#region Service method calls
		ServiceBiz.ILine GetChannel()
		{
			// The channel is fetched from SessionManager on each call, by contract name and
			// session, so every call uses whatever channel the session holds at that moment.
			return SessionManager.GetChannel<ServiceBiz.ILine>("ILine", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			// Exposes the same channel through IProxy, fetched fresh as well.
			return GetChannel();
		}
		#endregion   #region Service method calls

		#region Find methods

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		override public ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			// The int overload widens the OID to long and delegates.
			return FindObject((long)nOid);
		}

		override public ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			ProxyArch.Interfaces.IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				// The start message is logged only with debug logging enabled, while the outcome
				// below is logged on every call.
				Logger.DoLog("Starting {1}:FindObject({0})", new object[] { nOid, ToString() });
			}
			try
			{
				returnObject = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The finally block also runs when the search throws; returnObject is then still
				// null, so the not-found message is logged before the exception propagates.
				if (returnObject != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", new object[] { nOid, returnObject.GetType().Name, ToString() });
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", new object[] { nOid, ToString() });
				}
			}
			return returnObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		override public ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		override public ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			ProxyArch.Interfaces.IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", new object[] { nOid, ToString() });
			}
			try
			{
				// Delegates to InternalFindObjectDeep, which walks all children, and logs the
				// outcome in the same way as FindObject.
				returnObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", new object[] { nOid, returnObject.GetType().Name, ToString() });
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new object[] { nOid, ToString() });
				}
			}
			return returnObject;
		}

		override public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary is rejected before any logging or traversal.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, ToString() });
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The count includes any entries the caller placed in the dictionary before the
				// call.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count });
			}
		}

		override public void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// Same argument check as in GetChildServerObjects, without the start and end logs.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		override public ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		override public ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyArch.Interfaces.IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", new object[] { nServerObjectId, ToString() });
			}
			try
			{
				// Delegates to InternalFindServerObject and logs the outcome in the same way as
				// FindObject.
				returnObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, returnObject.GetType().Name, ToString() });
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", new object[] { nServerObjectId, ToString() });
				}
			}
			return returnObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		override public Boolean IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		override public Boolean IsReferencedInHierarchy(long nOid)
		{
			bool bReturn = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", new object[] { nOid, ToString() });
			}
			try
			{
				// Delegates to InternalIsReferencedInHierarchy and always logs the boolean result,
				// which is false if the call threw.
				bReturn = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, bReturn, ToString() });
			}
			return bReturn;
		}
		#endregion Find methods

		#region interface: IUndo

		void IUndo.Undo(UndoOperation operation)
		{
			// Undo reads only the first entry of the operation and swaps it with the current
			// field, writing the current value back into that entry, so running the same operation
			// again redoes the change. Example: with field B and entry A, afterwards the field is
			// A and the entry holds B. Only the local field changes; no server call is made.
			UndoProperty up = operation[0];
			PropertyId propertyId = up.Id;
			Object oldValue = up.Value;
			switch (propertyId)
			{
				case PropertyId.Line_StationInLineOptions:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldStationInLineOptions + "] Orig Value = [" + oldValue + "].", "Undo");
						// The current value is boxed before the field is overwritten, so it can be
						// stored back in the entry.
						Object temp = _fieldStationInLineOptions;
						_fieldStationInLineOptions = (StationInLineOptions)oldValue;
						oldValue = temp;
						break;
					}
				case PropertyId.Line_LineHandlingOptions:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLineHandlingOptions + "] Orig Value = [" + oldValue + "].", "Undo");
						Object temp = _fieldLineHandlingOptions;
						_fieldLineHandlingOptions = (LineHandlingOptions)oldValue;
						oldValue = temp;
						break;
					}
				case PropertyId.Line_BoardWidthRestriction:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBoardWidthRestriction + "] Orig Value = [" + oldValue + "].", "Undo");
						// Before restoring, a current restriction that differs by reference from
						// the stored one is detached. The restored one, if not null, is parented
						// and cached again.
						if ((_fieldBoardWidthRestriction != null) && (_fieldBoardWidthRestriction != (BoardWidthRestriction)oldValue))
						{
							_fieldBoardWidthRestriction.RemoveFromSubObjectCacheAndSetParentNull();
						}
						ProxyArch.Interfaces.IObject temp = _fieldBoardWidthRestriction;
						_fieldBoardWidthRestriction = (BoardWidthRestriction)oldValue;
						if (_fieldBoardWidthRestriction != null)
						{
							_fieldBoardWidthRestriction.SetParent(this, false, true);
							_fieldBoardWidthRestriction.AddToServerObjectSubObjectCache(this);
						}
						oldValue = temp;
						break;
					}
				default:
					// Properties without a case here are handled by OnCustomUndo, whose return
					// value becomes the entry's new value.
					oldValue = OnCustomUndo(propertyId, oldValue);
					break;
			}
			// Writing the swapped value back is what makes a second application of the operation
			// reverse the first.
			up.Value = oldValue;
		}
		#endregion

		#region Internal methods


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		override public ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		override public ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// Matches this line itself first, then defers to InternalFindSubObject for
				// sub-objects.
				if (OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		override public ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		override public ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject returnObject = null;
				// Depth-first search over the nine children in field order. For each non-null
				// child, its own OID is compared first, then its subtree is searched, and the
				// first hit is returned. If nothing matches, OnInternalFindObjectDeep decides the
				// result.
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
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldStationInLines).InternalFindObjectDeep(nOid);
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
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldProcessAttributes != null)
				{
					if (_fieldProcessAttributes.OID_Long == nOid)
					{
						return _fieldProcessAttributes;
					}
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldProcessAttributes).InternalFindObjectDeep(nOid);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldBoardWidthRestriction != null)
				{
					if (_fieldBoardWidthRestriction.OID_Long == nOid)
					{
						return _fieldBoardWidthRestriction;
					}
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldBoardWidthRestriction).InternalFindObjectDeep(nOid);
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
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldPrintersInLine != null)
				{
					if (_fieldPrintersInLine.OID_Long == nOid)
					{
						return _fieldPrintersInLine;
					}
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldPrintersInLine).InternalFindObjectDeep(nOid);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldGenericDevicesInLine != null)
				{
					if (_fieldGenericDevicesInLine.OID_Long == nOid)
					{
						return _fieldGenericDevicesInLine;
					}
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldGenericDevicesInLine).InternalFindObjectDeep(nOid);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldTopology != null)
				{
					if (_fieldTopology.OID_Long == nOid)
					{
						return _fieldTopology;
					}
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTopology).InternalFindObjectDeep(nOid);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldInspectionSystemsInLine != null)
				{
					if (_fieldInspectionSystemsInLine.OID_Long == nOid)
					{
						return _fieldInspectionSystemsInLine;
					}
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemsInLine).InternalFindObjectDeep(nOid);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				// Reached only after all nine children came up empty.
				returnObject = OnInternalFindObjectDeep(nOid);
				return returnObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		override public ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		override public ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject returnObject = null;
				// Unlike the deep search, a child's own OID is not compared here; each child is
				// only asked to find a server object in its subtree.
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
				if (_fieldStationInLines != null)
				{
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldStationInLines).InternalFindServerObject(nServerObjectId);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldComments != null)
				{
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldProcessAttributes != null)
				{
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldProcessAttributes).InternalFindServerObject(nServerObjectId);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldBoardWidthRestriction != null)
				{
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldBoardWidthRestriction).InternalFindServerObject(nServerObjectId);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldExternalLinks != null)
				{
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldPrintersInLine != null)
				{
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldPrintersInLine).InternalFindServerObject(nServerObjectId);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldGenericDevicesInLine != null)
				{
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldGenericDevicesInLine).InternalFindServerObject(nServerObjectId);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldTopology != null)
				{
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTopology).InternalFindServerObject(nServerObjectId);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				if (_fieldInspectionSystemsInLine != null)
				{
					returnObject = ((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemsInLine).InternalFindServerObject(nServerObjectId);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				// The custom hook gets the last word when no child found the server object.
				returnObject = OnInternalFindServerObject(nServerObjectId);
				return returnObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		override public void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before any child is visited, so all direct children see
				// one level below the caller's value; for example, 0 becomes 1 for every child.
				// Resource objects are skipped.
				nHierarchyLevel++;
				if ((_fieldStationInLines != null) && (_fieldStationInLines.IsResourceObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldStationInLines).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldComments != null) && (_fieldComments.IsResourceObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldProcessAttributes != null) && (_fieldProcessAttributes.IsResourceObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldProcessAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldBoardWidthRestriction != null) && (_fieldBoardWidthRestriction.IsResourceObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldBoardWidthRestriction).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldExternalLinks != null) && (_fieldExternalLinks.IsResourceObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldPrintersInLine != null) && (_fieldPrintersInLine.IsResourceObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldPrintersInLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldGenericDevicesInLine != null) && (_fieldGenericDevicesInLine.IsResourceObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldGenericDevicesInLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldTopology != null) && (_fieldTopology.IsResourceObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldTopology).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if ((_fieldInspectionSystemsInLine != null) && (_fieldInspectionSystemsInLine.IsResourceObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemsInLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The custom hook receives the already raised level.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		override public void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				// Collects sub-objects only from children that are neither resource objects nor
				// named objects.
				if ((_fieldStationInLines != null) && (_fieldStationInLines.IsResourceObject == false) && (_fieldStationInLines.IsNamedObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldStationInLines).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldComments != null) && (_fieldComments.IsResourceObject == false) && (_fieldComments.IsNamedObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldProcessAttributes != null) && (_fieldProcessAttributes.IsResourceObject == false) && (_fieldProcessAttributes.IsNamedObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldProcessAttributes).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldBoardWidthRestriction != null) && (_fieldBoardWidthRestriction.IsResourceObject == false) && (_fieldBoardWidthRestriction.IsNamedObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldBoardWidthRestriction).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldExternalLinks != null) && (_fieldExternalLinks.IsResourceObject == false) && (_fieldExternalLinks.IsNamedObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldPrintersInLine != null) && (_fieldPrintersInLine.IsResourceObject == false) && (_fieldPrintersInLine.IsNamedObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldPrintersInLine).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldGenericDevicesInLine != null) && (_fieldGenericDevicesInLine.IsResourceObject == false) && (_fieldGenericDevicesInLine.IsNamedObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldGenericDevicesInLine).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldTopology != null) && (_fieldTopology.IsResourceObject == false) && (_fieldTopology.IsNamedObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldTopology).InternalGetChildSubObjects(childObjects);
				}
				if ((_fieldInspectionSystemsInLine != null) && (_fieldInspectionSystemsInLine.IsResourceObject == false) && (_fieldInspectionSystemsInLine.IsNamedObject == false))
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemsInLine).InternalGetChildSubObjects(childObjects);
				}
				// The custom hook appends to the same list after the nine children.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		override public Boolean InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		override public Boolean InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Returns true when nOid is this line, a non-null child's own OID, or anything
				// those children report in their hierarchy. Otherwise
				// OnInternalIsReferencedInHierarchy decides.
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
					if (((ProxyArch.Interfaces.InternalIObject)_fieldStationInLines).InternalIsReferencedInHierarchy(nOid))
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
					if (((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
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
					if (((ProxyArch.Interfaces.InternalIObject)_fieldProcessAttributes).InternalIsReferencedInHierarchy(nOid))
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
					if (((ProxyArch.Interfaces.InternalIObject)_fieldBoardWidthRestriction).InternalIsReferencedInHierarchy(nOid))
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
					if (((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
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
					if (((ProxyArch.Interfaces.InternalIObject)_fieldPrintersInLine).InternalIsReferencedInHierarchy(nOid))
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
					if (((ProxyArch.Interfaces.InternalIObject)_fieldGenericDevicesInLine).InternalIsReferencedInHierarchy(nOid))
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
					if (((ProxyArch.Interfaces.InternalIObject)_fieldTopology).InternalIsReferencedInHierarchy(nOid))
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
					if (((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystemsInLine).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				// Reached only when neither this line nor any of its nine children matched nOid.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("Line.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion Internal methods
	}
}
#pragma warning restore 0108
