// Stand-in for Unity's UnityEngine.AndroidJavaObject (the Android player): calls are logged and
// return defaults; a device-id call returns SystemInfo.deviceUniqueIdentifier. A Java class the
// stand-in has (stubs/UnityEngine/Android, by its Java name) is made and its methods called.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string m_ClassName;
		readonly object m_Java;

		public AndroidJavaObject(string className, params object[] args)
		{
			m_ClassName = className;
			Debug.Log("AndroidJavaObject " + className + Args(args));
			Type java = typeof(AndroidJavaObject).Assembly.GetType(className);
			if (java != null)
				m_Java = Activator.CreateInstance(java, args);
		}

		internal AndroidJavaObject(string className, bool quiet)
		{
			m_ClassName = className;
		}

		public void Call(string methodName, params object[] args)
		{
			Debug.Log("AndroidJavaObject " + m_ClassName + "." + methodName + Args(args));
			if (m_Java == null)
				return;
			try
			{
				m_Java.GetType().GetMethod(methodName).Invoke(m_Java, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// The invoked method's own return value is dropped in favour of Result's default, unlike
		/// Unity, which returns what the Java method returns.
		/// </summary>
		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return Result<T>(methodName);
		}

		/// <summary>
		/// This is only logged and never invoked, unlike Unity, which calls the static Java method.
		/// </summary>
		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("AndroidJavaObject " + m_ClassName + "." + methodName + Args(args));
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			CallStatic(methodName, args);
			return Result<T>(methodName);
		}

		public T GetStatic<T>(string fieldName)
		{
			Debug.Log("AndroidJavaObject " + m_ClassName + "." + fieldName);
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(m_ClassName + "." + fieldName, true);
			return default(T);
		}

		public void SetStatic<T>(string fieldName, T value)
		{
			Debug.Log("AndroidJavaObject " + m_ClassName + "." + fieldName + " = " + value);
		}

		/// <summary>
		/// This does nothing here; Unity releases the Java reference.
		/// </summary>
		public void Dispose()
		{
		}

		static T Result<T>(string methodName)
		{
			string m = methodName.ToLowerInvariant();
			if (typeof(T) == typeof(string) && (m.Contains("deviceid") || m.Contains("imei") || m.Contains("uniqueid")))
				return (T)(object)SystemInfo.deviceUniqueIdentifier;
			return default(T);
		}

		static string Args(object[] args)
		{
			if (args == null || args.Length == 0)
				return "()";
			string[] s = new string[args.Length];
			for (int i = 0; i < args.Length; i++)
				s[i] = args[i] == null ? "null" : args[i].ToString();
			return "(" + string.Join(", ", s) + ")";
		}

		public override string ToString()
		{
			return m_ClassName;
		}
	}
}
