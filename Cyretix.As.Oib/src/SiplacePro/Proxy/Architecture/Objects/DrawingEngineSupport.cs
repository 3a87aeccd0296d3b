/*
 * Fetches rendered pictures of objects and boards from a remote drawing channel and hands them
 * back as a Bitmap, an encoded MemoryStream or a byte array. For each argument type,
 * NamedObjectBase or Identity, the overloads funnel into three core methods, GetBitmap,
 * GetBoardBitmap and GetBitmapAdvanced. Only these core methods take the session lock, run the
 * retry loop and call the channel obtained through GetChannel. The stream overloads call a core
 * method and encode its bitmap with Bitmap.Save, and the buffer overloads call the stream
 * overloads and copy the result with ToArray. Shorter overloads only fill in defaults and pass the
 * call on, so every level on the way down makes its own debug log call. The only state is the
 * session fixed at construction, which every call on the instance shares.
 */
using System;
using System.Drawing;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.IO;
using System.Drawing.Imaging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Requests images of objects from the remote drawing service and returns them as a Bitmap, a
    /// MemoryStream or a byte array. Every remote call runs under the session lock and retries on
    /// connection loss.
    /// </summary>
    public class DrawingEngineSupport
    {
        /// <summary>
        /// Every request goes through this session. It supplies the lock, the retry limit, the
        /// service liveness state and the channel.
        /// </summary>
        private readonly Session _session;

        /// <summary>
        /// Obsolete. Please use DrawingEngineSupport(Session session) instead.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DrawingEngineSupport(Session session) if you are connecting to more than one adapter.")]
        public DrawingEngineSupport()
            : this(Session.CurrentSession)
        {
        }

        /// <summary>
        /// Ties all requests to the given session. This is required when several adapters are
        /// connected, because each adapter has its own session.
        /// </summary>
        public DrawingEngineSupport( Session session )
        {
            // No null check is made on session. Each core drawing method dereferences _session to
            // take its lock, so a usable session is a precondition. Because the field is readonly,
            // the instance stays bound to this one session for its whole lifetime.
            _session = session;
        }

        /// <summary>
        /// This is the shortest NamedObjectBase overload, and it goes straight to the five-argument
        /// GetBitmap. With debug enabled, one call therefore makes two debug log calls, one here
        /// and one in the core method.
        /// </summary>
        public Bitmap GetBitmap( NamedObjectBase siplaceProObject )
        {
            // A null object is not rejected at this level. It is logged as given, and the
            // ArgumentNullException comes from the five-argument overload.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0})", siplaceProObject);
            // Defaults are a 100 by 100 picture, angle 0 and 24-bit RGB.
            return GetBitmap(siplaceProObject, 100, 100, 0, PixelFormat.Format24bppRgb);
        }
        /// <summary>
        /// Takes a caller-chosen size but keeps angle 0 and Format24bppRgb. Width and height are
        /// not range-checked anywhere in this class, so 0 or negative values reach the service
        /// exactly as passed.
        /// </summary>
        public Bitmap GetBitmap( NamedObjectBase siplaceProObject, int nPictureWidth, int nPictureHeight )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0},{1},{2})", siplaceProObject, nPictureWidth, nPictureHeight);
            return GetBitmap(siplaceProObject, nPictureWidth, nPictureHeight, 0, PixelFormat.Format24bppRgb);
        }
        /// <summary>
        /// Adds the rotation angle. dAngle is forwarded as a double without normalisation, so 370
        /// and 10 reach the service as two different values.
        /// </summary>
        public Bitmap GetBitmap( NamedObjectBase siplaceProObject, int nPictureWidth, int nPictureHeight, double dAngle )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0},{1},{2},{3})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle);
            return GetBitmap(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb);
        }
        /// <summary>
        /// This is the core NamedObjectBase picture request. The other GetBitmap overloads and the
        /// whole GetDrawingStream and GetDrawingBuffer chain for NamedObjectBase end here. It
        /// validates the object, takes the session lock, and loops until the channel replies or the
        /// retry limit stops it. The class keeps no reference to the returned bitmap, so the caller
        /// holds the only one.
        /// </summary>
        public Bitmap GetBitmap( NamedObjectBase siplaceProObject, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat )
        {
            // Starts as null, so a loop that never reaches a successful channel call leaves null
            // as the return value.
            Bitmap theBitmap = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0},{1},{2},{3},{4})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
            // The check runs before the lock is taken, so a null argument never waits on another
            // thread that holds the session.
            if (siplaceProObject == null)
                throw new ArgumentNullException("siplaceProObject");

            // The counter is local to this call, so every request starts its retry budget at zero,
            // whatever failures came before on the same session. Example: with
            // MaxNumberOfRetryAttempts set to 3, the loop body may run while the counter is 0, 1
            // or 2. With a limit of 0 or less, the body never runs and null comes back without any
            // contact with the service.
            int retryAttempts = 0;
            // All calls on one session share this lock, so only one service request or reconnect
            // runs at a time for that session, across every drawing method.
            lock (_session.LockObject)
            {
                // The loop ends on success through the break, or when the helpers raise
                // retryAttempts to the session limit. If the limit is reached without a reply,
                // theBitmap is still null and null is returned rather than an exception.
                while (retryAttempts < _session.MaxNumberOfRetryAttempts)
                {
                    // GetChannel is called inside this try. A CommunicationException or
                    // SocketException raised while the channel is being obtained is therefore
                    // handled the same way as one raised by the remote call itself.
                    try
                    {
                        // While the session reports the service as down, no drawing request is
                        // sent. ForceCheckAlive is responsible for advancing retryAttempts, so the
                        // loop can end without ever calling the service.
                        if (_session.IsServiceAlive == false)
                        {
                            // The counter is passed by reference. Whatever value the helper leaves
                            // in it is what the while condition tests on the next pass.
                            ReliableChannelHelper.ForceCheckAlive(_session, ref retryAttempts);
                        }
                        else
                        {
                            {
                                // The pixel format travels as its integer enum value. The service
                                // must read the same numbering as
                                // System.Drawing.Imaging.PixelFormat.
                                theBitmap = GetChannel().GetBitmap_Int_Long(siplaceProObject.OID_Long, nPictureWidth, nPictureHeight, dAngle, (int)pixelFormat);
                                // Leaves the retry loop only after a reply. A null reply from the
                                // service is returned as it is.
                                break;
                            }
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Service may have died.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, _session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        // Service may have died.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, _session);
                    }
                    catch (Exception exc)
                    {
                        // Any failure other than a communication or socket error is logged and
                        // rethrown without retry, so it leaves through the lock immediately.
                        Logger.DoLog("DrawingEngineSupport:GetBitmap(): Got exception!", Logger.LogLevel.Error, exc);
                        // throw; without an operand keeps the original stack trace. Leaving the
                        // lock block through an exception still releases the lock, because lock
                        // expands to Monitor.Enter paired with Monitor.Exit in a finally. The
                        // general catch has to stay last, because C# rejects a catch for a derived
                        // exception type placed after a catch for Exception.
                        throw;
                    }
                }
            }
            // Reached after the break with the service's reply, or after the loop condition fails
            // while theBitmap is still null.
            return theBitmap;
        }

        /// <summary>
        /// The buffer overloads for NamedObjectBase delegate rather than validate, and the null
        /// check happens in the six-argument GetDrawingStream. Trace with debug on: this call logs,
        /// then the six-argument GetDrawingBuffer, GetDrawingStream and GetBitmap each log, giving
        /// four debug calls for one request.
        /// </summary>
        public byte[] GetDrawingBuffer( NamedObjectBase siplaceProObject )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0})", siplaceProObject);
            // The byte-array and stream defaults pass 0 for width and height. The Bitmap defaults
            // pass 100 for both.
            return GetDrawingBuffer(siplaceProObject, 0, 0, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }
        /// <summary>
        /// The caller gives the size. Angle 0, Format24bppRgb and Jpeg are filled in.
        /// </summary>
        public byte[] GetDrawingBuffer( NamedObjectBase siplaceProObject, int nPictureWidth, int nPictureHeight )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2})", siplaceProObject, nPictureWidth, nPictureHeight);
            return GetDrawingBuffer(siplaceProObject, nPictureWidth, nPictureHeight, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }
        /// <summary>
        /// Adds the angle, while the pixel format and image encoding stay at Format24bppRgb and
        /// Jpeg.
        /// </summary>
        public byte[] GetDrawingBuffer( NamedObjectBase siplaceProObject, int nPictureWidth, int nPictureHeight, double dAngle )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2},{3})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle);
            return GetDrawingBuffer(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }
        /// <summary>
        /// Only the image encoding is still defaulted here, to Jpeg.
        /// </summary>
        public byte[] GetDrawingBuffer( NamedObjectBase siplaceProObject, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2},{3},{4})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
            return GetDrawingBuffer( siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg );
        }
        /// <summary>
        /// Every other GetDrawingBuffer overload for NamedObjectBase ends in this one. It holds no
        /// lock of its own. The lock is held only inside GetBitmap, so encoding and copying to
        /// bytes run after the lock has been released.
        /// </summary>
        public byte[] GetDrawingBuffer( NamedObjectBase siplaceProObject, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, ImageFormat imageFormat )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2},{3},{4},{5})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
            // A null stream here stands for a null bitmap from GetBitmap. It becomes a null array,
            // not an empty one.
            MemoryStream theStream = GetDrawingStream(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
            // ToArray copies only the first theStream.Length bytes, which hold the encoded image.
            return theStream == null ? null : theStream.ToArray();
        }

        /// <summary>
        /// Entry point with every option defaulted. It reaches GetBitmap in two hops, through the
        /// six-argument GetDrawingStream.
        /// </summary>
        public MemoryStream GetDrawingStream( NamedObjectBase siplaceProObject )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0})", siplaceProObject);
            return GetDrawingStream(siplaceProObject, 0, 0, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }
        /// <summary>
        /// Size given. Angle 0, Format24bppRgb and Jpeg are filled in.
        /// </summary>
        public MemoryStream GetDrawingStream( NamedObjectBase siplaceProObject, int nPictureWidth, int nPictureHeight )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2})", siplaceProObject, nPictureWidth, nPictureHeight);
            return GetDrawingStream(siplaceProObject, nPictureWidth, nPictureHeight, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }
        /// <summary>
        /// Adds the angle, while the pixel format and encoding keep their defaults.
        /// </summary>
        public MemoryStream GetDrawingStream( NamedObjectBase siplaceProObject, int nPictureWidth, int nPictureHeight, double dAngle )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2},{3})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle);
            return GetDrawingStream(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }
        /// <summary>
        /// Only the image encoding is left at its Jpeg default.
        /// </summary>
        public MemoryStream GetDrawingStream( NamedObjectBase siplaceProObject, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2},{3},{4})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
            return GetDrawingStream(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
        }
        /// <summary>
        /// This is the final stream overload for NamedObjectBase. It calls GetBitmap, which does
        /// the locking and retrying, then encodes the returned picture with Bitmap.Save into a new
        /// MemoryStream in imageFormat. Only the stream is returned, and the intermediate bitmap is
        /// not handed back.
        /// </summary>
        public MemoryStream GetDrawingStream( NamedObjectBase siplaceProObject, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, ImageFormat imageFormat )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2},{3},{4},{5})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
            if (siplaceProObject == null)
                throw new ArgumentNullException("siplaceProObject");

            // Null checking is done here as well as in GetBitmap, so the argument name in the
            // exception is the same whichever entry point is used.
            Bitmap theBitmap = GetBitmap(siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
            // A null bitmap means the retry limit was reached without a reply, or the service
            // returned null. This case is passed on as a null stream.
            if (theBitmap != null)
            {
                // Each call creates its own stream. The parameterless MemoryStream grows as Save
                // writes, so no size estimate is needed.
                MemoryStream memStream = new MemoryStream();
                // After Save the stream position is at the end of the written data. A reader must
                // seek back to 0 before reading it.
                theBitmap.Save(memStream, imageFormat);
                // The stream is returned open, and nothing in this method disposes it.
                return memStream;
            }
            // Null here matches a null from GetBitmap. Exceptions from GetBitmap or from Save are
            // not caught at this level and go straight to the caller.
            return null;
        }
  /// <summary>
  /// The board overloads follow the GetBitmap chain but also carry a BoardSide. BoardSide is a
  /// value type, so it needs no null check. The defaults match GetBitmap: 100 by 100, angle 0,
  /// 24-bit RGB.
  /// </summary>
  public Bitmap GetBoardBitmap( NamedObjectBase siplaceProObject, BoardSide boardSide )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1})", siplaceProObject, boardSide);
            return this.GetBoardBitmap(siplaceProObject, boardSide, 100, 100, 0, PixelFormat.Format24bppRgb);
        }

  /// <summary>
  /// Size given. Angle 0 and Format24bppRgb are filled in before the call reaches the core board
  /// method.
  /// </summary>
  public Bitmap GetBoardBitmap( NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight )
        {
            // The debug arguments come in the order object, width, height, board side, which
            // differs from the parameter order.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1},{2},{3})", siplaceProObject, nPictureWidth, nPictureHeight, boardSide);
            return this.GetBoardBitmap(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, 0, PixelFormat.Format24bppRgb);
        }

        /// <summary>
        /// Adds the angle and fills in Format24bppRgb.
        /// </summary>
        public Bitmap GetBoardBitmap(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle )
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1},{2},{3},{4})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, boardSide);
	        return GetBoardBitmap(siplaceProObject,boardSide, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb);
        }

        /// <summary>
        /// This is the core board request for NamedObjectBase. It validates the object, then runs
        /// the same locked retry loop as GetBitmap against GetBoardBitmap_Int_Long instead of
        /// GetBitmap_Int_Long.
        /// </summary>
        public Bitmap GetBoardBitmap(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat)
        {
            Bitmap theBitmap = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1},{2},{3},{4},{5})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
            // Thrown before the lock, as in GetBitmap. The boardSide value itself is not checked
            // and is sent as given.
            if (siplaceProObject == null)
                throw new ArgumentNullException("siplaceProObject");

            // The counter is fresh per call, so a board request does not inherit a count from an
            // earlier GetBitmap on the same session.
            int retryAttempts = 0;
            // Uses the same session lock and retry rules as GetBitmap. Only the remote call
            // differs.
            lock (_session.LockObject)
            {
                // A limit of 0 or below skips the body entirely, leaving null as the result.
                while (retryAttempts < _session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The branch is taken only while the session reports the service as not
                        // alive. In that case no board request is sent on this pass.
                        if (_session.IsServiceAlive == false)
                        {
                            // The counter goes by reference, so the helper's changes decide
                            // whether the loop runs again.
                            ReliableChannelHelper.ForceCheckAlive(_session, ref retryAttempts);
                        }
                        else
                        {
                            {
                                // The board side is sent as its integer enum value, together with
                                // the pixel format. The service must use the same numbering.
                                theBitmap = GetChannel().GetBoardBitmap_Int_Long(siplaceProObject.OID_Long, nPictureWidth, nPictureHeight, dAngle, (int)pixelFormat, (int)boardSide);
                                // Leaves the retry loop on the first reply, whatever its value.
                                break;
                            }
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Service may have died.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, _session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        // Service may have died.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, _session);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("DrawingEngineSupport:GetBoardBitmap(): Got exception!", Logger.LogLevel.Error, exc);
                        // Logs under the GetBoardBitmap name, then rethrows without a retry. The
                        // lock is released as the exception leaves the lock block.
                        throw;
                    }
                }
            }
            // Returns the service's bitmap, or null when no reply came within the retry limit.
            return theBitmap;
        }

        /// <summary>
        /// Board buffer chain for NamedObjectBase: this overload goes to the seven-argument
        /// GetBoardDrawingBuffer, then GetBoardDrawingStream, then GetBoardBitmap. The defaults are
        /// 0 by 0, angle 0, 24-bit RGB and JPEG.
        /// </summary>
        public byte[] GetBoardDrawingBuffer(NamedObjectBase siplaceProObject, BoardSide boardSide)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1})", siplaceProObject, boardSide);
            return this.GetBoardDrawingBuffer(siplaceProObject, boardSide, 0, 0, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Size given. Angle 0, Format24bppRgb and Jpeg are filled in.
        /// </summary>
        public byte[] GetBoardDrawingBuffer(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3})", siplaceProObject, nPictureWidth, nPictureHeight, boardSide);
            return this.GetBoardDrawingBuffer(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Adds the angle, while the pixel format and encoding stay at their defaults.
        /// </summary>
        public byte[] GetBoardDrawingBuffer(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3},{4})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, boardSide);
            return this.GetBoardDrawingBuffer(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Only the Jpeg encoding is defaulted here.
        /// </summary>
        public byte[] GetBoardDrawingBuffer(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3},{4},{5})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
            return GetBoardDrawingBuffer(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
        }

        /// <summary>
        /// This is the final board buffer overload. It only converts the stream from
        /// GetBoardDrawingStream, which does the null check, the request and the encoding.
        /// </summary>
        public byte[] GetBoardDrawingBuffer(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, ImageFormat imageFormat)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3},{4},{5},{6})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
            MemoryStream theStream = GetBoardDrawingStream(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
            // ToArray ignores the stream position. It returns all encoded bytes even though Save
            // left the position at the end.
            return theStream == null ? null : theStream.ToArray();
        }

        /// <summary>
        /// Board stream defaults are 0 by 0, angle 0, Format24bppRgb and Jpeg.
        /// </summary>
        public MemoryStream GetBoardDrawingStream(NamedObjectBase siplaceProObject, BoardSide boardSide)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1})", siplaceProObject, boardSide);
            return this.GetBoardDrawingStream(siplaceProObject, boardSide, 0, 0, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Size given, with the other three values defaulted.
        /// </summary>
        public MemoryStream GetBoardDrawingStream(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3})", siplaceProObject, nPictureWidth, nPictureHeight, boardSide);
            return this.GetBoardDrawingStream(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Adds the angle, while the pixel format and encoding stay at their defaults.
        /// </summary>
        public MemoryStream GetBoardDrawingStream(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3},{4})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, boardSide);
            return this.GetBoardDrawingStream(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Only the encoding is defaulted, to Jpeg.
        /// </summary>
        public MemoryStream GetBoardDrawingStream(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3},{4},{5})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
            return this.GetBoardDrawingStream(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
        }

        /// <summary>
        /// This is the final board stream overload. It checks the object, gets the bitmap from
        /// GetBoardBitmap, and encodes it into a new MemoryStream in imageFormat.
        /// </summary>
        public MemoryStream GetBoardDrawingStream(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, ImageFormat imageFormat)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3},{4},{5},{6})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
            if (siplaceProObject == null)
                throw new ArgumentNullException("siplaceProObject");

            // GetBoardBitmap returns only after it has released the session lock, so the Save
            // below runs without holding it.
            Bitmap theBitmap = this.GetBoardBitmap(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
            if (theBitmap != null)
            {
                MemoryStream memStream = new MemoryStream();
                // Save writes the encoded image and leaves the position at the end of the data.
                theBitmap.Save(memStream, imageFormat);
                return memStream;
            }
            // Null when GetBoardBitmap returned null.
            return null;
        }

        /// <summary>
        /// Every nullable option is passed to the service unchanged. A null value means the caller
        /// leaves that option unset.
        /// </summary>
        public Bitmap GetBitmapAdvanced(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, 
            BoardDisplayModes? boardDisplayModes, bool? bDrawComponents, bool? bDrawLeads, bool? bDrawRose, bool? bDrawPUP, bool? bDrawInkspots, bool? bDrawFlipFlopOutline, bool? bDrawDetectionInkspotHighlight, bool? bDrawLeftHeadTravelArea, bool? bDrawRightHeadTravelArea,
            bool? bDrawStopperPositions, int? nStopperPositionIndex, bool? bShowStatusBar, bool? bShowHeadSymbols, bool? bShowStationaryCameras, bool? bHideIfOmitted, bool? bDrawSupportPinsInPlacingArea, bool? bDrawCustomPlacementRanges, double? dSupportPinLBOOffset,
            double? dSupportPinLBOAngle, bool? bShowUndersideTopology, float? fScaleFactor, ComponentShapeToleranceOptions? componentShapeToleranceOption, ComponentDisplayModes? componentDisplayMode, ComponentPlacementLabelOptions? componentPlacementLabelOption,
            GroupDisplayModes? groupDisplayMode, float? fGridSize, bool? bToolTipsEnabled, OutlineModes? outlineMode)
        {
            Bitmap theBitmap = null;
            // Only the basic arguments are logged. The display options are not included in the
            // debug output.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBitmapAdvanced({0},{1},{2},{3},{4},{5})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
            // Checked before the lock, as in the other core methods. None of the nullable options
            // is validated, and each one goes to the service as given.
            if (siplaceProObject == null)
                throw new ArgumentNullException("siplaceProObject");

            // The counter is local to the call, so an advanced request starts with a full retry
            // budget.
            int retryAttempts = 0;
            // Uses the same session lock and retry rules as GetBitmap.
            lock (_session.LockObject)
            {
                // With a limit of 0 or less the body never runs, and null is returned without any
                // service call.
                while (retryAttempts < _session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (_session.IsServiceAlive == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(_session, ref retryAttempts);
                        }
                        else
                        {
                            {
                                // The nullable enum options are cast to int?, so null stays null
                                // and a set value is sent as its enum integer. The order of the
                                // arguments must match the service contract exactly, because many
                                // neighbouring arguments share the type bool?.
                                theBitmap = GetChannel().GetBitmapAdvanced_Int_Long(siplaceProObject.OID_Long, nPictureWidth, nPictureHeight, dAngle, (int)pixelFormat, (int)boardSide, (int?)boardDisplayModes, bDrawComponents, bDrawLeads, bDrawRose, bDrawPUP, bDrawInkspots,
                                    bDrawFlipFlopOutline, bDrawDetectionInkspotHighlight, bDrawLeftHeadTravelArea, bDrawRightHeadTravelArea, bDrawStopperPositions, nStopperPositionIndex, bShowStatusBar, bShowHeadSymbols, bShowStationaryCameras, bHideIfOmitted, bDrawSupportPinsInPlacingArea,
                                    bDrawCustomPlacementRanges, dSupportPinLBOOffset, dSupportPinLBOAngle, bShowUndersideTopology, fScaleFactor, (int?)componentShapeToleranceOption, (int?)componentDisplayMode, (int?)componentPlacementLabelOption,
                                    (int?)groupDisplayMode, fGridSize, bToolTipsEnabled, (int?)outlineMode);
                                // Exits on the first reply. A null reply is returned unchanged.
                                break;
                            }


                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Service may have died.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, _session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        // Service may have died.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, _session);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("DrawingEngineSupport:GetBitmapAdvanced(): Got exception!", Logger.LogLevel.Error, exc);
                        // Logs under the GetBitmapAdvanced name, then rethrows without retrying.
                        // The lock is released as the exception leaves.
                        throw;
                    }
                }
            }
            // Returns the reply, or null when the loop ended without one.
            return theBitmap;
        }

        /// <summary>
        /// Passes every option unchanged and in the same order through GetDrawingStreamAdvanced to
        /// GetBitmapAdvanced. There is no shorter overload with defaults, so the caller supplies
        /// all arguments and uses null for options left unset.
        /// </summary>
        public byte[] GetDrawingBufferAdvanced(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, ImageFormat imageFormat,
            BoardDisplayModes? boardDisplayModes, bool? bDrawComponents, bool? bDrawLeads, bool? bDrawRose, bool? bDrawPUP, bool? bDrawInkspots, bool? bDrawFlipFlopOutline, bool? bDrawDetectionInkspotHighlight, bool? bDrawLeftHeadTravelArea, bool? bDrawRightHeadTravelArea,
            bool? bDrawStopperPositions, int? nStopperPositionIndex, bool? bShowStatusBar, bool? bShowHeadSymbols, bool? bShowStationaryCameras, bool? bHideIfOmitted, bool? bDrawSupportPinsInPlacingArea, bool? bDrawCustomPlacementRanges, double? dSupportPinLBOOffset,
            double? dSupportPinLBOAngle, bool? bShowUndersideTopology, float? fScaleFactor, ComponentShapeToleranceOptions? componentShapeToleranceOption, ComponentDisplayModes? componentDisplayMode, ComponentPlacementLabelOptions? componentPlacementLabelOption,
            GroupDisplayModes? groupDisplayMode, float? fGridSize, bool? bToolTipsEnabled, OutlineModes? outlineMode)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBufferAdvanced({0},{1},{2},{3},{4},{5},{6})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
            // The stream method performs the null check. A null object therefore fails there,
            // after this method has already made its debug log call.
            MemoryStream theStream = GetDrawingStreamAdvanced(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat,
            boardDisplayModes, bDrawComponents, bDrawLeads, bDrawRose, bDrawPUP, bDrawInkspots, bDrawFlipFlopOutline, bDrawDetectionInkspotHighlight, bDrawLeftHeadTravelArea, bDrawRightHeadTravelArea,
            bDrawStopperPositions, nStopperPositionIndex, bShowStatusBar, bShowHeadSymbols, bShowStationaryCameras, bHideIfOmitted, bDrawSupportPinsInPlacingArea, bDrawCustomPlacementRanges, dSupportPinLBOOffset,
            dSupportPinLBOAngle, bShowUndersideTopology, fScaleFactor, componentShapeToleranceOption, componentDisplayMode, componentPlacementLabelOption,
            groupDisplayMode, fGridSize, bToolTipsEnabled, outlineMode);
            // The returned array holds only the image data, up to the stream's length.
            return theStream == null ? null : theStream.ToArray();
        }

        /// <summary>
        /// Checks the object, asks GetBitmapAdvanced for the picture, and encodes it in imageFormat
        /// into a new MemoryStream. The encoding happens after GetBitmapAdvanced has released the
        /// session lock.
        /// </summary>
        public MemoryStream GetDrawingStreamAdvanced(NamedObjectBase siplaceProObject, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, ImageFormat imageFormat,
            BoardDisplayModes? boardDisplayModes, bool? bDrawComponents, bool? bDrawLeads, bool? bDrawRose, bool? bDrawPUP, bool? bDrawInkspots, bool? bDrawFlipFlopOutline, bool? bDrawDetectionInkspotHighlight, bool? bDrawLeftHeadTravelArea, bool? bDrawRightHeadTravelArea,
            bool? bDrawStopperPositions, int? nStopperPositionIndex, bool? bShowStatusBar, bool? bShowHeadSymbols, bool? bShowStationaryCameras, bool? bHideIfOmitted, bool? bDrawSupportPinsInPlacingArea, bool? bDrawCustomPlacementRanges, double? dSupportPinLBOOffset,
            double? dSupportPinLBOAngle, bool? bShowUndersideTopology, float? fScaleFactor, ComponentShapeToleranceOptions? componentShapeToleranceOption, ComponentDisplayModes? componentDisplayMode, ComponentPlacementLabelOptions? componentPlacementLabelOption,
            GroupDisplayModes? groupDisplayMode, float? fGridSize, bool? bToolTipsEnabled, OutlineModes? outlineMode)
        {
            // The null check is repeated here so the exception names this method's argument before
            // any work starts.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStreamAdvanced({0},{1},{2},{3},{4},{5},{6})", siplaceProObject, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
            if (siplaceProObject == null)
                throw new ArgumentNullException("siplaceProObject");

            // The options keep their nullable enum types here. The int? casts happen only inside
            // GetBitmapAdvanced.
            Bitmap theBitmap = GetBitmapAdvanced(siplaceProObject, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat,
            boardDisplayModes, bDrawComponents, bDrawLeads, bDrawRose, bDrawPUP, bDrawInkspots, bDrawFlipFlopOutline, bDrawDetectionInkspotHighlight, bDrawLeftHeadTravelArea, bDrawRightHeadTravelArea,
            bDrawStopperPositions, nStopperPositionIndex, bShowStatusBar, bShowHeadSymbols, bShowStationaryCameras, bHideIfOmitted, bDrawSupportPinsInPlacingArea, bDrawCustomPlacementRanges, dSupportPinLBOOffset,
            dSupportPinLBOAngle, bShowUndersideTopology, fScaleFactor, componentShapeToleranceOption, componentDisplayMode, componentPlacementLabelOption, groupDisplayMode, fGridSize, bToolTipsEnabled, outlineMode);
            // A null bitmap gives a null stream rather than an empty one.
            if (theBitmap != null)
            {
                MemoryStream memStream = new MemoryStream();
                theBitmap.Save(memStream, imageFormat);
                // The stream is returned open, positioned after the written data.
                return memStream;
            }
            return null;
        }
        /// <summary>
        /// These overloads take an Identity instead of a NamedObjectBase. Both send only OID_Long
        /// to the service, so they render the same picture for the same OID.
        /// </summary>
        public Bitmap GetBitmap(Identity identity)
        {
            // The Identity overloads follow the same chains as the NamedObjectBase ones. Only the
            // argument type, the name in the null-check exception and the object the OID is read
            // from differ.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0})", identity);
            // Defaults are a 100 by 100 picture, angle 0 and 24-bit RGB. They match the
            // NamedObjectBase overload.
            return GetBitmap(identity, 100, 100, 0, PixelFormat.Format24bppRgb);
        }
        /// <summary>
        /// Size given. Angle 0 and Format24bppRgb are filled in.
        /// </summary>
        public Bitmap GetBitmap(Identity identity, int nPictureWidth, int nPictureHeight)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0},{1},{2})", identity, nPictureWidth, nPictureHeight);
            return GetBitmap(identity, nPictureWidth, nPictureHeight, 0, PixelFormat.Format24bppRgb);
        }
        /// <summary>
        /// Adds the angle and fills in Format24bppRgb.
        /// </summary>
        public Bitmap GetBitmap(Identity identity, int nPictureWidth, int nPictureHeight, double dAngle)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0},{1},{2},{3})", identity, nPictureWidth, nPictureHeight, dAngle);
            return GetBitmap(identity, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb);
        }
        /// <summary>
        /// This is the core Identity request: a null check, the session lock, the retry loop and
        /// GetBitmap_Int_Long, keyed by identity.OID_Long. The Identity stream and buffer chains
        /// end here.
        /// </summary>
        public Bitmap GetBitmap(Identity identity, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat)
        {
            Bitmap theBitmap = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBitmap({0},{1},{2},{3},{4})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
            // The exception names identity, which separates it from the siplaceProObject
            // exceptions of the other overload family.
            if (identity == null)
                throw new ArgumentNullException("identity");

            // The counter starts at zero on every call and is changed only through the helpers'
            // ref parameters.
            int retryAttempts = 0;
            // Holds the same session lock as the NamedObjectBase overloads, so calls made through
            // either argument type are serialized together.
            lock (_session.LockObject)
            {
                // The lock is reentrant. A thread that already holds LockObject can make this call
                // without blocking itself.
                while (retryAttempts < _session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (_session.IsServiceAlive == false)
                        {
                            // The helper receives the counter by reference, and the value it
                            // leaves behind decides whether another pass follows.
                            ReliableChannelHelper.ForceCheckAlive(_session, ref retryAttempts);
                        }
                        else
                        {
                            {
                                // Only the OID of the identity is sent. Other members of Identity
                                // do not affect the request.
                                theBitmap = GetChannel().GetBitmap_Int_Long(identity.OID_Long, nPictureWidth, nPictureHeight, dAngle, (int)pixelFormat);
                                // Ends the loop on the first reply, whatever it is.
                                break;
                            }
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Service may have died.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, _session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        // Service may have died.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, _session);
                    }
                    catch (Exception exc)
                    {
                        // The log text is the same as the NamedObjectBase overload, so the log
                        // alone does not show which overload failed.
                        Logger.DoLog("DrawingEngineSupport:GetBitmap(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
            // Returns the reply, or null if the retry limit was reached first.
            return theBitmap;
        }

        /// <summary>
        /// Identity buffer chain: this overload goes to the six-argument GetDrawingBuffer, then
        /// GetDrawingStream, then GetBitmap. One call makes four debug log calls when debug is on.
        /// </summary>
        public byte[] GetDrawingBuffer(Identity identity)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0})", identity);
            // Width and height default to 0 here, while the Bitmap overloads default to 100.
            return GetDrawingBuffer(identity, 0, 0, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }
        /// <summary>
        /// Size given. Angle 0, Format24bppRgb and Jpeg are filled in.
        /// </summary>
        public byte[] GetDrawingBuffer(Identity identity, int nPictureWidth, int nPictureHeight)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2})", identity, nPictureWidth, nPictureHeight);
            return GetDrawingBuffer(identity, nPictureWidth, nPictureHeight, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }
        /// <summary>
        /// Adds the angle, with the pixel format and encoding still defaulted.
        /// </summary>
        public byte[] GetDrawingBuffer(Identity identity, int nPictureWidth, int nPictureHeight, double dAngle)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2},{3})", identity, nPictureWidth, nPictureHeight, dAngle);
            return GetDrawingBuffer( identity, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg );
        }
        /// <summary>
        /// Only the Jpeg encoding is defaulted.
        /// </summary>
        public byte[] GetDrawingBuffer(Identity identity, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2},{3},{4})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
            return GetDrawingBuffer( identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg );
        }
        /// <summary>
        /// Final Identity buffer overload. It holds no lock and only converts the stream it gets.
        /// </summary>
        public byte[] GetDrawingBuffer(Identity identity, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, ImageFormat imageFormat)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBuffer({0},{1},{2},{3},{4},{5})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
            // The null check happens inside GetDrawingStream, after this method's debug log call.
            MemoryStream theStream = GetDrawingStream(identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
            // ToArray copies only the first theStream.Length bytes, which hold the encoded image.
            return theStream == null ? null : theStream.ToArray();
        }

        /// <summary>
        /// All options are defaulted, including the 0 by 0 size.
        /// </summary>
        public MemoryStream GetDrawingStream(Identity identity)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0})", identity);
            return GetDrawingStream(identity, 0, 0, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }
        /// <summary>
        /// Size given, with angle, pixel format and encoding defaulted.
        /// </summary>
        public MemoryStream GetDrawingStream(Identity identity, int nPictureWidth, int nPictureHeight)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2})", identity, nPictureWidth, nPictureHeight);
            return GetDrawingStream(identity, nPictureWidth, nPictureHeight, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }
        /// <summary>
        /// Adds the angle, with the pixel format and encoding defaulted.
        /// </summary>
        public MemoryStream GetDrawingStream(Identity identity, int nPictureWidth, int nPictureHeight, double dAngle)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2},{3})", identity, nPictureWidth, nPictureHeight, dAngle);
            return GetDrawingStream(identity, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }
        /// <summary>
        /// Only the encoding is defaulted, to Jpeg.
        /// </summary>
        public MemoryStream GetDrawingStream(Identity identity, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2},{3},{4})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
            return GetDrawingStream(identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
        }
        /// <summary>
        /// This is the final Identity stream overload. It checks the identity, gets the bitmap from
        /// the Identity GetBitmap, and encodes it into a new MemoryStream.
        /// </summary>
        public MemoryStream GetDrawingStream(Identity identity, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, ImageFormat imageFormat)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStream({0},{1},{2},{3},{4},{5})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
            // The check runs before GetBitmap is reached, and the exception carries the same name
            // the core method would use.
            if (identity == null)
                throw new ArgumentNullException("identity");

            // May return null when no reply arrived within the retry limit, or when the service
            // itself replied with null.
            Bitmap theBitmap = GetBitmap(identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
            if (theBitmap != null)
            {
                // The bitmap is encoded in the requested format, which is JPEG unless the caller
                // names another. The stream is left positioned at its end.
                MemoryStream memStream = new MemoryStream();
                theBitmap.Save(memStream, imageFormat);
                return memStream;
            }
            // Null stream for a null bitmap.
            return null;
        }
  /// <summary>
  /// Identity board overloads with the same 100 by 100, angle 0, 24-bit RGB defaults as the
  /// NamedObjectBase board overloads.
  /// </summary>
  public Bitmap GetBoardBitmap(Identity identity, BoardSide boardSide)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1})", identity, boardSide);
            return this.GetBoardBitmap(identity, boardSide, 100, 100, 0, PixelFormat.Format24bppRgb);
        }

  /// <summary>
  /// Size given. Angle 0 and Format24bppRgb are filled in.
  /// </summary>
  public Bitmap GetBoardBitmap(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight)
        {
            // The debug arguments list the board side last, not in parameter order.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1},{2},{3})", identity, nPictureWidth, nPictureHeight, boardSide);
            return this.GetBoardBitmap(identity, boardSide, nPictureWidth, nPictureHeight, 0, PixelFormat.Format24bppRgb);
        }

        /// <summary>
        /// Adds the angle and fills in Format24bppRgb.
        /// </summary>
        public Bitmap GetBoardBitmap(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1},{2},{3},{4})", identity, nPictureWidth, nPictureHeight, dAngle, boardSide);
	        return GetBoardBitmap(identity,boardSide, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb);
        }

        /// <summary>
        /// This is the core Identity board request. It checks the identity, then runs the locked
        /// retry loop against GetBoardBitmap_Int_Long with identity.OID_Long.
        /// </summary>
        public Bitmap GetBoardBitmap(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat)
        {
            Bitmap theBitmap = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardBitmap({0},{1},{2},{3},{4},{5})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
            // Thrown before the lock is taken. boardSide is a value type and is sent unchecked.
            if (identity == null)
                throw new ArgumentNullException("identity");

            int retryAttempts = 0;
            // Uses the same session lock and retry rules as the other drawing calls. A retry limit
            // reached without a reply returns null.
            lock (_session.LockObject)
            {
                // A limit of 0 or less skips the body, and null is returned.
                while (retryAttempts < _session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (_session.IsServiceAlive == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(_session, ref retryAttempts);
                        }
                        else
                        {
                            {
                                // The board side and pixel format are sent as integer enum values.
                                theBitmap = GetChannel().GetBoardBitmap_Int_Long(identity.OID_Long, nPictureWidth, nPictureHeight, dAngle, (int)pixelFormat, (int)boardSide);
                                // Leaves the loop on the first reply, including a null reply.
                                break;
                            }
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Service may have died.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, _session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        // Service may have died.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, _session);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("DrawingEngineSupport:GetBoardBitmap(): Got exception!", Logger.LogLevel.Error, exc);
                        // Rethrows without retrying, keeping the original stack trace. The lock is
                        // released on the way out.
                        throw;
                    }
                }
            }
            // Returns the reply, or null when the retry limit was reached without one.
            return theBitmap;
        }

        /// <summary>
        /// Identity board buffer chain: this overload goes to the seven-argument
        /// GetBoardDrawingBuffer, then GetBoardDrawingStream, then GetBoardBitmap.
        /// </summary>
        public byte[] GetBoardDrawingBuffer(Identity identity, BoardSide boardSide)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1})", identity, boardSide);
            // Defaults are a size of 0 by 0, angle 0, 24-bit RGB and JPEG.
            return this.GetBoardDrawingBuffer(identity, boardSide, 0, 0, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Size given. Angle 0, Format24bppRgb and Jpeg are filled in.
        /// </summary>
        public byte[] GetBoardDrawingBuffer(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3})", identity, nPictureWidth, nPictureHeight, boardSide);
            return this.GetBoardDrawingBuffer(identity, boardSide, nPictureWidth, nPictureHeight, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Adds the angle, while the pixel format and encoding stay defaulted.
        /// </summary>
        public byte[] GetBoardDrawingBuffer(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3},{4})", identity, nPictureWidth, nPictureHeight, dAngle, boardSide);
            return this.GetBoardDrawingBuffer(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Only the Jpeg encoding is defaulted.
        /// </summary>
        public byte[] GetBoardDrawingBuffer(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3},{4},{5})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
            return GetBoardDrawingBuffer(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Final Identity board buffer overload. It only copies the stream it receives, and the
        /// null check happens in GetBoardDrawingStream.
        /// </summary>
        public byte[] GetBoardDrawingBuffer(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, ImageFormat imageFormat)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingBuffer({0},{1},{2},{3},{4},{5},{6})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
            MemoryStream theStream = GetBoardDrawingStream(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat);
            // ToArray copies only the first theStream.Length bytes, which hold the encoded image.
            return theStream == null ? null : theStream.ToArray();
        }

        /// <summary>
        /// Board stream defaults are 0 by 0, angle 0, Format24bppRgb and Jpeg.
        /// </summary>
        public MemoryStream GetBoardDrawingStream(Identity identity, BoardSide boardSide)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1})", identity, boardSide);
            return this.GetBoardDrawingStream(identity, boardSide, 0, 0, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Size given, with the other values defaulted.
        /// </summary>
        public MemoryStream GetBoardDrawingStream(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3})", identity, nPictureWidth, nPictureHeight, boardSide);
            return this.GetBoardDrawingStream(identity, boardSide, nPictureWidth, nPictureHeight, 0, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Adds the angle.
        /// </summary>
        public MemoryStream GetBoardDrawingStream(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3},{4})", identity, nPictureWidth, nPictureHeight, dAngle, boardSide);
            return this.GetBoardDrawingStream(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, PixelFormat.Format24bppRgb, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Only the encoding is defaulted.
        /// </summary>
        public MemoryStream GetBoardDrawingStream(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3},{4},{5})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
            return this.GetBoardDrawingStream(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, ImageFormat.Jpeg);
        }

        /// <summary>
        /// Final Identity board stream overload. It checks the identity, gets the bitmap, and
        /// encodes it in imageFormat.
        /// </summary>
        public MemoryStream GetBoardDrawingStream(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, ImageFormat imageFormat)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBoardDrawingStream({0},{1},{2},{3},{4},{5},{6})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
            if (identity == null)
                throw new ArgumentNullException("identity");

            // Returns after the session lock is released, so the encoding below runs outside the
            // lock.
            Bitmap theBitmap = this.GetBoardBitmap(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat);
            if (theBitmap != null)
            {
                MemoryStream memStream = new MemoryStream();
                // Save leaves the position at the end, so a reader must rewind before reading.
                theBitmap.Save(memStream, imageFormat);
                // The stream is returned open and is not disposed here.
                return memStream;
            }
            // Null when GetBoardBitmap returned null.
            return null;
        }

        /// <summary>
        /// This is the core Identity advanced request. It has the same structure as the
        /// NamedObjectBase overload, but its key is identity.OID_Long.
        /// </summary>
        public Bitmap GetBitmapAdvanced(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat,
            BoardDisplayModes? boardDisplayModes, bool? bDrawComponents, bool? bDrawLeads, bool? bDrawRose, bool? bDrawPUP, bool? bDrawInkspots, bool? bDrawFlipFlopOutline, bool? bDrawDetectionInkspotHighlight, bool? bDrawLeftHeadTravelArea, bool? bDrawRightHeadTravelArea,
            bool? bDrawStopperPositions, int? nStopperPositionIndex, bool? bShowStatusBar, bool? bShowHeadSymbols, bool? bShowStationaryCameras, bool? bHideIfOmitted, bool? bDrawSupportPinsInPlacingArea, bool? bDrawCustomPlacementRanges, double? dSupportPinLBOOffset,
            double? dSupportPinLBOAngle, bool? bShowUndersideTopology, float? fScaleFactor, ComponentShapeToleranceOptions? componentShapeToleranceOption, ComponentDisplayModes? componentDisplayMode, ComponentPlacementLabelOptions? componentPlacementLabelOption,
            GroupDisplayModes? groupDisplayMode, float? fGridSize, bool? bToolTipsEnabled, OutlineModes? outlineMode)
        {
            Bitmap theBitmap = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetBitmapAdvanced({0},{1},{2},{3},{4},{5})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, boardSide);
            // Checked before the lock. The nullable options are not validated.
            if (identity == null)
                throw new ArgumentNullException("identity");

            // The counter is fresh per call, so earlier failures on the session do not use up this
            // call's retries.
            int retryAttempts = 0;
            // Uses the same session lock and retry rules as the NamedObjectBase overload of
            // GetBitmapAdvanced.
            lock (_session.LockObject)
            {
                // With a limit of 0 or less, null is returned without a service call.
                while (retryAttempts < _session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (_session.IsServiceAlive == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(_session, ref retryAttempts);
                        }
                        else
                        {
                            {
                                // Argument order and the int? casts must stay in step with the
                                // service contract. Null options stay null.
                                theBitmap = GetChannel().GetBitmapAdvanced_Int_Long(identity.OID_Long, nPictureWidth, nPictureHeight, dAngle, (int)pixelFormat, (int)boardSide, (int?)boardDisplayModes, bDrawComponents, bDrawLeads, bDrawRose, bDrawPUP, bDrawInkspots,
                                    bDrawFlipFlopOutline, bDrawDetectionInkspotHighlight, bDrawLeftHeadTravelArea, bDrawRightHeadTravelArea, bDrawStopperPositions, nStopperPositionIndex, bShowStatusBar, bShowHeadSymbols, bShowStationaryCameras, bHideIfOmitted, bDrawSupportPinsInPlacingArea,
                                    bDrawCustomPlacementRanges, dSupportPinLBOOffset, dSupportPinLBOAngle, bShowUndersideTopology, fScaleFactor, (int?)componentShapeToleranceOption, (int?)componentDisplayMode, (int?)componentPlacementLabelOption,
                                    (int?)groupDisplayMode, fGridSize, bToolTipsEnabled, (int?)outlineMode);
                                // Exits on the first reply, whatever its value.
                                break;
                            }


                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Service may have died.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, _session);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        // Service may have died.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, _session);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("DrawingEngineSupport:GetBitmapAdvanced(): Got exception!", Logger.LogLevel.Error, exc);
                        // Logs under the GetBitmapAdvanced name, then rethrows without a retry.
                        throw;
                    }
                }
            }
            // Returns the reply, or null when the retry limit was reached first.
            return theBitmap;
        }

        /// <summary>
        /// Forwards every option unchanged and in the same order through GetDrawingStreamAdvanced.
        /// The caller passes null for options left unset.
        /// </summary>
        public byte[] GetDrawingBufferAdvanced(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, ImageFormat imageFormat,
            BoardDisplayModes? boardDisplayModes, bool? bDrawComponents, bool? bDrawLeads, bool? bDrawRose, bool? bDrawPUP, bool? bDrawInkspots, bool? bDrawFlipFlopOutline, bool? bDrawDetectionInkspotHighlight, bool? bDrawLeftHeadTravelArea, bool? bDrawRightHeadTravelArea,
            bool? bDrawStopperPositions, int? nStopperPositionIndex, bool? bShowStatusBar, bool? bShowHeadSymbols, bool? bShowStationaryCameras, bool? bHideIfOmitted, bool? bDrawSupportPinsInPlacingArea, bool? bDrawCustomPlacementRanges, double? dSupportPinLBOOffset,
            double? dSupportPinLBOAngle, bool? bShowUndersideTopology, float? fScaleFactor, ComponentShapeToleranceOptions? componentShapeToleranceOption, ComponentDisplayModes? componentDisplayMode, ComponentPlacementLabelOptions? componentPlacementLabelOption,
            GroupDisplayModes? groupDisplayMode, float? fGridSize, bool? bToolTipsEnabled, OutlineModes? outlineMode)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingBufferAdvanced({0},{1},{2},{3},{4},{5},{6})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
            // The null check happens inside the stream method, after this method's debug log call.
            MemoryStream theStream = GetDrawingStreamAdvanced(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat,
            boardDisplayModes, bDrawComponents, bDrawLeads, bDrawRose, bDrawPUP, bDrawInkspots, bDrawFlipFlopOutline, bDrawDetectionInkspotHighlight, bDrawLeftHeadTravelArea, bDrawRightHeadTravelArea,
            bDrawStopperPositions, nStopperPositionIndex, bShowStatusBar, bShowHeadSymbols, bShowStationaryCameras, bHideIfOmitted, bDrawSupportPinsInPlacingArea, bDrawCustomPlacementRanges, dSupportPinLBOOffset,
            dSupportPinLBOAngle, bShowUndersideTopology, fScaleFactor, componentShapeToleranceOption, componentDisplayMode, componentPlacementLabelOption,
            groupDisplayMode, fGridSize, bToolTipsEnabled, outlineMode);
            // ToArray copies only the first theStream.Length bytes, which hold the encoded image.
            return theStream == null ? null : theStream.ToArray();
        }

        /// <summary>
        /// Checks the identity, asks GetBitmapAdvanced for the picture, and encodes it into a new
        /// MemoryStream after the lock has been released.
        /// </summary>
        public MemoryStream GetDrawingStreamAdvanced(Identity identity, BoardSide boardSide, int nPictureWidth, int nPictureHeight, double dAngle, PixelFormat pixelFormat, ImageFormat imageFormat,
            BoardDisplayModes? boardDisplayModes, bool? bDrawComponents, bool? bDrawLeads, bool? bDrawRose, bool? bDrawPUP, bool? bDrawInkspots, bool? bDrawFlipFlopOutline, bool? bDrawDetectionInkspotHighlight, bool? bDrawLeftHeadTravelArea, bool? bDrawRightHeadTravelArea,
            bool? bDrawStopperPositions, int? nStopperPositionIndex, bool? bShowStatusBar, bool? bShowHeadSymbols, bool? bShowStationaryCameras, bool? bHideIfOmitted, bool? bDrawSupportPinsInPlacingArea, bool? bDrawCustomPlacementRanges, double? dSupportPinLBOOffset,
            double? dSupportPinLBOAngle, bool? bShowUndersideTopology, float? fScaleFactor, ComponentShapeToleranceOptions? componentShapeToleranceOption, ComponentDisplayModes? componentDisplayMode, ComponentPlacementLabelOptions? componentPlacementLabelOption,
            GroupDisplayModes? groupDisplayMode, float? fGridSize, bool? bToolTipsEnabled, OutlineModes? outlineMode)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DrawingEngineSupport:GetDrawingStreamAdvanced({0},{1},{2},{3},{4},{5},{6})", identity, nPictureWidth, nPictureHeight, dAngle, pixelFormat, imageFormat, boardSide);
            // Thrown here before any request is made, naming identity.
            if (identity == null)
                throw new ArgumentNullException("identity");

            Bitmap theBitmap = GetBitmapAdvanced(identity, boardSide, nPictureWidth, nPictureHeight, dAngle, pixelFormat,
            boardDisplayModes, bDrawComponents, bDrawLeads, bDrawRose, bDrawPUP, bDrawInkspots, bDrawFlipFlopOutline, bDrawDetectionInkspotHighlight, bDrawLeftHeadTravelArea, bDrawRightHeadTravelArea,
            bDrawStopperPositions, nStopperPositionIndex, bShowStatusBar, bShowHeadSymbols, bShowStationaryCameras, bHideIfOmitted, bDrawSupportPinsInPlacingArea, bDrawCustomPlacementRanges, dSupportPinLBOOffset,
            dSupportPinLBOAngle, bShowUndersideTopology, fScaleFactor, componentShapeToleranceOption, componentDisplayMode, componentPlacementLabelOption, groupDisplayMode, fGridSize, bToolTipsEnabled, outlineMode);
            // A null bitmap, from an exhausted retry limit or a null reply, gives a null stream.
            if (theBitmap != null)
            {
                // A new expandable stream is created per call, so its size follows the encoded
                // image.
                MemoryStream memStream = new MemoryStream();
                theBitmap.Save(memStream, imageFormat);
                return memStream;
            }
            // Null when GetBitmapAdvanced returned null.
            return null;
        }
        /// <summary>
        /// Every call asks SessionManager for the channel again, so after a reconnect the next
        /// attempt uses whatever channel the session now holds.
        /// </summary>
        private  IDrawingEngineSupport GetChannel()
        {
            // The string names the contract used to look up the channel for this session. It must
            // match the name under which the channel is registered.
            return SessionManager.GetChannel<IDrawingEngineSupport>("IDrawingEngineSupport", _session);
        }

    }

}
