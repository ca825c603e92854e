/*
 * Holds one protobuf-net message of two strings and three ints under tags 1 to 5, all optional. A
 * field left at its initial value ("" or 0) matches its declared default, so the serializer leaves
 * it out, and a reader that finds no such tag keeps that same initial value. Only tag numbers go
 * on the wire, not the Name strings, so changing a tag breaks exchange with peers while renaming a
 * property does not.
 */
using System;
using ProtoBuf;
	
namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="BroadcastS2C")]
    public class BroadcastS2C : global::ProtoBuf.IExtensible
    {
        #region General

        public BroadcastS2C() 
        {
        } 
        #endregion

        #region Withnickname
        /// <summary>
        /// Starts as the empty string so the getter does not return null for a field that was never
        /// set or never received; because "" equals the default, an empty nickname costs no bytes.
        /// </summary>
        private string _nickname = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        #endregion

        #region Withguntwograde
        private int _guntwograde;
        /// <summary>
        /// TwosComplement encodes a plain varint: 5 takes one byte, 300 takes two and any negative
        /// value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guntwograde", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guntwograde
        {
            get { return _guntwograde; }
            set { _guntwograde = value; }
        }
        #endregion

        #region Withfishname
        private string _fishname = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fishname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string fishname
        {
            get { return _fishname; }
            set { _fishname = value; }
        }
        #endregion

        #region Withgoldawardnubmer
        private int _goldawardnubmer;
        /// <summary>
        /// A value of 0 here cannot be told apart from an absent field, since both read back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goldawardnubmer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goldawardnubmer
        {
            get { return _goldawardnubmer; }
            set { _goldawardnubmer = value; }
        }
        #endregion

        #region Withgunmultiplying
        private int _gunmultiplying;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gunmultiplying", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gunmultiplying
        {
            get { return _gunmultiplying; }
            set { _gunmultiplying = value; }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// Filled lazily by Extensible.GetExtensionObject, and only when createIfMissing is true;
        /// it keeps tags this class has no member for, so they are written out again after a read.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
                    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}
