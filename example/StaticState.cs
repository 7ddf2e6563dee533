// The host's part: puts the static fields of the game and its plugins back to their values at the
// first load, as a new start of the app would; the tests load the scene many times in one process.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

static class StaticState
{
	static List<KeyValuePair<FieldInfo, object>> initial;

	public static void Restore()
	{
		if (initial == null)
		{
			initial = new List<KeyValuePair<FieldInfo, object>>();
			foreach (Assembly a in new Assembly[] { typeof(PauseTime_GUI).Assembly, typeof(PlayGameServices).Assembly })
				foreach (Type t in a.GetTypes())
				{
					if (t.Namespace == "UnityEngine" || t.ContainsGenericParameters) continue;
					RuntimeHelpers.RunClassConstructor(t.TypeHandle);
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsLiteral && !f.IsInitOnly) initial.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
				}
		}
		foreach (KeyValuePair<FieldInfo, object> p in initial) p.Key.SetValue(null, Copy(p.Value));
	}

	static object Copy(object value)
	{
		if (value is Array) return ((Array)value).Clone();
		if (value is IDictionary)
		{
			IDictionary copy = (IDictionary)Activator.CreateInstance(value.GetType());
			foreach (DictionaryEntry e in (IDictionary)value) copy.Add(e.Key, e.Value);
			return copy;
		}
		return value;
	}
}
