/*
 * Holds one value of several kinds plus a VarType tag saying which typed field is meaningful, so
 * it can travel in a data contract. Each constructor sets the tag and one matching field. Hashing,
 * equality and text output all switch on that tag and read only that field. Two variants are equal
 * only when their tags match and their active fields compare equal, and == and != route through
 * the same Equals.
 */
using System;
using System.Globalization;

using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class CMVariant : IEquatable<CMVariant>
    {
        [DataMember]
        public bool BoolValue;
        [DataMember]
        public DateTime DateTimeValue;
        [DataMember]
        public double DoubleValue;
        [DataMember]
        public int IntValue;
        [DataMember]
        public object ReferenceTypeValue;
        [DataMember]
        public string StringValue;
        /// <summary>
        /// Starts at None. With None, hashing returns 0, ToString returns the unsupported-type
        /// text, and Equals returns false even against another None variant; == still returns true
        /// for the same instance.
        /// </summary>
        [DataMember]
        public VarType Type = VarType.None;

        public CMVariant(int value)
        {
            Type = VarType.Int;
            IntValue = value;
        }
        public CMVariant(double value)
        {
            Type = VarType.Double;
            DoubleValue = value;
        }
        public CMVariant(DateTime value)
        {
            Type = VarType.DateTime;
            DateTimeValue = value;
        }
        public CMVariant(string value)
        {
            Type = VarType.String;
            StringValue = value;
        }
        public CMVariant(bool value)
        {
            Type = VarType.Bool;
            BoolValue = value;
        }
        /// <summary>
        /// Chosen over the Object overload when the argument's static type is PersistBase. Null is
        /// rejected with an ArgumentException before any field is set.
        /// </summary>
        public CMVariant(PersistBase value)
        {
            if (value == null)
                throw new ArgumentException("value");
            Type = VarType.ReferenceType;
            ReferenceTypeValue = value;
        }
        /// <summary>
        /// Sorts the value by its runtime type. Boxed int, double and bool fill their typed fields,
        /// DateTime and string fill theirs, and any other non-primitive, such as a decimal, is kept
        /// as ReferenceType. Other primitives such as long, float or byte match no branch and leave
        /// the tag at None.
        /// </summary>
        public CMVariant(Object value)
        {
            if (value == null)
                throw new ArgumentException("value");
            if (value.GetType().IsPrimitive)
            {
                if (value is int)
                {
                    Type = VarType.Int;
                    IntValue = (int)(value);
                    return;
                }
                if (value is double)
                {
                    Type = VarType.Double;
                    DoubleValue = (double)(value);
                    return;
                }
                if (value is bool)
                {
                    Type = VarType.Bool;
                    BoolValue = (bool)(value);
                    return;
                }
            }
            else
            {
                if (value is DateTime)
                {
                    Type = VarType.DateTime;
                    DateTimeValue = (DateTime)(value);
                    return;
                }
                if (value is String)
                {
                    Type = VarType.String;
                    StringValue = (string)(value);
                    return;
                }
                Type = VarType.ReferenceType;
                ReferenceTypeValue = value;
            }
        }

        public void Set(int value)
        { }
        public void Set(double value)
        { }
        public void Set(DateTime value)
        { }
        public void Set(string value)
        { }
        public void Set(bool value)
        { }
        public void Set(Object value)
        { }

        #region IEquatable<CMVariant> Members

        /// <summary>
        /// Hashes only the field the tag selects, so equal variants hash alike; None yields 0.
        /// </summary>
        public override int GetHashCode()
        {
            switch (Type)
            {
                case VarType.Int:
                    return IntValue.GetHashCode();
                case VarType.Double:
                    return DoubleValue.GetHashCode();
                case VarType.DateTime:
                    return DateTimeValue.GetHashCode();
                case VarType.String:
                    return StringValue.GetHashCode();
                case VarType.Bool:
                    return BoolValue.GetHashCode();
                case VarType.ReferenceType:
                    return ReferenceTypeValue.GetHashCode();
                default:
                    return 0;
            }
        }

        public override bool Equals(object obj)
        {
            CMVariant var2 = obj as CMVariant;
            return this.Equals(var2);
        }

        /// <summary>
        /// A null argument makes var?.Type null, which never equals this.Type, so the result is
        /// false.
        /// </summary>
        public bool Equals(CMVariant var)
        {
            if (var?.Type == this.Type)
            {
                switch (this.Type)
                {
                    case VarType.Int:
                        return this.IntValue == var.IntValue;
                    case VarType.Double:
                        // The difference must be below double.Epsilon, the smallest positive
                        // double, so in effect only identical values match: 0.1 matches 0.1 but
                        // not 0.1000001. NaN never matches.
                        return Math.Abs(this.DoubleValue - var.DoubleValue) < double.Epsilon;
                    case VarType.DateTime:
                        return this.DateTimeValue == var.DateTimeValue;
                    case VarType.String:
                        return this.StringValue == var.StringValue;
                    case VarType.Bool:
                        return this.BoolValue == var.BoolValue;
                    case VarType.ReferenceType:
                        // Compares references, so two distinct instances with equal content are
                        // not equal.
                        return this.ReferenceTypeValue == var.ReferenceTypeValue;
                }
            }

            return false;
        }

        public override string ToString()
        {
            switch (Type)
            {
                case VarType.Int:
                    return IntValue.ToString();
                case VarType.Double:
                    // Uses the invariant culture so the text does not depend on the machine's
                    // locale; for example, 1.5 always prints with a dot.
                    return DoubleValue.ToString(CultureInfo.InvariantCulture);
                case VarType.DateTime:
                    return DateTimeValue.ToString(CultureInfo.InvariantCulture);
                case VarType.String:
                    return StringValue;
                case VarType.Bool:
                    return BoolValue.ToString();
                case VarType.ReferenceType:
                    return ReferenceTypeValue.ToString();
                default:
                    return "Unsupported Type set:" + Type;
            }
        }

        #endregion

        #region Operators
        /// <summary>
        /// object.Equals returns true for two nulls or the same instance and false when only one
        /// side is null. Otherwise it calls the overridden Equals above.
        /// </summary>
        public static bool operator ==(CMVariant left, CMVariant right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(CMVariant left, CMVariant right)
        {
            return !Equals(left, right);
        }
        #endregion
    }
}
