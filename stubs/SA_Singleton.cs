// Stand-in for the Android plug-in's SA_Singleton: one instance of each service manager for the
// whole run, made when first asked for.
using System;
using System.Collections.Generic;

public abstract class SA_Singleton<T> where T : SA_Singleton<T>, new()
{
	public static T instance {
		get {
			object made;
			if (!Singletons.made.TryGetValue (typeof(T), out made))
				Singletons.made [typeof(T)] = made = new T ();
			return (T)made;
		}
	}
}

static class Singletons
{
	internal static Dictionary<Type, object> made = new Dictionary<Type, object> ();
}
