/*
 * Defines protobuf-net message contracts that the ProtoBuf serializer writes to and reads from
 * protocol buffer bytes; the classes only hold data and contain no logic. The messages nest:
 * ServerFirstSceneRsp may carry a ServerPersonalSceneRsp, which requires a GameStationBase, and
 * GameTelevisonResult holds a list of GameChatSection entries. Each class keeps its own extension
 * object, so fields that the contract does not declare survive a read and a later write. Each
 * field is identified on the wire by its ProtoMember number, not its C# name, so numbers and data
 * formats must stay in line with whatever peer sends or reads these messages.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace LANRIREN
{

    /// <summary>
    /// Fields marked IsRequired = true are written on every serialization, even when they hold 0 or
    /// false. Here reg_type is always on the wire, while remote_ip is left out whenever it equals
    /// its DefaultValue of 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameDataReq")]
    public class GameDataReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TwosComplement means plain varint encoding, so a negative value such as -1 takes ten
        /// bytes where ZigZag would need one. Changing this format breaks compatibility with data
        /// already encoded the old way.
        /// </summary>
        private int _reg_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reg_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reg_type
        {
            get { return _reg_type; }
            set { _reg_type = value; }
        }
        /// <summary>
        /// As an unsigned varint, remote_ip takes one byte for values 0 to 127 and at most five
        /// bytes for values up to 4294967295. When the field is absent from the input, it keeps 0.
        /// </summary>
        private uint _remote_ip = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remote_ip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint remote_ip
        {
            get { return _remote_ip; }
            set { _remote_ip = value; }
        }
        /// <summary>
        /// The ProtoBuf runtime creates this on demand to hold fields read from the wire whose
        /// numbers this contract does not declare, so they are written back out on the next
        /// serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation. With createIfMissing false it may return
        /// null when nothing unknown was read; with true it allocates the store into
        /// extensionObject through the ref argument.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Both members are required, so the nested StationBase message is expected to be set before an
    /// instance is serialized.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerPersonalSceneRsp")]
    public class ServerPersonalSceneRsp : global::ProtoBuf.IExtensible
    {
        private int _reg_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reg_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reg_type
        {
            get { return _reg_type; }
            set { _reg_type = value; }
        }
        /// <summary>
        /// DataFormat.Default on a class-typed member writes it as a length-prefixed nested
        /// message, and that message applies its own required and optional rules inside.
        /// </summary>
        private GameStationBase _StationBase;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"StationBase", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public GameStationBase StationBase
        {
            get { return _StationBase; }
            set { _StationBase = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Its only field is optional and defaults to 0, so an instance whose ConfirmStart is 0
    /// serializes to an empty payload. A reader then sees 0 either way, so 0 and absent cannot be
    /// told apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientConfirmStartReq")]
    public class ClientConfirmStartReq : global::ProtoBuf.IExtensible
    {
        private int _ConfirmStart = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ConfirmStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ConfirmStart
        {
            get { return _ConfirmStart; }
            set { _ConfirmStart = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// first_scene is the only member. When it is null nothing is written, and reading such a
    /// message leaves first_scene null, so consumers must check for null before using it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerFirstSceneRsp")]
    public class ServerFirstSceneRsp : global::ProtoBuf.IExtensible
    {
        private ServerPersonalSceneRsp _first_scene = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"first_scene", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ServerPersonalSceneRsp first_scene
        {
            get { return _first_scene; }
            set { _first_scene = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Members 1 to 4 are required scalars, members 5 to 9 are repeated lists, and members 10 and
    /// 11 are optional ints that are left out when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameStationBase")]
    public class GameStationBase : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Because this field is required, a false value is still written, unlike the optional ints
        /// further down.
        /// </summary>
        private bool _bPlaying;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bPlaying", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bPlaying
        {
            get { return _bPlaying; }
            set { _bPlaying = value; }
        }
        private int _byCurrentSeaSceneIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"byCurrentSeaSceneIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int byCurrentSeaSceneIndex
        {
            get { return _byCurrentSeaSceneIndex; }
            set { _byCurrentSeaSceneIndex = value; }
        }
        /// <summary>
        /// This is stored as a 64-bit varint, so a negative amount takes ten bytes, while small
        /// positive amounts take one or two.
        /// </summary>
        private long _nCellScore;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCellScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nCellScore
        {
            get { return _nCellScore; }
            set { _nCellScore = value; }
        }
        private int _UserBulletLimite;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"UserBulletLimite", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UserBulletLimite
        {
            get { return _UserBulletLimite; }
            set { _UserBulletLimite = value; }
        }
        /// <summary>
        /// The list is readonly and has only a getter, so it is never null and the serializer fills
        /// it by adding items to this same instance. Reading into an instance that already holds
        /// items appends to them instead of replacing them. Element order on the wire follows list
        /// order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _nFishScore = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(5, Name=@"nFishScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> nFishScore
        {
            get { return _nFishScore; }
        }

        /// <summary>
        /// The same collection rules apply as for nFishScore: an empty list writes nothing, and a
        /// reader that finds no entries leaves the list empty rather than null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _nUserAllScore = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(6, Name=@"nUserAllScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> nUserAllScore
        {
            get { return _nUserAllScore; }
        }

        private readonly global::System.Collections.Generic.List<long> _nUserCellScore = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(7, Name=@"nUserCellScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> nUserCellScore
        {
            get { return _nUserCellScore; }
        }

        /// <summary>
        /// Each bool element is written as a single varint byte, 0 or 1, so a list of n entries
        /// costs n value bytes plus the tags.
        /// </summary>
        private readonly global::System.Collections.Generic.List<bool> _bOnLineChair = new global::System.Collections.Generic.List<bool>();
        [global::ProtoBuf.ProtoMember(8, Name=@"bOnLineChair", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<bool> bOnLineChair
        {
            get { return _bOnLineChair; }
        }

        /// <summary>
        /// The list holds int values encoded as varints, so a negative element takes ten bytes,
        /// just like the required int fields above.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _GunTwograde = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(9, Name=@"GunTwograde", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> GunTwograde
        {
            get { return _GunTwograde; }
        }

        /// <summary>
        /// This field is optional with DefaultValue 0, so the value is skipped when it equals 0 and
        /// a message without it reads back as 0.
        /// </summary>
        private int _nFountainBombRadius = default;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nFountainBombRadius", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nFountainBombRadius
        {
            get { return _nFountainBombRadius; }
            set { _nFountainBombRadius = value; }
        }
        private int _nFountainBombToBltCount = default;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nFountainBombToBltCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nFountainBombToBltCount
        {
            get { return _nFountainBombToBltCount; }
            set { _nFountainBombToBltCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Both dimensions are optional and default to 0, so a resolution of 0 by 0 serializes to no
    /// bytes, and an unset dimension cannot be told apart from an explicit 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScreenResolution")]
    public class ScreenResolution : global::ProtoBuf.IExtensible
    {
        private int _CLIENT_WIDTH = default;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CLIENT_WIDTH", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int CLIENT_WIDTH
        {
            get { return _CLIENT_WIDTH; }
            set { _CLIENT_WIDTH = value; }
        }
        private int _CLIENT_HEIGHT = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CLIENT_HEIGHT", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int CLIENT_HEIGHT
        {
            get { return _CLIENT_HEIGHT; }
            set { _CLIENT_HEIGHT = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// section_type is required and always written, while section_words is optional and dropped
    /// when empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameChatSection")]
    public class GameChatSection : global::ProtoBuf.IExtensible
    {
        private int _section_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"section_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int section_type
        {
            get { return _section_type; }
            set { _section_type = value; }
        }
        /// <summary>
        /// The field is initialised to the empty string to match DefaultValue(""), so a freshly
        /// built instance never holds null here and an empty value is not written.
        /// </summary>
        private string _section_words = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"section_words", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string section_words
        {
            get { return _section_words; }
            set { _section_words = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Two required ints are followed by a repeated list of nested GameChatSection messages. Each
    /// list element is written as its own length-prefixed entry under field number 3, in list
    /// order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameTelevisonResult")]
    public class GameTelevisonResult : global::ProtoBuf.IExtensible
    {
        private int _content_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"content_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int content_type
        {
            get { return _content_type; }
            set { _content_type = value; }
        }
        private int _game_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"game_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int game_id
        {
            get { return _game_id; }
            set { _game_id = value; }
        }
        /// <summary>
        /// This is a readonly list that the serializer appends to. Each added GameChatSection
        /// carries its own required section_type when written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LANRIREN.GameChatSection> _content_info = new global::System.Collections.Generic.List<LANRIREN.GameChatSection>();
        [global::ProtoBuf.ProtoMember(3, Name=@"content_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LANRIREN.GameChatSection> content_info
        {
            get { return _content_info; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// ChairID is always written, and Coin_Count is dropped when 0. For example, ChairID 3 with
    /// Coin_Count 0 encodes as the two bytes 0x08 0x03: the tag for field 1 as a varint, then the
    /// value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CoinCount")]
    public class CoinCount : global::ProtoBuf.IExtensible
    {
        private int _ChairID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChairID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ChairID
        {
            get { return _ChairID; }
            set { _ChairID = value; }
        }
        /// <summary>
        /// This is a 64-bit varint with default 0, so any nonzero count adds its tag byte and
        /// between one and ten value bytes.
        /// </summary>
        private long _Coin_Count = default;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Coin_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long Coin_Count
        {
            get { return _Coin_Count; }
            set { _Coin_Count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
