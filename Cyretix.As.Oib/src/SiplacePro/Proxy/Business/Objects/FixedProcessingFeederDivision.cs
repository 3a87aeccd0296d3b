/*
 * Declares the backing fields with their initial values and the public constructors, each marked
 * obsolete for this static resource type. None of these constructors stores its arguments.
 */
using System;
using System.Drawing;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  #region Public class

  public sealed partial class FixedProcessingFeederDivision
  {
    #region Default Constructor[s]

    /// <summary>
    /// Parameter constructor
    /// </summary>
    [Obsolete("This is static ResourceManager object and cannot be created")]
    public FixedProcessingFeederDivision(Session session)
      : base(session)
    {
    }

    /// <summary>
    /// The nullable parameters are never read, and the implicit parameterless base constructor
    /// runs, so the instance keeps the field initializers.
    /// </summary>
    [Obsolete("This is static ResourceManager object and cannot be created")]
    public FixedProcessingFeederDivision(
      int? nID,
      double? dOffsetX,
      double? dOffsetY,
      double? dOffsetZ,
      double? dSizeX,
      double? dSizeY,
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Shape2D? objShape,
      Color? objColor
      )
    {
    }

    /// <summary>
    /// Parameter constructor
    /// </summary>
    [Obsolete("This is static ResourceManager object and cannot be created")]
    public FixedProcessingFeederDivision(
      int? nID,
      double? dOffsetX,
      double? dOffsetY,
      double? dOffsetZ,
      double? dSizeX,
      double? dSizeY,
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Shape2D? objShape,
      Color? objColor, 
      Session session)
      : base(session)
    {
    }

    #endregion

    #region Private Properties

    /// <summary>
    /// The initial values mirror the DefaultValue attributes on the properties: ID 1, every double
    /// 0 and Shape Rectangle. Instances created without data, such as through the association-id
    /// constructor, expose exactly these values.
    /// </summary>
    private int _fieldID = 1;
    private double _fieldOffsetX = (double)0;
    private double _fieldOffsetY = (double)0;
    private double _fieldOffsetZ = (double)0;
    private double _fieldSizeX = (double)0;
    private double _fieldSizeY = (double)0;
    private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Shape2D _fieldShape = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Shape2D.Rectangle;
    /// <summary>
    /// Has no initializer, so it starts as default(Color), which is Color.Empty.
    /// </summary>
    private System.Drawing.Color _fieldColor;
    private double _fieldAreaOffsetX = (double)0;
    private double _fieldAreaOffsetY = (double)0;

    #endregion
  }

  #endregion
}
