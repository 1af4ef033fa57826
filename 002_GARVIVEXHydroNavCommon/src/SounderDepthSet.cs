using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace GARVIVEX.HydroNav.Common
{
	/// <summary>
	/// 多水深信息
	/// </summary>
	[Serializable]
	public struct SounderDepthSet : IEnumerable<SounderDepth>
	{
		/// <summary>
		/// 测深 0 的水深数据
		/// </summary>
		private SounderDepth _depth0;

		/// <summary>
		/// 测深 1 的水深数据
		/// </summary>
		private SounderDepth _depth1;

		/// <summary>
		/// 测深 2 的水深数据
		/// </summary>
		private SounderDepth _depth2;

		/// <summary>
		/// 测深 3 的水深数据
		/// </summary>
		private SounderDepth _depth3;

		/// <summary>
		/// 测深 4 的水深数据
		/// </summary>
		private SounderDepth _depth4;

		/// <summary>
		/// 测深 5 的水深数据
		/// </summary>
		private SounderDepth _depth5;

		/// <summary>
		/// 测深 6 的水深数据
		/// </summary>
		private SounderDepth _depth6;

		/// <summary>
		/// 测深 7 的水深数据
		/// </summary>
		private SounderDepth _depth7;

		/// <summary>
		/// 测深 8 的水深数据
		/// </summary>
		private SounderDepth _depth8;

		/// <summary>
		/// 测深 9 的水深数据
		/// </summary>
		private SounderDepth _depth9;

		/// <summary>
		/// 读取器
		/// </summary>
		/// <param name="index">测深编号</param>
		/// <returns>对应编号测深的水深数据</returns>
		public SounderDepth this[int index]
		{
			get
			{
				switch (index)
				{
					case 0:
						return this._depth0;
					case 1:
						return this._depth1;
					case 2:
						return this._depth2;
					case 3:
						return this._depth3;
					case 4:
						return this._depth4;
					case 5:
						return this._depth5;
					case 6:
						return this._depth6;
					case 7:
						return this._depth7;
					case 8:
						return this._depth8;
					case 9:
						return this._depth9;
					default:
						// The set is fixed at ten slots; any index outside 0 to 9 throws.
						throw new Exception("Atmost 10 sounders");
				}
			}
			set
			{
				switch (index)
				{
					case 0:
						this._depth0 = value;
						break;
					case 1:
						this._depth1 = value;
						break;
					case 2:
						this._depth2 = value;
						break;
					case 3:
						this._depth3 = value;
						break;
					case 4:
						this._depth4 = value;
						break;
					case 5:
						this._depth5 = value;
						break;
					case 6:
						this._depth6 = value;
						break;
					case 7:
						this._depth7 = value;
						break;
					case 8:
						this._depth8 = value;
						break;
					case 9:
						this._depth9 = value;
						break;
					default:
						throw new Exception("Atmost 10 sounders");
				}
			}
		}

		/// <summary>
		/// 枚举操作
		/// </summary>
		/// <returns>遍历水深数据集</returns>
		public IEnumerator<SounderDepth> GetEnumerator()
		{
			int i = 0;
			// Always yields all ten slots, including unused ones, so callers must check State to
			// tell which are real.
			while (i != 10)
			{
				yield return this[i];
				i++;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// 重置所有测深数据
		/// </summary>
		public void Reset()
		{
			for (int i = 0; i < 10; i++)
			{
				// SounderDepth is a struct, so the copy must be written back or the reset would be
				// lost.
				SounderDepth depth = this[i];
				depth.Reset();
				this[i] = depth;
			}
		}
	}

	/// <summary>
	/// Value type: indexer reads return copies, so changing a field on the result has no effect
	/// unless it is assigned back.
	/// </summary>
	[Serializable]
	public struct SounderDepth
	{
		/// <summary>
		/// 测深数据
		/// </summary>
		public double Depth;

		/// <summary>
		/// 测深改正数
		/// </summary>
		public double Correct;

		/// <summary>
		/// 使用双频
		/// </summary>
		public bool DoubleFrequency;

		/// <summary>
		/// 窄频测深数据
		/// </summary>
		public double Depth1;

		/// <summary>
		/// 窄频测深改正数
		/// </summary>
		public double Correct1;

		/// <summary>
		/// 测深数据当前状态
		/// </summary>
		public DepthState State;

		/// <summary>
		/// 测深 轮廓仪的步长
		/// </summary>
		public double Increment;

		/// <summary>
		/// 测深 换能器的动态电压值
		/// </summary>
		public double Voltage;

		/// <summary>
		/// 测深 声速
		/// </summary>
		public double soundSpeed;

		/// <summary>
		/// 测深 量程
		/// </summary>
		public int Range;

		/// <summary>
		/// 测深 波速
		/// </summary>
		public int Speed;

		/// <summary>
		/// 初始化水深数据
		/// </summary>
		/// <param name="depth">测深数据</param>
		/// <param name="correct">测深改正数</param>
		/// <param name="voltage">测深电压值</param>
		/// <param name="soundSpeed">声速</param>
		/// <param name="range">量程</param>
		/// <param name="inc">步长</param>
		/// <param name="speed">波速</param>
		/// <param name="state">测深数据状态</param>
		public SounderDepth(double depth, double correct, double voltage, double soundSpeed, int range, double inc, int speed, DepthState state)
		{
			this.Depth = depth;
			this.Correct = correct;
			this.State = state;
			// The single-frequency constructor sets DoubleFrequency to false and zeroes the
			// narrow-band fields.
			this.DoubleFrequency = false;
			this.Depth1 = 0D;
			this.Correct1 = 0D;
			this.Voltage = voltage;
			this.soundSpeed = soundSpeed;
			this.Range = range;
			this.Increment = inc;
			this.Speed = speed;
		}

		/// <summary>
		/// 初始化双频水深数据
		/// </summary>
		/// <param name="depth">宽带测深数据</param>
		/// <param name="correct">宽带测深改正数</param>
		/// <param name="depth1">窄带测深数据</param>
		/// <param name="correct1">窄带测深改正数</param>
		/// <param name="voltage">测深电压值</param>
		/// <param name="soundSpeed">声速</param>
		/// <param name="range">量程</param>
		/// <param name="inc">步长</param>
		/// <param name="speed">波速</param>
		/// <param name="state">测深数据状态</param>
		public SounderDepth(double depth, double correct, double depth1, double correct1, double voltage, double soundSpeed, int range, double inc, int speed, DepthState state)
		{
			this.Depth = depth;
			this.Correct = correct;
			this.State = state;
			this.DoubleFrequency = true;
			this.Depth1 = depth1;
			this.Correct1 = correct1;
			this.Voltage = voltage;
			this.soundSpeed = soundSpeed;
			this.Range = range;
			this.Increment = inc;
			this.Speed = speed;
		}

		/// <summary>
		/// 重置水深数据当前状态
		/// </summary>
		public void Reset()
		{
			this.State = DepthState.None;
		}
	}
}
