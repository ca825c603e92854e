/*
 * Declares Protocol Buffers message contracts that protobuf-net writes to and reads from bytes.
 * Each class maps its properties to numbered fields through ProtoMember attributes. The classes
 * share no state and do not call one another; each one is a holder that callers fill before
 * serializing or read after deserializing. Most carry a single integer or string, and two add a
 * repeated integer list. Every class implements IExtensible so that fields it does not declare
 * survive a read-then-write round trip, and every class is partial so more members can be added in
 * other parts.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BRIVEBEX {
	[Serializable, ProtoContract(Name=@"UserInfo")]
	public partial class UserInfo : IExtensible
	{
		/// <summary>
		/// protobuf-net calls this parameterless constructor by default when it creates an instance
		/// during deserialization.
		/// </summary>
		public UserInfo() {}
		private int _user_id;
		/// <summary>
		/// Field number 1, not the property name, identifies this value on the wire. TwosComplement
		/// encodes it as a plain varint, so 5 takes one byte but -1 takes ten. Because IsRequired
		/// is set, the field is written even when it holds 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
		public int user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private string _username;
		/// <summary>
		/// DataFormat.Default encodes a string as a length prefix followed by its UTF-8 bytes.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"username", DataFormat = DataFormat.Default)]
		public string username
		{
			get { return _username; }
			set { _username = value; }
		}
		/// <summary>
		/// Starts null and holds fields read from the wire that this class does not declare, so
		/// they can be written back out unchanged.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation. Extensible.GetExtensionObject creates the backing
		/// object only when createIfMissing is true, so a message that never met unknown fields
		/// allocates nothing here.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"UserEnter")]
	public partial class UserEnter : IExtensible
	{
		/// <summary>
		/// Fields 1 to 8 are matched by number on the wire. Reordering these properties is
		/// harmless, but renumbering breaks compatibility with data already encoded.
		/// </summary>
		public UserEnter() {}
		private int _user_id;
		[ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
		public int user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private string _username;
		[ProtoMember(2, IsRequired = true, Name=@"username", DataFormat = DataFormat.Default)]
		public string username
		{
			get { return _username; }
			set { _username = value; }
		}
		private int _face_id;
		[ProtoMember(3, IsRequired = true, Name=@"face_id", DataFormat = DataFormat.TwosComplement)]
		public int face_id
		{
			get { return _face_id; }
			set { _face_id = value; }
		}
		private int _nettimelag;
		[ProtoMember(4, IsRequired = true, Name=@"nettimelag", DataFormat = DataFormat.TwosComplement)]
		public int nettimelag
		{
			get { return _nettimelag; }
			set { _nettimelag = value; }
		}
		private int _chair;
		[ProtoMember(5, IsRequired = true, Name=@"chair", DataFormat = DataFormat.TwosComplement)]
		public int chair
		{
			get { return _chair; }
			set { _chair = value; }
		}
		private int _status;
		[ProtoMember(6, IsRequired = true, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// Has no setter. protobuf-net adds decoded elements into this existing list, so it is
		/// never null. It is not IsRequired, so an empty list writes nothing. It is not packed, so
		/// each element gets its own tag: [3, 7] encodes as tag 56, 3, tag 56, 7, which is four
		/// bytes.
		/// </summary>
		private readonly List<int> _score_buf = new List<int>();
		[ProtoMember(7, Name=@"score_buf", DataFormat = DataFormat.TwosComplement)]
		public List<int> score_buf
		{
			get { return _score_buf; }
		}
		private string _lookon_username;
		/// <summary>
		/// Written even when empty because it is required. Its number, 8, follows the repeated
		/// field 7.
		/// </summary>
		[ProtoMember(8, IsRequired = true, Name=@"lookon_username", DataFormat = DataFormat.Default)]
		public string lookon_username
		{
			get { return _lookon_username; }
			set { _lookon_username = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"UserExit")]
	public partial class UserExit : IExtensible
	{
		/// <summary>
		/// Has the same one-field shape as several classes below. The wire carries no type name, so
		/// the reader chooses the type: user_id 5 encodes as 0x08 0x05 for any of them.
		/// </summary>
		public UserExit() {}
		private int _user_id;
		[ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
		public int user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"UserOffine")]
	public partial class UserOffine : IExtensible
	{
		/// <summary>
		/// The bytes are identical to UserExit with the same user_id, so only the type passed to
		/// the deserializer tells them apart.
		/// </summary>
		public UserOffine() {}
		private int _user_id;
		[ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
		public int user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"UserReplay")]
	public partial class UserReplay : IExtensible
	{
		/// <summary>
		/// A single required user_id. A value of 0 is still emitted, as the two bytes 0x08 0x00.
		/// </summary>
		public UserReplay() {}
		private int _user_id;
		[ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
		public int user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"UserGameReady")]
	public partial class UserGameReady : IExtensible
	{
		/// <summary>
		/// Has the same contract as the neighbouring single-user_id classes. Changing one does not
		/// change the others.
		/// </summary>
		public UserGameReady() {}
		private int _user_id;
		[ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
		public int user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"UserGameBegin")]
	public partial class UserGameBegin : IExtensible
	{
		/// <summary>
		/// A single required integer field numbered 1.
		/// </summary>
		public UserGameBegin() {}
		private int _user_id;
		[ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
		public int user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"UserGameEnd")]
	public partial class UserGameEnd : IExtensible
	{
		/// <summary>
		/// A single required integer field numbered 1.
		/// </summary>
		public UserGameEnd() {}
		private int _user_id;
		[ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
		public int user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"UserGameOver")]
	public partial class UserGameOver : IExtensible
	{
		/// <summary>
		/// A single required integer field numbered 1.
		/// </summary>
		public UserGameOver() {}
		private int _user_id;
		[ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
		public int user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"UserScore")]
	public partial class UserScore : IExtensible
	{
		public UserScore() {}
		private int _user_id;
		[ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = DataFormat.TwosComplement)]
		public int user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		/// <summary>
		/// Here the list is field 2, so each element is preceded by tag byte 16 rather than the 56
		/// used in UserEnter.
		/// </summary>
		private readonly List<int> _score_buf = new List<int>();
		[ProtoMember(2, Name=@"score_buf", DataFormat = DataFormat.TwosComplement)]
		public List<int> score_buf
		{
			get { return _score_buf; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"ShowMessageBox")]
	public partial class ShowMessageBox : IExtensible
	{
		public ShowMessageBox() {}
		private int _flag;
		/// <summary>
		/// flag is field 1 and text is field 2, and both are always written. A negative flag costs
		/// ten bytes as a varint.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"flag", DataFormat = DataFormat.TwosComplement)]
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}
		private string _text;
		[ProtoMember(2, IsRequired = true, Name=@"text", DataFormat = DataFormat.Default)]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"ShowChatMessage")]
	public partial class ShowChatMessage : IExtensible
	{
		public ShowChatMessage() {}
		private string _text;
		/// <summary>
		/// Because the field is required, an empty text still produces two bytes on the wire: the
		/// tag 0x0A and a zero length.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"text", DataFormat = DataFormat.Default)]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"OpenUrl")]
	public partial class OpenUrl : IExtensible
	{
		public OpenUrl() {}
		private string _url;
		/// <summary>
		/// Stored and encoded as an ordinary length-delimited string. Nothing here checks its form.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"url", DataFormat = DataFormat.Default)]
		public string url
		{
			get { return _url; }
			set { _url = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"PlayerStateChanged")]
	public partial class PlayerStateChanged : IExtensible
	{
		public PlayerStateChanged() {}
		private int _index;
		/// <summary>
		/// index and status are both varints. Values from 0 to 127 take one byte each, so a typical
		/// message is four bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = DataFormat.TwosComplement)]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private int _status;
		[ProtoMember(2, IsRequired = true, Name=@"status", DataFormat = DataFormat.TwosComplement)]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"TraceEncryptLog")]
	public partial class TraceEncryptLog : IExtensible
	{
		public TraceEncryptLog() {}
		private string _text;
		/// <summary>
		/// A single required string field 1, encoded like the other text fields.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"text", DataFormat = DataFormat.Default)]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"ChangeCursorPic")]
	public partial class ChangeCursorPic : IExtensible
	{
		public ChangeCursorPic() {}
		private string _text;
		/// <summary>
		/// Shares its wire layout with ShowChatMessage and TraceEncryptLog, so only the target type
		/// separates them when reading.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"text", DataFormat = DataFormat.Default)]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"PlayerDBID")]
	public partial class PlayerDBID : IExtensible
	{
		public PlayerDBID() {}
		private int _dbid;
		/// <summary>
		/// Field 1 as a plain varint. Negative values take ten bytes, as with user_id.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"dbid", DataFormat = DataFormat.TwosComplement)]
		public int dbid
		{
			get { return _dbid; }
			set { _dbid = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
