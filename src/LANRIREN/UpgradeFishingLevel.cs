/*
 * Protobuf-net message with two required fields, a long at tag 1 and an int at tag 2, and two
 * optional longs at tags 3 and 4. The required pair is always written, 0 included, while the
 * optional scores disappear from the output when 0. Longs use varints too, so a score of
 * 5000000000, above the int range, takes five bytes.
 */
using System;
using ProtoBuf;
	
namespace LANRIREN
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="UpgradeFishingLevel")]
    public class UpgradeFishingLevel : global::ProtoBuf.IExtensible
    {
        #region General

        public UpgradeFishingLevel() 
        {
        } 
        #endregion

        #region Withscore
        private long _GradeScore;
        /// <summary>
        /// Required long, written even when 0; a negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GradeScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long GradeScore
        {
            get { return _GradeScore; }
            set { _GradeScore = value; }
        }
        #endregion

        #region WithgeneralLevel
        private int _GeneralLevel;
        /// <summary>
        /// Required int at tag 2, emitted even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GeneralLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GeneralLevel
        {
            get { return _GeneralLevel; }
            set { _GeneralLevel = value; }
        }

        #endregion

        #region WithnextLvGradeScore
        private long _NextLvGradeScore;
        /// <summary>
        /// Optional long at tag 3; a value of 0 is not written and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"NextLvGradeScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long NextLvGradeScore
        {
            get { return _NextLvGradeScore; }
            set { _NextLvGradeScore = value; }
        }
        #endregion

        #region WithcurrLvGradeScore
        private long _CurrLvGradeScore;
        /// <summary>
        /// Optional long at tag 4, handled like NextLvGradeScore.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"CurrLvGradeScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long CurrLvGradeScore
        {
            get { return _CurrLvGradeScore; }
            set { _CurrLvGradeScore = value; }
        }
        #endregion
        #region IExtensible
        private ProtoBuf.IExtension extensionObject;
                    /// <summary>
                    /// Stores unknown tags so they are kept across a read and a write.
                    /// </summary>
                    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
}
