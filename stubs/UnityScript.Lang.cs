// Stand-in for UnityScript's runtime (UnityScript.Lang.dll), which no registry serves: calls a script's method by name.
using System;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			return target.GetType().GetMethod(name).Invoke(target, args);
		}
	}
}
