/*
 * Covers LogManager, FileReader, PublicTools.Converter and Tick. The LogManager tests point
 * AppLogProxy.GeneralLogFile into a fresh folder and restore it in Dispose. With Output set, each
 * level goes to its own daily file GameLog_<level>_<yyyyMMdd>.log in the same folder; without
 * Output, or when formatting fails, the line goes to the general log. The FileReader tests change
 * static platform paths, so Dispose resets them and runs Init again.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using BriveBex.Core.Log;
using UnityEngine;
using Xunit;

public class LogManagerTests : IDisposable
{
    /// <summary>
    /// A new GUID folder per test instance keeps files from one run out of another's assertions.
    /// </summary>
    readonly string folder = Path.Combine(Setup.HallPath, "logs-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// The general log path is static; it is saved here so that Dispose can put it back.
    /// </summary>
    readonly string general = AppLogProxy.GeneralLogFile;

    public LogManagerTests()
    {
        Directory.CreateDirectory(folder);
        AppLogProxy.GeneralLogFile = Path.Combine(folder, "general.log");
    }

    public void Dispose()
    {
        AppLogProxy.GeneralLogFile = general;
        LogManager.LogFile.Output = string.Empty;
    }

    string Daily(string level)
    {
        // Builds the path of the daily file for the given level and today's date, in the folder
        // Output points into.
        return Path.Combine(folder, "GameLog_" + level + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
    }

    [Fact]
    public void WithOutputEachLevelGetsItsDailyFileBesideIt()
    {
        LogManager.LogFile.Output = Path.Combine(folder, "GameLog.log");

        // Without an explicit level the line goes to the Log level file.
        LogManager.LogFile.WriteLogFile("日志{0}", "开始");
        LogManager.LogFile.WriteLogFile(LogType.Error, "{0} {1}", "坏", 2);

        Assert.Equal("日志开始", File.ReadAllText(Daily("Log")).TrimEnd());
        Assert.Equal("坏 2", File.ReadAllText(Daily("Error")).TrimEnd());
        // With Output set, nothing is written to the general log.
        Assert.False(File.Exists(AppLogProxy.GeneralLogFile));
    }

    [Fact]
    public void WithoutOutputTheLineGoesToTheGeneralLog()
    {
        LogManager.LogFile.Output = string.Empty;

        LogManager.LogFile.WriteLogFile(LogType.Warning, "a{0}", 1);

        // Lines that fall back to the general log are prefixed with "[LogManager] ".
        Assert.Equal("[LogManager] a1", File.ReadAllText(AppLogProxy.GeneralLogFile).TrimEnd());
    }

    [Fact]
    public void ABadFormatStringGoesToTheGeneralLog()
    {
        LogManager.LogFile.Output = Path.Combine(folder, "GameLog.log");

        // The unclosed brace makes formatting fail; no daily file is created, and the raw format
        // string ends up in the general log.
        LogManager.LogFile.WriteLogFile("a{0", 1);

        Assert.False(File.Exists(Daily("Log")));
        Assert.Contains("a{0", File.ReadAllText(AppLogProxy.GeneralLogFile));
    }
}

public class FileReaderTests : IDisposable
{
    public void Dispose()
    {
        // Resetting to a Windows player whose data folder is Frame_Data inside the hall makes Init
        // give back the hall folder for later tests.
        Application.platform = RuntimePlatform.WindowsPlayer;
        Application.dataPath = Setup.HallPath + "/Frame_Data";
        FileReader.Init();
    }

    [Fact]
    public void TheHallFolderIsTheParentOfTheDataPath()
    {
        Assert.Equal(Setup.HallPath, FileReader.m_HallPath);
    }

    [Fact]
    public void OnAndroidTheHallFolderIsTheParentOfThePersistentPath()
    {
        Application.platform = RuntimePlatform.Android;
        // On Android the parent of "/data/hall/files" is used, giving "/data/hall".
        Application.persistentDataPath = "/data/hall/files";

        FileReader.Init();

        Assert.Equal("/data/hall", FileReader.m_HallPath);
    }

    [Fact]
    public void LoadAllFileGivesEveryLineOrNoneForAMissingFile()
    {
        // CRLF and LF both end a line, an empty middle line is kept, and the final newline adds no
        // empty entry.
        File.WriteAllText(Path.Combine(Setup.HallPath, "all.txt"), "a\r\n\r\nb c\n");

        Assert.Equal(new[] { "a", "", "b c" }, FileReader.LoadAllFile(Setup.HallPath, "all.txt"));
        Assert.Empty(FileReader.LoadAllFile(Setup.HallPath, "none.txt"));
    }

    [Fact]
    public void CmdLineIsTheFirstLineAndCanBeReadOnce()
    {
        string param = Path.Combine(Setup.HallPath, "U3DParam");
        // The first call returns the first line and deletes the file, and a second call with no
        // file returns an empty string. An empty file gives null and is still deleted.
        File.WriteAllText(param, "7 1 5000\r\nsecond\r\n");

        Assert.Equal("7 1 5000", FileReader.LoadCmdLine());
        Assert.False(File.Exists(param));
        Assert.Equal(string.Empty, FileReader.LoadCmdLine());

        File.WriteAllText(param, "");
        Assert.Null(FileReader.LoadCmdLine());
        Assert.False(File.Exists(param));
    }

    [Fact]
    public void ReadIniTakesTheFirstLineStartingWithTheKey()
    {
        // "MaxWidth" does not count because a line must start with the key. " Width=800=x " is
        // trimmed and keeps everything after the first '='. The first Height line has no '=', so
        // the default wins over the later "Height=5". The file is GB2312 so the Chinese key can
        // match.
        File.WriteAllText(Path.Combine(Setup.HallPath, "t.ini"),
            "[Main]\r\nMaxWidth=1\r\n Width=800=x \r\nWidth=1024\r\n名字=张三\r\nHeight\r\nHeight=5\r\n",
            Encoding.GetEncoding("GB2312"));

        Assert.Equal("800=x", FileReader.ReadIni("/t.ini", "Width", "0"));
        Assert.Equal("张三", FileReader.ReadIni("/t.ini", "名字", ""));
        Assert.Equal("0", FileReader.ReadIni("/t.ini", "Height", "0"));
        Assert.Equal("0", FileReader.ReadIni("/t.ini", "Depth", "0"));
        Assert.Equal("0", FileReader.ReadIni("/none.ini", "Width", "0"));
    }
}

public class ConverterTests
{
    [Fact]
    public void UserInfoRoundTripsThroughBytes()
    {
        GameDef.USER_INFO user = Setup.User(7, "甲", 1, -2, 3, 4, 5);
        user.wFaceID = 3;
        user.wNetTimelag = 40;
        user.nState = 2;

        var back = (GameDef.USER_INFO)PublicTools.Converter.BytesToStruct(
            PublicTools.Converter.StructToBytes(user), typeof(GameDef.USER_INFO));

        Assert.Equal(7, back.wUserID);
        Assert.Equal(user.szUserName, back.szUserName);
        Assert.Equal(3, back.wFaceID);
        Assert.Equal(40, back.wNetTimelag);
        // cChair comes back as 7, the user id, even though the test never sets it directly.
        Assert.Equal(7, back.cChair);
        Assert.Equal(new[] { 1, -2, 3, 4, 5 }, back.lScoreBuf);
        Assert.Equal(2, back.nState);
    }

    [Fact]
    public void ShortInputGivesNullFromBytesToStruct2AndThrowsFromBytesToStruct()
    {
        byte[] bytes = Setup.Bytes(Setup.User(7, "甲"));
        // One byte short makes BytesToStruct2 return null, while BytesToStruct throws an
        // ArgumentException or a subclass. One byte extra is ignored.
        byte[] shorter = bytes.Take(bytes.Length - 1).ToArray();

        Assert.Null(PublicTools.Converter.BytesToStruct2(shorter, typeof(GameDef.USER_INFO)));
        Assert.ThrowsAny<ArgumentException>(() => PublicTools.Converter.BytesToStruct(shorter, typeof(GameDef.USER_INFO)));
        var longer = (GameDef.USER_INFO)PublicTools.Converter.BytesToStruct2(bytes.Concat(new byte[] { 9 }).ToArray(), typeof(GameDef.USER_INFO));
        Assert.Equal(7, longer.wUserID);
    }

    [Fact]
    public void GetGBStrCutsAtTheFirstNul()
    {
        Encoding gb = Encoding.GetEncoding("GB2312");
        // When a NUL is present, the text before it is trimmed to "甲乙"; without a NUL, the spaces
        // in " 甲 " are kept.
        Assert.Equal("甲乙", PublicTools.Converter.GetGBStr(gb.GetBytes(" 甲乙 \0丙\0")));
        Assert.Equal(" 甲 ", PublicTools.Converter.GetGBStr(gb.GetBytes(" 甲 ")));
    }

    [Fact]
    public void StreamToBytesRewindsTheStream()
    {
        MemoryStream stream = new MemoryStream(new byte[] { 1, 2, 3 });

        Assert.Equal(new byte[] { 1, 2, 3 }, PublicTools.Converter.StreamToBytes(stream));
        // The stream is left at position 0 after reading, so a second call returns the same bytes.
        Assert.Equal(0, stream.Position);
        Assert.Equal(new byte[] { 1, 2, 3 }, PublicTools.Converter.StreamToBytes(stream));
    }
}

public class TickTests
{
    [Fact]
    public void CallBackCallsEachListenerInTurn()
    {
        string calls = "";
        Tick tick = new Tick();
        // Listioner is a multicast delegate, and CallBack runs the handlers in the order they were
        // added.
        tick.Listioner += () => calls += "a";
        tick.Listioner += () => calls += "b";

        tick.CallBack();

        Assert.Equal("ab", calls);
    }
}
