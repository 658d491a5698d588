/*
 * A plain data struct carrying one analytics picture event between managed code and native code;
 * it has no methods. Because a C# struct defaults to sequential layout, fields are marshaled in
 * declared order, so reordering or resizing any field changes the native layout.
 */
using System;
using System.Runtime.InteropServices;

namespace COMMON_STRUCT
{
    //智能图片数据结构体，可传入智能行为分析，车辆检测返回的图像数据
    public struct VcaPicStream
    {
        public int iStructLen;                                  //结构体长度
        public int iWidth;                                      //图片宽度
        public int iHeight;                                     //图片高度
        public int iChannelID;                                  //通道号
        public int iEventType;                                  //事件类型
        public int iRuleID;                                     //检测规则ID
        public int iTargetID;                                   //目标ID
        public int iTargetType;                                 //目标类型 0-未知 1-人 2-车辆 3-其他
        public int iTargetSpeed;                                //目标速度 单位：厘米/秒
        public int iTargetDirection;                            //目标运动方向
        [MarshalAs(UnmanagedType.Struct)]
        public RECT tTargetPosition;                            //目标画面坐标
        /// <summary>
        /// The stated mapping is n + 0x10, e.g. preset 5 becomes 0x15.
        /// </summary>
        public int iPresetNo;                                     //预置点号，从1开始计数，为0时表示没有预置点，1-16分别转换为0x11-0x20,
        /// <summary>
        /// Marshaled as an inline 16-character buffer, so longer strings are truncated to fit a
        /// terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String strCameraIP;                              //视频监控点唯一标识
        public int iPicCount;                                   //图片数量
        public int iSize;                                       //图片大小（字节数）
        /// <summary>
        /// Marshaled as exactly three inline native pointers, whose width follows process bitness.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public IntPtr[] tPicData;                               //图片数据
    };
}
