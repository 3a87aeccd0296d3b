namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
	using System;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
	using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;

	using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;

	using Convert = Cyretix.As.Oib.Monitoring.Proxy.Business.Helper.Convert;

	/// <summary>
	/// This class defines an OIS error.
	/// </summary>
	[Serializable]
	public class FeederErrorEventData : MonitoringData
	{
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
				// The log text has no type prefix, unlike the other objects.
				builder.AppendFormatSafe("HostName: '{0}', ", HostName);
				builder.AppendFormatSafe("MessageSendTime: '{0}', ", MessageSendTime);
				builder.AppendFormatSafe("FeederLocation: '{0}', ", FeederLocation);
				// Reading ErrorData here triggers its lazy creation.
				builder.AppendFormatSafe("ErrorDetails: '{0}', ", ErrorData);
				builder.AppendFormatSafe("Station: {0}, ", Station);
				builder.Append(base.ToString());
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
			// Keeps the typed contract and the base data on the same object.
			_data = (Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.FeederErrorEventData)data;
			InitializeBase(_data);
		}

		#endregion

		#region Properties

		private Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.FeederErrorEventData _data;

		private FeederLocation _feederLocation;
		private ErrorData _errorData;
		private Station _station;

		/// <summary>
		/// Gets the last feeder location.
		/// </summary>
		public FeederLocation FeederLocation
		{
			get
			{
				if (_feederLocation == null)
				{
                    // Resolves the owner first; without an instance the location stays null and is
                    // retried on the next access.
                    CheckAndSetOwningInstance();

                    if (MonitoringInstance != null)
					{
						_feederLocation = new FeederLocation(DataContract.Location, MonitoringInstance);
					}
					else
					{
						Logger.DoLog(Logger.LogLevel.Info, "FeederLocation getter, could not populate feeder location from adapter since MonitoringInstance is null!");
					}
				}

				return _feederLocation;
			}

			private set
			{
				_feederLocation = value;
			}
		}

		/// <summary>
		/// Gets the feeder error meta actual value.
		/// </summary>
		public ErrorData ErrorData
		{
			get
			{
				if (_errorData == null)
				{
                    CheckAndSetOwningInstance();

                    if (MonitoringInstance != null)
					{
						// Details may be null; ErrorData substitutes an empty contract in that
						// case.
						_errorData = new ErrorData(DataContract.Details, MonitoringInstance);
					}
					else
					{
						Logger.DoLog(Logger.LogLevel.Info, "ErrorData getter, could not populate feeder error from adapter since MonitoringInstance is null!");
					}
				}

				return _errorData;
			}

			private set
			{
				_errorData = value;
			}
		}

		/// <summary>
		/// Gets the related station.
		/// </summary>
		/// <value>
		/// The station.
		/// </value>
		public Station Station
		{
			get
			{
				if (_station == null)
				{
                    CheckAndSetOwningInstance();

                    if (MonitoringInstance != null)
                    {
						// Looks up the station by the base data's id through the monitoring
						// instance; the result is cached only when it is not null.
						_station = MonitoringInstance.GetStation(BaseData.StationId);
					}
					else
					{
						Logger.DoLog(Logger.LogLevel.Info, "Station getter, could not populate station from adapter since MonitoringInstance is empty!");
					}
				}

				return _station;
			}

			private set
			{
				_station = value;
			}
		}

		/// <summary>
		/// Gets the contract object for our own use.
		/// </summary>
		internal Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.FeederErrorEventData DataContract
		{
			get
			{
				return _data;
			}
			private set
			{
				_data = value;
			}
		}

		#endregion

		// -----------------------------------------------------------------------------------
		// Constructors
		// -----------------------------------------------------------------------------------

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="FeederErrorEventData"/> class.
		/// </summary>
		public FeederErrorEventData()
		{
			// This constructor does not pass the contract to the base, unlike the other two.
			_data = new Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.FeederErrorEventData();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FeederErrorEventData"/> class.
		/// </summary>
		/// <param name="data">Contint the FeederErrorEventData</param>
		public FeederErrorEventData(Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.FeederErrorEventData data)
			: base(data)
		{
			_data = data;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="FeederErrorEventData"/> class.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="messageOID">The message OID.</param>
		public FeederErrorEventData(Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.FeederErrorEventData data, int messageOID)
			: base(data, messageOID)
		{
			_data = data;
		}
		#endregion
	}
}
