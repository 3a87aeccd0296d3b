namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
	using System;

	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
	using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;
	using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

	using Convert = Cyretix.As.Oib.Monitoring.Proxy.Business.Helper.Convert;

	/// <summary>
	/// This class defines an OIS error.
	/// </summary>
	[Serializable]
	public class ErrorData : MonitoringBase, IEquatable<ErrorData>
	{
		/// <summary>
		/// Gets the data contract
		/// </summary>
		internal Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.ErrorData DataContract { get; private set; }

		#region Properties

		/// <summary>
		/// Gets or sets the error code.
		/// </summary>
		/// <value>
		/// The error code.
		/// </value>
		public int Code
		{
			get
			{
				return DataContract.Code;
			}
			set
			{
				// Setters write straight into the wrapped contract, so changes are visible to
				// every holder of that contract.
				DataContract.Code = value;
			}
		}

		/// <summary>
		/// Gets or sets the timestamp.
		/// </summary>
		/// <value>
		/// The timestamp.
		/// </value>
		public DateTime Timestamp
		{
			get
			{
				return DataContract.TimeStamp;
			}
			set
			{
				DataContract.TimeStamp = value;
			}
		}

		#endregion Properties
		// -----------------------------------------------------------------------------------
		// Constructors
		// -----------------------------------------------------------------------------------

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ErrorData"/> class.
		/// </summary>
		public ErrorData()
		{
			DataContract = new Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.ErrorData();
		}

		/// <summary>
		/// Internal constructor
		/// </summary>
		/// <param name="data">The data provided by the adapter.</param>
		/// <param name="owningInstance">Information about the owning instance.</param>
		internal ErrorData(Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.ErrorData data, Monitoring owningInstance)
			: base(owningInstance)
		{
			// A null contract is replaced by an empty one so Code and Timestamp never throw.
			DataContract = data ?? new Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.ErrorData();
		}
		#endregion Constructors
		// -----------------------------------------------------------------------------------
		// Public Methods
		// -----------------------------------------------------------------------------------

		#region Methods

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents this instance.</returns>
		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();

			try
			{
				builder.Append("[ErrorData]: ");
				builder.AppendFormatSafe("Code: {0}, ", Code);
				builder.AppendFormatSafe("TimeStamp: {0}, ", Timestamp);
				builder.AppendFormatSafe(base.ToString());
			}
			catch
			{
			}

			return builder.ToString();
		}

		/// <summary>
		/// Stores actual data after object initialization.
		/// </summary>
		/// <param name="data">The actual data object.</param>
		protected override void OnInitialize(object data)
		{
			DataContract = (Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.ErrorData)data;
		}

		#endregion Methods
		// -----------------------------------------------------------------------------------
		// Overloads
		// -----------------------------------------------------------------------------------

		#region Overloads

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
		public override int GetHashCode()
		{
			// Hash uses Code, one of the two values (Code and Timestamp) that Equals compares.
			return DataContract == null ? 0 : DataContract.Code.GetHashCode();
		}

		/// <summary>
		/// Implements the operator ==.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// </returns>
		public static bool operator ==(ErrorData left, ErrorData right)
		{
			return Equals(left, right);
		}

		/// <summary>
		/// Implements the operator !=.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// </returns>
		public static bool operator !=(ErrorData left, ErrorData right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Implementation of the <see cref="object"/> Equals method, to allow compare to <see cref="ErrorData"/>.
		/// </summary>
		/// <param name="obj">
		/// The object.
		/// </param>
		/// <returns>
		/// true if equal
		/// </returns>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			if (obj.GetType() != typeof(ErrorData))
			{
				return false;
			}
			return Equals((ErrorData)obj);
		}

		/// <summary>
		/// Implementation of IEquatable method to compare to another <see cref="ErrorData"/>
		/// </summary>
		/// <param name="other">
		/// The other <see cref="ErrorData"/>.
		/// </param>
		/// <returns>
		/// true if equal
		/// </returns>
		public bool Equals(ErrorData other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			if (!Code.Equals(other.Code))
			{
				return false;
			}
			// DateTime equality compares ticks only, so identical instants with different kinds
			// can still be unequal or equal by tick value alone.
			if (!Timestamp.Equals(other.Timestamp))
			{
				return false;
			}
			return true;
		}

		#endregion Overloads
	}
}
