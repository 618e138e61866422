// Stand-in for the Unity engine (not Unity): the frame loop and the host's side of it (scenes,
// prefabs, input, stepping frames). Each frame runs, in order: Start for components not yet
// started, bodies moved and 2D contacts reported, clicks delivered (OnMouseDown), Update,
// coroutines, then destroys and a requested level load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using GoogleMobileAds.Api;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Game seconds per frame; also the physics step.
        /// </summary>
        public const float FrameTime = 0.02f;

        class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Body;
            public float Due;
            public int Frame;
        }

        static List<GameObject> objects = new List<GameObject>();
        static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static List<Routine> routines = new List<Routine>();
        static List<GameObject> clicks = new List<GameObject>();
        static HashSet<KeyValuePair<Collider2D, Collider2D>> contacts = new HashSet<KeyValuePair<Collider2D, Collider2D>>();
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static int frame;
        internal static int? LevelToLoad;

        /// <summary>
        /// Scene builders by level index, as Application.LoadLevel finds them.
        /// </summary>
        public static Dictionary<int, Action> Scenes = new Dictionary<int, Action>();

        /// <summary>
        /// Screen points touched while the host holds them (see Camera for the mapping).
        /// </summary>
        public static List<Vector2> Touches = new List<Vector2>();
        internal static HashSet<string> KeysDown = new HashSet<string>();

        /// <summary>
        /// Exceptions the scripts threw; like the engine's console, play goes on.
        /// </summary>
        public static List<Exception> Errors = new List<Exception>();

        public static float Now { get { return frame * FrameTime; } }

        /// <summary>
        /// The scene's objects in the order they were made.
        /// </summary>
        public static List<GameObject> Objects { get { return objects; } }

        /// <summary>
        /// A fresh engine with no scene, saving PlayerPrefs to prefsPath.
        /// </summary>
        public static void Reset(string prefsPath, int seed)
        {
            objects = new List<GameObject>();
            destroys.Clear();
            routines.Clear();
            clicks.Clear();
            contacts.Clear();
            Scenes.Clear();
            Touches.Clear();
            KeysDown.Clear();
            Errors.Clear();
            BannerView.Loaded.Clear();
            frame = 0;
            LevelToLoad = null;
            Application.loadedLevel = 0;
            Random.Source = new System.Random(seed);
            PlayerPrefs.FilePath = prefsPath;
        }

        /// <summary>
        /// Takes root and its children out of the scene, to be used as a prefab.
        /// </summary>
        public static GameObject MakePrefab(GameObject root)
        {
            objects.Remove(root);
            foreach (Transform child in root.transform.children)
            {
                MakePrefab(child.gameObject);
            }
            return root;
        }

        public static void Click(GameObject target)
        {
            clicks.Add(target);
        }

        public static void PressKey(string key)
        {
            KeysDown.Add(key);
        }

        public static void Step(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        internal static void Add(GameObject go)
        {
            objects.Add(go);
        }

        static void Frame()
        {
            frame++;
            bool startedOne = true;
            while (startedOne)
            {
                startedOne = false;
                foreach (GameObject go in objects.ToArray())
                {
                    foreach (Component c in go.components.ToArray())
                    {
                        if (c is MonoBehaviour m && !m.started && go.activeInHierarchy)
                        {
                            m.started = true;
                            startedOne = true;
                            Send(m, "Start", null);
                        }
                    }
                }
            }

            foreach (GameObject go in objects.ToArray())
            {
                Rigidbody2D body = go.GetComponent<Rigidbody2D>();
                if (body != null && go.activeInHierarchy)
                {
                    go.transform.position = go.transform.position + (Vector3)body.velocity * FrameTime;
                }
            }
            Contacts();

            foreach (GameObject go in clicks.ToArray())
            {
                SendAll(go, "OnMouseDown", null);
            }
            clicks.Clear();

            // Only Update is called each frame here; Unity also calls FixedUpdate and LateUpdate.
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour m && m.started && go.activeInHierarchy)
                    {
                        Send(m, "Update", null);
                    }
                }
            }

            // A coroutine whose object is inactive waits here and resumes when it is active again;
            // Unity stops coroutines when their object is deactivated.
            foreach (Routine r in routines.ToArray())
            {
                if (r.Owner.destroyed)
                {
                    routines.Remove(r);
                }
                else if (r.Frame < frame && Now >= r.Due - 1e-4f && r.Owner.gameObject.activeInHierarchy)
                {
                    Advance(r);
                }
            }

            foreach (KeyValuePair<Object, float> d in destroys.ToArray())
            {
                if (Now >= d.Value - 1e-4f)
                {
                    destroys.Remove(d);
                    DestroyNow(d.Key);
                }
            }

            if (LevelToLoad != null)
            {
                int level = LevelToLoad.Value;
                LevelToLoad = null;
                foreach (GameObject go in objects.ToArray())
                {
                    DestroyNow(go);
                }
                objects.Clear();
                destroys.Clear();
                routines.Clear();
                contacts.Clear();
                Application.loadedLevel = level;
                Scenes[level]();
            }
            KeysDown.Clear();
        }

        /// <summary>
        /// Every pair of active colliders of which neither is an ancestor of the other: on first
        /// overlap both get OnTriggerEnter2D when either is a trigger, else OnCollisionEnter2D; a
        /// trigger pair that stops overlapping gets OnTriggerExit2D.
        /// </summary>
        static void Contacts()
        {
            List<Collider2D> colliders = new List<Collider2D>();
            foreach (GameObject go in objects)
            {
                // Only the first Collider2D of each object counts, and any two overlapping
                // colliders get messages; Unity reports 2D contacts only when at least one of the
                // pair has a Rigidbody2D.
                Collider2D c = go.GetComponent<Collider2D>();
                if (c != null && go.activeInHierarchy)
                {
                    colliders.Add(c);
                }
            }
            HashSet<KeyValuePair<Collider2D, Collider2D>> now = new HashSet<KeyValuePair<Collider2D, Collider2D>>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    if (Overlap(a, b) && !Above(a.transform, b.transform) && !Above(b.transform, a.transform))
                    {
                        now.Add(new KeyValuePair<Collider2D, Collider2D>(a, b));
                    }
                }
            }
            foreach (KeyValuePair<Collider2D, Collider2D> pair in now)
            {
                if (contacts.Contains(pair))
                {
                    continue;
                }
                Collider2D a = pair.Key;
                Collider2D b = pair.Value;
                if (a.isTrigger || b.isTrigger)
                {
                    SendAll(a.gameObject, "OnTriggerEnter2D", b);
                    SendAll(b.gameObject, "OnTriggerEnter2D", a);
                }
                else
                {
                    SendAll(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                    SendAll(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                }
            }
            // OnTriggerStay2D and OnCollisionStay2D are never sent, and a solid pair that
            // separates gets no OnCollisionExit2D, unlike Unity, which sends all three.
            foreach (KeyValuePair<Collider2D, Collider2D> pair in contacts)
            {
                Collider2D a = pair.Key;
                Collider2D b = pair.Value;
                if (!now.Contains(pair) && colliders.Contains(a) && colliders.Contains(b) && (a.isTrigger || b.isTrigger))
                {
                    SendAll(a.gameObject, "OnTriggerExit2D", b);
                    SendAll(b.gameObject, "OnTriggerExit2D", a);
                }
            }
            contacts = now;
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector3 pa = a.transform.position;
            Vector3 pb = b.transform.position;
            // Boxes are axis-aligned and ignore the transform's scale and rotation; Unity's
            // BoxCollider2D follows both.
            return Math.Abs(pa.x - pb.x) < (a.size.x + b.size.x) / 2 && Math.Abs(pa.y - pb.y) < (a.size.y + b.size.y) / 2;
        }

        static bool Above(Transform ancestor, Transform t)
        {
            for (Transform p = t.parent; p != null; p = p.parent)
            {
                if (ReferenceEquals(p, ancestor))
                {
                    return true;
                }
            }
            return false;
        }

        static void SendAll(GameObject go, string message, object argument)
        {
            if (go.destroyed || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour m)
                {
                    Send(m, message, argument);
                }
            }
        }

        // Calls the named method, private ones included, and records what it throws.
        static void Send(MonoBehaviour target, string message, object argument)
        {
            Type type = target.GetType();
            string key = type.FullName + "." + message;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[key] = method;
            }
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Errors.Add(e.InnerException);
                Console.Error.WriteLine(e.InnerException);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { Owner = owner, Body = body };
            routines.Add(r);
            Advance(r);
        }

        static void Advance(Routine r)
        {
            bool more;
            try
            {
                more = r.Body.MoveNext();
            }
            catch (Exception e)
            {
                Errors.Add(e);
                Console.Error.WriteLine(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.Body.Current as WaitForSeconds;
            r.Frame = frame;
            r.Due = Now + (wait == null ? 0 : wait.seconds);
        }

        internal static void Destroy(Object obj, float t)
        {
            destroys.Add(new KeyValuePair<Object, float>(obj, Now + t));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            go.transform.SetParent(null);
            Mark(go);
        }

        static void Mark(GameObject go)
        {
            // No OnDisable or OnDestroy message is sent, unlike Unity.
            go.destroyed = true;
            objects.Remove(go);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in go.transform.children)
            {
                Mark(child.gameObject);
            }
        }

        internal static GameObject Copy(GameObject original)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = Clone(original, null, map);
            foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            return root;
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            // The copy keeps the source's name; Unity's Instantiate appends (Clone).
            GameObject go = new GameObject(source.name);
            go.tag = source.tag;
            go.SetActive(source.activeSelf);
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localScale = source.transform.localScale;
            go.transform.rotation = source.transform.rotation;
            if (parent != null)
            {
                go.transform.SetParent(parent);
                go.transform.localPosition = source.transform.localPosition;
            }
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    Component copy = (Component)Activator.CreateInstance(c.GetType());
                    copy.gameObject = go;
                    go.components.Add(copy);
                    map[c] = copy;
                }
            }
            foreach (Transform child in source.transform.children)
            {
                Clone(child.gameObject, go.transform, map);
            }
            return go;
        }

        static void CopyFields(object source, object target, Dictionary<object, object> map)
        {
            // Only public fields are copied; Unity's Instantiate also copies private fields marked
            // [SerializeField].
            foreach (FieldInfo f in source.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                f.SetValue(target, CopyValue(f.GetValue(source), map));
            }
        }

        // Objects inside the copied hierarchy map to their copies; [Serializable] classes and
        // arrays of them are copied deeply; anything else is kept as it is.
        static object CopyValue(object value, Dictionary<object, object> map)
        {
            object mapped;
            if (value == null)
            {
                return null;
            }
            if (map.TryGetValue(value, out mapped))
            {
                return mapped;
            }
            Type type = value.GetType();
            if (type.IsArray && DeepCopied(type.GetElementType()))
            {
                Array source = (Array)value;
                Array copy = Array.CreateInstance(type.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    copy.SetValue(CopyValue(source.GetValue(i), map), i);
                }
                return copy;
            }
            if (DeepCopied(type))
            {
                object copy = Activator.CreateInstance(type);
                CopyFields(value, copy, map);
                return copy;
            }
            return value;
        }

        static bool DeepCopied(Type type)
        {
            return type.IsClass && type != typeof(string) && !typeof(Object).IsAssignableFrom(type)
                && type.IsDefined(typeof(SerializableAttribute), false);
        }
    }
}
