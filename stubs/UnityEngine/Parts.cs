// Stand-in for the Unity engine (not Unity itself): sound, animation, sprites, UI text, the log
// and the Java bridge, as plain objects that keep what the game's scripts set. Nothing is heard or
// drawn, missing art is a blank placeholder, and there is no Java here.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioListener : Component
    {
    }

    public class AudioSource : Component
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Animator : Component
    {
        // The name of the state last played.
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class WaitForEndOfFrame
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    // With no Java here, a call reaches nothing and answers the type's default.
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args)
        {
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return default(ReturnType);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
