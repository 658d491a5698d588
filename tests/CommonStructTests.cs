/*
 * Checks that the COMMON_STRUCT types marshal to and from the device's 64-bit C layout, and that
 * its callback delegates get their arguments when called through native function pointers. Each
 * test lays out native blocks by hand at fixed byte offsets with memory from Native, which
 * zero-fills and records every allocation so that Dispose frees them after the test. Write helpers
 * fill shared pieces, such as the VcaPicStream head and the 48-byte PicData entries, with
 * predictable values, and matching Assert helpers check those values after Marshal.PtrToStructure.
 * Settings structs are checked in both directions through AssertSettings. The Part002 and Part003
 * aliases run the same checks against those assemblies' own VcaPicStream and delegate types.
 */
extern alias Part002;
extern alias Part003;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using COMMON_STRUCT;
using Xunit;
using Vca002 = Part002::COMMON_STRUCT.VcaPicStream;
using Vca003 = Part003::COMMON_STRUCT.VcaPicStream;

/// <summary>
/// Native blocks are laid out by hand at the device's C offsets (64-bit), and callbacks are called
/// through their native function pointers, as the SDK does.
/// </summary>
public unsafe class CommonStructTests : IDisposable
{
    /// <summary>
    /// Every block allocated during one test, kept so that Dispose can free them together; no block
    /// is freed earlier, so pointers written into other blocks stay valid until the test ends.
    /// </summary>
    readonly List<IntPtr> native = new();

    /// <summary>
    /// Returns a zero-filled native block of size bytes that is owned by this test instance.
    /// </summary>
    IntPtr Native(int size)
    {
        IntPtr p = Marshal.AllocHGlobal(size);
        // AllocHGlobal does not clear memory, so this step is needed. Fields a test never writes,
        // such as unused picture slots, then read back as 0 and IntPtr.Zero, which the asserts
        // rely on.
        new Span<byte>((void*)p, size).Clear();
        native.Add(p);
        return p;
    }

    /// <summary>
    /// xUnit creates one instance per test and disposes it afterwards, so each test's native memory
    /// is released when that test finishes.
    /// </summary>
    public void Dispose() => native.ForEach(Marshal.FreeHGlobal);

    /// <summary>
    /// Copies the picture bytes into their own native block, the way the SDK hands over each
    /// picture behind a pointer.
    /// </summary>
    IntPtr Picture(params byte[] bytes)
    {
        IntPtr p = Native(bytes.Length);
        Marshal.Copy(bytes, 0, p, bytes.Length);
        return p;
    }

    /// <summary>
    /// Copies len bytes from native memory into a managed array so they can be compared with
    /// Assert.Equal.
    /// </summary>
    static byte[] CopyOut(IntPtr p, int len)
    {
        var bytes = new byte[len];
        Marshal.Copy(p, bytes, 0, len);
        return bytes;
    }

    /// <summary>The native bytes as hex, so that zero bytes show.</summary>
    static string Hex(IntPtr p, int len) => Convert.ToHexString(CopyOut(p, len));

    /// <summary>
    /// Writes only the UTF-8 bytes, with no terminator; the zero-filled block supplies the
    /// terminating zero after them.
    /// </summary>
    static void WriteText(IntPtr block, int offset, string text)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
        Marshal.Copy(bytes, 0, block + offset, bytes.Length);
    }

    /// <summary>PicData: PicTime (8 uints), iDataLen at 32, piPicData at 40; 48 bytes.</summary>
    void WritePicData(IntPtr block, int offset, int time, params byte[] picture)
    {
        // The eight PicTime words get time, time + 1, up to time + 7, so every word has its own
        // value and a shifted offset would show up in AssertPicData.
        for (int i = 0; i < 8; i++)
            Marshal.WriteInt32(block, offset + 4 * i, time + i);
        Marshal.WriteInt32(block, offset + 32, picture.Length);
        // The picture goes in its own native block, and only its address is stored in the 8-byte
        // pointer slot at offset 40.
        Marshal.WriteIntPtr(block, offset + 40, Picture(picture));
    }

    static void AssertPicData(PicData pic, uint time, params byte[] picture)
    {
        // With the values from WritePicData, year is word 0, day word 2, hour word 4 and
        // milliseconds word 7. For time 1000 the expected tuple is (1000, 1002, 1004, 1007).
        Assert.Equal((time, time + 2, time + 4, time + 7), (pic.tPicTime.uiYear, pic.tPicTime.uiDay, pic.tPicTime.uiHour, pic.tPicTime.uiMilliseconds));
        // Reads exactly iDataLen bytes through piPicData, which checks the length and the pointer
        // together.
        Assert.Equal(picture, CopyOut(pic.piPicData, pic.iDataLen));
    }

    /// <summary>
    /// The head that the VcaPicStream of every part shares: ten ints, RECT at 40, iPresetNo at 56,
    /// the 16-char camera address at 60 and iPicCount at 76; each int is 101 + its index.
    /// </summary>
    IntPtr VcaHead(int size, int picCount)
    {
        IntPtr p = Native(size);
        // Fifteen ints at offsets 0 to 56 cover the ten ints, the four RECT sides and iPresetNo,
        // with values 101 to 115.
        for (int i = 0; i < 15; i++)
            Marshal.WriteInt32(p, 4 * i, 101 + i);
        // This fills 15 bytes of the 16-byte field at 60; the zero left at 75 ends the string
        // before iPicCount at 76.
        WriteText(p, 60, "192.168.100.200");
        Marshal.WriteInt32(p, 76, picCount);
        return p;
    }

    /// <summary>A block of part 001's or 003's VcaPicStream layout, with two pictures of three slots.</summary>
    IntPtr VcaBlock()
    {
        // The size is 80 for the head plus three 48-byte PicData slots, which start at 80 and end
        // at 224.
        IntPtr p = VcaHead(224, 2);
        WritePicData(p, 80, 1000, 1, 2, 3);
        // The third slot at 176 is left zero, standing for an unused picture.
        WritePicData(p, 128, 2000, 4, 5);
        return p;
    }

    static void AssertVcaHead(int[] head, string cameraIP)
    {
        // The fifteen head values must arrive in field order as 101 to 115.
        Assert.Equal(Enumerable.Range(101, 15), head);
        Assert.Equal("192.168.100.200", cameraIP);
    }

    static void AssertVcaPictures(int picCount, PicData[] pics)
    {
        Assert.Equal(2, picCount);
        AssertPicData(pics[0], 1000, 1, 2, 3);
        AssertPicData(pics[1], 2000, 4, 5);
        // The unused third slot must marshal to a zero length and a null pointer.
        Assert.Equal((0, IntPtr.Zero), (pics[2].iDataLen, pics[2].piPicData));
    }

    [Fact]
    public void VcaPicStreamIsReadWithItsPictures()
    {
        // The native block is read into the managed VcaPicStream, and its head and pictures are
        // checked against the values written into it.
        var s = Marshal.PtrToStructure<VcaPicStream>(VcaBlock());
        AssertVcaHead(new[] { s.iStructLen, s.iWidth, s.iHeight, s.iChannelID, s.iEventType, s.iRuleID, s.iTargetID, s.iTargetType, s.iTargetSpeed, s.iTargetDirection,
            s.tTargetPosition.left, s.tTargetPosition.top, s.tTargetPosition.right, s.tTargetPosition.bottom, s.iPresetNo }, s.strCameraIP);
        AssertVcaPictures(s.iPicCount, s.tPicData);

        // A camera address over 15 characters is cut to 15 and its terminator in the 16-char field.
        IntPtr w = Native(224);
        // An 18-character address is marshalled into the fixed 16-byte field.
        Marshal.StructureToPtr(new VcaPicStream { strCameraIP = "1234567890ABCDEFGH", iPicCount = 7, tPicData = new PicData[3] }, w, false);
        Assert.Equal("1234567890ABCDE", Marshal.PtrToStringUTF8(w + 60));
        // iPicCount still holds 7, so cutting the address did not spill into the next field.
        Assert.Equal(7, Marshal.ReadInt32(w, 76));
    }

    [Fact]
    public void ItsPicStreamIsReadWithItsPictures()
    {
        // The ItsPicStream layout is the 168-byte head with plate text at 8 and camera text at
        // 140, then three 48-byte PicData entries at 168, 216 and 264, for 312 bytes in all.
        IntPtr p = Native(312);
        Marshal.WriteInt32(p, 0, 312);
        Marshal.WriteInt32(p, 4, 2);
        WriteText(p, 8, "AB12345");
        for (int i = 0; i < 3; i++)
            Marshal.WriteInt32(p, 40 + 4 * i, 3 + i);         // plate colour, plate type, car colour
        for (int i = 0; i < 4; i++)
            Marshal.WriteInt32(p, 52 + 4 * i, -1);            // tPlateRange
        Marshal.WriteInt32(p, 68, 7);
        for (int i = 0; i < 12; i++)
            Marshal.WriteInt32(p, 72 + 4 * i, 80 + i);
        Marshal.WriteInt32(p, 120, 95);
        Marshal.WriteInt32(p, 124, 9);
        // fSpeed is a float, so its IEEE bit pattern is written as an int; reading back 62.5f
        // shows the offset and the type are both right.
        Marshal.WriteInt32(p, 128, BitConverter.SingleToInt32Bits(62.5f));
        Marshal.WriteInt32(p, 132, 10);
        Marshal.WriteInt32(p, 136, 11);
        WriteText(p, 140, "10.0.0.1");
        Marshal.WriteInt32(p, 156, 12);
        Marshal.WriteInt32(p, 160, 13);
        Marshal.WriteInt32(p, 164, 3);
        // All three slots hold pictures of different lengths, 1, 2 and 3 bytes, so each iDataLen
        // is checked on its own.
        WritePicData(p, 168, 1000, 1);
        WritePicData(p, 216, 2000, 2, 3);
        WritePicData(p, 264, 3000, 4, 5, 6);

        var s = Marshal.PtrToStructure<ItsPicStream>(p);
        Assert.Equal((312, 2, "AB12345", 3, 4, 5, 7), (s.iStructLen, s.iChannelID, s.strPlate, s.iPlateColor, s.iPlateType, s.iCarColor, s.iCharNum));
        Assert.Equal(Enumerable.Range(80, 12), s.iCharConfid);
        Assert.Equal((95, 9, 62.5f, 10, 11, "10.0.0.1", 12, 13, 3),
            (s.iPlateConfid, s.iRecrdoNum, s.fSpeed, s.iVehicleDirection, s.iAlarmType, s.strCameraIP, s.iRedBeginTime, s.iRedEndTime, s.iPicCount));
        AssertPicData(s.tPicData[0], 1000, 1);
        AssertPicData(s.tPicData[1], 2000, 2, 3);
        AssertPicData(s.tPicData[2], 3000, 4, 5, 6);
    }

    [Fact]
    public void FacePicStreamIsReadWithFacesAttributesAndTime()
    {
        // Two FaceAttribute records of 8 bytes each, iType then iValue, giving (2, 1) and (10, 4).
        IntPtr attrs = Native(16);
        for (int i = 0; i < 4; i++)
            Marshal.WriteInt32(attrs, 4 * i, new[] { 2, 1, 10, 4 }[i]);   // sex: male; expression: happy

        // The FacePicData block is 2120 bytes: ints up to 44, the ptFaceAttr pointer array from 48
        // to 2096, then iDataLen at 2096, pPicData at 2104 and ullPts at 2112.
        IntPtr face = Native(2120);
        for (int i = 0; i < 7; i++)
            Marshal.WriteInt32(face, 4 * i, 1 + i);            // iFaceId, iDrop, iFaceLevel, tFaceRect
        Marshal.WriteInt32(face, 28, 640);
        Marshal.WriteInt32(face, 32, 480);
        Marshal.WriteInt32(face, 36, 2);
        Marshal.WriteInt32(face, 40, 8);
        Marshal.WriteIntPtr(face, 48, attrs);
        // The second attribute pointer is attrs + 8, which is the second 8-byte record.
        Marshal.WriteIntPtr(face, 56, attrs + 8);
        Marshal.WriteInt32(face, 2096, 3);
        Marshal.WriteIntPtr(face, 2104, Picture(7, 8, 9));
        Marshal.WriteInt64(face, 2112, 1_700_000_000_123);

        // FacePicStream has iStructLen at 0, iFaceCount at 16, iSizeOfFace at 20, the face pointer
        // array from 24, and iFaceFrameId at 280.
        IntPtr p = Native(288);
        Marshal.WriteInt32(p, 0, 288);
        Marshal.WriteInt32(p, 16, 1);
        Marshal.WriteInt32(p, 20, 2120);
        // The first face pointer refers to the separate FacePicData block, which the test reads in
        // a second step.
        Marshal.WriteIntPtr(p, 24, face);
        Marshal.WriteInt32(p, 280, 42);

        var s = Marshal.PtrToStructure<FacePicStream>(p);
        Assert.Equal((288, 1, 2120, 42), (s.iStructLen, s.iFaceCount, s.iSizeOfFace, s.iFaceFrameId));
        var f = Marshal.PtrToStructure<FacePicData>(s.tFaceData[0]);
        Assert.Equal((1, 2, 3, 640, 480, 2, 8), (f.iFaceId, f.iDrop, f.iFaceLevel, f.iWidth, f.iHeight, f.iFaceAttrCount, f.iFaceAttrStructSize));
        // Only iFaceAttrCount pointers are followed; the remaining slots in the array are zero and
        // would not point to any record.
        var read = f.ptFaceAttr.Take(f.iFaceAttrCount).Select(a => Marshal.PtrToStructure<FaceAttribute>(a));
        Assert.Equal(new[] { (2, 1), (10, 4) }, read.Select(a => (a.iType, a.iValue)));
        Assert.Equal(new byte[] { 7, 8, 9 }, CopyOut(f.pPicData, f.iDataLen));
        // ullPts: milliseconds since 1970-01-01 00:00:00.000 UTC
        Assert.Equal(new DateTimeOffset(2023, 11, 14, 22, 13, 20, 123, TimeSpan.Zero), DateTimeOffset.FromUnixTimeMilliseconds((long)f.ullPts));
    }

    /// <summary>
    /// TCode holds the attribute codes and TName turns the same integers into display names.
    /// </summary>
    static void AssertNames<TCode, TName>(params string[] names) where TCode : struct, Enum where TName : struct, Enum
    {
        // the codes are -1 (unknown) and 0 up; each has its name but -1, which shows as "-1"
        Assert.Equal(Enumerable.Range(-1, names.Length + 1), Enum.GetValues<TCode>().Select(v => Convert.ToInt32(v)).Order());
        // The int is boxed and unboxed as TName so that ToString returns the member name; a value
        // with no member prints as its number.
        Assert.Equal(names.Prepend("-1"), Enumerable.Range(-1, names.Length + 1).Select(v => ((TName)(object)v).ToString()));
    }

    [Fact]
    public void AttributeValuesTurnIntoTheirNames()
    {
        AssertNames<EnumAttrSex, EnumAttrSexName>("Female", "Male");
        AssertNames<EnumAttrExpression, EnumAttrExpressionName>("Angry", "Calm", "Confused", "Disgust", "Happy", "Sad", "Scared", "Surprised", "Squint", "Scream");
        AssertNames<EnumAttrGlasses, EnumAttrGlassesName>("No", "Wear", "Sunglasses");
        AssertNames<EnumAttrNation, EnumAttrNationName>("Han", "Other");
        AssertNames<EnumAttrRace, EnumAttrRaceName>("Yellow", "Black", "White", "Uygur");
        AssertNames<EnumAttrSmile, EnumAttrSmileName>("No", "Yes");
        AssertNames<EnumAttrCommon, EnumAttrCommonName>("No", "Yes");
        AssertNames<EnumAttrAbnormalAlarm, EnumAttrAbnormalAlarmName>("Preserve", "HighTemperatureAlarm");
        AssertNames<EnumAttrTemUnit, EnumAttrTemUnitName>("Preserve", "Centigrade", "Fahrenheit");
    }

    [Fact]
    public void PictureCallbacksGetTheirArgumentsAndReturn()
    {
        // Both handlers record their arguments in this list, so the final assert checks the order
        // of the calls as well as the values passed.
        var calls = new List<(uint, int, IntPtr, int, IntPtr)>();
        NET_PICSTREAM_NOTIFY std = (id, cmd, buf, len, user) => { calls.Add((id, cmd, buf, len, user)); return 1; };
        NETPICSTREAM_NOTIFY cdecl = (id, cmd, buf, len, user) => { calls.Add((id, cmd, buf, len, user)); return -1; };
        IntPtr block = VcaBlock();
        // The id 3000000000 is above int.MaxValue, so the uint parameter must pass it through
        // unchanged. The Stdcall pointer must also return the handler's 1.
        Assert.Equal(1, ((delegate* unmanaged[Stdcall]<uint, int, IntPtr, int, IntPtr, int>)Marshal.GetFunctionPointerForDelegate(std))(3000000000, 3, block, 224, 9));
        // The Cdecl delegate is called through a Cdecl pointer and returns -1, so the signed
        // return value comes back as well.
        Assert.Equal(-1, ((delegate* unmanaged[Cdecl]<uint, int, IntPtr, int, IntPtr, int>)Marshal.GetFunctionPointerForDelegate(cdecl))(8, 4, block, 224, 10));
        // The delegates are kept reachable until after the native calls; if one were collected,
        // its function pointer would be invalid.
        GC.KeepAlive(std);
        GC.KeepAlive(cdecl);
        Assert.Equal(new[] { (3000000000u, 3, block, 224, (IntPtr)9), (8u, 4, block, 224, (IntPtr)10) }, calls);
    }

    [Fact]
    public void DeviceCallbacksGetTheirArguments()
    {
        var calls = new List<string>();
        // The ref parameter receives the 256-byte block as 64 ints. Printing iPara[0] and
        // iPara[63] checks both ends of the array.
        PARACHANGE_NOTIFY_V4 para = (logon, chan, type, ref p, user) => calls.Add($"para {logon} {chan} {type} {p.iPara[0]} {p.iPara[63]} {user}");
        // The data pointer 5 is only printed and never dereferenced, so any number can stand in
        // for it.
        COMRECV_NOTIFY_V4 com = (logon, data, len, comNo, user) => calls.Add($"com {logon} {data} {len} {comNo} {user}");
        ALARM_NOTIFY_V4 alarm = (logon, chan, state, type, user) => calls.Add($"alarm {logon} {chan} {state} {type} {user}");
        RECVDATA_NOTIFY_EX recvEx = (id, data, len, flag, user) => calls.Add($"recvex {id} {Hex(data, len)} {flag} {user}");
        PROXY_NOTIFY proxy = (logon, cmd, data, len, user) => calls.Add($"proxy {logon} {cmd} {data} {len} {user}");
        RECVDATA_NOTIFY recv = (id, data, len) => calls.Add($"recv {id} {Hex(data, len)}");
        FULLFRAME_NOTIFY_V4 full = (id, type, data, len, user, userData) => calls.Add($"full {id} {type} {Hex(data, len)} {user} {userData}");
        MAIN_NOTIFY_V4 main = (logon, w, l, user) => calls.Add($"main {logon} {w} {l} {user}");

        // One block of 64 ints for the ref argument of the parameter-change handler; only the
        // first and last ints are set, to 11 and 22.
        IntPtr block = Native(64 * 4);
        Marshal.WriteInt32(block, 0, 11);
        Marshal.WriteInt32(block, 63 * 4, 22);
        // binary data: the bytes over the length arrive, zero bytes included
        fixed (byte* text = "a\0c"u8)
        {
            ((delegate* unmanaged[Cdecl]<int, int, int, IntPtr, int, void>)Marshal.GetFunctionPointerForDelegate(para))(1, 2, 3, block, 4);
            ((delegate* unmanaged[Cdecl]<int, IntPtr, int, int, int, void>)Marshal.GetFunctionPointerForDelegate(com))(1, 5, 6, 7, 8);
            ((delegate* unmanaged[Cdecl]<int, int, int, int, int, void>)Marshal.GetFunctionPointerForDelegate(alarm))(1, 2, 2, 9, 8);
            ((delegate* unmanaged<int, byte*, int, int, IntPtr, void>)Marshal.GetFunctionPointerForDelegate(recvEx))(1, text, 3, 2, 7);
            ((delegate* unmanaged[Cdecl]<int, int, IntPtr, int, int, void>)Marshal.GetFunctionPointerForDelegate(proxy))(1, 4, 5, 6, 8);
            ((delegate* unmanaged<uint, byte*, int, void>)Marshal.GetFunctionPointerForDelegate(recv))(3000000000, text, 3);
            ((delegate* unmanaged<uint, uint, byte*, int, IntPtr, IntPtr, void>)Marshal.GetFunctionPointerForDelegate(full))(1, 2, text, 3, 4, 5);
            ((delegate* unmanaged[Cdecl]<uint, int, IntPtr, IntPtr, void>)Marshal.GetFunctionPointerForDelegate(main))(1, 2, 3, 4);
        }
        // One KeepAlive on an array keeps all eight delegates alive until after the calls.
        GC.KeepAlive(new object[] { para, com, alarm, recvEx, proxy, recv, full, main });

        // "610063" is the hex of a, 0 and c, which shows that all three bytes arrived, including
        // the zero.
        Assert.Equal(new[]
        {
            "para 1 2 3 11 22 4", "com 1 5 6 7 8", "alarm 1 2 2 9 8", "recvex 1 610063 2 7",
            "proxy 1 4 5 6 8", "recv 3000000000 610063", "full 1 2 610063 4 5", "main 1 2 3 4",
        }, calls);
    }

    /// <summary>Writes the settings as the device reads them; returns the native block as ints.</summary>
    int[] Write<T>(T settings) where T : struct
    {
        // The block is sized by Marshal.SizeOf<T>, and the division by 4 assumes every settings
        // struct is a whole number of 4-byte words.
        IntPtr p = Native(Marshal.SizeOf<T>());
        Marshal.StructureToPtr(settings, p, false);
        int[] ints = new int[Marshal.SizeOf<T>() / 4];
        Marshal.Copy(p, ints, 0, ints.Length);
        return ints;
    }

    /// <summary>The settings are written as <paramref name="device"/>, and read back from it.</summary>
    void AssertSettings<T>(T settings, params int[] device) where T : struct
    {
        // The first check shows that marshalling the managed value produces exactly the device's
        // words.
        Assert.Equal(device, Write(settings));
        IntPtr p = Native(device.Length * 4);
        Marshal.Copy(device, 0, p, device.Length);
        // The second check reads the device words back into T and writes them again, so the read
        // direction must reproduce the same words.
        Assert.Equal(device, Write(Marshal.PtrToStructure<T>(p)));
    }

    [Fact]
    public void TemperatureSettingsAreWrittenAndReadInFieldOrder()
    {
        // BlackbodyCorrection is 84 bytes: five header ints, then two SingleBlackbodyParam of
        // eight ints each (four ints and a RECT).
        AssertSettings(new BlackbodyCorrection
        {
            iSize = Marshal.SizeOf<BlackbodyCorrection>(), iChanNo = 1, iBlackBodyCorrectEnable = 1, iBlackBodyCorrectType = 2, iBlackBodyNum = 2,
            tParam = new[]
            {
                new SingleBlackbodyParam { iBlackBodyId = 1, iBlackBodyTemp = 365, iBlackBodyTempUnit = 1, iBlackBodyDistance = 3, tRect = new RECT { left = 10, top = 11, right = 12, bottom = 13 } },
                new SingleBlackbodyParam { iBlackBodyId = 3, iBlackBodyTemp = 980, iBlackBodyTempUnit = 2, iBlackBodyDistance = 4, tRect = new RECT { left = 20, top = 21, right = 22, bottom = 23 } },
            },
        }, 84, 1, 1, 2, 2, 1, 365, 1, 3, 10, 11, 12, 13, 3, 980, 2, 4, 20, 21, 22, 23);
        AssertSettings(new BodyTempCorrect { iSize = Marshal.SizeOf<BodyTempCorrect>(), iChanNo = 2, iBodyTempCorrectEnable = 1, iBodyTempCorrectSensitivity = 5 }, 16, 2, 1, 5);
        AssertSettings(new VCATemDetect
        {
            iSize = Marshal.SizeOf<VCATemDetect>(), iSceneID = 2, iRuleID = 3, iValid = 1, iDisplayTemScaleEnable = 1, iHighTemColor = 0xFF0000, iLowTemColor = 0xFF,
            iModelType = 1, iTemUnit = 2, iTemThreshold = 373, iWaitTime = 5, iTempLoseEnable = 1,
        }, 48, 2, 3, 1, 1, 0xFF0000, 0xFF, 1, 2, 373, 5, 1);
        // VCASuspend has no size field, so its two words are just iStatus and iDevType.
        AssertSettings(new VCASuspend { iStatus = 1, iDevType = 3 }, 1, 3);
        AssertSettings(new VCASuspendResult { iBufSize = 16, iStatus = 1, iResult = 0b11, iDevType = 2 }, 16, 1, 3, 2);
        AssertSettings(new TemperatureScaleType { iSize = Marshal.SizeOf<TemperatureScaleType>(), iChanNo = 1, iTempStandard = 3 }, 12, 1, 3);
        AssertSettings(new IntelligentCorretct { iSize = Marshal.SizeOf<IntelligentCorretct>(), iChanNo = 1, iIntelligentCorrectEnable = 1, iIntelligentCorrectSensitivity = 5 }, 16, 1, 1, 5);
        // The POINT coordinates are 8 bytes each. 0x1_0000_0007 is written low word first as 7 and
        // 1, and -3 sign-extends to -3 and -1.
        AssertSettings(new POINT { x = 0x1_0000_0007, y = -3 }, 7, 1, -3, -1);
    }

    [Fact]
    public void Part002VcaPicStreamIsReadWithItsPictures()
    {
        // Part002's layout keeps the same 80-byte head, but it has one shared iSize at 80 and
        // three bare picture pointers at 88, 96 and 104, for 112 bytes.
        IntPtr p = VcaHead(112, 2);
        Marshal.WriteInt32(p, 80, 3);
        Marshal.WriteIntPtr(p, 88, Picture(1, 2, 3));
        Marshal.WriteIntPtr(p, 96, Picture(4, 5, 6));

        var s = Marshal.PtrToStructure<Vca002>(p);
        AssertVcaHead(new[] { s.iStructLen, s.iWidth, s.iHeight, s.iChannelID, s.iEventType, s.iRuleID, s.iTargetID, s.iTargetType, s.iTargetSpeed, s.iTargetDirection,
            s.tTargetPosition.left, s.tTargetPosition.top, s.tTargetPosition.right, s.tTargetPosition.bottom, s.iPresetNo }, s.strCameraIP);
        // One iSize of 3 applies to every picture, and the unused third pointer stays IntPtr.Zero.
        Assert.Equal((2, 3, IntPtr.Zero), (s.iPicCount, s.iSize, s.tPicData[2]));
        Assert.Equal(new byte[] { 1, 2, 3 }, CopyOut(s.tPicData[0], s.iSize));
        Assert.Equal(new byte[] { 4, 5, 6 }, CopyOut(s.tPicData[1], s.iSize));
    }

    [Fact]
    public void Part003VcaPicStreamAndDataCallbacks()
    {
        // The Part003 VcaPicStream reads the same 224-byte block that VcaBlock builds, so the same
        // head and picture asserts apply.
        var s = Marshal.PtrToStructure<Vca003>(VcaBlock());
        AssertVcaHead(new[] { s.iStructLen, s.iWidth, s.iHeight, s.iChannelID, s.iEventType, s.iRuleID, s.iTargetID, s.iTargetType, s.iTargetSpeed, s.iTargetDirection,
            s.tTargetPosition.left, s.tTargetPosition.top, s.tTargetPosition.right, s.tTargetPosition.bottom, s.iPresetNo }, s.strCameraIP);
        AssertVcaPictures(s.iPicCount, s.tPicData);

        var calls = new List<string>();
        Part003::COMMON_STRUCT.RECVDATA_NOTIFY recv = (id, data, len) => calls.Add($"recv {id} {Hex(data, len)}");
        Part003::COMMON_STRUCT.RECVDATA_NOTIFY_EX recvEx = (id, data, len, flag, user) => calls.Add($"recvex {id} {Hex(data, len)} {flag} {user}");
        // The middle zero byte, hex 78007A, shows that Part003's data callbacks also get the whole
        // length and not a string cut at the first zero.
        fixed (byte* text = "x\0z"u8)
        {
            ((delegate* unmanaged<uint, byte*, int, void>)Marshal.GetFunctionPointerForDelegate(recv))(3000000000, text, 3);
            ((delegate* unmanaged<int, byte*, int, int, IntPtr, void>)Marshal.GetFunctionPointerForDelegate(recvEx))(5, text, 3, 1, 77);
        }
        GC.KeepAlive(recv);
        GC.KeepAlive(recvEx);
        Assert.Equal(new[] { "recv 3000000000 78007A", "recvex 5 78007A 1 77" }, calls);
    }
}
