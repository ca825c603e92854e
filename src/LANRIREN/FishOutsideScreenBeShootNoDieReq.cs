/*
 * Single-field protobuf-net message: one required int at tag 1 plus a store for unknown tags.
 */
using System;
using ProtoBuf;
	
namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="FishOutsideScreenBeShootNoDieReq")]
    public class FishOutsideScreenBeShootNoDieReq : global::ProtoBuf.IExtensible
    {
        #region General

        public FishOutsideScreenBeShootNoDieReq() 
        {
        } 
        #endregion

        #region WithbeShootFishOutsideID
        private int _BeShootFishOutsideID;
        /// <summary>
        /// Required, so it is emitted even when 0; only tag 1 identifies it on the wire, so the tag
        /// number must match the peer's.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BeShootFishOutsideID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BeShootFishOutsideID
        {
            get { return _BeShootFishOutsideID; }
            set { _BeShootFishOutsideID = value; }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// Created only on demand and used to carry unknown fields through a round trip.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
                    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}
