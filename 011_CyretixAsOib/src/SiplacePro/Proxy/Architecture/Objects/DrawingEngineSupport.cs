using System;
using System.IO;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.Drawing.Imaging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
  /// <summary>
  /// The DrawingEngineSupport object provides drawing services for byte arrays.
  /// </summary>
  public class DrawingEngineSupport
  {
    #region Fields (private)
    /// <summary>
    /// Every request from this instance uses this one session. It provides the retry limit and the
    /// liveness flag, and it is passed to GetChannel and to the retry helpers. Being readonly, it
    /// cannot be switched after construction.
    /// </summary>
    private readonly Session _session;
    #endregion Fields (private)

		#region Constructor
    /// <summary>
    /// Constructor for DrawingEngineSupport
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DrawingEngineSupport(Session session) if you are connecting to more than one adapter.")]
    public DrawingEngineSupport()
		{
      // CurrentSession is read only once, here. A later change of the current session does not
      // reach this instance.
      _session = Session.CurrentSession;
    }

    /// <summary>
    /// Constructor for DrawingEngineSupport
    /// </summary>
    /// <param name="session">A session which enables for clients to send a sequence of messages to the service.</param> 
    public DrawingEngineSupport(Session session)
    {
      // The session is stored without a check. It must not be null, because every request reads
      // the retry limit and liveness from it before anything is sent.
      _session = session;
    }
    #endregion Constructor

    #region Interface implementation

    #region GetBitmap (NamedObjectBase, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves a Bitmap from the specified NamedObjectBase with
    /// the default NamedObjectBase size.
    /// </summary>
    /// <param name="siplaceProObject">the object the bitmap is generated from</param> 
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBitmap(
      NamedObjectBase siplaceProObject)
    {
      // The guard skips the log call and the work of building its arguments when debug logging is
      // off. The same pattern is used at the start of every public method.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0})", siplaceProObject);
      }
      // The bitmap overloads default to 100 x 100, while the buffer and stream overloads default
      // to 0 x 0. Moving a caller from GetBitmap(obj) to GetDrawingBuffer(obj) therefore changes
      // the requested size.
      return GetBitmap(siplaceProObject, 100, 100, 0.00, PixelFormat.Format24bppRgb);
    }
    #endregion GetBitmap

    #region GetBitmap (NamedObjectBase, PictureWidth, PictureHeight, default PixelFormat, Angle)
    /// <summary>
    /// Retrieves a Bitmap from the specified NamedObjectBase with
    /// the specified NamedObjectBase size.
    /// </summary>
    /// <param name="siplaceProObject">the object the bitmap is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBitmap(
      NamedObjectBase siplaceProObject,
      int nPictureWidth,
      int nPictureHeight)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0},{1},{2})", siplaceProObject, nPictureWidth, nPictureHeight);
      }
      return GetBitmap(siplaceProObject, nPictureWidth, nPictureHeight, 0.00, PixelFormat.Format24bppRgb);
    }
    #endregion GetBitmap

    #region GetBitmap (NamedObjectBase, PictureWidth, PictureHeight, Angle, default PixelFormat)
    /// <summary>
    /// Retrieves a Bitmap from the specified NamedObjectBase with
    /// the specified size and rotation.
    /// </summary>
    /// <param name="siplaceProObject">the object the bitmap is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">rotation</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBitmap(
      NamedObjectBase siplaceProObject,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0},{1},{2},{3})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle);
      }
      return GetBitmap(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb);
    }
    #endregion GetBitmap

    #region GetBitmap (NamedObjectBase, PictureWidth, PictureHeight, Angle, PixelFormat)
    /// <summary>
    /// Retrieves a Bitmap from the specified NamedObjectBase with
    /// the specified size, pixel format and rotation.
    /// </summary>
    /// <param name="siplaceProObject">the object the bitmap is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">rotation</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBitmap(
      NamedObjectBase siplaceProObject,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat)
    {
      Bitmap bititmap = null;

      if (Logger.IsDebugEnabled)
      {
        // This is logged before the null check, so a null object still leaves a debug line before
        // the exception.
        Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0},{1},{2},{3},{4})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
      }

      // Null is rejected before the retry loop starts, so a missing object never reaches the
      // liveness check or the service.
      if (siplaceProObject == null)
        throw new ArgumentNullException("siplaceProObject");

      // The loop header never advances retryCount. Only the helpers that take it by ref can move
      // it toward MaxNumberOfRetryAttempts. With a limit of 3, the body runs only while retryCount
      // is 0, 1 or 2, so any pass that leaves the count unchanged is simply repeated. With a limit
      // of zero or less, the body never runs and the method returns null without contacting the
      // service.
      for (int retryCount = 0; retryCount < _session.MaxNumberOfRetryAttempts; )
      {
        try
        {
          // When the session reports the service as not alive, this pass sends no request. The
          // liveness helper receives retryCount by ref, so it alone decides whether this pass uses
          // up an attempt.
          if (!_session.IsServiceAlive)
            ReliableChannelHelper.ForceCheckAlive(_session, ref retryCount);
          else
          {
            // The channel is fetched inside the loop on every pass, so each retry asks
            // SessionManager again instead of keeping one from a failed attempt. Only the object's
            // OID is sent. PixelFormat travels as its integer value, so the service must use the
            // same numbering as System.Drawing.Imaging.PixelFormat.
            bititmap = GetChannel().GetBitmap_Int(siplaceProObject.OID, nPictureWidth, nPictureHeight, dAngle, (int)pixelFormat);
            // Any reply ends the loop, including a null bitmap. A null reply is returned as it is
            // and is not retried.
            break;
          }
        }
        catch (System.ServiceModel.CommunicationException exc)
        {
          // Transport failures go to the shared helper with the count by ref. Whether an attempt
          // is counted is decided there, and the loop goes on only while the count stays under the
          // limit.
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, _session);
        }
        catch (System.Net.Sockets.SocketException exc)
        {
          // Socket errors take the same retry path as CommunicationException.
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, _session);
        }
        catch (Exception exc)
        {
          // Any exception other than the two transport types is logged at error level and not
          // retried. This clause must stay last. If it came before the specific clauses, it would
          // catch their exceptions too, and the compiler rejects catch clauses that can no longer
          // be reached.
          Logger.DoLog("DrawingEngineSupport:GetBitmap(): Got exception!", Logger.LogLevel.Error, exc);
          // The bare throw keeps the original stack trace for the caller.
          throw;
        }
      }
      // Null here means one of two things: the limit ended the loop before any reply, or the
      // service replied with null. The caller cannot tell which. Otherwise the caller owns the
      // returned Bitmap, since this class keeps no reference to it.
      return bititmap;
    }
    #endregion GetBitmap

    #region GetDrawingBuffer (NamedObjectBase, default ImageFormat, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified NamedObjectBase
    /// as a byte array with default size.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetDrawingBuffer(
      NamedObjectBase siplaceProObject)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0})", siplaceProObject);
      }
      // Width and height 0 are passed to the service unchanged, and what it draws for zero is
      // decided there. The other defaults are angle 0, 24 bpp and JPEG, the last applied locally
      // when encoding.
      return GetDrawingBuffer(siplaceProObject, 0, 0, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetDrawingBuffer

    #region GetDrawingBuffer (NamedObjectBase, PictureWidth, PictureHeight, default ImageFormat, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified NamedObjectBase
    /// as a byte array with the specified size.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetDrawingBuffer(
      NamedObjectBase siplaceProObject,
      int nPictureWidth,
      int nPictureHeight)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2})", siplaceProObject, nPictureWidth, nPictureHeight);
      }
      return GetDrawingBuffer(siplaceProObject, nPictureWidth, nPictureHeight, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetDrawingBuffer

    #region GetDrawingBuffer (NamedObjectBase, PictureWidth, PictureHeight, default ImageFormat, default PixelFormat, Angle)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified NamedObjectBase with
    /// the specified size and rotation as a byte array.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetDrawingBuffer(
      NamedObjectBase siplaceProObject,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2},{3})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle);
      }
      return GetDrawingBuffer(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetDrawingBuffer

    #region GetDrawingBuffer (NamedObjectBase, PictureWidth, PictureHeight, Angle, PixelFormat, default ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and the default image format
    /// JPEG for the specified NamedObjectBase with the specified size, pixel format and
    /// rotation as a byte array.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetDrawingBuffer(
      NamedObjectBase siplaceProObject,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2},{3},{4})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
      }
      // Only the image format is defaulted here, to JPEG. The pixel format is still sent to the
      // service, while JPEG is applied by the local encoder.
      return GetDrawingBuffer(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
    }
    #endregion GetDrawingBuffer

    #region GetDrawingBuffer (NamedObjectBase, PictureWidth, PictureHeight, Angle, PixelFormat, ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and image format
    /// for the specified NamedObjectBase with the specified size, pixel format 
    /// and rotation as a byte array.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="imageFormat">the desired image format</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetDrawingBuffer(
      NamedObjectBase siplaceProObject,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      ImageFormat imageFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2},{3},{4},{5})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
      }
      // There is no null check in this method. A null object is rejected by GetDrawingStream,
      // after this method's debug line has already been written.
      MemoryStream ms = GetDrawingStream(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
      // ToArray copies the full content whatever the stream's Position is. Null from the stream
      // overload means no bitmap was obtained, and it is returned as null, not as an empty array.
      if (ms != null)
        return ms.ToArray();
      else
        return null;
    }
    #endregion GetDrawingBuffer

    #region GetDrawingStream (NamedObjectBase, default ImageFormat, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified NamedObjectBase
    /// as a memory stream with default size.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing stream is generated from</param> 
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetDrawingStream(
      NamedObjectBase siplaceProObject)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0})", siplaceProObject);
      }
      // The size defaults to 0 x 0, not the 100 x 100 used by GetBitmap(obj). Zero is sent to the
      // service as it is.
      return GetDrawingStream(siplaceProObject, 0, 0, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetDrawingStream

    #region GetDrawingStream (NamedObjectBase, PictureWidth, PictureHeight, default ImageFormat, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified NamedObjectBase
    /// as a memory stream with the specified size.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing stream is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetDrawingStream(
      NamedObjectBase siplaceProObject,
      int nPictureWidth,
      int nPictureHeight)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2})", siplaceProObject, nPictureWidth, nPictureHeight);
      }
      return GetDrawingStream(siplaceProObject, nPictureWidth, nPictureHeight, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetDrawingStream

    #region GetDrawingStream (NamedObjectBase, PictureWidth, PictureHeight, default ImageFormat, default PixelFormat, Angle)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified NamedObjectBase with
    /// the specified size and rotation as a memory stream.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing stream is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetDrawingStream(
      NamedObjectBase siplaceProObject,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2},{3})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle);
      }
      return GetDrawingStream(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetDrawingStream

    #region GetDrawingStream (NamedObjectBase, PictureWidth, PictureHeight, Angle, PixelFormat, default ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and the default image format
    /// JPEG for the specified NamedObjectBase with the specified size, pixel format and
    /// rotation as a memory stream.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetDrawingStream(
      NamedObjectBase siplaceProObject,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2},{3},{4})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
      }
      // JPEG is the default encoding applied after the bitmap arrives. The caller's pixel format
      // is what the service receives.
      return GetDrawingStream(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
    }
    #endregion GetDrawingStream

    #region GetDrawingStream (NamedObjectBase, PictureWidth, PictureHeight, Angle, PixelFormat, ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and image format
    /// for the specified NamedObjectBase with the specified size, pixel format 
    /// and rotation as a memory stream.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing show stream generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="imageFormat">the desired image format</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetDrawingStream(
      NamedObjectBase siplaceProObject,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      ImageFormat imageFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2},{3},{4},{5})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
      }

      // This check repeats the one in GetBitmap, so the ArgumentNullException is raised here, with
      // the parameter name of this method, before any request.
      if (siplaceProObject == null)
        throw new ArgumentNullException("siplaceProObject");
      
      // This goes through GetBitmap and its retry loop. When that yields null, this method returns
      // null rather than an empty stream.
      Bitmap bitmap = GetBitmap(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
      if (bitmap != null)
      {
        MemoryStream ms = new MemoryStream();
        // The image format is applied only here on the client, by encoding the received bitmap;
        // the service is never told which format was asked for. With the JPEG default, the result
        // is a lossy encoding of whatever the service drew, even when a lossless pixel format was
        // requested.
        bitmap.Save(ms, imageFormat);
        // Save leaves the stream positioned after the written data, so a caller reading this
        // stream directly must set Position to 0 first. The buffer overloads call ToArray, which
        // copies the whole content regardless of Position. The caller owns the returned stream.
        return ms;
      }
      else
        return null;
    }
    #endregion GetDrawingStream

    #region GetBoardBitmap (NamedObjectBase, BoardSide, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves a Bitmap from the specified NamedObjectBase with
    /// the default NamedObjectBase size.
    /// </summary>
    /// <param name="siplaceProObject">the object the bitmap is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBoardBitmap(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1})", siplaceProObject, boardSide);
      }
      // The board bitmap defaults to 100 x 100, while the board buffer and stream overloads
      // default to 0 x 0.
      return GetBoardBitmap(siplaceProObject, boardSide, 100, 100, 0.00, PixelFormat.Format24bppRgb);
    }
    #endregion GetBitmap

    #region GetBoardBitmap (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves a Bitmap from the specified NamedObjectBase with
    /// the specified NamedObjectBase size.
    /// </summary>
    /// <param name="siplaceProObject">the object the bitmap is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBoardBitmap(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight)
    {
      if (Logger.IsDebugEnabled)
      {
        // The log puts the board side last, after width and height, which is not the parameter
        // order. Read logged values by position in the format string.
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1},{2},{3})", siplaceProObject, nPictureWidth, nPictureHeight, boardSide);
      }
      return GetBoardBitmap(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, 0.00, PixelFormat.Format24bppRgb);
    }
    #endregion GetBoardBitmap

    #region GetBoardBitmap (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, Angle, default PixelFormat)
    /// <summary>
    /// Retrieves a Bitmap from the specified NamedObjectBase with
    /// the specified size and rotation.
    /// </summary>
    /// <param name="siplaceProObject">the object the bitmap is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">rotation</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBoardBitmap(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1},{2},{3},{4})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, boardSide);
      }
      return GetBoardBitmap(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb);
    }
    #endregion GetBoardBitmap

    #region GetBoardBitmap (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, Angle, PixelFormat)
    /// <summary>
    /// Retrieves a Bitmap from the specified NamedObjectBase with
    /// the specified size, pixel format and rotation.
    /// </summary>
    /// <param name="siplaceProObject">the object the bitmap is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">rotation</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBoardBitmap(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat)
    {
      Bitmap bitmap = null;

      if (Logger.IsDebugEnabled)
      {
        // Board side is logged last, after pixel format, unlike the parameter order.
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1},{2},{3},{4},{5})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
      }

      // Checked before the loop, so a null object neither touches the session nor sends a request.
      if (siplaceProObject == null)
        throw new ArgumentNullException("siplaceProObject");

      // Same retry scheme as GetBitmap. The header never advances retryCount, so only the helpers
      // given the count by ref can end the loop short of a reply. A limit of zero or less returns
      // null without any request.
      for (int retryCount = 0; retryCount < _session.MaxNumberOfRetryAttempts; )
      {
        try
        {
          // While the session reports the service as down, no board request is sent in this pass.
          // The liveness helper decides through the ref count whether the pass counts as an
          // attempt.
          if (!_session.IsServiceAlive)
            ReliableChannelHelper.ForceCheckAlive(_session, ref retryCount);
          else
          {
            // The OID, size, angle, pixel format and board side all go to the service as plain
            // values. Pixel format and board side are both ints here, so swapping them would still
            // compile. The order must match the service operation, and the service must number
            // BoardSide the same way as this enum.
            bitmap = GetChannel().GetBoardBitmap_Int(siplaceProObject.OID, nPictureWidth, nPictureHeight, dAngle, (int)pixelFormat, (int)boardSide);
            // A reply ends the loop even when the bitmap is null. Null is not treated as a failure
            // to retry.
            break;
          }
        }
        catch (System.ServiceModel.CommunicationException exc)
        {
          // Transport failures go to the shared helper with the count by ref. The loop continues
          // only while the count stays below MaxNumberOfRetryAttempts.
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, _session);
        }
        catch (System.Net.Sockets.SocketException exc)
        {
          // Socket errors are retried exactly like CommunicationException.
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, _session);
        }
        catch (Exception exc)
        {
          // Exceptions other than the two transport types are logged at error level and rethrown
          // without retry. This catch-all must stay after the specific clauses, or they could no
          // longer be reached and the code would not compile.
          Logger.DoLog("DrawingEngineSupport:GetBoardBitmap(): Got exception!", Logger.LogLevel.Error, exc);
          throw;
        }
      }
      // Null if the limit ended the loop or the service sent null. Otherwise the caller owns the
      // returned Bitmap.
      return bitmap;
    }
    #endregion GetBitmap

    #region GetBoardDrawingBuffer (NamedObjectBase, BoardSide, default ImageFormat, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified NamedObjectBase
    /// as a byte array with default size.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetBoardDrawingBuffer(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1})", siplaceProObject, boardSide);
      }
      // Size 0 x 0 goes to the service unchanged. JPEG is applied afterwards on the client.
      return GetBoardDrawingBuffer(siplaceProObject, boardSide, 0, 0, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingBuffer

    #region GetBoardDrawingBuffer (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, default ImageFormat, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified NamedObjectBase
    /// as a byte array with the specified size.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetBoardDrawingBuffer(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3})", siplaceProObject, nPictureWidth, nPictureHeight, boardSide);
      }
      return GetBoardDrawingBuffer(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingBuffer

    #region GetBoardDrawingBuffer (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified NamedObjectBase with
    /// the specified size and rotation as a byte array.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetBoardDrawingBuffer(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3},{4})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, boardSide);
      }
      return GetBoardDrawingBuffer(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingBuffer

    #region GetBoardDrawingBuffer (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, Angle, PixelFormat, default ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and the default image format
    /// JPEG for the specified NamedObjectBase with the specified size, pixel format and
    /// rotation as a byte array.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetBoardDrawingBuffer(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3},{4},{5})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
      }
      // JPEG is applied locally. The pixel format goes to the service as given.
      return GetBoardDrawingBuffer(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingBuffer

    #region GetBoardDrawingBuffer (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, Angle, PixelFormat, ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and image format
    /// for the specified NamedObjectBase with the specified size, pixel format 
    /// and rotation as a byte array.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="imageFormat">the desired image format</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetBoardDrawingBuffer(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      ImageFormat imageFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        // Board side is logged after the image format, at the end, not in parameter order.
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3},{4},{5},{6})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
      }
      // A null object is rejected by GetBoardDrawingStream rather than here.
      MemoryStream ms = GetBoardDrawingStream(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
      // ToArray ignores Position, so the stream's end position after Save does not matter. A null
      // stream is returned as a null array.
      if (ms != null)
        return ms.ToArray();
      else
        return null;
    }
    #endregion GetBoardDrawingBuffer

    #region GetBoardDrawingStream (NamedObjectBase, BoardSide, default ImageFormat, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified NamedObjectBase
    /// as a memory stream with default size.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing stream is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetBoardDrawingStream(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1})", siplaceProObject, boardSide);
      }
      // Size defaults to 0 x 0, unlike the 100 x 100 of GetBoardBitmap.
      return GetBoardDrawingStream(siplaceProObject, boardSide, 0, 0, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingStream

    #region GetBoardDrawingStream (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, default ImageFormat, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified NamedObjectBase
    /// as a memory stream with the specified size.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing stream is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetBoardDrawingStream(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3})", siplaceProObject, nPictureWidth, nPictureHeight, boardSide);
      }
      return GetBoardDrawingStream(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingStream

    #region GetBoardDrawingStream (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified NamedObjectBase with
    /// the specified size and rotation as a memory stream.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing stream is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetBoardDrawingStream(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3},{4})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, boardSide);
      }
      return GetBoardDrawingStream(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingStream

    #region GetBoardDrawingStream (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, Angle, PixelFormat, default ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and the default image format
    /// JPEG for the specified NamedObjectBase with the specified size, pixel format and
    /// rotation as a memory stream.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetBoardDrawingStream(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3},{4},{5})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
      }
      // Only the image format is defaulted, and it is used solely for the client-side encoding.
      return GetBoardDrawingStream(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingStream

    #region GetBoardDrawingStream (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, Angle, PixelFormat, ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and image format
    /// for the specified NamedObjectBase with the specified size, pixel format 
    /// and rotation as a memory stream.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing show stream generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="imageFormat">the desired image format</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetBoardDrawingStream(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      ImageFormat imageFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3},{4},{5},{6})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
      }

      // The null check happens here, before the board request, and names this method's parameter.
      if (siplaceProObject == null)
        throw new ArgumentNullException("siplaceProObject");

      // Uses GetBoardBitmap and its retry loop. A null bitmap from there gives null here, not an
      // empty stream.
      Bitmap bitmap = GetBoardBitmap(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
      if (bitmap != null)
      {
        MemoryStream ms = new MemoryStream();
        // The image format is used only for this local encoding and is never sent to the service.
        // A JPEG default therefore re-encodes the service's bitmap lossily.
        bitmap.Save(ms, imageFormat);
        // Position is left at the end of the written data, so a direct reader must rewind to 0.
        // The caller owns the returned stream.
        return ms;
      }
      else
        return null;
    }
    #endregion GetBoardDrawingStream

    #region GetBitmapAdvanced (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, Angle, PixelFormat, ...)
    /// <summary>
    /// Retrieves a drawing with the specified various parameters.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="boardDisplayModes">NA</param>
    /// <param name="bDrawComponents">NA</param>
    /// <param name="bDrawLeads">NA</param>
    /// <param name="bDrawRose">NA</param>
    /// <param name="bDrawPUP">NA</param>
    /// <param name="bDrawInkspots">NA</param>
    /// <param name="bDrawFlipFlopOutline">NA</param>
    /// <param name="bDrawDetectionInkspotHighlight">NA</param>
    /// <param name="bDrawLeftHeadTravelArea">NA</param>
    /// <param name="bDrawRightHeadTravelArea">NA</param>
    /// <param name="bDrawStopperPositions">NA</param>
    /// <param name="nStopperPositionIndex">NA</param>
    /// <param name="bShowStatusBar">NA</param>
    /// <param name="bShowHeadSymbols">NA</param>
    /// <param name="bShowStationaryCameras">NA</param>
    /// <param name="bHideIfOmitted">NA</param>
    /// <param name="bDrawSupportPinsInPlacingArea">NA</param>
    /// <param name="bDrawCustomPlacementRanges">NA</param>
    /// <param name="dSupportPinLBOOffset">NA</param>
    /// <param name="dSupportPinLBOAngle">NA</param>
    /// <param name="bShowUndersideTopology">NA</param>
    /// <param name="fScaleFactor">NA</param>
    /// <param name="componentShapeToleranceOption">NA</param>
    /// <param name="componentDisplayMode">NA</param>
    /// <param name="componentPlacementLabelOption">NA</param>
    /// <param name="groupDisplayMode">NA</param>
    /// <param name="fGridSize">NA</param>
    /// <param name="bToolTipsEnabled">NA</param>
    /// <param name="outlineMode">NA</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBitmapAdvanced(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      BoardDisplayModes? boardDisplayModes,
      bool? bDrawComponents,
      bool? bDrawLeads,
      bool? bDrawRose,
      bool? bDrawPUP,
      bool? bDrawInkspots,
      bool? bDrawFlipFlopOutline,
      bool? bDrawDetectionInkspotHighlight,
      bool? bDrawLeftHeadTravelArea,
      bool? bDrawRightHeadTravelArea,
      bool? bDrawStopperPositions,
      int? nStopperPositionIndex,
      bool? bShowStatusBar,
      bool? bShowHeadSymbols,
      bool? bShowStationaryCameras,
      bool? bHideIfOmitted,
      bool? bDrawSupportPinsInPlacingArea,
      bool? bDrawCustomPlacementRanges,
      double? dSupportPinLBOOffset,
      double? dSupportPinLBOAngle, 
      bool? bShowUndersideTopology, 
      float? fScaleFactor, 
      ComponentShapeToleranceOptions? componentShapeToleranceOption,
      ComponentDisplayModes? componentDisplayMode,
      ComponentPlacementLabelOptions? componentPlacementLabelOption,
      GroupDisplayModes? groupDisplayMode,
      float? fGridSize,
      bool? bToolTipsEnabled,
      OutlineModes? outlineMode
      )
    {
      Bitmap bitmap = null;

      if (Logger.IsDebugEnabled)
      {
        // Only the object, size, angle, pixel format and board side are logged. The display
        // options never appear in the debug log.
        Logger.DoLog("Starting DrawingEngineSupport:GetBitmapAdvanced({0},{1},{2},{3},{4},{5})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
      }

      // Checked before the loop, so no request is built for a null object.
      if (siplaceProObject == null)
        throw new ArgumentNullException("siplaceProObject");

      // Same retry scheme as the simpler overloads. The loop header does not advance retryCount,
      // and a limit of zero or less returns null without sending the request.
      for (int retryCount = 0; retryCount < _session.MaxNumberOfRetryAttempts; )
      {
        try
        {
          // No request goes out while the session reports the service as down. The liveness helper
          // may change the count through the ref argument.
          if (!_session.IsServiceAlive)
            ReliableChannelHelper.ForceCheckAlive(_session, ref retryCount);
          else
          {
            // Each nullable enum is cast to int?. A null option therefore stays null on the wire,
            // and a set option travels as its integer value, so the service must number these
            // enums the same way. The bool?, int?, double? and float? options are passed through
            // unchanged, null included. Many neighbouring options share the type bool?, so two
            // swapped arguments would still compile. The order here must match the service
            // operation argument by argument.
            bitmap = GetChannel().GetBitmapAdvanced_Int(
              siplaceProObject.OID, 
              nPictureWidth, 
              nPictureHeight, 
              dAngle, 
              (int)pixelFormat, 
              (int)boardSide,
              (int?) boardDisplayModes,
              bDrawComponents,
              bDrawLeads ,
              bDrawRose,
              bDrawPUP,           
              bDrawInkspots,
              bDrawFlipFlopOutline, 
              bDrawDetectionInkspotHighlight, 
              bDrawLeftHeadTravelArea, 
              bDrawRightHeadTravelArea,
              bDrawStopperPositions, 
              nStopperPositionIndex, 
              bShowStatusBar,
              bShowHeadSymbols,
              bShowStationaryCameras,
              bHideIfOmitted, 
              bDrawSupportPinsInPlacingArea, 
              bDrawCustomPlacementRanges,
              dSupportPinLBOOffset, 
              dSupportPinLBOAngle, 
              bShowUndersideTopology, 
              fScaleFactor, 
              (int?) componentShapeToleranceOption, 
              (int?) componentDisplayMode, 
              (int?) componentPlacementLabelOption, 
              (int?) groupDisplayMode, 
              fGridSize, 
              bToolTipsEnabled, 
              (int?) outlineMode);
            // Any reply, null included, ends the loop. A null bitmap is returned and not retried.
            break;
          }
        }
        catch (System.ServiceModel.CommunicationException exc)
        {
          // Transport failures go to the shared helper, which may advance the count by ref. The
          // loop repeats only while the count stays below the session's limit.
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, _session);
        }
        catch (System.Net.Sockets.SocketException exc)
        {
          // Socket errors take the same retry path as CommunicationException.
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, _session);
        }
        catch (Exception exc)
        {
          // Any other exception is logged at error level and rethrown unchanged, without retry.
          // This clause has to stay after the transport-specific ones.
          Logger.DoLog("DrawingEngineSupport:GetBitmapAdvanced(): Got exception!", Logger.LogLevel.Error, exc);
          throw;
        }
      }
      // Null when the limit ended the loop or the service replied with null. Otherwise the caller
      // owns the Bitmap.
      return bitmap;
    }
    #endregion GetBitmapAdvanced

    #region GetDrawingBufferAdvanced (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, Angle, PixelFormat, ImageFormat, ...)
    /// <summary>
    /// Retrieves a drawing with the specified various parameters.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="imageFormat">the desired image format</param>
    /// <param name="boardDisplayModes">NA</param>
    /// <param name="bDrawComponents">NA</param>
    /// <param name="bDrawLeads">NA</param>
    /// <param name="bDrawRose">NA</param>
    /// <param name="bDrawPUP">NA</param>
    /// <param name="bDrawInkspots">NA</param>
    /// <param name="bDrawFlipFlopOutline">NA</param>
    /// <param name="bDrawDetectionInkspotHighlight">NA</param>
    /// <param name="bDrawLeftHeadTravelArea">NA</param>
    /// <param name="bDrawRightHeadTravelArea">NA</param>
    /// <param name="bDrawStopperPositions">NA</param>
    /// <param name="nStopperPositionIndex">NA</param>
    /// <param name="bShowStatusBar">NA</param>
    /// <param name="bShowHeadSymbols">NA</param>
    /// <param name="bShowStationaryCameras">NA</param>
    /// <param name="bHideIfOmitted">NA</param>
    /// <param name="bDrawSupportPinsInPlacingArea">NA</param>
    /// <param name="bDrawCustomPlacementRanges">NA</param>
    /// <param name="dSupportPinLBOOffset">NA</param>
    /// <param name="dSupportPinLBOAngle">NA</param>
    /// <param name="bShowUndersideTopology">NA</param>
    /// <param name="fScaleFactor">NA</param>
    /// <param name="componentShapeToleranceOption">NA</param>
    /// <param name="componentDisplayMode">NA</param>
    /// <param name="componentPlacementLabelOption">NA</param>
    /// <param name="groupDisplayMode">NA</param>
    /// <param name="fGridSize">NA</param>
    /// <param name="bToolTipsEnabled">NA</param>
    /// <param name="outlineMode">NA</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetDrawingBufferAdvanced(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      ImageFormat imageFormat,
      BoardDisplayModes? boardDisplayModes,
      bool? bDrawComponents,
      bool? bDrawLeads,
      bool? bDrawRose,
      bool? bDrawPUP,
      bool? bDrawInkspots,
      bool? bDrawFlipFlopOutline,
      bool? bDrawDetectionInkspotHighlight,
      bool? bDrawLeftHeadTravelArea,
      bool? bDrawRightHeadTravelArea,
      bool? bDrawStopperPositions,
      int? nStopperPositionIndex,
      bool? bShowStatusBar,
      bool? bShowHeadSymbols,
      bool? bShowStationaryCameras,
      bool? bHideIfOmitted,
      bool? bDrawSupportPinsInPlacingArea,
      bool? bDrawCustomPlacementRanges,
      double? dSupportPinLBOOffset,
      double? dSupportPinLBOAngle, 
      bool? bShowUndersideTopology, 
      float? fScaleFactor, 
      ComponentShapeToleranceOptions? componentShapeToleranceOption,
      ComponentDisplayModes? componentDisplayMode,
      ComponentPlacementLabelOptions? componentPlacementLabelOption,
      GroupDisplayModes? groupDisplayMode,
      float? fGridSize,
      bool? bToolTipsEnabled,
      OutlineModes? outlineMode)
    {
      if (Logger.IsDebugEnabled)
      {
        // The display options are not logged, only the leading values and the board side, which
        // comes last.
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBufferAdvanced({0},{1},{2},{3},{4},{5},{6})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
      }
      // The option list is forwarded unchanged and must keep the same order as
      // GetDrawingStreamAdvanced. A null object is rejected there, after this debug line.
      MemoryStream ms = GetDrawingStreamAdvanced(siplaceProObject
        , boardSide
        , nPictureWidth
        , nPictureHeight
        , dAngle
        , pixelFormat
        , imageFormat
        , boardDisplayModes
        , bDrawComponents
        , bDrawLeads
        , bDrawRose
        , bDrawPUP          
        , bDrawInkspots
        , bDrawFlipFlopOutline 
        , bDrawDetectionInkspotHighlight 
        , bDrawLeftHeadTravelArea 
        , bDrawRightHeadTravelArea
        , bDrawStopperPositions 
        , nStopperPositionIndex 
        , bShowStatusBar
        , bShowHeadSymbols
        , bShowStationaryCameras
        , bHideIfOmitted 
        , bDrawSupportPinsInPlacingArea 
        , bDrawCustomPlacementRanges
        , dSupportPinLBOOffset 
        , dSupportPinLBOAngle 
        , bShowUndersideTopology 
        , fScaleFactor 
        , componentShapeToleranceOption 
        , componentDisplayMode 
        , componentPlacementLabelOption 
        , groupDisplayMode 
        , fGridSize 
        , bToolTipsEnabled 
        , outlineMode);

      // A null stream, meaning no bitmap, is returned as a null array, not an empty one.
      if (ms != null)
        return ms.ToArray();
      else
        return null;
    }
    #endregion GetDrawingBufferAdvanced

    #region GetDrawingStreamAdvanced (NamedObjectBase, BoardSide, PictureWidth, PictureHeight, Angle, PixelFormat, ImageFormat, ...)
    /// <summary>
    /// Retrieves a drawing with the specified various parameters.
    /// </summary>
    /// <param name="siplaceProObject">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="imageFormat">the desired image format</param>
    /// <param name="boardDisplayModes">NA</param>
    /// <param name="bDrawComponents">NA</param>
    /// <param name="bDrawLeads">NA</param>
    /// <param name="bDrawRose">NA</param>
    /// <param name="bDrawPUP">NA</param>
    /// <param name="bDrawInkspots">NA</param>
    /// <param name="bDrawFlipFlopOutline">NA</param>
    /// <param name="bDrawDetectionInkspotHighlight">NA</param>
    /// <param name="bDrawLeftHeadTravelArea">NA</param>
    /// <param name="bDrawRightHeadTravelArea">NA</param>
    /// <param name="bDrawStopperPositions">NA</param>
    /// <param name="nStopperPositionIndex">NA</param>
    /// <param name="bShowStatusBar">NA</param>
    /// <param name="bShowHeadSymbols">NA</param>
    /// <param name="bShowStationaryCameras">NA</param>
    /// <param name="bHideIfOmitted">NA</param>
    /// <param name="bDrawSupportPinsInPlacingArea">NA</param>
    /// <param name="bDrawCustomPlacementRanges">NA</param>
    /// <param name="dSupportPinLBOOffset">NA</param>
    /// <param name="dSupportPinLBOAngle">NA</param>
    /// <param name="bShowUndersideTopology">NA</param>
    /// <param name="fScaleFactor">NA</param>
    /// <param name="componentShapeToleranceOption">NA</param>
    /// <param name="componentDisplayMode">NA</param>
    /// <param name="componentPlacementLabelOption">NA</param>
    /// <param name="groupDisplayMode">NA</param>
    /// <param name="fGridSize">NA</param>
    /// <param name="bToolTipsEnabled">NA</param>
    /// <param name="outlineMode">NA</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetDrawingStreamAdvanced(
      NamedObjectBase siplaceProObject,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      ImageFormat imageFormat,
      BoardDisplayModes? boardDisplayModes,
      bool? bDrawComponents,
      bool? bDrawLeads,
      bool? bDrawRose,
      bool? bDrawPUP,
      bool? bDrawInkspots,
      bool? bDrawFlipFlopOutline,
      bool? bDrawDetectionInkspotHighlight,
      bool? bDrawLeftHeadTravelArea,
      bool? bDrawRightHeadTravelArea,
      bool? bDrawStopperPositions,
      int? nStopperPositionIndex,
      bool? bShowStatusBar,
      bool? bShowHeadSymbols,
      bool? bShowStationaryCameras,
      bool? bHideIfOmitted,
      bool? bDrawSupportPinsInPlacingArea,
      bool? bDrawCustomPlacementRanges,
      double? dSupportPinLBOOffset,
      double? dSupportPinLBOAngle,             
      bool? bShowUndersideTopology, 
      float? fScaleFactor, 
      ComponentShapeToleranceOptions? componentShapeToleranceOption,
      ComponentDisplayModes? componentDisplayMode,
      ComponentPlacementLabelOptions? componentPlacementLabelOption,
      GroupDisplayModes? groupDisplayMode,
      float? fGridSize,
      bool? bToolTipsEnabled,
      OutlineModes? outlineMode
      )
    {
      if (Logger.IsDebugEnabled)
      {
        // Only the first values and the board side are logged. The display options are left out.
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStreamAdvanced({0},{1},{2},{3},{4},{5},{6})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
      }

      // Null is rejected here, before the long option list is forwarded.
      if (siplaceProObject == null)
        throw new ArgumentNullException("siplaceProObject");

      // Every option is forwarded in the same order as it was received. Neighbouring bool?
      // parameters would compile if swapped, so this list must be kept in step with
      // GetBitmapAdvanced by reading it.
      Bitmap bitmap = GetBitmapAdvanced(
          siplaceProObject
          , boardSide
          , nPictureWidth
          , nPictureHeight
          , dAngle
          , pixelFormat
          , boardDisplayModes
          , bDrawComponents
          , bDrawLeads
          , bDrawRose
          , bDrawPUP
          , bDrawInkspots
          , bDrawFlipFlopOutline
          , bDrawDetectionInkspotHighlight
          , bDrawLeftHeadTravelArea
          , bDrawRightHeadTravelArea
          , bDrawStopperPositions
          , nStopperPositionIndex
          , bShowStatusBar
          , bShowHeadSymbols
          , bShowStationaryCameras
          , bHideIfOmitted
          , bDrawSupportPinsInPlacingArea
          , bDrawCustomPlacementRanges
          , dSupportPinLBOOffset
          , dSupportPinLBOAngle
          , bShowUndersideTopology
          , fScaleFactor
          , componentShapeToleranceOption
          , componentDisplayMode
          , componentPlacementLabelOption
          , groupDisplayMode
          , fGridSize
          , bToolTipsEnabled
          , outlineMode
          );
      if (bitmap != null)
      {
        MemoryStream ms = new MemoryStream();
        // The image format only controls this client-side encoding. The service call above it
        // receives the pixel format but never the image format.
        bitmap.Save(ms, imageFormat);
        // Position sits at the end after Save. A reader of the stream must rewind, while the
        // buffer overload's ToArray does not depend on Position. The caller owns the stream.
        return ms;
      }
      else
        return null;
    }
    #endregion GetDrawingStreamAdvanced

    #region GetBitmap (Identity, 0 Size, 0 Angle, default PixelFormat)
    /// <summary>
    /// Retrieves a Bitmap from the specified Identity with
    /// the plc identity size.
    /// </summary>
    /// <param name="identity">the object the bitmap is generated from</param> 
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBitmap(
      Identity identity)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0})", identity);
      }
      // The Identity bitmap also defaults to 100 x 100, not to 0 x 0 like the Identity buffer and
      // stream overloads.
      return GetBitmap(identity, 100, 100, 0.00, PixelFormat.Format24bppRgb);
    }
    #endregion GetBitmap

    #region GetBitmap (Identity, Size, default Angle, default PixelFormat)
    /// <summary>
    /// Retrieves a Bitmap from the specified Identity with
    /// the specified size.
    /// </summary>
    /// <param name="identity">the object the bitmap is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBitmap(
      Identity identity,
      int nPictureWidth,
      int nPictureHeight)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0},{1},{2})", identity, nPictureWidth, nPictureHeight);
      }
      return GetBitmap(identity, nPictureWidth, nPictureHeight, 0.00, PixelFormat.Format24bppRgb);
    }
    #endregion GetBitmap

    #region GetBitmap (Identity, Size, Angle, default PixelFormat)
    /// <summary>
    /// Retrieves a Bitmap from the specified Identity with
    /// the specified size and rotation.
    /// </summary>
    /// <param name="identity">the object the bitmap is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">rotation</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBitmap(
      Identity identity,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0},{1},{2},{3})", identity, nPictureWidth, nPictureHeight, dAngle);
      }
      return GetBitmap(identity, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb);
    }
    #endregion GetBitmap

    #region GetBitmap (Identity, Size, Angle, PixelFormat)
    /// <summary>
    /// Retrieves a Bitmap from the specified Identity with
    /// the specified size, pixel format and rotation.
    /// </summary>
    /// <param name="identity">the object the bitmap is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">rotation</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBitmap(
      Identity identity,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat)
    {
      Bitmap bititmap = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0},{1},{2},{3},{4})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
      }

      // Null is rejected before the retry loop, so no request or liveness check happens for a
      // missing identity.
      if (identity == null)
        throw new ArgumentNullException("identity");

      // Same retry scheme as the NamedObjectBase overload. retryCount moves only through the
      // helpers' ref argument, and a limit of zero or less returns null without a request.
      for (int retryCount = 0; retryCount < _session.MaxNumberOfRetryAttempts; )
      {
        try
        {
          // No request is sent while the session reports the service as down. The liveness helper
          // decides through the ref count whether the pass is counted.
          if (!_session.IsServiceAlive)
            ReliableChannelHelper.ForceCheckAlive(_session, ref retryCount);
          else
          {
            // This sends the same service operation as the NamedObjectBase overload, and only
            // identity.OID is sent. For the same OID, both overload families therefore issue an
            // identical request.
            bititmap = GetChannel().GetBitmap_Int(identity.OID, nPictureWidth, nPictureHeight, dAngle, (int)pixelFormat);
            // A reply ends the loop even if it is null. A null bitmap is returned and not retried.
            break;
          }
        }
        catch (System.ServiceModel.CommunicationException exc)
        {
          // Transport failures are passed to the shared helper with the count by ref. The loop
          // continues only while the count stays under the limit.
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, _session);
        }
        catch (System.Net.Sockets.SocketException exc)
        {
          // Socket errors are handled the same way as CommunicationException.
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, _session);
        }
        catch (Exception exc)
        {
          // Exceptions other than the two transport types are logged and rethrown without retry.
          // The catch-all must remain the last clause.
          Logger.DoLog("DrawingEngineSupport:GetBitmap(): Got exception!", Logger.LogLevel.Error, exc);
          throw;
        }
      }
      // Null if the limit ended the loop or the service replied with null. Otherwise the caller
      // owns the Bitmap.
      return bititmap;
    }
    #endregion GetBitmap

    #region GetDrawingBuffer (Identity, 0 Size, 0 Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified Identity
    /// as a byte array with plc identity size.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetDrawingBuffer(
      Identity identity)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0})", identity);
      }
      // Size 0 x 0 is passed on to the service unchanged. JPEG encoding happens locally.
      return GetDrawingBuffer(identity, 0, 0, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetDrawingBuffer

    #region GetDrawingBuffer (Identity, Size, default Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified Identity
    /// as a byte array with the specified size.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetDrawingBuffer(
      Identity identity,
      int nPictureWidth,
      int nPictureHeight)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2})", identity, nPictureWidth, nPictureHeight);
      }
      return GetDrawingBuffer(identity, nPictureWidth, nPictureHeight, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetDrawingBuffer

    #region GetDrawingBuffer (Identity, Size, Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified Identity with
    /// the specified size and rotation as a byte array.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetDrawingBuffer(
      Identity identity,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2},{3})", identity, nPictureWidth, nPictureHeight, dAngle);
      }
      return GetDrawingBuffer(identity, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetDrawingBuffer

    #region GetDrawingBuffer (Identity, Size, Angle, PixelFormat, default ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and the default image format
    /// JPEG for the specified Identity with the specified size, pixel format and
    /// rotation as a byte array.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetDrawingBuffer(
      Identity identity,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2},{3},{4})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
      }
      return GetDrawingBuffer(identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
    }
    #endregion GetDrawingBuffer

    #region GetDrawingBuffer (Identity, Size, Angle, PixelFormat, ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and image format
    /// for the specified Identity with the specified size, pixel format 
    /// and rotation as a byte array.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="imageFormat">the desired image format</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetDrawingBuffer(
      Identity identity,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      ImageFormat imageFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2},{3},{4},{5})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
      }
      // A null identity is rejected by GetDrawingStream, not here.
      MemoryStream ms = GetDrawingStream(identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
      // ToArray copies the whole stream regardless of Position. Null passes through as null.
      if (ms != null)
        return ms.ToArray();
      else
        return null;
    }
    #endregion GetDrawingBuffer

    #region GetDrawingStream (Identity, 0 Size, 0 Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified Identity
    /// as a memory stream with plc identity size.
    /// </summary>
    /// <param name="identity">the object the drawing stream is generated from</param> 
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetDrawingStream(
      Identity identity)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0})", identity);
      }
      // Size defaults to 0 x 0, unlike GetBitmap(identity), which asks for 100 x 100.
      return GetDrawingStream(identity, 0, 0, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetDrawingStream

    #region GetDrawingStream (Identity, Size, default Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified Identity
    /// as a memory stream with the specified size.
    /// </summary>
    /// <param name="identity">the object the drawing stream is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetDrawingStream(
      Identity identity,
      int nPictureWidth,
      int nPictureHeight)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2})", identity, nPictureWidth, nPictureHeight);
      }
      return GetDrawingStream(identity, nPictureWidth, nPictureHeight, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetDrawingStream

    #region GetDrawingStream (Identity, Size, Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified Identity with
    /// the specified size and rotation as a memory stream.
    /// </summary>
    /// <param name="identity">the object the drawing stream is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetDrawingStream(
      Identity identity,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2},{3})", identity, nPictureWidth, nPictureHeight, dAngle);
      }
      return GetDrawingStream(identity, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetDrawingStream

    #region GetDrawingStream (Identity, Size, Angle, PixelFormat, default ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and the default image format
    /// JPEG for the specified Identity with the specified size, pixel format and
    /// rotation as a memory stream.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetDrawingStream(
      Identity identity,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2},{3},{4})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
      }
      return GetDrawingStream(identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
    }
    #endregion GetDrawingStream

    #region GetDrawingStream (Identity, Size, Angle, PixelFormat, ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and image format
    /// for the specified Identity with the specified size, pixel format 
    /// and rotation as a memory stream.
    /// </summary>
    /// <param name="identity">the object the drawing show stream generated from</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="imageFormat">the desired image format</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetDrawingStream(
      Identity identity,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      ImageFormat imageFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2},{3},{4},{5})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
      }

      // Null is rejected here, with this method's parameter name, before any request.
      if (identity == null)
        throw new ArgumentNullException("identity");

      // Uses the Identity GetBitmap and its retry loop. A null result gives null here.
      Bitmap bitmap = GetBitmap(identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
      if (bitmap != null)
      {
        MemoryStream ms = new MemoryStream();
        // The image format is applied only by this local encoding and is never sent to the
        // service.
        bitmap.Save(ms, imageFormat);
        // After Save the stream is positioned at its end, so a direct reader must seek to 0. The
        // caller owns the stream.
        return ms;
      }
      else
        return null;
    }
    #endregion GetDrawingStream

    #region GetBoardBitmap (Identity, BoardSide, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves a Bitmap from the specified Identity with
    /// the default Identity size.
    /// </summary>
    /// <param name="identity">the object the bitmap is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBoardBitmap(
      Identity identity,
      BoardSide boardSide)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1})", identity, boardSide);
      }
      // The board bitmap for an Identity defaults to 100 x 100.
      return GetBoardBitmap(identity, boardSide, 100, 100, 0.00, PixelFormat.Format24bppRgb);
    }
    #endregion GetBitmap

    #region GetBoardBitmap (Identity, BoardSide, Size, default PixelFormat, default Angle)
    /// <summary>
    /// Retrieves a Bitmap from the specified Identity with
    /// the specified Identity size.
    /// </summary>
    /// <param name="identity">the object the bitmap is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBoardBitmap(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1},{2},{3})", identity, nPictureWidth, nPictureHeight, boardSide);
      }
      return GetBoardBitmap(identity, boardSide, nPictureWidth, nPictureHeight, 0.00, PixelFormat.Format24bppRgb);
    }
    #endregion GetBoardBitmap

    #region GetBoardBitmap (Identity, BoardSide, Size, Angle, default PixelFormat)
    /// <summary>
    /// Retrieves a Bitmap from the specified Identity with
    /// the specified size and rotation.
    /// </summary>
    /// <param name="identity">the object the bitmap is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">rotation</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBoardBitmap(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1},{2},{3},{4})", identity, nPictureWidth, nPictureHeight, dAngle, boardSide);
      }
      return GetBoardBitmap(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb);
    }
    #endregion GetBoardBitmap

    #region GetBoardBitmap (Identity, BoardSide, Size, Angle, PixelFormat)
    /// <summary>
    /// Retrieves a Bitmap from the specified Identity with
    /// the specified size, pixel format and rotation.
    /// </summary>
    /// <param name="identity">the object the bitmap is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">rotation</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBoardBitmap(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat)
    {
      Bitmap bitmap = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1},{2},{3},{4},{5})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
      }

      // Checked before the loop, so a null identity causes no request.
      if (identity == null)
        throw new ArgumentNullException("identity");

      // Same retry scheme as the other loops. The header never advances retryCount, so a limit of
      // zero or less returns null without contacting the service.
      for (int retryCount = 0; retryCount < _session.MaxNumberOfRetryAttempts; )
      {
        try
        {
          // While the service is reported down, this pass sends nothing. The ref count lets the
          // liveness helper decide whether the pass is used up.
          if (!_session.IsServiceAlive)
            ReliableChannelHelper.ForceCheckAlive(_session, ref retryCount);
          else
          {
            // This is the same request as the NamedObjectBase board overload, built from
            // identity.OID. Pixel format and board side are both sent as int, in that order, and
            // the order must match the service operation.
            bitmap = GetChannel().GetBoardBitmap_Int(identity.OID, nPictureWidth, nPictureHeight, dAngle, (int)pixelFormat, (int)boardSide);
            // Any reply, null included, ends the loop without a retry.
            break;
          }
        }
        catch (System.ServiceModel.CommunicationException exc)
        {
          // Transport failures go to the shared helper, which may advance the count by ref.
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, _session);
        }
        catch (System.Net.Sockets.SocketException exc)
        {
          // Socket errors take the same path as CommunicationException.
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, _session);
        }
        catch (Exception exc)
        {
          // Any other exception is logged at error level and rethrown unchanged. This clause must
          // stay after the transport-specific ones.
          Logger.DoLog("DrawingEngineSupport:GetBoardBitmap(): Got exception!", Logger.LogLevel.Error, exc);
          throw;
        }
      }
      // Null if the limit ended the loop or the service sent null. Otherwise the caller owns the
      // Bitmap.
      return bitmap;
    }
    #endregion GetBitmap

    #region GetBoardDrawingBuffer (Identity, BoardSide, 0 Size, 0 Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified Identity
    /// as a byte array with plc identity size.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetBoardDrawingBuffer(
      Identity identity,
      BoardSide boardSide)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1})", identity, boardSide);
      }
      // Size 0 x 0 is sent unchanged. JPEG is applied on the client.
      return GetBoardDrawingBuffer(identity, boardSide, 0, 0, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingBuffer

    #region GetBoardDrawingBuffer (Identity, BoardSide, Size, default Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified Identity
    /// as a byte array with the specified size.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetBoardDrawingBuffer(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3})", identity, nPictureWidth, nPictureHeight, boardSide);
      }
      return GetBoardDrawingBuffer(identity, boardSide, nPictureWidth, nPictureHeight, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingBuffer

    #region GetBoardDrawingBuffer (Identity, BoardSide, Size, Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified Identity with
    /// the specified size and rotation as a byte array.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetBoardDrawingBuffer(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3},{4})", identity, nPictureWidth, nPictureHeight, dAngle, boardSide);
      }
      return GetBoardDrawingBuffer(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingBuffer

    #region GetBoardDrawingBuffer (Identity, BoardSide, Size, Angle, PixelFormat, default ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and the default image format
    /// JPEG for the specified Identity with the specified size, pixel format and
    /// rotation as a byte array.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetBoardDrawingBuffer(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3},{4},{5})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
      }
      return GetBoardDrawingBuffer(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingBuffer

    #region GetBoardDrawingBuffer (Identity, BoardSide, Size, Angle, PixelFormat, ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and image format
    /// for the specified Identity with the specified size, pixel format 
    /// and rotation as a byte array.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="imageFormat">the desired image format</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetBoardDrawingBuffer(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      ImageFormat imageFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        // Board side appears last in the log, after the image format.
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3},{4},{5},{6})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
      }
      // A null identity is rejected by GetBoardDrawingStream.
      MemoryStream ms = GetBoardDrawingStream(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
      // Null passes through unchanged. Otherwise ToArray copies everything Save wrote.
      if (ms != null)
        return ms.ToArray();
      else
        return null;
    }
    #endregion GetBoardDrawingBuffer

    #region GetBoardDrawingStream (Identity, BoardSide, 0 Size, 0 Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified Identity
    /// as a memory stream with plc identity size.
    /// </summary>
    /// <param name="identity">the object the drawing stream is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetBoardDrawingStream(
      Identity identity,
      BoardSide boardSide)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1})", identity, boardSide);
      }
      // Size defaults to 0 x 0, unlike GetBoardBitmap(identity, side).
      return GetBoardDrawingStream(identity, boardSide, 0, 0, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingStream

    #region GetBoardDrawingStream (Identity, BoardSide, Size, default Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified Identity
    /// as a memory stream with the specified size.
    /// </summary>
    /// <param name="identity">the object the drawing stream is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetBoardDrawingStream(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3})", identity, nPictureWidth, nPictureHeight, boardSide);
      }
      return GetBoardDrawingStream(identity, boardSide, nPictureWidth, nPictureHeight, 0.00, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingStream

    #region GetBoardDrawingStream (Identity, BoardSide, Size, Angle, default ImageFormat, default PixelFormat)
    /// <summary>
    /// Retrieves the JPEG drawing for the specified Identity with
    /// the specified size and rotation as a memory stream.
    /// </summary>
    /// <param name="identity">the object the drawing stream is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetBoardDrawingStream(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3},{4})", identity, nPictureWidth, nPictureHeight, dAngle, boardSide);
      }
      return GetBoardDrawingStream(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingStream

    #region GetBoardDrawingStream (Identity, BoardSide, Size, Angle, PixelFormat, default ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and the default image format
    /// JPEG for the specified Identity with the specified size, pixel format and
    /// rotation as a memory stream.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetBoardDrawingStream(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3},{4},{5})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
      }
      return GetBoardDrawingStream(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
    }
    #endregion GetBoardDrawingStream

    #region GetBoardDrawingStream (Identity, BoardSide, Size, Angle, PixelFormat, ImageFormat)
    /// <summary>
    /// Retrieves a drawing with the specified pixel format and image format
    /// for the specified Identity with the specified size, pixel format 
    /// and rotation as a memory stream.
    /// </summary>
    /// <param name="identity">the object the drawing show stream generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="imageFormat">the desired image format</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetBoardDrawingStream(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      ImageFormat imageFormat)
    {
      if (Logger.IsDebugEnabled)
      {
        // The logged order ends with the board side, unlike the parameter list.
        Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3},{4},{5},{6})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
      }

      // Null is rejected here, before the board request.
      if (identity == null)
        throw new ArgumentNullException("identity");

      // Uses the Identity GetBoardBitmap and its retry loop. A null result gives null here, not an
      // empty stream.
      Bitmap bitmap = GetBoardBitmap(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
      if (bitmap != null)
      {
        MemoryStream ms = new MemoryStream();
        // The image format is applied only by this client-side encoding of the board bitmap.
        bitmap.Save(ms, imageFormat);
        // Position is at the end after Save, so a direct reader must rewind first. The caller owns
        // the stream.
        return ms;
      }
      else
        return null;
    }
    #endregion GetBoardDrawingStream

    #region GetBitmapAdvanced (Identity, BoardSide, PictureWidth, PictureHeight, Angle, PixelFormat, ...)
    /// <summary>
    /// Retrieves a drawing with the specified various parameters.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="boardDisplayModes">NA</param>
    /// <param name="bDrawComponents">NA</param>
    /// <param name="bDrawLeads">NA</param>
    /// <param name="bDrawRose">NA</param>
    /// <param name="bDrawPUP">NA</param>
    /// <param name="bDrawInkspots">NA</param>
    /// <param name="bDrawFlipFlopOutline">NA</param>
    /// <param name="bDrawDetectionInkspotHighlight">NA</param>
    /// <param name="bDrawLeftHeadTravelArea">NA</param>
    /// <param name="bDrawRightHeadTravelArea">NA</param>
    /// <param name="bDrawStopperPositions">NA</param>
    /// <param name="nStopperPositionIndex">NA</param>
    /// <param name="bShowStatusBar">NA</param>
    /// <param name="bShowHeadSymbols">NA</param>
    /// <param name="bShowStationaryCameras">NA</param>
    /// <param name="bHideIfOmitted">NA</param>
    /// <param name="bDrawSupportPinsInPlacingArea">NA</param>
    /// <param name="bDrawCustomPlacementRanges">NA</param>
    /// <param name="dSupportPinLBOOffset">NA</param>
    /// <param name="dSupportPinLBOAngle">NA</param>
    /// <param name="bShowUndersideTopology">NA</param>
    /// <param name="fScaleFactor">NA</param>
    /// <param name="componentShapeToleranceOption">NA</param>
    /// <param name="componentDisplayMode">NA</param>
    /// <param name="componentPlacementLabelOption">NA</param>
    /// <param name="groupDisplayMode">NA</param>
    /// <param name="fGridSize">NA</param>
    /// <param name="bToolTipsEnabled">NA</param>
    /// <param name="outlineMode">NA</param>
    /// <returns>Bitmap that can be used by clients.</returns>
    public Bitmap GetBitmapAdvanced(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      BoardDisplayModes? boardDisplayModes,
      bool? bDrawComponents,
      bool? bDrawLeads,
      bool? bDrawRose,
      bool? bDrawPUP,
      bool? bDrawInkspots,
      bool? bDrawFlipFlopOutline,
      bool? bDrawDetectionInkspotHighlight,
      bool? bDrawLeftHeadTravelArea,
      bool? bDrawRightHeadTravelArea,
      bool? bDrawStopperPositions,
      int? nStopperPositionIndex,
      bool? bShowStatusBar,
      bool? bShowHeadSymbols,
      bool? bShowStationaryCameras,
      bool? bHideIfOmitted,
      bool? bDrawSupportPinsInPlacingArea,
      bool? bDrawCustomPlacementRanges,
      double? dSupportPinLBOOffset,
      double? dSupportPinLBOAngle, 
      bool? bShowUndersideTopology, 
      float? fScaleFactor, 
      ComponentShapeToleranceOptions? componentShapeToleranceOption,
      ComponentDisplayModes? componentDisplayMode,
      ComponentPlacementLabelOptions? componentPlacementLabelOption,
      GroupDisplayModes? groupDisplayMode,
      float? fGridSize,
      bool? bToolTipsEnabled,
      OutlineModes? outlineMode
      )
    {
      Bitmap bitmap = null;

      if (Logger.IsDebugEnabled)
      {
        // The display options are not part of this debug line. Board side is logged last.
        Logger.DoLog("Starting DrawingEngineSupport:GetBitmapAdvanced({0},{1},{2},{3},{4},{5})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
      }

      // Checked before the loop, so no request is built for a null identity.
      if (identity == null)
        throw new ArgumentNullException("identity");

      // Same retry scheme as the NamedObjectBase advanced overload. retryCount is advanced only by
      // the helpers, and a limit of zero or less returns null at once.
      for (int retryCount = 0; retryCount < _session.MaxNumberOfRetryAttempts; )
      {
        try
        {
          // No request goes out while the session reports the service as down. The liveness helper
          // may update the count by ref.
          if (!_session.IsServiceAlive)
            ReliableChannelHelper.ForceCheckAlive(_session, ref retryCount);
          else
          {
            // The argument list must stay identical to the NamedObjectBase overload and to the
            // service operation. Nullable enums are cast to int?, so null stays null and set
            // values go as integers. The many adjacent bool? options would still compile if
            // swapped, so order is checked only by reading.
            bitmap = GetChannel().GetBitmapAdvanced_Int(
              identity.OID, 
              nPictureWidth, 
              nPictureHeight, 
              dAngle, 
              (int)pixelFormat, 
              (int)boardSide,
              (int?) boardDisplayModes,
              bDrawComponents,
              bDrawLeads ,
              bDrawRose,
              bDrawPUP,           
              bDrawInkspots,
              bDrawFlipFlopOutline, 
              bDrawDetectionInkspotHighlight, 
              bDrawLeftHeadTravelArea, 
              bDrawRightHeadTravelArea,
              bDrawStopperPositions, 
              nStopperPositionIndex, 
              bShowStatusBar,
              bShowHeadSymbols,
              bShowStationaryCameras,
              bHideIfOmitted, 
              bDrawSupportPinsInPlacingArea, 
              bDrawCustomPlacementRanges,
              dSupportPinLBOOffset, 
              dSupportPinLBOAngle, 
              bShowUndersideTopology, 
              fScaleFactor, 
              (int?) componentShapeToleranceOption, 
              (int?) componentDisplayMode, 
              (int?) componentPlacementLabelOption, 
              (int?) groupDisplayMode, 
              fGridSize, 
              bToolTipsEnabled, 
              (int?) outlineMode);
            // A reply ends the loop even when it is null. A null bitmap is not retried.
            break;
          }
        }
        catch (System.ServiceModel.CommunicationException exc)
        {
          // Transport failures go to the shared helper, and the loop repeats only while the count
          // is below the limit.
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, _session);
        }
        catch (System.Net.Sockets.SocketException exc)
        {
          // Socket errors are retried like CommunicationException.
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, exc, _session);
        }
        catch (Exception exc)
        {
          // Any other exception is logged at error level and rethrown without retry. The catch-all
          // must stay last.
          Logger.DoLog("DrawingEngineSupport:GetBitmapAdvanced(): Got exception!", Logger.LogLevel.Error, exc);
          throw;
        }
      }
      // Null if the limit ended the loop or the service replied with null. Otherwise the caller
      // owns the Bitmap.
      return bitmap;
    }
    #endregion GetBitmapAdvanced

    #region GetDrawingBufferAdvanced (Identity, BoardSide, PictureWidth, PictureHeight, Angle, PixelFormat, ImageFormat, ...)
    /// <summary>
    /// Retrieves a drawing with the specified various parameters.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="imageFormat">the desired image format</param>
    /// <param name="boardDisplayModes">NA</param>
    /// <param name="bDrawComponents">NA</param>
    /// <param name="bDrawLeads">NA</param>
    /// <param name="bDrawRose">NA</param>
    /// <param name="bDrawPUP">NA</param>
    /// <param name="bDrawInkspots">NA</param>
    /// <param name="bDrawFlipFlopOutline">NA</param>
    /// <param name="bDrawDetectionInkspotHighlight">NA</param>
    /// <param name="bDrawLeftHeadTravelArea">NA</param>
    /// <param name="bDrawRightHeadTravelArea">NA</param>
    /// <param name="bDrawStopperPositions">NA</param>
    /// <param name="nStopperPositionIndex">NA</param>
    /// <param name="bShowStatusBar">NA</param>
    /// <param name="bShowHeadSymbols">NA</param>
    /// <param name="bShowStationaryCameras">NA</param>
    /// <param name="bHideIfOmitted">NA</param>
    /// <param name="bDrawSupportPinsInPlacingArea">NA</param>
    /// <param name="bDrawCustomPlacementRanges">NA</param>
    /// <param name="dSupportPinLBOOffset">NA</param>
    /// <param name="dSupportPinLBOAngle">NA</param>
    /// <param name="bShowUndersideTopology">NA</param>
    /// <param name="fScaleFactor">NA</param>
    /// <param name="componentShapeToleranceOption">NA</param>
    /// <param name="componentDisplayMode">NA</param>
    /// <param name="componentPlacementLabelOption">NA</param>
    /// <param name="groupDisplayMode">NA</param>
    /// <param name="fGridSize">NA</param>
    /// <param name="bToolTipsEnabled">NA</param>
    /// <param name="outlineMode">NA</param>
    /// <returns>Byte array that can be used by clients.</returns>
    public byte[] GetDrawingBufferAdvanced(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      ImageFormat imageFormat,
      BoardDisplayModes? boardDisplayModes,
      bool? bDrawComponents,
      bool? bDrawLeads,
      bool? bDrawRose,
      bool? bDrawPUP,
      bool? bDrawInkspots,
      bool? bDrawFlipFlopOutline,
      bool? bDrawDetectionInkspotHighlight,
      bool? bDrawLeftHeadTravelArea,
      bool? bDrawRightHeadTravelArea,
      bool? bDrawStopperPositions,
      int? nStopperPositionIndex,
      bool? bShowStatusBar,
      bool? bShowHeadSymbols,
      bool? bShowStationaryCameras,
      bool? bHideIfOmitted,
      bool? bDrawSupportPinsInPlacingArea,
      bool? bDrawCustomPlacementRanges,
      double? dSupportPinLBOOffset,
      double? dSupportPinLBOAngle, 
      bool? bShowUndersideTopology, 
      float? fScaleFactor, 
      ComponentShapeToleranceOptions? componentShapeToleranceOption,
      ComponentDisplayModes? componentDisplayMode,
      ComponentPlacementLabelOptions? componentPlacementLabelOption,
      GroupDisplayModes? groupDisplayMode,
      float? fGridSize,
      bool? bToolTipsEnabled,
      OutlineModes? outlineMode)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBufferAdvanced({0},{1},{2},{3},{4},{5},{6})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
      }
      // Options are forwarded in the order GetDrawingStreamAdvanced expects. A null identity is
      // rejected there.
      MemoryStream ms = GetDrawingStreamAdvanced(identity
        , boardSide
        , nPictureWidth
        , nPictureHeight
        , dAngle
        , pixelFormat
        , imageFormat
        , boardDisplayModes
        , bDrawComponents
        , bDrawLeads
        , bDrawRose
        , bDrawPUP          
        , bDrawInkspots
        , bDrawFlipFlopOutline 
        , bDrawDetectionInkspotHighlight 
        , bDrawLeftHeadTravelArea 
        , bDrawRightHeadTravelArea
        , bDrawStopperPositions 
        , nStopperPositionIndex 
        , bShowStatusBar
        , bShowHeadSymbols
        , bShowStationaryCameras
        , bHideIfOmitted 
        , bDrawSupportPinsInPlacingArea 
        , bDrawCustomPlacementRanges
        , dSupportPinLBOOffset 
        , dSupportPinLBOAngle 
        , bShowUndersideTopology 
        , fScaleFactor 
        , componentShapeToleranceOption 
        , componentDisplayMode 
        , componentPlacementLabelOption 
        , groupDisplayMode 
        , fGridSize 
        , bToolTipsEnabled 
        , outlineMode);

      // No bitmap means a null array, not an empty one.
      if (ms != null)
        return ms.ToArray();
      else
        return null;
    }
    #endregion GetDrawingBufferAdvanced

    #region GetDrawingStreamAdvanced (Identity, BoardSide, PictureWidth, PictureHeight, Angle, PixelFormat, ImageFormat, ...)
    /// <summary>
    /// Retrieves a drawing with the specified various parameters.
    /// </summary>
    /// <param name="identity">the object the drawing buffer is generated from</param> 
    /// <param name="boardSide">board side</param> 
    /// <param name="nPictureWidth">width of the picture</param>
    /// <param name="nPictureHeight">height of the picture</param>
    /// <param name="dAngle">the rotation of the picture</param>
    /// <param name="pixelFormat">the desired pixel format</param>
    /// <param name="imageFormat">the desired image format</param>
    /// <param name="boardDisplayModes">NA</param>
    /// <param name="bDrawComponents">NA</param>
    /// <param name="bDrawLeads">NA</param>
    /// <param name="bDrawRose">NA</param>
    /// <param name="bDrawPUP">NA</param>
    /// <param name="bDrawInkspots">NA</param>
    /// <param name="bDrawFlipFlopOutline">NA</param>
    /// <param name="bDrawDetectionInkspotHighlight">NA</param>
    /// <param name="bDrawLeftHeadTravelArea">NA</param>
    /// <param name="bDrawRightHeadTravelArea">NA</param>
    /// <param name="bDrawStopperPositions">NA</param>
    /// <param name="nStopperPositionIndex">NA</param>
    /// <param name="bShowStatusBar">NA</param>
    /// <param name="bShowHeadSymbols">NA</param>
    /// <param name="bShowStationaryCameras">NA</param>
    /// <param name="bHideIfOmitted">NA</param>
    /// <param name="bDrawSupportPinsInPlacingArea">NA</param>
    /// <param name="bDrawCustomPlacementRanges">NA</param>
    /// <param name="dSupportPinLBOOffset">NA</param>
    /// <param name="dSupportPinLBOAngle">NA</param>
    /// <param name="bShowUndersideTopology">NA</param>
    /// <param name="fScaleFactor">NA</param>
    /// <param name="componentShapeToleranceOption">NA</param>
    /// <param name="componentDisplayMode">NA</param>
    /// <param name="componentPlacementLabelOption">NA</param>
    /// <param name="groupDisplayMode">NA</param>
    /// <param name="fGridSize">NA</param>
    /// <param name="bToolTipsEnabled">NA</param>
    /// <param name="outlineMode">NA</param>
    /// <returns>Memory stream that can be used by clients.</returns>
    public MemoryStream GetDrawingStreamAdvanced(
      Identity identity,
      BoardSide boardSide,
      int nPictureWidth,
      int nPictureHeight,
      double dAngle,
      PixelFormat pixelFormat,
      ImageFormat imageFormat,
      BoardDisplayModes? boardDisplayModes,
      bool? bDrawComponents,
      bool? bDrawLeads,
      bool? bDrawRose,
      bool? bDrawPUP,
      bool? bDrawInkspots,
      bool? bDrawFlipFlopOutline,
      bool? bDrawDetectionInkspotHighlight,
      bool? bDrawLeftHeadTravelArea,
      bool? bDrawRightHeadTravelArea,
      bool? bDrawStopperPositions,
      int? nStopperPositionIndex,
      bool? bShowStatusBar,
      bool? bShowHeadSymbols,
      bool? bShowStationaryCameras,
      bool? bHideIfOmitted,
      bool? bDrawSupportPinsInPlacingArea,
      bool? bDrawCustomPlacementRanges,
      double? dSupportPinLBOOffset,
      double? dSupportPinLBOAngle,             
      bool? bShowUndersideTopology, 
      float? fScaleFactor, 
      ComponentShapeToleranceOptions? componentShapeToleranceOption,
      ComponentDisplayModes? componentDisplayMode,
      ComponentPlacementLabelOptions? componentPlacementLabelOption,
      GroupDisplayModes? groupDisplayMode,
      float? fGridSize,
      bool? bToolTipsEnabled,
      OutlineModes? outlineMode
      )
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStreamAdvanced({0},{1},{2},{3},{4},{5},{6})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
      }

      // Null is rejected here, before the option list is forwarded.
      if (identity == null)
        throw new ArgumentNullException("identity");

      // All options are passed on in received order. The many adjacent bool? parameters make a
      // swap invisible to the compiler.
      Bitmap bitmap = GetBitmapAdvanced(
          identity
          , boardSide
          , nPictureWidth
          , nPictureHeight
          , dAngle
          , pixelFormat
          , boardDisplayModes
          , bDrawComponents
          , bDrawLeads
          , bDrawRose
          , bDrawPUP
          , bDrawInkspots
          , bDrawFlipFlopOutline
          , bDrawDetectionInkspotHighlight
          , bDrawLeftHeadTravelArea
          , bDrawRightHeadTravelArea
          , bDrawStopperPositions
          , nStopperPositionIndex
          , bShowStatusBar
          , bShowHeadSymbols
          , bShowStationaryCameras
          , bHideIfOmitted
          , bDrawSupportPinsInPlacingArea
          , bDrawCustomPlacementRanges
          , dSupportPinLBOOffset
          , dSupportPinLBOAngle
          , bShowUndersideTopology
          , fScaleFactor
          , componentShapeToleranceOption
          , componentDisplayMode
          , componentPlacementLabelOption
          , groupDisplayMode
          , fGridSize
          , bToolTipsEnabled
          , outlineMode
          );
      if (bitmap != null)
      {
        MemoryStream ms = new MemoryStream();
        // Only the local encoding uses the image format. The advanced service call receives the
        // pixel format and all the display options, but not the image format.
        bitmap.Save(ms, imageFormat);
        // The stream is left positioned after the data, so a reader must rewind. The caller owns
        // it.
        return ms;
      }
      else
        return null;
    }
    #endregion GetDrawingStreamAdvanced

    #endregion Interface implementation

    #region Methods (Private)
    /// <summary>
    /// Gets a channel to the required service and creates one if necessary.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.IDrawingEngineSupport GetChannel()
    {
      // The contract interface is named in full, because this class shares its short name apart
      // from the leading I. The string key and this instance's session are passed on every call,
      // and SessionManager decides whether a channel is created or reused.
      return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.IDrawingEngineSupport>("IDrawingEngineSupport", _session);
    }
    #endregion Methods (private)
  }
}
