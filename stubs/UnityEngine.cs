// Stand-in for the Unity engine, which hosts the game scripts and is not rebuilt here: only the
// members the scripts call, doing plainly what the engine does for them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Reads Assets/Resources/path.(any extension but the .meta Unity keeps beside each asset)
        /// under the working directory as UTF-8 text; null when there is no such file.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string strFull = Path.Combine("Assets", "Resources", path);
            string strDir = Path.GetDirectoryName(strFull);
            if (!Directory.Exists(strDir))
            {
                return null;
            }
            string[] files = Array.FindAll(Directory.GetFiles(strDir, Path.GetFileName(strFull) + ".*"), f => !f.EndsWith(".meta"));
            if (files.Length == 0)
            {
                return null;
            }
            return new TextAsset(File.ReadAllText(files[0], Encoding.UTF8)) as T;
        }

        /// <summary>
        /// Nothing to free: the text is left to the garbage collector.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload)
        {
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = 1f;
        }

        public static Color white { get { return new Color(1f, 1f, 1f); } }

        public override string ToString()
        {
            return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Transform
    {
        internal GameObject m_kGameObject;
        internal Transform m_kParent;
        internal List<Transform> m_kChildren = new List<Transform>();

        public void SetParent(Transform parent)
        {
            if (m_kParent != null)
            {
                m_kParent.m_kChildren.Remove(this);
            }
            m_kParent = parent;
            if (parent != null)
            {
                parent.m_kChildren.Add(this);
            }
        }
    }

    public class GameObject : Object
    {
        List<MonoBehaviour> m_kComponents = new List<MonoBehaviour>();

        public GameObject()
        {
            transform = new Transform();
            transform.m_kGameObject = this;
            activeSelf = true;
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T kComponent = new T();
            kComponent.gameObject = this;
            m_kComponents.Add(kComponent);
            return kComponent;
        }

        /// <summary>
        /// The components of type T on this object and on every object below it.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            List<T> kList = new List<T>();
            Collect(kList);
            return kList.ToArray();
        }

        void Collect<T>(List<T> kList)
        {
            foreach (MonoBehaviour kComponent in m_kComponents)
            {
                if (kComponent is T)
                {
                    kList.Add((T)(object)kComponent);
                }
            }
            foreach (Transform kChild in transform.m_kChildren)
            {
                kChild.m_kGameObject.Collect(kList);
            }
        }
    }
}
