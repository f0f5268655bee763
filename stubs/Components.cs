// A plain stand-in for the Unity engine, which can't run here: the engine's components, which keep
// their state so that a test can read it, and its static services.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        public float speed = 1;
        public string state;
        public float stateTime;

        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v;
        public void SetTrigger(string name) => parameters[name] = true;
        public void Play(string stateName) => Play(stateName, -1, 0);
        public void Play(string stateName, int layer, float normalizedTime) { state = stateName; stateTime = normalizedTime; }
        internal override void OnCloned() => parameters.Clear();
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        double started = double.NegativeInfinity;

        public bool isPlaying => clip != null && Engine.unscaledTime - started < clip.length;
        public void Play() => started = Engine.unscaledTime;
        public void Stop() => started = double.NegativeInfinity;
        internal override void OnCloned() => Stop();
    }

    public class ParticleSystem : Component
    {
        public struct EmissionModule
        {
            readonly ParticleSystem system;
            internal EmissionModule(ParticleSystem system) { this.system = system; }
            public bool enabled { get => system.emitting; set => system.emitting = value; }
        }

        bool emitting = true;
        public bool isPlaying;
        public float startSize = 1, startSpeed = 5, startLifetime = 5;
        public EmissionModule emission => new EmissionModule(this);

        public void Play() => isPlaying = true;
        public void Clear() { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        internal override void OnCloned() => material = new Material { name = material.name, color = material.color };
    }

    public class SkinnedMeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[2];
        public float startWidth = 1, endWidth = 1;

        public void SetPosition(int index, Vector3 position) => positions[index] = position;
        public Vector3 GetPosition(int index) => positions[index];
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        internal override void OnCloned() { base.OnCloned(); positions = (Vector3[])positions.Clone(); }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    /// <summary>A sphere of the given radius around its object.</summary>
    public class Collider : Component
    {
        public float radius = 0.5f;
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
        internal bool Touches(Vector3 centre, float r) => Vector3.Distance(transform.position, centre) <= radius + r;
    }

    public enum ForceMode { Impulse }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        // Pushes the body away from the centre, less the further it is, and not at all beyond the radius.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
        {
            var away = transform.position - (explosionPosition - Vector3.up * upwardsModifier);
            float distance = Vector3.Distance(transform.position, explosionPosition);
            if (distance > explosionRadius) return;
            velocity += away.normalized * explosionForce * (1 - distance / explosionRadius);
        }
    }

    public class ControllerColliderHit
    {
        public readonly Collider collider;
        public ControllerColliderHit(Collider collider) { this.collider = collider; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        public static Collider[] OverlapSphere(Vector3 position, float radius) =>
            Object.FindObjectsOfType<Collider>().Where(c => c.Touches(position, radius)).ToArray();
    }

    public static class Input
    {
        public static bool GetButtonDown(string buttonName) => Engine.buttons.Contains(buttonName);
    }

    /// <summary>Records what the game asks for; the host acts on it.</summary>
    public static class Application
    {
        public static bool quitRequested;
        public static int requestedLevel = -1;

        public static void Quit() => quitRequested = true;
        public static void LoadLevel(int index) => requestedLevel = index;
    }

    /// <summary>Kept in memory. A missing key, or one of the other type, reads as 0.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        float v;
        public float value { get => v; set => v = value < 0 ? 0 : value > 1 ? 1 : value; }
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
        float fill = 1;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }
}

namespace UnityEngine.AI
{
    /// <summary>Walks straight over the ground toward its destination at speed, facing the way it goes.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        Vector3? destination;

        public bool SetDestination(Vector3 target) { destination = target; return true; }

        internal override void Tick()
        {
            if (!enabled || destination == null) return;
            var way = destination.Value - transform.position;
            way.y = 0;
            float step = speed * Time.deltaTime;
            if (way.magnitude < 1e-4f || step <= 0) return;
            transform.rotation = Quaternion.LookRotation(way);
            transform.position += way.magnitude <= step ? way : way.normalized * step;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}
