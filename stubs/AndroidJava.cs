// Stand-in for Unity's bridge to the app's Java side (AndroidJavaClass, AndroidJavaObject), here the
// Mojing platform's activity with its merchant check, sign-in and Mojing bean payment: a billing and
// sign-in service, not rebuilt. It answers as the real one does, with a Unity message of the result
// code to each live GameObject that has the callback, and always as not verified, not signed in and unpaid.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject();
		}

		public void CallStatic(string methodName, params object[] args)
		{
			if (methodName == "mjMerchantVerification")
				answer("MjVerification", "11001");
			if (methodName == "mjCallSingleLogin" || methodName == "mjCallDoubleLogin")
				answer("MjVerification", "10001");
			if (methodName == "mjPayModou")
				answer("MjPayCallback", "12002");
		}

		// mjCheckLogin: never signed in.
		public T CallStatic<T>(string methodName, params object[] args)
		{
			return default(T);
		}

		static void answer(string callback, string code)
		{
			foreach (GameObject obj in GameObject.s_live.ToArray())
				obj.SendMessage(callback, code);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}
	}
}
