/*
 * Protobuf-net message with a required int at tag 1 and an optional int, RmoveID, at tag 2, both
 * as varints.
 */
using System;
using ProtoBuf;

namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeScene")]
    public class ChangeScene : global::ProtoBuf.IExtensible
    {
        #region General

        public ChangeScene()
        {
        }
        #endregion

        #region WithsceneIndex
        private int _sceneIndex;
        /// <summary>
        /// IsRequired makes the serializer write tag 1 even when the value is 0, unlike tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sceneIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sceneIndex
        {
            get { return _sceneIndex; }
            set { _sceneIndex = value; }
        }
        #endregion

        #region WithRmoveID
        private int _RmoveID;
        /// <summary>
        /// Left out of the output when 0, and a reader that sees no tag 2 keeps the field at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"RmoveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int RmoveID
        {
            get { return _RmoveID; }
            set { _RmoveID = value; }
        }
        #endregion

        #region IExtensible
        /// <summary>
        /// Keeps unknown tags so a read-then-write round trip does not drop them.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

}
