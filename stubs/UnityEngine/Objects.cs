// Stand-in for Unity's object model: Object, GameObject, Component, Transform, Behaviour and
// MonoBehaviour, with the messages Unity sends found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public Object() { }
        public Object(string name) { this.name = name; }

        /// <summary>Removes the object (and a GameObject's components) at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) Host.destroyQueue.Add(obj);
        }

        static bool Vivo(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            if (!Vivo(a) && !Vivo(b)) return true;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Vivo(o);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !Vivo(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;
        internal bool awoken;
        public int layer;
        public Transform transform { get; }

        public GameObject(string name) : base(name)
        {
            Host.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>Host side: the components in the order they were added.</summary>
        public IReadOnlyList<Component> Components => components;
        public bool activeSelf => active;
        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            active = value;
            if (value && !awoken && !Host.building) Host.Awaken(this);
            if (!value) Host.coroutines.RemoveAll(c => c.dono.gameObject == this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            // The component's name is copied once here. In Unity a component's name is the
            // GameObject's name, so a later rename of either one changes both there, but not in
            // this stub.
            c.name = name;
            components.Add(c);
            if (awoken) Host.Send(c, "Awake");
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T t && !c.destroyed) return t;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        /// <summary>Host side: advances what this component does by itself over time.</summary>
        internal virtual void Avanca(float dt) { }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Holds only a world position: unlike Unity's Transform, this one has no rotation, scale,
        /// parent or children, so moving an object moves nothing else with it.
        /// </summary>
        public Vector3 position;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal MonoBehaviour dono;
        internal IEnumerator rotina;
        internal float acordaEm;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator rotina)
        {
            Coroutine c = new Coroutine { dono = this, rotina = rotina };
            if (Host.Continua(c)) Host.coroutines.Add(c);
            return c;
        }

        public void StopAllCoroutines() => Host.coroutines.RemoveAll(c => c.dono == this);

        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        internal float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}
