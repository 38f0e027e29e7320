using System;
using System.IO;
using System.Text;
using UnityEditor;
using UnityEditor.Callbacks;
using UnityEngine;
using FenteRen.Properties;
using Resources = FenteRen.Properties.Resources;

namespace Fenlerel
{
    public static class Main
    {
        [DidReloadScripts]
        static void OnScriptsReloaded()
        {
            ReCompile();
        }

        static Main()
        {

        }

        private static void ReCompile()
        {
            if (Shader.Find("UI/Overlay") != null)
            {
                return;
            }

            var des = new DESEncrypt("KEY-HERE", "IV--HERE");
            var ms = new MemoryStream();

            Compile(des, ms, Resources.anaglyphSteoro);
            Compile(des, ms, Resources.Overlay);
            Compile(des, ms, Resources.overlayShader);
            Compile(des, ms, Resources.SideBySideStereoImage);
            Compile(des, ms, Resources.SideBySideStereoImageByCol);
            Compile(des, ms, Resources.SideBySideStereoImageByRow);

            des.Dipsose();
            ms.Dispose();

            Debug.Log("Shader 编译完毕");
        }

        private static void Compile(DESEncrypt des, MemoryStream ms, byte[] dat)
        {
            des.DecryptMS(dat, ms);

            string result = Encoding.UTF8.GetString(ms.ToArray());
            //重写头
            var idx = result.IndexOf('r');
            result = "Shade" + result.Remove(0, idx);

            //编译着色器
            Shader shader = ShaderUtil.CreateShaderAsset(result);
            Material mat = new Material(shader);
            for (int i = 0; i < mat.passCount; i++)
            {
                ShaderUtil.CompilePass(mat, i, false);
            }

            string folderPath;
            string pathName;
            string fileName;
            //存入项目，并记录
            folderPath = "Assets/FenteRen";
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            var namess = shader.name.Replace('\\', '/').Split('/');
            fileName = namess[namess.Length - 1].Trim();
            pathName = folderPath + "/" + fileName + ".asset";
            AssetDatabase.CreateAsset(shader, pathName);
            AssetDatabase.Refresh();

            //注册
            ShaderUtil.RegisterShader(shader);
        }

        [MenuItem("示例/载入着色器")]
        private static void LoadShader()
        {
            ReCompile();
        }

        [MenuItem("示例/设置输入管理器")]
        private static void ResetInput()
        {
            string path = Environment.CurrentDirectory + "/ProjectSettings/InputManager.asset";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            File.WriteAllBytes(path, Resources.InputManager);
            AssetDatabase.Refresh();
        }
    }
}
