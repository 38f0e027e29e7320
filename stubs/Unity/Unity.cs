// Stand-in for the Unity editor: only the members that src/Fenlerel/Main.cs calls. There is no renderer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public class Shader
    {
        internal static readonly Dictionary<string, Shader> Registered = new Dictionary<string, Shader>();
        internal string source;
        public string name;

        public static Shader Find(string name)
        {
            Registered.TryGetValue(name, out var shader);
            return shader;
        }
    }

    public class Material
    {
        public Material(Shader shader)
        {
            passCount = Regex.Matches(shader.source, @"\bPass\b").Count;
        }

        public int passCount { get; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEditor
{
    using UnityEngine;

    public static class ShaderUtil
    {
        public static Shader CreateShaderAsset(string source) =>
            new Shader { source = source, name = Regex.Match(source, "Shader\\s*\"([^\"]*)\"").Groups[1].Value };

        public static void CompilePass(Material material, int pass, bool forceSync) { }

        public static void RegisterShader(Shader shader) => Shader.Registered[shader.name] = shader;
    }

    public static class AssetDatabase
    {
        public static void CreateAsset(Shader asset, string path) => File.WriteAllText(path, asset.source);

        public static void Refresh() { }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MenuItem : Attribute
    {
        public MenuItem(string itemName) => menuItem = itemName;

        public string menuItem;
    }
}

namespace UnityEditor.Callbacks
{
    [AttributeUsage(AttributeTargets.Method)]
    public class DidReloadScripts : Attribute { }
}
