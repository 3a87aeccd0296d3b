namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System.Text;

  /// <summary>
  /// The security access right helper class.
  /// </summary>
  public class SecurityAccesRightHelper
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SecurityAccesRightHelper"/> class.
    /// </summary>
    /// <param name="rights">
    /// The rights as double word
    /// </param>
    public SecurityAccesRightHelper(int rights)
    {
      // Any int is accepted as is, including bits that match no named right; they are kept in
      // IntValue and never stripped.
      IntValue = rights;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SecurityAccesRightHelper"/> class.
    /// </summary>
    /// <param name="rights">
    /// The rights as <see cref="Types.AccessRights"/> value
    /// </param>
    public SecurityAccesRightHelper(Types.AccessRights rights)
    {
      // The enum is stored as its integer value, so combined flags passed here map to the same
      // bits the properties test.
      IntValue = (int)rights;
    }

    /// <summary>
    /// Gets the integer value.
    /// </summary>
    /// <value>
    /// The integer value.
    /// </value>
    public int IntValue { get; private set; }

    /// <summary>
    /// Gets or sets a value indicating whether create right is set.
    /// </summary>
    /// <value>
    /// The create.
    /// </value>
    public bool Create
    {
      // The getter compares against the whole mask rather than testing for nonzero, so if a
      // right's enum value ever spans several bits, it counts as set only when all of them are.
      get { return (IntValue & (int)Types.AccessRights.Create) == (int)Types.AccessRights.Create; }
      set
    {
        if (value)
        {
          // Setting a right that is already set leaves IntValue unchanged, so the setters can be
          // called repeatedly.
          IntValue |= (int)Types.AccessRights.Create;
        }
        else
        {
          // Clearing uses AND with the complement, so only this right's bits drop and every other
          // bit in IntValue, named or not, is kept.
          IntValue &= ~(int)Types.AccessRights.Create;
        } 
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether read right is set.
    /// </summary>
    /// <value>
    /// The read.
    /// </value>
    public bool Read
    {
      get { return (IntValue & (int)Types.AccessRights.Read) == (int)Types.AccessRights.Read;  }
      set
    {
        if (value)
        {
          IntValue |= (int)Types.AccessRights.Read;
        }
        else
        {
          IntValue &= ~(int)Types.AccessRights.Read;
        } 
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether modify right is set.
    /// </summary>
    /// <value>
    /// The modify.
    /// </value>
    public bool Modify
    {
      get { return (IntValue & (int)Types.AccessRights.Modify) == (int)Types.AccessRights.Modify; }
      set
    {
        if (value)
        {
          IntValue |= (int)Types.AccessRights.Modify;
        }
        else
        {
          IntValue &= ~(int)Types.AccessRights.Modify;
        } 
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether delete right is set.
    /// </summary>
    /// <value>
    /// The delete.
    /// </value>
    public bool Delete
    {
      get { return (IntValue & (int)Types.AccessRights.Delete) == (int)Types.AccessRights.Delete; }
      set
    {
        if (value)
        {
          IntValue |= (int)Types.AccessRights.Delete;
        }
        else
        {
          IntValue &= ~(int)Types.AccessRights.Delete;
        } 
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether execute right is set.
    /// </summary>
    /// <value>
    /// The execute.
    /// </value>
    public bool Execute
    {
      get { return (IntValue & (int)Types.AccessRights.Execute) == (int)Types.AccessRights.Execute; }
      set
    {
        if (value)
        {
          IntValue |= (int)Types.AccessRights.Execute;
        }
        else
        {
          IntValue &= ~(int)Types.AccessRights.Execute;
        } 
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether rename right is set.
    /// </summary>
    /// <value>
    /// The rename.
    /// </value>
    public bool Rename
    {
      get { return (IntValue & (int)Types.AccessRights.Rename) == (int)Types.AccessRights.Rename; }
      set
      {
        if (value)
        {
          IntValue |= (int)Types.AccessRights.Rename;
        }
        else
        {
          IntValue &= ~(int)Types.AccessRights.Rename;
        } 
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether move right is set.
    /// </summary>
    /// <value>
    /// The move.
    /// </value>
    public bool Move
    {
      get { return (IntValue & (int)Types.AccessRights.Move) == (int)Types.AccessRights.Move; }
      set
      {
        if (value)
        {
          IntValue |= (int)Types.AccessRights.Move;
        }
        else
        {
          IntValue &= ~(int)Types.AccessRights.Move;
        } 
      }
    }

    /// <summary>
    /// Returns a <see cref="System.String"/> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String"/> that represents this instance.
    /// </returns>
    public override string ToString()
    {
      // Only the seven named rights are tested here, so a value whose set bits lie only outside
      // them still reads "No rights" while the bracketed number shows it nonzero.
      if (!Create && !Read && !Modify && !Delete && !Execute && !Rename && !Move)
      {
        return "[" + IntValue + "]: No rights";
      }

      // The raw integer always leads the text, so bits without a name stay visible; for example, a
      // value holding only the create and read bits gives "[n]: Create Read " with a trailing
      // space.
      StringBuilder sb = new StringBuilder("[" + IntValue + "]: ");

      if (Create)
      {
        sb.Append("Create ");
      }

      if (Read)
      {
        sb.Append("Read ");
      }

      if (Modify)
      {
        sb.Append("Modify ");
      }

      if (Delete)
      {
        sb.Append("Delete ");
      }

      if (Execute)
      {
        sb.Append("Execute ");
      }

      if (Rename)
      {
        sb.Append("Rename ");
      }

      if (Move)
      {
        sb.Append("Move ");
      }

      return sb.ToString();
    }
  }
}
