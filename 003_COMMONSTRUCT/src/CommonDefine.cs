/*
 * Defines interop types for native code: a rectangle, two receive-data callback signatures that
 * pass an unmanaged pointer plus a length, and a picture-stream record with a marshaled fixed
 * layout.
 */
using System;
using System.Runtime.InteropServices;

namespace COMMON_STRUCT
{
    /// <summary>
    /// Field order sets the sequential memory layout when marshaled.
    /// </summary>
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    internal delegate void RECVDATA_NOTIFY(UInt32 _ulID, IntPtr _strData, Int32 _iLen);

    internal delegate void RECVDATA_NOTIFY_EX(int _ulID, IntPtr _ucData, Int32 _iLen, Int32 _iFlag, IntPtr _lpUserData);

    /* ////////////////////////////////// 图片结构体 /////////////////////////////////////*/

    public struct VcaPicStream
	{
		/* Base Message */
		public int iStructLen;
		public int iWidth;						// 图像宽 
		public int iHeight;						// 图像高 	
		public int	iChannelID;					// 通道号，1开始，可应对巡视场景
		public int iEventType;					// 事件检测事件类型 (事件类型参见vcaEventDataFormat.h)
		public int iRuleID;						// 事件检测ID, 触发该事件的规则ID
		public int iTargetID;					// 目标ID	
		public int iTargetType;					// 目标类型
		public int iTargetSpeed;				// 目标速度
		public int iTargetDirection;			// 目标运动方向
		[MarshalAs(UnmanagedType.Struct)]public RECT tTargetPosition;

		/* Optional Message */
		public int iPresetNo;					// 预置位号，对于非云台相机返回-1
		/// <summary>
		/// Marshaled inline as a 16-character buffer, so longer values are truncated.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)] public string strCameraIP;
		public int iPicCount;					// 图片数量
		/// <summary>
		/// Always marshaled as exactly three inline elements, so an iPicCount above three cannot be
		/// carried.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst =3)] public PicData[] tPicData;				// 不固定长度取决于picCout 
	};
}
