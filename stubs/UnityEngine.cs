// A stand-in for the Unity engine: the members that the code calls, and a frame loop.
using System.Collections;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    internal void Call(string name, params object[] args) => GetType().GetMethod(name, Instance | Public | NonPublic)?.Invoke(this, args);
}
public class MonoBehaviour : Component { internal bool started; public void StartCoroutine(IEnumerator routine) => Host.Step(this, routine); }
public class Collider : Component { }
public class Rigidbody : Component { public bool isKinematic; }
public class Collision { public GameObject gameObject; }
public class Transform : Component
{
    public List<Transform> children = new();
    public Transform GetChild(int index) => children[index];
}
public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform;
    internal List<Component> components = new();
    public GameObject() { transform = AddComponent<Transform>(); Host.objects.Add(this); }
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public void SendMessage(string name, object value) { if (activeSelf) components.ForEach(c => c.Call(name, value)); }
}
public class WaitForSeconds(float seconds) { internal float seconds = seconds; }
public static class Time { public static float deltaTime; }
public static class Mathf { public static float Floor(float f) => MathF.Floor(f); }
public static class Host
{
    internal static List<GameObject> objects = new();
    static List<(MonoBehaviour owner, IEnumerator routine, double due)> waiting = new();
    static double now;
    public static void Clear() { objects.Clear(); waiting.Clear(); }
    /// <summary>
    /// A yield other than WaitForSeconds is due at the current time, so a routine started in Update
    /// resumes later in the same frame, where Unity waits for the next frame.
    /// </summary>
    internal static void Step(MonoBehaviour owner, IEnumerator routine) { if (routine.MoveNext()) waiting.Add((owner, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0))); }
    public static void Frame(float deltaTime)
    {
        now += Time.deltaTime = deltaTime;
        var live = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        live.FindAll(b => b.gameObject.activeSelf && !b.started).ForEach(b => { b.started = true; b.Call("Start"); });
        Each(live, "Update");
        // Routines of inactive objects stay queued and resume on reactivation, whereas Unity stops
        // them on deactivation.
        var due = waiting.FindAll(w => w.due <= now && w.owner.gameObject.activeSelf);
        waiting.RemoveAll(due.Contains);
        due.ForEach(w => Step(w.owner, w.routine));
        Each(live, "LateUpdate");
    }
    static void Each(List<MonoBehaviour> live, string name) => live.FindAll(b => b.gameObject.activeSelf).ForEach(b => b.Call(name));
}
}
namespace UnityEngine.UI
{
public class Text { public string text; }
public class Image { public float fillAmount { get; set => field = Math.Clamp(value, 0, 1); } }
}
