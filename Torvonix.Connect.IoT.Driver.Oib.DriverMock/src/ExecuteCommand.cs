using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.DriverMock
{
    /// <summary>
    /// Driver Mock for ExecuteCommand object.
    /// </summary>
    public class ExecuteCommand
    {
        /// <summary>
        /// Gets or sets the command identifier.
        /// </summary>
        /// <value>
        /// The command identifier.
        /// </value>
        public string CommandId { get; set; }

        /// <summary>
        /// Gets or sets the parameters.
        /// </summary>
        /// <value>
        /// The parameters.
        /// </value>
        public Dictionary<string, object> Parameters { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ExecuteCommand"/> class.
        /// </summary>
        /// <param name="commandId">The command identifier.</param>
        /// <param name="parameters">The parameters.</param>
        public ExecuteCommand(string commandId, Dictionary<string, object> parameters)
        {
            CommandId = commandId;
            // Null parameters keep the empty default, so the converted "parameters" entry is never
            // null.
            Parameters = parameters ?? Parameters;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExecuteCommand"/> class.
        /// </summary>
        /// <param name="commandId">The command identifier.</param>
        public ExecuteCommand(string commandId) : this(commandId, null)
        {
        }

        /// <summary>
        /// Converts this instance.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> Convert()
        {
            // The keys "commandId" and "parameters" are the names the mock expects; the parameter
            // dictionary itself is shared rather than copied, so later changes to Parameters show
            // through.
            var dictionary = new Dictionary<string, object>();
            dictionary.Add("commandId", CommandId);
            dictionary.Add("parameters", Parameters);
            return dictionary;
        }
    }
}
