// Stand-in for Unity's engine core (UnityEngine.Object, GameObject, Component, MonoBehaviour,
// Transform): a plain object tree with Unity's own copy, destroy and message rules. Not Unity.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// GameObjects each own a component list whose Transform links parents and children;
	/// Instantiate copies a tree and remaps references into the copy, and messages reach components
	/// by reflection.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Copies the GameObject with its children and the public fields of its components, as Unity
		/// serialises them: references inside the copied tree point into the copy. Awake runs on the
		/// active copies.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = CopyTree((GameObject)original, copies);
			foreach (KeyValuePair<Object, Object> pair in copies)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
				{
					// Only public fields are copied here, unlike Unity, which also copies private
					// fields marked SerializeField.
					foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					{
						field.SetValue(pair.Value, Remap(field.GetValue(pair.Key), copies));
					}
				}
			}
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			copy.Broadcast("Awake", true);
			return copy;
		}

		private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(source.name);
			copy.active = source.active;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
			{
				if (!(component is Transform))
				{
					copies[component] = copy.Attach(component.GetType());
				}
			}
			for (int i = 0; i < source.transform.childCount; i++)
			{
				CopyTree(source.transform.GetChild(i).gameObject, copies).transform.parent = copy.transform;
			}
			return copy;
		}

		private static object Remap(object value, Dictionary<Object, Object> copies)
		{
			Object copy;
			if (value is Object && copies.TryGetValue((Object)value, out copy))
			{
				return copy;
			}
			if (value is Object[])
			{
				Object[] array = (Object[])((Object[])value).Clone();
				for (int i = 0; i < array.Length; i++)
				{
					array[i] = (Object)Remap(array[i], copies);
				}
				return array;
			}
			return value;
		}

		/// <summary>
		/// Calls OnDestroy on the object's components and its children's, and takes it out of the tree.
		/// </summary>
		public static void Destroy(Object obj)
		{
			// Unity also accepts a component and removes just it, where this cast throws. Unity
			// defers destruction to the end of the frame, while here OnDestroy runs at once and
			// the object stays usable.
			GameObject gameObject = (GameObject)obj;
			gameObject.Broadcast("OnDestroy", false);
			gameObject.transform.parent = null;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		public GameObject gameObject
		{
			get { return this; }
		}

		/// <summary>The object's own active flag, as Unity's legacy active property.</summary>
		public bool active { get; set; }

		public GameObject(string name)
		{
			this.name = name;
			active = true;
			transform = (Transform)Attach(typeof(Transform));
		}

		/// <summary>Active itself and under active parents: only then Unity runs its scripts.</summary>
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only the flag changes here; Unity also runs Awake, OnEnable or OnDisable on the scripts
		/// whose active state changes.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			for (int i = 0; i < transform.childCount; i++)
			{
				transform.GetChild(i).gameObject.SetActiveRecursively(state);
			}
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return component as T;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			Component component = Attach(typeof(T));
			if (activeInHierarchy)
			{
				Call(component, "Awake", null);
			}
			return (T)component;
		}

		internal Component Attach(System.Type type)
		{
			Component component = (Component)System.Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>Calls the method of that name, private ones too, on each component that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				Call(component, methodName, value);
			}
		}

		internal void Broadcast(string methodName, bool activeOnly)
		{
			if (activeOnly && !activeInHierarchy)
			{
				return;
			}
			SendMessage(methodName);
			for (int i = 0; i < transform.childCount; i++)
			{
				transform.GetChild(i).gameObject.Broadcast(methodName, activeOnly);
			}
		}

		private static void Call(Component component, string methodName, object value)
		{
			for (System.Type type = component.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (method != null)
				{
					try
					{
						method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
					}
					catch (TargetInvocationException e)
					{
						System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
					return;
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	/// <summary>
	/// Local position, rotation and scale under a parent; the world values follow from the chain.
	/// Setting the parent keeps the local values.
	/// </summary>
	public class Transform : Component
	{
		private Transform parentTransform;
		private List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; }
		public Vector3 localScale { get; set; }

		public Transform()
		{
			localRotation = Quaternion.identity;
			localScale = Vector3.one;
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				// Unity, unlike this stub, keeps the world position and recomputes the local
				// values when the parent is set.
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.TransformPoint(localPosition); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		private Vector3 TransformPoint(Vector3 point)
		{
			Vector3 scaled = new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
			Vector3 local = localPosition + localRotation * scaled;
			return parent == null ? local : parent.TransformPoint(local);
		}
	}
}
