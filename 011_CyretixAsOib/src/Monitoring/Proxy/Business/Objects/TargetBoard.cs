/*
 * Wraps a target board data contract in a serializable business object whose properties pass
 * straight through to the contract, with board side and sub conveyor stored as integers and
 * exposed as enums. The contract comes from a constructor, with an empty one used for null, or
 * from OnInitialize. ToString lists all eight properties for logs, while equality compares six of
 * them and the hash uses LotSize.
 */
using System;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using C = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Business object wrapping data contract class: TargetBoard
    /// </summary>
    [Serializable]
    public class TargetBoard : MonitoringBase, IEquatable<TargetBoard> 
    {
        #region constructor

        /// <summary>
        /// Creates the TargetBoard class that wraps the data contract: TargetBoard
        /// </summary>
        public TargetBoard()
        {
            // A fresh contract keeps every getter usable on a board created with no data.
            DataContract = new C.TargetBoard();
        }
        #endregion constructor

        #region internal constructor

        /// <summary>
        /// owningInstance goes to the base class, and a null contract becomes an empty one.
        /// </summary>
        internal TargetBoard(C.TargetBoard data, Architecture.Objects.Monitoring owningInstance) : base(owningInstance)
        {
            //create empty data contract if nothing was provided
            DataContract = data ?? new C.TargetBoard();
        }

        #endregion internal constructor

        #region internal properties

        internal C.TargetBoard DataContract { get; private set; }

        #endregion internal properties

        #region public properties

        public int LotSize
        {
            get { return DataContract.LotSize; }
            set { DataContract.LotSize = value; }
        }

        public int PanelLotSize
        {
            get { return DataContract.PanelLotSize; }
            set { DataContract.PanelLotSize = value; }
        }

        public string BoardName
        {
            get { return DataContract.BoardName; }
            set { DataContract.BoardName = value; }
        }

        public string BoardFullPath
        {
            get { return DataContract.BoardFullPath; }
            set { DataContract.BoardFullPath = value; }
        }

        public string OrderId
        {
            get { return DataContract.OrderId; }
            set { DataContract.OrderId = value; }
        }

        public BoardSideType BoardSide
        {
            // The integer is cast without validation, so an undefined value such as 9 comes back
            // as (BoardSideType)9.
            get { return (BoardSideType) DataContract.BoardSideInt; }
            set { DataContract.BoardSideInt = (int) value; }
        }

        public SubConveyorType SubConveyor
        {
            get { return (SubConveyorType) DataContract.SubConveyorInt; }
            set { DataContract.SubConveyorInt = (int) value; }
        }

        public int ComponentCount
        {
            // ComponentCount maps to the contract field named lComponentCount.
            get { return DataContract.lComponentCount; }
            set { DataContract.lComponentCount = value; }
        }
        #endregion public properties

        #region protected methods
        protected override void OnInitialize(object data)
        {
            // Any object that is not a target board contract makes this cast throw.
            DataContract = (C.TargetBoard)data;
        }
        #endregion protected methods
        #region overrides
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Exceptions during formatting are swallowed, returning the text built so far.
            try
            {
                sb.Append("[TargetBoard]: ");
                sb.AppendFormatSafe("LotSize: {0}, ", LotSize);
                sb.AppendFormatSafe("PanelLotSize: {0}, ", PanelLotSize);
                sb.AppendFormatSafe("BoardName: {0}, ", BoardName);
                sb.AppendFormatSafe("BoardFullPath: {0}, ", BoardFullPath);
                sb.AppendFormatSafe("OrderId: {0}, ", OrderId);
                sb.AppendFormatSafe("ComponentCount: {0}, ", ComponentCount);
                sb.AppendFormatSafe("BoardSide: {0}, ", BoardSide);
                sb.AppendFormatSafe("SubConveyor: {0}, ", SubConveyor);
                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception) { }
            return sb.ToString();
        }

        #region Equals

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Only the exact TargetBoard type can match; derived instances are never equal.
            if (obj.GetType() != typeof(TargetBoard)) return false;
            return Equals((TargetBoard)obj);
        }

        public override int GetHashCode()
        {
            // Boards that compare equal always share LotSize, so hashing on it alone agrees with
            // Equals.
            return DataContract?.LotSize.GetHashCode() ?? 0;
        }
        public static bool operator ==(TargetBoard left, TargetBoard right)
        {
            // object.Equals handles same-reference and null cases before reaching the
            // Equals(object) override.
            return Equals(left, right);
        }

        public static bool operator !=(TargetBoard left, TargetBoard right)
        {
            return !Equals(left, right);
        }

        public bool Equals(TargetBoard other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // PanelLotSize and ComponentCount are not compared, so boards that differ only in
            // those count as equal; the strings use ordinal string.Equals, where two nulls are
            // equal.
            if (!LotSize.Equals(other.LotSize)) return false;
            if (!string.Equals(BoardName, other.BoardName)) return false;
            if (!string.Equals(BoardFullPath, other.BoardFullPath)) return false;
            if (!string.Equals(OrderId, other.OrderId)) return false;
            if (!BoardSide.Equals(other.BoardSide)) return false;
            if (!SubConveyor.Equals(other.SubConveyor)) return false;
            return true;
        }

        #endregion Equals

        #endregion overrides
    }
}
