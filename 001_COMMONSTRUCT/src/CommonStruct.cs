using System;
using System.Runtime.InteropServices;

namespace COMMON_STRUCT
{
    /*****************************************************************
	 WEB视频浏览服务模块提供图片获取相关的能力支持，
	 当检测到图片时获取到的图片流数据结构
	此包包含的结构体如下：
	       ItsPicStream           交通图片流
	       FacePicStream          人脸图片流
	       VcaPicStream           智能检测图片流
     *****************************************************************/
    #region 枚举
    /// <summary>
    /// 1	属性	是否形体异常属性参数值枚举(仅在识别产品（如jtower或其他人脸识别封装产品）时提供，
    /// 标准sction平台不开放该属性)		
    /// </summary>
    [Flags]
    enum EnumAttrAbnormalAlarm
    {
        ATTR_ABNORMALALARM_Unknow = -1,               /*  未知 */
        ATTR_ABNORMALALARM_Preserve = 0,              /*  预留 */
        ATTR_ABNORMALALARM_HighTemAlarm = 1,          /*  高温报警 */
    }
    /// <summary>
    /// 1	属性	是否形体异常属性参数值枚举名称(仅在识别产品（如jtower或其他人脸识别封装产品）时提供，
    /// 标准sction平台不开放该属性)		
    /// </summary>
    enum EnumAttrAbnormalAlarmName
    {
        /// <summary>
        /// The Name enums leave out the -1 value, so casting -1 to them yields an undefined member
        /// whose ToString gives back the number.
        /// </summary>
        Preserve = 0,               /*  预留 */
        HighTemperatureAlarm = 1,         /*  高温报警 */
    }

    /// <summary>
    /// 5	属性	通用参数值枚举
    /// 例如：是否着短袖、是否拿包
    /// </summary>
    [Flags]
    enum EnumAttrCommon
    {
        ATTR_COMMON_Unknow = -1,               /*  未知 */
        ATTR_COMMON_No = 0,               /*  通用参数值：否，例如，是否着短袖 */
        ATTR_COMMON_Yes = 1,             /*  通用参数值：是，例如，是否拿包 */
    }
    /// <summary>
    /// "	5	属性	通用参数值枚举名称
    /// 例如：是否着短袖、是否拿包"
    /// </summary>
    enum EnumAttrCommonName
    {
        No = 0,               /*  通用参数值：否，例如，是否着短袖 */
        Yes = 1,          /*  通用参数值：是，例如，是否拿包 */
    }

    /// <summary>
    /// 10	属性	表情参数值枚举
    /// </summary>
    [Flags]
    enum EnumAttrExpression
    {
        ATTR_EXPRESSION_Unknow = -1,       /*  未知 */
        ATTR_EXPRESSION_Angry = 0,       /*  愤怒 */
        ATTR_EXPRESSION_Calm = 1,        /*  平静 */
        ATTR_EXPRESSION_Confused = 2,    /*  疑惑 */
        ATTR_EXPRESSION_Disgust = 3,     /*  厌恶 */
        ATTR_EXPRESSION_Happy = 4,       /*  开心 */
        ATTR_EXPRESSION_Sad = 5,         /*  伤心 */
        ATTR_EXPRESSION_Scared = 6,      /*  害怕 */
        ATTR_EXPRESSION_Surprised = 7,   /*  惊讶 */
        ATTR_EXPRESSION_Squint = 8,      /*  眯眼 */
        ATTR_EXPRESSION_Scream = 9,      /*  尖叫 */
    }
    /// <summary>
    /// 10	属性	表情参数值枚举名称
    /// </summary>
    enum EnumAttrExpressionName
    {
        Angry = 0,       /*  愤怒 */
        Calm = 1,       /*  平静 */
        Confused = 2,       /*  疑惑 */
        Disgust = 3,       /*  厌恶 */
        Happy = 4,       /*  开心 */
        Sad = 5,       /*  伤心 */
        Scared = 6,       /*  害怕 */
        Surprised = 7,        /*  惊讶 */
        Squint = 8,       /*  眯眼 */
        Scream = 9,  /*  尖叫 */
    }

    /// <summary>
    /// 9	属性	眼镜类型参数值枚举
    /// </summary>
    [Flags]
    enum EnumAttrGlasses
    {
        ATTR_GLASSES_Unknow = -1,                /*  未知 */
        ATTR_GLASSES_No = 0,              /*  眯眼镜型：不戴 */
        ATTR_GLASSES_Wear = 1,            /*  眯眼镜型：普通 */
        ATTR_GLASSES_Sunglasses = 2,      /*  眯眼镜型：墨镜 */
    }
    /// <summary>
    /// 9	属性	眼镜类型参数值枚举名称
    /// </summary>
    enum EnumAttrGlassesName
    {
        No = 0,              /*  眯眼镜型：不戴 */
        Wear = 1,            /*  眯眼镜型：普通 */
        Sunglasses = 2,      /*  眯眼镜型：墨镜 */
    }

    /// <summary>
    /// 6	属性	民族参数值枚举
    /// </summary>
    [Flags]
    enum EnumAttrNation
    {
        ATTR_NATION_Unknow = -1,               /*  未知 */
        ATTR_NATION_Han = 0,                 /*  汉族 */
        ATTR_NATION_Other = 1,               /*  其它 */
    }
    /// <summary>
    /// 6	属性	民族参数值枚举名称
    /// </summary>
    enum EnumAttrNationName
    {
        Han = 0,                 /*  汉族 */
        Other = 1,               /*  其它 */
    }

    /// <summary>
    /// 8	属性	人种参数值枚举
    /// </summary>
    [Flags]
    enum EnumAttrRace
    {
        ATTR_RACE_Unknow = -1,                 /*  未知 */
        ATTR_RACE_Yellow = 0,                 /*  黄种人 */
        ATTR_RACE_Black = 1,                 /*  黑种人 */
        ATTR_RACE_White = 2,                 /*  白种人 */
        ATTR_RACE_Uygur = 3,                 /*  维吾尔族 */
    }
    /// <summary>
    /// 8	属性	人种参数值枚举名称
    /// </summary>
    enum EnumAttrRaceName
    {
        Yellow = 0,                 /*  黄种人 */
        Black = 1,                 /*  黑种人 */
        White = 2,                 /*  白种人 */
        Uygur = 3,                 /*  维吾尔族 */
    }

    /// <summary>
    /// 2	属性	性别参数值枚举
    /// </summary>
    [Flags]
    enum EnumAttrSex
    {
        ATTR_SEX_Unknow = -1,            /*  未知 */
        ATTR_SEX_Female = 0,            /*  女性 */
        ATTR_SEX_Male = 1,            /*  男性 */
    }
    /// <summary>
    /// 2	属性	性别参数值枚举名称
    /// </summary>
    enum EnumAttrSexName
    {
        Female = 0,            /*  女性 */
        Male = 1,            /*  男性 */
    }

    /// <summary>
    ///  7	属性	是否露出牙齿属性参数值枚举
    /// </summary>
    [Flags]
    enum EnumAttrSmile
    {
        ATTR_SMILE_Unknow = -1,              /*  未知 */
        ATTR_SMILE_No = 0,              /*  参数值：不笑/否 */
        ATTR_SMILE_Yes = 1,             /*  参数值：微笑/是 */
    }
    /// <summary>
    /// 7	属性	是否露出牙齿属性参数值枚举名称
    /// </summary>
    enum EnumAttrSmileName
    {
        No = 0,             /*  参数值：不笑/否 */
        Yes = 1,             /*  参数值：微笑/是 */
    }

    /// <summary>
    /// 人脸温测温单位参数值枚举
    /// </summary>
    [Flags]
    enum EnumAttrTemUnit
    {
        ATTR_TEMUNIT_Unknow = -1,               /*  未知 */
        ATTR_TEMUNIT_Preserve = 0,              /*  0 预留 */
        ATTR_TEMUNIT_Centigrade = 1,            /*  1 摄氏度 */
        ATTR_TEMUNIT_Fahrenheit = 2,            /*  2 华氏度 */
    }

    /// <summary>
    ///  人脸温测温单位参数值枚举名称”
    /// </summary>
    enum EnumAttrTemUnitName
    {
        Preserve = 0,              /*  0 预留 */
        Centigrade = 1,            /*  1 摄氏度 */
        Fahrenheit = 2,            /*  2 华氏度 */
    }
    #endregion 枚举

    #region 结构体
    /// <summary>
    /// 图片的时间信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PicTime
    {
        public uint uiYear;
        public uint uiMonth;
        public uint uiDay;
        public uint uiWeek;
        public uint uiHour;
        public uint uiMinute;
        public uint uiSecondsr;
        public uint uiMilliseconds;
    }

    /// <summary>
    /// 矩形坐标
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left;   /*  左 */
        public int top;    /*  上 */
        public int right;  /*  右*/
        public int bottom; /*  下 */
    }

    /// <summary>
    /// 点坐标
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct POINT
    {
        /// <summary>
        /// C# long is 64 bits, so each coordinate here takes eight bytes, unlike the int fields of
        /// RECT.
        /// </summary>
        public long x;     /*  横坐标 */
        public long y;     /*  纵坐标 */
    }

    /// <summary>
    /// 属性
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FaceAttribute
    {
        public int iType;   /*  属性类型 */
        public int iValue;	/*  属性值 */
    };

    /// <summary>
    /// 人脸图
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FacePicData
    {
        public int iFaceId;   /*  人脸编号，从1开始 */
        public int iDrop;     /* 置0:人脸未被删除; 	置1:人脸被删除 */
        public int iFaceLevel;/* 人脸重要度,范围[0,2]之间的比例 0:普通 1:较关注 2:重点关注(建议优先提取和关注) */
        /// <summary>
        /// RECT carries no access modifier, so it is private and cannot be read from outside this
        /// struct, but it still takes its place in the sequential layout and must stay between
        /// iFaceLevel and iWidth for the later offsets to match the native struct.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.Struct)]
        RECT tFaceRect; /*  人脸区域坐标 */
        public int iWidth;    /*  人脸图片宽度 */
        public int iHeight;   /*  人脸图片高度 */
        public int iFaceAttrCount;/* 属性的数量 */
        public int iFaceAttrStructSize;/* 属性结构体的大小 */
        /* 属性，外键指向FaceAttributes，一个人脸可以有多个属性，由转码程序进行分析得出，不在分析范围里的属性，人脸数据库一样可以记录保存 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public IntPtr[] ptFaceAttr; /* 属性 */
        public int iDataLen;/* 图片数据的长度 */
        /// <summary>
        /// pPicData points into native memory, so the bytes have to be copied out (for example with
        /// Marshal.Copy over iDataLen bytes) before the callback returns.
        /// </summary>
        public IntPtr pPicData;/* 图片数据的指针 */
        /// <summary>
        /// Milliseconds since the Unix epoch, so 1000 here is one second after 00:00:00.000 on 1
        /// January 1970.
        /// </summary>
        public UInt64 ullPts;/* 时间戳参数	设备产生图片时的绝对时间(从1970年1月1日0时0分0秒0毫秒到图片产生时的时间的毫秒数).若设备未与NTP服务器同步,则该值无效 */
    };
    /// <summary>
    /// 交通图片流数据
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ItsPicStream
    {
        public int iStructLen;//长度
        public int iChannelID;	  /*  通道号  */
        /// <summary>
        /// ByValTStr with SizeConst 32 reads a fixed 32-character inline buffer, and the string is
        /// cut at the first null within it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string strPlate;   /*  车牌  */
        public int iPlateColor;   /*  车牌颜色(如黄色，蓝色等) */
        public int iPlateType;	  /*  车牌类型  */
        public int iCarColor;	  /*  车颜色  */
        [MarshalAsAttribute(UnmanagedType.Struct)]
        RECT tPlateRange;   /*  车牌位置，没有车牌时，为{0，0，0，0}  */
        public int iCharNum;	  /*  字符数  */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public int[] iCharConfid;  /*  单个字符置信度 0-100  */
        public int iPlateConfid;  /*  字符识别置信度 0-100  */
        public int iRecrdoNum;	  /*  图片序号  */
        public float fSpeed;		  /*  车速  */
        public int iVehicleDirection;  /*  车辆运行方向  */
        public int iAlarmType;	  /*  报警类型(详见EnumVcaAlarm)  */
        /// <summary>
        /// The address is held in a fixed 16-character inline buffer, which is enough for dotted
        /// IPv4 text with its terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string strCameraIP;  /*  摄像机地址  */
        public int iRedBeginTime;	 /*  红灯开始时间  */
        public int iRedEndTime;	  /*  红灯结束时间  */
        public int iPicCount;		  /*  下列结构体有效个数 */
        /// <summary>
        /// Exactly three PicData slots are always marshaled, and iPicCount says how many of them
        /// are filled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public PicData[] tPicData;
    };

    /// <summary>
    /// 图像信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PicData
    {
        [MarshalAsAttribute(UnmanagedType.Struct)]
        public PicTime tPicTime;		/* 图片时间  */
        public int iDataLen;			        /* 图片数据长度 */
        public IntPtr piPicData;		/* 图片数据指针 */
    };

    /// <summary>
    /// 人脸图片流数据
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct FacePicStream
    {
        public int iStructLen;          /* 当前比特流结构的长度 */
        public int iSizeOfFull;			/* 全图的结构体FullPicData大小 */
        /// <summary>
        /// tFullData is a raw pointer whose target size is given by iSizeOfFull, and it has to be
        /// marshaled separately.
        /// </summary>
        public IntPtr tFullData;		/* 结构体FullPicData指针 */
        public int iFaceCount;			/* 人脸图结构体个数 */
        public int iSizeOfFace;			/* 人脸图结构体FacePicData结构体的大小 */
        /* 人脸图数据。每个结构体含一个人脸的图片，结构体数组数量必须与iFaceCount一致。终端预留量：32个人脸 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public IntPtr[] tFaceData;
        public int iFaceFrameId;
    };

    /// <summary>
    /// VCA抓拍图片结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct VcaPicStream
    {
        public int iStructLen;        /*  长度  */
        public int iWidth;			/*  图片宽  */
        public int iHeight;			/*  图片高  */
        public int iChannelID;		/*  通道ID  */
        public int iEventType;		/*  事件类型  */
        public int iRuleID;			/*  规则ID  */
        public int iTargetID;			/*  目标ID  */
        public int iTargetType;		/*  目标类型  */
        public int iTargetSpeed;		/*  目标速度  */
        public int iTargetDirection;	/*  目标方向  */
        [MarshalAsAttribute(UnmanagedType.Struct)]
        public RECT tTargetPosition;	/*  目标截图矩形框  */
        public int iPresetNo;			/*  预置点  */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string strCameraIP;	/*  摄像机地址  */
        public int iPicCount;			/*  图片最大个数  */
        /// <summary>
        /// Three PicData slots are marshaled here as well, and iPicCount bounds how many are
        /// meaningful.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public PicData[] tPicData;			/*  图片数据  */
    };

    /// <summary>
    /// 参数数据，按参数集类型(EnumParaType)解读
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct STR_Para
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Int32[] iPara;         /*  参数值  */
    };

    /// <summary>
    /// Cdecl means the caller cleans the stack, so a mismatched convention corrupts the stack on
    /// return.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void PARACHANGE_NOTIFY_V4(
        Int32 _ulLogonID,             ///登录ID
        Int32 _iChan,                 ///通道号
        Int32 _iParaType,             ///参数集类型,具体值见 EnumParaType
        ref STR_Para _strPara,       ///参数数据
        Int32 _iUser                  ///用户自定义数据
    );

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void COMRECV_NOTIFY_V4(
        Int32 _ulLogonID,             ///登录ID
        IntPtr _cData,                  ///接受到的透明串口数据
        Int32 _iLen,                  ///缓冲区数据长度
        Int32 _iComNo,                ///串口通道号
        Int32 _iUser                  /// 用户自定义数据
        );

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void ALARM_NOTIFY_V4(
        Int32 _ulLogonID,             ///登录ID
        Int32 _iChan,                 ///报警通道号
        Int32 _iAlarmState,           ///报警状态。1:正常状态  2:报警状态
        Int32 _iAlarmType,            ///报警类型
        Int32 _iUser                  ///用户自定义数据
        );

    /// <summary>
    /// No UnmanagedFunctionPointer attribute is given, so this delegate uses the platform default
    /// calling convention, StdCall on Windows, unlike the Cdecl callbacks around it.
    /// </summary>
    internal delegate void RECVDATA_NOTIFY_EX(
        Int32 _ulID,                  ///< 登录ID或预览ID或PU代理ID或CDR代理ID或录像ID
        IntPtr _ucData,               ///< 数据缓冲区指针
        Int32 _iLen,                  ///< 缓冲区数据长度
        Int32 _iFlag,                 ///< 标识，1-登录回调，2-预览回调，3-回放和下载回调
        IntPtr _lpUserData);            ///< 用户数据

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void PROXY_NOTIFY(
        Int32 _ulLogonID,             ///登录ID
        Int32 _iCmdKey,               ///代理命令的命令字
        IntPtr _cData,                   ///返回结果
        Int32 _iLen,                  ///返回结果长度
        Int32 _iUser                  ///用户数据
        );

    /// <summary>
    /// No calling convention is given, so the platform default applies when this delegate is
    /// marshaled to native code.
    /// </summary>
    internal delegate void RECVDATA_NOTIFY(
        UInt32 _ulID,               ///< 登录ID或预览ID或PU代理ID或CDR代理ID
        IntPtr _strData,            ///< 数据缓冲区指针
        Int32 _iLen                  ///< 缓冲区数据长度
        );

    /// <summary>
    /// No calling convention is given, so the platform default applies to this delegate as well.
    /// </summary>
    internal delegate void FULLFRAME_NOTIFY_V4(
        UInt32 _ulID,               ///< 预览或录像回放ID
        uint _ulStreamType,            ///< 码流类型
        IntPtr _cData,              ///< 数据缓冲区指针
        Int32 _iLen,                ///< 缓冲区数据长度
        IntPtr _iUser,              ///登录id
        IntPtr _iUserData            ///< 用户数据
        );

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void MAIN_NOTIFY_V4(
        UInt32 _ulLogonID,                         ///登录ID
        Int32 _iWparam,                            ///消息参数
        IntPtr _iLParam,                             ///消息参数
        IntPtr _iUser                                ///用户自定义数据
        );

    /// 图片接受函数
    /// \brief 图片接受函数
    /// \param _uiRecvID 预览的句柄
    /// \param _pvCallBackInfo 返回的数据指针
    /// \param _BufLen 数据指针缓冲区的长度
    /// \param _lCommand 图片结构体命令字
    /// \param _liUser 用户数据
    /// \return 应用层返回-1表示失败,小于等于0,库会处理接下来的数据;大于0表示成功,库会丢弃接下来的数据
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    [return: MarshalAs(UnmanagedType.I4)]
    internal delegate int NETPICSTREAM_NOTIFY(
        UInt32 _uiRecvID,
        [MarshalAs(UnmanagedType.I4)] Int32 _lCommand,
        IntPtr _pvCallBackInfo,
        [MarshalAs(UnmanagedType.I4)] Int32 _BufLen,
        IntPtr _iUser
        );

    /// 图片接受函数（StdCall调用约定）
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate int NET_PICSTREAM_NOTIFY(
        UInt32 _uiRecvID,             ///< 预览的句柄
        Int32 _lCommand,              ///< 图片结构体命令字
        IntPtr _pvBuf,                ///< 返回的数据指针
        Int32 _iBufLen,               ///< 数据指针缓冲区的长度
        IntPtr _pvUser                ///< 用户数据
        );

    #region 黑体与温度补偿

    //黑体控制
    internal struct BlackbodyCorrection
    {
        /// <summary>
        /// iSize is expected to hold the marshaled size of this struct, for example from
        /// Marshal.SizeOf, before the struct is passed to the native side.
        /// </summary>
        public Int32 iSize;                                     //结构长度
        public Int32 iChanNo;                                   //通道号
        public Int32 iBlackBodyCorrectEnable;                            //开关
        public Int32 iBlackBodyCorrectType;                             //  1：表面温；2：智能checkin
        public Int32 iBlackBodyNum;                                    //  范围【1，2】			//黑体个数	int
        /// <summary>
        /// Two SingleBlackbodyParam entries are always marshaled, and iBlackBodyNum, in the range 1
        /// to 2, tells how many are used.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public SingleBlackbodyParam[] tParam;                            // 黑体参数  最多两个
    }

    //          该结构体仅在黑体报警类型中使用
    //          该结构体中成员仅在生产测试配置经测试的黑体时使用，第三方黑体厂商请勿使用该结构体
    internal struct SingleBlackbodyParam
    {
        public Int32 iBlackBodyId;                                          // 黑体ID，取值为：          1-3，3代表自定义
        /// <summary>
        /// The temperature is stored multiplied by ten, so 365 means 36.5 in the unit given by
        /// iBlackBodyTempUnit.
        /// </summary>
        public Int32 iBlackBodyTemp;                                         //黑体温度   扩大十倍   
        public Int32 iBlackBodyTempUnit;                                     // 黑体温度单位
        public Int32 iBlackBodyDistance;                                        // 黑体距离
        [MarshalAs(UnmanagedType.Struct)]
        public RECT tRect;                                                  // 黑体位置矩形框
    }

    //温度补偿
    internal struct BodyTempCorrect
    {
        public Int32 iSize;                                                 // 结构体长度
        public Int32 iChanNo;                                               // 通道号
        public Int32 iBodyTempCorrectEnable;                                // 开关
        public Int32 iBodyTempCorrectSensitivity;                           // 温度校正灵敏度   范围[0-5]
    }

    #endregion

    #region VCA温度检测

    [StructLayout(LayoutKind.Sequential)]
    internal struct VCATemDetect
    {
        public int iSize;                           // 规则结构体大小
        public int iSceneID;                        // 场景检测ID  取值:  新方案、智能去人工方案、人体测温方案、终版全温型测温方案、自定义方案
        public int iRuleID;                         // 规则ID
        public int iValid;                          // 规则是否有效
        public int iDisplayTemScaleEnable;      	// 是否显示测温刻度条开关   0: 关， 1：开
        /// <summary>
        /// The color is packed into a single int, and the byte order of its channels is set by the
        /// device.
        /// </summary>
        public int iHighTemColor;			        // 高温区域颜色  用RBG表示
        public int iLowTemColor;			        // 低温区域颜色  用RBG表示
        public int iModelType;      			    // 模式类型   0: 一般全人流， 1：人体温测温人流
        public int iTemUnit;			            // 温度显示单位  0：预留，  1：摄氏度，   2：华氏度
        public int iTemThreshold;			        // 超温阈值
        public int iWaitTime;				        // 等待时间
        public int iTempLoseEnable;
    };

    [StructLayout(LayoutKind.Sequential)]
    internal struct VCASuspend
    {
        public int iStatus;                         // 设备状态	0:正常状态，1:异常状态，2:不支持查询
        public int iDevType;                        // 设备类型  0 : 测温仪，1：NVR  2:NVR前置黑体 3:IPC  4：IPC
    };

    [StructLayout(LayoutKind.Sequential)]
    internal struct VCASuspendResult
    {
        public int iBufSize;                            // 缓冲区大小
        public int iStatus;                             // 0:正常状态，1:异常状态
        /// <summary>
        /// The result is read bit by bit: bit0 is the blackbody state and bit1 is the probe state.
        /// </summary>
        public int iResult;                             // bit0:黑体状态，bit1:探头状态 ，bit3:摄像头异常  	0: 正常  1： 故障   2：断开 byte3： 摄像头异常  0：正常  1: 异常
        public int iDevType;                            // 设备类型  0 : 测温仪，1：NVR  2:NVR前置黑体 3:IPC
    }

    /// <summary>
    /// 温度计量档位
    /// </summary>
    internal struct TemperatureScaleType
    {
        public Int32 iSize;                                                 // 结构体长度
        public Int32 iChanNo;                                               // 通道号
        /// <summary>
        /// The value selects one of the listed measurement standards, with 0 reserved.
        /// </summary>
        public Int32 iTempStandard;                                         // 温度计量档位   0:预留，1:规定体者温度测量值，2:相对真实温度测量值，3:医学A级体温测量值
    }

    /// <summary>
    /// 智能CheckIn温度校准
    /// </summary>
    internal struct IntelligentCorretct
    {
        public Int32 iSize;                                                 // 结构体长度
        public Int32 iChanNo;                                               // 通道号
        public Int32 iIntelligentCorrectEnable;                             // 开关
        public Int32 iIntelligentCorrectSensitivity;                        // 智能CheckIn灵敏度,值范围[0, 5] 			默认值：5
    }

    #endregion
    #endregion 结构体
}
