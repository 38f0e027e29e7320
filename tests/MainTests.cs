using System;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using Xunit;

public class MainTests
{
    static void Call(string method)
    {
        typeof(Fenlerel.Main).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
    }

    static string NewUnityProject()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(Path.Combine(dir, "ProjectSettings"));
        Environment.CurrentDirectory = dir;
        return dir;
    }

    [Fact]
    public void ScriptReloadLoadsShadersOnce()
    {
        string assets = Path.Combine(NewUnityProject(), "Assets/FenteRen");
        Call("OnScriptsReloaded");
        Assert.Equal(6, Directory.GetFiles(assets, "*.asset").Length);
        Assert.StartsWith("Shader \"UI/Overlay\"", File.ReadAllText(Path.Combine(assets, "Overlay.asset")));
        Assert.NotNull(Shader.Find("UI/Overlay"));

        Directory.Delete(assets, true);
        Call("LoadShader");
        Assert.False(Directory.Exists(assets));
    }

    [Fact]
    public void ResetInputReplacesInputManager()
    {
        string path = Path.Combine(NewUnityProject(), "ProjectSettings/InputManager.asset");
        File.WriteAllText(path, "old");
        Call("ResetInput");
        Assert.Contains("m_Name: Horizontal", File.ReadAllText(path));
    }

    [Fact]
    public void DecryptGivesBackWhatEncryptWrote()
    {
        var des = new DESEncrypt("KEY-HERE", "IV--HERE");
        var ms = new MemoryStream();
        foreach (string text in new[] { "a longer first text", "short" })
        {
            des.EncryptMS(Encoding.UTF8.GetBytes(text), ms);
            byte[] encrypted = ms.ToArray();
            des.DecryptMS(encrypted, ms);
            Assert.Equal(text, Encoding.UTF8.GetString(ms.ToArray()));
        }
        des.Dipsose();
    }
}
