// Stand-in for the Unity engine's player loop: the objects of the loaded scene, the frame
// (Awake, Start, Update, coroutines, then the frame's destroys and the pending scene load)
// and the physics engine's contact reports, which the host example sends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static string pendingScene;
        // the thread that runs the frames
        private static Thread mainThread;

        // builds the named scene's objects; set by the host
        public static Action<string> SceneBuilder;
        public static string SceneName { get; private set; }
        // whether the last frame ended with a scene load
        public static bool SceneLoaded { get; private set; }

        internal static void Register(GameObject go)
        {
            lock (objects)
            {
                objects.Add(go);
            }
        }

        public static List<GameObject> Objects()
        {
            lock (objects)
            {
                return objects.FindAll(go => !go.destroyed);
            }
        }

        internal static void QueueDestroy(Object obj)
        {
            lock (toDestroy)
            {
                toDestroy.Add(obj);
            }
        }

        internal static void LoadScene(string name)
        {
            pendingScene = name;
        }

        internal static void StartCoroutine(Coroutine co)
        {
            if (Step(co))
            {
                coroutines.Add(co);
            }
        }

        // one frame of the game
        public static void RunFrame()
        {
            mainThread = Thread.CurrentThread;
            SceneLoaded = false;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in Objects())
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.Components())
                    {
                        if (c is MonoBehaviour && ((MonoBehaviour)c).enabled)
                        {
                            behaviours.Add((MonoBehaviour)c);
                        }
                    }
                }
            }
            foreach (MonoBehaviour b in behaviours)
            {
                // Unity calls Awake when an object is loaded or instantiated, even with the script
                // disabled. Here Awake waits for the next frame and skips disabled scripts.
                if (!b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake", null);
                }
            }
            foreach (MonoBehaviour b in behaviours)
            {
                if (!b.started && !b.destroyed)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            }
            foreach (MonoBehaviour b in behaviours)
            {
                if (!b.destroyed && b.gameObject.activeInHierarchy)
                {
                    Call(b, "Update", null);
                }
            }
            foreach (Coroutine co in new List<Coroutine>(coroutines))
            {
                // Here only a destroyed owner ends a coroutine. Unity also stops an object's
                // coroutines when its GameObject is deactivated.
                if (co.owner.destroyed || !Step(co))
                {
                    coroutines.Remove(co);
                }
            }
            EndFrame();
        }

        internal static bool OnMainThread()
        {
            return mainThread == null || mainThread == Thread.CurrentThread;
        }

        private static bool Step(Coroutine co)
        {
            WWW www = co.routine.Current as WWW;
            if (www != null && !www.isDone)
            {
                return true;
            }
            try
            {
                return co.routine.MoveNext();
            }
            catch (Exception e)
            {
                LogException(e);
                return false;
            }
        }

        private static void EndFrame()
        {
            List<Object> destroyNow;
            lock (toDestroy)
            {
                destroyNow = new List<Object>(toDestroy);
                toDestroy.Clear();
            }
            foreach (Object obj in destroyNow)
            {
                DestroyNow(obj);
            }
            Input.EndFrame();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                foreach (GameObject go in Objects())
                {
                    if (!go.keepOnLoad)
                    {
                        DestroyNow(go);
                    }
                }
                coroutines.RemoveAll(co => co.owner.destroyed);
                SceneName = scene;
                SceneLoaded = true;
                if (SceneBuilder != null)
                {
                    SceneBuilder(scene);
                }
            }
        }

        private static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (ReferenceEquals(go, null))
            {
                Component c = (Component)obj;
                c.destroyed = true;
                c.gameObject.Detach(c);
                return;
            }
            go.destroyed = true;
            foreach (Component c in go.Components())
            {
                c.destroyed = true;
            }
            go.transform.destroyed = true;
            foreach (Transform child in go.transform.Children())
            {
                DestroyNow(child.gameObject);
            }
            lock (objects)
            {
                objects.Remove(go);
            }
        }

        // the physics engine's report that two objects touched
        public static void ReportContact(GameObject a, GameObject b)
        {
            Collider2D ca = a.GetComponent<Collider2D>();
            Collider2D cb = b.GetComponent<Collider2D>();
            if (ca == null || cb == null)
            {
                throw new ArgumentException("both objects need a collider");
            }
            bool trigger = ca.isTrigger || cb.isTrigger;
            SendToAll(a, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? (object)cb : new Collision2D(cb));
            SendToAll(b, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? (object)ca : new Collision2D(ca));
        }

        private static void SendToAll(GameObject go, string method, object arg)
        {
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
            {
                Call(b, method, arg);
            }
        }

        private static void Call(MonoBehaviour b, string method, object arg)
        {
            try
            {
                b.SendMessage(method, arg);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
            }
        }

        // as the engine does, a script's exception is logged and the frame goes on
        private static void LogException(Exception e)
        {
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }
    }
}
