// Stand-in for the Android activity that hosts the player (com.unity3d.player.UnityPlayer's
// currentActivity), reached through Unity's AndroidJavaClass and AndroidJavaObject. Its methods are
// the hosting app's: each call is printed, one line, and kept so that a test can read what was asked.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>What the activity was asked, oldest first: "method(arg, arg, ...)".</summary>
        public static readonly List<string> Asked = new List<string>();

        public void Call(string methodName, params object[] args)
        {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            Asked.Add(call);
            Console.WriteLine("activity: " + call);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
        public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(); }
    }
}
