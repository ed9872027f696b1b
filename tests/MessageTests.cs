/*
 * Checks the exact bytes each message type writes and that reading them back restores the values.
 * Write puts messages into one shared buffer in order. RoundTrip compares that buffer with the
 * expected bytes, then parses it into a new instance and returns it so each test can check its
 * fields.
 */
using System;
using System.IO;
using Proto;
using Xunit;

public class MessageTests
{
    static byte[] Write(params ISerializerable[] messages)
    {
        var stream = new MemoryStream();
        var writer = new BinaryWriter(stream);
        foreach (var message in messages)
            message.ToBinary(writer);
        return stream.ToArray();
    }

    static T RoundTrip<T>(T message, byte[] expected) where T : ISerializerable, new()
    {
        var bytes = Write(message);
        Assert.Equal(expected, bytes);
        var read = new T();
        read.ParseFormBinary(new BinaryReader(new MemoryStream(bytes)));
        return read;
    }

    [Fact]
    public void ExitBattleHasEmptyBodyAndLeavesReaderInPlace()
    {
        // ExitBattle writes nothing, so all 8 bytes belong to EndBattle's UserID. Parsing
        // ExitBattle first must consume none of them, or EndBattle would read the wrong value.
        var bytes = Write(new Task_B2C_ExitBattle(), new Task_G2B_EndBattle { UserID = 42 });
        Assert.Equal(8, bytes.Length);
        var reader = new BinaryReader(new MemoryStream(bytes));
        new Task_B2C_ExitBattle().ParseFormBinary(reader);
        var end = new Task_G2B_EndBattle();
        end.ParseFormBinary(reader);
        Assert.Equal(42, end.UserID);
    }

    [Fact]
    public void EndBattleCarriesUserIdAsEightBytes()
    {
        // 1234567890123 exceeds the Int32 range, so matching all eight bytes shows UserID is
        // written as a 64-bit value.
        var read = RoundTrip(new Task_G2B_EndBattle { UserID = 1234567890123 }, BitConverter.GetBytes(1234567890123L));
        Assert.Equal(1234567890123, read.UserID);
    }

    [Fact]
    public void UnRegCarriesServerIdAsFourBytes()
    {
        Assert.Equal(70000, RoundTrip(new G2L_UnReg { ServerID = 70000 }, BitConverter.GetBytes(70000)).ServerID);
    }

    [Fact]
    public void JoinBattleCarriesUserAndFreshBattleServer()
    {
        var message = new Task_L2B_JoinBattle { UserID = 5 };
        message.BattleServer.ServerID = 3;
        message.BattleServer.Host = "localhost";
        message.BattleServer.Port = 9000;
        var reader = new BinaryReader(new MemoryStream(Write(message)));
        var read = new Task_L2B_JoinBattle();
        // Keeping the old reference shows that parsing replaces BattleServer with a new object,
        // while this one keeps its defaults.
        var before = read.BattleServer;
        read.ParseFormBinary(reader);
        // Equal position and length mean parsing consumed every written byte.
        Assert.Equal(reader.BaseStream.Length, reader.BaseStream.Position);
        Assert.Equal(5, read.UserID);
        Assert.Equal((3, "localhost", 9000), (read.BattleServer.ServerID, read.BattleServer.Host, read.BattleServer.Port));
        Assert.Equal((0, string.Empty, 0), (before.ServerID, before.Host, before.Port));
    }

    [Fact]
    public void UnRegReplyCarriesCodeAsInt32EvenOutsideEnum()
    {
        Assert.Equal(ErrorCode.Failed, RoundTrip(new L2G_UnReg { Code = ErrorCode.Failed }, new byte[] { 1, 0, 0, 0 }).Code);
        // 99 is not a named ErrorCode, yet it still round-trips as a raw Int32.
        Assert.Equal((ErrorCode)99, RoundTrip(new L2G_UnReg { Code = (ErrorCode)99 }, new byte[] { 99, 0, 0, 0 }).Code);
    }
}
