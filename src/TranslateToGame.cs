/*
 * Forwards frame events to the game layer by queueing U3D_GAME_DATA items on the shared
 * CanvasCode.g_GameData queue. Typed events are copied into BRIVEBEX protobuf messages and
 * serialized with protobuf-net. They are queued under the invoker name "ServerPack" with a
 * MessageTags number as the tag. GameMsg instead queues raw game bytes under "OnGameMessage", with
 * the tag taken from the message itself. Each public method returns 0 when the item was queued and
 * 1 if queuing threw.
 */
using System;
using System.IO;
using ProtoBuf;

public class TranslateToGame
{
    /// <summary>
    /// These numeric values go out as the tag, so renumbering changes what the receiving side is
    /// sent.
    /// </summary>
    private enum MessageTags
    {
        UserInfo = 10000,
        UserEnter = 10001,
        UserExit = 10002,
        UserOffine = 10003,
        UserReplay = 10004,
        UserGameReady = 10005,
        UserGameBegin = 10006,
        UserGameEnd = 10007,
        UserGameOver = 10008,
        UserScore = 10009,

        GameReadyReq = 10010,

        ShowMessageBox = 10011,
        ShowSetupDialog = 10012,
        TopmostGame = 10013,

        ShowChatMessage = 10014,
        RealCloseFrame = 10015,
        OpenUrl = 10016,
        PlayerStateChanged = 10017,
        TraceEncryptLog = 10018,
        ChangeCursorPic = 10019,
        PlayerDBID = 10020,
    }
    
    public static int UserInfo(int user_id, string username)
    {
        BRIVEBEX.UserInfo pbInfo = new BRIVEBEX.UserInfo();
        pbInfo.user_id = user_id;
        pbInfo.username = username;

        return Transfer<BRIVEBEX.UserInfo>(pbInfo, "ServerPack", (int)MessageTags.UserInfo);
    }

    public static int GameReady(int user_id)
    {
        BRIVEBEX.UserGameReady pbInfo = new BRIVEBEX.UserGameReady();
        pbInfo.user_id = user_id;
        return Transfer<BRIVEBEX.UserGameReady>(pbInfo, "ServerPack", (int)MessageTags.UserGameReady);
    }

    public static int UserEnter(GameDef.USER_INFO info)
    {
        BRIVEBEX.UserEnter pbInfo = new BRIVEBEX.UserEnter();
        pbInfo.user_id = info.wUserID;
        pbInfo.username = PublicTools.Converter.GetGBStr(info.szUserName);
        pbInfo.face_id = info.wFaceID;
        pbInfo.nettimelag = info.wNetTimelag;
        pbInfo.chair = info.cChair;
        pbInfo.status = info.nState;

        // Copies exactly SCORE_LEN scores, so lScoreBuf must have at least that many entries.
        for (int i = 0; i < GameDef.SCORE_LEN; i++)
        {
            pbInfo.score_buf.Add(info.lScoreBuf[i]);
        }
        
        return Transfer<BRIVEBEX.UserEnter>(pbInfo, "ServerPack", (int)MessageTags.UserEnter);
    }

    public static int UserExit(int user_id)
    {
        BRIVEBEX.UserExit pbInfo = new BRIVEBEX.UserExit();
        pbInfo.user_id = user_id;
        return Transfer<BRIVEBEX.UserExit>(pbInfo, "ServerPack", (int)MessageTags.UserExit);
    }



    public static int GameMsg(byte[] data, int len, int start)
    {
        // Drops the first start+1 bytes: data[start] becomes the tag and the rest the payload.
        // Example: len 12 and start 6 give a 5-byte payload from index 7. len must exceed start,
        // or the array size is negative and this throws before the try block.
        byte[] txData = new byte[len - start - 1];
        Buffer.BlockCopy(data, start + 1, txData, 0, len - start - 1);

        try
        {
            // Locks the queue object itself, as Transfer does, so enqueues from the two methods
            // never overlap.
            lock (CanvasCode.g_GameData)
            {
                CanvasCode.U3D_GAME_DATA game_data = new CanvasCode.U3D_GAME_DATA();
                game_data.InvokerName = "OnGameMessage";
                game_data.Tag = data[start];
                game_data.Data = txData;
                CanvasCode.g_GameData.Enqueue(game_data);
            }
            return 0;
        }
        catch (Exception e)
        {
            return 1;
        }
    }

    public static int PlayerStateChanged(int index, int status)
    {
        BRIVEBEX.PlayerStateChanged pbInfo = new BRIVEBEX.PlayerStateChanged();
        pbInfo.index = index;
        pbInfo.status = status;
        return Transfer<BRIVEBEX.PlayerStateChanged>(pbInfo, "ServerPack", (int)MessageTags.PlayerStateChanged);
    }

    /// <summary>
    /// Returns 0 once queued and 1 if queuing throws. Serialization runs before the try block, so
    /// its exceptions propagate to the caller.
    /// </summary>
    private static int Transfer<T>(T ins, string sFunc, int tag)
    {
        //将数据序列化
        MemoryStream tMS = new MemoryStream();

        tMS.Position = 0;
        // Serializing advances the stream, so Position is reset to 0 before StreamToBytes reads it
        // back into an array of exactly the serialized length.
        Serializer.Serialize<T>(tMS, ins);

        tMS.Position = 0;
        byte[] bytes = PublicTools.Converter.StreamToBytes(tMS);

        //插入数据管道中，让Update取消息

        try
        {
            lock (CanvasCode.g_GameData)
            {
                CanvasCode.U3D_GAME_DATA tCD = new CanvasCode.U3D_GAME_DATA();
                tCD.InvokerName = sFunc;
                tCD.Tag = tag;
                tCD.Data = bytes;
                CanvasCode.g_GameData.Enqueue(tCD);
            }
            return 0;
        }
        catch (Exception e)
        {
            return 1;
        }
    }

    unsafe private static GameDataHeader GetGameDataHeader(byte[] arr)
    {
        // Reinterprets the first sizeof(GameDataHeader) bytes as that struct by a pointer copy,
        // with the array pinned by fixed for the read; a shorter array throws ArgumentException.
        if (arr.Length < sizeof(GameDataHeader))
        {
            throw new System.ArgumentException();
        }
        GameDataHeader gd;
        fixed (byte* ptr = arr)
        {
             gd = *(GameDataHeader*)ptr;
        }
        return gd;
    }
}
