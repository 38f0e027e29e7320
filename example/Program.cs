// Example: does the Unity editor's part for src/Fenlerel/Main.cs. Run it in a Unity project folder: it calls the
// [DidReloadScripts] methods, as after a script reload, then, for each argument, the [MenuItem] method of that path.
using System.Linq;
using System.Reflection;
using UnityEditor;
using UnityEditor.Callbacks;

var methods = typeof(Fenlerel.Main).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
foreach (var method in methods.Where(m => m.GetCustomAttribute<DidReloadScripts>() != null))
{
    method.Invoke(null, null);
}
foreach (string path in args)
{
    var method = methods.Single(m => m.GetCustomAttribute<MenuItem>()?.menuItem == path);
    method.Invoke(null, null);
}
