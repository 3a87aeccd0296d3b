using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses
{
	/// <summary>
	/// Base class for Station related objects
	/// </summary>
	[Serializable]
	public abstract class StationBase : MonitoringData
	{
		/// <summary>
		/// Creates an instance of the <see cref="StationBase"/> class.
		/// </summary>
		protected StationBase()
		{
		}

		/// <summary>
		/// Creates an instance of the <see cref="StationBase"/> class.
		/// </summary>
		/// <param name="data">Monitoring data</param>
		protected StationBase(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data)
			: base(data)
		{
		}

		/// <summary>
		/// Creates an instance of the <see cref="StationBase"/> class.
		/// </summary>
		/// <param name="data">Monitoring data</param>
		/// <param name="messageOID">Unique id of the associated message</param>
		protected StationBase(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData data, int messageOID)
			: base(data, messageOID)
		{
		}

		/// <summary>
		/// Cached lazily by the getter and never cleared once a station has been found.
		/// </summary>
		private Station _station;
		/// <summary>
		/// Gets or sets the reference to the associated station.
		/// </summary>
		public Station Station
		{
			get
			{
				if (_station == null)
				{
					CheckAndSetOwningInstance();

                    // If CheckAndSetOwningInstance could not create an owner, Station stays null.
                    if (MonitoringInstance != null)
                    {
                        _station = MonitoringInstance.GetStation(BaseData.StationId);
                    }
				}
				return _station;
			}
			private set { _station = value; }
		}

		/// <summary>
		/// Gets or sets the completion status of the associated event
		/// </summary>
		public CompletionStatusType CompletionStatusType
		{
            // A plain cast between the proxy enum and the contract enum, so both must keep the
            // same underlying values for each member.
            get { return (CompletionStatusType) BaseData.CompletionStatusType; }
			set { BaseData.CompletionStatusType = (Siemens.Valvirio.Oib.Monitoring.Contracts.Data.CompletionStatusType) value; }
		}

		/// <summary>
		/// Returns a <see cref="string"/> that represents the current <see cref="StationBase"/>
		/// </summary>
		/// <returns>
		/// A <see cref="string"/> that represents the current <see cref="StationBase"/>.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1031: DoNotCatchGeneralExceptionTypes", Justification = "Cannot propagate exception: This is ToString()")]
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				sb.Append("[StationBase]: ");
                // Uses the raw path from BaseData instead of the Station property, so printing
                // never triggers a station lookup.
                sb.AppendFormatSafe("Station: {0}, ", BaseData.StationFullPath);
				sb.AppendFormatSafe("CompletionStatusType: {0}, ", CompletionStatusType);
				sb.AppendFormatSafe(base.ToString());
			}
			// ReSharper disable once EmptyGeneralCatchClause

			catch
			{
				// Catch possible exception and ignore this.
			}
			return sb.ToString();
		}
	}
}
