namespace Torvonix.Connect.IoT.Driver.Oib.DriverMock
{
    /// <summary>
    /// Driver Mock for Property object.
    /// </summary>
    public class Property
    {
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the original value.
        /// </summary>
        /// <value>
        /// The original value.
        /// </value>
        public object OriginalValue { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public object Value { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Property"/> class.
        /// </summary>
        /// <param name="propertyId">The property identifier.</param>
        /// <param name="originalValue">The original value.</param>
        /// <param name="propertyValue">The property value.</param>
        public Property(string propertyId, object originalValue, object propertyValue)
        {
            // The constructor's propertyId becomes Key, which SetProperty.Convert emits as "key";
            // no value is checked, so null keys and values pass through unchanged.
            Key = propertyId;
            OriginalValue = originalValue;
            Value = propertyValue;
        }
    }
}
