// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass, AndroidJavaRunnable). There is no
// Java side here: calls are logged, and a call for a Java object gives another stand-in object. The activity's
// doRestart (AndroidHelper.RestartApp) ends the program: a console host has no launcher to start it again.
using System;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	public class AndroidJavaObject : IDisposable
	{
		private readonly string m_kName;

		public AndroidJavaObject(string className, params object[] args) { m_kName = className; }

		public void Call(string methodName, params object[] args)
		{
			Log(methodName, args);
			if (methodName == "doRestart")
			{
				Debug.Log("[AndroidJava] restart: the console host ends; start the program again");
				Application.Quit();
			}
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args) { Log(methodName, args); return Result<ReturnType>(methodName); }

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { Log(methodName, args); return Result<ReturnType>(methodName); }

		public FieldType GetStatic<FieldType>(string fieldName) { Log(fieldName, null); return Result<FieldType>(fieldName); }

		public void Dispose() { }

		private void Log(string member, object[] args)
		{
			Debug.Log($"[AndroidJava] {m_kName}.{member}({string.Join(", ", args ?? new object[0])})");
		}

		private T Result<T>(string member)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(m_kName + "." + member) : default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
