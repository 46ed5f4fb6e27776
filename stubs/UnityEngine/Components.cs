// Stand-in for the Unity engine (not Unity's code): the built-in components, kept as state; no
// sound is heard and nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying;
        public void Play() => isPlaying = true;
        /// <summary>A one-shot sound lasting the clip's length; a missing clip fails, as in Unity.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1) => _ = clip.length;
    }

    public class Animator : Behaviour
    {
        public float speed = 1;
        public string state = "";
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        public void Play(string stateName) => state = stateName;
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        public static Shader Find(string name) => found.TryGetValue(name, out Shader s) ? s : found[name] = new Shader { name = name };
    }

    public class Material : Object
    {
        public Shader shader;
        public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetFloat(string name, float value) => floats[name] = value;
    }

    public class Renderer : Behaviour
    {
        Material own;
        public Material material => own ??= new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public bool flipX;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class TextAsset : Object
    {
        public string text;
        public TextAsset(string text) { this.text = text; }
    }

    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float orthographicSize = 5;
        public static Camera main => Engine.objects.Where(g => g.CompareTag("MainCamera") && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>Screen pixels of a world point seen by this orthographic camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 d = p - transform.position;
            float h = orthographicSize, w = h * Screen.width / Screen.height;
            return new Vector3((d.x / w + 1) / 2 * Screen.width, (d.y / h + 1) / 2 * Screen.height, d.z);
        }
    }

    public class Collider : Behaviour
    {
        internal virtual Vector3 extent => Vector3.zero;
        internal bool Overlaps(Collider o)
        {
            Vector3 d = transform.position - o.transform.position, e = extent + o.extent;
            return Mathf.Abs(d.x) < e.x && Mathf.Abs(d.y) < e.y && Mathf.Abs(d.z) < e.z;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        internal override Vector3 extent
        {
            get { Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2; return new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)); }
        }
    }
}
