// Stand-in for the Unity engine: objects of the scene, their components, and cloning.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Clones the object, or a component's object, into the scene; returns the clone or its component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = Owner(original);
            var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
            clone.components.Clear();
            foreach (Component component in source.components)
            {
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            return original is GameObject ? clone as T : clone.components[source.components.IndexOf(original as Component)] as T;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T clone = Instantiate(original);
            Owner(clone).transform.position = position;
            Owner(clone).transform.rotation = rotation;
            return clone;
        }

        /// <summary>
        /// A destroyed object leaves the scene.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.scene.Remove(obj as GameObject);
        }

        static GameObject Owner(Object obj) => obj as GameObject ?? ((Component)obj).gameObject;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// A new object joins the scene, with a Transform.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// An active object of the scene by name, else null.
        /// </summary>
        public static GameObject Find(string name) => Engine.scene.Find(o => o.activeSelf && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public bool CompareTag(string tag) => gameObject.tag == tag;

        public T GetComponent<T>() where T : Component => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 right => rotation * new Vector3(1, 0, 0);

        /// <summary>
        /// Turns in local space by Euler angles in degrees.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

        /// <summary>
        /// Moves in local space.
        /// </summary>
        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

        /// <summary>
        /// Points forward (+z) at the target, with y up.
        /// </summary>
        public void LookAt(Transform target)
        {
            float dx = target.position.x - position.x, dy = target.position.y - position.y, dz = target.position.z - position.z;
            float degrees = 180 / System.MathF.PI;
            rotation = Quaternion.Euler(-System.MathF.Atan2(dy, System.MathF.Sqrt(dx * dx + dz * dz)) * degrees, System.MathF.Atan2(dx, dz) * degrees, 0);
        }
    }
}
