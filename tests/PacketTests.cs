/*
 * Checks that both packet structs marshal to fixed sizes with their fields packed in declared
 * order, and that they survive a bytes-to-struct-to-bytes round trip. It also checks that the MAC
 * array is held to exactly eight bytes and that the two info classes keep their constructor
 * values. ToBytes and FromBytes copy through unmanaged memory as in the example, and Fill gives
 * each field distinct bytes, so a misplaced field shows up.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Config;
using Xunit;

public class PacketTests
{
    static byte[] ToBytes<T>(T value) where T : struct
    {
        var bytes = new byte[Marshal.SizeOf<T>()];
        IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
        try
        {
            // fDeleteOld is false because the freshly allocated memory holds no earlier structure
            // to release.
            Marshal.StructureToPtr(value, ptr, false);
            Marshal.Copy(ptr, bytes, 0, bytes.Length);
        }
        finally { Marshal.FreeHGlobal(ptr); }
        return bytes;
    }

    static T FromBytes<T>(byte[] bytes) where T : struct
    {
        IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
        try
        {
            Marshal.Copy(bytes, 0, ptr, bytes.Length);
            return Marshal.PtrToStructure<T>(ptr);
        }
        finally { Marshal.FreeHGlobal(ptr); }
    }

    /// <summary>
    /// Counts up from start, so Fill(4, 41) gives 41 to 44. The largest value used, StringB's last
    /// byte, is 170, so no value wraps.
    /// </summary>
    static byte[] Fill(int length, byte start) =>
        Enumerable.Range(start, length).Select(i => (byte)i).ToArray();

    static Cls_Struct.DataPacket Reply() => new Cls_Struct.DataPacket
    {
        FuncCode = 0x11111111, Radon = 0x22222222,
        MAC = Fill(8, 1), NewMAC = Fill(8, 21),
        IP = Fill(4, 41), MASK = Fill(4, 51), GATEWAY = Fill(4, 61),
        StringA = Fill(20, 101), StringB = Fill(20, 151), CRC = 0x33333333
    };

    [Fact]
    public void DeviceDetailsAndAccountKeepWhatIsGiven()
    {
        // Passing null as the last argument checks that a missing value is kept as null and not
        // replaced.
        var net = new Cls_NetInfo("ip", "mac", "mask", "gw", "name", "num", "dev", "ver", "role", null);
        Assert.Equal(new[] { "ip", "mac", "mask", "gw", "name", "num", "dev", "ver", "role", null },
            new[] { net._IP, net._MAC, net._MASK, net._GateWay, net._Name, net._Num, net._Device,
                    net._Version, net._Role, net._PS });

        var user = new Cls_UserInfo("admin", "secret");
        Assert.Equal(("admin", "secret"), (user.userName, user.passWord));
    }

    [Fact]
    public void SearchReplyPacketRoundTripsIn80BytesInFieldOrder()
    {
        var sent = Reply();
        byte[] bytes = ToBytes(sent);

        // 80 = 4 + 4 + 8 + 8 + 4 + 4 + 4 + 20 + 20 + 4, so no padding sits between fields.
        Assert.Equal(80, bytes.Length);
        // BitConverter reads in host byte order, the same order that marshaling used to write the
        // ints.
        Assert.Equal(sent.FuncCode, BitConverter.ToInt32(bytes, 0));
        Assert.Equal(sent.Radon, BitConverter.ToInt32(bytes, 4));
        Assert.Equal(sent.MAC, bytes[8..16]);
        Assert.Equal(sent.NewMAC, bytes[16..24]);
        Assert.Equal(sent.IP, bytes[24..28]);
        Assert.Equal(sent.MASK, bytes[28..32]);
        Assert.Equal(sent.GATEWAY, bytes[32..36]);
        Assert.Equal(sent.StringA, bytes[36..56]);
        Assert.Equal(sent.StringB, bytes[56..76]);
        Assert.Equal(sent.CRC, BitConverter.ToInt32(bytes, 76));

        // The bytes match every sent field above, so equal bytes again mean every field read back matches.
        var back = FromBytes<Cls_Struct.DataPacket>(bytes);
        Assert.Equal(bytes, ToBytes(back));
    }

    [Fact]
    public void SearchReplyArraysHaveFixedWidth()
    {
        var shortMac = Reply();
        shortMac.MAC = Fill(7, 1);
        // An array shorter than the fixed eight bytes fails to marshal.
        Assert.Throws<ArgumentException>(() => ToBytes(shortMac));

        var longMac = Reply();
        longMac.MAC = Fill(9, 1);
        // A longer array is cut to its first eight bytes and does not spill into NewMAC.
        byte[] bytes = ToBytes(longMac);
        Assert.Equal(Fill(8, 1), bytes[8..16]);
        Assert.Equal(longMac.NewMAC, bytes[16..24]);
    }

    [Fact]
    public void ControlPacketRoundTripsIn52BytesInFieldOrder()
    {
        var sent = new Cls_Struct.DataPacketControl
        {
            FuncCode = 0x01020304, Radon = 0x05060708,
            Command = Fill(20, 10), UserKey = Fill(20, 40), CRC = 0x090A0B0C
        };
        byte[] bytes = ToBytes(sent);

        // 52 = 4 + 4 + 20 + 20 + 4.
        Assert.Equal(52, bytes.Length);
        Assert.Equal(sent.FuncCode, BitConverter.ToInt32(bytes, 0));
        Assert.Equal(sent.Radon, BitConverter.ToInt32(bytes, 4));
        Assert.Equal(sent.Command, bytes[8..28]);
        Assert.Equal(sent.UserKey, bytes[28..48]);
        Assert.Equal(sent.CRC, BitConverter.ToInt32(bytes, 48));

        var back = FromBytes<Cls_Struct.DataPacketControl>(bytes);
        Assert.Equal(bytes, ToBytes(back));
    }
}
