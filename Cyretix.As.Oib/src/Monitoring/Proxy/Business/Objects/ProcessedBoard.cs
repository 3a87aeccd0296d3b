namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Helper;
    using Contracts = Siemens.Valvirio.Oib.Monitoring.Contracts;

    /// <summary>
    ///     Represents the processed board.
    /// </summary>
    [Serializable]
    public class ProcessedBoard : Business.BaseClasses.MonitoringBase, IEquatable<ProcessedBoard>
    {
        #region fields

        /// <summary>
        /// Lazy cache for the converted panels. Null means they are not converted yet.
        /// </summary>
        private List<ProducedPanel> _producedPanels;
        #endregion fields

        #region constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="ProcessedBoard" /> class.
        /// </summary>
        public ProcessedBoard()
        {
            // A parameterless instance has no owning instance, so null is passed along when the
            // panels are converted.
            DataContract = new Contracts.Data.Ois.ProcessedBoard();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ProcessedBoard" /> class.
        /// </summary>
        /// <param name="data">The data.</param>
        internal ProcessedBoard(Contracts.Data.Ois.ProcessedBoard data, Proxy.Architecture.Objects.Monitoring owningIstance)
            : base(owningIstance)
        {
            // A null contract is replaced by an empty one, so property getters never dereference
            // null.
            DataContract = data ?? new Contracts.Data.Ois.ProcessedBoard();
        }

        #endregion constructors

        /// <summary>
        ///     Gets the data contract.
        /// </summary>
        internal Contracts.Data.Ois.ProcessedBoard DataContract { get; private set; }

        #region properties

        /// <summary>
        ///     Gets or sets the station time.
        /// </summary>
        public DateTime StationTime
        {
            get
            {
                return DataContract.StationTime;
            }
            set
            {
                DataContract.StationTime = value;
            }
        }

        /// <summary>
        ///     Gets or sets the name of the PCB as created in PCB editor.
        /// </summary>
        public string BoardName
        {
            get
            {
                return DataContract.BoardName;
            }
            set
            {
                DataContract.BoardName = value;
            }
        }

        /// <summary>
        ///     Gets or sets the number of the PCB.
        /// </summary>
        public int BoardNumber
        {
            get
            {
                return DataContract.BoardNumber;
            }
            set
            {
                DataContract.BoardNumber = value;
            }
        }

        /// <summary>
        ///     Gets or sets the name of the conveyor lane where the PCB travelled.
        /// </summary>
        public Types.ConveyorType Conveyor
        {
            get
            {
                // The stored int is cast straight to the enum without a range check, so values
                // outside the enum pass through as plain numbers.
                return (Types.ConveyorType)DataContract.ConveyorInt;
            }
            set
            {
                // Only the numeric value reaches the contract; the enum name is not stored.
                DataContract.ConveyorInt = (int)value;
            }
        }

        /// <summary>
        ///     Gets or sets the barcode of this PCB.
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
        ///     Gets or sets the status of the board (0= OK, 1= Scrap, 255 = Repaired).
        /// </summary>
        public Types.BoardStatusType Status
        {
            get
            {
                // The cast is unchecked like Conveyor, so a status value the enum lacks still
                // comes back as its number.
                return (Types.BoardStatusType)DataContract.BoardStatusInt;
            }
            set
            {
                DataContract.BoardStatusInt = (int)value;
            }
        }

        /// <summary>
        ///     Gets or sets the number of panels N which exist on the PCB which has been processed.
        /// </summary>
        public int PanelCount
        {
            get
            {
                return DataContract.PanelCount;
            }
            set
            {
                DataContract.PanelCount = value;
            }
        }

        /// <summary>
        ///     Gets or sets the name of the sub-conveyor the board has been processed on.
        /// </summary>
        public Types.SubConveyorType SubConveyor
        {
            get
            {
                // The sub-conveyor follows the same unchecked int-to-enum cast as Conveyor.
                return (Types.SubConveyorType)DataContract.SubConveyorInt;
            }
            set
            {
                DataContract.SubConveyorInt = (int)value;
            }
        }

        /// <summary>
        ///     Gets or sets the side of the board.
        /// </summary>
        public Byte BoardSide
        {
            get
            {
                return DataContract.BoardSide;
            }
            set
            {
                DataContract.BoardSide = value;
            }
        }

        /// <summary>
        ///     Gets or sets the board full path.
        /// </summary>
        public string BoardFullPath
        {
            get
            {
                return DataContract.BoardFullPath;
            }
            set
            {
                DataContract.BoardFullPath = value;
            }
        }

        /// <summary>
        ///     Gets or sets the processing time in seconds for the PA1 at GANTRY position 3 (Mountfeader) -
        ///     When no Mountfeader is available the value will be set to 65535.
        /// </summary>
        public int BuildTimePa1
        {
            get
            {
                return DataContract.BuildTimePA1;
            }
            set
            {
                DataContract.BuildTimePA1 = value;
            }
        }

        /// <summary>
        ///     Gets or sets the processing time in seconds for the PA2 at GANTRY position 3 (Mountfeader) -
        ///     When no Mountfeader is available the value will be set to 65535.
        /// </summary>
        public int BuildTimePa2
        {
            get
            {
                return DataContract.BuildTimePA2;
            }
            set
            {
                DataContract.BuildTimePA2 = value;
            }
        }

        /// <summary>
        ///     Gets or sets the GUID associated with this PCB before it was routed / loaded to a sub-conveyor.
        /// </summary>
        public string PCBGuid
        {
            get
            {
                return DataContract.PCBGuid;
            }
            set
            {
                DataContract.PCBGuid = value;
            }
        }

        /// <summary>
        ///     Gets the produced panels.
        /// </summary>
        public List<ProducedPanel> ProducedPanels
        {
            get
            {
                // initialize on first access
                if (_producedPanels == null)
                {
                    // The panels are converted once and cached. Later changes to
                    // DataContract.ProducedPanels are not reflected here; a contract swapped in
                    // by OnInitialize clears the cache.
                    _producedPanels = Helper.Convert.ToList<ProducedPanel, Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.ProducedPanel>(DataContract.ProducedPanels, MonitoringInstance);
                }

                return _producedPanels;
            }
            private set
            {
                _producedPanels = value;
            }
        }

        /// <summary>
        ///     Gets or sets the processing time in seconds for the executed recipe.
        /// </summary>
        [Obsolete("Please use BuildTimeInt instead.")]
        public Int16 BuildTime
        {
            get
            {
                // Duration (Int16) and DurationInt are separate contract fields. Setting one here
                // does not update the other.
                return DataContract.Duration;
            }
            set
            {
                DataContract.Duration = value;
            }
        }

        /// <summary>
        ///     Gets or sets the int representation of the build time.
        /// </summary>
        public int BuildTimeInt
        {
            get
            {
                // This reads only DurationInt, the field that Equals and ToString use.
                return DataContract.DurationInt;
            }
            set
            {
                DataContract.DurationInt = value;
            }
        }
        #endregion properties

        #region functions

        /// <summary>
        ///     Called when [initialize].
        /// </summary>
        /// <param name="data">The data.</param>
        protected override void OnInitialize(object data)
        {
            // The contract is replaced and a previously converted panel list is dropped.
            DataContract = (Contracts.Data.Ois.ProcessedBoard)data;
            _producedPanels = null;
        }

        /// <summary>
        ///     Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        ///     A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Reading ProducedPanels here triggers the conversion if it has not happened yet.
                // Any exception is swallowed, and the partial text is returned.
                sb.Append("[ProcessedBoard]: ");
                sb.AppendFormatSafe("StationTime: {0}, ", StationTime);
                sb.AppendFormatSafe("BoardName: {0}, ", BoardName);
                sb.AppendFormatSafe("BoardFullPath: {0}, ", BoardFullPath);
                sb.AppendFormatSafe("BoardNumber: {0}, ", BoardNumber);
                sb.AppendFormatSafe("PCBGuid: {0}, ", PCBGuid);
                sb.AppendFormatSafe("Conveyor: {0}, ", Conveyor);
                sb.AppendFormatSafe("Barcode: {0}, ", Barcode);
                sb.AppendFormatSafe("Status: {0}, ", Status);
                sb.AppendFormatSafe("PanelCount: {0}, ", PanelCount);
                sb.AppendFormatSafe("SubConveyor: {0}, ", SubConveyor);
                sb.AppendFormatSafe("BoardSide: {0}, ", BoardSide);
                sb.AppendFormatSafe("BuildTimePa1: {0}, ", BuildTimePa1);
                sb.AppendFormatSafe("BuildTimePa2: {0}, ", BuildTimePa2);
                sb.AppendFormatSafe("BuildTimeInt: {0}, ", BuildTimeInt);
                sb.AppendFormatSafe("ProducedPanels: {0}, ", ProducedPanels.Log());
                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // ignored
            }

            return sb.ToString();
        }

        /// <summary>
        ///     Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        ///     A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // The hash comes from BoardNumber, a value Equals compares, and unchecked keeps any
                // arithmetic from throwing on overflow.
                return DataContract?.BoardNumber.GetHashCode() ?? 0;
            }
        }

        /// <summary>
        ///     Implements the operator ==.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        ///     The result of the operator.
        /// </returns>
        public static bool operator ==(ProcessedBoard left, ProcessedBoard right)
        {
            // object.Equals covers the null and same-reference cases and then calls the override,
            // so == compares values.
            return Equals(left, right);
        }

        /// <summary>
        ///     Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>
        ///     The result of the operator.
        /// </returns>
        public static bool operator !=(ProcessedBoard left, ProcessedBoard right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        ///     Determines whether the specified <see cref="T:System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///     <c>true</c> if the specified <see cref="T:System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so a derived type never compares equal to a
            // ProcessedBoard.
            return obj.GetType() == typeof(ProcessedBoard) && Equals((ProcessedBoard)obj);
        }

        /// <summary>
        ///     Determines whether this instance is equal to another <see cref="T:System.Object" /> instance.
        /// </summary>
        /// <param name="other">The system object to compare with this instance.</param>
        /// <returns>
        ///     <c>true</c> if the specified system object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(ProcessedBoard other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Equality covers the scalar fields listed below. PCBGuid, the obsolete BuildTime and
            // ProducedPanels are not compared.
            if (!StationTime.Equals(other.StationTime))
            {
                return false;
            }

            // String fields use ordinal comparison, and two nulls count as equal.
            if (!string.Equals(BoardName, other.BoardName))
            {
                return false;
            }

            if (!string.Equals(BoardFullPath, other.BoardFullPath))
            {
                return false;
            }

            if (!BoardNumber.Equals(other.BoardNumber))
            {
                return false;
            }

            // The enum values compare numerically, so unknown numbers still compare correctly.
            if (!Conveyor.Equals(other.Conveyor))
            {
                return false;
            }

            if (!string.Equals(Barcode, other.Barcode))
            {
                return false;
            }

            if (!Status.Equals(other.Status))
            {
                return false;
            }

            if (!PanelCount.Equals(other.PanelCount))
            {
                return false;
            }

            if (!SubConveyor.Equals(other.SubConveyor))
            {
                return false;
            }

            if (!BoardSide.Equals(other.BoardSide))
            {
                return false;
            }

            if (!BuildTimePa1.Equals(other.BuildTimePa1))
            {
                return false;
            }

            if (!BuildTimePa2.Equals(other.BuildTimePa2))
            {
                return false;
            }

            if (!BuildTimeInt.Equals(other.BuildTimeInt))
            {
                return false;
            }

            return true;
        }

        #endregion functions
    }
}
