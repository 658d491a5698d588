extern alias Part002;
extern alias Part003;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using COMMON_STRUCT;
using Xunit;

/// <summary>
/// One test a job of shared/jobs.md. Native blocks are laid out by hand at the device's C offsets
/// (64-bit), and callbacks are called through their native function pointers, as the SDK does.
/// </summary>
public unsafe class JobTests : IDisposable
{
    readonly List<IntPtr> native = new();

    IntPtr Native(int size)
    {
        IntPtr p = Marshal.AllocHGlobal(size);
        new Span<byte>((void*)p, size).Clear();
        native.Add(p);
        return p;
    }

    public void Dispose() => native.ForEach(Marshal.FreeHGlobal);

    [Fact]
    public void Job6_DeviceCallbacksGetTheirArguments()
    {
        var calls = new List<string>();
        PARACHANGE_NOTIFY_V4 para = (logon, chan, type, ref p, user) => calls.Add($"para {logon} {chan} {type} {p.iPara[0]} {p.iPara[63]} {user}");
        COMRECV_NOTIFY_V4 com = (logon, data, len, comNo, user) => calls.Add($"com {logon} {data} {len} {comNo} {user}");
        ALARM_NOTIFY_V4 alarm = (logon, chan, state, type, user) => calls.Add($"alarm {logon} {chan} {state} {type} {user}");
        RECVDATA_NOTIFY_EX recvEx = (id, data, len, flag, user) => calls.Add($"recvex {id} {data} {len} {flag} {user}");
        PROXY_NOTIFY proxy = (logon, cmd, data, len, user) => calls.Add($"proxy {logon} {cmd} {data} {len} {user}");
        RECVDATA_NOTIFY recv = (id, data, len) => calls.Add($"recv {id} {data} {len}");
        FULLFRAME_NOTIFY_V4 full = (id, type, data, len, user, userData) => calls.Add($"full {id} {type} {data} {len} {user} {userData}");
        MAIN_NOTIFY_V4 main = (logon, w, l, user) => calls.Add($"main {logon} {w} {l} {user}");

        IntPtr block = Native(64 * 4);
        Marshal.WriteInt32(block, 0, 11);
        Marshal.WriteInt32(block, 63 * 4, 22);
        fixed (byte* text = "abc\0"u8)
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
        GC.KeepAlive(new object[] { para, com, alarm, recvEx, proxy, recv, full, main });

        Assert.Equal(new[]
        {
            "para 1 2 3 11 22 4", "com 1 5 6 7 8", "alarm 1 2 2 9 8", "recvex 1 abc 3 2 7",
            "proxy 1 4 5 6 8", "recv 3000000000 abc 3", "full 1 2 abc 3 4 5", "main 1 2 3 4",
        }, calls);
    }
}
