namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
    using System;
    using System.Text;
    using Contracts = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

    /// <summary>
    /// Class representing a <see cref="Contracts.TargetBoard"/>.
    /// </summary>
    [Serializable]
    public class TargetBoard : MonitoringBase, IEquatable<TargetBoard>
    {
        #region CONSTRUCTOR

        /// <summary>Initializes a new instance of the <see cref="TargetBoard"/> class.</summary>
        public TargetBoard()
        {
            // The parameterless constructor gives an empty board contract, so no property needs a
            // null check.
            DataContract = new Contracts.TargetBoard();
        }

        /// <summary>Initializes a new instance of the <see cref="TargetBoard"/> class.</summary>
        /// <param name="data">The <see cref="Contracts.TargetBoard"/> object.</param>
        /// <param name="owningInstance">The <see cref="Monitoring"/> object which owns this instance.</param>
        internal TargetBoard(Contracts.TargetBoard data, Monitoring owningInstance)
            : base(owningInstance)
        {
            // A null contract is replaced by an empty one, so properties read default values
            // instead of throwing.
            DataContract = data ?? new Contracts.TargetBoard();
        }

        #endregion CONSTRUCTOR

        #region PROPERTIES

        /// <summary>The contracts <see cref="Contracts.TargetBoard"/> object.</summary>
        internal Contracts.TargetBoard DataContract
        {
            get;
            private set;
        }

        /// <summary>Board counter in lot size mode. 0 - no lot or no lot data.</summary>
        public Int32 LotSize
        {
            // A value of 0 means no lot or no lot data, per the property summary.
            get { return DataContract.LotSize; }
            set { DataContract.LotSize = value; }
        }

        /// <summary>Number of boards of the lot. 0 - no lot or no lot data.</summary>
        public Int32 PanelLotSize
        {
            get { return DataContract.PanelLotSize; }
            set { DataContract.PanelLotSize = value; }
        }

        /// <summary>Board name in the location tree.</summary>
        public String BoardName
        {
            get { return DataContract.BoardName; }
            set { DataContract.BoardName = value; }
        }

        /// <summary>Full location tree path.</summary>
        public String BoardFullPath
        {
            get { return DataContract.BoardFullPath; }
            set { DataContract.BoardFullPath = value; }
        }

        /// <summary>Scheduler order id.</summary>
        public String OrderId
        {
            get { return DataContract.OrderId; }
            set { DataContract.OrderId = value; }
        }

        /// <summary>Board side indicator.</summary>
        public BoardSideType BoardSide
        {
            // Enum casts are unchecked; an unknown integer is kept as that raw number.
            get { return (BoardSideType)DataContract.BoardSideInt; }
            set { DataContract.BoardSideInt = (Int32)value; }
        }

        /// <summary>Sub conveyor type. <see cref="SubConveyorType"/></summary>
        public SubConveyorType SubConveyor
        {
            get { return (SubConveyorType)DataContract.SubConveyorInt; }
            set { DataContract.SubConveyorInt = (Int32)value; }
        }

        /// <summary>Component count of the current load list.</summary>
        public Int32 ComponentCount
        {
            get { return DataContract.lComponentCount; }
            set { DataContract.lComponentCount = value; }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        ///     <para>This method is called when this instance of the <see cref="TargetBoard"/> should be initialized.</para>
        ///     <para>It's important for the base class, because that class may need to create a new contracts. In that case it can call this method to initialize.</para>
        /// </summary>
        /// <param name="data">The <see cref="Contracts.TargetBoard"/>.</param>
        protected override void OnInitialize(object data)
        {
            // OnInitialize replaces the contract; a null or different type breaks later access or
            // throws InvalidCastException.
            DataContract = (Contracts.TargetBoard)data;
        }

        /// <summary>Returns a <see cref="System.String" /> that represents this instance.</summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override String ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Formatting errors are swallowed so logging never throws; partial text is returned.
            try
            {
                stringBuilder.Append("[TargetBoard]: ");

                stringBuilder.AppendFormatSafe("LotSize: {0}, ", LotSize);
                stringBuilder.AppendFormatSafe("PanelLotSize: {0}, ", PanelLotSize);
                stringBuilder.AppendFormatSafe("BoardName: {0}, ", BoardName);
                stringBuilder.AppendFormatSafe("BoardFullPath: {0}, ", BoardFullPath);
                stringBuilder.AppendFormatSafe("OrderId: {0}, ", OrderId);
                stringBuilder.AppendFormatSafe("ComponentCount: {0}, ", ComponentCount);
                stringBuilder.AppendFormatSafe("BoardSide: {0}, ", BoardSide);
                stringBuilder.AppendFormatSafe("SubConveyor: {0}, ", SubConveyor);

                stringBuilder.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Check if the passed generic <see cref="Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type match is required, so a derived board never equals a TargetBoard
            // through this overload.
            if (obj.GetType() != typeof (TargetBoard))
            {
                return false;  
            }

            return Equals((TargetBoard) obj);
        }

        /// <summary>
        ///     If overridden in a derived class, gets the unique hash code for an object of that class.
        /// </summary>
        /// <returns>The unique hash code.</returns>
        public override Int32 GetHashCode()
        {
            // The hash comes from LotSize, one of the fields Equals compares, so equal boards hash
            // the same.
            return (DataContract?.LotSize.GetHashCode()).GetValueOrDefault();
        }

        /// <summary>Check if two <see cref="TargetBoard"/> are equal.</summary>
        /// <param name="left">The <see cref="TargetBoard" /> object on the left hand.</param>
        /// <param name="right">The <see cref="TargetBoard"/> object on the right hand.</param>
        /// <returns><see langword="true" /> if the two instances are equal; <see langword="false" /> if they are not equal.</returns>
        public static Boolean operator ==(TargetBoard left, TargetBoard right)
        {
            // The static object.Equals handles null on both sides before calling the instance
            // Equals.
            return Equals(left, right);
        }

        /// <summary>Check if two <see cref="TargetBoard"/> are not equal.</summary>
        /// <param name="left">The <see cref="TargetBoard" /> object on the left hand.</param>
        /// <param name="right">The <see cref="TargetBoard"/> object on the right hand.</param>
        /// <returns><see langword="true" /> if the two instances are not equal; <see langword="false" /> if they are equal.</returns>
        public static Boolean operator !=(TargetBoard left, TargetBoard right)
        {
            return !Equals(left, right);
        }

        /// <summary>Check if this <see cref="TargetBoard"/> is equal to the passed instance.</summary>
        /// <param name="other">The <see cref="TargetBoard"/> object.</param>
        /// <returns><see langword="true" /> if the two instances are equal; <see langword="false" /> if they are not equal.</returns>
        public bool Equals(TargetBoard other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // PanelLotSize and ComponentCount are not compared, so two boards that differ only in
            // those values count as equal, and the base state is not compared either.
            if (!LotSize.Equals(other.LotSize))
            {
                return false;
            }

            // String.Equals is ordinal and case-sensitive here, and two null names count as equal.
            if (!String.Equals(BoardName, other.BoardName))
            {
                return false;
            }

            if (!String.Equals(BoardFullPath, other.BoardFullPath))
            {
                return false;
            }

            if (!String.Equals(OrderId, other.OrderId))
            {
                return false;
            }

            if (!BoardSide.Equals(other.BoardSide))
            {
                return false;
            }

            if (!SubConveyor.Equals(other.SubConveyor))
            {
                return false;
            }

            return true;
        }

        #endregion METHODS
    }
}
