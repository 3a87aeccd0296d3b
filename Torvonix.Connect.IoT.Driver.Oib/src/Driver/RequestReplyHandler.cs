using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

namespace Torvonix.Connect.IoT.Driver.Oib.Driver
{
    /// <summary>
    /// Handle requests/replies
    /// </summary>
    public class RequestReplyHandler : IRequestReplyHandler
    {
        #region Fields

        private IDriverLogger m_Log = null;
        private IEventDispatcher m_EventDispatcher = null;
        /// <summary>
        /// Wait handles are keyed by request MessageId. ReplyReceived looks them up by the reply's
        /// ReplyId.
        /// </summary>
        private ConcurrentDictionary<string, EventWaitHandle> m_Requests = new ConcurrentDictionary<string, EventWaitHandle>();
        /// <summary>
        /// Replies are cached by ReplyId until GetReply takes them or a later ReplyReceived sweeps
        /// them out as expired.
        /// </summary>
        private ConcurrentDictionary<string, ICommandReceived> m_Replies = new ConcurrentDictionary<string, ICommandReceived>();

        #endregion Fields


        #region Constructors

        /// <summary>
        /// Create a new instance of <see cref="RequestReplyHandler"/>
        /// </summary>
        /// <param name="logger">A <see cref="IDriverLogger"/> object</param>
        /// <param name="eventDispatcher">A <see cref="IEventDispatcher"/> object</param>
        public RequestReplyHandler(IDriverLogger logger, IEventDispatcher eventDispatcher)
        {
            this.m_Log = logger;
            this.m_EventDispatcher = eventDispatcher;
        }

        #endregion Constructors

        // ##########|   PUBLIC METHODS   |##########

        #region Public Methods

        /// <summary>
        /// Queue a new request to be dispatched. Upon this method a unique request identifier is created/updated (if exists).
        /// Use this identifier to wait for the reply using <see cref="ReplyReceived"/> method. The API can wait for this object or
        /// use the invoking method <see cref="EventWaitHandle.WaitOne(int)" />
        /// </summary>
        /// <example>
        /// <code language="cs">
        /// var wait = m_RequestReplyHandler.QueueRequest(request);
        /// if (wait.WaitOne(m_requestReplyTimeout))
        /// {
        ///     var reply = m_RequestReplyHandler.GetReply(request.MessageId);
        ///     m_RequestReplyHandler.RequestTimeout(request.MessageId);
        ///
        ///     return reply;
        /// }
        /// else
        /// {
        ///     m_Log.Error("Request '{0}' timed out.", request.ToString());
        ///
        ///     return null;
        /// }
        /// </code>
        /// </example>
        /// <param name="request">The request to ue queued</param>
        /// <returns>A handle that can be used to wait for a reply</returns>
        public EventWaitHandle QueueRequest(IEventOccurrence request)
        {
            // The MessageId travels inside the payload so that a reply can be matched back to this
            // request.
            request.Properties["Internal.RequestId"] = request.MessageId;

            // ManualReset stays signaled once set, so a WaitOne issued after the reply arrived
            // still returns true.
            var wait = new EventWaitHandle(false, EventResetMode.ManualReset);
            // Reusing a MessageId replaces the earlier handle, and a caller still waiting on the
            // old handle is never signaled.
            m_Requests.AddOrUpdate(request.MessageId, wait);

            // The handle is registered before the event is triggered, so a fast reply finds it.
            // The dispatcher may queue the request, or drop it when no handler exists, and then
            // the wait times out.
            m_EventDispatcher.TriggerEvent(request);

            return wait;
        }

        /// <summary>
        /// <inheritdoc cref="QueueRequest(IEventOccurrence)"/>
        /// </summary>
        /// <param name="id">Request identifier to use</param>
        /// <param name="eventId">The request event identifier</param>
        /// <param name="properties">The request properties</param>
        /// <returns><inheritdoc cref="QueueRequest(IEventOccurrence)"/></returns>
        public EventWaitHandle QueueRequest(string id, string eventId, System.Collections.Generic.Dictionary<string, object> properties)
        {
            return this.QueueRequest(new EventOccurrence(id, eventId, properties));
        }

        /// <summary>
        /// Invoke this method after the <see cref="EventWaitHandle.WaitOne(int)"/> timedout but the reply was not received.
        /// In this scenario if your retrieve the reply later it will generated an expection.
        /// </summary>
        /// <param name="id">Unique request identifier used when <see cref="QueueRequest(IEventOccurrence)"/></param>
        public void RequestTimeout(string id)
        {
            // Only the wait handle is removed. A reply arriving afterwards makes ReplyReceived
            // throw, and a reply already cached stays until GetReply takes it or it expires.
            m_Requests.TryRemove(id);
        }

        /// <summary>
        /// When a reply is received use this method to keep track of the received reply
        /// </summary>
        /// <example>
        /// <code language="cs">
        /// // request commissioning
        /// var request = new EventOccurrence(null, Constants.EVT_REQUEST_COMMISSION, new Dictionary<string, object>
        /// {
        ///     { "cma.public.agent.name", string.Empty }
        /// });
        ///
        /// var wait = m_RequestReplyHandler.QueueRequest(request);
        /// if (wait.WaitOne(m_requestReplyTimeout))
        /// {
        ///     var reply = m_RequestReplyHandler.GetReply(request.MessageId);
        ///     m_RequestReplyHandler.RequestTimeout(request.MessageId);
        ///
        ///     return reply;
        /// }
        /// else
        /// {
        ///     m_Log.Error("Request '{0}' timed out.", request.ToString());
        ///
        ///     return null;
        /// }
        /// </code>
        /// </example>
        /// <param name="reply"></param>
        /// <returns></returns>
        public EventWaitHandle ReplyReceived(ICommandReceived reply)
        {
            // check for expired replies
            m_Replies
                .Where(r => r.Value.ExpirationDate < DateTime.UtcNow)
                .ToList()
                .ForEach(e =>
                {
                    // Expired replies are released with an Exception as their reply, so nothing
                    // waits on them forever. This sweep only runs when another reply arrives.
                    m_Replies.TryRemove(e.Key);
                    e.Value.SetReply(new Exception("Command expired!"));
                });

            // check for pending requests
            var handle = m_Requests.GetValue(reply.ReplyId);
            // Late or unknown replies are rejected before caching, so they never reach m_Replies.
            if (handle == null)
            {
                // no longer requested?
                throw new Exception($"Command '{reply.CommandId}' replying to '{reply.ReplyId}' is no longer expected.");
            }

            // add/update reply cache
            m_Replies.AddOrUpdate(reply.ReplyId, reply);
            // The returned handle is set when SetReply is called on the reply; it is made before
            // the requester is woken, so a SetReply right after GetReply still signals it.
            var replyHandled = reply.StartWaitForReply();
            // The reply is cached before signaling, so a waiter woken here finds it with GetReply.
            handle.Set();

            // The handle stays in m_Requests; the requester removes it with RequestTimeout.
            return replyHandled;
        }

        /// <summary>
        /// Retrieve the reply based on the request identifier specified when <see cref="QueueRequest(IEventOccurrence)"/>
        /// </summary>
        /// <param name="replyId">Request (reply) identifier for the relative reply</param>
        /// <returns>A <see cref="ICommandReceived"/> if the reply is found, or null if no awaiting replies are available.</returns>
        public ICommandReceived GetReply(string replyId)
        {
            var reply = m_Replies.GetValue(replyId);
            // Removal makes a reply one-shot: a second GetReply for the same id returns null.
            if (reply != null) m_Replies.TryRemove(replyId);

            return reply;
        }

        #endregion Public Methods
    }
}
