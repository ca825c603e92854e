/*
 * Protobuf-net response message with a required int at tag 1 and two optional ints at tags 2 and
 * 3.
 */
using System;
using ProtoBuf;
	
namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UserBulletScoreRsp")]
    public class UserBulletScoreRsp : global::ProtoBuf.IExtensible
    {
        #region General

        public UserBulletScoreRsp() 
        {
        } 
        #endregion

        #region WithchairId
        private int _chairId;
        /// <summary>
        /// Required, so tag 1 goes out even when 0, unlike the two optional fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chairId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chairId
        {
            get { return _chairId; }
            set { _chairId = value; }
        }
        #endregion

        #region WithbulletScore
        private int _BulletScore;
        /// <summary>
        /// Skipped when 0; a negative score would take ten bytes under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"BulletScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int BulletScore
        {
            get { return _BulletScore; }
            set { _BulletScore = value; }
        }
        #endregion

        #region WithbulletID
        private int _BulletID;
        /// <summary>
        /// Tag 3; 0 is omitted and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"BulletID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int BulletID
        {
            get { return _BulletID; }
            set { _BulletID = value; }
        }
        #endregion
        #region IExtensible
        private ProtoBuf.IExtension extensionObject;
                    /// <summary>
                    /// Keeps tags other than 1 to 3 so a round trip preserves them.
                    /// </summary>
                    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}
