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
	/// This class defines the feeder location.
	/// </summary>
	[Serializable]
	public class FeederLocation : MonitoringBase, IEquatable<FeederLocation>
	{
		#region Properties

		/// <summary>
		/// Gets or sets the table location.
		/// </summary>
		/// <value>
		/// The table location.
		/// </value>
		public byte TableLocation
		{
			get
			{
				// Every property reads and writes the wrapped contract directly; the contract is
				// never null after the shown constructors.
				return DataContract.TableLocation;
			}
			set
			{
				DataContract.TableLocation = value;
			}
		}

		/// <summary>
		/// Gets or sets the track.
		/// </summary>
		/// <value>
		/// The track.
		/// </value>
		public short Track
		{
			get
			{
				return DataContract.Track;
			}
			set
			{
				DataContract.Track = value;
			}
		}

		/// <summary>
		/// Gets or sets the tower.
		/// </summary>
		/// <value>
		/// The tower.
		/// </value>
		public short Tower
		{
			get
			{
				return DataContract.Tower;
			}
			set
			{
				DataContract.Tower = value;
			}
		}

		/// <summary>
		/// Gets or sets the level.
		/// </summary>
		/// <value>
		/// The level.
		/// </value>
		public short Level
		{
			get { return DataContract.Level; }
			set { DataContract.Level = value; }
		}

		/// <summary>
		/// Gets or sets the division.
		/// </summary>
		/// <value>
		/// The division.
		/// </value>
		public short Division
		{
			get
			{
				return DataContract.Division;
			}
			set
			{
				DataContract.Division = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of the feeder type.
		/// </summary>
		/// <value>
		/// The name of the feeder type.
		/// </value>
		public string FeederTypeName
		{
			get
			{
				return DataContract.FeederTypeName;
			}
			set
			{
				DataContract.FeederTypeName = value;
			}
		}

		/// <summary>
		/// Gets or sets the feeder ID.
		/// </summary>
		/// <value>
		/// The feeder ID.
		/// </value>
		public string FeederID
		{
			get
			{
				return DataContract.FeederID;
			}
			set
			{
				DataContract.FeederID = value;
			}
		}

		/// <summary>
		/// Gets or sets the feeder code.
		/// </summary>
		/// <value>
		/// The feeder code.
		/// </value>
		public int FeederCode
		{
			get
			{
				return DataContract.FeederCode;
			}
			set
			{
				DataContract.FeederCode = value;
			}
		}

		/// <summary>
		/// Gets or sets the type of the feeder.
		/// </summary>
		/// <value>
		/// The type of the feeder.
		/// </value>
		public int FeederType
		{
			get
			{
				return DataContract.FeederType;
			}
			set
			{
				DataContract.FeederType = value;
			}
		}

		/// <summary>
		/// Gets the data contract.
		/// </summary>
		internal Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.FeederLocation DataContract { get; private set; }

		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="FeederLocation"/> class.
		/// </summary>
		public FeederLocation()
		{
			DataContract = new Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.FeederLocation();
		}

		/// <summary>
		/// Internal constructor
		/// </summary>
		/// <param name="data">The data provided by the adapter.</param>
		/// <param name="owningInstance">The owning instance.</param>
		internal FeederLocation(Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.FeederLocation data, Monitoring owningInstance)
			: base(owningInstance)
		{
			// A null contract is replaced by an empty one so the property getters never throw.
			DataContract = data ?? new Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.FeederLocation();
		}
		#endregion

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
				builder.Append("[FeederLocation]: ");
				builder.AppendFormatSafe("TableLocation: {0}, ", TableLocation);
				builder.AppendFormatSafe("Track: {0}, ", Track);
				builder.AppendFormatSafe("Tower: {0}, ", Tower);
				builder.AppendFormatSafe("Level: {0}, ", Level);
				builder.AppendFormatSafe("Division: {0}, ", Division);
				builder.AppendFormatSafe("FeederTypeName: {0}, ", FeederTypeName);
				builder.AppendFormatSafe("FeederID: {0}, ", FeederID);
				builder.AppendFormatSafe("FeederType: {0}, ", FeederType);
				builder.AppendFormatSafe("FeederCode: {0}, ", FeederCode);
				builder.AppendFormatSafe(base.ToString());
			}
			catch (Exception)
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
			DataContract = (Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.FeederLocation)data;
		}
		#endregion

		#region Operator and overrides
		/// <summary>
		/// Gets the has code.
		/// </summary>
		/// <returns>The hashcode.</returns>
		public override int GetHashCode()
		{
			// Hash uses Track, one of the compared fields, so two equal locations share a hash
			// code.
			return DataContract == null ? 0 : DataContract.Track.GetHashCode();
		}

		/// <summary>
		/// Operator==s the specified left.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operation.
		/// </returns>
		public static bool operator ==(FeederLocation left, FeederLocation right)
		{
			return Equals(left, right);
		}

		/// <summary>
		/// Operator!=s the specified left.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operation.
		/// </returns>
		public static bool operator !=(FeederLocation left, FeederLocation right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Equalses the specified objects.
		/// </summary>
		/// <param name="obj">A object which is compared to this instance.</param>
		/// <returns>
		/// <c>true</c> if both Objects are equal; otherwise <c>false</c>.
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

			// Exact type match, so a derived type never compares equal.
			if (obj.GetType() != typeof(FeederLocation))
			{
				return false;
			}

			return Equals((FeederLocation)obj);
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(FeederLocation other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// All nine location and feeder fields must match; the owning instance is not compared.
			if (!TableLocation.Equals(other.TableLocation))
			{
				return false;
			}

			if (!Track.Equals(other.Track))
			{
				return false;
			}

			if (!Tower.Equals(other.Tower))
			{
				return false;
			}

			if (!Level.Equals(other.Level))
			{
				return false;
			}

			if (!Division.Equals(other.Division))
			{
				return false;
			}

			// Ordinal, case-sensitive string comparison; two null names count as equal.
			if (!string.Equals(FeederTypeName, other.FeederTypeName))
			{
				return false;
			}

			if (!string.Equals(FeederID, other.FeederID))
			{
				return false;
			}

			if (!FeederCode.Equals(other.FeederCode))
			{
				return false;
			}

            if (!FeederType.Equals(other.FeederType))
            {
                return false;
            }

            return true;
		}

		#endregion
	}
}
