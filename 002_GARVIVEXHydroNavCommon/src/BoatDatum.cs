using System;
using System.Xml.Serialization;

namespace GARVIVEX.HydroNav.Common
{
	/// <summary>
	/// 艇体测点基准
	/// </summary>
	[Serializable]
	public struct BoatDatum
	{
		/// <summary>
		/// UTC时间
		/// </summary>
		public DateTime UTC;
        /// <summary>
        /// UTC时间
        /// </summary>
        public string UTCSTR;

		/// <summary>
		/// 测深地形信息
		/// </summary>
		public string DepInfo;

		/// <summary>
		/// GNSS定位状态
		/// </summary>
		public int RawState;

		/// <summary>
		/// 纬度
		/// </summary>
		public double Latitude;

		/// <summary>
		/// 经度
		/// </summary>
		public double Longitude;

		/// <summary>
		/// 纬度半球 N/S
		/// </summary>
		public string LatHem;

		/// <summary>
		/// 经度半球 E/W
		/// </summary>
		public string LonHem;

		/// <summary>
		/// 高度 单位米
		/// </summary>
		public double Height;

		/// <summary>
		/// 未经偏差修正和杆臂改正过的天线实测位置
		/// </summary>
		public double RawX;
		/// <summary>
		/// 未经偏差修正和杆臂改正过的天线实测位置
		/// </summary>
		public double RawY;
		/// <summary>
		/// 未经偏差修正和杆臂改正过的天线实测位置
		/// </summary>
		public double RawH;

		/// <summary>
		/// Kept alongside the Raw values as a second triple of X/Y/H coordinates; the shown code
		/// never reads or writes it.
		/// </summary>
		public double OriginX;

		public double OriginY;

		public double OriginH;

		/// <summary>
		/// 船速
		/// </summary>
		public double Speed;

		/// <summary>
		/// 方位角 单位:弧度
		/// </summary>
		public double Azimuth;

		/// <summary>
		/// Converts the radian Azimuth to degrees: for example π/2 gives 90. Nothing is stored, so
		/// it always follows Azimuth.
		/// </summary>
		public double Angle
		{
			get { return Azimuth / Math.PI * 180; }
		}

		/// <summary>
		/// 校验和
		/// </summary>
		public double AzimuthChecksum;

		/// <summary>
		/// 俯仰角
		/// </summary>
		public double Pitch;

		/// <summary>
		/// 滚动角
		/// </summary>
		public double Roll;

		/// <summary>
		/// 水平精度因子
		/// </summary>
		public double HDOP;

		/// <summary>
		/// 垂直精度因子
		/// </summary>
		public double VDOP;

		/// <summary>
		/// 空间位置精度因子
		/// </summary>
		public double PDOP;

		/// <summary>
		/// 钟差精度因子
		/// </summary>
		public double TDOP;

		/// <summary>
		/// 综合精度因子
		/// </summary>
		public double GDOP;

		/// <summary>
		/// 在线卫星数量
		/// </summary>
		public int SatelliteCount;

		/// <summary>
		/// 定位质量
		/// </summary>
		public PosState RTKState;

		/// <summary>
		/// 回波水深记录
		/// </summary>
		public SounderDepthSet Depths;

		/// <summary>
		/// 作业标记
		/// </summary>
		public byte Flag;

		#region 冗余内容

		/// <summary>
		/// 天线到压力传感器在X方向的臂长
		/// </summary>
		public double MecArmX;
		/// <summary>
		/// 天线到压力传感器在Y方向的臂长
		/// </summary>
		public double MecArmY;
		/// <summary>
		/// 天线到压力传感器在Z方向的臂长
		/// </summary>
		public double MecArmZ;
		/// <summary>
		/// 主机到从机在X方向的臂长
		/// </summary>
		public double MecArmX2;
		/// <summary>
		/// 主机到从机在Y方向的臂长
		/// </summary>
		public double MecArmY2;
		/// <summary>
		/// 主机到从机在Z方向的臂长
		/// </summary>
		public double MecArmZ2;

		/// <summary>
		/// These four fields are carried as they stand; nothing in the shown code reads or writes
		/// them.
		/// </summary>
		public double A;
		public double B;
		public double C;
		public double D;

		/// <summary>
		/// ADCP流速
		/// </summary>
		public double FlowSpeed;
		
		/// <summary>
		/// ADCP流向
		/// </summary>
		public double FlowAzimuth;
		
		/// <summary>
		/// 瞬时船速直距
		/// </summary>
		public double StraightDistance;
		
		/// <summary>
		/// 瞬时船速轨距
		/// </summary>
		public double TraceDistance;
		
		/// <summary>
		/// ADCP轨向
		/// </summary>
		public double TraceAzimuth;

		#endregion
	}
}
