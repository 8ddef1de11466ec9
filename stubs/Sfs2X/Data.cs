// Stand-in for Sfs2X.Entities.Data (SmartFoxServer 2X client API): SFSObject/SFSArray typed containers with their own binary form and JSON dump.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Sfs2X.Util;

namespace Sfs2X.Entities.Data
{
	/// <summary>
	/// This stub's enum lacks the typed-array kinds (BOOL_ARRAY through UTF_STRING_ARRAY) and CLASS
	/// of the SmartFoxServer 2X API, and it numbers TEXT, BYTE_ARRAY, SFS_OBJECT and SFS_ARRAY
	/// differently, so the type bytes that SFSCodec writes do not match the real protocol.
	/// </summary>
	public enum SFSDataType { NULL, BOOL, BYTE, SHORT, INT, LONG, FLOAT, DOUBLE, UTF_STRING, TEXT, BYTE_ARRAY, SFS_OBJECT, SFS_ARRAY }

	public class SFSDataWrapper
	{
		public SFSDataWrapper(int type, object data) { Type = type; Data = data; }
		public SFSDataWrapper(SFSDataType type, object data) : this((int)type, data) { }
		public int Type { get; private set; }
		public object Data { get; private set; }
	}

	public class Vec3D
	{
		public Vec3D(int x, int y, int z) { IntX = x; IntY = y; IntZ = z; FloatX = x; FloatY = y; FloatZ = z; }
		public Vec3D(float x, float y, float z) { FloatX = x; FloatY = y; FloatZ = z; IntX = (int)x; IntY = (int)y; IntZ = (int)z; isFloat = true; }
		readonly bool isFloat;
		public bool IsFloat() { return isFloat; }
		public int IntX { get; private set; }
		public int IntY { get; private set; }
		public int IntZ { get; private set; }
		public float FloatX { get; private set; }
		public float FloatY { get; private set; }
		public float FloatZ { get; private set; }
	}

	/// <summary>
	/// This stub's interface has only the single-value, string, byte-array and nested-container
	/// members, while the SmartFoxServer 2X ISFSObject also has typed-array getters and putters
	/// (such as PutIntArray and GetIntArray) and class members (PutClass, GetClass).
	/// </summary>
	public interface ISFSObject
	{
		bool ContainsKey(string key);
		bool IsNull(string key);
		string[] GetKeys();
		int Size();
		SFSDataWrapper GetData(string key);
		void Put(string key, SFSDataWrapper val);
		void PutNull(string key);
		void PutBool(string key, bool val);
		void PutByte(string key, byte val);
		void PutShort(string key, short val);
		void PutInt(string key, int val);
		void PutLong(string key, long val);
		void PutFloat(string key, float val);
		void PutDouble(string key, double val);
		void PutUtfString(string key, string val);
		void PutText(string key, string val);
		void PutByteArray(string key, ByteArray val);
		void PutSFSObject(string key, ISFSObject val);
		void PutSFSArray(string key, ISFSArray val);
		bool GetBool(string key);
		byte GetByte(string key);
		short GetShort(string key);
		int GetInt(string key);
		long GetLong(string key);
		float GetFloat(string key);
		double GetDouble(string key);
		string GetUtfString(string key);
		string GetText(string key);
		ByteArray GetByteArray(string key);
		ISFSObject GetSFSObject(string key);
		ISFSArray GetSFSArray(string key);
		ByteArray ToBinary();
		string ToJson();
	}

	/// <summary>
	/// Like ISFSObject here, this stub's interface lacks the typed-array and class members that the
	/// SmartFoxServer 2X ISFSArray provides (such as AddIntArray and GetIntArray).
	/// </summary>
	public interface ISFSArray
	{
		int Size();
		bool IsNull(int index);
		SFSDataWrapper GetWrappedElementAt(int index);
		object GetElementAt(int index);
		void Add(SFSDataWrapper val);
		void AddNull();
		void AddBool(bool val);
		void AddByte(byte val);
		void AddShort(short val);
		void AddInt(int val);
		void AddLong(long val);
		void AddFloat(float val);
		void AddDouble(double val);
		void AddUtfString(string val);
		void AddText(string val);
		void AddByteArray(ByteArray val);
		void AddSFSObject(ISFSObject val);
		void AddSFSArray(ISFSArray val);
		bool GetBool(int index);
		byte GetByte(int index);
		short GetShort(int index);
		int GetInt(int index);
		long GetLong(int index);
		float GetFloat(int index);
		double GetDouble(int index);
		string GetUtfString(int index);
		string GetText(int index);
		ByteArray GetByteArray(int index);
		ISFSObject GetSFSObject(int index);
		ISFSArray GetSFSArray(int index);
		ByteArray ToBinary();
		string ToJson();
	}

	public class SFSObject : ISFSObject
	{
		readonly Dictionary<string, SFSDataWrapper> data = new Dictionary<string, SFSDataWrapper>();

		public static SFSObject NewInstance() { return new SFSObject(); }
		public static SFSObject NewFromBinaryData(ByteArray ba) { return (SFSObject)SFSCodec.Decode(ba, SFSDataType.SFS_OBJECT); }

		T Get<T>(string key) { SFSDataWrapper w; return data.TryGetValue(key, out w) && w.Data != null ? (T)w.Data : default(T); }
		void Set(string key, SFSDataType t, object v) { data[key] = new SFSDataWrapper(t, v); }

		public bool ContainsKey(string key) { return data.ContainsKey(key); }
		public bool IsNull(string key) { return Get<object>(key) == null; }
		public string[] GetKeys() { return data.Keys.ToArray(); }
		public int Size() { return data.Count; }
		public SFSDataWrapper GetData(string key) { SFSDataWrapper w; return data.TryGetValue(key, out w) ? w : null; }
		public void Put(string key, SFSDataWrapper val) { data[key] = val; }
		public void PutNull(string key) { Set(key, SFSDataType.NULL, null); }
		public void PutBool(string key, bool val) { Set(key, SFSDataType.BOOL, val); }
		public void PutByte(string key, byte val) { Set(key, SFSDataType.BYTE, val); }
		public void PutShort(string key, short val) { Set(key, SFSDataType.SHORT, val); }
		public void PutInt(string key, int val) { Set(key, SFSDataType.INT, val); }
		public void PutLong(string key, long val) { Set(key, SFSDataType.LONG, val); }
		public void PutFloat(string key, float val) { Set(key, SFSDataType.FLOAT, val); }
		public void PutDouble(string key, double val) { Set(key, SFSDataType.DOUBLE, val); }
		public void PutUtfString(string key, string val) { Set(key, SFSDataType.UTF_STRING, val); }
		public void PutText(string key, string val) { Set(key, SFSDataType.TEXT, val); }
		public void PutByteArray(string key, ByteArray val) { Set(key, SFSDataType.BYTE_ARRAY, val); }
		public void PutSFSObject(string key, ISFSObject val) { Set(key, SFSDataType.SFS_OBJECT, val); }
		public void PutSFSArray(string key, ISFSArray val) { Set(key, SFSDataType.SFS_ARRAY, val); }
		public bool GetBool(string key) { return Get<bool>(key); }
		public byte GetByte(string key) { return Get<byte>(key); }
		public short GetShort(string key) { return Get<short>(key); }
		public int GetInt(string key) { return Get<int>(key); }
		public long GetLong(string key) { return Get<long>(key); }
		public float GetFloat(string key) { return Get<float>(key); }
		public double GetDouble(string key) { return Get<double>(key); }
		public string GetUtfString(string key) { return Get<string>(key); }
		public string GetText(string key) { return Get<string>(key); }
		public ByteArray GetByteArray(string key) { return Get<ByteArray>(key); }
		public ISFSObject GetSFSObject(string key) { return Get<ISFSObject>(key); }
		public ISFSArray GetSFSArray(string key) { return Get<ISFSArray>(key); }
		public ByteArray ToBinary() { return SFSCodec.Encode(new SFSDataWrapper(SFSDataType.SFS_OBJECT, this)); }
		public string ToJson() { return SFSCodec.Json(new StringBuilder(), new SFSDataWrapper(SFSDataType.SFS_OBJECT, this)).ToString(); }
	}

	public class SFSArray : ISFSArray
	{
		readonly List<SFSDataWrapper> data = new List<SFSDataWrapper>();

		public static SFSArray NewInstance() { return new SFSArray(); }
		public static SFSArray NewFromBinaryData(ByteArray ba) { return (SFSArray)SFSCodec.Decode(ba, SFSDataType.SFS_ARRAY); }

		T Get<T>(int i) { object v = data[i].Data; return v != null ? (T)v : default(T); }
		void Set(SFSDataType t, object v) { data.Add(new SFSDataWrapper(t, v)); }

		public int Size() { return data.Count; }
		public bool IsNull(int index) { return data[index].Data == null; }
		public SFSDataWrapper GetWrappedElementAt(int index) { return data[index]; }
		public object GetElementAt(int index) { return data[index].Data; }
		public void Add(SFSDataWrapper val) { data.Add(val); }
		public void AddNull() { Set(SFSDataType.NULL, null); }
		public void AddBool(bool val) { Set(SFSDataType.BOOL, val); }
		public void AddByte(byte val) { Set(SFSDataType.BYTE, val); }
		public void AddShort(short val) { Set(SFSDataType.SHORT, val); }
		public void AddInt(int val) { Set(SFSDataType.INT, val); }
		public void AddLong(long val) { Set(SFSDataType.LONG, val); }
		public void AddFloat(float val) { Set(SFSDataType.FLOAT, val); }
		public void AddDouble(double val) { Set(SFSDataType.DOUBLE, val); }
		public void AddUtfString(string val) { Set(SFSDataType.UTF_STRING, val); }
		public void AddText(string val) { Set(SFSDataType.TEXT, val); }
		public void AddByteArray(ByteArray val) { Set(SFSDataType.BYTE_ARRAY, val); }
		public void AddSFSObject(ISFSObject val) { Set(SFSDataType.SFS_OBJECT, val); }
		public void AddSFSArray(ISFSArray val) { Set(SFSDataType.SFS_ARRAY, val); }
		public bool GetBool(int index) { return Get<bool>(index); }
		public byte GetByte(int index) { return Get<byte>(index); }
		public short GetShort(int index) { return Get<short>(index); }
		public int GetInt(int index) { return Get<int>(index); }
		public long GetLong(int index) { return Get<long>(index); }
		public float GetFloat(int index) { return Get<float>(index); }
		public double GetDouble(int index) { return Get<double>(index); }
		public string GetUtfString(int index) { return Get<string>(index); }
		public string GetText(int index) { return Get<string>(index); }
		public ByteArray GetByteArray(int index) { return Get<ByteArray>(index); }
		public ISFSObject GetSFSObject(int index) { return Get<ISFSObject>(index); }
		public ISFSArray GetSFSArray(int index) { return Get<ISFSArray>(index); }
		public ByteArray ToBinary() { return SFSCodec.Encode(new SFSDataWrapper(SFSDataType.SFS_ARRAY, this)); }
		public string ToJson() { return SFSCodec.Json(new StringBuilder(), new SFSDataWrapper(SFSDataType.SFS_ARRAY, this)).ToString(); }
	}

	// Binary form: one type byte, then the value (big-endian); strings as UTF-8 (2-byte length, or 4 for TEXT),
	// byte arrays with a 4-byte length, objects as a 2-byte count of (key, value), arrays as a 2-byte count of values.
	static class SFSCodec
	{
		internal static ByteArray Encode(SFSDataWrapper w) { ByteArray b = new ByteArray(); Write(b, w); return b; }

		internal static object Decode(ByteArray ba, SFSDataType expected)
		{
			ByteArray b = new ByteArray(ba.Bytes);
			SFSDataWrapper w = Read(b);
			if (w.Type != (int)expected) throw new FormatException("Binary data holds " + (SFSDataType)w.Type + ", not " + expected);
			return w.Data;
		}

		static void Write(ByteArray b, SFSDataWrapper w)
		{
			SFSDataType t = w.Data == null ? SFSDataType.NULL : (SFSDataType)w.Type;
			b.WriteByte((byte)t);
			switch (t)
			{
				case SFSDataType.NULL: break;
				case SFSDataType.BOOL: b.WriteBool((bool)w.Data); break;
				case SFSDataType.BYTE: b.WriteByte((byte)w.Data); break;
				case SFSDataType.SHORT: b.WriteShort((short)w.Data); break;
				case SFSDataType.INT: b.WriteInt((int)w.Data); break;
				case SFSDataType.LONG: b.WriteLong((long)w.Data); break;
				case SFSDataType.FLOAT: b.WriteFloat((float)w.Data); break;
				case SFSDataType.DOUBLE: b.WriteDouble((double)w.Data); break;
				case SFSDataType.UTF_STRING: b.WriteUTF((string)w.Data); break;
				case SFSDataType.TEXT:
					byte[] text = Encoding.UTF8.GetBytes((string)w.Data);
					b.WriteInt(text.Length);
					b.WriteBytes(text);
					break;
				case SFSDataType.BYTE_ARRAY:
					byte[] bytes = ((ByteArray)w.Data).Bytes;
					b.WriteInt(bytes.Length);
					b.WriteBytes(bytes);
					break;
				case SFSDataType.SFS_OBJECT:
					ISFSObject o = (ISFSObject)w.Data;
					b.WriteShort(Count(o.Size()));
					foreach (string k in o.GetKeys()) { b.WriteUTF(k); Write(b, o.GetData(k)); }
					break;
				case SFSDataType.SFS_ARRAY:
					ISFSArray a = (ISFSArray)w.Data;
					b.WriteShort(Count(a.Size()));
					for (int i = 0; i < a.Size(); i++) Write(b, a.GetWrappedElementAt(i));
					break;
				default: throw new ArgumentException("Unknown SFSDataType " + w.Type);
			}
		}

		static short Count(int n)
		{
			if (n > short.MaxValue) throw new ArgumentException("More than 32767 elements");
			return (short)n;
		}

		static SFSDataWrapper Read(ByteArray b)
		{
			SFSDataType t = (SFSDataType)b.ReadByte();
			object v;
			switch (t)
			{
				case SFSDataType.NULL: v = null; break;
				case SFSDataType.BOOL: v = b.ReadBool(); break;
				case SFSDataType.BYTE: v = b.ReadByte(); break;
				case SFSDataType.SHORT: v = b.ReadShort(); break;
				case SFSDataType.INT: v = b.ReadInt(); break;
				case SFSDataType.LONG: v = b.ReadLong(); break;
				case SFSDataType.FLOAT: v = b.ReadFloat(); break;
				case SFSDataType.DOUBLE: v = b.ReadDouble(); break;
				case SFSDataType.UTF_STRING: v = b.ReadUTF(); break;
				case SFSDataType.TEXT: v = Encoding.UTF8.GetString(b.ReadBytes(b.ReadInt())); break;
				case SFSDataType.BYTE_ARRAY: v = new ByteArray(b.ReadBytes(b.ReadInt())); break;
				case SFSDataType.SFS_OBJECT:
					SFSObject o = new SFSObject();
					for (int n = CountOf(b); n > 0; n--) { string k = b.ReadUTF(); o.Put(k, Read(b)); }
					v = o;
					break;
				case SFSDataType.SFS_ARRAY:
					SFSArray a = new SFSArray();
					for (int n = CountOf(b); n > 0; n--) a.Add(Read(b));
					v = a;
					break;
				default: throw new FormatException("Unknown SFSDataType " + (int)t + " at position " + (b.Position - 1));
			}
			return new SFSDataWrapper(t, v);
		}

		static int CountOf(ByteArray b)
		{
			short n = b.ReadShort();
			if (n < 0) throw new FormatException("Negative element count");
			return n;
		}

		internal static StringBuilder Json(StringBuilder s, SFSDataWrapper w)
		{
			switch (w.Data)
			{
				case null: s.Append("null"); break;
				case bool v: s.Append(v ? "true" : "false"); break;
				case string v: Str(s, v); break;
				case ByteArray v: s.Append('[').AppendJoin(",", v.Bytes).Append(']'); break;
				case ISFSObject v:
					s.Append('{');
					string[] keys = v.GetKeys();
					for (int i = 0; i < keys.Length; i++) { if (i > 0) s.Append(','); Str(s, keys[i]).Append(':'); Json(s, v.GetData(keys[i])); }
					s.Append('}');
					break;
				case ISFSArray v:
					s.Append('[');
					for (int i = 0; i < v.Size(); i++) { if (i > 0) s.Append(','); Json(s, v.GetWrappedElementAt(i)); }
					s.Append(']');
					break;
				default: s.Append(Convert.ToString(w.Data, CultureInfo.InvariantCulture)); break;
			}
			return s;
		}

		static StringBuilder Str(StringBuilder s, string v)
		{
			s.Append('"');
			foreach (char c in v)
			{
				if (c == '"' || c == '\\') s.Append('\\').Append(c);
				else if (c < ' ') s.Append("\\u").Append(((int)c).ToString("x4"));
				else s.Append(c);
			}
			return s.Append('"');
		}
	}
}
