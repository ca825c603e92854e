/*
 * Protobuf-net message with an optional int at tag 1 and an optional unsigned int at tag 2.
 */
using System;
using ProtoBuf;
	
namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LockFish")]
    public class LockFish : global::ProtoBuf.IExtensible
    {
        #region General

        public LockFish() 
        {
        } 
        #endregion

        #region WithchairID
        private int _chairID;
        /// <summary>
        /// Skipped when 0, so a receiver cannot tell chair 0 from a message without tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chairID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chairID
        {
            get { return _chairID; }
            set { _chairID = value; }
        }
        #endregion

        #region WithlockedfishID
        private uint _lockedfishid;
        /// <summary>
        /// Unsigned, so TwosComplement yields a plain varint with no ten-byte negative case;
        /// 3000000000 takes five bytes, and 0 is omitted entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lockedfishid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint lockedfishid
        {
            get { return _lockedfishid; }
            set { _lockedfishid = value; }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// Keeps unknown tags through a read-then-write round trip.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
                    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}
