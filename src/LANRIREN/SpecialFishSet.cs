/*
 * Protobuf-net message of five optional ints at tags 1 to 5. Every field defaults to 0, and a
 * field equal to 0 is left out of the output, so a receiver must treat 0 and absent as the same
 * value. Negative ints are legal but each costs ten bytes under TwosComplement, which matters for
 * x and y if they carry negative values.
 */
using System;
using ProtoBuf;
	
namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SpecialFishSet")]
    public class SpecialFishSet : global::ProtoBuf.IExtensible
    {
        #region General

        public SpecialFishSet() 
        {
        } 
        #endregion

        #region WithCauseFishID
        private int _CauseFishID;
        /// <summary>
        /// Tag 1; 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CauseFishID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int CauseFishID
        {
            get { return _CauseFishID; }
            set { _CauseFishID = value; }
        }
        #endregion

        #region Withx
        private int _x;
        /// <summary>
        /// Tag 2, a varint int; 0 is not written and -1 would be written as ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }
        #endregion

        #region Withy
        private int _y;
        /// <summary>
        /// Tag 3, encoded the same way as x.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }
        #endregion

        #region WithSpcType
        private int _SpcType;
        /// <summary>
        /// Tag 4; any int passes through, and 0 is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"SpcType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SpcType
        {
            get { return _SpcType; }
            set { _SpcType = value; }
        }
        #endregion

        #region WithSetTime
        private int _SetTime;
        /// <summary>
        /// Tag 5, an int varint; omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"SetTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SetTime
        {
            get { return _SetTime; }
            set { _SetTime = value; }
        }
        #endregion
        #region IExtensible
        private ProtoBuf.IExtension extensionObject;
                    /// <summary>
                    /// Keeps unknown tags so they are serialized again.
                    /// </summary>
                    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}
