using System;
using System.Text;
using Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects;
using log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    /// <summary>
    /// Wraps a DC.AllowableValue. Reads and writes of the value go straight to that data contract,
    /// so edits show on the wrapped object at once.
    /// </summary>
    public class AllowableValue
    {
        /// <summary>
        /// Internal constructor for creating from an existing datacontract value
        /// </summary>
        /// <param name="allowableValue">Existing data contract value</param>
        internal AllowableValue(DC.AllowableValue allowableValue)
        {
            // Any exception is logged and rethrown, and the finished entry is logged either way.
            try
            {
                DataContract = allowableValue;
            }
            catch (Exception ex)
            {
                log.DoLog("AllowableValue(DC.AllowableValue allowableValue).Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("AllowableValue(DC.AllowableValue allowableValue).Constructor finished.");
            }
        }

        /// <summary>
        /// Gets the DataContract AllowableValue associated with this object.
        /// </summary>
        internal DC.AllowableValue DataContract { get; private set; }

        /// <summary>
        /// Gets the Id of the AllowableValue.
        /// </summary>
        public int Id
        {
            get { return DataContract.Id; }
        }

        /// <summary>
        /// Gets or sets the value of this AllowableValue.
        /// </summary>
        public string AllowValue
        {
            get { return DataContract.AllowValue; }
            set { DataContract.AllowValue = value; }
        }

        /// <summary>
        /// Creates a new AllowableValue.
        /// </summary>
        /// <param name="value">Value of the new AllowableValue</param>
        /// <returns></returns>
        public static AllowableValue CreateAllowableValue(string value)
        {
            // Creation and lookup both go through the single Session instance.
            return Session.GetInstance().CreateAllowableValue(value);
        }

        /// <summary>
        /// Gets an existing AllowableValue with the requested value.
        /// </summary>
        /// <param name="value">Value of the AllowableValue to retrieve</param>
        /// <returns>null if not found or the AllowableValue with the defined value.</returns>
        public static AllowableValue GetAllowableValue(string value)
        {
            return Session.GetInstance().GetAllowableValue(value);
        }

        /// <summary>
        /// override of ToString to print contents of this object.
        /// </summary>
        /// <returns>stringified contents of this object.</returns>
        public override string ToString()
        {
            // Errors from the properties are discarded, so ToString never throws. It may then
            // return only the part built before the failure.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormat("AllowValue: '{0}'", AllowValue);
                sb.AppendFormat(" ID: '{0}'", Id);
            }
            catch
            { /* throw away - for debugging only */ }
            return sb.ToString();
        }
    }
}
