/*
 * Turns a data-contract object received from the service into the matching proxy object. It reads
 * the object's integer type code, casts the object to the data-contract subclass for that code,
 * and wraps it in a new proxy built with the given parent and session. The single static method
 * keeps no state between calls. A null input and an unrecognised type code both yield null, so
 * callers must expect null either way.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
  /// <summary>
  /// UnionHelper.
  /// </summary>
  internal static class UnionHelper
  {
    /// <summary>
    /// Create union type.
    /// <para>Dynamically creates the proper type of proxy object.</para>
    /// </summary>
    /// <param name="dataContractObjectBase">Data contract object base.</param>
    /// <param name="parent">Parent object.</param>
    /// <param name="session">Session.</param>
    /// <returns>ObjectBase union type.</returns>
    internal static ObjectBase CreateUnionType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataContractObjectBase, IObject parent, Session session)
    {
      // A null input returns at once without logging. The caller therefore cannot tell it apart
      // from the unknown-type result below, which also returns null.
      if ( dataContractObjectBase == null )
      {
        return null;
      }

      // ret stays null unless one of the cases below assigns it, and that null is what the default
      // branch hands back.
      ObjectBase ret = null;
      // Casting an int to an enum is unchecked in C#. Any integer is accepted here, and values
      // with no matching ObjectType member simply reach the default branch rather than failing at
      // this line.
      ObjectType objectType = (ObjectType)dataContractObjectBase.ObjectType_Int;

      // Each case casts the base object to the concrete data-contract class of the same name
      // before passing it to the proxy constructor. If an object's runtime type disagrees with its
      // type code, that cast throws InvalidCastException instead of reaching the default branch. A
      // new proxy type needs both an ObjectType member and a case here, or it is logged and
      // dropped.
      switch ( objectType )
      {
        // The Body cases cover four variants (BodyRect, BodyHCyl, BodyVCyl, BodyPolygon), each
        // built the same way with parent and session passed through unchanged.
        case ObjectType.BodyRect:
          ret = new BodyRect((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyRect)dataContractObjectBase, parent, session);
          break;

        case ObjectType.BodyHCyl:
          ret = new BodyHCyl((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyHCyl)dataContractObjectBase, parent, session);
          break;

        case ObjectType.BodyVCyl:
          ret = new BodyVCyl((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyVCyl)dataContractObjectBase, parent, session);
          break;

        case ObjectType.BodyPolygon:
          ret = new BodyPolygon((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyPolygon)dataContractObjectBase, parent, session);
          break;

        // The seven FidShape cases follow the same cast-and-construct pattern as the Body cases.
        case ObjectType.FidShapeEllipse:
          ret = new FidShapeEllipse((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEllipse)dataContractObjectBase, parent, session);
          break;

        case ObjectType.FidShapeRectangle:
          ret = new FidShapeRectangle((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeRectangle)dataContractObjectBase, parent, session);
          break;

        case ObjectType.FidShapeDiamond:
          ret = new FidShapeDiamond((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeDiamond)dataContractObjectBase, parent, session);
          break;

        case ObjectType.FidShapeCross:
          ret = new FidShapeCross((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCross)dataContractObjectBase, parent, session);
          break;

        case ObjectType.FidShapeBarcode:
          ret = new FidShapeBarcode((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeBarcode)dataContractObjectBase, parent, session);
          break;

        case ObjectType.FidShapeEdge:
          ret = new FidShapeEdge((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeEdge)dataContractObjectBase, parent, session);
          break;

        case ObjectType.FidShapeCarrier:
          ret = new FidShapeCarrier((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCarrier)dataContractObjectBase, parent, session);
          break;

        // Lead cases, including the LeadPin variants further down, all use the same three-argument
        // constructor shape.
        case ObjectType.LeadBallCircle:
          ret = new LeadBallCircle((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle)dataContractObjectBase, parent, session);
          break;

        case ObjectType.LeadGullwing:
          ret = new LeadGullwing((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing)dataContractObjectBase, parent, session);
          break;

        case ObjectType.LeadJBend:
          ret = new LeadJBend((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend)dataContractObjectBase, parent, session);
          break;

        case ObjectType.LeadWraparound:
          ret = new LeadWraparound((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound)dataContractObjectBase, parent, session);
          break;

        case ObjectType.LeadBlob:
          ret = new LeadBlob((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob)dataContractObjectBase, parent, session);
          break;

        case ObjectType.LeadColumn:
          ret = new LeadColumn((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn)dataContractObjectBase, parent, session);
          break;

        case ObjectType.LeadCorner:
          ret = new LeadCorner((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner)dataContractObjectBase, parent, session);
          break;

        case ObjectType.LeadPolygonCircle:
          ret = new LeadPolygonCircle((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPolygonCircle)dataContractObjectBase, parent, session);
          break;

        case ObjectType.LeadCenteringPin:
          ret = new LeadCenteringPin((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin)dataContractObjectBase, parent, session);
          break;

        case ObjectType.LeadRectangle:
          ret = new LeadRectangle((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle)dataContractObjectBase, parent, session);
          break;

        // PatternFeature sits between the Lead cases, so new cases may be placed anywhere; order
        // has no effect in a switch on distinct constants.
        case ObjectType.PatternFeature:
          ret = new PatternFeature((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeature)dataContractObjectBase, parent, session);
          break;

        case ObjectType.LeadPinRectangle:
          ret = new LeadPinRectangle((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle)dataContractObjectBase, parent, session);
          break;

        case ObjectType.LeadPinRound:
          ret = new LeadPinRound((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound)dataContractObjectBase, parent, session);
          break;

        // Group and GroupGrid are created through this same factory, with the parent argument
        // passed on as given.
        case ObjectType.Group:
          ret = new Group((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group)dataContractObjectBase, parent, session);
          break;

        case ObjectType.GroupGrid:
          ret = new GroupGrid((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid)dataContractObjectBase, parent, session);
          break;

        // The whole data-contract object is passed as the format argument, so the logged text
        // depends on that object's ToString rather than on the numeric type code. No exception is
        // raised.
        default:
          Logger.DoLog(Logger.LogLevel.Error, "Found missing Union Type: {0}, could not create proxy object", dataContractObjectBase);
          break;
      }

      // The result is either a fully constructed proxy or null; nothing else can come back from
      // this method.
      return ret;
    }
  }
}
