// Stand-in for UnityEngine's asset and rendering types (Texture, Texture2D, Material, Shader, Renderer, TextAsset, audio): blank placeholders that keep the values set on them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, BGRA32 = 14 }
    public enum FilterMode { Point, Bilinear, Trilinear }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public class Texture2D : Texture
    {
        Color[] m_pixels;
        int m_w, m_h;
        public TextureFormat format { get; private set; }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.format = format;
            Resize(width, height);
        }
        public override int width { get => m_w; set { } }
        public override int height { get => m_h; set { } }

        public bool Resize(int width, int height) { m_w = Math.Max(width, 0); m_h = Math.Max(height, 0); m_pixels = new Color[m_w * m_h]; return true; }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < m_w && y < m_h) m_pixels[y * m_w + x] = color; }
        /// <summary>
        /// Out-of-range coordinates are always clamped to the edge here, whereas Unity clamps or
        /// repeats them according to the texture's wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) => m_pixels.Length == 0 ? Color.clear : m_pixels[Math.Clamp(y, 0, m_h - 1) * m_w + Math.Clamp(x, 0, m_w - 1)];
        public void SetPixels(Color[] colors) => Array.Copy(colors, m_pixels, Math.Min(colors.Length, m_pixels.Length));
        /// <summary>
        /// Apply does nothing. makeNoLongerReadable has no effect, so the pixels stay readable,
        /// unlike in Unity.
        /// </summary>
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
        // No image decoding: a PNG gives its size (blank pixels); anything else fails as in Unity (8x8).
        public bool LoadImage(byte[] data)
        {
            bool png = data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
            if (!png) { Resize(8, 8); return false; }
            Resize((data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19], (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23]);
            return true;
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// An unknown name still gives a new shader here, where Unity returns null.
        /// </summary>
        public static Shader Find(string name) => new Shader { m_name = name };
        /// <summary>
        /// renderQueue can be set on a Shader in this stub, unlike Unity, where it is read-only.
        /// </summary>
        public int renderQueue { get; set; } = 2000;
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        int m_queue = -1;
        public Material(Shader shader) { this.shader = shader; m_name = ""; }
        public Material(Material source) { shader = source.shader; m_queue = source.m_queue; m_name = source.m_name; foreach (var p in source.m_props) m_props[p.Key] = p.Value; }
        public Shader shader { get; set; }
        public int renderQueue { get => m_queue >= 0 ? m_queue : shader != null ? shader.renderQueue : 2000; set => m_queue = value; }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        T Get<T>(string name, T dflt) => m_props.TryGetValue(name, out var v) && v is T t ? t : dflt;
        public void SetFloat(string name, float value) => m_props[name] = value;
        public float GetFloat(string name) => Get(name, 0f);
        public void SetColor(string name, Color value) => m_props[name] = value;
        public Color GetColor(string name) => Get(name, Color.white);
        public void SetTexture(string name, Texture value) => m_props[name] = value;
        public Texture GetTexture(string name) => Get<Texture>(name, null);
    }

    public class Renderer : Component
    {
        Material m_shared, m_own;
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public Material sharedMaterial { get => m_own ?? m_shared; set { m_shared = value; m_own = null; } }
        // As in Unity: the first access gives this renderer its own copy of the shared material.
        public Material material
        {
            get => m_own ??= m_shared == null ? null : new Material(m_shared) { m_name = m_shared.m_name + " (Instance)" };
            set => sharedMaterial = value;
        }
    }

    public class MeshRenderer : Renderer { }

    public class TextAsset : Object
    {
        readonly byte[] m_bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_bytes = Encoding.UTF8.GetBytes(text); }
        internal TextAsset(byte[] bytes, string name) { m_bytes = bytes; m_name = name; }
        public byte[] bytes => m_bytes;
        public string text => Encoding.UTF8.GetString(m_bytes).TrimStart('\uFEFF');
        public override string ToString() => text;
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    // Plays nothing; a clip without a length plays until stopped.
    public class AudioSource : Behaviour
    {
        bool m_playing;
        double m_start;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public float time => m_playing ? (float)(Time.s_time - m_start) : 0f;
        public bool isPlaying => m_playing && (loop || clip == null || clip.length <= 0 || Time.s_time - m_start < clip.length);
        public AudioClip lastOneShot { get; private set; }
        public void Play() { m_playing = clip != null; m_start = Time.s_time; }
        public void Stop() => m_playing = false;
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) => lastOneShot = clip;
    }

}
