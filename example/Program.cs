// The library's one short example. It stands in for the device SDK (the maker's native library,
// not part of this project): it lays out one VcaPicStream native block with two pictures, as the
// SDK would, and calls the program's NET_PICSTREAM_NOTIFY handler through its function pointer.
using System;
using System.Runtime.InteropServices;
using COMMON_STRUCT;

// The program's handler: reads the block and copies out the first iPicCount pictures.
NET_PICSTREAM_NOTIFY onPicture = (recvId, command, buf, bufLen, user) =>
{
    var s = Marshal.PtrToStructure<VcaPicStream>(buf);
    RECT r = s.tTargetPosition;
    Console.WriteLine($"channel {s.iChannelID}, event {s.iEventType}, rule {s.iRuleID}, target {s.iTargetID} at ({r.left}, {r.top}, {r.right}, {r.bottom}), camera {s.strCameraIP}");
    for (int i = 0; i < s.iPicCount; i++)
    {
        PicData pic = s.tPicData[i];
        byte[] bytes = new byte[pic.iDataLen];
        Marshal.Copy(pic.piPicData, bytes, 0, pic.iDataLen);
        PicTime t = pic.tPicTime;
        Console.WriteLine($"picture {i + 1}: {t.uiYear:D4}-{t.uiMonth:D2}-{t.uiDay:D2} {t.uiHour:D2}:{t.uiMinute:D2}:{t.uiSecondsr:D2}.{t.uiMilliseconds:D3}, {bytes.Length} bytes");
    }
    return 1;
};

// The SDK's part: the block in native memory, each picture in native memory of its own.
byte[][] pictures = { new byte[1200], new byte[800] };
IntPtr[] native = new IntPtr[pictures.Length];
var block = new VcaPicStream
{
    iStructLen = Marshal.SizeOf<VcaPicStream>(), iWidth = 1920, iHeight = 1080, iChannelID = 1, iEventType = 3, iRuleID = 2,
    iTargetID = 17, iTargetType = 1, tTargetPosition = new RECT { left = 100, top = 200, right = 300, bottom = 600 },
    strCameraIP = "192.168.1.64", iPicCount = pictures.Length, tPicData = new PicData[3],
};
for (int i = 0; i < pictures.Length; i++)
{
    native[i] = Marshal.AllocHGlobal(pictures[i].Length);
    Marshal.Copy(pictures[i], 0, native[i], pictures[i].Length);
    block.tPicData[i] = new PicData
    {
        tPicTime = new PicTime { uiYear = 2026, uiMonth = 12, uiDay = 13, uiHour = 14, uiMinute = 30, uiSecondsr = (uint)i, uiMilliseconds = 250 },
        iDataLen = pictures[i].Length, piPicData = native[i],
    };
}
IntPtr buf = Marshal.AllocHGlobal(block.iStructLen);
Marshal.StructureToPtr(block, buf, false);

unsafe
{
    var notify = (delegate* unmanaged[Stdcall]<uint, int, IntPtr, int, IntPtr, int>)Marshal.GetFunctionPointerForDelegate(onPicture);
    Console.WriteLine($"handler returned {notify(1, 0, buf, block.iStructLen, IntPtr.Zero)}");
}
GC.KeepAlive(onPicture);
Marshal.FreeHGlobal(buf);
Array.ForEach(native, Marshal.FreeHGlobal);
