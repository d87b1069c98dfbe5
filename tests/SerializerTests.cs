/*
 * Checks that sanguoSerializer's model reads a message stream into the type asked for, either
 * creating the object or filling the one passed in. It also checks that an enum survives a write
 * and a read, and that a mismatched instance or a type the model does not know is refused. Read
 * wraps the bytes in a MemoryStream and calls Deserialize(Stream, object, Type).
 */
using System;
using System.IO;
using sanguoprotocol;
using Xunit;

// The model is reached through protobuf-net's public TypeModel calls, as its callers reach it.
public class SerializerTests
{
    static object Read(byte[] data, object value, Type type)
    {
        return new sanguoSerializer().Deserialize(new MemoryStream(data), value, type);
    }

    // Field 1 varint 150, field 2 "abc", field 3 fixed32, field 4 fixed64.
    static readonly byte[] ms_kFields = {
        0x08, 0x96, 0x01,
        0x12, 0x03, 0x61, 0x62, 0x63,
        0x1D, 1, 2, 3, 4,
        0x21, 1, 2, 3, 4, 5, 6, 7, 8,
    };

    [Fact]
    public void MessageReadsEveryWireTypeIntoTheTypeAsked()
    {
        // The same four fields go into three message types, so each type must read or skip every
        // wire type without throwing.
        foreach (Type kType in new[] { typeof(point2), typeof(SCBattleResult.Action.TargetDetail), typeof(SCChangeBattleTroopOrder) })
        {
            Assert.IsType(kType, Read(ms_kFields, null, kType));
        }
        SCBattleResult kResult = new SCBattleResult();
        // Assert.Same requires that a passed instance is filled in place and returned, not
        // replaced.
        Assert.Same(kResult, Read(ms_kFields, kResult, typeof(SCBattleResult)));
    }

    [Fact]
    public void EnumReadsItsVarintAndRoundTrips()
    {
        Assert.Equal((EPlayerAssetType)5, Read(new byte[] { 0x08, 0x05 }, null, typeof(EPlayerAssetType)));

        MemoryStream kStream = new MemoryStream();
        // 300 needs two varint bytes, so the round trip covers a multi-byte value.
        new sanguoSerializer().Serialize(kStream, (EPlayerAssetType)300);
        Assert.Equal((EPlayerAssetType)300, Read(kStream.ToArray(), null, typeof(EPlayerAssetType)));
    }

    [Fact]
    public void WrongInstanceOrUnknownTypeIsRefused()
    {
        // Deserializing into a point2 instance when NCSLogin is asked for throws
        // InvalidCastException.
        Assert.Throws<InvalidCastException>(() => Read(ms_kFields, new point2(), typeof(NCSLogin)));
        Assert.Throws<InvalidOperationException>(() => Read(ms_kFields, null, typeof(SerializerTests)));
    }
}
