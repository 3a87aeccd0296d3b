using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring;
using BoardIdentifierContract = Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.BoardIdentifier;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
  /// <summary>
  /// Provides board identification information.
  /// </summary>
	[Serializable]
  public class BoardIdentifier : MonitoringBase, IEquatable<BoardIdentifier>
  {
    /// <summary>
    /// Contains the data contract of the object
    /// </summary>
    internal new BoardIdentifierContract DataContract;

    /// <summary>
    ///Gets or sets board OIS guid identification.
    /// </summary>
    public Guid OisTrackingGuid
    {
      get
      {
        return DataContract.OisTrackingGuid;
      }
      set
      {
        DataContract.OisTrackingGuid = value;
      }
    }
    
    /// <summary>
    ///Gets or sets whisper guids list.
    /// </summary>
    public List<string> WhisperGuidsList
    {
      get
      {
        return DataContract.WhisperGuidsList;
      }
      set
      {
        DataContract.WhisperGuidsList = value;
      }
    }

    /// <summary>
    ///Gets or sets barcode list.
    /// </summary>
    public List<string> BarcodeList
    {
      get
      {
        return DataContract.BarcodeList;
      }
      set
      {
        DataContract.BarcodeList = value;
      }
    }

    /// <summary>
    ///Sets or gets board number.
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
    /// Creates an empty object.
    /// </summary>
    public BoardIdentifier()
    {
      DataContract = new BoardIdentifierContract();
    }

    /// <summary>
    /// Creates an object based on the parameters.
    /// </summary>
    /// <param name="data">The data object containing information about the returnvalue.</param>
    /// <param name="owningInstance">The monitoring instance.</param>
    internal BoardIdentifier(BoardIdentifierContract data, Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.Monitoring owningInstance) : base(owningInstance)
    {
      DataContract = data ?? new BoardIdentifierContract();
    }

    /// <summary>
    /// Initializes the monitoring object.
    /// </summary>
    /// <param name="data">The data object containing information to initialize the monitoring object.</param>
    protected override void OnInitialize(object data)
    {
      DataContract = (BoardIdentifierContract) data;
    }

    /// <summary>
    /// A hash number is computed from the data contract.
    /// </summary>
    public override int GetHashCode()
    {
      // Hashes BoardNumber, one of the values Equals compares below, so two equal identifiers
      // give the same hash.
      return DataContract?.BoardNumber.GetHashCode() ?? 0;
    }

    /// <summary>
    ///Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    ///  A string that represents the current object.
    /// </returns>
    /// <filterpriority>2</filterpriority>
    public override string ToString()
    {
      var sb = new StringBuilder();
      // Formatting failures, such as a null list, are swallowed and the partial text is returned.
      try
      {
        sb.AppendFormatSafeLine("[BoardIdentity]:");
        sb.AppendFormatSafeLine("OisTrackingGuid: {0}", OisTrackingGuid);
        sb.AppendFormatSafeLine("WhisperGuidsList: {0}", WhisperGuidsList.Log());
        sb.AppendFormatSafeLine("BarcodeList: {0}", BarcodeList.Log());
        sb.AppendFormatSafeLine("BoardNumber: {0}", BoardNumber);
      }
      catch
      {
      }
      return sb.ToString();
    }

    public static bool operator ==(BoardIdentifier left, BoardIdentifier right)
    {
      // The static object.Equals handles null on either side before calling the override, so two
      // nulls are equal.
      return Equals(left, right);
    }

    public static bool operator !=(BoardIdentifier left, BoardIdentifier right)
    {
      return Equals(left, right) == false;
    }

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

      // Requires the exact type, so derived types are never equal to a BoardIdentifier.
      if (obj.GetType() != typeof(BoardIdentifier))
      {
        return false;
      }

      return Equals((BoardIdentifier)obj);
    }

    public bool Equals(BoardIdentifier other)
    {
      if (ReferenceEquals(null, other))
      {
        return false;
      }

      if (ReferenceEquals(this, other))
      {
        return true;
      }

      // The lists are compared by contents, and null lists are only equal to null lists.
      if (!ListsEqual(WhisperGuidsList, other.WhisperGuidsList))
      {
        return false;
      }

      if (!BoardNumber.Equals(other.BoardNumber))
      {
        return false;
      }

      // Same contents comparison applies to BarcodeList.
      if (!ListsEqual(BarcodeList, other.BarcodeList))
      {
        return false;
      }

      if (!OisTrackingGuid.Equals(other.OisTrackingGuid))
      {
        return false;
      }

      return true;
    }

    private static bool ListsEqual(List<string> left, List<string> right)
    {
      if (ReferenceEquals(left, right))
      {
        return true;
      }

      if (left == null || right == null)
      {
        return false;
      }

      return left.SequenceEqual(right);
    }
  }
}
