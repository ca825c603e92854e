/*
 * Protobuf-net message carrying a repeated list of HitFish entries at tag 1 and an optional bullet
 * id at tag 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
	
namespace LANRIREN
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="FountainBombHit")]
    public class FountainBombHit : global::ProtoBuf.IExtensible
    {
        #region General

        public FountainBombHit() 
        {
        } 
        #endregion

        #region Withhitinfo
        /// <summary>
        /// Getter-only and initialised here, so callers fill it with Add rather than assigning a
        /// list; each HitFish is serialized as a nested message under tag 1, and entries keep their
        /// list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LANRIREN.HitFish> _hitinfo = new global::System.Collections.Generic.List<LANRIREN.HitFish>();
        [global::ProtoBuf.ProtoMember(1, Name=@"hitinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LANRIREN.HitFish> hitinfo
        {
            get { return _hitinfo; }
        }
        #endregion

        #region Withbulletid
        private int _bulletid;
        /// <summary>
        /// Omitted from the output when 0; a receiver gets 0 whether the sender set 0 or left it
        /// unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bulletid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bulletid
        {
            get { return _bulletid; }
            set { _bulletid = value; }
        }

        #endregion
        #region IExtensible
        /// <summary>
        /// Keeps fields with unknown tags so they are written back out on reserialization.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
                    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}
