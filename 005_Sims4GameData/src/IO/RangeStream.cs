/*
 * Presents a fixed window of a seekable stream, from an absolute offset for a given size, as a
 * stream of its own. Callers see positions relative to the window start, while m_Position tracks
 * the absolute position in the wrapped stream. Seeks and reads are clamped to the window end,
 * writes past it throw, and length changes are refused. Disposal closes the wrapped stream only
 * when leave-open is false.
 */
using System;
using System.IO;

namespace Sims4.GameData.IO
{
	public class RangeStream : BaseWrapperStream
	{
		#region Const

		#region .error

		private const string
			error_base_nonSeekable = "Non seekable stream is not supported.",
			error_stream_tooSmall = "The partial stream is too small.",
			error_cant_setLength = "Cannot set length on partial stream.";

		#endregion

		#endregion

		#region Instance data

		private long m_Offset;
		private long m_Size;
		/// <summary>
		/// Absolute position in the wrapped stream. Read, Write and EndRead advance it by the bytes
		/// moved, and Seek and EndWrite resync it from the wrapped stream.
		/// </summary>
		private long m_Position;
		/// <summary>
		/// When false, CanWrite reports false and Write, BeginWrite and Flush throw
		/// NotSupportedException.
		/// </summary>
		private bool m_Writable;
		private bool m_LeaveOpen;

		#endregion

		#region Properties

		#region .overrides

		public override bool CanRead
		{
			get { return m_WrappedStream.CanRead; }
		}

		public override bool CanSeek
		{
			get { return m_WrappedStream.CanSeek; }
		}

		public override bool CanWrite
		{
			get { return (m_Writable && m_WrappedStream.CanWrite); }
		}

		public override long Length
		{
			get
			{
				// After adding support for multi-segment parts, we need to restrict
				// reading & writing only to the virtual size...
				// ...and not throw exceptions here for public access.
				_ = m_WrappedStream.Length;
				return m_Size;
			}
		}

		public override long Position
		{
			// The value is read from the wrapped stream and shifted by the window start, so it
			// follows any movement of the wrapped stream.
			get { return m_WrappedStream.Position - m_Offset; }
			set
			{
				// The value is clamped only at the window end. With offset 100 and size 200,
				// setting 500 gives absolute 600, which is cut to 300, so Position then reads 200.
				value = value + m_Offset;
				if (value > m_Offset + m_Size)
					value = m_Offset + m_Size;
				m_WrappedStream.Position = value;
				m_Position = value;
			}
		}

		public override bool CanTimeout
		{
			get { return (m_WrappedStream.CanTimeout); }
		}

		public override int ReadTimeout
		{
			get { return m_WrappedStream.ReadTimeout; }
			set { m_WrappedStream.ReadTimeout = value; }
		}

		public override int WriteTimeout
		{
			get { return m_WrappedStream.WriteTimeout; }
			set { m_WrappedStream.WriteTimeout = value; }
		}

		#endregion

		#endregion

		/// <summary>
		/// Creates a read-only window that leaves the wrapped stream open on dispose.
		/// </summary>
		public RangeStream(Stream parentStream, long offset, long size)
			: this(parentStream, offset, size, false, true)
		{
		}

		public RangeStream(Stream parentStream, long offset, long size, bool writable, bool leaveOpen)
			: base(parentStream)
		{
			m_Offset = offset;
			m_Size = size;
			m_Writable = writable;
			m_LeaveOpen = leaveOpen;

			// Moves the wrapped stream to the window start at once, so reading begins at relative
			// position 0.
			if (m_WrappedStream.CanSeek) {
				m_WrappedStream.Position = offset;
				m_Position = offset;
			} else {
				throw new NotSupportedException(error_base_nonSeekable);
			}
		}


		#region .methods

		public override long Seek(long offset, SeekOrigin origin)
		{
			// Each case turns the request into a position inside [m_Offset, m_Offset + m_Size].
			// With offset 100 and size 200, Seek(-5, Begin) becomes absolute 100 and returns 0.
			switch (origin) {
				case SeekOrigin.Current:
					// Current stays a relative move, with the delta cut so the result lands in the
					// window. From m_Position 250, Seek(80, Current) becomes a move of 50 to 300.
					if (m_Position + offset > m_Offset + m_Size)
						offset = m_Offset + m_Size - m_Position;
					if (m_Position + offset < m_Offset)
						offset = m_Offset - m_Position;
					break;
				case SeekOrigin.Begin:
					offset += m_Offset;
					if (offset > m_Offset + m_Size)
						offset = m_Offset + m_Size;
					if (offset < m_Offset)
						offset = m_Offset;

					break;
				case SeekOrigin.End:
					// Converts a range-end offset into an absolute one from the parent's start.
					offset += (m_Offset + m_Size);
					if (offset > m_Offset + m_Size)
						offset = m_Offset + m_Size;
					if (offset < m_Offset)
						offset = m_Offset;
					// The value is now absolute, so the wrapped stream seeks from its beginning.
					// With offset 100 and size 200, Seek(-10, End) gives 290 and returns 190.
					origin = SeekOrigin.Begin;
					break;
			}

			m_Position = m_WrappedStream.Seek(offset, origin);
			return m_Position - m_Offset;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (m_Position >= m_Offset + m_Size)
				return 0;

			// Count is cut to what remains in the window. From m_Position 290 with the window end
			// at 300, a request for 50 reads at most 10.
			if (m_Position + count > m_Offset + m_Size)
				count = (int)(m_Offset + m_Size - m_Position);
			int i = m_WrappedStream.Read(buffer, offset, count);
			m_Position += i;
			return i;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (!m_Writable)
				throw new NotSupportedException("Stream is readonly.");

			// A write crossing the window end throws before any byte is written, with no partial
			// write.
			if (m_Position + count > m_Offset + m_Size)
				throw new NotSupportedException(error_stream_tooSmall);

			m_WrappedStream.Write(buffer, offset, count);
			m_Position += count;
		}

		public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
		{
			// This uses the same clamping as Read, but m_Position advances only in EndRead, once
			// the byte count is known.
			if (m_Position >= m_Offset + m_Size) {
				count = 0;
			} else if (m_Position + count > m_Offset + m_Size) {
				count = (int)(m_Offset + m_Size - m_Position);
			}

			return m_WrappedStream.BeginRead(buffer, offset, count, callback, state);
		}

		public override int EndRead(IAsyncResult asyncResult)
		{
			int i = m_WrappedStream.EndRead(asyncResult);
			m_Position += i;
			return i;
		}

		public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
		{
			if (!m_Writable)
				throw new NotSupportedException("Stream is readonly.");

			if (m_Position + count > m_Offset + m_Size)
				throw new NotSupportedException(error_stream_tooSmall);

			return m_WrappedStream.BeginWrite(buffer, offset, count, callback, state);
		}

		public override void EndWrite(IAsyncResult asyncResult)
		{
			m_WrappedStream.EndWrite(asyncResult);
			// Position is resynced here because BeginWrite does not advance m_Position.
			m_Position = m_WrappedStream.Position;
		}

		public override void Flush()
		{
			if (!m_Writable)
				throw new NotSupportedException("Stream is readonly.");

			m_WrappedStream.Flush();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException(error_cant_setLength);
		}
		#endregion

		protected sealed override void Dispose(bool disposing)
		{
			try {
				// The reference is cleared in finally whether or not it was closed, so later calls
				// that use it on this instance fail.
				if (disposing && !m_LeaveOpen)
					m_WrappedStream.Close();
			} finally {
				base.Dispose(disposing);
				m_WrappedStream = null;
			}
		}
	}
}
