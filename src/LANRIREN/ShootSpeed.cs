/*
 * Protobuf-net message of three optional ints at tags 1 to 3: a chair value and two accelerate
 * settings. Each is skipped when 0, so a message with all three at 0 serializes to zero bytes.
 */
using System;
using ProtoBuf;
	
namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ShootSpeed")]
    public class ShootSpeed : global::ProtoBuf.IExtensible
    {
        #region General

        public ShootSpeed() 
        {
        } 
        #endregion

        #region Withchair
        private int _chair;
        /// <summary>
        /// Tag 1, omitted when 0, so chair 0 and an absent chair read back the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chair", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chair
        {
            get { return _chair; }
            set { _chair = value; }
        }
        #endregion

        #region WithAccelerateFreq
        private int _AccelerateFreq;
        /// <summary>
        /// Tag 2; a value like 10 costs two bytes, one for the key and one for the varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"AccelerateFreq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int AccelerateFreq
        {
            get { return _AccelerateFreq; }
            set { _AccelerateFreq = value; }
        }
        #endregion

        #region WithAccelerateSpeed
        private int _AccelerateSpeed;
        /// <summary>
        /// Tag 3; negative values are not rejected here and would take ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"AccelerateSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int AccelerateSpeed
        {
            get { return _AccelerateSpeed; }
            set { _AccelerateSpeed = value; }
        }
        #endregion
        #region IExtensible
        private ProtoBuf.IExtension extensionObject;
                    /// <summary>
                    /// Holds fields with tags other than 1 to 3 for round-tripping.
                    /// </summary>
                    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}
