/*
 * Holds one GNSS fix as a mutable record: time of day broken into parts, attitude, geodetic
 * position with hemispheres, dilution-of-precision values, local X/Y/H, RTK state, a flag byte and
 * ADCP-derived values. Only Month, Hour, Min and Sec check their input; every other property
 * stores whatever it is given. Nothing keeps UTC, UTCSTR and the separate time parts in step, so
 * each must be set on its own. Recorder keeps ten of these as a history with the newest in slot 0,
 * and VirtualNode advances slot 0 in place on every simulated tick.
 */
using System;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Binary serialization writes the private fields, so renaming a backing field changes what is
    /// stored while the public property names stay the same.
    /// </summary>
    [Serializable()]
    public class GNSSCoor
    {
        /// <summary>
        /// UTC时间
        /// </summary>
        private DateTime utc;

        /// <summary>
        /// Setting UTC does not update Year, Month, Day, Hour, Min or Sec, and setting those does
        /// not update UTC; VirtualNode sets only UTC on each tick.
        /// </summary>
        public DateTime UTC 
        {
            get { return utc; }
            set { utc = value; }
        }

        /// <summary>
        /// UTC字符串
        /// </summary>
        private String utcStr;

        public String UTCSTR
        {
            get { return utcStr; }
            set { utcStr = value; }
        }

        /// <summary>
        /// 年
        /// </summary>
        private int year;

        public int Year 
        {
            get { return year; }
            set { year = value; }
        }
        /// <summary>
        /// 月
        /// </summary>
        private int month;
        
        /// <summary>
        /// Only 1 to 12 is stored. Writing 0 or 13 is silently dropped and the previous value stays
        /// (0 on a new object), so a later read does not confirm that the write took effect.
        /// </summary>
        public int Month 
        {
            get { return month; }
            set
            {
                if (value > 0 && value < 13)
                {
                    this.month = value;
                }
            }
        }
 
        /// <summary>
        /// 日
        /// </summary>
        private int day;

        /// <summary>
        /// Unlike Month, Day has no range check, so any int, including 0 or 32, is stored.
        /// </summary>
        public int Day 
        {
            get { return day; }
            set { day = value; }
        }

        /// <summary>
        /// 小时
        /// </summary>
        private int hour;

        /// <summary>
        /// Only 0 to 23 is stored. For example, writing 24 leaves the previous hour in place
        /// without raising an error.
        /// </summary>
        public int Hour 
        {
            get { return hour; }
            set
            {
                if (value >= 0 && value<=23)
                {
                    this.hour = value;
                }
                
            }
        }

        /// <summary>
        /// 分钟
        /// </summary>
        private int min;
        /// <summary>
        /// Only 0 to 59 is stored; a value outside that range is silently ignored, just as in Hour.
        /// </summary>
        public int Min 
        {
            get { return min; }
            set
            {
                if(value>=0 && value<=59)
                { 
                    this.min = value;
                }
            }
        }
        /// <summary>
        /// 秒
        /// </summary>
        private double sec;
       
        public double Sec 
        {
            get { return sec; }
            set
            {
                // Seconds are a double and any value from 0 up to, but not including, 60 is kept.
                if(value>=0 && value<60)
                { 
                    this.sec = value;
                }
            }
        }

        /// <summary>
        /// GPS周内秒
        /// </summary>
        private double secondInWeek;

        /// <summary>
        /// Stored as given, with no range check and no link to the Year to Sec fields.
        /// </summary>
        public double SecondInWeek 
        { 
            get { return secondInWeek; }
            set { secondInWeek = value; } 
        }

        /// <summary>
        /// 方位角
        /// </summary>
        private double azimuth;
        /// <summary>
        /// No unit is fixed here. VirtualNode writes radians into it, while BoatDatum.Angle
        /// converts its own Azimuth from radians to degrees.
        /// </summary>
        public double Azimuth 
        { 
            get { return azimuth; }
            set { azimuth = value; }
        }

        /// <summary>
        /// 俯仰角
        /// </summary>
        private double pitchAngle;
        public double PitchAngle 
        { 
            get { return pitchAngle; }
             set { pitchAngle = value; }
        }

        /// <summary>
        /// 横滚角
        /// </summary>
        private double rollAngle;
        public double RollAngle 
        {
            get { return rollAngle; }
            set { rollAngle = value; }
        }
        /// <summary>
        /// 速度
        /// </summary>
        private double speed;
        public double Speed 
        { 
            get { return speed; }
            set { speed = value; }
        }

        /// <summary>
        /// 纬度
        /// </summary>
        private double latitude;
        public double Latitude 
        { 
            get { return latitude; }
            set { latitude = value; }
        }

        /// <summary>
        /// 经度
        /// </summary>
        private double longitude;

        public double Longitude 
        { 
            get { return longitude; }
            set { longitude = value; }
        }
        /// <summary>
        /// 纬度半球
        /// </summary>
        private String latHem;
        public String LatHem 
        {
            get { return latHem; }
            set { latHem = value; }
        }
        /// <summary>
        /// 经度半球
        /// </summary>
        private String lonHem;
        public String LonHem
        {
            get { return lonHem; }
            set { lonHem = value; }
        }

        /// <summary>
        /// 高度
        /// </summary>
        private double height;

        public double Height 
        { 
            get { return height; }
            set { height = value; }
        }
        
        /// <summary>
        /// 水平精度因子
        /// </summary>
        private double hdop;
        public double HDOP 
        { 
            get { return hdop; }
            set { hdop = value; }
        }

        /// <summary>
        /// 垂直精度因子
        /// </summary>
        private double vdop;
        public double VDOP 
        { 
            get { return vdop; }
            set { vdop = value; }
        }

        /// <summary>
        /// 位置精度因子
        /// </summary>
        private double pdop;
        public double PDOP 
        { 
            get { return pdop; }
            set { pdop = value; }
        }

        /// <summary>
        /// 钟差精度因子
        /// </summary>
        private double tdop;
        public double TDOP
        {
            get { return tdop; }
            set { tdop = value; }
        }

        /// <summary>
        /// 综合精度因子
        /// </summary>
        private double gdop;
        public double GDOP
        {
            get { return gdop; }
            set { gdop = value; }
        }


        /// <summary>
        /// x坐标
        /// </summary>
        private double x;
 
        /// <summary>
        /// Local plane coordinates. VirtualNode moves X and Y by speed times interval on each tick
        /// and converts them to Latitude and Longitude afterwards.
        /// </summary>
        public double X{
            get{return x;}
            set{x=value;}
        }

        /// <summary>
        /// y坐标
        /// </summary>
        private double y;
        public double Y
        {
            get { return y; }
            set { y = value; }
        }
         /// <summary>
        /// 地方坐标系高d
        /// </summary>
         private double h;

         public double H
         {
             get { return h; }
             set { h = value; }
         }
        /// <summary>
        /// RTK状态
        /// </summary>
        private int rtkState;

        /// <summary>
        /// Holds a PosState value cast to int; VirtualNode stores (int)PosState.Fixed here, whereas
        /// BoatDatum keeps the enum type itself.
        /// </summary>
        public int RTKState 
        {
            get { return rtkState; }
            set { rtkState = value; }
        }

        /// <summary>
        /// 卫片数
        /// </summary>
        private int satelliteCount;

        public int SatelliteCount 
        {
            get { return satelliteCount; }
            set { satelliteCount = value; }
        }

        /// <summary>
        /// 作业标记 0x20 ：蓝牙连接成功
        /// </summary>
        private Byte flag;

        /// <summary>
        /// A plain byte with no masking here. VirtualNode adds 1 per tick, so in the default
        /// unchecked context it runs 0 to 255 and then back to 0.
        /// </summary>
        public Byte Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        /// <summary>
        /// ADCP上传的高精度数据
        /// </summary>
        private double a;
        public double A
        {
            get { return a; }
            set { a = value; }
        }
        /// <summary>
        /// ADCP上传的高精度数据
        /// </summary>
        private double b;
        public double B
        {
            get { return b; }
            set { b = value; }
        }
        /// <summary>
        /// ADCP上传的高精度数据
        /// </summary>
        private double c;
        public double C
        {
            get { return c; }
            set { c = value; }
        }
        /// <summary>
        /// ADCP上传的高精度数据 横摇锥体头横滚角
        /// </summary>
        private double d;
        public double D
        {
            get { return d; }
            set { d = value; }
        }

        /// <summary>
        /// ADCP流速
        /// </summary>
        private double flowSpeed;
        public double FlowSpeed
        {
            get { return flowSpeed; }
            set { flowSpeed = value; }
        }
        /// <summary>
        /// ADCP流向
        /// </summary>
        private double flowAzimuth;
        public double FlowAzimuth
        {
            get { return flowAzimuth; }
            set { flowAzimuth = value; }
        }
        /// <summary>
        /// 瞬时船速直距
        /// </summary>
        private double straightDistance;
        public double StraightDistance
        {
            get { return straightDistance; }
            set { straightDistance = value; }
        }
        /// <summary>
        /// 瞬时船速距离
        /// </summary>
        private double traceDistance;
        public double TraceDistance
        {
            get { return traceDistance; }
            set { traceDistance = value; }
        }
        /// <summary>
        /// 瞬时船速轨向
        /// </summary>
        private double traceAzimuth;
        public double TraceAzimuth
        {
            get { return traceAzimuth; }
            set { traceAzimuth = value; }
        }

        /// <summary>
        /// 绘制航迹线
        /// </summary>
        private double eatLine;
        public double EatLine
        {
            get { return eatLine; }
            set { eatLine = value; }
        }

        private string UtcToTime(double azim)
        {
            string temp = azim.ToString("000000.00");

            this.Hour = (Convert.ToInt32(temp.Substring(0, 2)) + 8) % 24;
            this.Min = Convert.ToInt32(temp.Substring(2, 2)) % 60;
            // The seconds are wrapped with % 60 but no carry goes into Min.
            this.Sec = (Convert.ToDouble(temp.Substring(4, 5)) + 17) % 60;

            return this.Hour.ToString() + "_" + this.Min.ToString() + "_" + this.Sec.ToString();
        }

        /// <summary>
        /// Formats the time of day only, from Hour, Min and Sec, with two-digit padding and two
        /// decimals on the seconds. For example, Hour 8, Min 5 and Sec 3.456 give "08:05:03.46",
        /// and timeChar "_" gives "08_05_03.46". Because the seconds are rounded, a Sec of 59.996
        /// or more prints as "60.00".
        /// </summary>
        public String GetDateTime(string dateChar="-",string timeChar=":")
        {
            return Hour.ToString("00") + timeChar + Min.ToString("00") + timeChar + Sec.ToString("00.00");
        }
    }
}
