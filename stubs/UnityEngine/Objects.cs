// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour and the plain components that the scripts use. Not Unity: only the members that the
// game's scripts call, run by the frame loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum HideFlags { None = 0, DontSave = 52 }

	public class Object
	{
		public string name;
		public HideFlags hideFlags;
		internal bool destroyed;

		// Clones the object with its children and components into the loaded scene.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = original.Clone();
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			// The object is marked at once here, unlike Unity, which destroys at the end of the
			// frame. A destroyed script also stays in its list and still gets Update here.
			obj.destroyed = true;
		}

		// As in Unity, a destroyed object equals null.
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
		public static bool operator !=(Object a, Object b) => !(a == b);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		// A new object is a root of the loaded scene.
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.Roots.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			// Only the flag changes here. Awake, OnEnable and Start wait for the next frame, and
			// deactivating sends no OnDisable, whereas Unity calls Awake, OnEnable and OnDisable
			// during SetActive.
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// The Transform is not in components, so GetComponent&lt;Transform&gt;() gives null here,
		/// unlike Unity.
		/// </summary>
		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		// Calls the method on every script of this object, private ones too.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Send(methodName, value);
		}

		public static GameObject Find(string name) => Engine.Objects().FirstOrDefault(g => g.activeInHierarchy && g.name == name);

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects().FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);

		internal GameObject Clone()
		{
			GameObject copy = new GameObject(name) { tag = tag, active = active };
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components)
				copy.components.Add(component.CopyTo(copy));
			foreach (Transform child in transform.children)
				child.gameObject.Clone().transform.SetParent(copy.transform, false);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

		internal Component CopyTo(GameObject owner)
		{
			// This is a shallow copy. Unlike Unity, references to other objects in the cloned tree
			// are not remapped. The awoken and started flags also carry over, so a copy of a
			// running script gets no Awake or Start.
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component
	{
		public Transform parent { get; private set; }
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// Parent scale is ignored here, unlike Unity.
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 oldPosition = position;
			Quaternion oldRotation = rotation;
			// The old parent keeps this child in its list, and a null parent throws here, while
			// Unity detaches the child and allows null.
			Engine.Roots.Remove(gameObject);
			parent = newParent;
			newParent.children.Add(this);
			if (worldPositionStays)
			{
				position = oldPosition;
				rotation = oldRotation;
			}
		}

		public Transform GetChild(int index) => children[index];

		// Moves and turns in the object's own space.
		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers);
		}

		public void LookAt(Transform target)
		{
			Vector3 forward = target.position - position;
			if (forward.magnitude > 0)
				rotation = Quaternion.LookRotation(forward);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void StartCoroutine(string methodName, object value = null)
		{
			if (Send(methodName, value) is IEnumerator routine)
				StartCoroutine(routine);
		}

		// Scaled time, like WaitForSeconds.
		public void Invoke(string methodName, float time)
		{
			StartCoroutine(Later(methodName, time));
		}

		IEnumerator Later(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Send(methodName);
		}

		// Calls a method by name as Unity does, private ones too; the value goes to a method that takes one.
		// An exception is logged, and the game goes on.
		internal object Send(string methodName, object value = null)
		{
			(Type, string) key = (GetType(), methodName);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			try
			{
				return method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
				return null;
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Animator : Behaviour
	{
	}

	public class Shader : Object
	{
		// Only the built-in Standard shader is known.
		public static Shader Find(string name) => name == "Standard" ? new Shader { name = name } : null;
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color;
		public Vector2 mainTextureOffset;

		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public Material(Material source) : this(source.shader)
		{
			name = source.name;
			CopyPropertiesFromMaterial(source);
		}

		public void CopyPropertiesFromMaterial(Material source)
		{
			color = source.color;
			mainTextureOffset = source.mainTextureOffset;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			if (propertyName == "_MainTex")
				mainTextureOffset = offset;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		bool ownMaterial;

		// The first read gives this renderer its own copy of the shared material.
		public Material material
		{
			get
			{
				if (!ownMaterial)
				{
					sharedMaterial = new Material(sharedMaterial) { name = sharedMaterial.name + " (Instance)" };
					ownMaterial = true;
				}
				return sharedMaterial;
			}
		}
	}
}
