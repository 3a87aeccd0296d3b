using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
using BoardCanceledEventDataContract = Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.BoardCanceledEventData;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
	///<summary>
	///Business <see cref = "BaseClasses.StationBase" /> object containing BoardCanceledEventData timestamp, virtuallane number and board identifier information.
	///</summary>
	[Serializable]
	public class BoardCanceledEventData : StationBase
	{
		/// <summary>
		/// Always replaced by OnInitialize or a constructor; the parameterless constructor sets an
		/// empty contract, so the getters below do not hit a null field.
		/// </summary>
		private BoardCanceledEventDataContract _data;
    private BoardIdentifier _identifier;
    /// <summary>
    ///The <see cref="BoardIdentifier"/> object of the idented Board.
    /// </summary>
    public BoardIdentifier Identifier { get { return _identifier ?? ( _identifier = new BoardIdentifier(DataContract.Identifier, MonitoringInstance)); } }

    /// <summary>
    ///The VirtualLane number.
    /// </summary>
    public int VirtualLane { get { return _data.VirtualLane; } }
    /// <summary>
    ///Gets the timestamp information which indicates machine time of event.
    /// </summary>
    public DateTime TimeStamp { get { return _data.StationTime; } }

    /// <summary>
    /// Contains the data contract of the object
    /// </summary>
    internal new BoardCanceledEventDataContract DataContract { get { return _data; } private set { _data = value; } }

		/// <summary>
		///Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		///  A string that represents the current object.
		/// </returns>
		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();
			// Any exception while formatting is swallowed, so a partial string can be returned and
			// ToString never throws.
			try
			{
				sb.Append("[BoardCanceledEventData]: ");
				sb.AppendFormatSafe("VirtualLane: {0}, ", VirtualLane);
				sb.AppendFormatSafe("Identity: {0}, ", Identifier);
				sb.AppendFormatSafe("TimeStamp: {0}, ", TimeStamp.ToString("O"));
				sb.AppendFormatSafe(base.ToString());
			}
			catch
			{
			}
			return sb.ToString();
		}

    /// <summary>
    /// Initializes the monitoring object.
    /// </summary>
    /// <param name="data">The data object containing information to initialize the monitoring object.</param>
    protected override void OnInitialize(object data)
    {
      // Must run before InitializeBase so the base sees the same contract; a data object of
      // another type throws InvalidCastException.
      _data = (BoardCanceledEventDataContract)data;
      InitializeBase(_data);
    }

    /// <summary>
    /// Creates an empty <see cref="Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.BoardCanceledEventData"/> instance.
    /// </summary>
		public BoardCanceledEventData() :  base()
		{
			_data = new BoardCanceledEventDataContract();
		}

		/// <summary>
		/// Creates a <see cref="Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.BoardCanceledEventData"/> instance.
		/// </summary>
		/// <param name="data">The data contract.</param>
		public BoardCanceledEventData(BoardCanceledEventDataContract data) : base(data)
		{
			_data = data;
		}

    /// <summary>
    /// Creates a <see cref="Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.BoardCanceledEventData"/> instance.
    /// </summary>
    /// <param name="data">The data contract.</param>
    /// <param name="messageOID">The message OID of the subscription manager.</param>
    public BoardCanceledEventData(BoardCanceledEventDataContract data, int messageOID) : base(data, messageOID)
    {
      _data = data;
    }
	}
}
