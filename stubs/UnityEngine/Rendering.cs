// Stand-in for the Unity engine (UnityEngine.dll): renderers, meshes, textures, text, the camera and sound.
// Nothing is drawn or heard; what the game sets is kept for the host to read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Material
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();
        Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>(), offsets = new Dictionary<string, Vector2>();
        public Texture mainTexture;
        public Color color = Color.white;
        /// <summary>
        /// mainTexture and mainTextureOffset are plain fields here, not linked to
        /// GetTextureOffset("_MainTex"), while in Unity they are the _MainTex texture and offset.
        /// </summary>
        public Vector2 mainTextureOffset;

        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var v) ? v : 0;
        public void SetTextureScale(string name, Vector2 value) => scales[name] = value;
        public Vector2 GetTextureScale(string name) => scales.TryGetValue(name, out var v) ? v : new Vector2(1, 1);
        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out var v) ? v : Vector2.zero;

        internal Material Clone()
        {
            var m = (Material)MemberwiseClone();
            m.floats = new Dictionary<string, float>(floats);
            m.scales = new Dictionary<string, Vector2>(scales);
            m.offsets = new Dictionary<string, Vector2>(offsets);
            return m;
        }
    }

    public class Renderer : Component
    {
        Material mat;
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        public Material material { get => mat ??= new Material(); set => mat = value; }
        /// <summary>
        /// This only checks enabled and active, while Unity's isVisible is true only when some
        /// camera sees the renderer.
        /// </summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy;
        public Bounds bounds => Physics.BoundsOf(gameObject);

        internal override Component Copy()
        {
            var r = (Renderer)base.Copy();
            r.mat = mat?.Clone();
            return r;
        }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public class TextMesh : Component
    {
        public string text = "";
        public FontStyle fontStyle;
    }

    public class Mesh : Object
    {
        Vector3[] verts = new Vector3[0];
        Vector2[] uvs = new Vector2[0];

        /// <summary>Copies, as Unity hands them out.</summary>
        public Vector3[] vertices { get => (Vector3[])verts.Clone(); set => verts = (Vector3[])value.Clone(); }
        public Vector2[] uv { get => (Vector2[])uvs.Clone(); set => uvs = (Vector2[])value.Clone(); }

        public Bounds bounds
        {
            get
            {
                if (verts.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
                Vector3 min = verts[0], max = verts[0];
                foreach (var v in verts)
                {
                    min = new Vector3(Math.Min(min.x, v.x), Math.Min(min.y, v.y), Math.Min(min.z, v.z));
                    max = new Vector3(Math.Max(max.x, v.x), Math.Max(max.y, v.y), Math.Max(max.z, v.z));
                }
                return new Bounds((min + max) * 0.5f, max - min);
            }
        }

        /// <summary>One mesh of all the parts, each moved by its matrix.</summary>
        public void CombineMeshes(CombineInstance[] combine)
        {
            verts = combine.SelectMany(c => c.mesh.verts.Select(v => c.transform.MultiplyPoint3x4(v))).ToArray();
            uvs = combine.SelectMany(c => c.mesh.uvs.Length == c.mesh.verts.Length ? c.mesh.uvs : new Vector2[c.mesh.verts.Length]).ToArray();
        }

        internal static Mesh Cube()
        {
            var m = new Mesh();
            m.verts = (from x in new[] { -0.5f, 0.5f } from y in new[] { -0.5f, 0.5f } from z in new[] { -0.5f, 0.5f } select new Vector3(x, y, z)).ToArray();
            m.uvs = m.verts.Select(v => new Vector2(v.x + 0.5f, v.y + 0.5f)).ToArray();
            return m;
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh;
        public Matrix4x4 transform;
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
        /// <summary>
        /// This is the same object as mesh here, while in Unity reading mesh gives the filter its
        /// own copy of a shared mesh.
        /// </summary>
        public Mesh sharedMesh { get => mesh; set => mesh = value; }
    }

    public enum TextureFormat { ARGB32, RGB24, RGBA32 }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    /// <summary>Real pixels, rows from the bottom up as in Unity.</summary>
    public class Texture2D : Texture
    {
        Color[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public Color[] GetPixels() => (Color[])pixels.Clone();
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var block = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                Array.Copy(pixels, (y + j) * width + x, block, j * blockWidth, blockWidth);
            return block;
        }
        public void SetPixels(Color[] colors)
        {
            if (colors.Length != pixels.Length) throw new ArgumentException("SetPixels wants " + pixels.Length + " colours");
            pixels = (Color[])colors.Clone();
        }
        /// <summary>
        /// This does nothing. Pixels given to SetPixels are already what GetPixels and EncodeToPNG
        /// read, with no upload step as in Unity.
        /// </summary>
        public void Apply() { }

        /// <summary>Decodes a PNG or JPG into this texture, taking its size.</summary>
        public bool LoadImage(byte[] data)
        {
            StbImageSharp.ImageResult img;
            try { img = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha); }
            catch (Exception) { return false; }
            width = img.Width;
            height = img.Height;
            pixels = new Color[width * height];
            for (int i = 0; i < pixels.Length; i++)
            {
                int x = i % width, row = height - 1 - i / width, p = (row * width + x) * 4;
                pixels[i] = new Color(img.Data[p] / 255f, img.Data[p + 1] / 255f, img.Data[p + 2] / 255f, img.Data[p + 3] / 255f);
            }
            return true;
        }

        public byte[] EncodeToPNG()
        {
            var data = new byte[width * height * 4];
            for (int i = 0; i < pixels.Length; i++)
            {
                int x = i % width, row = height - 1 - i / width, p = (row * width + x) * 4;
                Color c = pixels[i];
                data[p] = B(c.r); data[p + 1] = B(c.g); data[p + 2] = B(c.b); data[p + 3] = B(c.a);
            }
            using var stream = new MemoryStream();
            new StbImageWriteSharp.ImageWriter().WritePng(data, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
            return stream.ToArray();
        }

        static byte B(float f) => (byte)Math.Round(Mathf.Clamp01(f) * 255);
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect => rect;

        /// <summary>
        /// The pivot is ignored, unlike Unity, which keeps it on the sprite.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) =>
            new Sprite { texture = texture, rect = rect, name = texture.name };
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class AudioClip : Object { }

    /// <summary>Plays nothing; it keeps what it was told so the host can read it.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        public readonly List<AudioClip> oneShots = new List<AudioClip>();

        /// <summary>
        /// isPlaying stays true until Stop, while in Unity it turns false when a non-looping clip
        /// ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => oneShots.Add(clip);
    }

    /// <summary>An orthographic camera looking down +z.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect => (float)Screen.width / Screen.height;

        public static Camera main => Runtime.objects
            .Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>
        /// Only position and orthographicSize count, and rotation is ignored, unlike Unity. With
        /// position (0,0,-10), size 5 and a 480x800 screen, aspect is 0.6, so viewport (1,1,10)
        /// maps to (3,5,0).
        /// </summary>
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 p = transform.position;
            return new Vector3(p.x + (v.x * 2 - 1) * orthographicSize * aspect, p.y + (v.y * 2 - 1) * orthographicSize, p.z + v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));
        public Ray ScreenPointToRay(Vector3 s) => new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0)), new Vector3(0, 0, 1));
    }
}
