// Small working replacements for the parts of the UnityScript and Boo runtimes that the game's
// converted scripts call.
using System;
using System.Reflection;

namespace UnityScript.Lang {
	public static class UnityRuntimeServices {
		// Calls the named method on the target, or the static one when the target is a Type.
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType) {
			Type type = target as Type;
			BindingFlags flags = BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.OptionalParamBinding;
			if (type != null) return type.InvokeMember(name, flags | BindingFlags.Static, null, null, args);
			return target.GetType().InvokeMember(name, flags | BindingFlags.Instance, null, target, args);
		}
	}

	public static class UnityBuiltins {
		// Text that is not a number gives 0.
		public static int parseInt(string value) {
			int number;
			return int.TryParse(value, out number) ? number : 0;
		}
	}
}

namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static int UnboxInt32(object value) {
			return Convert.ToInt32(value);
		}

		// An empty name indexes the target itself.
		public static object GetSlice(object target, string name, object[] args) {
			return ((Array)target).GetValue((int)args[0]);
		}

		public static object Coerce(object value, Type toType) {
			return Convert.ChangeType(value, toType);
		}
	}
}
