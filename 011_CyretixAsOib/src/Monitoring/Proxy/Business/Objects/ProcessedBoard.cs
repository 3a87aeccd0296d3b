/*
 * Wraps a processed-board data contract in a monitoring object whose public properties read and
 * write the contract's fields directly, so the contract itself holds all state apart from a cached
 * list of produced panels. Enum-typed properties are kept in the contract as plain integers and
 * cast on each access. The produced panels are converted from the contract on first read with the
 * owning monitoring instance, and stay cached until OnInitialize swaps in a new contract. Equality
 * compares most scalar fields, while hashing uses only the board number.
 */
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using System;
using System.Collections.Generic;
using System.Text;
using Data = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;
using Helper = Cyretix.As.Oib.Monitoring.Proxy.Business.Helper;
using Types = Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    [Serializable]
    public class ProcessedBoard : MonitoringBase, IEquatable<ProcessedBoard>
    {
        /// <summary>
        /// Cache of converted panels; null means not built yet, so the next read of ProducedPanels
        /// rebuilds it from the current contract.
        /// </summary>
        private List<ProducedPanel> _producedPanels;

        public ProcessedBoard()
        {
            // A new object starts with an empty contract so every property has a target to read
            // and write; no owning instance is passed to the base class here.
            DataContract = new Data.ProcessedBoard();
        }

        internal ProcessedBoard(Data.ProcessedBoard data, Monitoring owningIstance)
            : base(owningIstance)
        {
            // Keeps the given contract by reference rather than copying it here, so setters on
            // this object write into the caller's contract; a null argument is replaced by an
            // empty contract.
            DataContract = data ?? new Data.ProcessedBoard();
        }

        internal Data.ProcessedBoard DataContract { get; private set; }

        public DateTime StationTime
        {
            get { return DataContract.StationTime; }
            set { DataContract.StationTime = value; }
        }

        public string BoardName
        {
            get { return DataContract.BoardName; }
            set { DataContract.BoardName = value; }
        }

        public int BoardNumber
        {
            get { return DataContract.BoardNumber; }
            set { DataContract.BoardNumber = value; }
        }

        public Types.ConveyorType Conveyor
        {
            // The cast has no range check, so an integer with no named ConveyorType member comes
            // back as an unnamed enum value rather than failing; Status and SubConveyor behave the
            // same way.
            get { return (Types.ConveyorType)DataContract.ConveyorInt; }
            set { DataContract.ConveyorInt = (int)value; }
        }

        public string Barcode
        {
            get { return DataContract.Barcode; }
            set { DataContract.Barcode = value; }
        }

        public Types.BoardStatusType Status
        {
            get { return (Types.BoardStatusType)DataContract.BoardStatusInt; }
            set { DataContract.BoardStatusInt = (int)value; }
        }

        public int PanelCount
        {
            get { return DataContract.PanelCount; }
            set { DataContract.PanelCount = value; }
        }

        public Types.SubConveyorType SubConveyor
        {
            get { return (Types.SubConveyorType)DataContract.SubConveyorInt; }
            set { DataContract.SubConveyorInt = (int)value; }
        }

        public byte BoardSide
        {
            get { return DataContract.BoardSide; }
            set { DataContract.BoardSide = value; }
        }

        public string BoardFullPath
        {
            get { return DataContract.BoardFullPath; }
            set { DataContract.BoardFullPath = value; }
        }

        public int BuildTimePa1
        {
            get { return DataContract.BuildTimePA1; }
            set { DataContract.BuildTimePA1 = value; }
        }

        public int BuildTimePa2
        {
            get { return DataContract.BuildTimePA2; }
            set { DataContract.BuildTimePA2 = value; }
        }

        public string PCBGuid
        {
            get { return DataContract.PCBGuid; }
            set { DataContract.PCBGuid = value; }
        }

        public List<ProducedPanel> ProducedPanels
        {
            get
            {
                if (_producedPanels == null)
                {
                    // Converts the contract's panel list once, with the owning monitoring
                    // instance, and caches the result; later changes to the contract's list are
                    // not seen until the cache is cleared.
                    _producedPanels = Helper.Convert.ToList<ProducedPanel, global::Cyretix.As.Oib.Monitoring.Contracts.Data.Ois.ProducedPanel>(DataContract.ProducedPanels, MonitoringInstance);
                }
                return _producedPanels;
            }

            private set { _producedPanels = value; }
        }

        protected override void OnInitialize(object data)
        {
            // Replacing the contract and then clearing the panel cache keeps ProducedPanels in
            // step with the new data; the cast throws InvalidCastException if data is of another
            // type.
            DataContract = (Data.ProcessedBoard)data;
            _producedPanels = null;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Any exception while building the text is swallowed and the partial text is returned;
            // for example, if converting the panels throws, the text ends after the BuildTimePa2
            // entry.
            try
            {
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

                // Reading ProducedPanels here builds and caches the panel list as a side effect if
                // it was not built yet.
                sb.AppendFormatSafe("ProducedPanels: {0}, ", ProducedPanels.Log());

                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // Nothing to do here, we can not do anything from logging point of view in case of an exception.
            }

            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Hashes only the board number, which Equals also compares, so equal boards always
            // hash alike; a missing contract hashes to 0.
            return (DataContract?.BoardNumber.GetHashCode() ?? 0);
        }

        public static bool operator ==(ProcessedBoard left, ProcessedBoard right)
        {
            // The static object.Equals returns true when both sides are null, false when only one
            // is, and otherwise calls left.Equals.
            return Equals(left, right);
        }

        public static bool operator !=(ProcessedBoard left, ProcessedBoard right)
        {
            return !Equals(left, right);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Exact type match: an instance of a derived class never equals a ProcessedBoard, even
            // with identical fields.
            if (obj.GetType() != typeof(ProcessedBoard))
                return false;

            return Equals((ProcessedBoard)obj);
        }

        public bool Equals(ProcessedBoard other)
        {
            if (ReferenceEquals(other, null))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Compares the scalar fields in turn and stops at the first difference; PCBGuid, the
            // produced panels and base-class state take no part, so boards differing only there
            // are equal.
            if (!StationTime.Equals(other.StationTime)) return false;
            if (!string.Equals(BoardName, other.BoardName)) return false;
            if (!string.Equals(BoardFullPath, other.BoardFullPath)) return false;
            if (!BoardNumber.Equals(other.BoardNumber)) return false;
            if (!Conveyor.Equals(other.Conveyor)) return false;
            if (!string.Equals(Barcode, other.Barcode)) return false;
            if (!Status.Equals(other.Status)) return false;
            if (!PanelCount.Equals(other.PanelCount)) return false;
            if (!SubConveyor.Equals(other.SubConveyor)) return false;
            if (!BoardSide.Equals(other.BoardSide)) return false;
            if (!BuildTimePa1.Equals(other.BuildTimePa1)) return false;
            if (!BuildTimePa2.Equals(other.BuildTimePa2)) return false;

            return true;
        }
    }
}
