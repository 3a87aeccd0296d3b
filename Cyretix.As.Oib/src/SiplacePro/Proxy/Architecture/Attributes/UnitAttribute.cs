using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes
{
    /// <summary>
    /// Unit qualification for integers and doubles. E.g. "mm" for millimetres.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property)]
    public class UnitAttribute : Attribute
    {
        #region type qualification
        /// <summary>
        /// Enumeration that describes the kind of unit qualification.
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// No unit qualification
            /// </summary>
            None,

            /// <summary>
            /// Unit is a measurement like millimeters, meters, microns, seconds, ... but no money
            /// </summary>
            Measurement,

            /// <summary>
            /// Angle in degree
            /// </summary>
            Angle
        }
        #endregion

        #region UnitAttribute init
        /// <summary>
        /// Constructor for unit attribute.
        /// </summary>
        /// <param name="type">Which attribute type is it?</param>
        public UnitAttribute(Type type)
        {
            // Inside this class, Type names the nested enum, not System.Type.
            _type = type;
        }
        #endregion

        #region UnitType
        /// <summary>
        /// It starts at the first enumerator, None, until the constructor assigns it.
        /// </summary>
        private Type _type; // type

        /// <summary>
        /// Returns the type of qualification.
        /// </summary>
        public Type UnitType
        {
            get
            {
                return _type;
            }
            // Because it is settable, usage may also pass UnitType as a named argument. Named
            // arguments run after the constructor, so that value wins.
            set
            {
                _type = value;
            }
        }
        #endregion
    }
}
