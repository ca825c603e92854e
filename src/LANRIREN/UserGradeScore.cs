/*
 * Protobuf-net message holding one required long at tag 1, written even when 0.
 */
using System;
using ProtoBuf;

namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UserGradeScore")]
    public class UserGradeScore : global::ProtoBuf.IExtensible
    {
        #region General

        public UserGradeScore()
        {
        }
        #endregion

        #region Withscore
        private long _GradeScore;
        /// <summary>
        /// A long varint: values above the int range still fit, for example 5000000000 in five
        /// bytes, and negatives take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"GradeScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GradeScore
        {
            get { return _GradeScore; }
            set { _GradeScore = value; }
        }
        #endregion

        #region IExtensible
        /// <summary>
        /// Retains unknown tags so they are written again.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

}
