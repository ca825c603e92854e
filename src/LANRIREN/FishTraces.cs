/*
 * Protobuf-net message pairing a required bool at tag 1 with a repeated list of FishTrace entries
 * at tag 2, each entry written as its own nested message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
	
namespace LANRIREN
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="FishTraces")]
    public class FishTraces : global::ProtoBuf.IExtensible
    {
        #region General

        public FishTraces() 
        {
        } 
        #endregion

        #region Withregular
        private bool _regular;
        /// <summary>
        /// Required, so it is written as a varint 0 or 1 even when false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"regular", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool regular
        {
            get { return _regular; }
            set { _regular = value; }
        }
        #endregion

        #region fishTrace
        /// <summary>
        /// Readonly and created up front, so the property is never null and has no setter; the
        /// deserializer adds items to this list, merging into an instance that already holds
        /// entries appends to them, and an empty list writes nothing for tag 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LANRIREN.FishTrace> _fishTrace = new global::System.Collections.Generic.List<LANRIREN.FishTrace>();
        [global::ProtoBuf.ProtoMember(2, Name=@"fishTrace", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LANRIREN.FishTrace> fishTrace
        {
            get { return _fishTrace; }
        }
        #endregion

        #region IExtensible
        private ProtoBuf.IExtension extensionObject;
                    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}
