/*
 * Protobuf-net message of two optional ints at tags 1 and 2, each omitted when 0.
 */
using System;
using ProtoBuf;
	
namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UserBaseInfo")]
    public class UserBaseInfo : global::ProtoBuf.IExtensible
    {
        #region General

        public UserBaseInfo() 
        {
        } 
        #endregion

        #region Withchair
        private int _chair;
        /// <summary>
        /// Tag 1; chair 0 is not sent, so receivers see 0 whether it was set or not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chair", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chair
        {
            get { return _chair; }
            set { _chair = value; }
        }
        #endregion

        #region WithGradeLevel
        private int _GradeLevel;
        /// <summary>
        /// Tag 2, an int varint; a level of 0 costs no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"GradeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GradeLevel
        {
            get { return _GradeLevel; }
            set { _GradeLevel = value; }
        }
        #endregion
        #region IExtensible
        private ProtoBuf.IExtension extensionObject;
                    /// <summary>
                    /// Holds unknown tags for round-tripping.
                    /// </summary>
                    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}
