/*
 * Checks that the protobuf-net message classes encode and decode as the protocol expects. One
 * message is checked against its exact bytes, a list of message types goes through a round trip
 * driven by reflection, and three tests cover how required, optional and repeated fields behave on
 * the wire. Make fills a message recursively with distinct values, Encode serializes through the
 * non-generic API, and Dump flattens a message into text so two instances can be compared by
 * value.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void SubScoreWritesEachScoreUnderItsOwnTag()
    {
        var sent = new LANRIREN.SubScore { SubScore_ = 7, BulletScore = 5, TotalBaseScore = 9 };

        byte[] bytes = Encode(sent);
        // Each pair is a key byte then a one-byte varint. The key is the field number shifted left
        // by 3, OR'd with wire type 0, so 0x10, 0x18 and 0x20 are fields 2, 3 and 4.
        Assert.Equal(new byte[] { 0x10, 7, 0x18, 5, 0x20, 9 }, bytes);

        var read = Serializer.Deserialize<LANRIREN.SubScore>(new MemoryStream(bytes));
        Assert.Equal(7, read.SubScore_);
        Assert.Equal(5, read.BulletScore);
        Assert.Equal(9, read.TotalBaseScore);
    }

    /// <summary>The richest message of each message file.</summary>
    public static TheoryData<Type> Messages => new TheoryData<Type>
    {
        typeof(BRIVEBEX.UserEnter),
        typeof(LANRIREN.BroadcastS2C),
        typeof(LANRIREN.ChangeScene),
        typeof(LANRIREN.DisappearBulletReq),
        typeof(LANRIREN.CaptrueMultiFish),
        typeof(LANRIREN.FishOutsideScreenBeShootNoDieReq),
        typeof(LANRIREN.FishTraces),
        typeof(LANRIREN.FountainBombHit),
        typeof(LANRIREN.ServerFirstSceneRsp),
        typeof(LANRIREN.HitFishRsp),
        typeof(LANRIREN.LockFish),
        typeof(LANRIREN.PetSet),
        typeof(LANRIREN.ShootSpeed),
        typeof(LANRIREN.SpecialFishSet),
        typeof(LANRIREN.UpgradeFishingLevel),
        typeof(LANRIREN.UserBaseInfo),
        typeof(LANRIREN.UserBulletScoreRsp),
        typeof(LANRIREN.UserGradeScore),
    };

    [Theory]
    [MemberData(nameof(Messages))]
    public void EveryMemberSurvivesARoundTrip(Type type)
    {
        // The counter is passed by ref through the whole object tree, so values differ across
        // nested messages too, and a field read back under the wrong tag shows as a mismatch.
        int next = 0;
        object sent = Make(type, ref next);

        object read = Serializer.NonGeneric.Deserialize(type, new MemoryStream(Encode(sent)));

        // Comparing the dumps checks the values of all public properties, nested messages and
        // lists included, rather than whether the two objects are the same reference.
        Assert.Equal(Dump(sent), Dump(read));
    }

    [Fact]
    public void RequiredFieldsAreWrittenAtZero()
    {
        // Key 0x08 is field 1 as a varint, and it is written with value 0 even though a fresh
        // message holds that default.
        Assert.Equal(new byte[] { 0x08, 0 }, Encode(new LANRIREN.ChangeScene()));
    }

    [Fact]
    public void OptionalDefaultsAreLeftOut()
    {
        // An empty result means that nothing of a fresh BroadcastS2C reaches the stream.
        Assert.Empty(Encode(new LANRIREN.BroadcastS2C()));
    }

    [Fact]
    public void RepeatedFieldsAreAppendedOnMerge()
    {
        var sent = new BRIVEBEX.UserEnter { username = "a", lookon_username = "" };
        sent.score_buf.AddRange(new[] { 2, 3 });
        var held = new BRIVEBEX.UserEnter();
        held.score_buf.Add(1);

        // Merge decodes into the existing instance, so the repeated field keeps the held 1 and
        // appends the decoded 2 and 3 instead of replacing the list.
        Serializer.Merge(new MemoryStream(Encode(sent)), held);

        Assert.Equal(new[] { 1, 2, 3 }, held.score_buf);
    }

    static byte[] Encode(object message)
    {
        var stream = new MemoryStream();
        // The non-generic call serializes by the runtime type, so Make's object results can be
        // passed straight in.
        Serializer.NonGeneric.Serialize(stream, message);
        return stream.ToArray();
    }

    /// <summary>
    /// A message with every member at a distinct non-default value, and two entries in each list.
    /// </summary>
    static object Make(Type type, ref int next)
    {
        next++;
        if (type == typeof(int)) return next;
        // For example, next = 3 gives 30,000,000,000, which needs more than 32 bits, so a value
        // cut short on the wire would not match.
        if (type == typeof(long)) return next * 10_000_000_000L;
        // This starts above int.MaxValue, so a reading as a signed 32-bit value would not
        // round-trip.
        if (type == typeof(uint)) return 3_000_000_000u + (uint)next;
        if (type == typeof(bool)) return true;
        if (type == typeof(string)) return "名" + next;
        object message = Activator.CreateInstance(type);
        foreach (PropertyInfo p in type.GetProperties())
        {
            // A get-only list is filled in place with two elements of its item type. Writable
            // properties get a fresh value, and nested messages are built recursively. A property
            // that is neither is left as constructed.
            if (p.GetValue(message) is IList list && !p.CanWrite)
            {
                // The element type is taken as the first generic argument, which fits a List<T>
                // property.
                Type item = p.PropertyType.GetGenericArguments()[0];
                list.Add(Make(item, ref next));
                list.Add(Make(item, ref next));
            }
            else if (p.CanWrite)
                p.SetValue(message, Make(p.PropertyType, ref next));
        }
        return message;
    }

    /// <summary>Every public value of a message, nested messages and lists included.</summary>
    static string Dump(object value)
    {
        if (value == null || value is string || value.GetType().IsPrimitive) return "" + value;
        // Lists print their elements in order inside brackets, so a changed count or order changes
        // the text.
        if (value is IList list) return "[" + string.Join(",", list.Cast<object>().Select(Dump)) + "]";
        // Anything else is printed as Name=value pairs of its public properties, recursing into
        // each value.
        return "{" + string.Join(",", value.GetType().GetProperties().Select(p => p.Name + "=" + Dump(p.GetValue(value)))) + "}";
    }
}
