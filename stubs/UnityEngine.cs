// Stand-in for the Unity engine: what MainGame uses and Program.cs drives.
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// Calls only this object's method and throws when none matches, unlike Unity, which
        /// reaches every script on the GameObject and logs a missing receiver.
        /// </summary>
        public void SendMessage(string _method, params object[] _args)
        {
            GetType().GetMethod(_method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, _args);
        }
    }

    public class GameObject
    {
        public bool activeSelf = true;

        public void SetActive(bool _value)
        {
            activeSelf = _value;
        }
    }

    public enum KeyCode
    {
        Escape,
    }

    public static class Input
    {
        public static int touchCount;
        public static KeyCode? keyDown;

        public static bool GetKeyDown(KeyCode _key)
        {
            return keyDown == _key;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Application
    {
        public static bool hasQuit;

        public static void Quit()
        {
            hasQuit = true;
        }
    }

    public static class Random
    {
        public static int Range(int _min, int _max)
        {
            return System.Random.Shared.Next(_min, _max);
        }
    }

    public class WaitForEndOfFrame
    {
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
