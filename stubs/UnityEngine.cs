// Stands in for the Unity engine, which is not rebuilt here: only the members that the scripts,
// the example and the tests call, under Unity's own names.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		static List<Object> scene = new List<Object>();
		public string name;

		public Object () {
			scene.Add(this);
		}

		/// <summary>
		/// Builds an empty GameObject named after the original plus "(Clone)" and ignores rotation,
		/// while Unity copies the original's components and applies the rotation.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			return clone;
		}

		/// <summary>
		/// Returns every instance ever constructed, in creation order, while Unity guarantees no
		/// order.
		/// </summary>
		public static Object[] FindObjectsOfType (Type type) {
			return scene.FindAll(type.IsInstanceOfType).ToArray();
		}
	}

	public class GameObject : Object {
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent (Type componentType) {
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage (string methodName) {
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke(component, null);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Collider collider => (Collider)gameObject.components.Find(c => c is Collider);
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Collider : Component {
		public Bounds bounds;
	}

	public struct Bounds {
		public Vector3 size;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public class Time {
		public static float deltaTime;
	}
}
