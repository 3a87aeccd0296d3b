namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
	using System;

	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
	using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;

	/// <summary>
	/// Represents the panel.
	/// </summary>
	[Serializable]
	public class Panel : MonitoringBase, IEquatable<Panel>
	{
		// -----------------------------------------------------------------------------------
		// Constructors
		// -----------------------------------------------------------------------------------

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Panel"/> class.
		/// </summary>
		public Panel()
		{
			DataContract = new Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.Panel();
		}

		/// <summary>
		/// Internal constructor
		/// </summary>
		/// <param name="data">The provided data.</param>
		/// <param name="owningIstance">The owning instance.</param>
		internal Panel(Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.Panel data, Monitoring owningIstance)
			: base(owningIstance)
		{
			// A null contract is replaced by an empty one so the property getters never throw.
			DataContract = data ?? new Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.Panel();
		}

		#endregion

		// -----------------------------------------------------------------------------------
		// Properties
		// -----------------------------------------------------------------------------------

		#region Properties

		/// <summary>
		/// Gets the data contract (Contracts Layer)
		/// </summary>
		internal Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.Panel DataContract { get; private set; }

		/// <summary>
		/// Gets of sets the barcode of the Panel (1-D, 2-D, DataMatrix)
		/// </summary>
		public string Barcode
		{
			get
			{
				return DataContract.Barcode;
			}

			set
			{
				DataContract.Barcode = value;
			}
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		public string Name
		{
			get
			{
				return DataContract.Name;
			}

			set
			{
				DataContract.Name = value;
			}
		}

		/// <summary>
		/// Gets the index of the x-matrix.
		/// </summary>
		public int MatrixIndexX
		{
			get
			{
				return DataContract.MatrixIndexX;
			}

			set
			{
				DataContract.MatrixIndexX = value;
			}
		}

		/// <summary>
		/// Gets the index of the y-matrix.
		/// </summary>
		public int MatrixIndexY
		{
			get
			{
				return DataContract.MatrixIndexY;
			}

			set
			{
				DataContract.MatrixIndexY = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is circuit.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is circuit; otherwise, <c>false</c>.
		/// </value>
		public bool IsCircuit
		{
			get
			{
				return DataContract.IsCircuit;
			}

			set
			{
				DataContract.IsCircuit = value;
			}
		}

		/// <summary>
		/// Gets the skip state.
		/// </summary>
		public int SkipState
		{
			get
			{
				return DataContract.SkipState;
			}

			set
			{
				DataContract.SkipState = value;
			}
		}

		#endregion

		/// <summary>
		/// Stores actual data after object initialization.
		/// </summary>
		/// <param name="data">The actual data object.</param>
		protected override void OnInitialize(object data)
		{
			DataContract = (Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.Panel)data;
		}

		// -----------------------------------------------------------------------------------
		// Overrides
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
				builder.Append("[Panel]: ");
				builder.AppendFormatSafe("Barcode: {0}, ", Barcode);
				builder.AppendFormatSafe("Name: {0}, ", Name);
				builder.AppendFormatSafe("MatrixIndexX: {0}, ", MatrixIndexX);
				builder.AppendFormatSafe("MatrixIndexY: {0}, ", MatrixIndexY);
				builder.AppendFormatSafe("IsCircuit: {0}, ", IsCircuit);
				builder.AppendFormatSafe("SkipState: {0}, ", SkipState);
				builder.AppendFormatSafe(base.ToString());
			}
			catch (Exception)
			{
			}

			return builder.ToString();
		}
		#endregion

		// -----------------------------------------------------------------------------------
		// operators and overrides
		// -----------------------------------------------------------------------------------

		#region Operator and overrides

		/// <summary>
		/// Gets the has code.
		/// </summary>
		/// <returns>The hashcode.</returns>
		public override int GetHashCode()
		{
			// Hash uses the contract object, not the compared fields.
			return DataContract == null ? 0 : DataContract.GetHashCode();
		}

		/// <summary>
		/// Operator==s the specified left.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>The result of the operation.</returns>
		public static bool operator ==(Panel left, Panel right)
		{
			return Equals(left, right);
		}

		/// <summary>
		/// Operator!=s the specified left.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>The result of the operation.</returns>
		public static bool operator !=(Panel left, Panel right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Equalses the specified objects.
		/// </summary>
		/// <param name="obj">A object which is compared to this instance.</param>
		/// <returns><c>true</c> if both Objects are equal; otherwise <c>false</c>.</returns>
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

			// Exact type match, so a derived type never compares equal.
			if (obj.GetType() != typeof(Panel))
			{
				return false;
			}

			return Equals((Panel)obj);
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
		public bool Equals(Panel other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// Ordinal, case-sensitive comparison; two null barcodes count as equal.
			if (!string.Equals(Barcode, other.Barcode))
			{
				return false;
			}

			if (!string.Equals(Name, other.Name))
			{
				return false;
			}

			if (!MatrixIndexX.Equals(other.MatrixIndexX))
			{
				return false;
			}

			if (!MatrixIndexY.Equals(other.MatrixIndexY))
			{
				return false;
			}

			if (!IsCircuit.Equals(other.IsCircuit))
			{
				return false;
			}

			if (!SkipState.Equals(other.SkipState))
			{
				return false;
			}

			// After all fields match, the contracts are also compared with object.Equals, which is
			// reference equality unless the contract type overrides it.
			return Equals(other.DataContract, DataContract);
		}

		#endregion
	}
}
