/*
 * Turns a data-contract object received from the service into the matching Business.Objects proxy.
 * The contract's integer ObjectType_Int is read as an ObjectType and picks which proxy type to
 * build. The same parent and session are passed unchanged to whichever constructor runs. The
 * caller gets back an ObjectBase and must check for null, because both a null input and an
 * unhandled type produce null.
 */
using System;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Logging = Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	/// <summary>
	/// Holds no state of its own, so concurrent calls share nothing here beyond whatever the proxy
	/// constructors themselves touch.
	/// </summary>
	internal static class UnionHelper
	{
		/// <summary>
		/// Accepts the contract base type so one entry point serves bodies, fiducial shapes, leads,
		/// pattern features and groups; the caller does not need to know the concrete contract
		/// class in advance.
		/// </summary>
		internal static ObjectBase CreateUnionType(Contracts.Data.Architecture.BaseClasses.ObjectBase dataContractObjectBase, IObject parent, Session session)
		{
			// Null input returns at once and skips the error log that the default branch writes,
			// so a missing object is treated as normal rather than as an unknown type.
			if (dataContractObjectBase == null)
			{
				return null;
			}

			// Stays null unless one of the cases below assigns it, which is what makes an
			// unhandled type fall through to a null result.
			ObjectBase unionType = null;

			// Casting an int to an enum in C# never fails, so any integer value is accepted here
			// and one not listed below lands in default. Each case then downcasts the contract
			// object explicitly, which throws InvalidCastException if its runtime class does not
			// match the type the integer names.
			switch ((ObjectType)dataContractObjectBase.ObjectType_Int)
			{
				// For example, an ObjectType_Int equal to ObjectType.BodyRect casts the input to
				// Contracts.Data.Business.Objects.BodyRect and wraps it in a new
				// Business.Objects.BodyRect.
				case ObjectType.BodyRect:
					unionType = new Business.Objects.BodyRect((Contracts.Data.Business.Objects.BodyRect)dataContractObjectBase, parent, session);
					break;
				case ObjectType.BodyHCyl:
					unionType = new Business.Objects.BodyHCyl((Contracts.Data.Business.Objects.BodyHCyl)dataContractObjectBase, parent, session);
					break;
				case ObjectType.BodyVCyl:
					unionType = new Business.Objects.BodyVCyl((Contracts.Data.Business.Objects.BodyVCyl)dataContractObjectBase, parent, session);
					break;
				case ObjectType.BodyPolygon:
					unionType = new Business.Objects.BodyPolygon((Contracts.Data.Business.Objects.BodyPolygon)dataContractObjectBase, parent, session);
					break;
				case ObjectType.FidShapeEllipse:
					unionType = new Business.Objects.FidShapeEllipse((Contracts.Data.Business.Objects.FidShapeEllipse)dataContractObjectBase, parent, session);
					break;
				case ObjectType.FidShapeRectangle:
					unionType = new Business.Objects.FidShapeRectangle((Contracts.Data.Business.Objects.FidShapeRectangle)dataContractObjectBase, parent, session);
					break;
				case ObjectType.FidShapeDiamond:
					unionType = new Business.Objects.FidShapeDiamond((Contracts.Data.Business.Objects.FidShapeDiamond)dataContractObjectBase, parent, session);
					break;
				case ObjectType.FidShapeCross:
					unionType = new Business.Objects.FidShapeCross((Contracts.Data.Business.Objects.FidShapeCross)dataContractObjectBase, parent, session);
					break;
				case ObjectType.FidShapeBarcode:
					unionType = new Business.Objects.FidShapeBarcode((Contracts.Data.Business.Objects.FidShapeBarcode)dataContractObjectBase, parent, session);
					break;
				case ObjectType.FidShapeEdge:
					unionType = new Business.Objects.FidShapeEdge((Contracts.Data.Business.Objects.FidShapeEdge)dataContractObjectBase, parent, session);
					break;
				case ObjectType.FidShapeCarrier:
					unionType = new Business.Objects.FidShapeCarrier((Contracts.Data.Business.Objects.FidShapeCarrier)dataContractObjectBase, parent, session);
					break;
				case ObjectType.LeadBallCircle:
					unionType = new Business.Objects.LeadBallCircle((Contracts.Data.Business.Objects.LeadBallCircle)dataContractObjectBase, parent, session);
					break;
				case ObjectType.LeadGullwing:
					unionType = new Business.Objects.LeadGullwing((Contracts.Data.Business.Objects.LeadGullwing)dataContractObjectBase, parent, session);
					break;
				case ObjectType.LeadJBend:
					unionType = new Business.Objects.LeadJBend((Contracts.Data.Business.Objects.LeadJBend)dataContractObjectBase, parent, session);
					break;
				case ObjectType.LeadWraparound:
					unionType = new Business.Objects.LeadWraparound((Contracts.Data.Business.Objects.LeadWraparound)dataContractObjectBase, parent, session);
					break;
				case ObjectType.LeadBlob:
					unionType = new Business.Objects.LeadBlob((Contracts.Data.Business.Objects.LeadBlob)dataContractObjectBase, parent, session);
					break;
				case ObjectType.LeadColumn:
					unionType = new Business.Objects.LeadColumn((Contracts.Data.Business.Objects.LeadColumn)dataContractObjectBase, parent, session);
					break;
				case ObjectType.LeadCorner:
					unionType = new Business.Objects.LeadCorner((Contracts.Data.Business.Objects.LeadCorner)dataContractObjectBase, parent, session);
					break;
				case ObjectType.LeadPolygonCircle:
					unionType = new Business.Objects.LeadPolygonCircle((Contracts.Data.Business.Objects.LeadPolygonCircle)dataContractObjectBase, parent, session);
					break;
				case ObjectType.LeadCenteringPin:
					unionType = new Business.Objects.LeadCenteringPin((Contracts.Data.Business.Objects.LeadCenteringPin)dataContractObjectBase, parent, session);
					break;
				case ObjectType.LeadRectangle:
					unionType = new Business.Objects.LeadRectangle((Contracts.Data.Business.Objects.LeadRectangle)dataContractObjectBase, parent, session);
					break;
				case ObjectType.PatternFeature:
					unionType = new Business.Objects.PatternFeature((Contracts.Data.Business.Objects.PatternFeature)dataContractObjectBase, parent, session);
					break;
				case ObjectType.LeadPinRectangle:
					unionType = new Business.Objects.LeadPinRectangle((Contracts.Data.Business.Objects.LeadPinRectangle)dataContractObjectBase, parent, session);
					break;
				case ObjectType.LeadPinRound:
					unionType = new Business.Objects.LeadPinRound((Contracts.Data.Business.Objects.LeadPinRound)dataContractObjectBase, parent, session);
					break;
				// Groups are built through the same path as leaf shapes; any children they hold
				// are left to the Group and GroupGrid constructors to handle.
				case ObjectType.Group:
					unionType = new Business.Objects.Group((Contracts.Data.Business.Objects.Group)dataContractObjectBase, parent, session);
					break;
				case ObjectType.GroupGrid:
					unionType = new Business.Objects.GroupGrid((Contracts.Data.Business.Objects.GroupGrid)dataContractObjectBase, parent, session);
					break;
				default:
					// The contract object itself is formatted into {0}, so what the log shows
					// depends on its ToString. No exception is raised, and the method returns
					// null.
					Logging.Logger.DoLog(Logging.Logger.LogLevel.Error, "Found missing Union Type: {0}, could not create proxy object", dataContractObjectBase);
					break;
			}

			return unionType;
		}
	}
}
