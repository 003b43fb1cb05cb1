// Stand-in for Boo's runtime (Boo.Lang.dll), which NuGet does not serve: the late-bound member access and
// operators that Unity's UnityScript compiler left in the older scripts, on the public fields and properties of the object.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object GetProperty(object target, string name)
		{
			MemberInfo member = target.GetType().GetMember(name)[0];
			return member is PropertyInfo property ? property.GetValue(target) : ((FieldInfo)member).GetValue(target);
		}

		// The value takes the member's type: the scripts hand an int 0 to a float volume.
		public static void SetProperty(object target, string name, object value)
		{
			MemberInfo member = target.GetType().GetMember(name)[0];
			if (member is PropertyInfo property)
				property.SetValue(target, Convert.ChangeType(value, property.PropertyType));
			else
				((FieldInfo)member).SetValue(target, Convert.ChangeType(value, ((FieldInfo)member).FieldType));
		}

		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			dynamic left = lhs, right = rhs;
			switch (operatorName) {
			case "op_Addition":
				return left + right;
			case "op_Subtraction":
				return left - right;
			case "op_GreaterThan":
				return left > right;
			case "op_LessThan":
				return left < right;
			}
			throw new MissingMethodException(operatorName);
		}

		public static bool ToBool(object value)
		{
			return Convert.ToBoolean(value);
		}
	}
}
