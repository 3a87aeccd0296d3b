namespace Cyretix.As.Oib.Common.Utilities
{
  using System;

  /// <summary>
  /// Class represents the information stored within a SAE file in addition to the raw hash
  /// </summary>
  public sealed class HashInformation
  {
     /// <summary>
     /// Internal so only this assembly can build one; all four parts are kept as the raw strings
     /// given, with no parsing or checks.
     /// </summary>
     internal HashInformation(string settings, string version, string workFactor, string rawHash)
     {
       this.Settings = settings;
       this.Version = version;
       this.WorkFactor = workFactor;
       this.RawHash = rawHash;
     }

     public string Settings { get; private set; }

     public string Version { get; private set; }

     public string WorkFactor { get; private set; }

     /// <summary>
     /// The hash text alone, without the settings, version and work factor held beside it.
     /// </summary>
     public string RawHash { get; private set; }
  }
}
