// Stand-in for Sfs2X.Util.ByteArray (SmartFoxServer 2X client API): a growable big-endian byte buffer with a read/write position.
using System;
using System.Buffers.Binary;
using System.Text;

namespace Sfs2X.Util
{
	public class ByteArray
	{
		byte[] buf;
		int len;

		public ByteArray() : this(new byte[0]) { }
		public ByteArray(byte[] data) { buf = data ?? new byte[0]; len = buf.Length; }

		public byte[] Bytes
		{
			get { return buf.AsSpan(0, len).ToArray(); }
			set { buf = value ?? new byte[0]; len = buf.Length; Position = 0; }
		}
		public int Length { get { return len; } }
		public int Position { get; set; }
		public int BytesAvailable { get { return len - Position; } }

		Span<byte> Grow(int n)
		{
			if (Position + n > buf.Length) Array.Resize(ref buf, Math.Max(buf.Length * 2, Position + n));
			Span<byte> s = buf.AsSpan(Position, n);
			Position += n;
			if (Position > len) len = Position;
			return s;
		}

		ReadOnlySpan<byte> Take(int n)
		{
			if (n < 0 || Position + n > len) throw new IndexOutOfRangeException("Read of " + n + " bytes past the end of the ByteArray (position " + Position + ", length " + len + ")");
			ReadOnlySpan<byte> s = buf.AsSpan(Position, n);
			Position += n;
			return s;
		}

		public void WriteByte(byte v) { Grow(1)[0] = v; }
		public void WriteBool(bool v) { WriteByte((byte)(v ? 1 : 0)); }
		public void WriteShort(short v) { BinaryPrimitives.WriteInt16BigEndian(Grow(2), v); }
		public void WriteUShort(ushort v) { BinaryPrimitives.WriteUInt16BigEndian(Grow(2), v); }
		public void WriteInt(int v) { BinaryPrimitives.WriteInt32BigEndian(Grow(4), v); }
		public void WriteLong(long v) { BinaryPrimitives.WriteInt64BigEndian(Grow(8), v); }
		public void WriteFloat(float v) { BinaryPrimitives.WriteSingleBigEndian(Grow(4), v); }
		public void WriteDouble(double v) { BinaryPrimitives.WriteDoubleBigEndian(Grow(8), v); }
		public void WriteBytes(byte[] v) { v.CopyTo(Grow(v.Length)); }
		public void WriteUTF(string v)
		{
			byte[] b = Encoding.UTF8.GetBytes(v);
			if (b.Length > ushort.MaxValue) throw new ArgumentException("String longer than 65535 bytes; use a text field");
			WriteUShort((ushort)b.Length);
			WriteBytes(b);
		}

		public byte ReadByte() { return Take(1)[0]; }
		public bool ReadBool() { return ReadByte() != 0; }
		public short ReadShort() { return BinaryPrimitives.ReadInt16BigEndian(Take(2)); }
		public ushort ReadUShort() { return BinaryPrimitives.ReadUInt16BigEndian(Take(2)); }
		public int ReadInt() { return BinaryPrimitives.ReadInt32BigEndian(Take(4)); }
		public long ReadLong() { return BinaryPrimitives.ReadInt64BigEndian(Take(8)); }
		public float ReadFloat() { return BinaryPrimitives.ReadSingleBigEndian(Take(4)); }
		public double ReadDouble() { return BinaryPrimitives.ReadDoubleBigEndian(Take(8)); }
		public byte[] ReadBytes(int n) { return Take(n).ToArray(); }
		public string ReadUTF() { return Encoding.UTF8.GetString(Take(ReadUShort())); }
	}
}
