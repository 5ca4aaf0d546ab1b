// Headless stand-in for the Unity engine: the objects of a scene and their components, with only
// the members that the scripts of src/ and the start call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// The object is removed at once, while Unity destroys it only after the current Update
        /// loop; a component passed here matches no entry and stays, whereas Unity removes that
        /// component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.objects.Remove(obj as GameObject);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.tag = original.tag;
            clone.activeSelf = original.activeSelf;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            // Only the object's own components are copied, shallowly; Unity's Instantiate also
            // clones the child objects.
            foreach (Component component in original.components)
            {
                if (component is Transform)
                {
                    continue;
                }
                Component copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                // A copied script starts afresh, with no coroutines of its original.
                if (copy is MonoBehaviour behaviour)
                {
                    behaviour.started = false;
                    behaviour.coroutines = new List<Coroutine>();
                }
                clone.components.Add(copy);
            }
            return clone;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            // As in the engine, a new object stands in the loaded scene.
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            // Only the flag changes: unlike Unity, no OnEnable or OnDisable is sent, and scripts
            // on child objects keep running.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unlike Unity, Awake is not called here; Start waits for the next pass of
            // Engine.Send.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Light : Component
    {
        public bool enabled = true;
    }

    public class Collider : Component
    {
    }

    public class CharacterController : Collider
    {
        public bool isGrounded;

        public void Move(Vector3 motion)
        {
            Vector3 position = transform.position + motion;
            // The one floor of this stand-in lies flat at y = 0.
            isGrounded = position.y <= 0f;
            if (isGrounded)
            {
                position.y = 0f;
            }
            transform.position = position;
        }
    }

    // A blank placeholder: no pixels, only a name.
    public class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
        }
    }

    public class MonoBehaviour : Component
    {
        public bool started;
        public List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine();
            coroutine.routine = routine;
            coroutines.Add(coroutine);
            // The body runs to its first yield at once.
            coroutine.Step(this);
            return coroutine;
        }
    }

    public class Coroutine
    {
        public IEnumerator routine;
        public double wait;

        public void Step(MonoBehaviour owner)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds seconds = routine.Current as WaitForSeconds;
                wait = seconds == null ? 0f : seconds.seconds;
            }
            else
            {
                owner.coroutines.Remove(this);
            }
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
