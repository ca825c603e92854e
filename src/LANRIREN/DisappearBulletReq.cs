/*
 * Protobuf-net message with a required int at tag 1 and an optional int score at tag 2; neither
 * carries anything beyond a varint.
 */
using System;
using ProtoBuf;

namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "DisappearBulletReq")]
    public class DisappearBulletReq : global::ProtoBuf.IExtensible
    {
        #region General

        public DisappearBulletReq()
        {
        }
        #endregion

        #region WithDisappearBulletFromID
        private int _DisappearBulletFromID;
        /// <summary>
        /// Written on every serialization, 0 included, because IsRequired is true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"DisappearBulletFromID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int DisappearBulletFromID
        {
            get { return _DisappearBulletFromID; }
            set { _DisappearBulletFromID = value; }
        }
        #endregion

        #region WithDisappearBulletScore
        private int _DisappearBulletScore;
        /// <summary>
        /// Skipped on output when 0, so a receiver sees 0 both for an explicit zero score and for a
        /// message without tag 2; a negative score costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"DisappearBulletScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int DisappearBulletScore
        {
            get { return _DisappearBulletScore; }
            set { _DisappearBulletScore = value; }
        }
        #endregion

        #region IExtensible
        /// <summary>
        /// Stores fields with tags other than 1 and 2 so they survive being read and written again.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

}
