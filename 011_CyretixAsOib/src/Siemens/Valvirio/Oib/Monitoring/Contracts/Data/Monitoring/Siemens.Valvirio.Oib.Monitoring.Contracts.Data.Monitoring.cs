/*
 * Defines monitoring data contracts for station state: passmode and recipe collections with their
 * locations, the ProcessingLocationAddress base that places a location by conveyor, sub-conveyor
 * and processing area, and composites for pickups, recipe changes and setups. The MonitoringData
 * subclasses share three habits. ContainsBuggyReference, where present, asks contained references
 * and gives false when they are null. ToString appends the class's own lines and then
 * base.ToString inside a try whose empty catch returns the partial text. ConvertTimesToUTC
 * converts the base times first, then any DateTime fields and children of its own.
 */
namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Class to hold a list of passmode locations.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PassmodeCollection", Namespace="http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class PassmodeCollection : Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData
    {
        
        /// <summary>
        /// Order 0 places the list before StationTime, which has Order 1 and is written after it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Collections.Generic.List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.PassmodeLocation> PassmodeStates;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.DateTime StationTime;
        
        /// <summary>
        /// Station time and passmode states are logged before the base text; an exception partway
        /// through returns only the lines appended so far.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            try {
				stringBuilder.AppendFormatSafeLine("[PassmodeCollection]:");
                stringBuilder.AppendFormatSafeLine("StationTime: {0}", StationTime);
				stringBuilder.AppendFormatSafeLine("PassmodeStates: {0}", PassmodeStates.Log());
                stringBuilder.AppendFormatSafeLine(base.ToString());
			} catch 
			{}
			return stringBuilder.ToString();
        }
		
		/// <summary>
		/// DateTime is a value type, so the ToUtc result must be assigned back; without the
		/// assignment StationTime would stay unchanged.
		/// </summary>
		public void ConvertTimesToUTC()
		{
			base.ConvertTimesToUTCBase();
			StationTime = StationTime.ToUtc();
		}
    }

    
    /// <summary>
    /// Class to identify the location of a specific passmode.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PassmodeLocation", Namespace="http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class PassmodeLocation : Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.ProcessingLocationAddress
    {
        
        /// <summary>
        /// The field is still a data member and keeps being written; PassmodeStatusInt follows it
        /// at Order 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        [System.ObsoleteAttribute("Please use PassmodeStatusInt instead")]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.PassmodeStatusType PassmodeStatusType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int PassmodeStatusInt;
        
        /// <summary>
        /// The status line comes first, then base.ToString adds the conveyor, sub-conveyor and
        /// processing area block.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            try {
				stringBuilder.AppendFormatSafeLine("[PassmodeLocation]:");
				stringBuilder.AppendFormatSafeLine("PassmodeStatusInt: {0}", PassmodeStatusInt);
                stringBuilder.AppendFormatSafeLine(base.ToString());
			} catch 
			{}
			return stringBuilder.ToString();
        }
    }
    
    /// <summary>
    /// Pickup Composite class - some core to adapter monitoring information.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PickupComposite", Namespace="http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class PickupComposite : Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData
    {
        /// <summary>
        /// Every member here shares Order 0, so the serializer writes them alphabetically after any
        /// base-class members: PeriodEnd, PeriodStart, PickupErrors, RecipeReferences, SessionId,
        /// UsedDetails.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.DateTime PeriodEnd;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.DateTime PeriodStart;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Collections.Generic.List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.PickupError> PickupErrors;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Collections.Generic.List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringReference> RecipeReferences;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Guid SessionId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Collections.Generic.List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.UsedDetail> UsedDetails;
        
        /// <summary>
        /// Checks recipe references, then pickup errors, then used details, and returns true at the
        /// first item that reports ContainsBuggyReference; a null list is skipped. Example: with
        /// RecipeReferences null, PickupErrors empty and one UsedDetail reporting true, the three
        /// checks give skip, false and then true.
        /// </summary>
        public bool ContainsBuggyReference
        {
            get
            {
                // recipe references
                if (RecipeReferences != null)
                {
                    if (RecipeReferences.Any(recipeReference => recipeReference.ContainsBuggyReference))
                    {
                        return true;
                    }
                }
                    // pickup errors
                if (PickupErrors != null)
                {
                    if (PickupErrors.Any(pickupError => pickupError.ContainsBuggyReference))
                    {
                        return true;
                    }
                }
                    // used details
                if (UsedDetails != null)
                {
                    return UsedDetails.Any(usedDetail => usedDetail.ContainsBuggyReference);
                }

                return false;
            }
        }
        
        public override System.String ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            try {
				stringBuilder.AppendFormatSafeLine("[PickupComposite]:");
                stringBuilder.AppendFormatSafeLine("SessionId: {0}", SessionId);
                stringBuilder.AppendFormatSafeLine("PeriodStart: {0}", PeriodStart);
                stringBuilder.AppendFormatSafeLine("PeriodEnd: {0}", PeriodEnd);
                stringBuilder.AppendFormatSafeLine("UsedDetails: {0}", UsedDetails.Log());
				stringBuilder.AppendFormatSafeLine("PickupErrors: {0}", PickupErrors.Log());
				stringBuilder.AppendFormatSafeLine("RecipeReferences: {0}", RecipeReferences.Log());
                stringBuilder.AppendFormatSafeLine(base.ToString());
			} catch 
			{}
			return stringBuilder.ToString();
        }
		
		/// <summary>
		/// Both period bounds are reassigned because DateTime is a value type; each PickupErrors
		/// item then converts its own times, and a null list is skipped.
		/// </summary>
		public void ConvertTimesToUTC()
		{
			base.ConvertTimesToUTCBase();
			PeriodEnd = PeriodEnd.ToUtc();
			PeriodStart = PeriodStart.ToUtc();
            if (PickupErrors != null)
            {
                foreach (var pickupError in PickupErrors)
                {
                    pickupError.ConvertTimesToUTC();
                }
            }
		}
    }
    
    /// <summary>
    /// Base class for processing location addresses. 
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1028:EnumStorageShouldBeInt32")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessingLocationAddress", Namespace="http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeLocation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.PassmodeCollection))]
    public class ProcessingLocationAddress
    {
        
        /// <summary>
        /// The field is still a data member, so it is serialized alongside ConveyorInt, which
        /// follows at Order 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        [System.ObsoleteAttribute("Please use ConveyorInt instead")]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.ConveyorType Conveyor;
        
        /// <summary>
        /// ConveyorInt and SubConveyorInt, at Order 1, are written after all Order 0 members,
        /// including the obsolete enum fields they replace.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ConveyorInt;
        
        /// <summary>
        /// ProcessingArea has no obsolete twin and is serialized as a plain int at Order 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ProcessingArea;
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        [System.ObsoleteAttribute("Please use SubConveyorInt instead")]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.SubConveyorType SubConveyor;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int SubConveyorInt;
        
        /// <summary>
        /// There is no base.ToString call because the class derives only from object; the derived
        /// location classes append this block after their own lines.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            try {
				stringBuilder.AppendFormatSafeLine("[ProcessingLocationAddress]:");
				stringBuilder.AppendFormatSafeLine("ConveyorInt: {0}", ConveyorInt);
				stringBuilder.AppendFormatSafeLine("SubConveyorInt: {0}", SubConveyorInt);
				stringBuilder.AppendFormatSafeLine("ProcessingArea: {0}", ProcessingArea);
			} catch 
			{}
			return stringBuilder.ToString();
        }
    }
    
    /// <summary>
    /// Recipe change composite class - some core to adapter monitoring information
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecipeChangeComposite", Namespace="http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class RecipeChangeComposite : Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData
    {
        /// <summary>
        /// Either Recipe or RecipeChangeEntry may be null; ContainsBuggyReference and
        /// ConvertTimesToUTC both allow for that.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.Recipe Recipe;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.RecipeChange RecipeChangeEntry;
        
        /// <summary>
        /// The result comes from Recipe alone; a null Recipe gives false.
        /// </summary>
        public bool ContainsBuggyReference
        {
            get
            {
                // recipe reference
                if (Recipe != null)
                {
                    return Recipe.ContainsBuggyReference;
                }

                return false;
            }
        }

        public override System.String ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            try {
				stringBuilder.AppendFormatSafeLine("[RecipeChangeComposite]:");
				stringBuilder.AppendFormatSafeLine("RecipeChangeEntry: {0}", RecipeChangeEntry);
				stringBuilder.AppendFormatSafeLine("Recipe: {0}", Recipe);
                stringBuilder.AppendFormatSafeLine(base.ToString());
			} catch 
			{}
			return stringBuilder.ToString();
        }
		
		/// <summary>
		/// After the base times are converted, the null-conditional calls skip a missing Recipe or
		/// RecipeChangeEntry instead of throwing.
		/// </summary>
		public void ConvertTimesToUTC()
		{
			base.ConvertTimesToUTCBase();
			Recipe?.ConvertTimesToUTC();
			RecipeChangeEntry?.ConvertTimesToUTC();
		}		
    }
    
    /// <summary>
    /// Class to hold a list of recipe locations.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecipeCollection", Namespace="http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class RecipeCollection : Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Collections.Generic.List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeLocation> RecipeLocations;
        
        /// <summary>
        /// Order 1 places StationTime after RecipeLocations on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.DateTime StationTime;
        
        /// <summary>
        /// Returns true when any location's RecipeId reports ContainsBuggyReference; a null or
        /// empty RecipeLocations list gives false. Example: with three locations where only the
        /// second has a flagged RecipeId, the result is true and Any never visits the third.
        /// </summary>
        public bool ContainsBuggyReference
        {
            get
            {
                if (RecipeLocations != null)
                {
                    return RecipeLocations.Any(recipeLocation => recipeLocation.ContainsBuggyReference);
                }

                return false;
            }
        }

        public override System.String ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            try {
				stringBuilder.AppendFormatSafeLine("[RecipeCollection]:");
				stringBuilder.AppendFormatSafeLine("RecipeLocations: {0}", RecipeLocations.Log());
                stringBuilder.AppendFormatSafeLine(base.ToString());
			} catch 
			{}
			return stringBuilder.ToString();
        }
		
		/// <summary>
		/// StationTime is reassigned because ToUtc returns a new value rather than changing the
		/// field in place.
		/// </summary>
		public void ConvertTimesToUTC()
		{
			base.ConvertTimesToUTCBase();
			StationTime = StationTime.ToUtc();
		}		
    }
    
    /// <summary>
    /// Class to identify a recipe and its location.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecipeLocation", Namespace="http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class RecipeLocation : Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.ProcessingLocationAddress
    {
        /// <summary>
        /// The recipe is identified by a MonitoringReference, and the ContainsBuggyReference check
        /// below delegates to it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringReference RecipeId;
        
        /// <summary>
        /// Returns false when RecipeId is null; otherwise it mirrors
        /// RecipeId.ContainsBuggyReference.
        /// </summary>
        public bool ContainsBuggyReference
        {
            get
            {
                if (RecipeId != null)  
                {
                    if (RecipeId.ContainsBuggyReference) 
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The RecipeId line comes before the address block produced by ProcessingLocationAddress.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            try {
				stringBuilder.AppendFormatSafeLine("[RecipeLocation]:");
				stringBuilder.AppendFormatSafeLine("RecipeId: {0}", RecipeId);
                stringBuilder.AppendFormatSafeLine(base.ToString());
			} catch 
			{}
			return stringBuilder.ToString();
        }
    }    
    
    /// <summary>
    /// Setup Collection class - some core to adapter monitoring information.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SetupCollection", Namespace="http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public class SetupCollection : Siemens.Valvirio.Oib.Monitoring.Contracts.Data.MonitoringData
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public System.Collections.Generic.List<Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.TrackEntry> Tracks;
        
        /// <summary>
        /// Returns true when any track entry reports ContainsBuggyReference; a null or empty Tracks
        /// list gives false.
        /// </summary>
        public bool ContainsBuggyReference
        {
            get
            {
                // used details
                if (Tracks != null)
                {
                    return Tracks.Any(trackEntry => trackEntry.ContainsBuggyReference);
                }

                return false;
            }
        }        
        
        public override System.String ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            try {
				stringBuilder.AppendFormatSafeLine("[SetupCollection]:");
				stringBuilder.AppendFormatSafeLine("Tracks: {0}", Tracks.Log());
                stringBuilder.AppendFormatSafeLine(base.ToString());
			} catch 
			{}
			return stringBuilder.ToString();
        }
		
		/// <summary>
		/// Only the base MonitoringData times are converted; the track entries are not visited.
		/// </summary>
		public void ConvertTimesToUTC()
		{
			base.ConvertTimesToUTCBase();
		}		
    }
}
