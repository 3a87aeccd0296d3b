using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

namespace Torvonix.Connect.IoT.Driver.Oib.Driver.Objects
{
    /// <summary>
    /// Object created from a given command instruction
    /// </summary>
    /// <example>
    /// <code language="cs">
    /// var command = Flows.Nodes.Handlers?.Get("Instruct Command");
    /// if (command?.Registered == true)
    /// {
    ///     try
    ///     {
    ///         var created = new CommandReceived(jsRequest);
    ///
    ///         Log.Info("Sending instruction for command: " + created.CommandId);
    ///         dynamic reply = await command.Invoke(created).ConfigureAwait(false);
    ///         Log.Info("Instruction sent, received response for command: " + created.CommandId);
    ///
    ///         created.SetReply(reply);
    ///     }
    ///     catch(Exception error)
    ///     {
    ///         Log.Error("Failed to process command: " + jsRequest);
    ///         result = error;
    ///     }
    /// }
    /// else
    /// </example>
    public class CommandReceived : ICommandReceived
    {
        #region Variables

        /// <summary>
        /// This is created only by StartWaitForReply. A SetReply before that call stores the reply
        /// without signaling anyone.
        /// </summary>
        private EventWaitHandle m_WaitHandle;

        #endregion Variables


        #region Properties

        /// <summary>
        /// Command identifier
        /// </summary>
        public String CommandId { get; private set; }
        /// <summary>
        /// Command signature
        /// </summary>
        public String CommandSignature { get; private set; }
        /// <summary>
        /// Command parameters
        /// </summary>
        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// A boolean indicating if this is a reply to another command received by this driver
        /// </summary>
        public bool IsReply => !String.IsNullOrEmpty(this.ReplyId);
        /// <summary>
        /// In the event that this command is a reply to another command received by this driver,
        /// this means that this driver commanded the OIB line to do something on the first place, thus
        /// triggering the line to reply with the command execution effect (on which the driver was awaiting for).
        /// 
        /// This property contains the "replyId" value that the "request" (from the driver) contained.
        /// </summary>
        public String ReplyId { get; private set; } = "";

        /// <summary>
        /// Gets or sets the expiration date of this command
        /// </summary>
        /// <value>The expiration date.</value>
        public DateTime ExpirationDate { get; set; } = DateTime.UtcNow.AddMinutes(10);

        /// <summary>
        /// Gets the reply of this command.
        /// </summary>
        /// <value>The reply.</value>
        public dynamic Reply { get; private set; }

        #endregion Properties


        #region Constructors

        /// <summary>
        /// Creates a new instance of <see cref="CommandReceived"/> based on the parameters receives by the node.js
        /// </summary>
        /// <param name="fromJsIoT">A dictionary containing the command parameters</param>
        public CommandReceived(IDictionary<string, object> fromJsIoT)
        {
            var dict = fromJsIoT;

            this.CommandId = dict.Get("commandId", "");

            // Parameters arrive either as an array of objects with "name"/"value" members or as a
            // plain dictionary. The dictionary form is only tried when the array form is absent.
            object[] jsParameters = dict.Get<object[]>("parameters", null);
            if (jsParameters != null)
            {
                // Every array element must be an ExpandoObject, or the cast throws. Duplicate
                // names (compared case-insensitively) keep the last value, and a missing name
                // becomes the key "".
                foreach (ExpandoObject item in jsParameters)
                {
                    var p = (IDictionary<string, object>)item;
                    var name = p.Get("name", "");
                    var value = p.Get("value", (object)null);

                    this.Parameters[name] = value;
                }
            }
            else
            {
                var values = dict.Get<Dictionary<string, object>>("parameters", null);
                if (values != null) foreach (var p in values) Parameters[p.Key] = p.Value;
            }

            // extract complementary meta information from command request
            foreach (var kvp in this.Parameters)
            {
                // The first parameter matching "Internal.ReplyId" sets ReplyId. A null value
                // yields "", which leaves IsReply false.
                if (kvp.Key.IsEqualTo("Internal.ReplyId"))
                {
                    this.ReplyId = (kvp.Value ?? "").ToString();
                    break;
                }
            }

            // The signature is SHA-256 over the command id line followed by one "name=value" line
            // per parameter. For example, id "Go" with A=1 hashes "Go", newline, "A=1", newline.
            using (SHA256Managed sha256 = new SHA256Managed())
            {
                StringBuilder segment = new StringBuilder();
                segment.Append(this.CommandId).AppendLine();

                if (this.Parameters != null && this.Parameters.Count > 0)
                {
                    foreach (KeyValuePair<String, Object> kvp in this.Parameters)
                    {
                        // Values are formatted with the current culture and in dictionary
                        // enumeration order, so the same parameters in another order or culture
                        // can produce a different signature.
                        segment.AppendFormat("{0}={1}", kvp.Key, kvp.Value).AppendLine();
                    }
                }

                byte[] data = Encoding.UTF8.GetBytes(segment.ToString());
                byte[] hash = sha256.ComputeHash(data);
                // The 32 hash bytes become 64 lowercase hex characters without separators.
                this.CommandSignature = BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        #endregion Constructors

        // ##########|   PUBLIC METHODS   |##########

        #region Public Methods

        /// <inheritdoc cref="ICommandReceived.StartWaitForReply"/>
        public EventWaitHandle StartWaitForReply()
        {
            // Each call replaces the handle, and an earlier handle is never signaled.
            m_WaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);

            return m_WaitHandle;
        }

        /// <inheritdoc cref="ICommandReceived.SetReply(object)" />
        public void SetReply(dynamic reply)
        {
            // Reply is assigned before signaling, so a woken waiter reads the new value.
            this.Reply = reply;
            if (m_WaitHandle != null) m_WaitHandle.Set();
        }

        #endregion Public Methods
    }
}
