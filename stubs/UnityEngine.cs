// Stand-in for the Unity engine, Unity Analytics and the ad service: only the members the scripts call.
using System;
using System.Collections.Generic;
namespace UnityEngine
{
    public class Component { public GameObject gameObject; public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>(); }
    public class MonoBehaviour : Component { public void StopAllCoroutines() { } }
    public class GameObject
    {
        readonly List<Component> components = new();
        public bool activeSelf { get; private set; } = true;
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;
    }
    public struct Vector3 { public float x, y, z; }
    public class RectTransform : Component { public Vector3 position; }
    /// <summary>
    /// SetTrigger only records the name in this stub; a real Animator starts the transition and
    /// plays the clip, whose animation events call scripts.
    /// </summary>
    public class Animator : Component { public string trigger; public void SetTrigger(string name) => trigger = name; }
    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("Sound: play");
        public void Stop() => Console.WriteLine("Sound: stop");
    }
    public static class Application
    {
        public static bool isPlaying = true;
        /// <summary>
        /// Quit clears isPlaying here; in Unity isPlaying is read-only and Quit closes the player.
        /// </summary>
        public static void Quit() => isPlaying = false;
        public static void OpenURL(string url) => Console.WriteLine("Open: " + url);
    }
    public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
}
namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
    public class Image : Component { }
}
namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string name) => Console.WriteLine("Analytics: " + name);
        public static void CustomEvent(string name, IDictionary<string, object> eventData) => Console.WriteLine("Analytics: " + name + " " + string.Join(", ", eventData));
    }
}
namespace UnityEngine.Advertisements
{
    public static class Advertisement { public static void Show() => Console.WriteLine("Ad: interstitial"); }
}
