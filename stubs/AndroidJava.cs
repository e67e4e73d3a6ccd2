// Stand-in for the engine's Android bridge (UnityEngine.AndroidJavaClass, AndroidJavaObject): there is
// no Android device here, and it is not rebuilt. An object keeps the calls made on it, and the current
// activity's startActivity prints the intent it was handed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly string className;
        readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className) => this.className = className;

        public void Call(string methodName, params object[] args)
        {
            Call<AndroidJavaObject>(methodName, args);
            if (methodName == "startActivity")
                Console.WriteLine("startActivity " + args[0] + ":" + Environment.NewLine + "  " + string.Join(Environment.NewLine + "  ", ((AndroidJavaObject)args[0]).calls));
        }

        /// <summary>The intent's builder methods hand back the intent itself.</summary>
        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            calls.Add(methodName + "(" + string.Join(", ", args) + ")");
            return (ReturnType)(object)this;
        }

        public override string ToString() => className;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        static readonly Dictionary<string, object> statics = new Dictionary<string, object>
        {
            ["android.content.Intent.ACTION_SEND"] = "android.intent.action.SEND",
            ["android.content.Intent.EXTRA_SUBJECT"] = "android.intent.extra.SUBJECT",
            ["android.content.Intent.EXTRA_TEXT"] = "android.intent.extra.TEXT",
            ["com.unity3d.player.UnityPlayer.currentActivity"] = new AndroidJavaObject("android.app.Activity"),
        };

        public AndroidJavaClass(string className) : base(className) { }

        public FieldType GetStatic<FieldType>(string fieldName) => (FieldType)statics[className + "." + fieldName];
    }
}
