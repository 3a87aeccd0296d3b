/*
 * Address of a processing location, made up of a conveyor, a sub-conveyor and a processing area.
 * The conveyor values exist twice, as obsolete enums and as int members serialized after them, and
 * FillNewPropertiesForOldMonService copies an enum into its int when the int is unset. The
 * KnownType attributes let RecipeLocation and PassmodeCollection instances be deserialized where
 * this type is declared.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;

// ReSharper disable once CheckNamespace

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring
{
  [DataContract(Name = "ProcessingLocationAddress", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
  [KnownType(typeof(RecipeLocation))]
  [KnownType(typeof(PassmodeCollection))]
  [Serializable]
  public class ProcessingLocationAddress
  {
    [DataMember(Order = 0)]
    [Obsolete("Please use ConveyorInt instead")]
    public ConveyorType Conveyor;
    [DataMember(Order = 1)]
    public int ConveyorInt;
    [DataMember(Order = 0)]
    public int ProcessingArea;
    [DataMember(Order = 0)]
    [Obsolete("Please use SubConveyorInt instead")]
    public SubConveyorType SubConveyor;
    [DataMember(Order = 1)]
    public int SubConveyorInt;

    /// <summary>
    /// Not virtual. RecipeLocation declares its own method with this name, so a call through a
    /// ProcessingLocationAddress reference runs only this version.
    /// </summary>
    public void FillNewPropertiesForOldMonService()
    {
      // An enum at Undefined is skipped, so an int left at 0 stays 0 in that case.
      if ((SubConveyorInt == 0) && (SubConveyor != SubConveyorType.Undefined))
      {
        SubConveyorInt = (int)SubConveyor;
      }
      if ((ConveyorInt == 0) && (Conveyor != ConveyorType.Undefined))
      {
        // Example: ConveyorInt 0 with a set Conveyor becomes that enum's int value. A nonzero
        // ConveyorInt is left as it is.
        ConveyorInt = (int)Conveyor;
      }
    }

    public override string ToString()
    {
      var builder = new StringBuilder();
      try
      {
        builder.AppendFormatSafeLine("[ProcessingLocationAddress]:");
        builder.AppendFormatSafeLine("ConveyorInt: {0}", ConveyorInt);
        builder.AppendFormatSafeLine("SubConveyorInt: {0}", SubConveyorInt);
        builder.AppendFormatSafeLine("ProcessingArea: {0}", ProcessingArea);
      }
      catch { }
      return builder.ToString();
    }
  }
}
