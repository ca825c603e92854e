using UnityEngine;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// 公用方法
/// </summary>
public class MethodLibrary
{
    /// <summary>
    /// One item a line.
    /// </summary>
    public static string ArrayToString(string[] array)
    {
        return string.Join(Environment.NewLine, array);
    }

    public static RuntimePlatform GetPlaform()
    {
        return Application.platform;
    }

    /// <summary>
    /// 程序目录
    /// </summary>
    public static string ApplicationPath()
    {
        return Application.dataPath;
    }

    /// <summary>
    /// 保存数据: BinaryFormatter, to folder/name; the folder is created.
    /// </summary>
    public static void SaveData(object data, string folder, string name)
    {
        Directory.CreateDirectory(folder);
        using (FileStream stream = new FileStream(Path.Combine(folder, name), FileMode.Create))
        {
            new BinaryFormatter().Serialize(stream, data);
        }
    }

    /// <summary>
    /// 读取数据: null when the file is missing or can't be read.
    /// </summary>
    public static object LoadData(string folder, string name)
    {
        try
        {
            using (FileStream stream = new FileStream(Path.Combine(folder, name), FileMode.Open, FileAccess.Read))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
            return null;
        }
    }
}
