/*
 * Wraps a BoardStationComposite contract from the adapter and exposes its processed boards,
 * station events, used details and pickup errors as business-layer lists. Each list is converted
 * on first read and kept in its field. Used details and pickup errors are then filled in through
 * the owning monitoring instance, using the Recipe. The Recipe is also fetched lazily from that
 * instance, so reading either of those lists can trigger the recipe lookup first. With no
 * monitoring instance, the recipe stays null, the lists stay unpopulated and an info entry is
 * logged.
 */
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
	using Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;
	using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;

	using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
	using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

	using Convert = Cyretix.As.Oib.Monitoring.Proxy.Business.Helper.Convert;

	/// <summary>
	/// Represents the BoardProcessedData, i.e. a completed process command.
	/// </summary>
	[Serializable]
	public class BoardProcessedData : StationBase
	{
		// -----------------------------------------------------------------------------------
		// Fields.
		// -----------------------------------------------------------------------------------

		private BoardStationComposite _data;
		/// <summary>
		/// Lazy caches for the list getters below; null means the list has not been built yet.
		/// </summary>
		private List<PickupError> _listPickupErrors;
		private List<ProcessedBoard> _listProcessedBoards;
		private List<StationEvent> _listStationEvents;
		private List<UsedDetail> _listUsedDetails;
		/// <summary>
		/// Recipe cache, resolved through MonitoringInstance on first read; it stays null while no
		/// instance is available, so later reads try again.
		/// </summary>
		private Recipe _recipe;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="BoardProcessedData"/> class.
		/// </summary>
		public BoardProcessedData()
		{
			_data = new BoardStationComposite();
			// The parameterless constructor hands its fresh contract to the base class through
			// BaseData, while the internal constructor passes data to the base constructor
			// instead.
			BaseData = _data;
		}

		/// <summary>
		/// Internal constructor
		/// </summary>
		/// <param name="data">The data provided by the adapter.</param>
		/// <param name="messageOID">Adapter Message ID.</param>
		internal BoardProcessedData(BoardStationComposite data, int messageOID)
			: base(data, messageOID)
		{
			_data = data;
		}

		#endregion
		// -----------------------------------------------------------------------------------
		// Properties
		// -----------------------------------------------------------------------------------

		#region Properties

		/// <summary>
		/// Gets the data contract.
		/// </summary>
		internal BoardStationComposite DataContract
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

		/// <summary>
		/// Gets the processed boards.
		/// </summary>
		public List<ProcessedBoard> ProcessedBoards
		{
			get
			{
				if (_listProcessedBoards == null)
				{
					_listProcessedBoards = Convert.ToList<ProcessedBoard, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.ProcessedBoard>(
						_data.ProcessedBoards,
						MonitoringInstance);
				}

				return _listProcessedBoards;
			}

			private set
			{
				_listProcessedBoards = value;
			}
		}

		/// <summary>
		/// Gets the station events.
		/// </summary>
		public List<StationEvent> StationEvents
		{
			get
			{
				if (_listStationEvents == null)
				{
					// Unlike UsedDetails and PickupErrors, this getter does not call
					// CheckAndSetOwningInstance, so it converts with whatever MonitoringInstance
					// currently holds.
					_listStationEvents = Convert.ToList <StationEvent, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.StationEvent>(
						_data.StationEvents,
						MonitoringInstance);
				}

				return _listStationEvents;
			}

			private set
			{
				_listStationEvents = value;
			}
		}

		/// <summary>
		/// Gets the used details.
		/// </summary>
		public List<UsedDetail> UsedDetails
		{
			get
			{
				if (_listUsedDetails == null)
				{
					// Runs before MonitoringInstance is read for the conversion and population
					// steps below.
					CheckAndSetOwningInstance();

					_listUsedDetails = Convert.ToList<UsedDetail, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.UsedDetail>(
						_data.UsedDetails,
						MonitoringInstance);

					// The converted list is cached whether or not population happens, so if the
					// instance is null now, later reads return the unpopulated list without
					// retrying.
					if (MonitoringInstance != null)
					{
						// Reading Recipe here may itself call GetRecipeInternal, so the recipe
						// lookup precedes population, and a null Recipe is passed on unchanged.
						MonitoringInstance.PopulateUsedDetails(Recipe, _listUsedDetails);
					}
					else
					{
						Logger.DoLog(Logger.LogLevel.Info, "UsedDetails getter, could not populate UsedDetails from adapter since HostName is empty!");
					}
				}

				return _listUsedDetails;
			}

			private set
			{
				_listUsedDetails = value;
			}
		}

		/// <summary>
		/// Gets the pickup errors.
		/// </summary>
		public List<PickupError> PickupErrors
		{
			get
			{
				if (_listPickupErrors == null)
				{
					CheckAndSetOwningInstance();

					_listPickupErrors = Convert.ToList<PickupError, Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.PickupError>(
						_data.PickupErrors,
						MonitoringInstance);

					if (MonitoringInstance != null)
					{
						MonitoringInstance.PopulatePickupErrors(Recipe, _listPickupErrors);
					}
					else
					{
						Logger.DoLog(Logger.LogLevel.Info, "PickupErrors getter, could not populate pickup errors from adapter since MonitoringInstance is null!");
					}
				}

				return _listPickupErrors;
			}

			private set
			{
				_listPickupErrors = value;
			}
		}

		/// <summary>
		/// Gets the Recipe.
		/// </summary>
		public Recipe Recipe
		{
			get
			{
				if (_recipe == null)
				{
					CheckAndSetOwningInstance();

					if (MonitoringInstance != null)
					{
						// Passes this object, so the lookup works from this instance's own data; a
						// null result is not cached.
						_recipe = MonitoringInstance.GetRecipeInternal(this);
					}
					else
					{
						Logger.DoLog(Logger.LogLevel.Info, "Recipe getter, could not populate Recipe from adapter since HostName is empty!");
					}
				}

				return _recipe;
			}

			private set
			{
				_recipe = value;
			}
		}

		/// <summary>
		/// Gets or sets the ContentSummaryType.
		/// </summary>
		public Cyretix.As.Oib.Monitoring.Proxy.Business.Types.ContentSummaryType ContentSummaryType
		{
			get
			{
				// A plain cast with no range check, so a stored int with no matching enum member
				// comes back as an unnamed enum value.
				return (Cyretix.As.Oib.Monitoring.Proxy.Business.Types.ContentSummaryType)_data.ContentSummaryInt;
			}

			set
			{
				_data.ContentSummaryInt = (int)value;
			}
		}

		#endregion
		// -----------------------------------------------------------------------------------
		// Public Methods
		// -----------------------------------------------------------------------------------

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents this instance.</returns>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();

			// Any exception is swallowed, so a failure partway, for example inside a lazy getter,
			// returns only the text appended before it.
			try
			{
				builder.Append("[BoardProcessedData]: ");
				builder.AppendFormatSafe("ContentSummaryType: {0}, ", ContentSummaryType);
				// Reading these properties builds their lazy caches, so ToString can trigger
				// conversion and the monitoring-instance lookups as a side effect.
				builder.AppendFormatSafe("ProcessedBoards: {0}, ", ProcessedBoards.Log());
				builder.AppendFormatSafe("StationEvents: {0}, ", StationEvents.Log());
				builder.AppendFormatSafe("UsedDetails: {0}, ", UsedDetails.Log());
				builder.AppendFormatSafe("PickupErrors: {0}, ", PickupErrors.Log());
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
			// The cast throws if data is not a BoardStationComposite, and InitializeBase receives
			// the same object, so this class and its base share one contract.
			_data = (BoardStationComposite)data;
			InitializeBase(_data);
		}
	}
}
