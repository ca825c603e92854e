/*
 * Turns incoming chat markup into Unity rich text or UI items, and passes queued game data to Lua
 * once per frame. AddChart parses HTML through HtmlParser, converts the resulting XML tree with
 * GenerateRichText, and appends the result to one shared Text after trimming it with FixText.
 * ParseHtml instead splits markup into ChartMessage entries, which Update later turns into
 * instantiated text, link or image objects. Static methods fill three static collections
 * (mChartList, g_GameData, c_SyncRequest), and Update drains each under a lock, so UI changes and
 * Lua calls run in the frame loop. Start must run before AddChart, FixText or ClearChart, because
 * it looks up the chat Text they write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Linq;
using System.Xml;
using System.Text;

public partial class CanvasCode : MonoBehaviour {

	public GameObject ItemText;
	public GameObject ItemImage;
	public GameObject ItemUrl;
	public Transform ParentTransform;

	/// <summary>
	/// Counter appended to the names of created chat objects. It grows by one per object and is
	/// reset only in Start.
	/// </summary>
	private int ChartIndex;

	public static string roomid;
	public static string pipename;
	public static string gameId;
	public static int port;

	/// <summary>
	/// One unit of game data for Lua. Update passes Tag and a shared buffer holding Data to the Lua
	/// function named by InvokerName.
	/// </summary>
	public class U3D_GAME_DATA
	{
		public string InvokerName;
		public int Tag;
		public byte[] Data;
	}

	/// <summary>
	/// Chat Text looked up in Start. AddChart, FixText and ClearChart all dereference it, so they
	/// need Start to have run first.
	/// </summary>
	private static Text g_ChatText = null;
	public static GameObject g_MsgBox = null;
	public static Text g_MsgBoxText = null;
	public static IntPtr g_Handle = IntPtr.Zero;

	/// <summary>
	/// Update drains this queue under a lock on the queue itself. Entries stay queued while
	/// ProtoBuffer.LuaGetData is null.
	/// </summary>
	public static Queue<U3D_GAME_DATA> g_GameData = new Queue<U3D_GAME_DATA>();

	private static List<GameObject> ChartObjs = new List<GameObject>();

	public enum ChartMsgType
	{
		CMT_IMAGE,
		CMT_TEXT,
		CMT_URL
	}

	public class ChartMessage
	{
		//信息类型
		public ChartMsgType Cmt;
		//图片或者超链接信息
		public string Url;
		//普通聊天信息
		public string Msg;

		public ChartMessage()
		{
			Cmt = ChartMsgType.CMT_TEXT;
			Url = string.Empty;
			Msg = string.Empty;
		}
	};

	/// <summary>
	/// Messages produced by ParseHtml. Update turns each one into a UI object and then empties the
	/// list.
	/// </summary>
	private static List<ChartMessage> mChartList = new List<ChartMessage>();

	/// <summary>
	/// Signature matches AddChart, so AddChart can be assigned to this delegate.
	/// </summary>
	public delegate void AddChartEventHandler(string str, bool newline = false);

	/// <summary>
	/// Logs the raw markup, then removes images recursively. Each image becomes its own CMT_IMAGE
	/// entry added straight to mChartList. The returned message holds only the remaining text: a
	/// link when an href is found, otherwise plain text.
	/// </summary>
	private static ChartMessage ParseHtml(string str)
	{
		LogManager.LogFile.WriteLogFile(str);
		//检测图片信息
		int index = str.IndexOf("<img");
		if (index>0)
		{
			// Skips nine characters from the tag start to reach the URL. The removal below drops
			// those nine characters, the URL and the closing '>', which is why it removes
			// url.Length + 10 characters before the URL is trimmed.
			string url = str.Substring(index + 9);
			int idx = url.IndexOf(">");
			url = url.Substring(0, idx);
			str = str.Remove(index, url.Length + 10);
			url = url.Trim();
			ChartMessage tmpchat = new ChartMessage();
			tmpchat.Cmt = ChartMsgType.CMT_IMAGE;
			tmpchat.Url = url;
			mChartList.Add(tmpchat);
			return ParseHtml(str);
		}

		ChartMessage ret = new ChartMessage();
		//检测URL信息
		index = str.IndexOf("href =");
		// The spaced form is tried first. When neither form is present, index stays -1 and the
		// link branch below is skipped.
		if (index == -1)
		{
			index = str.IndexOf("href=");
			if (index > -1)
			{
				str = str.Substring(index + 5).Trim();
			}
		}
        else
		{
            str = str.Substring(index + 6).Trim();
		}
		
		if (index>-1)
		{
			ret.Cmt = ChartMsgType.CMT_URL;
			index = str.IndexOf(">");
			// The link target is everything up to the first '>' after href. The text after that
			// '>' becomes the visible message.
			ret.Url = str.Substring(0, index);
			str = str.Substring(index + 1);
		}
		//检测font信息
		str = str.Replace("\"", string.Empty);
		str = str.Replace("royalblue", "#3860ff");
		bool start = str.IndexOf("font") > -1;
		// Both spellings of the closing tag count, with or without a space after the slash.
		bool end = str.IndexOf("</font") > -1 || str.IndexOf("</ font") > -1;

		// Font tags become Unity color tags. For example, '<font color=red>' turns into '<
		// color=red>' here, and the space removal further down makes it '<color=red>'.
		str = str.Replace("<font", "<");
		str = str.Replace("< font", "<");
		str = str.Replace("</font", "</color");

		// An opening font tag with no closing one keeps only what follows the first "ml>" (all of
		// it when there is none) and gets a closing color tag and newline appended.
		if (start && !end)
		{
			str = str.Replace("<b>", string.Empty);
			index = str.IndexOf("ml>");
			if (index > -1)
			{
				str = str.Substring(index + 3);
			}
			str += "</color>\n";
		}
		
		// Rejoins a color tag that a newline split after its '<'.
		str = str.Replace("<\ncol", "<col");

		// Every space is removed, including spaces inside the message text itself.
		str = str.Replace(" ", string.Empty);
		str = str.Replace("</p>", string.Empty);
		str = str.Replace("<p>", string.Empty);

		// Keeps only the text after the first comment end marker.
		index = str.IndexOf("-->");
		if (index > -1)
		{
			str = str.Substring(str.IndexOf("-->") + 3);
		}

        // Removes 'size=' together with the one character after it, but only when it does not sit
        // at position 0.
        index = str.IndexOf("size=");
        if (index > 0)
        {
            str = str.Remove(index, 6);
        }

		ret.Msg = str;
		return ret;
	}

	/// <summary>
	/// Once the chat text reaches 10000 characters, drops leading lines by cutting at the first
	/// newline until at most 5000 characters remain. If no newline is left, the text is emptied.
	/// Below 10000 characters nothing changes.
	/// </summary>
	private static void FixText()
	{
		string tmpstr = g_ChatText.text;
		if (tmpstr.Length >= 10000)
		{
			while (tmpstr.Length > 5000)
			{
				var idx = tmpstr.IndexOf(Environment.NewLine);
				if (idx >= 0)
				{
					tmpstr = tmpstr.Substring(idx + 1);
				}
				else
				{
					tmpstr = string.Empty;
				}
			}

			g_ChatText.text = tmpstr;
		}
	}

	/// <summary>
	/// Trims the chat first, then appends the converted markup only when the parsed document has a
	/// /ROOT element. Output is padded to end with two newlines when newline is true or when it
	/// lacks a trailing newline, so 'hi' becomes 'hi' plus two newlines. Text already ending in one
	/// newline is left as is unless newline is set.
	/// </summary>
	public static void AddChart(string str, bool newline = false) {
		FixText();
		XmlDocument xmlDoc = HtmlParser.Parser(str);
		var rootSv = xmlDoc.SelectSingleNode("/ROOT");
		if (rootSv != null) {
			var strText = GenerateRichText((XmlElement)rootSv);
			if (newline || !strText.EndsWith(Environment.NewLine))
            {
                while (!strText.EndsWith(Environment.NewLine + Environment.NewLine))
                {
                    strText += Environment.NewLine;
                }
			}

			g_ChatText.text += strText;
		}
	}

	private static string GenerateRichText(XmlElement node)
	{
		if (!node.HasChildNodes) {
			return node.InnerText;
		}

		var builder = new StringBuilder();
		foreach (XmlNode subNode in node.ChildNodes) {
			if (subNode is XmlText) {
				builder.Append(subNode.InnerText);
			}
			else if (subNode is XmlElement)
			{
				var tags = new Dictionary<string, string>();
				XmlAttribute attr;
				switch (subNode.Name.ToUpper()) {
				case "FONT":
					attr = subNode.Attributes["SIZE"];
					if (attr != null) {
						var size = 0;
						if (int.TryParse(attr.Value, out size)) {
							tags.Add("size", (size * 6).ToString());
						}
					}
					attr = subNode.Attributes["COLOR"];
					if (attr != null) {
						var color = attr.Value.Trim();
						if (!color.StartsWith("#") && !s_UnityColors.Contains(color.ToLower())) {
							color = string.Empty;
						}
						if (!string.IsNullOrEmpty(color)) {
							tags.Add("color", color);
						}
					}
					break;
				case "BR":
					builder.AppendLine();
					// continue skips tag output and recursion, so any content inside a BR element
					// is dropped.
					continue;
				case "STRONG":
				case "B":
					break;
				case "I":
					tags.Add("i", null);
					break;
				}

				foreach (var key in tags.Keys) {
					var val = tags[key];
					if (val != null) {
						builder.AppendFormat("<{0}={1}>", key, val);
					} else {
						builder.AppendFormat("<{0}>", key);
					}
				}
				builder.Append(GenerateRichText((XmlElement)subNode));
				// Closing tags are written in reverse key order so they nest. A size and a color
				// give '<size=18><color=red>text</color></size>'.
				for (int i = tags.Count-1; i >= 0; --i) {
					builder.AppendFormat("</{0}>", tags.Keys.ElementAt(i));
				}
			}
		}

		return builder.ToString();
	}
		
	/// <summary>
	/// Color names accepted without '#'. The attribute value is lowercased before the lookup.
	/// </summary>
	private static readonly string[] s_UnityColors =
	{
			"aqua", "black", "blue", "brown", "cyan", "darkblue", "fuchsia", "green", "grey", "lightblue", "lime", "magenta", "maroon", "navy", "olive", "orange", "purple", "red", "silver", "teal", "white", "yellow"
	};

	public static void ClearChart()
	{
		g_ChatText.text = string.Empty;
	}

	/// <summary>
	/// Pending text assignment that Update applies to Control on its next run.
	/// </summary>
	private class QpTextRequest : IQpSyncRequest {
		public Text Control { get; set; }
        public string Text { get; set; }
	}

	private static List<IQpSyncRequest> c_SyncRequest = new List<IQpSyncRequest>();

	/// <summary>
	/// Locks the list because Update applies and clears it under the same lock.
	/// </summary>
	private static void RequestSync(IQpSyncRequest req) {
		lock (c_SyncRequest) {
			c_SyncRequest.Add(req);
		}
	}

	public static void RequestSync(Text Control, string text) {
		RequestSync(new QpTextRequest { Control = Control, Text = text });
	}

	void Start () {

		ChartIndex = 0;
		g_ChatText = GameObject.Find("Chart/Viewport/Content").GetComponent<Text>();

		FileReader.Init();
		List<string> phrase_list = FileReader.LoadPhrase();
		GameObject dropobj = GameObject.Find("Dropdown-ltshuru");
		if (dropobj != null)
		{
			//拿到Dropdown控件
			Dropdown dropdown = dropobj.GetComponent<Dropdown>();
			if (dropdown != null)
			{
				//添加本地快捷短语
				for (int i = 0; i < phrase_list.Count; i++)
				{
					dropdown.options.Add(new Dropdown.OptionData(phrase_list[i]));
				}

				// Setting 1 and then 0 makes the value really change, so the dropdown refreshes
				// for the newly added options even when its value was already 0.
				dropdown.value = 1;
				dropdown.value = 0;
			}
		}

		g_Handle = Win32API.GetMainHandle();
	}

	string ResToString(Resolution res)
	{
		return res.width + " x " + res.height;
	}

	void Update () {
		lock (mChartList)
		{
			if (mChartList.Count > 0)
			{
				for (int i = 0; i < mChartList.Count;i++ )
				{
					GameObject go = null;
					//设置最近的文本信息
					switch (mChartList[i].Cmt)
					{
						case ChartMsgType.CMT_TEXT:
							go = Instantiate(ItemText);
							go.transform.SetParent(ParentTransform, false);
							go.name = "ChartTxt_" + this.ChartIndex;
							this.ChartIndex++;
							Text t = go.GetComponent<Text>();
							t.text = mChartList[i].Msg;
							break;
						case ChartMsgType.CMT_URL:
							go = Instantiate(ItemUrl);
							go.transform.SetParent(ParentTransform, false);
							go.name = "ChartUrl_" + this.ChartIndex;
							this.ChartIndex++;
							Button btn = go.GetComponent<Button>();
							string tmpurl = mChartList[i].Url;
							// The URL is copied to a local first, so each listener keeps its own
							// link rather than reading mChartList after it has been cleared.
							btn.onClick.AddListener(() => { this.OnUrlClick(tmpurl); });
							Text t2 = go.GetComponentInChildren<Text>();
							t2.text = mChartList[i].Msg;
							break;
						case ChartMsgType.CMT_IMAGE:
							go = Instantiate(ItemImage);
							go.transform.SetParent(ParentTransform, false);
							go.name = "ChartImg_" + this.ChartIndex;
							this.ChartIndex++;
							string tmpimg = mChartList[i].Url;
							// The image object is shown right away, and its texture arrives when
							// the download coroutine finishes.
							StartCoroutine(LoadImg(tmpimg, go.GetComponent<RawImage>()));
							break;
					}
					go.SetActive(true);
					ChartObjs.Add(go);

					//修改聊天窗口自适应
					Vector2 value = this.ParentTransform.GetComponent<RectTransform>().sizeDelta;
					// Each new item adds 82 units to the content height, whatever its type.
					value.y += 82.0f;
					this.ParentTransform.GetComponent<RectTransform>().sizeDelta = value;
				}

			}
			mChartList.Clear();
		}

		lock(g_GameData)
		{
			if(ProtoBuffer.LuaGetData != null)
			{
				while(g_GameData.Count > 0)
				{
					U3D_GAME_DATA data = g_GameData.Dequeue();
					// The single LuaGetData object is reused: its buffer is swapped for each entry
					// right before the call.
					ProtoBuffer.LuaGetData.buffer = data.Data;
					object[] objs = new object[2];
					objs[0] = data.Tag;
					objs[1] = ProtoBuffer.LuaGetData;
					UnityToLua.CallLua(data.InvokerName, objs);
				}
			}
		}

		// Applies pending text assignments in the frame loop and skips requests whose control is
		// null.
		lock (c_SyncRequest) {
			foreach (var req in c_SyncRequest) {
				if (req is QpTextRequest) {
					var tr = req as QpTextRequest;
					if (tr.Control != null) {
						tr.Control.text = tr.Text;
					}
				}
			}
			c_SyncRequest.Clear();
		}
	}

	/// <summary>
	/// Downloads the URL and sets the texture only when no error was reported, so a failed download
	/// leaves the image unchanged. The WWW object is disposed either way.
	/// </summary>
	private IEnumerator LoadImg(string imgurl, RawImage img)
	{
		WWW www = new WWW(imgurl);
		yield return www;
		//check is downloaded
		if (www.isDone && string.IsNullOrEmpty(www.error))
		{
			//get downloaded texture
			Texture2D texture2D = www.texture;
			img.texture = texture2D;
		}
		www.Dispose();
	}

	void OnUrlClick(string url)
	{
		Application.OpenURL(url);
	}

}
