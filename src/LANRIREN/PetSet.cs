/*
 * Protobuf-net message of three optional ints at tags 1 to 3: a chair value and two flags. The
 * flags are ints rather than bools, so any value passes through unchanged, and a flag at 0 is not
 * written at all.
 */
using System;
using ProtoBuf;
	
namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PetSet")]
    public class PetSet : global::ProtoBuf.IExtensible
    {
        #region General

        public PetSet() 
        {
        } 
        #endregion

        #region Withchair
        private int _chair;
        /// <summary>
        /// Default 0, so chair 0 is sent as nothing and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chair", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chair
        {
            get { return _chair; }
            set { _chair = value; }
        }
        #endregion

        #region WithMonkeyFlag
        private int _MonkeyFlag;
        /// <summary>
        /// Carried as a varint int; values other than 0 and 1 are not rejected by this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MonkeyFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MonkeyFlag
        {
            get { return _MonkeyFlag; }
            set { _MonkeyFlag = value; }
        }
        #endregion

        #region WithAccelerateFlag
        private int _AccelerateFlag;
        /// <summary>
        /// Same encoding as MonkeyFlag, under tag 3; omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"AccelerateFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int AccelerateFlag
        {
            get { return _AccelerateFlag; }
            set { _AccelerateFlag = value; }
        }
        #endregion
        #region IExtensible
        private ProtoBuf.IExtension extensionObject;
                    /// <summary>
                    /// Unknown tags sent by a peer are kept here and serialized again.
                    /// </summary>
                    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}
