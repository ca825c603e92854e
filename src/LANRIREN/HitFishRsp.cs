/*
 * Protobuf-net response message of seven ints: a required one at tag 1 and six optional ones at
 * tags 2 to 7. Four of them are parallel counts at tags 2 to 5 rather than a repeated field, so
 * the message always has room for exactly four. Optional fields at 0 are skipped, so a reply with
 * BeshootFish 7 and only PlayerTwoCount 120 set encodes as the four bytes 08 07 18 78: key and
 * value for tag 1, then key and value for tag 3.
 */
using System;
using ProtoBuf;
	
namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="HitFishRsp")]
    public class HitFishRsp : global::ProtoBuf.IExtensible
    {
        #region General

        public HitFishRsp() 
        {
        } 
        #endregion

        #region WithbeshootFish
        private int _BeshootFish;
        /// <summary>
        /// Required, so tag 1 is written even when the value is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BeshootFish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BeshootFish
        {
            get { return _BeshootFish; }
            set { _BeshootFish = value; }
        }
        #endregion

        #region WithplayerOneCount
        private int _PlayerOneCount;
        /// <summary>
        /// First of four counts at consecutive tags 2 to 5; each is skipped when 0 and reads back
        /// as 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"PlayerOneCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PlayerOneCount
        {
            get { return _PlayerOneCount; }
            set { _PlayerOneCount = value; }
        }
        #endregion

        #region WithplayerTwoCount
        private int _PlayerTwoCount;
        /// <summary>
        /// Tag 3; a value under 128 fits in one varint byte after the one-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PlayerTwoCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PlayerTwoCount
        {
            get { return _PlayerTwoCount; }
            set { _PlayerTwoCount = value; }
        }
        #endregion

        #region WithplayerThreeCount
        private int _PlayerThreeCount;
        /// <summary>
        /// Tag 4; negative values would take ten bytes because of TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"PlayerThreeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PlayerThreeCount
        {
            get { return _PlayerThreeCount; }
            set { _PlayerThreeCount = value; }
        }
        #endregion

        #region WithplayerFourCount
        private int _PlayerFourCount;
        /// <summary>
        /// Tag 5, the last of the four counts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"PlayerFourCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PlayerFourCount
        {
            get { return _PlayerFourCount; }
            set { _PlayerFourCount = value; }
        }
        #endregion

        #region WithchairID
        private int _ChairID;
        /// <summary>
        /// Optional at tag 6; a chair value of 0 is not sent and is indistinguishable from an
        /// absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ChairID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ChairID
        {
            get { return _ChairID; }
            set { _ChairID = value; }
        }
        #endregion

        #region WithbulletID
        private int _BulletID;
        /// <summary>
        /// Optional at tag 7, likewise skipped at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"BulletID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int BulletID
        {
            get { return _BulletID; }
            set { _BulletID = value; }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// Holds any tags beyond 1 to 7 that a sender includes.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
                    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}
