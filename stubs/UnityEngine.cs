// Stand-in for the Unity engine (UnityEngine), which can't run here: a plain stand-in holding
// only what the plug-in, the example and the tests call. An asset bundle here is the placeholder
// text format of assets/assetwewanteatrice: one prefab a line, its name and then its components.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }

    public class GameObject : Object
    {
        private readonly List<Component> Components = new List<Component>();

        public GameObject(string name = "")
        {
            this.name = name;
        }

        /// <summary>
        /// As in Unity, the new component's Awake runs at once.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            Component NewComponent = (Component)Activator.CreateInstance(componentType);
            NewComponent.gameObject = this;
            Components.Add(NewComponent);
            componentType.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(NewComponent, null);
            return NewComponent;
        }

        public T GetComponent<T>()
        {
            return Components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name => gameObject.name;
    }

    public class MonoBehaviour : Component
    {
    }

    public class AssetBundle : Object
    {
        private readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            AssetBundle Bundle = new AssetBundle();
            using StreamReader Reader = new StreamReader(stream);
            string Line;
            while ((Line = Reader.ReadLine()) != null)
            {
                string[] Words = Line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (Words.Length == 0)
                {
                    continue;
                }
                GameObject Prefab = new GameObject(Words[0]);
                foreach (string ComponentName in Words.Skip(1))
                {
                    Prefab.AddComponent(Type.GetType(ComponentName, true));
                }
                Bundle.Prefabs[Prefab.name] = Prefab;
            }
            return Bundle;
        }

        /// <summary>
        /// Returns null for a name the bundle doesn't hold.
        /// </summary>
        public T LoadAsset<T>(string name) where T : Object
        {
            return Prefabs.TryGetValue(name, out GameObject Prefab) ? Prefab as T : null;
        }
    }
}
