using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace Torvonix.Connect.IoT.Driver.Oib.DriverMock
{
    /// <summary>
    /// Setproperty object of driver mock.
    /// </summary>
    public class SetProperty
    {
        /// <summary>
        /// Gets or sets the properties.
        /// </summary>
        /// <value>
        /// The properties.
        /// </value>
        public List<Property> Properties { get; set; } = new List<Property>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SetProperty"/> class.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public SetProperty(List<Property> parameters)
        {
            // A null list keeps the empty default, so Convert always has a list to project and
            // yields an empty "properties" array rather than failing.
            Properties = parameters ?? Properties;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetProperty"/> class.
        /// </summary>
        /// <param name="propertyId">The property identifier.</param>
        /// <param name="propertyValue">The property value.</param>
        public SetProperty(string propertyId, object propertyValue) : this(new List<Property>() { new Property(propertyId, null, propertyValue) })
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetProperty"/> class.
        /// </summary>
        /// <param name="property">The property.</param>
        public SetProperty(Property property) : this(new List<Property>() { property })
        {
        }

        /// <summary>
        /// Converts this instance.
        /// </summary>
        /// <returns></returns>
        public dynamic Convert()
        {
            // Builds the key-based shape the mock reads: one "properties" member holding an array
            // of objects with lowercase "key", "originalValue" and "value" members.
            dynamic expandoObj = new ExpandoObject();
            // ToArray runs the projection now, so later edits to Properties do not change an
            // object that has already been returned.
            expandoObj.properties = Properties.Select(p => {
                                        dynamic propertyObj = new ExpandoObject();
                                        propertyObj.key = p.Key;
                                        propertyObj.originalValue = p.OriginalValue;
                                        propertyObj.value = p.Value;
                                        return propertyObj;
                                    })
                                    .ToArray();


            return expandoObj;
        }
    }
}
