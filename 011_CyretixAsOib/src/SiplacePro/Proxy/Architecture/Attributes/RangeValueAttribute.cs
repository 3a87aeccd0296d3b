namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes {
    using System;

    /// <summary>
    ///     AttributeType to define a range for a int or double Property
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class RangeValueAttribute : Attribute {
        private object _min;
        private object _max;
        private int _maxStringLength;

        /// <summary>
        /// The bounds are boxed: RangeValue(0, 10) stores Int32 values and RangeValue(0.0, 1.5)
        /// stores Double values, so readers must unbox with the matching type.
        /// </summary>
        public RangeValueAttribute(int min, int max) {
            _min = min;
            _max = max;
        }

        // Constructor based on doubles
        public RangeValueAttribute(double min, double max) {
            _min = min;
            _max = max;
        }

        // Overload for RangeValueAttributes if we don't want to set a minimum and maximum value
        public RangeValueAttribute(int nMaxStringLength) {
            // This overload leaves MinValue and MaxValue null. The range overloads leave the
            // length at 0.
            _maxStringLength = nMaxStringLength;
        }

        public Object MinValue {
            get {
                return _min;
            }
            set {
                _min = value;
            }
        }

        public Object MaxValue {
            get {
                return _max;
            }
            set {
                _max = value;
            }
        }

        public Object MaxStringLength {
            get {
                return _maxStringLength;
            }
            set {
                // The cast means assigning anything other than a boxed int throws
                // InvalidCastException.
                _maxStringLength = (int)value;
            }
        }
    }
}
