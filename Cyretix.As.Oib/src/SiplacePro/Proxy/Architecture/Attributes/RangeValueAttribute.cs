using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    /// <summary>
    /// Range definition Attribute
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property)]
    public class RangeValueAttribute : Attribute
    {
        #region Min value property

        // minimum value
        private object _min;

        /// <summary>
        /// Returns the minimum value.
        /// </summary>
        public object MinValue
        {
            get
            {
                return _min;
            }
            set
            {
                _min = value;
            }
        }

        #endregion

        #region Max value property

        // maximum value
        private object _max;

        /// <summary>
        /// Returns the maximum value.
        /// </summary>
        public object MaxValue
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
            }
        }

        #endregion

        #region max string length

        // maximum string length
        private int _maxStringLength;

        /// <summary>
        /// Returns the maximum string length
        /// </summary>
        public object MaxStringLength
        {
            get
            {
                return _maxStringLength;
            }
            // The value is exposed as object but backed by an int. Assigning anything other than a
            // boxed int, such as a long or null, throws InvalidCastException on unboxing.
            set
            {
                _maxStringLength = (int)value;
            }
        }

        #endregion

        #region RangeValue attribute constructors
        // Constructor for the range value attriute with an integer parameter
        public RangeValueAttribute(int min, int max)
        {
            // The bounds are boxed as Int32 here, while the double constructor boxes Double, so
            // readers must check the runtime type of MinValue and MaxValue.
            _min = min;
            _max = max;
        }

        // Constructor for the range value attriute with an double parameter
        public RangeValueAttribute(double min, double max)
        {
            _min = min;
            _max = max;
        }

        // Constructor for the range value attriute with an int parameter
        public RangeValueAttribute(int nMaxStringLength)
        {
            // This form leaves MinValue and MaxValue null, and the range forms leave
            // MaxStringLength 0. Overloads resolve by argument type: (1, 2) picks the int form,
            // (1.0, 2) the double form.
            _maxStringLength = nMaxStringLength;
        }
        #endregion

    }
}
