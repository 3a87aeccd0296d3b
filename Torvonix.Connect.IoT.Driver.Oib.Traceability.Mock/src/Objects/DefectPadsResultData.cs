using System;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
	/// <summary>
	/// A object of complex type data used in interlocking events
	/// </summary>
	public class DefectPadsResultData
	{
		/// <summary>
		/// Area
		/// </summary>
		public Int32 Area { get; set; }

		/// <summary>
		/// Bridge Error
		/// </summary>
		public Int32 BridgeError { get; set; }

		/// <summary>
		/// Group Id
		/// </summary>
		public Int32 GroupId { get; set; }

		/// <summary>
		/// Height
		/// </summary>
		public Int32 Height { get; set; }

		/// <summary>
		/// OffsetX
		/// </summary>
		public Int32 OffsetX { get; set; }

		/// <summary>
		/// OffsetY
		/// </summary>
		public Int32 OffsetY { get; set; }

		/// <summary>
		/// Pad Comment
		/// </summary>
		public string PadComment { get; set; }

		/// <summary>
		/// Pad Id
		/// </summary>
		public Int32 PadId { get; set; }

		/// <summary>
		/// Pad Verification
		/// </summary>
		public Int32 PadVerification { get; set; }

		/// <summary>
		/// Panel Id
		/// </summary>
		public Int32 PanelId { get; set; }

		/// <summary>
		/// Pin Number
		/// </summary>
		public Int32 PinNumber { get; set; }

		/// <summary>
		/// Position X
		/// </summary>
		public Int32 PositionX { get; set; }

		/// <summary>
		/// Position Y
		/// </summary>
		public Int32 PositionY { get; set; }

		/// <summary>
		/// Real Area
		/// </summary>
		public Int32 RealArea { get; set; }

		/// <summary>
		/// Real Volume
		/// </summary>
		public Int32 RealVolume { get; set; }

		/// <summary>
		/// Reference Designator
		/// </summary>
		public string ReferenceDesignator { get; set; }

		/// <summary>
		/// Result
		/// </summary>
		public Int32 Result { get; set; }

		/// <summary>
		/// Shape
		/// </summary>
		public Int32 Shape { get; set; }

		/// <summary>
		/// Shape Error
		/// </summary>
		public Int32 ShapeError { get; set; }

		/// <summary>
		/// Size Area
		/// </summary>
		public Int32 SizeArea { get; set; }

		/// <summary>
		/// Size X
		/// </summary>
		public Int32 SizeX { get; set; }

		/// <summary>
		/// Size Y
		/// </summary>
		public Int32 SizeY { get; set; }

		/// <summary>
		/// Volume
		/// </summary>
		public Int32 Volume { get; set; }
		
		/// <summary>
		/// Builds an object to be serialized into json
		/// </summary>
		/// <returns>An anonymous object holding the values to serialize</returns>
		public object ToJson() => new
		{
			Area,
			BridgeError,
			GroupId,
			Height,
			OffsetX,
			OffsetY,
			PadComment,
			PadId,
			PadVerification,
			PanelId,
			PinNumber,
			PositionX,
			PositionY,
			RealArea,
			RealVolume,
			ReferenceDesignator,
			Result,
			Shape,
			ShapeError,
			SizeArea,
			SizeX,
			SizeY,
			Volume
		};

		/// <summary>
		/// The source must not be null; all 23 fields are copied one to one, in the same order as
		/// ToJson.
		/// </summary>
		public DefectPadsResultData(DefectPadsResult defectPadsResult)
		{
			// All numeric fields are Int32 and are taken unchanged, with no unit conversion or
			// range checks.
			Area = defectPadsResult.Area;
			BridgeError = defectPadsResult.BridgeError;
			GroupId = defectPadsResult.GroupId;
			Height = defectPadsResult.Height;
			OffsetX = defectPadsResult.OffsetX;
			OffsetY = defectPadsResult.OffsetY;
			PadComment = defectPadsResult.PadComment;
			PadId = defectPadsResult.PadId;
			PadVerification = defectPadsResult.PadVerification;
			PanelId = defectPadsResult.PanelId;
			PinNumber = defectPadsResult.PinNumber;
			PositionX = defectPadsResult.PositionX;
			PositionY = defectPadsResult.PositionY;
			RealArea = defectPadsResult.RealArea;
			RealVolume = defectPadsResult.RealVolume;
			ReferenceDesignator = defectPadsResult.ReferenceDesignator;
			Result = defectPadsResult.Result;
			Shape = defectPadsResult.Shape;
			ShapeError = defectPadsResult.ShapeError;
			SizeArea = defectPadsResult.SizeArea;
			SizeX = defectPadsResult.SizeX;
			SizeY = defectPadsResult.SizeY;
			Volume = defectPadsResult.Volume;
		}
	}
}
