// Stand-in for the Unity engine, not Unity itself: only the members that the game's scripts and the start call.
// The speaker, the scene loader and the player only report what they were asked to do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Ray { public Vector3 origin; }

	public struct RaycastHit {
		public Transform transform;
		public Vector3 point;
	}

	// Una máscara de capas: el bit N deja pasar la capa N
	public struct LayerMask {
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum SendMessageOptions { DontRequireReceiver }

	// Lo que el jugador pulsa en este frame
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static KeyCode? keyDown;
		public static int touchCount => touches.Length;
		public static bool GetKeyDown(KeyCode key) => keyDown == key;
	}

	public static class Application {
		public static bool isQuitting;
		public static void Quit() => isQuitting = true;
	}

	public class GameObject {
		// Todos los objetos de la escena, en el orden en que se crearon
		public static readonly List<GameObject> all = new List<GameObject>();
		public readonly string name;
		public readonly Transform transform;
		public bool active = true;
		public int layer;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public static GameObject Find(string name) => all.Find(g => g.active && g.name == name);

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, method.GetParameters().Length == 1 ? new[] { value } : null);
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component { }

	public class MonoBehaviour : Component {
		public static void print(object message) => Console.WriteLine(message);
	}

	public class AudioSource : Component {
		public void Play() => Console.WriteLine("sound: " + gameObject.name);
	}

	public class BoxCollider : Component {
		public Vector3 center, size;
	}

	// Vista plana desde z=-10, mirando hacia z positiva: el punto de la pantalla es el punto x,y del mundo
	public class Camera : Component {
		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = new Vector3(position.x, position.y, -10) };
	}

	public static class Physics {
		/// <summary>
		/// Only BoxColliders are hit, and the ray always runs from its origin toward positive z,
		/// whatever the camera; Unity casts along the ray's direction against any collider.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask = -1) {
			static float Frente(BoxCollider b) => b.center.z - b.size.z / 2;
			BoxCollider box = GameObject.all.Where(g => g.active && (layerMask & 1 << g.layer) != 0).Select(g => g.GetComponent<BoxCollider>())
				.Where(b => b != null && Frente(b) - ray.origin.z <= maxDistance && Math.Abs(ray.origin.x - b.center.x) <= b.size.x / 2 && Math.Abs(ray.origin.y - b.center.y) <= b.size.y / 2)
				.OrderBy(Frente).FirstOrDefault();
			hit = new RaycastHit { transform = box?.gameObject.transform, point = box == null ? default : new Vector3(ray.origin.x, ray.origin.y, Frente(box)) };
			return box != null;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene(int sceneBuildIndex) => Console.WriteLine("scene " + sceneBuildIndex);
	}
}
