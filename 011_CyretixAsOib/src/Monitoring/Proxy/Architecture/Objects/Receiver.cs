/*
 * Hosts a WCF callback endpoint that receives published monitoring data and turns it into .NET
 * events for client code. A derived constructor calls StartListener, which resolves the callback
 * address and builds a binding if none is given. It then starts a callback host through
 * ThreadedCallbackHost and registers the instance with ReceiverManager under the address the host
 * reports. Incoming data, single or batched, reaches OnDataReceived, which wraps each contract in
 * its business object and raises the matching event, optionally marshalled through the
 * SynchronizationContext captured at construction. StopListener or Dispose stops the host and
 * deregisters the instance.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Xml;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Helper;
using ContractData = Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
using MonitoringContracts = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
using OisContracts = Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
using OibMonitoringContracts = Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
   public class ReceiverBase : IDisposable
   {
      #region Data Members

      /// <summary>
      /// Captured once, in the constructor. It is null when the constructing thread has no
      /// synchronization context, and then events are always raised on the callback thread.
      /// </summary>
      readonly SynchronizationContext _sync;
      bool _disposed;
      string _strUri;
      /// <summary>
      /// A value of -1 means no callback host is running. StartListener only starts a host while
      /// the value is -1, and both StopListener and the failure path reset it to -1.
      /// </summary>
      int _callbackThreadId = -1;
      /// <summary>
      /// BatchMode and Reliable record the mode passed to the most recent StartListener call.
      /// </summary>
      protected bool BatchMode;

      //When true and a SynchronizationContext was available at construction, events are raised
      //through that context, i.e. on the thread that created the receiver (e.g. the UI thread of a WinForms client).
      public bool MarshalEventsToSessionCreatorThread = true;

      protected bool Reliable = true;
      #endregion

      #region Constructor

      /// <summary>
      /// The base constructor runs before any derived constructor calls StartListener, so the
      /// captured context belongs to the thread that constructs the receiver.
      /// </summary>
      public ReceiverBase()
      {
         _sync = SynchronizationContext.Current;

         Logger.DoLog(Logger.LogLevel.Info,
            "ReceiverBase constructor starting, SynchronizationContext is " + (_sync == null ? "not available" : "assigned"));
      }

      #endregion

      #region Properties
      /// <summary>
      /// Holds the address the callback host reported after starting, which can differ from the
      /// requested one. Before a successful start it is null.
      /// </summary>
      public string CallbackEndpointString
      {
         get { return _strUri; }
      }

      /// <summary>
      /// Incremented on every call to OnDataReceived, including data that has no subscriber or
      /// matches no known contract type.
      /// </summary>
      public int DataCount { get; private set; }

      /// <summary>
      /// When true, station events without state transitions are dropped, unless their event type
      /// appears in StateChangeFilterRuleExceptions.
      /// </summary>
      public bool StateChangeFilterEnabled { get; set; }

      /// <summary>
      /// A null list is treated as an empty exception list.
      /// </summary>
      public List<StationEventType> StateChangeFilterRuleExceptions { get; set; }
      #endregion

      #region Functions
      /// <summary>
      /// Must run before any data can arrive, and the derived classes call it from their
      /// constructors. Reliable and BatchMode are overwritten even when a listener is already
      /// running, but in that case no second host is started.
      /// </summary>
      protected void StartListener(bool bReliable, string receiverAddress, Binding binding, bool bBatchMode, bool? allowDifferentPort)
      {
         Reliable = bReliable;
         BatchMode = bBatchMode;

         try
         {
            #region determine receiverAddress for callback
            // An explicit receiverAddress always wins. Only when it is null or empty is the
            // configured default taken: ReceiverBatchReliable for reliable batch, ReceiverReliable
            // for reliable single messages, and Receiver for unreliable mode, where the batch flag
            // plays no part.
            if (bReliable)
            {
               if (bBatchMode)
               {
                  if (string.IsNullOrEmpty(receiverAddress))
                  {
                     if (!string.IsNullOrEmpty(ProxyEndpointHelper.ReceiverBatchReliable))
                     {
                        receiverAddress = ProxyEndpointHelper.ReceiverBatchReliable;
                     }
                  }
               }
               else
               {
                  if (string.IsNullOrEmpty(receiverAddress))
                  {
                     if (!string.IsNullOrEmpty(ProxyEndpointHelper.ReceiverReliable))
                     {
                        receiverAddress = ProxyEndpointHelper.ReceiverReliable;
                     }
                  }
               }
            }
            else
            {
               if (string.IsNullOrEmpty(receiverAddress))
               {
                  if (!string.IsNullOrEmpty(ProxyEndpointHelper.Receiver))
                  {
                     receiverAddress = ProxyEndpointHelper.Receiver;
                  }
               }
            }

            // Reached when neither the caller nor the configuration supplied an address. The catch
            // below logs this exception and rethrows it.
            if (string.IsNullOrEmpty(receiverAddress))
            {
               throw new ArgumentException("Client application didn't set a valid callback address.");
            }

            // The rewritten address is used both to build the binding and to start the host.
            receiverAddress = EndpointHelper.ReplaceLocalhost(receiverAddress);


            #endregion

            // A binding built here takes the callback close, open, receive and send timeouts from
            // ProxyEndpointHelper, plus the reliability flag and the TCP port sharing setting.
            if (binding == null)
            {
               binding = EndpointHelper.CreateBindingFromEndpointString(receiverAddress,
                                                                        null,
                                                                        ProxyEndpointHelper.CallbackCloseTimeout,
                                                                        ProxyEndpointHelper.CallbackOpenTimeout,
                                                                        ProxyEndpointHelper.CallbackReceiveTimeout,
                                                                        ProxyEndpointHelper.CallbackSendTimeout,
                                                                        bReliable,
                                                                        false,
                                                                        EndpointHelper.TcpPortSharingEnabled);
            }

            // Each mode pairs a callback implementation type with the contract it serves. Reliable
            // batch uses ReliableBatchReceiverCallback with IBatchRequestResponse. Reliable single
            // uses ReliableReceiverCallback with IPublishDataRequestReply. Unreliable uses
            // ReceiverCallback with the one-way IPublishDataOneWay.
            if (_callbackThreadId == -1)
            {
               _strUri = receiverAddress;
               string tmpStr;
               if (bReliable)
               {
                  if (bBatchMode)
                  {
                     _callbackThreadId = ThreadedCallbackHost.StartCallback(_strUri,
                                                                             binding,
                                                                             typeof(ReliableBatchReceiverCallback),
                                                                             typeof(IBatchRequestResponse),
                                                                             true, allowDifferentPort, out tmpStr);
                  }
                  else
                  {
                     _callbackThreadId = ThreadedCallbackHost.StartCallback(_strUri,
                                                                             binding,
                                                                             typeof(ReliableReceiverCallback),
                                                                             typeof(IPublishDataRequestReply),
                                                                             true, allowDifferentPort, out tmpStr);
                  }
               }
               else
               {
                  _callbackThreadId = ThreadedCallbackHost.StartCallback(_strUri,
                                                                          binding,
                                                                          typeof(ReceiverCallback),
                                                                          typeof(IPublishDataOneWay),
                                                                          false, allowDifferentPort, out tmpStr);
               }
               // StartCallback reports the address it actually listens on in tmpStr, and
               // allowDifferentPort is passed through to it. The instance is registered under that
               // reported address, and _strUri is replaced with it, so that StopListener later
               // removes the same key.
               ReceiverManager.AddReceiverInstance(tmpStr, this);
               _strUri = tmpStr;
            }
         }
         catch (Exception ex)
         {
            // On any failure the host is stopped and the id is reset to -1, so a later call can
            // try again. The exception is then rethrown to the constructor's caller.
            ThreadedCallbackHost.StopCallback(_callbackThreadId);
            _callbackThreadId = -1;
            Logger.DoLog("ReceiverBase:StartListener(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// The host is stopped only if one is running, but the ReceiverManager entry keyed by the
      /// current address is always removed.
      /// </summary>
      public void StopListener()
      {
         if (_callbackThreadId != -1)
         {
            ThreadedCallbackHost.StopCallback(_callbackThreadId);
            _callbackThreadId = -1;
         }

         ReceiverManager.RemoveReceiverInstance(_strUri);
      }

      /// <summary>
      /// Each string in the batch is turned back into a message, and its body is loaded into an
      /// XmlDocument. The first child of the document's first node is taken as the monitoring data,
      /// rewritten by FixXmlMessage and converted to a contract. Entries without such a node are
      /// skipped silently. Batch items carry no message id, so 0 is passed on.
      /// </summary>
      internal void OnBatchDataReceived(BatchSendRequest request)
      {
         foreach (var strMessage in request.Messages)
         {
            var message = MessageHelper.CreateMessageFromString(strMessage);
            var doc = new XmlDocument();
            doc.Load(message.GetReaderAtBodyContents());

            var children = doc.ChildNodes;
            if (children.Count > 0)
            {
               var firstChild = children[0];
               var monitoringDataBody = firstChild?.FirstChild;

               if (monitoringDataBody != null)
               {
                  var monitoringData = Architecture.Helper.Convert.ToSiplaceData(FixXmlMessage(monitoringDataBody.OuterXml));
                  OnDataReceived(monitoringData, 0);
               }
            }
         }
      }

      /// <summary>
      /// Makes bodies from older services readable. The Service contract namespace is replaced with
      /// the Data contract namespace everywhere in the text. Then the generic element name
      /// MonitoringDataBody is renamed after the first contract type found in the string.
      /// </summary>
      private static string FixXmlMessage(string strMonitoringDataBody)
      {
         // Increase backwards compatibility (old services) to be able to read new contracts
         var strStriped = strMonitoringDataBody.Replace(
            @"http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Service",
            @"http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data");

         // Only the first matching branch is applied, so the order matters. ":Line" is also found
         // inside ":LineCollection", so ":LineCollection" must be tested first. For example, a
         // body containing "a:LineCollection" fails the first three tests, matches the fourth, and
         // every "MonitoringDataBody" in it becomes "LineCollection". If no type is found, only
         // the namespace replacement is applied.
         if (strStriped.IndexOf(":EventComposite", StringComparison.Ordinal) != -1)
         {
            strStriped = strStriped.Replace("MonitoringDataBody", "EventComposite");
         }
         else if (strStriped.IndexOf(":BoardLineCollection", StringComparison.Ordinal) != -1)
         {
            strStriped = strStriped.Replace("MonitoringDataBody", "BoardLineCollection");
         }
         else if (strStriped.IndexOf(":BoardStationComposite", StringComparison.Ordinal) != -1)
         {
            strStriped = strStriped.Replace("MonitoringDataBody", "BoardStationComposite");
         }
         else if (strStriped.IndexOf(":LineCollection", StringComparison.Ordinal) != -1)
         {
            strStriped = strStriped.Replace("MonitoringDataBody", "LineCollection");
         }
         else if (strStriped.IndexOf(":Line", StringComparison.Ordinal) != -1)
         {
            strStriped = strStriped.Replace("MonitoringDataBody", "Line");
         }
         else if (strStriped.IndexOf(":RecipeChangeComposite", StringComparison.Ordinal) != -1)
         {
            strStriped = strStriped.Replace("MonitoringDataBody", "RecipeChangeComposite");
         }
         else if (strStriped.IndexOf(":PassmodeCollection", StringComparison.Ordinal) != -1)
         {
            strStriped = strStriped.Replace("MonitoringDataBody", "PassmodeCollection");
         }
         else if (strStriped.IndexOf(":PickupComposite", StringComparison.Ordinal) != -1)
         {
            strStriped = strStriped.Replace("MonitoringDataBody", "PickupComposite");
         }
         else if (strStriped.IndexOf(":RecipeCollection", StringComparison.Ordinal) != -1)
         {
            strStriped = strStriped.Replace("MonitoringDataBody", "RecipeCollection");
         }
         else if (strStriped.IndexOf(":SetupCollection", StringComparison.Ordinal) != -1)
         {
            strStriped = strStriped.Replace("MonitoringDataBody", "SetupCollection");
         }

         return strStriped;
      }

      /// <summary>
      /// Dispatches on the contract's runtime type. Each branch returns after handling, so one
      /// branch at most runs, and contract types not listed raise no event. A business wrapper and
      /// its event arguments are created only when the matching event has a subscriber, and
      /// messageOID is passed into that wrapper.
      /// </summary>
      internal void OnDataReceived(ContractData.MonitoringData monitoringData, int messageOID)
      {
         DataCount++;

         var boardStationComposite = monitoringData as MonitoringContracts.BoardStationComposite;
         if (boardStationComposite != null)
         {
            if (BoardProcessedEventReceived != null)
            {
               var myArgs = new BoardProcessedEventArgs(new BoardProcessedData(boardStationComposite, messageOID));

               // When a context was captured and marshalling is on, Send runs the handler on the
               // context's thread and blocks the callback thread until the handler returns.
               // Otherwise the handler runs directly on the callback thread. The flag is read on
               // every dispatch, so changing it affects the next message. The lambda ignores its
               // argument, and the state passed is null.
               if ((_sync != null) & MarshalEventsToSessionCreatorThread)
               {
                  SendOrPostCallback pcb = eventArgs => BoardProcessedEventReceived(this, myArgs);
                  _sync.Send(pcb, null);
               }
               else
               {
                  BoardProcessedEventReceived(this, myArgs);
               }
            }

            return;
         }

         if (monitoringData is MonitoringContracts.LineCollection)
         {
            if (ConfigurationChangedEventReceived != null)
            {
               var myArgs = new ConfigurationChangedEventArgs(new Configuration((MonitoringContracts.LineCollection)monitoringData, messageOID));
               if ((_sync != null) & MarshalEventsToSessionCreatorThread)
               {
                  SendOrPostCallback pcb = eventArgs => ConfigurationChangedEventReceived(this, myArgs);
                  _sync.Send(pcb, null);
               }
               else
               {
                  ConfigurationChangedEventReceived(this, myArgs);
               }
            }

            return;
         }

         if (monitoringData is MonitoringContracts.EventComposite)
         {
            if (StationEventReceived != null)
            {
               // Station events are the only data passed through StateChangeFilterPassed. The
               // wrapper is built first so the filter can inspect its event type and transitions.
               var stationEventComposite = new StationEventComposite((MonitoringContracts.EventComposite)monitoringData, messageOID);

               if (StateChangeFilterPassed(stationEventComposite))
               {
                  var myArgs = new StationEventArgs(stationEventComposite);

                  if ((_sync != null) & MarshalEventsToSessionCreatorThread)
                  {
                     SendOrPostCallback pcb = eventArgs => StationEventReceived(this, myArgs);
                     _sync.Send(pcb, null);
                  }
                  else
                  {
                     StationEventReceived(this, myArgs);
                  }
               }
            }

            return;
         }

         if (monitoringData is MonitoringContracts.RecipeChangeComposite)
         {
            if (RecipeChangeEventReceived != null)
            {

               var myArgs = new RecipeChangeEventArgs(new RecipeChange((MonitoringContracts.RecipeChangeComposite)monitoringData, messageOID));
               if ((_sync != null) & MarshalEventsToSessionCreatorThread)
               {
                  SendOrPostCallback pcb = eventArgs => RecipeChangeEventReceived(this, myArgs);
                  _sync.Send(pcb, null);
               }
               else
               {
                  RecipeChangeEventReceived(this, myArgs);
               }
            }

            return;
         }

         if (monitoringData is MonitoringContracts.PickupComposite)
         {
            if (PickupObservationEventReceived != null)
            {
               var myArgs = new PickupObservationEventArgs(new PickupObservationData((MonitoringContracts.PickupComposite)monitoringData, messageOID));
               if ((_sync != null) & MarshalEventsToSessionCreatorThread)
               {
                  SendOrPostCallback pcb = eventArgs => PickupObservationEventReceived(this, myArgs);
                  _sync.Send(pcb, null);
               }
               else
               {
                  PickupObservationEventReceived(this, myArgs);
               }
            }

            return;
         }

         if (monitoringData is MonitoringContracts.RecipeCollection)
         {
            if (RecipeActivationChangeEventReceived != null)
            {
               var myArgs = new RecipeActivationChangeEventArgs(new RecipeCollection((MonitoringContracts.RecipeCollection)monitoringData, messageOID));
               if ((_sync != null) & MarshalEventsToSessionCreatorThread)
               {
                  SendOrPostCallback pcb = eventArgs => RecipeActivationChangeEventReceived(this, myArgs);
                  _sync.Send(pcb, null);
               }
               else
               {
                  RecipeActivationChangeEventReceived(this, myArgs);
               }
            }

            return;
         }

         if (monitoringData is MonitoringContracts.PassmodeCollection)
         {
            if (PassmodeEventReceived != null)
            {
               var myArgs = new PassmodeEventArgs(new PassmodeCollection((MonitoringContracts.PassmodeCollection)monitoringData, messageOID));
               if ((_sync != null) & MarshalEventsToSessionCreatorThread)
               {
                  SendOrPostCallback pcb = eventArgs => PassmodeEventReceived(this, myArgs);
                  _sync.Send(pcb, null);
               }
               else
               {
                  PassmodeEventReceived(this, myArgs);
               }
            }

            return;
         }

         if (monitoringData is MonitoringContracts.SetupCollection)
         {
            if (SetupUpdateEventReceived != null)
            {
               var myArgs = new SetupCollectionEventArgs(new SetupCollection((MonitoringContracts.SetupCollection)monitoringData, messageOID));
               if ((_sync != null) & MarshalEventsToSessionCreatorThread)
               {
                  SendOrPostCallback pcb = eventArgs => SetupUpdateEventReceived(this, myArgs);
                  _sync.Send(pcb, null);
               }
               else
               {
                  SetupUpdateEventReceived(this, myArgs);
               }
            }

            return;
         }

         if (monitoringData is MonitoringContracts.DownloadRecipe)
         {
            if (RecipeDownloadEventReceived != null)
            {
               var myArgs = new DownloadRecipeEventArgs(new DownloadRecipe((MonitoringContracts.DownloadRecipe)monitoringData, messageOID));
               if ((_sync != null) & MarshalEventsToSessionCreatorThread)
               {
                  SendOrPostCallback pcb = eventArgs => RecipeDownloadEventReceived(this, myArgs);
                  _sync.Send(pcb, null);
               }
               else
               {
                  RecipeDownloadEventReceived(this, myArgs);
               }
            }

            return;
         }

         if (monitoringData is OisContracts.SpliceEventData)
         {
            if (SpliceEventReceived != null)
            {
               var myArgs = new SpliceEventArgs(new SpliceEventData((OisContracts.SpliceEventData)monitoringData, messageOID));
               if ((_sync != null) & MarshalEventsToSessionCreatorThread)
               {
                  SendOrPostCallback pcb = eventArgs => SpliceEventReceived(this, myArgs);
                  _sync.Send(pcb, null);
               }
               else
               {
                  SpliceEventReceived(this, myArgs);
               }
            }

            return;
         }

         if (monitoringData is OisContracts.HeartBeatEventData)
         {
            if (HeartBeatEventReceived != null)
            {
               var myArgs = new HeartBeatEventArgs(new HeartBeatEventData((OisContracts.HeartBeatEventData)monitoringData, messageOID));
               if ((_sync != null) & MarshalEventsToSessionCreatorThread)
               {
                  SendOrPostCallback pcb = eventArgs => HeartBeatEventReceived(this, myArgs);
                  _sync.Send(pcb, null);
               }
               else
               {
                  HeartBeatEventReceived(this, myArgs);
               }
            }

            return;
         }

         // This is the last branch, so falling out of it ends the method just as a return would.
         if (monitoringData is OibMonitoringContracts.PickupErrorEventData)
         {
            if (PickupErrorEventReceived != null)
            {
               var myArgs = new PickupErrorEventArgs(new PickupErrorEventData((OibMonitoringContracts.PickupErrorEventData)monitoringData, messageOID));
               if ((_sync != null) & MarshalEventsToSessionCreatorThread)
               {
                  SendOrPostCallback pcb = eventArgs => PickupErrorEventReceived(this, myArgs);
                  _sync.Send(pcb, null);
               }
               else
               {
                  PickupErrorEventReceived(this, myArgs);
               }
            }
         }
      }

      /// <summary>
      /// Returns false only when the filter is enabled, the event's type is not in the exception
      /// list, and the event has zero state transitions. For example, with the filter on and a null
      /// exception list, an event with 0 transitions gives false. The same event with its type in
      /// the exception list gives true, and with the filter off every event passes. A null
      /// composite also passes.
      /// </summary>
      private bool StateChangeFilterPassed(StationEventComposite stationEventComposite)
      {
         var bPassed = true;

         if (StateChangeFilterEnabled)
         {
            if (stationEventComposite != null)
            {
               if (StateChangeFilterRuleExceptions == null || !StateChangeFilterRuleExceptions.Contains(stationEventComposite.StationEventType))
               {
                  if (stationEventComposite.StateTransitions.Count == 0)
                  {
                     bPassed = false;
                  }
               }
            }
         }

         return (bPassed);
      }

      #endregion

      #region Events
      /// <summary>
      /// Each event matches one contract type checked in OnDataReceived, and every handler receives
      /// this receiver as the sender.
      /// </summary>
      public event BoardProcessedEvent BoardProcessedEventReceived;

      public event ConfigurationChangedEvent ConfigurationChangedEventReceived;

      public event StationEvent StationEventReceived;
      public event RecipeChangeEvent RecipeChangeEventReceived;

      [Obsolete("This has never worked and will be removed in the future")]
      public event PickupObservationEvent PickupObservationEventReceived;

      public event PassmodeEvent PassmodeEventReceived;

      public event RecipeActivationChangeEvent RecipeActivationChangeEventReceived;
      public event SetupUpdateEvent SetupUpdateEventReceived;
      public event RecipeDownloadEvent RecipeDownloadEventReceived;
      public event SpliceEvent SpliceEventReceived;
      public event HeartBeatEvent HeartBeatEventReceived;
      public event PickupErrorEvent PickupErrorEventReceived;

      #endregion

      #region IDisposable Members

      /// <summary>
      /// _disposed is set only after StopListener succeeds. If stopping throws, the exception is
      /// logged as a warning, and a later Dispose call tries again.
      /// </summary>
      public void Dispose()
      {
         if (!_disposed)
         {
            try
            {
               StopListener();
               _disposed = true;
               GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
               Logger.DoLog(Logger.LogLevel.Warn, "ReceiverBase:Dispose() got exception: " + ex);
            }
         }
      }


      /// <summary>
      /// The finalizer runs the same Dispose path. It is not queued once a Dispose call has
      /// completed, because that call invoked GC.SuppressFinalize.
      /// </summary>
      ~ReceiverBase()
      {
         Dispose();
      }
      #endregion
   }

   /// <summary>
   /// Every constructor starts the listener with bReliable true and bBatchMode false, so the host
   /// serves IPublishDataRequestReply. Constructors without an address fall back to the configured
   /// ReceiverReliable address.
   /// </summary>
   public class ReliableReceiver : ReceiverBase
   {
      #region Constructor

      public ReliableReceiver()
      {
         StartListener(true, null, null, false, null);
      }

      public ReliableReceiver(bool? allowDifferentPort)
      {
         StartListener(true, null, null, false, allowDifferentPort);
      }

      /// <summary>
      /// Delegates with allowDifferentPort set to null.
      /// </summary>
      public ReliableReceiver(EndpointAddress endpointAddress, Binding binding) : this(endpointAddress, binding, null) { }

      /// <summary>
      /// The address is rejected if it is null or its string form is empty. A missing binding is
      /// created from the address string. A supplied binding has
      /// EndpointHelper.SetDefaultBindingParameters applied to it before StartListener runs.
      /// </summary>
      public ReliableReceiver(EndpointAddress endpointAddress, Binding binding, bool? allowDifferentPort)
      {
         if (endpointAddress == null)
         {
            throw new ArgumentNullException("endpointAddress", "A non null endpointAddress must be set");
         }

         if (string.IsNullOrEmpty(endpointAddress.ToString()))
         {
            throw new ArgumentException("A valid endpointAddress must be set", "endpointAddress");
         }

         if (binding == null)
         {
            binding = EndpointHelper.CreateBindingFromEndpointString(endpointAddress.ToString());
         }
         else
         {
            EndpointHelper.SetDefaultBindingParameters(binding);
         }

         StartListener(true, endpointAddress.ToString(), binding, false, allowDifferentPort);
      }

      /// <summary>
      /// A null or empty strEndpoint falls back to the configured address inside StartListener.
      /// </summary>
      public ReliableReceiver(string strEndpoint)
      {
         StartListener(true, strEndpoint, null, false, null);
      }

      public ReliableReceiver(string strEndpoint, bool? allowDifferentPort)
      {
         StartListener(true, strEndpoint, null, false, allowDifferentPort);
      }
      #endregion
   }

   /// <summary>
   /// Listens on the one-way contract without reliability. Without an address it uses
   /// ProxyEndpointHelper.Receiver.
   /// </summary>
   public class Receiver : ReceiverBase
   {
      #region Constructor

      public Receiver()
      {
         StartListener(false, null, null, false, null);
      }

      /// <summary>
      /// Applies the same address checks as the reliable variant. However, a supplied binding is
      /// used as given, without SetDefaultBindingParameters, and allowDifferentPort is always null.
      /// </summary>
      public Receiver(EndpointAddress endpointAddress, Binding binding)
      {
         if (endpointAddress == null)
         {
            throw new ArgumentNullException("endpointAddress", "A non null endpointAddress must be set");
         }

         if (string.IsNullOrEmpty(endpointAddress.ToString()))
         {
            throw new ArgumentException("A valid endpointAddress must be set", "endpointAddress");
         }

         if (binding == null)
         {
            binding = EndpointHelper.CreateBindingFromEndpointString(endpointAddress.ToString());
         }

         StartListener(false, endpointAddress.ToString(), binding, false, null);
      }

      /// <summary>
      /// A null or empty strEndpoint falls back to the configured Receiver address inside
      /// StartListener.
      /// </summary>
      public Receiver(string strEndpoint)
      {
         StartListener(false, strEndpoint, null, false, null);
      }
      #endregion
   }
}
