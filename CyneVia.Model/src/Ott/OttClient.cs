#region Using Directives
using System;
#endregion Using Directives
#pragma warning disable 1591
namespace CyneVia.Model.Ott
{
    /// <summary>
    ///  OttClient
    /// </summary>
    public class OttClient
    {
        /// <summary>
        /// Defaults to "V1.1.3" rather than null; a caller that never sets Version still sends this
        /// value.
        /// </summary>
        private string _Version = "V1.1.3";
        private string _Url;
        private string _ResourceCode;
        private string _ProviderID;
        private string _AssetID;
        /// <summary>
        /// Defaults to "1280*720", width then height joined by an asterisk, so a caller that never
        /// sets Resolution gets 1280 by 720.
        /// </summary>
        private string _Resolution = "1280*720";
        private string _UserCode;
        private string _SubID;
        /// <summary>
        /// The three long fields and the two int fields start at 0; no setter checks sign or range,
        /// so 0 is also what an unset value reads as.
        /// </summary>
        private long _Delay;
        private long _ShiftTime;
        private long _Shiftend;
        private int _TimeCode;
        private int _VideoType;
        /// <summary>
        ///  PlayType
        /// </summary>
        public enum PlayType
        {
            ///点播
            OnDemand = 1,
            ///直播
            LiveBroadcast,
            ///回看
            BackToSow,
            ///时移
            TimeShift
        }
        /// <summary>
        ///  TerminalType
        /// </summary>
        public enum TerminalType
        {
            ///电脑
            PC = 1,
            ///苹果IPAD
            IPAD,
            ///苹果手机
            IPONE,
            ///安卓手机
            ANDROID_PHONE,
            ///安卓平板
            ANDROID_PAD
        }
        /// <summary>
        /// PlayType numbering starts at 1, so this field's default of 0 matches no named member
        /// until pt is set.
        /// </summary>
        private PlayType _pt;
        /// <summary>
        /// Defaults to PC, value 1; TerminalType also starts at 1, so 0 would name no member.
        /// </summary>
        private TerminalType _tt = TerminalType.PC;
        /// <summary>
        ///  Fmt
        /// </summary>
        public enum Fmt
        {
            ///自适应
            AutoMatic = 0,
            ///400K
            流畅,
            ///800K
            标清,
            ///1200K
            高清,
            ///2M
            超清
        }
        /// <summary>
        /// Fmt starts at 0 with AutoMatic, so the default here and an unset field agree; 流畅
        /// through 超清 follow as 1 to 4.
        /// </summary>
        private Fmt _f = Fmt.AutoMatic;
        private string _ResourceName;

        /// <summary>
        ///  Url
        /// </summary>
        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }
        /// <summary>
        ///  Version
        /// </summary>
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        /// <summary>
        ///  ResourceCode
        /// </summary>
        public string ResourceCode
        {
            get { return _ResourceCode; }
            set { _ResourceCode = value; }
        }
        /// <summary>
        ///  ProviderID
        /// </summary>
        public string ProviderID
        {
            get { return _ProviderID; }
            set { _ProviderID = value; }
        }
        /// <summary>
        ///  AssetID
        /// </summary>
        public string AssetID
        {
            get { return _AssetID; }
            set { _AssetID = value; }
        }
        /// <summary>
        ///  Resolution
        /// </summary>
        public string Resolution
        {
            get { return _Resolution; }
            set { _Resolution = value; }
        }
        /// <summary>
        ///  UserCode
        /// </summary>
        public string UserCode
        {
            get { return _UserCode; }
            set { _UserCode = value; }
        }
        /// <summary>
        ///  SubID
        /// </summary>
        public string SubID
        {
            get { return _SubID; }
            set { _SubID = value; }
        }
        /// <summary>
        ///  Delay
        /// </summary>
        public long Delay
        {
            get { return _Delay; }
            set { _Delay = value; }
        }
        /// <summary>
        /// ShiftTime
        /// </summary>
        public long ShiftTime
        {
            get { return _ShiftTime; }
            set { _ShiftTime = value; }
        }
        /// <summary>
        ///  Shiftend
        /// </summary>
        public long Shiftend
        {
            get { return _Shiftend; }
            set { _Shiftend = value; }
        }
        /// <summary>
        ///  TimeCode
        /// </summary>
        public int TimeCode
        {
            get { return _TimeCode; }
            set { _TimeCode = value; }
        }
        /// <summary>
        ///  VideoType
        /// </summary>
        public int VideoType
        {
            get { return _VideoType; }
            set { _VideoType = value; }
        }
        /// <summary>
        ///  pt
        /// </summary>
        public PlayType pt
        {
            get { return _pt; }
            set { _pt = value; }
        }
        /// <summary>
        ///  tt
        /// </summary>
        public TerminalType tt
        {
            get { return _tt; }
            set { _tt = value; }
        }
        /// <summary>
        ///  f
        /// </summary>
        public Fmt f
        {
            get { return _f; }
            set { _f = value; }
        }
        /// <summary>
        ///  ResourceName
        /// </summary>
        public string ResourceName
        {
            get { return _ResourceName; }
            set { _ResourceName = value; }
        }
    }
}
#pragma warning restore 1591
