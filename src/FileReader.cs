/*
 * Picks a base folder for the running platform and reads plain-text configuration from that
 * folder's parent. Init must be called first, because LoadCmdLine, LoadPhrase and ReadIni all
 * build paths from m_HallPath; CanvasCode.Start calls Init and then LoadPhrase. The INI-style
 * readers decode GB2312 and scan the file line by line, while LoadCmdLine consumes its file once
 * by deleting it after reading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;

public class FileReader
{
	//自己屏蔽词文件路径 用户配置数据文件
	private static string m_Path = string.Empty;
    public static string m_HallPath = string.Empty;  
	public static string m_GamePath = string.Empty;  //游戏的

	//初始化路径
	public static void Init()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            m_Path = Application.persistentDataPath;
        }
        else if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            m_Path = Application.dataPath;
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            m_Path = Application.dataPath;
        }
        // Parent of m_Path, meaning everything before its last '/'. For example,
        // 'C:/Game/App_Data' gives 'C:/Game'.
        m_HallPath = m_Path.Substring(0, m_Path.LastIndexOf('/'));
    }
	//创建或写入文件  
    void createORwriteConfigFile(string path, string name, string info)  
    {  
        //文件流信息  
        StreamWriter sw;  
        // Creates the file when it is missing and appends otherwise. Either way, info is written
        // as one line.
        FileInfo t = new FileInfo(path + "/" + name);  
        if (!t.Exists)  
        {  
            //如果此文件不存在则创建  
            sw = t.CreateText();  
        }  
        else  
        {  
            //如果此文件存在则打开  
            sw = t.AppendText();  
        }  
        //以行的形式写入信息  
        sw.WriteLine(info);  
        //关闭流  
        sw.Close();  
        //销毁流  
        sw.Dispose();  
    }  

	//删除文件
    void DeleteFile(string path, string name)
    {
        File.Delete(path + "//" + name);
    }

	//加载所有文件
	public static List<string> LoadAllFile(string path, string name)
    {
        // Returns every line of path/name in order, or an empty list when the file does not exist.
        List<string> list = new List<string> { };

        //读取
        FileInfo t = new FileInfo(path + "/" + name);
        if (!t.Exists)
        {
            return list;
        }
        StreamReader sr = null;
        sr = File.OpenText(path + "/" + name);
        string line;
        using (sr)
        {
            while ((line = sr.ReadLine()) != null)
            {
                list.Add(line);
            }
            sr.Close();
            sr.Dispose();
        }
        return list;
    }

	//加载启动U3D传入的启动命令
	public static string LoadCmdLine()
    {
        // Reads only the first line of U3DParam and then deletes the file, so a later call returns
        // an empty string. An existing but empty file yields null, because the null from ReadLine
        // is what ends the loop.
        string sPath = m_HallPath + "/U3DParam";
        FileInfo t = new FileInfo(sPath);
        if (!t.Exists)
        {
            return string.Empty;
        }
        StreamReader sr = null;
		sr = File.OpenText(m_HallPath + "/U3DParam");
		string line = string.Empty;
		using (sr)
		{
			while ((line = sr.ReadLine()) != null)
			{
				break;
			}
			sr.Close();
			sr.Dispose();
		}

		File.Delete(sPath);
		return line;
    }

	//加载自定义短语
	public static List<string> LoadPhrase()
    {
		// Keeps lines that contain '.短语' and takes the trimmed text after the first '='. For
		// example, 'p1.短语 = hello' gives 'hello', and lines without '=' are skipped.
		List<string> list = new List<string> { };
		FileInfo t = new FileInfo(m_HallPath + "/frame_res1.ini");
		if (!t.Exists)
		{
			return list;
		}

		using (FileStream file = new FileStream(m_HallPath + "/frame_res1.ini", FileMode.OpenOrCreate, FileAccess.Read))
		{
			StreamReader streamReader = new StreamReader(file, Encoding.GetEncoding("GB2312"));
			while(streamReader.Peek() != -1)
			{
				string strLine = streamReader.ReadLine().Trim();
				if (strLine.Contains(".短语"))
				{
					string[] strs = strLine.Split(new char[] { '=' }, 2);
					if (strs.Length > 1)
					{
						list.Add(strs[1].Trim());
					}
				}
			}

			streamReader.Close();
			streamReader.Dispose();
		}
		return list;
    }

	//读取ini文件
    public static string ReadIni(string filename, string value, string def_value)
    {
		// Returns def_value when the file is missing or no line matches. filename is appended to
		// m_HallPath without a separator, so it must carry its own leading '/'.
		string ret = def_value;
		List<string> list = new List<string> { };
		FileInfo t = new FileInfo(m_HallPath + filename);
		if (!t.Exists)
		{
			return ret;
		}

        using (FileStream file = new FileStream(m_HallPath + filename, FileMode.OpenOrCreate, FileAccess.Read))
        {
            StreamReader streamReader = new StreamReader(file, Encoding.GetEncoding("GB2312"));
            while (streamReader.Peek() != -1)
            {
                string strLine = streamReader.ReadLine().Trim();
				// A line matches when it contains value and starts with the same character; value
				// 'Port' matches 'Port=80'. The text after the first '=' is returned untrimmed,
				// and the first match ends the scan even when it has no '='.
				if (strLine.Contains(value) && strLine[0] == value[0])
                {
					int pos = strLine.IndexOf('=');
					if (pos > -1)
					{
						ret = strLine.Substring(pos + 1);
					}
					break;
                }
            }

            streamReader.Close();
            streamReader.Dispose();
        }
		return ret;
    }
}
