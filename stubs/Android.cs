// Stand-in for the engine's Java bridge. No Java here: each object stands for a Java object and
// keeps the calls made on it; the current activity's startActivity prints the intent it was given.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected string className;
        List<string> calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public void Call(string methodName, params object[] args)
        {
            calls.Add($"{methodName}({string.Join(", ", args)})");
            if (methodName == "startActivity") Debug.Log("startActivity: " + args[0]);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)(className == "android.content.Intent" ? this : new AndroidJavaObject($"{className}.{calls.Last()}"));
        }

        public override string ToString() => calls.Count == 0 ? className : $"{className} {{{string.Join(", ", calls)}}}";
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName) =>
            (T)(typeof(T) == typeof(string) ? $"{className}.{fieldName}" : (object)new AndroidJavaObject($"{className}.{fieldName}"));

        public T CallStatic<T>(string methodName, params object[] args) =>
            (T)(object)new AndroidJavaObject($"{className}.{methodName}({string.Join(", ", args)})");
    }
}
