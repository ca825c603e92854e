/*
 * Defines protobuf-net message contracts for score changes, probability settings, single and
 * batched shots, hits, captures and fish paths, and each class only holds data with no logic of
 * its own. Each member is bound to a fixed field number, and only that number, not the C# or
 * schema name, identifies the value on the wire. Several messages nest others: UserShootMulti
 * holds UserShoot items, UserShootMultiRsp holds UserShootRsp items, HitMultiFish holds HitFish
 * items and CaptrueMultiFish holds Capturefish items, each written as a length-prefixed
 * sub-message. Every class keeps an extension buffer, so fields it does not declare survive a read
 * followed by a write.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
namespace LANRIREN
{
    //增加分数
    [global::System.Serializable, ProtoContract(Name = @"AddScore")]
    public class AddScore : IExtensible
    {
        /// <summary>
        /// ChairID is optional with a declared default of 0, so protobuf-net leaves it out when it
        /// is 0, and a reader that finds it absent keeps the initializer value 0; a zero chair and
        /// a missing chair cannot be told apart.
        /// </summary>
        private int _ChairID = default(int);
        /// <summary>
        /// TwosComplement means a plain varint with no zigzag step: a ChairID of 3 costs the tag
        /// byte 0x08 plus one value byte, while any negative value, such as -1, is sign-extended to
        /// 64 bits and costs ten value bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ChairID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int ChairID
        {
            get { return _ChairID; }
            set { _ChairID = value; }
        }
        /// <summary>
        /// BuyScore is matched by field number 2 alone; renaming the property is harmless on the
        /// wire, but changing the number makes peers that still use 2 read it into the wrong member
        /// or drop it.
        /// </summary>
        private long _BuyScore = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"BuyScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long BuyScore
        {
            get { return _BuyScore; }
            set { _BuyScore = value; }
        }
        private long _AllScore = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"AllScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long AllScore
        {
            get { return _AllScore; }
            set { _AllScore = value; }
        }
        /// <summary>
        /// TotalBaseScore is field 4 here and in SubScore but field 5 in UserScore, because numbers
        /// are scoped to each message; nothing on the wire names the message, so the reader must
        /// already know which class to deserialize into.
        /// </summary>
        private long _TotalBaseScore = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"TotalBaseScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long TotalBaseScore
        {
            get { return _TotalBaseScore; }
            set { _TotalBaseScore = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose numbers this class does not declare; it stays null
        /// until protobuf-net first asks for it, and its contents are written back out when the
        /// same instance is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation: Extensible.GetExtensionObject creates the buffer into
        /// the ref field only when createIfMissing is true, and otherwise returns the current
        /// value, which is null while nothing has been stored.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    //减少分数
    [global::System.Serializable, ProtoContract(Name = @"SubScore")]
    public class SubScore : IExtensible
    {
        /// <summary>
        /// Same field number and type as AddScore.ChairID, so bytes of one message decode as the
        /// other without error; only the caller's choice of class separates an AddScore from a
        /// SubScore.
        /// </summary>
        private int _ChairID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ChairID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int ChairID
        {
            get { return _ChairID; }
            set { _ChairID = value; }
        }
        /// <summary>
        /// The property is named SubScore_ because C# does not allow a member to share the name of
        /// its enclosing class; the Name on the attribute keeps SubScore for generated schemas, and
        /// the wire uses only field number 2.
        /// </summary>
        private long _SubScore = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"SubScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long SubScore_
        {
            get { return _SubScore; }
            set { _SubScore = value; }
        }
        /// <summary>
        /// BulletScore is a long here and in UserScore, but an int in HitFish; the varint encoding
        /// is identical, so the difference only limits the range each class can hold.
        /// </summary>
        private long _BulletScore = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"BulletScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long BulletScore
        {
            get { return _BulletScore; }
            set { _BulletScore = value; }
        }
        private long _TotalBaseScore = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"TotalBaseScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long TotalBaseScore
        {
            get { return _TotalBaseScore; }
            set { _TotalBaseScore = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// UserScore shifts the chair and score fields down by one compared with AddScore, since field
    /// 1 is taken by buy: ChairID is 2, BuyScore 3, BulletScore 4 and TotalBaseScore 5.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"UserScore")]
    public class UserScore : IExtensible
    {
        /// <summary>
        /// A bool is written as a varint 0 or 1; false equals the declared default, so a false flag
        /// is not written at all and reads back as false.
        /// </summary>
        private bool _buy = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"buy", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool buy
        {
            get { return _buy; }
            set { _buy = value; }
        }
        private int _ChairID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ChairID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int ChairID
        {
            get { return _ChairID; }
            set { _ChairID = value; }
        }
        private long _BuyScore = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"BuyScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long BuyScore
        {
            get { return _BuyScore; }
            set { _BuyScore = value; }
        }
        private long _BulletScore = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"BulletScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long BulletScore
        {
            get { return _BulletScore; }
            set { _BulletScore = value; }
        }
        private long _TotalBaseScore = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"TotalBaseScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long TotalBaseScore
        {
            get { return _TotalBaseScore; }
            set { _TotalBaseScore = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Both settings are optional with default 0, so a SetProbability with both values at 0
    /// serializes to zero bytes unless its extension buffer holds data.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"SetProbability")]
    public class SetProbability : IExtensible
    {
        private int _CptrProbability = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"CptrProbability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int CptrProbability
        {
            get { return _CptrProbability; }
            set { _CptrProbability = value; }
        }
        private int _GunTwoGrade = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"GunTwoGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int GunTwoGrade
        {
            get { return _GunTwoGrade; }
            set { _GunTwoGrade = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Shares CptrProbability and GunTwoGrade with SetProbability but at fields 2 and 4 instead of
    /// 1 and 2; reading SetProbability bytes as this type would put CptrProbability into
    /// DeskStation and GunTwoGrade into CptrProbability.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"SetProbabilityRsp")]
    public class SetProbabilityRsp : IExtensible
    {
        private int _DeskStation = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"DeskStation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int DeskStation
        {
            get { return _DeskStation; }
            set { _DeskStation = value; }
        }
        private int _CptrProbability = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"CptrProbability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int CptrProbability
        {
            get { return _CptrProbability; }
            set { _CptrProbability = value; }
        }
        /// <summary>
        /// UserCellScore is the only long in this message; as a varint, values up to 127 take one
        /// byte and larger ones grow by a byte for every further 7 bits.
        /// </summary>
        private long _UserCellScore = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"UserCellScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long UserCellScore
        {
            get { return _UserCellScore; }
            set { _UserCellScore = value; }
        }
        private int _GunTwoGrade = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"GunTwoGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int GunTwoGrade
        {
            get { return _GunTwoGrade; }
            set { _GunTwoGrade = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// All four HitFish members are int, so BulletScore and FishScore range from -2,147,483,648 to
    /// 2,147,483,647; a long value from another message would have to be narrowed before being
    /// stored here.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"HitFish")]
    public class HitFish : IExtensible
    {
        private int _FishID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"FishID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int FishID
        {
            get { return _FishID; }
            set { _FishID = value; }
        }
        private int _BulletScore = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"BulletScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int BulletScore
        {
            get { return _BulletScore; }
            set { _BulletScore = value; }
        }
        /// <summary>
        /// Each HitFish carries its own BulletID at field 3, and HitMultiFish carries another
        /// BulletID at its own field 2; the two are stored separately and nothing here keeps them
        /// in step.
        /// </summary>
        private int _BulletID = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"BulletID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int BulletID
        {
            get { return _BulletID; }
            set { _BulletID = value; }
        }
        private int _FishScore = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"FishScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int FishScore
        {
            get { return _FishScore; }
            set { _FishScore = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Capturefish is used alone or as an item of CaptrueMultiFish.captureInfo; as an item it is
    /// nested as a length-prefixed block, so its own field numbers 1 to 8 do not clash with the
    /// outer message's numbers.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"Capturefish")]
    public class Capturefish : IExtensible
    {
        private int _byDeskStation = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"byDeskStation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int byDeskStation
        {
            get { return _byDeskStation; }
            set { _byDeskStation = value; }
        }
        private int _WchairID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"WchairID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int WchairID
        {
            get { return _WchairID; }
            set { _WchairID = value; }
        }
        private int _dwFishID = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"dwFishID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int dwFishID
        {
            get { return _dwFishID; }
            set { _dwFishID = value; }
        }
        private int _FishKindscore = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"FishKindscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int FishKindscore
        {
            get { return _FishKindscore; }
            set { _FishKindscore = value; }
        }
        /// <summary>
        /// lFishScore and iUserScore are long while FishKindscore and the id fields are int, so
        /// only these two can carry values beyond the int range.
        /// </summary>
        private long _lFishScore = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"lFishScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long lFishScore
        {
            get { return _lFishScore; }
            set { _lFishScore = value; }
        }
        /// <summary>
        /// m_canSuperPao follows the optional bool rule: true is written as tag 0x30 and byte 0x01,
        /// false is not written.
        /// </summary>
        private bool _m_canSuperPao = default(bool);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_canSuperPao", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool m_canSuperPao
        {
            get { return _m_canSuperPao; }
            set { _m_canSuperPao = value; }
        }
        private long _iUserScore = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iUserScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long iUserScore
        {
            get { return _iUserScore; }
            set { _iUserScore = value; }
        }
        /// <summary>
        /// BullletID is field 8, so its tag byte is (8 &lt;&lt; 3) | 0 = 0x40; the spelling of the
        /// property has no effect on the wire.
        /// </summary>
        private int _BullletID = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"BullletID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int BullletID
        {
            get { return _BullletID; }
            set { _BullletID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, ProtoContract(Name = @"CaptrueMultiFish")]
    public class CaptrueMultiFish : IExtensible
    {
        /// <summary>
        /// chair is marked IsRequired with no DefaultValue, so protobuf-net always writes it, even
        /// when 0; a CaptrueMultiFish is therefore never empty, with at least the two bytes 0x08
        /// 0x00.
        /// </summary>
        private int _chair = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"chair", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chair
        {
            get { return _chair; }
            set { _chair = value; }
        }
        /// <summary>
        /// The list is created with the instance and exposed without a setter; protobuf-net adds
        /// each decoded item to this existing list, so deserializing into an instance that already
        /// has items appends to them instead of replacing them.
        /// </summary>
        private readonly List<Capturefish> _captureInfo = new List<Capturefish>();
        /// <summary>
        /// Repeated field 2: each Capturefish is written as tag 0x12, a length and the item's
        /// bytes, in list order; an empty list writes nothing and reads back as an empty list,
        /// never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"captureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Capturefish> captureInfo
        {
            get { return _captureInfo; }
        }
        /// <summary>
        /// bulletScore sits after the list at field 3; field order in the bytes follows the
        /// numbers, so it is written after every captureInfo item.
        /// </summary>
        private int _bulletScore = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bulletScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int bulletScore
        {
            get { return _bulletScore; }
            set { _bulletScore = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Groups HitFish items at field 1 with one BulletID at field 2; with an empty list and
    /// BulletID 0 the message serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"HitMultiFish")]
    public class HitMultiFish : IExtensible
    {
        /// <summary>
        /// Same append-on-read rule as the other readonly lists; reusing one HitMultiFish instance
        /// for several reads accumulates hits from all of them.
        /// </summary>
        private readonly List<HitFish> _hitInfo = new List<HitFish>();
        [global::ProtoBuf.ProtoMember(1, Name = @"hitInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<HitFish> hitInfo
        {
            get { return _hitInfo; }
        }

        private int _BulletID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"BulletID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int BulletID
        {
            get { return _BulletID; }
            set { _BulletID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds only a repeated list of UserShoot; with an empty list it serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"UserShootMulti")]
    public class UserShootMulti : IExtensible
    {
        /// <summary>
        /// Each UserShoot item is written as tag 0x0A, a length and its bytes; since angle is
        /// always written, an item with angle 0 and bPetShoot false is 0x0A 0x02 0x08 0x00, four
        /// bytes in all.
        /// </summary>
        private readonly List<UserShoot> _shootBullet = new List<UserShoot>();
        [global::ProtoBuf.ProtoMember(1, Name = @"shootBullet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UserShoot> shootBullet
        {
            get { return _shootBullet; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// UserShootMultiRsp pairs a required chairId with a list of UserShootRsp items that each carry
    /// their own optional chairId; the outer and inner values are separate fields and nothing here
    /// keeps them equal.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"UserShootMultiRsp")]
    public class UserShootMultiRsp : IExtensible
    {
        /// <summary>
        /// Required like CaptrueMultiFish.chair: always written, so the smallest serialized form is
        /// 0x08 0x00 even with an empty bulletInfo.
        /// </summary>
        private int _chairId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"chairId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chairId
        {
            get { return _chairId; }
            set { _chairId = value; }
        }
        /// <summary>
        /// Field 2 list with tag 0x12 per item; an item whose fields are all at their defaults is
        /// still written as 0x12 0x00 and comes back as an entry, so the item count survives a
        /// round trip.
        /// </summary>
        private readonly List<UserShootRsp> _bulletInfo = new List<UserShootRsp>();
        [global::ProtoBuf.ProtoMember(2, Name = @"bulletInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UserShootRsp> bulletInfo
        {
            get { return _bulletInfo; }
        }

        /// <summary>
        /// bulletScore is one int for the whole batch, at field 3, not a value per item.
        /// </summary>
        private int _bulletScore = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bulletScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int bulletScore
        {
            get { return _bulletScore; }
            set { _bulletScore = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::System.Serializable, ProtoContract(Name = @"UserShoot")]
    public class UserShoot : IExtensible
    {
        /// <summary>
        /// angle is required and has no DefaultValue, so it is written even when 0 and a shot at
        /// angle 0 is never lost; a large negative angle costs ten value bytes because the encoding
        /// is plain two's complement.
        /// </summary>
        private int _angle = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int angle
        {
            get { return _angle; }
            set { _angle = value; }
        }
        /// <summary>
        /// bPetShoot is optional, so an ordinary shot with false adds no bytes beyond the angle
        /// field.
        /// </summary>
        private bool _bPetShoot = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bPetShoot", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bPetShoot
        {
            get { return _bPetShoot; }
            set { _bPetShoot = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Unlike UserShoot, every member of UserShootRsp is optional, including angle, so an item with
    /// chairId 0, angle 0, userscore 0 and false serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"UserShootRsp")]
    public class UserShootRsp : IExtensible
    {
        private int _chairId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"chairId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int chairId
        {
            get { return _chairId; }
            set { _chairId = value; }
        }
        private int _angle = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int angle
        {
            get { return _angle; }
            set { _angle = value; }
        }
        /// <summary>
        /// userscore is a long while angle and chairId are int; the field number 3 sits between the
        /// two shared fields, so angle is field 2 here but field 1 in UserShoot.
        /// </summary>
        private long _userscore = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"userscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long userscore
        {
            get { return _userscore; }
            set { _userscore = value; }
        }
        private bool _bPetShoot = default(bool);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"bPetShoot", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bPetShoot
        {
            get { return _bPetShoot; }
            set { _bPetShoot = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// UserInvalidscoreRsp sends a required chairId and an optional int invalidscore; with
    /// invalidscore 0 the message is just 0x08 and the chair value.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"UserInvalidscoreRsp")]
    public class UserInvalidscoreRsp : IExtensible
    {
        private int _chairId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"chairId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chairId
        {
            get { return _chairId; }
            set { _chairId = value; }
        }
        private int _invalidscore = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"invalidscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int invalidscore
        {
            get { return _invalidscore; }
            set { _invalidscore = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// FishTrace has 20 fields; numbers 1 to 15 take one-byte tags, while 16 to 20 (BaseScore to
    /// LiveTime) take two, since field 16 as a varint gives (16 &lt;&lt; 3) | 0 = 128, written as
    /// 0x80 0x01.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"FishTrace")]
    public class FishTrace : IExtensible
    {
        /// <summary>
        /// exist is required, so it is always written, even as false; a FishTrace therefore always
        /// starts with 0x08 followed by 0x00 or 0x01.
        /// </summary>
        private bool _exist = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"exist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool exist
        {
            get { return _exist; }
            set { _exist = value; }
        }
        private int _x = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }
        private int _y = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }
        private int _rotation = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rotation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }
        /// <summary>
        /// moveTime is the only long among the time fields; changeTime, buildTime, IncreaseSec and
        /// LiveTime are int.
        /// </summary>
        private long _moveTime = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"moveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
        public long moveTime
        {
            get { return _moveTime; }
            set { _moveTime = value; }
        }
        private int _changeTime = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"changeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int changeTime
        {
            get { return _changeTime; }
            set { _changeTime = value; }
        }
        private int _fishId = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"fishId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int fishId
        {
            get { return _fishId; }
            set { _fishId = value; }
        }
        private int _fishType = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"fishType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int fishType
        {
            get { return _fishType; }
            set { _fishType = value; }
        }
        private int _ptIndex = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"ptIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int ptIndex
        {
            get { return _ptIndex; }
            set { _ptIndex = value; }
        }
        private int _buildTime = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"buildTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int buildTime
        {
            get { return _buildTime; }
            set { _buildTime = value; }
        }
        /// <summary>
        /// Repeated int at field 11, written unpacked because IsPacked is not set: each element
        /// gets its own tag 0x58 and varint, so three counts of 1 take six bytes, and on read
        /// values are appended to this existing list.
        /// </summary>
        private readonly List<int> _hitCount = new List<int>();
        [global::ProtoBuf.ProtoMember(11, Name = @"hitCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> hitCount
        {
            get { return _hitCount; }
        }

        private int _hitMaxCount = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"hitMaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int hitMaxCount
        {
            get { return _hitMaxCount; }
            set { _hitMaxCount = value; }
        }
        private int _takeFishType = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"takeFishType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int takeFishType
        {
            get { return _takeFishType; }
            set { _takeFishType = value; }
        }
        private int _speed = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        /// <summary>
        /// A uint with TwosComplement is an unsigned varint with no sign extension; the largest
        /// value, 4,294,967,295, takes five bytes.
        /// </summary>
        private uint _GroupIndex = default(uint);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"GroupIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint GroupIndex
        {
            get { return _GroupIndex; }
            set { _GroupIndex = value; }
        }
        /// <summary>
        /// BaseScore, IncreaseScore and MaxScore are ints with default 0, so any of them left at 0
        /// is not written and reads back as 0.
        /// </summary>
        private int _BaseScore = default(int);
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"BaseScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int BaseScore
        {
            get { return _BaseScore; }
            set { _BaseScore = value; }
        }
        private int _IncreaseSec = default(int);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"IncreaseSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int IncreaseSec
        {
            get { return _IncreaseSec; }
            set { _IncreaseSec = value; }
        }
        private int _IncreaseScore = default(int);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"IncreaseScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int IncreaseScore
        {
            get { return _IncreaseScore; }
            set { _IncreaseScore = value; }
        }
        private int _MaxScore = default(int);
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"MaxScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int MaxScore
        {
            get { return _MaxScore; }
            set { _MaxScore = value; }
        }
        private int _LiveTime = default(int);
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"LiveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int LiveTime
        {
            get { return _LiveTime; }
            set { _LiveTime = value; }
        }
        /// <summary>
        /// A field number this class does not declare, such as 21, is kept in this buffer on read
        /// and written back when the same instance is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


}
