/*
 * Packs a search reply and a control packet into their raw marshaled bytes, prints them as hex,
 * and reads them back into structs. From the read-back reply, the IP, MAC, mask, gateway and the
 * two padded strings are turned into text and handed to Cls_NetInfo, whose kept values are
 * printed. A Cls_UserInfo is built and printed last.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Config;

static byte[] ToBytes<T>(T value) where T : struct
{
    // The buffer is sized from the marshaled layout, not the managed one; for DataPacket that is
    // 80 bytes.
    var bytes = new byte[Marshal.SizeOf<T>()];
    IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
    try { Marshal.StructureToPtr(value, ptr, false); Marshal.Copy(ptr, bytes, 0, bytes.Length); }
    finally { Marshal.FreeHGlobal(ptr); }
    return bytes;
}

static T FromBytes<T>(byte[] bytes) where T : struct
{
    IntPtr ptr = Marshal.AllocHGlobal(bytes.Length);
    try { Marshal.Copy(bytes, 0, ptr, bytes.Length); return Marshal.PtrToStructure<T>(ptr); }
    finally { Marshal.FreeHGlobal(ptr); }
}

// Zero-pads to width: "V1.0" at width 20 gives 4 letters, then 16 zeros. A string longer than
// width makes CopyTo throw.
static byte[] Text(string s, int width) { var b = new byte[width]; Encoding.ASCII.GetBytes(s).CopyTo(b, 0); return b; }

var reply = new Cls_Struct.DataPacket
{
    FuncCode = 2, Radon = 1234, MAC = new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E, 0, 0 }, NewMAC = new byte[8],
    IP = new byte[] { 192, 168, 1, 20 }, MASK = new byte[] { 255, 255, 255, 0 }, GATEWAY = new byte[] { 192, 168, 1, 1 },
    StringA = Text("Remote-1", 20), StringB = Text("V1.0", 20), CRC = 0x5A5A
};
byte[] replyBytes = ToBytes(reply);
Console.WriteLine($"search reply: {replyBytes.Length} bytes {Convert.ToHexString(replyBytes)}");

var control = new Cls_Struct.DataPacketControl { FuncCode = 3, Radon = 1234, Command = Text("reboot", 20), UserKey = Text("admin", 20), CRC = 0x1111 };
byte[] controlBytes = ToBytes(control);
Console.WriteLine($"control: {controlBytes.Length} bytes {Convert.ToHexString(controlBytes)}");
var controlBack = FromBytes<Cls_Struct.DataPacketControl>(controlBytes);
Console.WriteLine($"control read back: FuncCode {controlBack.FuncCode}, Command {Encoding.ASCII.GetString(controlBack.Command).TrimEnd('\0')}");

var back = FromBytes<Cls_Struct.DataPacket>(replyBytes);
// Only the first six MAC bytes are shown, as 00-1A-2B-3C-4D-5E, and TrimEnd drops the zero padding
// that Text added.
var net = new Cls_NetInfo(string.Join(".", back.IP), BitConverter.ToString(back.MAC, 0, 6), string.Join(".", back.MASK),
    string.Join(".", back.GATEWAY), Encoding.ASCII.GetString(back.StringA).TrimEnd('\0'), "1", "RC-100",
    Encoding.ASCII.GetString(back.StringB).TrimEnd('\0'), "admin", null);
Console.WriteLine($"device: IP {net._IP}, MAC {net._MAC}, mask {net._MASK}, gateway {net._GateWay}, name {net._Name}, " +
    $"number {net._Num}, model {net._Device}, version {net._Version}, role {net._Role}, spare {net._PS ?? "(none)"}");

var user = new Cls_UserInfo("admin", "secret");
Console.WriteLine($"user: {user.userName}, password {user.passWord}");
