/*
 * Holds one recipe add-on entry, with processing area, placement mode, timing and stepping values,
 * over a data contract whose fields the properties read and write directly. Placement mode is kept
 * in the contract as an integer and cast on each access. Equality compares all six values and
 * hashing uses the processing area alone.
 */
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Data = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

using System;
using System.Text;
using Types = Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    [Serializable]
    public class RecipeAddOn: MonitoringBase, IEquatable<RecipeAddOn>
    {
        public RecipeAddOn()
        {
            // Starts with an empty contract so every property has a target, and with no owning
            // instance.
            DataContract = new Data.RecipeAddOn();
        }

        internal RecipeAddOn(Data.RecipeAddOn data, Monitoring owningIstance)
            : base(owningIstance)
        {
            // Null becomes an empty contract; a given contract is stored by reference, so setters
            // change it.
            DataContract = data ?? new Data.RecipeAddOn();
        }

        internal Data.RecipeAddOn DataContract { get; private set; }

        /// <summary>
        /// Stored as a byte, so values range from 0 to 255.
        /// </summary>
        public byte ProcessingArea
        {
            get { return DataContract.ProcessingArea; }
            set { DataContract.ProcessingArea = value; }
        }

        public Types.ProcessingModeType PlacementMode
        {
            // No range check on the cast: an undefined integer comes back as an unnamed
            // ProcessingModeType value.
            get { return (Types.ProcessingModeType)DataContract.PlacementModeInt; }
            set { DataContract.PlacementModeInt = (int)value; }
        }

        public int BuildTime
        {
            get { return DataContract.BuildTime; }
            set { DataContract.BuildTime = value; }
        }

        public int StationTactTime
        {
            get { return DataContract.StationTactTime; }
            set { DataContract.StationTactTime = value; }
        }

        public int ParallelProcessingFactor
        {
            get { return DataContract.ParallelProcessingFactor; }
            set { DataContract.ParallelProcessingFactor = value; }
        }

        public bool SteppingActive
        {
            get { return DataContract.SteppingActive; }
            set { DataContract.SteppingActive = value; }
        }

        protected override void OnInitialize(object data)
        {
            // Swaps the contract; this class caches nothing derived from it, so nothing else needs
            // resetting.
            DataContract = (Data.RecipeAddOn)data;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Formatting exceptions are swallowed and the text built so far is returned, so
            // logging this object does not throw out of this method.
            try
            {
                sb.Append("[RecipeAddOn]: ");

                sb.AppendFormatSafe("ProcessingArea: {0}, ", ProcessingArea);
                sb.AppendFormatSafe("PlacementMode: {0}, ", PlacementMode);
                sb.AppendFormatSafe("BuildTime: {0}, ", BuildTime);
                sb.AppendFormatSafe("StationTactTime: {0}, ", StationTactTime);
                sb.AppendFormatSafe("ParallelProcessingFactor: {0}, ", ParallelProcessingFactor);
                sb.AppendFormatSafe("SteppingActive: {0}, ", SteppingActive);

                sb.AppendFormatSafe(base.ToString());
            }
            catch (Exception)
            {
                // Nothing to do here, we can not do anything from logging point of view in case of an exception.
            }

            return sb.ToString();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Exact type check, so derived instances never compare equal.
            if (obj.GetType() != typeof(RecipeAddOn))
                return false;

            return Equals((RecipeAddOn)obj);
        }

        public override int GetHashCode()
        {
            // ProcessingArea is compared in Equals, so equal entries hash alike; entries for the
            // same area with different timings share a hash, which is permitted. Without a
            // contract the hash is 0.
            return (DataContract?.ProcessingArea.GetHashCode() ?? 0);
        }

        public static bool operator ==(RecipeAddOn left, RecipeAddOn right)
        {
            // object.Equals returns true for two nulls and false for one null before calling the
            // instance Equals.
            return Equals(left, right);
        }

        public static bool operator !=(RecipeAddOn left, RecipeAddOn right)
        {
            return !Equals(left, right);
        }

        public bool Equals(RecipeAddOn other)
        {
            if (ReferenceEquals(other, null))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Example: two entries with ProcessingArea 1 and equal mode, times and factor, but
            // SteppingActive true and false, are unequal at the last check; base-class state is
            // not compared.
            if (!ProcessingArea.Equals(other.ProcessingArea)) return false;
            if (!PlacementMode.Equals(other.PlacementMode)) return false;
            if (!BuildTime.Equals(other.BuildTime)) return false;
            if (!StationTactTime.Equals(other.StationTactTime)) return false;
            if (!ParallelProcessingFactor.Equals(other.ParallelProcessingFactor)) return false;
            if (!SteppingActive.Equals(other.SteppingActive)) return false;

            return true;
        }
    }
}
