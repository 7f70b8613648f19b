/*
 * Adapts a .NET Stream to the COM IStream interface by forwarding each call to the wrapped stream
 * and writing counts or positions through the caller's optional out-pointers. Revert, region
 * locking and cloning are not forwarded and throw NotSupportedException.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;

namespace MeltaRex.Desktop.Ui.Views.Preview
{
    /// <summary>
    /// Hands a .NET stream to a preview handler that initialises from a COM IStream.
    /// </summary>
    internal class StreamWrapper : IStream
    {
        private readonly Stream _stream;

        public StreamWrapper(Stream stream)
        {
            _stream = stream;
        }

        /// <summary>
        /// Reads up to cb bytes from the current position, and fewer may come back, with 0 at the
        /// end of the stream. The count is written only when a pointer was passed.
        /// </summary>
        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            int read = _stream.Read(pv, 0, cb);
            if (pcbRead != IntPtr.Zero)
                Marshal.WriteInt32(pcbRead, read);
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            _stream.Write(pv, 0, cb);
            // Stream.Write either writes all cb bytes or throws, so cb is reported as the count.
            if (pcbWritten != IntPtr.Zero)
                Marshal.WriteInt32(pcbWritten, cb);
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            // The cast works because the COM seek origins set, current and end are 0, 1 and 2, the
            // same values as SeekOrigin.Begin, Current and End.
            long position = _stream.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero)
                Marshal.WriteInt64(plibNewPosition, position);
        }

        public void SetSize(long libNewSize)
        {
            _stream.SetLength(libNewSize);
        }

        /// <summary>
        /// Makes one read of up to cb bytes and passes what was read to pstm, reporting that same
        /// count as both read and written.
        /// </summary>
        public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
        {
            byte[] buffer = new byte[cb];
            int read = _stream.Read(buffer, 0, (int)cb);
            pstm.Write(buffer, read, IntPtr.Zero);
            if (pcbRead != IntPtr.Zero)
                Marshal.WriteInt64(pcbRead, read);
            if (pcbWritten != IntPtr.Zero)
                Marshal.WriteInt64(pcbWritten, read);
        }

        public void Commit(int grfCommitFlags)
        {
            _stream.Flush();
        }

        public void Revert()
        {
            throw new NotSupportedException();
        }

        public void LockRegion(long libOffset, long cb, int dwLockType)
        {
            throw new NotSupportedException();
        }

        public void UnlockRegion(long libOffset, long cb, int dwLockType)
        {
            throw new NotSupportedException();
        }

        public void Stat(out STATSTG pstatstg, int grfStatFlag)
        {
            // Only the type and the wrapped stream's length are filled in; every other STATSTG
            // field keeps its default.
            pstatstg = new STATSTG { type = 2, cbSize = _stream.Length };
        }

        public void Clone(out IStream ppstm)
        {
            throw new NotSupportedException();
        }
    }
}
