/*
 * Decodes protocol buffer wire data, where each field is a varint tag followed by a value whose
 * layout depends on the tag's wire type. ReadAllMessages reads tags in a loop and looks up each
 * field number in the optional ProtoFieldInfo descriptors. It then sends the value through
 * ReadMessageValue to a reader for that wire type, which fills the ProtoFieldResult passed by ref.
 * The value is typed when a descriptor gives a type, and is a long or raw bytes otherwise.
 * Length-delimited payloads come from ReadLengthDelimited, and packed repeated scalars are split
 * by ReadBinary or GetPackedValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ProtoBuffer.Serialization
{
	public class ProtoReader : IDisposable
	{
		#region fields
		/// <summary>
		/// Stream used by the overloads that take no stream or data argument; Dispose sets it to
		/// null.
		/// </summary>
		private Stream m_BaseStream;

		/// <summary>
		/// When false, Dispose closes the stream as well as dropping it.
		/// </summary>
		private bool _leaveOpen;
		#endregion

		#region constructors
		/// <summary>
		/// Initializes a new instance of the is-a ProtoBuffer.Serialization.ProtoReader object.
		/// </summary>
		/// <param name="stream">Stream to read from.</param>
		/// <param name="leaveOpen">True to leave the stream open, false to close the stream when the reader is disposed.</param>
		public ProtoReader(Stream stream, bool leaveOpen = true)
		{
			if (stream == null) { throw new ArgumentNullException(); }
			m_BaseStream = stream;
			_leaveOpen = leaveOpen;
		}

		/// <summary>
		/// Initializes a new instance of the is-a ProtoBuffer.Serialization.ProtoReader object.
		/// </summary>
		public ProtoReader()
		{
			// With no stream, only the overloads taking a byte[] or Stream argument can be used;
			// ReadNextMessage and the fields-only ReadAllMessages need m_BaseStream.
			m_BaseStream = null;
			_leaveOpen = false;
		}
		#endregion

		#region properties
		public Stream BaseStream { get { return m_BaseStream; } }
		#endregion

		#region read methods
		public ProtoFieldResult[] ReadAllMessages(byte[] data, params ProtoFieldInfo[] fields)
		{
			using (var sm = new MemoryStream(data)) {
				return ReadAllMessages(sm, fields);
			}
		}

		/// <summary>
		/// Reads fields until the stream ends, a value read reports failure, or anything throws.
		/// Exceptions are swallowed, so the caller gets every field decoded before the problem and
		/// no error. index numbers the fields in the order they appear.
		/// </summary>
		public ProtoFieldResult[] ReadAllMessages(Stream s, params ProtoFieldInfo[] fields)
		{
			List<ProtoFieldResult> lst = new List<ProtoFieldResult>();
			try {
				int index = 0;
				for (; ; ) {
					// ReadVarInt32 returns -1 whenever the stream ends, including partway through
					// a tag, so -1 ends the loop normally.
					var tag = ReadVarInt32(s);
					if (tag == -1) { break; }
					// A zero tag throws; the catch below ends the loop and keeps the fields
					// already read.
					if (tag == 0) { throw new InvalidDataException(); }
					ProtoFieldResult r = new ProtoFieldResult(tag);
					r.index = index++;

					// Only the first descriptor with a matching number is used; later duplicates
					// are ignored.
					var info = fields != null
						? fields.FirstOrDefault((k) => { return k.number == r.number; })
						: null;
					// A descriptor with number zero or less is treated like no descriptor, giving
					// an untyped read.
					if (info != null && info.number > 0) {
						if (r.number != info.number) { throw new Exception(); }
						r.name = info.name;
						// A length-delimited run of a scalar type is packed, whatever the field says.
						ReadMessageValue(s, ref r, info.type, r.wire_type == WireType.String && info.type != ValueTypes.String);
					} else {
						// Untyped reads return a long for varints and byte arrays for every other
						// wire type.
						ReadMessageValue(s, ref r);
					}

					// A failed value read ends the loop without adding that field.
					if (!r.success) { break; }
					lst.Add(r);
				}
			} catch (Exception) {
			}
			return lst.ToArray();
		}

		public ProtoFieldResult[] ReadAllMessages(params ProtoFieldInfo[] fields) { return ReadAllMessages(m_BaseStream, fields); }

		public ProtoFieldResult ReadNextMessage()
		{
			// Unlike ReadAllMessages, this lets exceptions reach the caller. At end of stream the
			// tag is -1, so no value is read.
			ProtoFieldResult r = new ProtoFieldResult(ReadVarInt32(m_BaseStream));
			if (r.tag > 0) {
				ReadMessageValue(m_BaseStream, ref r);
			}
			return r;
		}

		private void ReadMessageValue(Stream s, ref ProtoFieldResult r, ValueTypes type = ValueTypes.Unknown, bool ispacked = false)
		{
			// Wire types other than these four throw.
			switch (r.wire_type) {
				case WireType.Variant:
					ReadVariant(s, ref r, type, ispacked); break;
				case WireType.Fixed64:
					ReadFixed64(s, ref r, type, ispacked); break;
				case WireType.String:
					ReadBinary(s, ref r, type, ispacked); break;
				case WireType.Fixed32:
					ReadFixed32(s, ref r, type, ispacked); break;
				default:
					throw new Exception();
			}
		}

		/// <summary>
		/// Reads up to ten bytes into a long and then narrows it to the requested type.
		/// </summary>
		private void ReadVariant(Stream s, ref ProtoFieldResult r, ValueTypes type, bool ispacked = false)
		{
			long v;
			// success is false at end of stream or on an overlong varint, but the partial value is
			// still converted and stored.
			r.success = this.TryReadVarInt64(s, out v);
			switch (type) {
				case ValueTypes.Int32:
				case ValueTypes.Enum:
					// Casting keeps the low 32 bits, so a negative int sent in ten-byte form comes
					// back as its original value.
					r.value = (int)v; break;
				case ValueTypes.Int64:
					r.value = v; break;
				case ValueTypes.UInt32:
					r.value = (uint)v; break;
				case ValueTypes.UInt64:
					r.value = (ulong)v; break;
				case ValueTypes.Bool:
					// Only exactly 1 becomes true; 2 or more becomes false.
					r.value = v == 1 ? true : false; break;
				case ValueTypes.SInt32:
					// Zigzag decode: v=3 gives -1 ^ 1 = -2, and v=4 gives 0 ^ 2 = 2. The mask
					// clears the bit that the arithmetic shift copies in from the sign.
					r.value = -((int)v & 1) ^ ((int)v >> 1 & int.MaxValue);
					break;
				case ValueTypes.SInt64:
					r.value = -(v & 1) ^ (v >> 1 & long.MaxValue);
					break;
				default:
					r.value = v; break;
			}
		}

		private void ReadFixed32(Stream s, ref ProtoFieldResult r, ValueTypes type, bool ispacked = false)
		{
			byte[] d = new byte[4];
			// Expects a single Read call to return all four bytes; fewer throws. BitConverter uses
			// the machine's byte order.
			if (s.Read(d, 0, 4) != 4) { throw new Exception(); }

			switch (type) {
				case ValueTypes.Fixed32:
					r.value = BitConverter.ToUInt32(d, 0); break;
				case ValueTypes.SFixed32:
					r.value = BitConverter.ToInt32(d, 0); break;
				case ValueTypes.Float:
					r.value = BitConverter.ToSingle(d, 0); break;
				default:
					r.value = d; break;
			}
			r.success = true;
		}

		private void ReadFixed64(Stream s, ref ProtoFieldResult r, ValueTypes type, bool ispacked = false)
		{
			byte[] d = new byte[8];
			// Same single-Read rule as ReadFixed32, for eight bytes.
			if (s.Read(d, 0, 8) != 8) { throw new Exception(); }

			switch (type) {
				case ValueTypes.Fixed64:
					r.value = BitConverter.ToUInt64(d, 0); break;
				case ValueTypes.SFixed64:
					r.value = BitConverter.ToInt64(d, 0); break;
				case ValueTypes.Double:
					r.value = BitConverter.ToDouble(d, 0); break;
				default:
					r.value = d; break;
			}
			r.success = true;
		}

		/// <summary>
		/// Reads the length prefix and then the payload. When packed, it splits the payload into an
		/// array of the element type instead of returning the bytes.
		/// </summary>
		private void ReadBinary(Stream s, ref ProtoFieldResult r, ValueTypes type, bool ispacked = false)
		{
			int v = this.ReadVarInt32(s);
			byte[] d = ReadLengthDelimited(s, v);
			if (ispacked) {
				Array val = null;
				switch (type) {
					// Fixed-width element counts come from the byte length: 12 bytes >> 2 gives 3
					// uints, and 16 bytes >> 3 gives 2 doubles.
					case ValueTypes.Fixed32: val = new uint[v >> 2]; break;
					case ValueTypes.SFixed32: val = new int[v >> 2]; break;
					case ValueTypes.Float: val = new float[v >> 2]; break;
					case ValueTypes.Fixed64: val = new ulong[v >> 3]; break;
					case ValueTypes.SFixed64: val = new long[v >> 3]; break;
					case ValueTypes.Double: val = new double[v >> 3]; break;
					// Bools take one byte each and are copied raw below.
					case ValueTypes.Bool: val = new bool[v]; break;
					case ValueTypes.Int32:
					case ValueTypes.UInt32:
					case ValueTypes.Enum:
					case ValueTypes.SInt32:
						// Varint elements are decoded one after another from a stream over the
						// payload until it runs out.
						List<int> vlst1 = new List<int>();
						using (MemoryStream sm1 = new MemoryStream(d)) {
							int vv1;
							if (type == ValueTypes.SInt32) {
								// SInt32 elements are zigzag decoded as each one is read.
								while (this.TryReadVarInt32(sm1, out vv1))
									vlst1.Add((vv1 >> 1 & int.MaxValue) ^ -(vv1 & 1));
							} else {
								while (this.TryReadVarInt32(sm1, out vv1))
									vlst1.Add(vv1);
							}
						}
						// uint results are the same 32-bit patterns as the int list, copied byte
						// for byte, so 0xFFFFFFFF read as -1 becomes 4294967295.
						if (type == ValueTypes.UInt32) {
							uint[] val1 = new uint[vlst1.Count];
							// Skips the copy when the payload held no elements.
							if (val1.Length > 0) { Buffer.BlockCopy(vlst1.ToArray(), 0, val1, 0, vlst1.Count << 2); }
							r.value = val1;
						} else {
							r.value = vlst1.ToArray();
						}
						r.success = true;
						return;
					case ValueTypes.Int64:
					case ValueTypes.UInt64:
					case ValueTypes.SInt64:
						List<long> vlst = new List<long>();
						using (MemoryStream sm = new MemoryStream(d)) {
							long vv;
							if (type == ValueTypes.SInt64) {
								while (this.TryReadVarInt64(sm, out vv))
									vlst.Add((vv >> 1 & long.MaxValue) ^ -(vv & 1));
							} else {
								while (this.TryReadVarInt64(sm, out vv))
									vlst.Add(vv);
							}
						}
						if (type == ValueTypes.UInt64) {
							ulong[] val1 = new ulong[vlst.Count];
							if (val1.Length > 0) { Buffer.BlockCopy(vlst.ToArray(), 0, val1, 0, vlst.Count << 3); }
							r.value = val1;
						} else {
							r.value = vlst.ToArray();
						}
						r.success = true;
						return;
					// Types with no packed form return the raw payload.
					default:
						r.value = d;
						r.success = true;
						return;
				}
				// Fixed-width and bool arrays are filled by copying the payload bytes directly.
				if (val != null && val.Length > 0) { Buffer.BlockCopy(d, 0, val, 0, d.Length); }
				r.value = val;
			} else {
				// Unpacked, only String is decoded, as UTF-8; Message, Bytes and any other type
				// stay as raw bytes.
				switch (type) {
					case ValueTypes.Message:
					case ValueTypes.Bytes:
						r.value = d; break;
					case ValueTypes.String:
						r.value = Encoding.UTF8.GetString(d); break;
					default:
						r.value = d; break;
				}
			}
			r.success = true;
		}

		public T[] GetPackedValue<T>(byte[] data, ValueTypes type)
		{
			using (var sm = new MemoryStream(data)) {
				return GetPackedValue<T>(sm, type);
			}
		}

		/// <summary>
		/// The stream must sit on the length prefix, so the tag has to have been consumed already.
		/// The typed array is returned through an as cast to T[].
		/// </summary>
		public T[] GetPackedValue<T>(Stream s, ValueTypes type)
		{
			int v = this.ReadVarInt32(s);
			byte[] d = ReadLengthDelimited(s, v);
			switch (type) {
				case ValueTypes.Fixed32:
					{
						uint[] val = new uint[v >> 2];
						for (int i = 0; i < val.Length; ++i) {
							// Element i starts at byte i << 2, so element 2 starts at offset 8.
							val[i] = BitConverter.ToUInt32(d, i << 2);
						}
						return val as T[];
					}
				case ValueTypes.SFixed32:
					{
						int[] val = new int[v >> 2];
						for (int i = 0; i < val.Length; ++i) {
							val[i] = BitConverter.ToInt32(d, i << 2);
						}
						return val as T[];
					}
				case ValueTypes.Float:
					{
						float[] val = new float[v >> 2];
						for (int i = 0; i < val.Length; ++i) {
							val[i] = BitConverter.ToSingle(d, i << 2);
						}
						return val as T[];
					}
				case ValueTypes.Fixed64:
					{
						ulong[] val = new ulong[v >> 3];
						for (int i = 0; i < val.Length; ++i) {
							val[i] = BitConverter.ToUInt64(d, i << 3);
						}
						return val as T[];
					}
				case ValueTypes.SFixed64:
					{
						long[] val = new long[v >> 3];
						for (int i = 0; i < val.Length; ++i) {
							val[i] = BitConverter.ToInt64(d, i << 3);
						}
						return val as T[];
					}
				case ValueTypes.Double:
					{
						double[] val = new double[v >> 3];
						for (int i = 0; i < val.Length; ++i) {
							val[i] = BitConverter.ToDouble(d, i << 3);
						}
						return val as T[];
					}
				case ValueTypes.Bool:
					{
						bool[] val = new bool[v];
						Buffer.BlockCopy(d, 0, val, 0, v);
						return val as T[];
					}
				case ValueTypes.Int32:
				case ValueTypes.UInt32:
				case ValueTypes.Enum:
				case ValueTypes.SInt32:
					List<int> vlst1 = new List<int>();
					using (MemoryStream sm1 = new MemoryStream(d)) {
						int vv;
						while (this.TryReadVarInt32(sm1, out vv)) {
							if (type == ValueTypes.SInt32) { vlst1.Add((vv >> 1 & int.MaxValue) ^ -(vv & 1)); } else { vlst1.Add(vv); }
						}
					}
					if (type == ValueTypes.UInt32) {
						uint[] val = new uint[vlst1.Count];
						Buffer.BlockCopy(vlst1.ToArray(), 0, val, 0, vlst1.Count << 2);
						return val as T[];
					} else {
						return vlst1.ToArray() as T[];
					}
				case ValueTypes.Int64:
				case ValueTypes.UInt64:
				case ValueTypes.SInt64:
					List<long> vlst = new List<long>();
					using (MemoryStream sm = new MemoryStream(d)) {
						long vv;
						while (this.TryReadVarInt64(sm, out vv)) {
							if (type == ValueTypes.SInt64) { vlst.Add((vv >> 1 & long.MaxValue) ^ -(vv & 1)); } else { vlst.Add(vv); }
						}
					}
					if (type == ValueTypes.UInt64) {
						ulong[] val = new ulong[vlst.Count];
						Buffer.BlockCopy(vlst.ToArray(), 0, val, 0, vlst.Count << 3);
						return val as T[];
					} else {
						return vlst.ToArray() as T[];
					}
				// String, Bytes, Message and other non-scalar types cannot be unpacked and throw.
				default:
					throw new Exception();
			}
		}

		public T[] UnPackValue<T>(byte[] data, ValueTypes type) { return GetPackedValue<T>(data, type); }
		public T[] UnPackValue<T>(Stream s, ValueTypes type) { return GetPackedValue<T>(s, type); }
		#endregion

		#region internal read methods

		/// <summary>
		/// For seekable streams, the length is checked against the bytes left before allocating.
		/// For unseekable streams, lengths over 81920 are read in chunks, so memory grows only with
		/// data that actually arrives.
		/// </summary>
		private static byte[] ReadLengthDelimited(Stream s, int length)
		{
			if (length < 0) { throw new InvalidDataException(); }
			if (s.CanSeek) {
				if (length > s.Length - s.Position) { throw new InvalidDataException(); }
			} else if (length > 81920) {
				using (var sm = new MemoryStream()) {
					byte[] buffer = new byte[81920];
					int remaining = length;
					while (remaining > 0) {
						int n = s.Read(buffer, 0, Math.Min(buffer.Length, remaining));
						if (n <= 0) { throw new Exception(); }
						sm.Write(buffer, 0, n);
						remaining -= n;
					}
					return sm.ToArray();
				}
			}
			byte[] d = new byte[length];
			// Expects a single Read call to return the whole payload; a short read throws.
			if (s.Read(d, 0, length) != length) { throw new Exception(); }
			return d;
		}

		/// <summary>
		/// Reads at most five bytes, low 7 bits first. 0x96 0x01 gives 0x16 | (1 &lt;&lt; 7) = 150.
		/// Returns -1 if the stream ends, even partway through a value.
		/// </summary>
		private int ReadVarInt32(Stream s)
		{
			int shift = 0, b, result = 0;
			while (shift < 35) {
				b = s.ReadByte();
				if (b == -1) { return -1; }
				result |= (b & 0x7F) << shift;
				if ((b & 0x80) == 0) { break; }
				shift += 7;
			}
			return result;
		}

		/// <summary>
		/// Returns false on end of stream or after ten bytes with the continuation bit still set;
		/// result then holds the partial value. Bits beyond 32 (a negative int's 10-byte form) are dropped.
		/// </summary>
		private bool TryReadVarInt32(Stream s, out int result)
		{
			int shift = 0;
			result = 0;
			// Shift 70 allows ten bytes, the longest a 64-bit varint can be.
			while (shift < 70) {
				int b = s.ReadByte();
				if (b == -1) { break; }
				if (shift < 32) result |= (b & 0x7F) << shift;
				if ((b & 0x80) == 0) { return true; }
				shift += 7;
			}
			return false;
		}

		/// <summary>
		/// b is a long, so shifts up to 63 keep the high bits of a ten-byte value. Returns -1 at
		/// end of stream.
		/// </summary>
		private long ReadVarInt64(Stream s)
		{
			int shift = 0;
			long b, result = 0;
			while (shift < 70) {
				b = s.ReadByte();
				if (b == -1) { return -1; }
				result |= (b & 0x7F) << shift;
				if ((b & 0x80) == 0) { break; }
				shift += 7;
			}
			return result;
		}

		private bool TryReadVarInt64(Stream s, out long result)
		{
			int shift = 0;
			result = 0;
			while (shift < 70) {
				long b = s.ReadByte();
				if (b == -1) { break; }
				result |= (b & 0x7F) << shift;
				if ((b & 0x80) == 0) { return true; }
				shift += 7;
			}
			return false;
		}

		/// <summary>
		/// maxShift sets the byte limit: 35 allows five bytes and 70 allows ten.
		/// </summary>
		private long ReadVariant(Stream s, int maxShift)
		{
			int shift = 0;
			long b, result = 0;
			while (shift < maxShift) {
				b = s.ReadByte();
				if (b == -1) { return -1; }
				result |= (b & 0x7F) << shift;
				if ((b & 0x80) == 0) { break; }
				shift += 7;
			}
			return result;
		}

		/// <summary>
		/// Same limit rule as ReadVariant, but returns false on end of stream or when the limit is
		/// reached.
		/// </summary>
		private bool TryReadVariant(Stream s, int maxShift, out long result)
		{
			int shift = 0;
			result = 0;
			while (shift < maxShift) {
				long b = s.ReadByte();
				if (b == -1) { break; }
				result |= (b & 0x7F) << shift;
				if ((b & 0x80) == 0) { return true; }
				shift += 7;
			}
			return false;
		}
		#endregion

		public const string MergeNotImplemented = "Warning: Message should be merged, but this is not yet implemented!";

		/// <summary>
		/// Nulling the field makes a second Dispose do nothing, and BaseStream returns null
		/// afterwards.
		/// </summary>
		public void Dispose()
		{
			if (m_BaseStream != null) {
				if (!_leaveOpen) {
					m_BaseStream.Close();
				}
				m_BaseStream = null;
			}
		}
	}
}
