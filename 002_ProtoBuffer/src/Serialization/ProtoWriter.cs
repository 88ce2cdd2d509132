/*
 * Encodes values as protocol buffer fields onto the stream given at construction. Each
 * WriteMessage overload writes a tag (field number shifted left three, ORed with the wire type),
 * then a varint, fixed 4- or 8-byte data, or a length-prefixed payload. Array overloads write
 * either one tagged field per element or a single packed length-delimited field. WriteAllMessages
 * writes ProtoFieldResult values to a caller-given stream, choosing the encoding from each
 * result's wire type and the runtime type of its value. A null string, byte array or message is
 * written as an empty length-delimited field.
 */
using System;
using System.IO;
using System.Text;

namespace ProtoBuffer.Serialization
{
	public class ProtoWriter : IDisposable
	{
		#region fields
		/// <summary>
		/// Stream used by every WriteMessage overload; Dispose sets it to null.
		/// </summary>
		private Stream m_BaseStream;

		/// <summary>
		/// When false, Dispose closes the stream as well as dropping it.
		/// </summary>
		private bool _leaveOpen;
		#endregion

		#region constructors
		/// <summary>
		/// Initializes a new instance of the is-a ProtoBuffer.Serialization.ProtoWriter object.
		/// </summary>
		/// <param name="stream">Stream to write into.</param>
		/// <param name="leaveOpen">True to leave the stream open, false to close the stream when the writer is disposed.</param>
		public ProtoWriter(Stream stream, bool leaveOpen = true)
		{
			if (stream == null) { throw new ArgumentNullException(); }
			m_BaseStream = stream;
			_leaveOpen = leaveOpen;
		}
		#endregion

		#region properties
		public Stream BaseStream { get { return m_BaseStream; } }
		#endregion

		#region write methods
		/// <summary>
		/// zigzag takes priority over fixedlength. Without zigzag, a negative int is sign-extended
		/// through the ulong cast, so -1 takes ten bytes.
		/// </summary>
		public void WriteMessage(int number, int value, bool fixedlength = false, bool zigzag = false)
		{
			if (zigzag) {
				WriteTag(this.m_BaseStream, number, WireType.Variant);
				// Zigzag maps -1 to 1 and 1 to 2, so small negative numbers stay short.
				WriteVarInt(this.m_BaseStream, (ulong)ToZigZag(value));
				return;
			} else if (fixedlength) {
				WriteTag(this.m_BaseStream, number, WireType.Fixed32);
				// BitConverter writes the bytes in the machine's byte order.
				byte[] data = BitConverter.GetBytes(value);
				this.m_BaseStream.Write(data, 0, 4);
			} else {
				WriteTag(this.m_BaseStream, number, WireType.Variant);
				WriteVarInt(this.m_BaseStream, (ulong)value);
			}
		}

		/// <summary>
		/// A uint widens without sign extension, so its varint never needs more than five bytes.
		/// </summary>
		public void WriteMessage(int number, uint value, bool fixedlength = false)
		{
			if (fixedlength) {
				WriteTag(this.m_BaseStream, number, WireType.Fixed32);
				byte[] data = BitConverter.GetBytes(value);
				this.m_BaseStream.Write(data, 0, 4);
			} else {
				WriteTag(this.m_BaseStream, number, WireType.Variant);
				WriteVarInt(this.m_BaseStream, (ulong)value);
			}
		}

		public void WriteMessage(int number, long value, bool fixedlength = false, bool zigzag = false)
		{
			if (zigzag) {
				WriteTag(this.m_BaseStream, number, WireType.Variant);
				WriteVarInt(this.m_BaseStream, (ulong)ToZigZag(value));
				return;
			} else if (fixedlength) {
				WriteTag(this.m_BaseStream, number, WireType.Fixed64);
				byte[] data = BitConverter.GetBytes(value);
				this.m_BaseStream.Write(data, 0, 8);
			} else {
				WriteTag(this.m_BaseStream, number, WireType.Variant);
				WriteVarInt(this.m_BaseStream, (ulong)value);
			}
		}

		public void WriteMessage(int number, ulong value, bool fixedlength = false)
		{
			if (fixedlength) {
				WriteTag(this.m_BaseStream, number, WireType.Fixed64);
				byte[] data = BitConverter.GetBytes(value);
				this.m_BaseStream.Write(data, 0, 8);
			} else {
				WriteTag(this.m_BaseStream, number, WireType.Variant);
				WriteVarInt(this.m_BaseStream, value);
			}
		}

		public void WriteMessage(int number, float value)
		{
			WriteTag(this.m_BaseStream, number, WireType.Fixed32);
			byte[] data = BitConverter.GetBytes(value);
			this.m_BaseStream.Write(data, 0, 4);
		}

		public void WriteMessage(int number, double value)
		{
			WriteTag(this.m_BaseStream, number, WireType.Fixed64);
			byte[] data = BitConverter.GetBytes(value);
			this.m_BaseStream.Write(data, 0, 8);
		}

		/// <summary>
		/// An empty array writes a zero length, which is the same output as null.
		/// </summary>
		public void WriteMessage(int number, byte[] value)
		{
			if (value == null) { WriteEmptyString(number); return; }
			WriteTag(this.m_BaseStream, number, WireType.String);
			WriteVarInt(this.m_BaseStream, (ulong)value.Length);
			if (value.Length > 0) { m_BaseStream.Write(value, 0, value.Length); }
		}

		public void WriteMessage(int number, byte[] value, int start, int count)
		{
			// count of zero or less writes an empty field; start is passed to Write without a
			// check.
			if (value == null || count <= 0) { WriteEmptyString(number); return; }
			WriteTag(this.m_BaseStream, number, WireType.String);
			WriteVarInt(this.m_BaseStream, (ulong)count);
			if (count > 0) { m_BaseStream.Write(value, start, count); }
		}

		/// <summary>
		/// The length prefix is the UTF-8 byte count, not the character count; "é" gives a length
		/// of 2.
		/// </summary>
		public void WriteMessage(int number, string value)
		{
			if (value == null) { WriteEmptyString(number); return; }
			byte[] data = Encoding.UTF8.GetBytes(value);
			WriteMessage(number, data);
		}

		public void WriteMessage(int number, bool value)
		{
			WriteTag(this.m_BaseStream, number, WireType.Variant);
			// 1 or 0 is already a complete one-byte varint.
			if (value) { m_BaseStream.WriteByte((byte)1); } else { m_BaseStream.WriteByte((byte)0); }
		}

		public void WriteMessage(int number, IProtoSerializable value)
		{
			if (value == null) { WriteEmptyString(number); return; }
			// The nested message is serialized first so its length is known before the prefix is
			// written.
			byte[] data = value.Serialize();
			WriteMessage(number, data);
		}

		/// <summary>
		/// A negative enum value is sign-extended to 64 bits, like a plain negative int.
		/// </summary>
		public void WriteMessage(int number, Enum value) { WriteMessage(number, value.GetTypeCode() == TypeCode.UInt64 ? Convert.ToUInt64(value) : (ulong)Convert.ToInt64(value), false); }

		/// <summary>
		/// Writes a tag followed by a zero length byte.
		/// </summary>
		private void WriteEmptyString(int number)
		{
			WriteTag(this.m_BaseStream, number, WireType.String);
			m_BaseStream.WriteByte((byte)0);
		}

		/// <summary>
		/// Packed fixed-width ints are copied raw at four bytes each. Packed varints are built in a
		/// temporary MemoryStream so the payload length is known before the prefix is written.
		/// Unpacked, each element gets its own tag.
		/// </summary>
		public void WriteMessage(int number, int[] value, bool fixedlength = false, bool zigzag = false, bool ispacked = false)
		{
			if (value == null) { WriteEmptyString(number); return; }
			if (ispacked) {
				byte[] buffer;
				if (!zigzag && fixedlength) {
					buffer = new byte[value.Length << 2];
					Buffer.BlockCopy(value, 0, buffer, 0, buffer.Length);
					WriteMessage(number, buffer);
				} else {
					using (var sm = new MemoryStream(value.Length)) {
						if (zigzag) {
							foreach (var v in value)
								WriteVarInt(sm, (ulong)ToZigZag(v));
						} else {
							foreach (var v in value)
								WriteVarInt(sm, (ulong)v);
						}
						sm.Flush();
						sm.Position = 0;
						// GetBuffer returns the internal buffer, which may be longer than the
						// data, so only sm.Length bytes are passed on.
						buffer = sm.GetBuffer();
						WriteMessage(number, buffer, 0, (int)sm.Length);
					}
				}
			} else {
				foreach (var v in value)
					WriteMessage(number, v, fixedlength, zigzag);
			}
		}

		/// <summary>
		/// The packed varint path writes each uint without sign extension.
		/// </summary>
		public void WriteMessage(int number, uint[] value, bool fixedlength = false, bool ispacked = false)
		{
			if (value == null) { WriteEmptyString(number); return; }
			if (ispacked) {
				byte[] buffer;
				if (!fixedlength) {
					using (var sm = new MemoryStream(value.Length)) {
						foreach (var v in value)
							WriteVarInt(sm, v);
						sm.Flush();
						sm.Position = 0;
						buffer = sm.GetBuffer();
						WriteMessage(number, buffer, 0, (int)sm.Length);
					}
				} else {
					buffer = new byte[value.Length << 2];
					Buffer.BlockCopy(value, 0, buffer, 0, buffer.Length);
					WriteMessage(number, buffer);
				}
			} else {
				foreach (var v in value)
					WriteMessage(number, v, fixedlength);
			}
		}

		public void WriteMessage(int number, long[] value, bool fixedlength = false, bool zigzag = false, bool ispacked = false)
		{
			if (value == null) { WriteEmptyString(number); return; }
			if (ispacked) {
				byte[] buffer;
				if (!zigzag && fixedlength) {
					buffer = new byte[value.Length << 3];
					Buffer.BlockCopy(value, 0, buffer, 0, buffer.Length);
					WriteMessage(number, buffer);
				} else {
					using (var sm = new MemoryStream(value.Length)) {
						foreach (var v in value) {
							if (zigzag) {
								WriteVarInt(sm, (ulong)ToZigZag(v));
							} else {
								WriteVarInt(sm, (ulong)v);
							}
						}
						sm.Flush();
						sm.Position = 0;
						buffer = sm.GetBuffer();
						WriteMessage(number, buffer, 0, (int)sm.Length);
					}
				}
			} else {
				foreach (var v in value)
					WriteMessage(number, v, fixedlength, zigzag);
			}
		}

		/// <summary>
		/// Mirrors the uint[] overload, using eight-byte fixed elements.
		/// </summary>
		public void WriteMessage(int number, ulong[] value, bool fixedlength = false, bool ispacked = false)
		{
			if (value == null) { WriteEmptyString(number); return; }
			if (ispacked) {
				byte[] buffer;
				if (!fixedlength) {
					using (var sm = new MemoryStream(value.Length)) {
						foreach (var v in value)
							WriteVarInt(sm, v);
						sm.Flush();
						sm.Position = 0;
						buffer = sm.GetBuffer();
						WriteMessage(number, buffer, 0, (int)sm.Length);
					}
				} else {
					buffer = new byte[value.Length << 3];
					Buffer.BlockCopy(value, 0, buffer, 0, buffer.Length);
					WriteMessage(number, buffer);
				}
			} else {
				foreach (var v in value)
					WriteMessage(number, v, fixedlength);
			}
		}

		/// <summary>
		/// Packed floats are raw four-byte copies. There is no null check, so a null array throws
		/// here.
		/// </summary>
		public void WriteMessage(int number, float[] value, bool ispacked = false)
		{
			if (ispacked) {
				byte[] buffer = new byte[value.Length << 2];
				Buffer.BlockCopy(value, 0, buffer, 0, buffer.Length);
				WriteMessage(number, buffer);
			} else {
				foreach (var v in value)
					WriteMessage(number, v);
			}
		}

		public void WriteMessage(int number, double[] value, bool ispacked = false)
		{
			if (ispacked) {
				byte[] buffer = new byte[value.Length << 3];
				Buffer.BlockCopy(value, 0, buffer, 0, buffer.Length);
				WriteMessage(number, buffer);
			} else {
				foreach (var v in value)
					WriteMessage(number, v);
			}
		}

		/// <summary>
		/// A null element is written as an empty field by the byte[] overload.
		/// </summary>
		public void WriteMessage(int number, byte[][] value)
		{
			foreach (var item in value)
				WriteMessage(number, item);
		}

		/// <summary>
		/// Each string becomes its own UTF-8 length-delimited field; a null element makes
		/// Encoding.GetBytes throw.
		/// </summary>
		public void WriteMessage(int number, string[] value)
		{
			foreach (var item in value) {
				byte[] data = Encoding.UTF8.GetBytes(item);
				WriteMessage(number, data);
			}
		}

		/// <summary>
		/// Packed bools take one byte each, copied raw.
		/// </summary>
		public void WriteMessage(int number, bool[] value, bool ispacked = false)
		{
			if (ispacked) {
				byte[] buffer = new byte[value.Length];
				Buffer.BlockCopy(value, 0, buffer, 0, buffer.Length);
				WriteMessage(number, buffer);
			} else {
				foreach (var v in value)
					WriteMessage(number, v);
			}
		}

		/// <summary>
		/// Each element is serialized and written as its own length-delimited field with the same
		/// number.
		/// </summary>
		public void WriteMessage(int number, IProtoSerializable[] value)
		{
			if (value == null) { WriteEmptyString(number); return; }
			foreach (var v in value) {
				byte[] data = v.Serialize();
				WriteMessage(number, data);
			}
		}

		/// <summary>
		/// Writes to the stream argument, not BaseStream. The BinaryWriter wraps the same stream,
		/// so its fixed-width writes and the varint writes land in call order. BinaryWriter writes
		/// numbers little-endian.
		/// </summary>
		public void WriteAllMessages(Stream stream, ProtoFieldResult[] fields)
		{
			var bw = new BinaryWriter(stream, Encoding.UTF8);
			foreach (var f in fields) {
				WriteTag(stream, f.number, f.wire_type);

				switch (f.wire_type) {
					case WireType.Variant:
						if (f.value is long) {
							WriteVarInt(stream, (ulong)(long)f.value);
						} else if (f.value is ulong) {
							WriteVarInt(stream, (ulong)(f.value));
						} else if (f.value is int) {
							// A negative int goes through uint, so it takes five bytes rather than
							// the ten that WriteMessage(int) writes.
							WriteVarInt(stream, (uint)(int)f.value);
						} else if (f.value is uint) {
							WriteVarInt(stream, (uint)(f.value));
						} else if (f.value is Enum) {
							// Convert.ToUInt64 throws OverflowException for a negative enum value.
							WriteVarInt(stream, Convert.ToUInt64(f.value));
						} else {
							throw new Exception();
						}
						continue;
					case WireType.Fixed64:
						if (f.value is long) {
							bw.Write((long)f.value);
						} else if (f.value is ulong) {
							bw.Write((ulong)f.value);
						} else if (f.value is double) {
							bw.Write((double)f.value);
						} else if (f.value is byte[]) {
							// The byte array is written with no length check, so it must be
							// exactly eight bytes for the fields after it to decode.
							bw.Write((byte[])f.value);
						} else {
							throw new NotSupportedException();
						}
						continue;
					case WireType.String:
						if (f.value is string) {
							byte[] text = Encoding.UTF8.GetBytes((f.value as string));
							// The length is written as a varint before the UTF-8 bytes.
							bw.Write(VarIntToBytes((ulong)text.Length));
							bw.Write(text);
						} else if (f.value is byte[]) {
							bw.Write(VarIntToBytes((ulong)(f.value as byte[]).Length));
							bw.Write((byte[])f.value);
						} else {
							throw new NotSupportedException();
						}
						continue;
					case WireType.Fixed32:
						if (f.value is int) {
							bw.Write((int)f.value);
						} else if (f.value is uint) {
							bw.Write((uint)f.value);
						} else if (f.value is float) {
							bw.Write((float)f.value);
						} else if (f.value is byte[]) {
							bw.Write((byte[])f.value);
						} else {
							throw new NotSupportedException("32 bits fixed value only support int, uint and float");
						}
						continue;
					// SignedVariant is tagged as a varint and its value is zigzag encoded.
					case WireType.SignedVariant:
						if (f.value is int) {
							WriteVarInt(stream, (ulong)ToZigZag((int)f.value));
						} else if (f.value is long) {
							WriteVarInt(stream, (ulong)ToZigZag((long)f.value));
						} else {
							throw new NotSupportedException("ZigZag encoding is only supported by signed integer (32/64 bits).");
						}
						continue;
					default:
						throw new NotSupportedException();
				}
			}
		}
		#endregion

		#region internal write methods
		/// <summary>
		/// The wire type is masked to three bits. Field 1 with wire type 2 gives (1 &lt;&lt; 3) | 2
		/// = 10, or 0x0A.
		/// </summary>
		private void WriteTag(Stream stream, int number, int wireType = 0)
		{
			WriteVarInt(stream, (((ulong)number << 3)) | ((uint)wireType & 7));
		}

		private void WriteTag(Stream stream, int number, WireType wireType = WireType.Variant)
		{
			WriteVarInt(stream, (((ulong)number << 3)) | ((uint)(wireType) & 7));
		}

		/// <summary>
		/// Emits the low 7 bits first and sets the high bit on every byte except the last. 300
		/// becomes 0xAC 0x02. A 64-bit value needs at most ten bytes.
		/// </summary>
		private byte[] VarIntToBytes(ulong value)
		{
			byte[] temp = new byte[10];
			int count = 0;
			ulong v = value;
			while (v >= 128) {
				// The byte cast keeps the low 7 bits, and the OR adds the continuation bit.
				temp[count++] = (byte)(v | 128);
				v >>= 7;
			}
			temp[count++] = (byte)v;
			// When all ten bytes are used, the temporary array is returned as it is.
			if (count < 10) {
				var data = new byte[count];
				Buffer.BlockCopy(temp, 0, data, 0, count);
				return data;
			} else {
				return temp;
			}
		}

		/// <summary>
		/// Returns the number of bytes written.
		/// </summary>
		private int WriteVarInt(Stream s, ulong value)
		{
			byte[] data = VarIntToBytes(value);
			s.Write(data, 0, data.Length);
			return data.Length;
		}

		private int ToZigZag(int value)
		{
			// value >> 31 is all ones for negatives, so 0, -1, 1 and -2 map to 0, 1, 2 and 3.
			return (value << 1) ^ (value >> 31);
		}

		private long ToZigZag(long value)
		{
			return (value << 1) ^ (value >> 63);
		}
		#endregion

		/// <summary>
		/// Nulling the field makes a second Dispose do nothing; afterwards WriteMessage calls have
		/// no stream to write to.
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
