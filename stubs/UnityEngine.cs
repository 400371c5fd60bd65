// A plain stand-in for the Unity engine, only what the scripts call. Colliders are spheres of radius 0.5.
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

static class Vector3Extensions
{
	extension(Vector3)
	{
		public static Vector3 up => Vector3.UnitY;
	}
}

public class Object
{
	/// <summary>
	/// Unity also treats destroyed objects as false; this stub tests only for null.
	/// </summary>
	public static implicit operator bool(Object o) => o != null;
	/// <summary>
	/// Unity destroys the object after the frame; this stub only deactivates it, removing it from
	/// Scene.objects.
	/// </summary>
	public static void Destroy(GameObject o) => o.SetActive(false);
}

public class Component : Object
{
	public GameObject gameObject;
	public bool enabled = true;
	public Transform transform => gameObject;
	public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
	/// <summary>
	/// Only direct children's components are returned; Unity also includes the object itself and
	/// deeper descendants.
	/// </summary>
	public T[] GetComponentsInChildren<T>() => Scene.objects.Where(o => o.parent == transform).SelectMany(o => o.components.OfType<T>()).ToArray();

	public void SendMessage(string methodName)
	{
		foreach(Component c in gameObject.components.Where(c => c.enabled).ToArray()) c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, null);
	}
}

public class Transform : Component
{
	public Vector3 position, forward = Vector3.UnitZ;
	public Transform parent;
}

public class GameObject : Transform
{
	public List<Component> components = new();

	public GameObject()
	{
		gameObject = this;
		Scene.objects.Add(this);
	}

	public T AddComponent<T>() where T : Component, new()
	{
		T c = new T { gameObject = this };
		components.Add(c);
		return c;
	}

	public void SetActive(bool value)
	{
		Scene.objects.Remove(this);
		if(value) Scene.objects.Add(this);
	}
}

public class MonoBehaviour : Component { }
public class Material : Object { }
class Collider : Component { public string tag; }
enum RigidbodyConstraints { None, FreezeAll }

class Rigidbody : Component
{
	public RigidbodyConstraints constraints;
	/// <summary>
	/// An empty body: Unity would push the body, this stub does nothing.
	/// </summary>
	public void AddForceAtPosition(Vector3 force, Vector3 position) { }
}

struct RaycastHit
{
	public Collider collider;
	public Vector3 point;
	public float distance;
	public Transform transform => collider.transform;
}

static class Physics
{
	public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, float radius = 0)
	{
		List<RaycastHit> hits = new();
		foreach(Collider c in Scene.objects.SelectMany(o => o.components).OfType<Collider>())
		{
			Vector3 m = c.transform.position - origin;
			float b = Vector3.Dot(m, direction), r = radius + 0.5f, t = b - System.MathF.Sqrt(b * b - m.LengthSquared() + r * r);
			if(t >= 0 && t <= maxDistance) hits.Add(new RaycastHit { collider = c, distance = t, point = c.transform.position - (m - direction * t) * 0.5f / r });
		}
		return hits.OrderBy(h => h.distance).ToArray();
	}

	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) => SphereCast(origin, 0, direction, out hit, maxDistance);

	public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hit, float maxDistance)
	{
		hit = RaycastAll(origin, direction, maxDistance, radius).FirstOrDefault();
		return hit.collider;
	}
}

static class Input
{
	public static string held;
	public static bool GetMouseButton(int button) => held == "mouse " + button;
	public static bool GetButton(string buttonName) => held == buttonName;
}

static class Random { public static float value => System.Random.Shared.NextSingle(); }
static class Time { public const float deltaTime = 0.02f; }

static class Scene
{
	public static List<GameObject> objects = new();

	public static void Step(int frames = 1)
	{
		for(int i = 0; i < frames; i++)
		{
			foreach(GameObject o in objects.ToArray()) o.SendMessage("FixedUpdate");
		}
	}
}
