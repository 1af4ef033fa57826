/*
 * Refreshes the navigation form's information panel from live survey data on a periodic tick, and
 * clears it when no measurement is running. Each tick, timer_tick checks the measure unit and
 * hands the selected boat's BoatDatum to RefreshGnss, RefreshSounder and RefreshNav on the UI
 * thread. The reset helpers blank the labels each of those refreshes fills. The refreshes detect
 * stalled GNSS or sounder input by comparing global receive counters between ticks. shipIndex,
 * which buttonSwitch_Click cycles, picks which boat's datum every refresh reads.
 */
using GARVIVEX.Common;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Control;
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Properties = GARVIVEX.HydroNav.Common.Properties;

namespace FormMain
{
	/// <summary>
	/// 导航主界面
	/// </summary>
	public partial class FormMain : RadForm, IFormMain, IClearable
	{
		#region Event

		/// <summary>
		/// The timer is disposed together with the designer components, but only on the disposing
		/// path and only when the components container exists.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				timer.Dispose();
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 切换船1
		/// </summary>
		private void buttonSwitch_Click(object sender, EventArgs e)
		{
			try
			{
				// Switching is ignored unless a measurement is running and boat data exists, so
				// shipIndex only cycles over real boats.
				if (null == ProjectManager.MeasureUnit || !ProjectManager.MeasureUnit.Running || ProjectManager.MeasureUnit.BoatDatums == null)
				{
					return;
				}
				int boatCount = ProjectManager.MeasureUnit.BoatDatums.Length;

				// Increments and wraps, e.g. with 3 boats an index of 2 becomes 3, equals the
				// count, and goes back to 0. The new index is mirrored into
				// Constant.BoatSelectIndex so code elsewhere sees the same selection.
				shipIndex = (++shipIndex == boatCount ? 0 : shipIndex);
				// Exceptions from the lookup or label update are swallowed, so a failed switch
				// leaves the previous display in place.
				label11.Text = ProjectManager.MeasureUnit.Root[shipIndex].Name;
				Constant.BoatSelectIndex = shipIndex;
			}
			catch
			{
			}
		}

		private void timer_tick(object state)
		{
			try
			{
				// Skips all work once the form or application is closing, so no UI update is
				// queued against a disposed form.
				if (Constant.Closing || mainCloseFlag) { return; }
				rawDeepPicture.Invalidate();
				// The label updates are queued with BeginInvoke so they run on the thread that
				// owns the form's controls.
				BeginInvoke(new Action(() =>
				{
					if (null == ProjectManager.MeasureUnit || ProjectManager.MeasureUnit.BoatDatums == null)
					{
						return;
					}
					// A stopped measurement or an empty boat array clears every panel rather than
					// leaving stale values on screen.
					if (!ProjectManager.MeasureUnit.Running
						|| ProjectManager.MeasureUnit.BoatDatums.Length == 0)
					{
						ResetInfo();
						return;
					}
					// shipIndex selects the boat, and buttonSwitch_Click keeps it within the boat
					// count.
					BoatDatum boatDatum = ProjectManager.MeasureUnit.BoatDatums[shipIndex];

					//GNSS
					RefreshGnss(boatDatum);

					//水位
					RefreshSounder(boatDatum);

					//导航
					RefreshNav(boatDatum);

					dxfControl2D.Invalidate();
				}));
			}
			catch (Exception ex)
			{
				Log.WriteLog(LogType.Error, "FormMain: timer_tick" + ex.Message);
			}
		}

		/// <summary>
		/// Clears GNSS, sounder, both navigation modes and the mechanical-arm labels together, for
		/// the case where no boat data is available.
		/// </summary>
		private void ResetInfo()
		{
			ResetGnss();
			ResetSounder();
			ResetLineNav();
			ResetPointNav();
			this.ResetMotion();
		}

		private void ResetGnss()
		{
			// Clearing getSateFlag marks the position as unavailable. The clock label is reset to
			// local time rather than blanked.
			getSateFlag = false;
			lb_nowTime.Text = DateTime.Now.ToString("HH:mm:ss");
			lb_NavLineName.ResetText();
			lb_LineNum.ResetText();
			lb_SolveMode.ResetText();
			lb_Speed.ResetText();
			lb_Direction.ResetText();
			lb_B.ResetText();
			lb_L.ResetText();
			lb_Height.ResetText();
			lb_NorthCoor.ResetText();
			lb_EastCoor.ResetText();
			lb_H.ResetText();
			lb_PDOP.ResetText();
			lb_StarCount.ResetText();
			this.label19.ResetText();
			this.label20.ResetText();
			this.label21.ResetText();
			this.label22.ResetText();
			this.label23.ResetText();
			this.label26.ResetText();
			this.label27.ResetText();
			this.label29.ResetText();
		}

		private void RefreshGnss(BoatDatum boatDatum)
		{
			try
			{
				// Each position state sets the solve-mode text, its colour and getSateFlag. With
				// no fix, everything is cleared and the method returns before any field is
				// displayed.
				switch (boatDatum.RTKState)
				{
					case PosState.NoFixPos:
						ResetGnss();
						this.ResetMotion();
						return;

					case PosState.Searching:
						getSateFlag = true;
						lb_SolveMode.Text = Properties.Resources.StrSearching;
						lb_SolveMode.ForeColor = System.Drawing.Color.Blue;
						break;

					case PosState.SinglePos:
					case PosState.VBSPos:
						getSateFlag = true;
						lb_SolveMode.Text = Properties.Resources.StrSingle;
						lb_SolveMode.ForeColor = System.Drawing.Color.Salmon;
						break;

					case PosState.TrackingFloat:
						getSateFlag = true;
						lb_SolveMode.Text = Properties.Resources.StrFloat;
						lb_SolveMode.ForeColor = System.Drawing.Color.Yellow;
						break;

					case PosState.TrackingFixed:
						getSateFlag = true;
						lb_SolveMode.Text = Properties.Resources.StrFixed;
						lb_SolveMode.ForeColor = System.Drawing.Color.MediumAquamarine;
						break;

					case PosState.Position_INS:
						getSateFlag = true;
						lb_SolveMode.Text = Properties.Resources.StrIns;
						lb_SolveMode.ForeColor = System.Drawing.Color.Lime;
						break;

					case PosState.UnKnow:
						getSateFlag = false;
						lb_SolveMode.Text = Properties.Resources.StrUnknown;
						lb_SolveMode.ForeColor = System.Drawing.Color.BlueViolet;
						break;
				}
				// Stall detection: if the receive counter has not changed since the last tick,
				// gpsCounter grows, otherwise it restarts at 0. For example, 11 unchanged ticks in
				// a row give 11 > 10 and show the no-data state.
				gpsCounter = gpsRegister == Constant.GpsReceiveCnt ? gpsCounter + 1 : 0;
				// The shared counter wraps past 2000. The wrapped value differs from the stored
				// register, so the wrap resets gpsCounter instead of counting as a stall.
				if (Constant.GpsReceiveCnt > 2000) { Constant.GpsReceiveCnt = 0; }
				// Simulator mode never reports a stall.
				if (WorkModeManager.WorkMode == EmWorkMode.SIMULATOR) { gpsCounter = 0; }
				if (gpsCounter > 10)
				{
					getSateFlag = false;
					this.lb_SolveMode.ForeColor = System.Drawing.Color.OrangeRed;
					this.lb_SolveMode.Text = Properties.Resources.StrNoData;
					return;
				}
				// The register is updated only when data is fresh. While stalled it keeps the old
				// value, so the counter keeps growing until new data arrives.
				this.gpsRegister = Constant.GpsReceiveCnt;
				// A preformatted UTC string takes precedence; otherwise the UTC time is converted
				// to local time.
				if (boatDatum.UTCSTR == null)
				{
					lb_nowTime.Text = boatDatum.UTC.ToLocalTime().ToString("HH:mm:ss");
				}
				else
				{
					lb_nowTime.Text = boatDatum.UTCSTR.ToString();
				}
				lb_NavLineName.Text = ProjectManager.MeasureUnit.TraceID;
				lb_LineNum.Text = ProjectManager.MeasureUnit.CurrentRecordNum.ToString();
				lb_Speed.Text = UnitConvert.UnitLengthConvert(boatDatum.Speed, Unit.UnitFormat.Distance, 2, true);
				//方向格式
				if (boatDatum.Angle < 0)
				{
					this.panel_Needle.Angle = 360 + boatDatum.Angle;
					lb_Direction.Text = (360 + boatDatum.Angle).ToString("0.00°");
				}
				else
				{
					this.panel_Needle.Angle = boatDatum.Angle;
					lb_Direction.Text = boatDatum.Angle.ToString("0.00°");
				}
				// Latitude and longitude are passed to TranRadianToDMS, which takes radians by its
				// name, and formatted as degrees-minutes-seconds text.
				lb_B.Text = CoordinatesConverter.TranRadianToDMS(boatDatum.Latitude, "00.000000");
				lb_L.Text = CoordinatesConverter.TranRadianToDMS(boatDatum.Longitude, "00.000000");
				lb_Height.Text = UnitConvert.UnitLengthConvert(boatDatum.Height, Unit.UnitFormat.Meter, 3, true);
				lb_NorthCoor.Text = UnitConvert.UnitLengthConvert(boatDatum.OriginX, Unit.UnitFormat.Meter, 3, true);
				lb_EastCoor.Text = UnitConvert.UnitLengthConvert(boatDatum.OriginY, Unit.UnitFormat.Meter, 3, true);
				lb_H.Text = UnitConvert.UnitLengthConvert(boatDatum.OriginH, Unit.UnitFormat.Meter, 3, true);
				lb_PDOP.Text = boatDatum.HDOP.ToString("0.000");
				lb_StarCount.Text = boatDatum.SatelliteCount.ToString();

				this.label19.Text = UnitConvert.UnitLengthConvert(boatDatum.FlowSpeed, Unit.UnitFormat.Distance, 2, true);
				this.label20.Text = boatDatum.FlowAzimuth.ToString("0°");
				this.label21.Text = UnitConvert.UnitLengthConvert(boatDatum.StraightDistance, Unit.UnitFormat.Meter, 3, true);
				this.label22.Text = UnitConvert.UnitLengthConvert(boatDatum.TraceDistance, Unit.UnitFormat.Meter, 3, true);
				this.label23.Text = boatDatum.TraceAzimuth.ToString("0°");

				this.label26.Text = boatDatum.B.ToString("0 s");
				this.label27.Text = UnitConvert.UnitLengthConvert(boatDatum.C, Unit.UnitFormat.Meter, 4, true);
				this.label29.Text = UnitConvert.UnitLengthConvert(boatDatum.D, Unit.UnitFormat.Meter, 4, true);

				#region Motion project

				// The motion mode decides how many mechanical-arm rows are shown. The panel height
				// changes, and LayoutControls reruns, only when the height differs, so the layout
				// is not redone every tick.
				if (WorkModeManager.MotionMode == MotionShipWorkMode.Project1)
				{
					this.lblMecArmsX.Text = boatDatum.MecArmX.ToString("0.000");
					this.lblMecArmsY.Text = boatDatum.MecArmY.ToString("0.000");
					this.lblMecArmZ.Text = boatDatum.MecArmZ.ToString("0.000");
					#region ui logic
					if (this.tableLayoutPanelRemotionWindow.Height != 86)
					{
						this.tableLayoutPanelRemotionWindow.Height = 86;
						this.LayoutControls();
					}
					#endregion
				}
				else if (WorkModeManager.MotionMode == MotionShipWorkMode.Project2)
				{
					this.lblMecArmsX.Text = boatDatum.MecArmX.ToString("0.000");
					this.lblMecArmsY.Text = boatDatum.MecArmY.ToString("0.000");
					this.lblMecArmZ.Text = boatDatum.MecArmZ.ToString("0.000");

					this.lblMecArmsX2.Text = boatDatum.MecArmX2.ToString("0.000");
					this.lblMecArmsY2.Text = boatDatum.MecArmY2.ToString("0.000");
					this.lblMecArmsZ2.Text = boatDatum.MecArmZ2.ToString("0.000");
					#region ui logic
					if (this.tableLayoutPanelRemotionWindow.Height != 153)
					{
						this.tableLayoutPanelRemotionWindow.Height = 153;
						this.LayoutControls();
					}
					#endregion
				}
				else if (WorkModeManager.MotionMode == MotionShipWorkMode.None)
				{
					this.lblMecArmsX.Text = "";
					this.lblMecArmsY.Text = "";
					this.lblMecArmZ.Text = "";

					this.lblMecArmsX2.Text = "";
					this.lblMecArmsY2.Text = "";
					this.lblMecArmsZ2.Text = "";

					#region ui logic
					if (this.tableLayoutPanelRemotionWindow.Height != 86)
					{
						this.tableLayoutPanelRemotionWindow.Height = 86;
						this.LayoutControls();
					}
					#endregion
				}
				else
				{
					this.lblMecArmsX2.Text = "";
					this.lblMecArmsY2.Text = "";
					this.lblMecArmsZ2.Text = "";
				}

				#endregion


				// Enables user painting with double buffering on the form. These calls run on
				// every successful refresh.
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				this.SetStyle(ControlStyles.DoubleBuffer, true);
			}
			catch
			{
				return;
			}
		}

		private void ResetSounder()
		{
			lb_WaterDep.ResetText();
			lb_WaterDep1.ResetText();
		}

		/// <summary>
		/// 刷新水深数据
		/// </summary>
		/// <param name="boatDatum"></param>
		private void RefreshSounder(BoatDatum boatDatum)
		{
			// Only the first depth entry is checked and displayed. An invalid state blanks both
			// depth labels.
			if (boatDatum.Depths[0].State == DepthState.Invalid)
			{
				ResetSounder();
				return;
			}
			RefreshWaveData();//刷新水深滤波数据范围

			// Same stall scheme as GNSS: 11 or more ticks with an unchanged sounder counter turns
			// both labels OrangeRed and keeps their last values. The counter wraps at 10000.
			sounderCounter = sounderRegister == Constant.SounderReceiveCnt ? sounderCounter + 1 : 0;
			if (Constant.SounderReceiveCnt > 10000) { Constant.SounderReceiveCnt = 0; }
			if (WorkModeManager.WorkMode == EmWorkMode.SIMULATOR) { sounderCounter = 0; }
			if (sounderCounter > 10) 
			{
				lb_WaterDep.ForeColor = System.Drawing.Color.OrangeRed;
				lb_WaterDep1.ForeColor = System.Drawing.Color.OrangeRed;
				return;
			}
			sounderRegister = Constant.SounderReceiveCnt;

			// Dual-frequency data shows two distinct corrected depths in a 60-high panel. Single
			// frequency shows the same Correct value in both labels in a 29-high panel.
			if (boatDatum.Depths[0].DoubleFrequency)
			{
				lb_WaterDep.ForeColor = System.Drawing.Color.MediumAquamarine;
				lb_WaterDep.Text = UnitConvert.UnitLengthConvert(boatDatum.Depths[0].Correct, Unit.UnitFormat.Meter, 2, true);

				lb_WaterDep1.ForeColor = System.Drawing.Color.MediumAquamarine;
				lb_WaterDep1.Text = UnitConvert.UnitLengthConvert(boatDatum.Depths[0].Correct1, Unit.UnitFormat.Meter, 2, true);
				if (this.tableLayoutPanelWaterDepth.Height != 60)
				{
					this.tableLayoutPanelWaterDepth.Height = 60;
					this.LayoutControls();
				}
			}
			else
			{
				lb_WaterDep.ForeColor = System.Drawing.Color.MediumAquamarine;
				lb_WaterDep.Text = UnitConvert.UnitLengthConvert(boatDatum.Depths[0].Correct, Unit.UnitFormat.Meter, 2, true);
				lb_WaterDep1.ForeColor = System.Drawing.Color.MediumAquamarine;
				lb_WaterDep1.Text = UnitConvert.UnitLengthConvert(boatDatum.Depths[0].Correct, Unit.UnitFormat.Meter, 2, true);
				if (this.tableLayoutPanelWaterDepth.Height != 29)
				{
					this.tableLayoutPanelWaterDepth.Height = 29;
					this.LayoutControls();
				}
			}
		}

		/// <summary>
		/// 导航数据（单点）
		/// </summary>
		private void ResetPointNav()
		{
			label9.ResetText();
			lb_ToEast.ResetText();
			lb_Distance.ResetText();
			lb_ToLeft.ResetText();
			lb_ToFront.ResetText();
		}

		/// <summary>
		/// 导航数据（线）
		/// </summary>
		private void ResetLineNav()
		{
			lb_toStart.ResetText();
			lb_ToEnd.ResetText();
			lb_Left.ResetText();
			lblAngleValue.ResetText();
		}

		#region Motion project window
		private void ResetMotion()
		{
			this.lblMecArmsX.ResetText();
			this.lblMecArmsY.ResetText();
			this.lblMecArmZ.ResetText();
			this.lblMecArmsX2.ResetText();
			this.lblMecArmsY2.ResetText();
			this.lblMecArmsZ2.ResetText();
		}
		#endregion

		/// <summary>
		/// 刷新导航数据
		/// </summary>
		/// <param name="boatDatum"></param>
		private void RefreshNav(BoatDatum boatDatum)
		{
			// Point mode fills the point labels from the 2D control's current draw-line values and
			// blanks the line labels. Line mode does the reverse. Any other mode blanks both.
			if (WorkModeManager.NavMode == EmNavMode.Point)
			{
				ResetLineNav();

				label9.Text = UnitConvert.UnitLengthConvert(dxfControl2D.m_drawLine.dEast, Unit.UnitFormat.Meter, 3, true);
				lb_ToEast.Text = UnitConvert.UnitLengthConvert(dxfControl2D.m_drawLine.dNorth, Unit.UnitFormat.Meter, 3, true);
				lb_Distance.Text = UnitConvert.UnitLengthConvert(dxfControl2D.m_drawLine.dDis, Unit.UnitFormat.Meter, 3, true);
				lb_ToLeft.Text = UnitConvert.UnitLengthConvert(dxfControl2D.m_drawLine.dRight, Unit.UnitFormat.Meter, 3, true);
				lb_ToFront.Text = UnitConvert.UnitLengthConvert(dxfControl2D.m_drawLine.dFront, Unit.UnitFormat.Meter, 3, true);
			}
			else if (WorkModeManager.NavMode == EmNavMode.Line)
			{
				ResetPointNav();

				lb_toStart.Text = UnitConvert.UnitLengthConvert(dxfControl2D.m_drawLine.dStartDis, Unit.UnitFormat.Meter, 3, true);
				lb_ToEnd.Text = UnitConvert.UnitLengthConvert(dxfControl2D.m_drawLine.dEndDis, Unit.UnitFormat.Meter, 3, true);

				// The signed offset from the line is shown as a magnitude, and label1 names the
				// side: non-negative is left, negative is right.
				if (dxfControl2D.m_drawLine.dLineLeftDis >= 0)
				{
					label1.Text = Properties.Resources.strLeft;
					lb_Left.Text = UnitConvert.UnitLengthConvert(dxfControl2D.m_drawLine.dLineLeftDis, Unit.UnitFormat.Meter, 3, true);
				}
				else
				{
					label1.Text = Properties.Resources.strRight;
					lb_Left.Text = UnitConvert.UnitLengthConvert(dxfControl2D.m_drawLine.dLineLeftDis * -1, Unit.UnitFormat.Meter, 3, true);
				}
				double dAngle = boatDatum.Angle - Constant.lineNavAngle;
				if (dAngle >= 0 && dAngle <= 180)
				{
					this.lblLineBoatAngle.Text = Properties.Resources.RightAngle;
					this.lblAngleValue.Text = dAngle.ToString("0.000");
				}
				else if (dAngle > 180 && dAngle <= 360)
				{
					this.lblLineBoatAngle.Text = Properties.Resources.LeftAngle;
					this.lblAngleValue.Text = (360 - dAngle).ToString("0.000");
				}
				else if (dAngle < 0 && dAngle >= -180)
				{
					this.lblLineBoatAngle.Text = Properties.Resources.LeftAngle;
					this.lblAngleValue.Text = (Math.Abs(dAngle)).ToString("0.000");
				}
				else
				{
					this.lblLineBoatAngle.Text = Properties.Resources.RightAngle;
					this.lblAngleValue.Text = (360 - Math.Abs(dAngle)).ToString("0.000");
				}
			}
			else
			{
				ResetLineNav();
				ResetPointNav();
			}
		}

		/// <summary>
		/// 水深滤波调整范围栏的范围区间
		/// </summary>
		private void RefreshDepthFilter()
		{
			// Maps depth limits onto the track bar's integer scale. For example, a maximum of 1000
			// over a range depth of 100 gives a factor of 10, so a minimum depth of 2.5 becomes
			// position 25.
			float fScaleFactor = (int)rangeTrackBarControl1.Properties.Maximum * 1f / GARVIVEX.Common.Constant.RangeDepth;

			int minValue = Convert.ToInt32(fScaleFactor * (float)Constant.minDepthFilter);
			int maxValue = Convert.ToInt32(fScaleFactor * (float)Constant.maxDepthFilter);
			// The unscaled limits are kept in maxv and minv alongside the scaled positions given
			// to the range control.
			maxv = (float)Constant.maxDepthFilter;
			minv = (float)Constant.minDepthFilter;
			TrackBarRange trackBarRange = new TrackBarRange(minValue, maxValue);
			rangeTrackBarControl1.Value = trackBarRange;
		}

		#endregion Event
	}
}
