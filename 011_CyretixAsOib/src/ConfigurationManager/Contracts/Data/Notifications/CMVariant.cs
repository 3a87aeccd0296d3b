/*
 * Holds one tagged value for the notification contracts: Type says which typed field is
 * meaningful, and the other fields stay at their defaults. Constructors set the tag from the
 * argument's compile-time or runtime type. Equals, GetHashCode and ToString all switch on that
 * tag, so two variants are equal only when their tags match and the selected field matches.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications
{
	#region CMVariant
	[DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
	public class CMVariant : IEquatable<CMVariant>
	{
		#region Constants and Data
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
		/// None is the tag when no typed constructor set one; Equals then returns false even
		/// against another None variant, and GetHashCode returns 0.
		/// </summary>
		[DataMember]
		public VarType Type = VarType.None;
		#endregion
		
		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <returns>
		/// Returns false if one object is null and the other one is not
		/// Otherwise delegates to the Equals operator.
		/// </returns>
		public static bool operator ==(CMVariant left, CMVariant right)
		{
			// object.Equals returns true for the same reference or two nulls, false when exactly
			// one side is null, and otherwise calls the Equals(object) override.
			return object.Equals(left, right);
		}

		/// <summary>
		/// Inequality operator.
		/// </summary>
		public static bool operator !=(CMVariant left, CMVariant right)
		{
			return !object.Equals(left, right);
		}

		#region main methods
		public CMVariant(int value) { Type = VarType.Int; IntValue = value; }
		public CMVariant(double value) { Type = VarType.Double; DoubleValue = value; }
		public CMVariant(DateTime value)
		{
			Type = VarType.DateTime; DateTimeValue = value; 
		}
		public CMVariant(string value) { Type = VarType.String; StringValue = value; }
		public CMVariant(bool value) { Type = VarType.Bool; BoolValue = value; }
		public CMVariant(PersistBase value)
		{
			if (value == null)
				throw new ArgumentException("value");

			Type = VarType.ReferenceType;
			ReferenceTypeValue = value;
		}


		public CMVariant(object value)
		{
			if (value == null)
				throw new ArgumentException("value");

			// The runtime type picks the tag: int, double and bool fill their fields, DateTime and
			// string fill theirs, and anything else is stored by reference. A primitive of another
			// kind, such as a long, matches no inner branch and leaves Type as None.
			if (value.GetType().IsPrimitive == true)
			{
				if (value is int)
				{
					Type = VarType.Int;
					IntValue = (int)value;
				}
				else if (value is double)
				{
					Type = VarType.Double;
					DoubleValue = (double)value;
				}
				else if (value is bool)
				{
					Type = VarType.Bool;
					BoolValue = (bool)value;
				}
			}
			else if (value is DateTime)
			{
				Type = VarType.DateTime;
				DateTimeValue = (DateTime)value;
			}
			else if (value is string)
			{
				Type = VarType.String;
				StringValue = (string)value;
			}
			else
			{
				Type = VarType.ReferenceType;
				ReferenceTypeValue = value;
			}
		}

		public void Set(int value) {}
		public void Set(double value) {}
		public void Set(DateTime value) {}
		public void Set(string value) {}
		public void Set(bool value) {}
		public void Set(object value) {}

		public override int GetHashCode()
		{
			switch (Type)
			{
				case VarType.Int:			return this.IntValue.GetHashCode();
				case VarType.Double:		return this.DoubleValue.GetHashCode();
				case VarType.DateTime:		return this.DateTimeValue.GetHashCode();
				case VarType.String:		return this.StringValue.GetHashCode();
				case VarType.Bool:			return this.BoolValue.GetHashCode();
				case VarType.ReferenceType: return this.ReferenceTypeValue.GetHashCode();

				default					:   return 0;
			}
		}

		public override bool Equals(object obj)
		{
			var rhs = obj as CMVariant;
			return Equals(rhs);
		}

		public bool Equals(CMVariant var)
		{
			// Casting to object keeps the overloaded == out of the null test; a null argument
			// gives a null VarType? that never equals Type, so the result is false.
			if (Type == ((object)var == null ? (VarType?) null : var.Type))
			{
				switch (Type)
				{
					case VarType.Int          : return this.IntValue           == var.IntValue;
					// double.Epsilon is the smallest positive double, so this holds only when the
					// difference is exactly zero; NaN values never compare equal.
					case VarType.Double       : return Math.Abs(this.DoubleValue - var.DoubleValue) < double.Epsilon;
					case VarType.DateTime     : return this.DateTimeValue      == var.DateTimeValue;
					case VarType.String       : return this.StringValue        == var.StringValue;
					case VarType.Bool         : return this.BoolValue          == var.BoolValue;
					// object == compares these by reference, not by the values' own Equals.
					case VarType.ReferenceType: return this.ReferenceTypeValue == var.ReferenceTypeValue;
					default: return false;
				}
			}
			else return false;
		}

		public override string ToString()
		{
			switch (Type)
			{
				case VarType.Int: return this.IntValue.ToString();
				// Invariant culture makes the output independent of locale, e.g. 1.5 prints as 1.5
				// rather than 1,5.
				case VarType.Double: return this.DoubleValue.ToString(CultureInfo.InvariantCulture);
				case VarType.DateTime: return this.DateTimeValue.ToString(CultureInfo.InvariantCulture);
				case VarType.String: return this.StringValue;
				case VarType.Bool: return this.BoolValue.ToString();
				case VarType.ReferenceType: return this.ReferenceTypeValue.ToString();
				default: return "Unsupported Type set:" + Type;
			}
		}
		#endregion
	}
	#endregion
}
