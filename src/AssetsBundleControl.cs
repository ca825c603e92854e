/*
 * Boots a game client from command-line arguments, sizes its window, then loads asset bundles and
 * Lua scripts and connects to a local server. Start parses the game id and port, falling back to a
 * whitespace-separated text file when fewer than four arguments arrive. It then opens the run log,
 * reads the default width from config.ini, sets the resolution and raises the static ReLoadAssets
 * flag. Update consumes that flag once: it picks gameAssetPath, starts the LoadAssets coroutine
 * and calls ConnectServer. LoadAssets fills the static AssetsDic from the bundle manifest and,
 * outside the Windows editor, writes the messagetag and luascripts bundles to disk before Lua is
 * initialised.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Linq;

public class AssetsBundleControl : MonoBehaviour
{
    /// <summary>
    /// Checked and cleared by Update; setting it to true makes the next frame rerun LoadAssets and
    /// reconnect.
    /// </summary>
    public static bool ReLoadAssets = true;
    /// <summary>
    /// Maps each bundle name to its loaded AssetBundle and is filled by LoadAssets; a reload
    /// replaces entries with the same name instead of adding duplicates.
    /// </summary>
    public static Dictionary<string, AssetBundle> AssetsDic = new Dictionary<string, AssetBundle>();
    /// <summary>
    /// Root folder of the game's files, always ending in '/'. Update sets it before LoadAssets
    /// starts, and UnPack and UnPackTag write under it.
    /// </summary>
    public static string gameAssetPath = string.Empty; 
    /// <summary>
    /// Window size from FixRatio; after Start its x holds the width without the right-hand panel.
    /// </summary>
    public static Vector2 vecSize = new Vector2();

    public UnityToLua UTL;
    public string AssetsPath;
    private int config_width;

	//前台主游戏网络断开连接时 解决手机下载的不论Home键还是不Home键 前端程序会蹦的问题 
	public void OnDisCOnnect()
	{
		Application.Quit();
	}

    void Start()
    {
        // Commands[1] is the game id and Commands[3] the port; index 0 is the executable path and
        // index 2 is not read here.
        string[] Commands = System.Environment.GetCommandLineArgs();
        Debug.LogFormat("Frame接收Hall命令行的信息:\n{0}",MethodLibrary.ArrayToString(Commands));
        // With fewer than four arguments, they are read from a text file split on single spaces
        // with empty pieces dropped; any read failure leaves Commands null, so the app quits
        // below.
        if (Commands.Length < 4)
        {
            // 加载命令参数进行测试
            try
            {
                using (FileStream stream = new FileStream("D:\\gamecmd.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        string txt = reader.ReadToEnd();
                        Commands = txt.Split(' ').Where(x => !string.IsNullOrEmpty(x)).ToArray();
                    }
                }
            }
            catch 
            {
                Commands = null;
            }
        }
        if (Commands == null || Commands.Length < 4)
        {
            Application.Quit();
            return;
        }
        if (Commands[1].Length < 1 || Commands[3].Length < 1)
        {
            Application.Quit();
            return;
        }
        CanvasCode.gameId = Commands[1];
        CanvasCode.port = 0;
        // If Commands[3] is not an integer, port ends up 0 and the later ConnectServer call uses
        // port 0.
        int.TryParse(Commands[3], out CanvasCode.port);

		string strLogPath=string.Empty;
		if(Application.isEditor)
		{
			strLogPath = Path.Combine(Application.dataPath,"RunLog");
		}
		else
		{
			// gameId must parse as an int. Parsing drops leading zeros, so an id of "007" gives
			// the folder U3DGames/7/RunLog/; Update builds gameAssetPath the same way.
			strLogPath = FileReader.m_HallPath + "/U3DGames/" + int.Parse(CanvasCode.gameId) +  "/RunLog/";
		}

		if(!Directory.Exists(strLogPath))
		{
			Directory.CreateDirectory(strLogPath);
		}
		LogManager.LogFile.Output = Path.Combine(strLogPath,"GameLog.log");
		LogManager.LogFile.WriteLogFile(LogType.Log,"日志开始");

        // Any disconnect from the server quits the application.
        ClientConnect.Instance.OnDisConnect = new ClientConnect.OnDisConnectDelegate(OnDisCOnnect);
        // Update picks this up on the next frame and starts the load.
        ReLoadAssets = true;
        
        IniAccessor config_oIniFile = null;
        if (MethodLibrary.GetPlaform() == RuntimePlatform.WindowsEditor)
        {
            config_oIniFile = new IniAccessor(Application.dataPath + @"/config.ini");
        }
        else
        {
			config_oIniFile = new IniAccessor(UnityToLua.GetU3DGamesFileShortpath()+@"config.ini");
        }
        // Falls back to 1280 when the key is absent.
        config_width = config_oIniFile.ReadValue("GAMEINFO", "defaultWidth", 1280);
        
        vecSize = FixRatio(config_width);
        Screen.SetResolution(Convert.ToInt32(vecSize.x), Convert.ToInt32(vecSize.y), false);
        // Removes the right panel width again: FixRatio adds height*5/19, and 1/3.8 equals 5/19,
        // so with height 720 both come to about 189.5 and x returns to about 1280.
        vecSize.x -= (float)(vecSize.y / 3.8);
    }
    /// <summary>
    /// 16/9比例  右侧留出颜色框
    /// </summary>
    /// <param name="configWidth"></param>
    /// <returns></returns>
    private Vector2 FixRatio(int configWidth)
    {
        // Builds a 16:9 area of configWidth by configWidth*9/16, then widens it by height*5/19 for
        // the side panel; 1280 gives height 720, a panel of about 189.5 and a total width of
        // floor(1469.47) = 1469.
        double tmpW = configWidth * 9.0 / 16.0;
        double tmpR = tmpW * 5.0 / 19.0;    // 右侧的颜色框（实际画面之外）
        double tmpsW = Math.Floor(configWidth + tmpR);
        double k1 = tmpsW / tmpW;
        int iScreenWidth = Screen.currentResolution.width;
        int iScreenHeight = Screen.currentResolution.height;
        // When the widened window does not fit the monitor, it shrinks by whichever ratio is
        // tighter and recurses with the new 16:9 width. Example: 1920 on a 1366x768 screen gives
        // 2204x1080; k3 ≈ 1.614 beats k4 ≈ 1.406, so the height becomes 1366/(2204/1080) ≈ 669.4,
        // the new width is 1190, and the recursive call returns (1366, 669).
        if (tmpsW > iScreenWidth || tmpW > iScreenHeight)
        {
            double k3 = (tmpR + configWidth) / iScreenWidth;
            double k4 = tmpW / iScreenHeight;
            if (k3 > k4)
            {
                tmpW = iScreenWidth / k1;
            }
            else
            {
                tmpW = iScreenHeight;
            }
            return FixRatio(Convert.ToInt32(tmpW * 16.0 / 9.0));
        }
        Debug.Log(string.Format("config.ini: config_width = {0}, height = {1}, rightPanelWidth = {2}", configWidth, Convert.ToInt32(tmpW), Convert.ToInt32(tmpR)));
        // x is the full window width including the panel; y is the 16:9 height.
        return new Vector2(Convert.ToInt32(tmpsW), Convert.ToInt32(tmpW));
    }

    /// <summary>
    /// Reports only whether the platform is not the Windows editor; it touches no files, and
    /// LoadAssets yields its result just to wait one frame.
    /// </summary>
    private bool UnPackFramework()
    {
        if (MethodLibrary.GetPlaform() == RuntimePlatform.WindowsEditor)
            return false;
        return true;
    }

    /// <summary>
    /// 拷贝目录及其子目录下的所有内容（包含文件和文件夹)
    /// </summary>
    /// <param name="Root">传递进来的目录</param>
    /// <param name="Target">需要拷贝内容的目的目录</param>
    /// <returns></returns>
    private void CopyFile(string Root, string Target)
    {
        // Recursively mirrors Root into Target, overwriting existing files. A file that fails to
        // copy is logged as a warning and skipped, while errors from listing directories propagate
        // to the caller.
        Directory.CreateDirectory(Target);
        DirectoryInfo Directorys = new DirectoryInfo(Root);
        FileInfo[] files = Directorys.GetFiles();
        if (files != null && files.Length > 0)
        {
            foreach (FileInfo file in files)
            {
                try
                {
                    file.CopyTo(Path.Combine(Target, file.Name),true);
                }
                catch (Exception e)
                {
                    LogManager.LogFile.WriteLogFile(LogType.Warning,e.ToString());
                }
            }
        }
        DirectoryInfo[] dirs = Directorys.GetDirectories();
        if (dirs != null && dirs.Length > 0)
        {
            foreach (DirectoryInfo dir in dirs)
            {
                CopyFile(dir.FullName, Path.Combine(Target, dir.Name));
            }
        }
        return;
    }

    /// <summary>
    /// 游戏前端资源加载过程  加密之后
    /// </summary>
    /// <param name="assetPath"></param>
    /// <returns></returns>
    IEnumerator LoadAssets(string assetPath)
    {
        Debug.Log("--> StartCoroutine:LoadAssets() - Begin  " + DateTime.Now + ":" + DateTime.Now.Millisecond);
        // ======= 游戏游戏配置===========
        IniAccessor oIniFile = new IniAccessor(gameAssetPath+@"config.ini");
        // The window title comes from the game's config.ini and falls back to the built-in name;
        // the title and the icon are applied to the native window handle held by CanvasCode.
        string sTitle = oIniFile.ReadValue("GAMEINFO", "name", "星乐棋牌");
        Debug.Log(string.Format("SetTitle: {0}", sTitle));
        Win32API.SetWindowText(CanvasCode.g_Handle,sTitle);
    
        Win32API.SetIcon(CanvasCode.g_Handle, Path.Combine(gameAssetPath, "Game.ico"));
        // ================
        yield return UnPackFramework(); // 解压文件
        // assetPath must exist; otherwise the coroutine ends before any bundle or Lua setup.
        if (!Directory.Exists(assetPath))
        {
            Debug.LogError("Path " + "[" + assetPath + "] " + "Inexistence!");
            yield break;
        }
        // 根据不同平台  读取不同版本AB包
        AssetBundle ab1Manifest = AssetBundle.LoadFromFile(assetPath + "StreamingAssets");
        yield return ab1Manifest;

        if (ab1Manifest == null)
        {
            Debug.LogError("Error:: Get Manifest Faied!");
            yield break;
        }
        AssetBundleManifest manifest = ab1Manifest.LoadAsset("AssetBundleManifest") as AssetBundleManifest;
        yield return manifest;
        string[] strs = manifest.GetAllAssetBundles();  // 获取当前平台下关联的所有AssetBundle名称   
        yield return strs;

        for (int i = 0; i < strs.Length; i++)
        {
			
            // Bundles whose names contain "language" are skipped and never enter AssetsDic.
            if(strs[i].Contains("language")) continue;
            AssetBundle bund = AssetBundle.LoadFromFile(assetPath +strs[i]);
            yield return bund;
            if(AssetsDic.ContainsKey(strs[i]))
            {
                AssetsDic[strs[i]] = bund;
            }
            else
            {
                AssetsDic.Add(strs[i], bund);
            }
        }

        if (MethodLibrary.GetPlaform()== RuntimePlatform.WindowsEditor)
        {
            Debug.Log("编辑器模式!");
        }
        else
        {
            // Outside the editor, the manifest must have listed both messagetag and luascripts,
            // since they are read from AssetsDic by key; the scripts are written to disk before
            // InitLua runs.
            yield return UnPackTag(AssetsDic["messagetag"]);
            // Records that bundle's manifest hash in PlayerPrefs under its own name.
            PlayerPrefs.SetString("messagetag", manifest.GetAssetBundleHash("messagetag").ToString());  
            yield return UnPack(AssetsDic["luascripts"]);   // 解压缩之后 将脚本自动放置到各自的文件夹下
        }
        yield return UTL.InitLua();    // 初始化LuaManager
        
        yield return oIniFile;
        // ======== 等比缩放判断 Start =========
        if (Convert.ToBoolean(oIniFile.ReadValue("Ratio", "Enable", 0)))
        {
            int iRatioWidth = oIniFile.ReadValue("Ratio", "width", 0);
            int iRatioHeight = oIniFile.ReadValue("Ratio", "height", 0);
            UnityEngine.UI.CanvasScaler oCanvas = GameObject.Find("UIS/Canvas/").GetComponent<UnityEngine.UI.CanvasScaler>();
            if (oCanvas != null)
            {
                oCanvas.referenceResolution = new Vector2(iRatioWidth, iRatioHeight);
            }
            //图片帧显示处理
            GameObject oCanvasGame = GameObject.Find("UIS/Canvas/Panel/panel_centerfront/images");
            if (oCanvasGame != null)
            {
                oCanvasGame.SetActive(false);
            }
        }
        // ======== 等比缩放判断 End =========
        Debug.Log("--> StartCoroutine:LoadAssets() - End  " + DateTime.Now + ":" + DateTime.Now.Millisecond);
        
       
    }

    /// <summary>
    /// Sends the game version before the ready message, in that order.
    /// </summary>
    public static void OnConnected()
    {
        SocketSend.SendGameVersion();
        SocketSend.SendGameReady();
        Debug.Log("C# SendGameReady!");
    }

    void Update()
    {
        try
        {
            // The flag is cleared before anything else, so a throw later in this block does not
            // cause a retry every frame.
            if (ReLoadAssets)
            {
                
                ReLoadAssets = false;
                if (MethodLibrary.GetPlaform() == RuntimePlatform.WindowsEditor)
                {
                    // In the editor, bundles come from the project's StreamingAssets folder and
                    // Lua from LuaDebug; elsewhere, bundles sit directly in the game folder and
                    // Lua in its Lua subfolder.
                    gameAssetPath = Application.dataPath + "/";
                    Debug.Log("gameAssetPath: " + gameAssetPath);
                    LuaConst.luaDir = gameAssetPath + @"LuaDebug";
                    StartCoroutine(LoadAssets(gameAssetPath + @"StreamingAssets/"));
                }
                else
                {
                    gameAssetPath =  FileReader.m_HallPath + "/U3DGames/" + int.Parse(CanvasCode.gameId) + "/";
                    Debug.Log("gameAssetPath: "+gameAssetPath);
                    LuaConst.luaDir = gameAssetPath + @"Lua"; 
                    StartCoroutine(LoadAssets(gameAssetPath));
                }
                //===============聊天表情文件删除==========
                string strPath = Path.Combine(gameAssetPath, "Chat.html");
                try
                {
                    File.Delete(strPath);
                }
                catch
                {}

                // Runs in the same frame the coroutine starts, so connecting does not wait for
                // loading to finish.
                UnityToLua.ConnectServer("127.0.0.1", CanvasCode.port);
            }
        }
        catch (Exception ex)
        {
            LogManager.LogFile.WriteLogFile(ex.ToString());
        }
    }

    /// <summary>
    /// Registers each asset's bytes with LuaFileUtils under its full asset name and releases the
    /// TextAsset. The first asset that is not a TextAsset stops the loop and returns false without
    /// unloading the bundle; only full success unloads it with its assets.
    /// </summary>
    private bool AddAssetBundle(AssetBundle bundle)
    {
        string[] tmpNameArr = bundle.GetAllAssetNames();
        for (var i = 0; i < tmpNameArr.Length; ++i)
        {
            TextAsset file = bundle.LoadAsset<TextAsset>(tmpNameArr[i]);
            if (file != null)
            {
                LuaInterface.LuaFileUtils.Instance.AddSearchBundle(tmpNameArr[i], file.bytes);
                Resources.UnloadAsset(file);
            }
            else
            {
                LogManager.LogFile.WriteLogFile("无法加载" + tmpNameArr[i]);
                Debug.Log("无法加载" + tmpNameArr[i]);
                return false;
            }
        }
        bundle.Unload(true);
        return true;
    }

    private bool UnPack(AssetBundle AB)
    {
        //============ 根据打包路径解压文件到各自文件夹中 ===========

        string[] tmpNameArr  = AB.GetAllAssetNames();
        Debug.Log("luascripts: "+tmpNameArr.Length);
        for (var i = 0; i < tmpNameArr.Length; ++i)
        {
            // For "assets/luascripts/game/main.bytes", the first '/' is at 6, so i_fileNameS is
            // 16, the last letter of the folder name, and the last '/' is at 22. That gives the
            // file name "main.bytes" and the folder part "/game/" (from index 17, length 6);
            // luascripts must be the second path segment.
            int i_fileNameS = tmpNameArr[i].IndexOf("/") + 10;  // 10 = "luascripts".Length
            int i_lastIndex = tmpNameArr[i].LastIndexOf("/");
            string sFileName = tmpNameArr[i].Substring(i_lastIndex + 1, tmpNameArr[i].Length - i_lastIndex - 1);
            string sFilePath = gameAssetPath + tmpNameArr[i].Substring(i_fileNameS + 1, i_lastIndex - i_fileNameS);
            if (!Directory.Exists(sFilePath))
            {
                Directory.CreateDirectory(sFilePath);
            }
            // 转换回普通lua扩展名
            string sNewFilePath = sFilePath + sFileName.Remove(sFileName.IndexOf(".")) + ".lua";
            // File.Move fails when the destination exists, so the old .lua file is removed first.
            if (File.Exists(sNewFilePath))
            {
                File.Delete(sNewFilePath);
            }
            
            // Writes the bytes under the bundle's file name, then renames the file to the .lua
            // path.
            TextAsset file = AB.LoadAsset(sFileName, typeof(TextAsset)) as TextAsset;
            string sFileFullName = sFilePath + sFileName;
            File.WriteAllBytes(sFileFullName, file.bytes);
            File.Move(sFileFullName, sNewFilePath);
        }
        // Unload(true) also frees the TextAssets loaded above.
        AB.Unload(true);
        //============================
        return true;
    }
    /// <summary>
    /// Writes every asset in the bundle as a flat file directly in gameAssetPath, replacing any
    /// file of the same name, then unloads the bundle with its loaded assets.
    /// </summary>
    private bool UnPackTag(AssetBundle AB)
    {
        //============ 根据打包路径解压文件到各自文件夹中 ===========

        string[] tmpNameArr = AB.GetAllAssetNames();
        Debug.Log("messagetag: " + tmpNameArr.Length);
        for (var i = 0; i < tmpNameArr.Length; ++i)
        {

            int i_lastIndex = tmpNameArr[i].LastIndexOf("/");
            string sFileName = tmpNameArr[i].Substring(i_lastIndex + 1, tmpNameArr[i].Length - i_lastIndex - 1);
            string sFilePath = gameAssetPath;
            if (File.Exists(sFilePath + sFileName))
            {
                File.Delete(sFilePath + sFileName);
            }

            TextAsset file = AB.LoadAsset(sFileName, typeof(TextAsset)) as TextAsset;
          
            File.WriteAllBytes(sFilePath + sFileName, file.bytes);
        }
        AB.Unload(true);
        //=========================
        return true;
    }
}
