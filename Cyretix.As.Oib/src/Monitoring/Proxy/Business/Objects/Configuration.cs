namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
	using System;

	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
	using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;

	using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;

	using Convert = Cyretix.As.Oib.Monitoring.Proxy.Business.Helper.Convert;

	/// <summary>
	/// Represents the global OIB configuration item
	/// </summary>
	[Serializable]
	public class Configuration : MonitoringBase, IEquatable<Configuration>
	{
		// -----------------------------------------------------------------------------------
		// Fields.
		// -----------------------------------------------------------------------------------

		private System.Collections.Generic.List<Line> _lines;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Configuration"/> class.
		/// </summary>
		public Configuration()
		{
			DataContract = new LineCollection();
		}

		/// <summary>
		/// Internal constructor
		/// </summary>
		/// <param name="data">The data provided by the adapter.</param>
		/// <param name="owningInstance">The owning instance.</param>
		internal Configuration(LineCollection data, Monitoring owningInstance) 
			: base(owningInstance)
		{
			// A null collection is replaced by an empty one so Lines and the version getters can
			// dereference it.
			DataContract = data ?? new LineCollection();
		}

		/// <summary>
		/// Internal constructor
		/// </summary>
		/// <param name="data">The data provided by the adapter.</param>
		/// <param name="messageOID">Adapter Message ID.</param>
		internal Configuration(LineCollection data, int messageOID) 
			: base(messageOID)
		{
			// This constructor has no null fallback; the owning instance is derived from the
			// contract via SetOwningInstance.
			DataContract = data;
			SetOwningInstance(data);
		}

		#endregion
		// -----------------------------------------------------------------------------------
		// Properties
		// -----------------------------------------------------------------------------------

		#region Properties

		/// <summary>
		/// Gets the data contract (Contracts Layer)
		/// </summary>
		internal LineCollection DataContract { get; private set; }

		/// <summary>
		/// Gets the Lines.
		/// </summary>
		public System.Collections.Generic.List<Line> Lines
		{
			get
			{
				if (_lines == null)
				{
					if (DataContract.Lines != null)
					{
						// Writes this configuration's host name into every contract line before
						// conversion, so the converted lines carry it.
						foreach (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.Line line in DataContract.Lines)
						{
							line.HostName = HostName;
						}

						// Converted once and cached; lines added to the contract afterwards are
						// not picked up.
						_lines = Convert.ToList<Business.Objects.Line, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.Line>(
							DataContract.Lines, 
							MonitoringInstance);
					}
					else
					{
						_lines = new System.Collections.Generic.List<Line>();
					}
				}

				return _lines;
			}

			private set
			{
				_lines = value;
			}
		}

		/// <summary>
		/// Gets the adapter version.
		/// </summary>
		public string AdapterVersion
		{
			get
			{
				if (DataContract != null)
				{
					return DataContract.ProductVersion;
				}

				// Returned only when the contract is null; a present contract with an empty
				// version is passed through unchanged.
				return "Unknown";
			}

			// Empty setter, so assignments are ignored and the value always comes from the
			// contract.
			private set
			{
			}
		}

		/// <summary>
		/// Gets the OIB Monitoring version.
		/// </summary>
		public string MonitoringVersion
		{
			get
			{
				if (DataContract != null)
				{
					return DataContract.ProductVersion2;
				}

				return "Unknown";
			}

			private set
			{
			}
		}

		/// <summary>
		/// Gets the name of the host.
		/// </summary>
		public string HostName
		{
			get
			{
				if (DataContract != null)
				{
					return DataContract.HostName;
				}

				return "Unknown";
			}

			private set
			{
			}
		}

		#endregion
		// -----------------------------------------------------------------------------------
		// Public Methods
		// -----------------------------------------------------------------------------------

		#region Methods

		/// <summary>
		/// Get the Product Version.
		/// </summary>
		/// <returns>Product Version as <see cref="string"/></returns>
		[Obsolete("Please use AdapterVersion instead. This method will be removed in a later version.")]
		public string ProductVersion()
		{
			return AdapterVersion;
		}

		/// <summary>
		/// Stores actual data after object initialization.
		/// </summary>
		/// <param name="data">The actual data object.</param>
		protected override void OnInitialize(object data)
		{
			DataContract = (LineCollection)data;
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents this instance.</returns>
		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();

			try
			{
				builder.AppendFormatSafe("[Configuration]: ");
				builder.AppendFormatSafe("HostName: {0}, ", HostName);
				builder.AppendFormatSafe("AdapterVersion: {0}, ", AdapterVersion);
				builder.AppendFormatSafe("Lines: {0}", Lines.Log());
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

			// Exact type match, so a subclass instance never equals a Configuration.
			if (obj.GetType() != typeof(Configuration))
			{
				return false;
			}

			return Equals((Configuration)obj);
		}

		/// <summary>
		/// Gets the has code.
		/// </summary>
		/// <returns>The hashcode.</returns>
		public override int GetHashCode()
		{
			// Hash comes from the count of the contract Lines, which Equals compares, so two
			// equal configurations hash the same.
			return DataContract == null || DataContract.Lines == null ? 0 : DataContract.Lines.Count;
		}

		/// <summary>
		/// Operator==s the specified left.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operation.
		/// </returns>
		public static bool operator ==(Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.Configuration left, Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.Configuration right)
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
		public static bool operator !=(Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.Configuration left, Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.Configuration right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(Configuration other)
		{
			if (ReferenceEquals(other, null))
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// Sharing the same contract, including both null, counts as equal without further
			// checks.
			if (ReferenceEquals(DataContract, other.DataContract))
			{
				return true;
			}

			if (other.DataContract == null)
			{
				return false;
			}

			// Compares the contract Lines with object.Equals, which for lists is reference
			// equality unless the list type overrides it.
			if (!Equals(DataContract.Lines, other.DataContract.Lines))
			{
				return false;
			}

			return true;
		}

		#endregion
	}
}
