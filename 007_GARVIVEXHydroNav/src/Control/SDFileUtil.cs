/*
 * Turns a loaded SdFile into a time-indexed list of samples, then maps a time window onto pixel
 * columns and paints each sample's per-row levels as shaded red pixels into an offscreen bitmap.
 * Load (which calls Reset first) stores each sample with its time in seconds since the first
 * record. ParseData picks the samples from frameStartTime onward, converts their times to x pixels
 * and recreates the bitmap. DrawData(Graphics, float) parses each sample's text into row/level
 * pairs, places them vertically and copies the bitmap to the target. Init must run first so the
 * drawing rectangle is set, and ParseData must come before either DrawData overload, because only
 * ParseData creates the bitmap and its Graphics. Load, ParseData and both DrawData overloads catch
 * and drop every exception, which can leave lists or the bitmap partly filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using GARVIVEX.HydroNav.Common;

namespace GARVIVEX.HydroNav.Control
{
    public class SDFileUtil
    {
        /// <summary>
        /// True once Load has stored at least one sample; Reset, or a Load that fails before its
        /// loop, leaves it false.
        /// </summary>
        public bool Existed
        {
            get { return _sdDotList.Count > 0; }
        }

        /// <summary>
        /// DrawData passes the absolute value to DepthToGrayCnt, and the sign decides whether that
        /// count is subtracted (zero or positive) or added (negative) to each cell's row.
        /// </summary>
        public float TopTick
        {
            get { return _topTick; }
            set { _topTick = value; }
        }
        /// <summary>
        /// Must stay between 6 and 11, because every use reads ticks[TableIndex - 6]: 6 selects 1
        /// and 11 selects 50. Other values make Init throw, or make DrawData's catch stop the draw.
        /// </summary>
        public int TableIndex
        {
            get { return tableIndex; }
            set { tableIndex = value; }
        }

        /// <summary>
        /// Time of the first record from the last Load, and every stored X is in seconds after it.
        /// Reset sets it to DateTime.MaxValue so that Load's comparison always takes the loaded
        /// value.
        /// </summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        /// <summary>
        /// Time of the last record from the last Load; Reset sets it to DateTime.MinValue for the
        /// same reason.
        /// </summary>
        public DateTime EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        /// <summary>
        /// Screen-space copies produced by ParseData, where X is a pixel column rather than
        /// seconds; the other fields are copied unchanged from the stored samples.
        /// </summary>
        public List<PointSD> SdPointList
        {
            get { return _sdPointList; }
            set { _sdPointList = value; }
        }

        /// <summary>
        /// Samples from Load, with X in seconds since _startTime, kept in the order of sd.Sds;
        /// ParseData's binary search over them needs that order to be ascending by X.
        /// </summary>
        private List<PointSD> _sdDotList = new List<PointSD>();
        private List<PointSD> _sdPointList = new List<PointSD>();

        private DateTime _endTime = DateTime.MinValue;
        private DateTime _startTime = DateTime.MaxValue;
        /// <summary>
        /// 栅格相关--指针初始值
        /// </summary>
        private float _topTick;
        /// <summary>
        /// Grid step values indexed by TableIndex - 6; the selected one is passed to getRecHeight
        /// as its interval.
        /// </summary>
        public static float[] ticks = new float[] { 1f, 2f, 5f, 10f, 20f, 50f };

        /// <summary>
        /// Row count per column from the last count token that GetGrayDataByIndex parsed. It
        /// carries over between samples, so a sample string without a count token reuses the
        /// previous count.
        /// </summary>
        private int totalCnt;
        /// <summary>
        /// Parallel lists for the sample being drawn: indexList[j] is a row index and dataList[j]
        /// is the single-digit level at that row.
        /// </summary>
        private List<int> indexList = new List<int>();
        private List<int> dataList = new List<int>();
        /// <summary>
        /// Drawing area set by Init; the buffer bitmap is rec.Width + 100 wide and rec.Bottom tall.
        /// </summary>
        private Rectangle rec;
        private int tableIndex = 6;
        private int gridNum = 5;
        private float _pixelPerMeter;

        /// <summary>
        /// Offscreen bitmap and its Graphics, created by ParseData, painted by DrawData and set to
        /// null by Reset.
        /// </summary>
        Bitmap dataBufferLayer;
        Graphics dcBufferData;

        public void Init(Rectangle region, int grid)
        {
            // Rect height split into grid cells, then divided by the selected tick value. For a
            // height of 500, TableIndex 8 (tick 5) and grid 5, this gives 500 / 5 / 5 = 20.
            _pixelPerMeter = region.Height / ticks[tableIndex - 6] / grid;//grid = 5
            rec = region;
            gridNum = grid;
        }

        public void Load(SdFile sd)
        {
            // Reset runs first so the time sentinels and lists start empty; without it, samples
            // from an earlier file would be mixed in and times would be measured from the wrong
            // start.
            Reset();
            try
            {
                //DataInfo+ 海图水深每行加一个速度数据值
                #region 解析sd文件
                double time;
                int range;
                float sdEatWaterCnt, depth, speed;
                string sdInfo;

                // The last record is taken as the end and the first as the start, so sd.Sds is
                // expected in time order. An empty Sds throws here, and the catch leaves the
                // instance empty.
                DateTime tempDt = sd.Sds[sd.Sds.Count - 1].SdDateTime;
                _endTime = (tempDt > _endTime ? tempDt : _endTime);
                tempDt = sd.Sds[0].SdDateTime;
                _startTime = (tempDt < _startTime ? tempDt : _startTime);

                foreach (var item in sd.Sds)
                {
                    // Stored X is elapsed seconds, so a record 2.5 s after the first gives X =
                    // 2.5.
                    time = (item.SdDateTime - _startTime).TotalSeconds;
                    range = item.SdRange;
                    sdEatWaterCnt = item.SdEatWaterCnt;
                    depth = item.Depth;
                    speed = item.Speed;
                    sdInfo = item.SdInfo;
                    _sdDotList.Add(new PointSD(time, range, sdInfo, sdEatWaterCnt, depth, speed));
                }
                #endregion
            }
            catch
            {
            }
        }

        public void Reset()
        {
            _endTime = DateTime.MinValue;
            _startTime = DateTime.MaxValue;
            _sdDotList.Clear();
            _sdPointList.Clear();
            indexList.Clear();
            dataList.Clear();
            dataBufferLayer = null;
            dcBufferData = null;
        }
        #region 数据信息+
        /// <summary>
        /// 海图显示
        /// </summary>
        public void ParseData(double frameStartTime, double timePerPixel)
        {
            _sdPointList.Clear();
            // Starting index for frameStartTime, found by Common.BinarySearch over the whole
            // stored list.
            int index = Common.BinarySearch(_sdDotList, 0, _sdDotList.Count, frameStartTime);

            try
            {
                // The previous buffer is released before it is replaced, since each call builds a
                // fresh, empty bitmap.
                if (dcBufferData != null) dcBufferData.Dispose();
                if (dataBufferLayer != null) dataBufferLayer.Dispose();
                // The bitmap uses the same coordinates as rec, so points are painted at their
                // screen positions and DrawData can copy it at 0,0.
                dataBufferLayer = new Bitmap(rec.Width + 100, rec.Top + rec.Height);
                dcBufferData = Graphics.FromImage(dataBufferLayer);
                dcBufferData.SmoothingMode = SmoothingMode.AntiAlias;

                double tempX;
                int tempR;
                float tempEWC, tempDepth, tempSpeed;
                string tempS;
                
                for (int i = index; i < _sdDotList.Count; i++)
                {
                    // Converts seconds to a pixel column: with frameStartTime 100, timePerPixel
                    // 0.5 and rec.Left 40, a sample at X = 130 lands at 30 / 0.5 + 40 = 100.
                    tempX = (_sdDotList[i].X - frameStartTime) / timePerPixel + rec.Left;
                    tempR = _sdDotList[i].R;
                    tempEWC = _sdDotList[i].EatWaterCnt;
                    tempS = _sdDotList[i].S;
                    tempDepth = _sdDotList[i].Depth;
                    tempSpeed = _sdDotList[i].Speed;
                    _sdPointList.Add(new PointSD(tempX, tempR, tempS, tempEWC, tempDepth, tempSpeed));
                    // The first sample past rec.Right is still added before the loop ends, so the
                    // list reaches the right edge.
                    if (tempX > rec.Right)
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 海图显示
        /// </summary>
        public void DrawData( Graphics dc , float tick )
        {
            float recHeight;
            float w = 1;
            int r, g, b, R, G, B;
            int rt=255, gt=0, bt=0;

            PointSD sd;
            float pX = 0f, pY = 0f, eatWaterCnt = 0f;
            int moveCnt = 0;
            // RGB packs red into the low byte, green into the next and blue into the third.
            // Unpacking (255, 0, 0) gives R = 255, G = 0 and B = 0, so the base colour is pure
            // red.
            R = RGB(rt, gt, bt) & 0xFF;
            G = RGB(rt, gt, bt) >> 8 & 0xFF;
            B = RGB(rt, gt, bt) >> 16 & 0xFF;
            SolidBrush recBrush = new SolidBrush(Color.FromArgb(R, G, B));
            try
            {
                for (int i = 0; i < _sdPointList.Count; i++)
                {
                    sd = _sdPointList[i];
                    // Converts the double pixel column to float through its text form.
                    pX = float.Parse(sd.X.ToString());
                    eatWaterCnt = sd.EatWaterCnt;
                    // Vertical offset in rows, computed from the absolute top tick and the
                    // sample's speed; DepthToGrayCnt shows a worked value.
                    moveCnt = DepthToGrayCnt(Math.Abs(_topTick), sd.Speed);
                    // Refills indexList and dataList, and possibly totalCnt, for this sample; a
                    // Piling sample leaves both lists empty, so nothing is drawn for it.
                    GetGrayDataByIndex(sd.S);
                    // Pixel height of one row is the full span from getRecHeight divided by
                    // totalCnt. With range 2, tick 10 and a 400-pixel rect the span is 200, and
                    // 1000 rows give 0.2 pixel per row.
                    recHeight = getRecHeight(sd.R, ticks[tableIndex - 6], rec.Height, totalCnt) / totalCnt;
                    for (int j = 0; j < indexList.Count; j++)
                    {
                        // Shading scales the base colour by (8 - level) / 7, so level 1 is full
                        // colour and higher levels are darker. Levels outside 1..8 give components
                        // outside 0..255, which are clamped to that range.
                        r = R * (8 - dataList[j]) / 7;
                        g = G * (8 - dataList[j]) / 7;
                        b = B * (8 - dataList[j]) / 7;
                        recBrush.Color = Color.FromArgb(Math.Min(255, Math.Max(0, r)), Math.Min(255, Math.Max(0, g)), Math.Min(255, Math.Max(0, b)));

                        pY = 0;
                        // A zero or positive top tick shifts rows up by moveCnt and a negative one
                        // shifts them down. For example, recHeight 0.5, row 100, eatWaterCnt 10
                        // and moveCnt 20 give rec.Top + 0.5 * 90 = rec.Top + 45 on the first
                        // branch.
                        if (_topTick >= 0)
                        {
                            pY = rec.Top + recHeight * (indexList[j] + eatWaterCnt - moveCnt);
                        }
                        else
                        {
                            pY = rec.Top + recHeight * (indexList[j] + eatWaterCnt + moveCnt);
                        }

                        // Each cell is a 1-by-1 square; cells below the rect are skipped, while
                        // cells above rec.Top are still drawn into the buffer.
                        if( ! ( pY > rec.Bottom ) )
                            dcBufferData.FillRectangle(recBrush, pX, pY, w, w);
                    }
                    // Stops after the first sample past the right edge, matching where ParseData
                    // stopped.
                    if (sd.X > rec.Right )
                        break;
                }

                // Copies the whole bitmap to the target at 0,0. If an exception occurred earlier
                // in the loop, this copy and the brush disposal are both skipped.
                dc.DrawImage(dataBufferLayer, 0, 0, new Rectangle(0, 0, rec.Width + 100, rec.Top + rec.Height), GraphicsUnit.Pixel);
                recBrush.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Splits a sample's text on '*'. A token of the form start-digits adds one row per digit,
        /// beginning at start: 120-345 gives rows 120, 121 and 122 with levels 3, 4 and 5. Any
        /// other token sets totalCnt from its text before the first '-'. Non-numeric text throws
        /// out to DrawData's catch.
        /// </summary>
        private void GetGrayDataByIndex(string info)
        {
            indexList.Clear();
            dataList.Clear();
            string[] infos = info.Split(new char[] { '*' });
            // Only the first token is checked; a Piling sample ends with both lists cleared and
            // totalCnt unchanged.
            if (infos[0].Contains("Piling"))
            {
                return;
            }
            for (int i = 0; i < infos.Length; i++)
            {
                string[] tStr = infos[i].Split(new char[] { '-' });
                if (tStr.Length == 2)
                {
                    int cnt = tStr[1].Length;
                    int index = int.Parse(tStr[0]);
                    for (int j = 0; j < cnt; j++)
                    {
                        // Each character is one level digit, so levels range from 0 to 9.
                        int tdata = int.Parse(tStr[1].Substring(j, 1));
                        indexList.Add(index);
                        dataList.Add(tdata);
                        index++;
                    }
                }
                else
                {
                    totalCnt = int.Parse(tStr[0]);
                }
            }
        }
        #endregion

        #region 海图显示
        /// <summary>
        /// 海图外框（媒体控制部分可视化设置界面）显示
        /// </summary>
        public void DrawData(Graphics dc)
        {
            // Redraws the buffer from the last ParseData and DrawData without parsing again; after
            // Reset the buffer is null, the copy throws, and nothing is drawn.
            try
            {
                dc.DrawImage(dataBufferLayer, 0, 0, new Rectangle(0, 0, rec.Width + 100, rec.Top + rec.Height), GraphicsUnit.Pixel);
            }
            catch
            {
            }
        }
        #endregion

        #region privite
        
        private int RGB(int rt, int gt, int bt)
        {
            return rt | (gt << 8) | (bt << 16);
        }

        /// <summary>
        /// Total pixel span for totalCnt rows is height times a factor for r, divided by interval.
        /// The factors are 1, 2, 5, 10 and 20 for r 0 to 4; for r 5 the factor is 40 when totalCnt
        /// is within 10 of 20000 and 50 otherwise. For example, r 1 with interval 5 gives height *
        /// 2 / 5 = height / 2.5.
        /// </summary>
        private float getRecHeight(int r, float interval, float height, int totalCnt)
        {

            float recHeight = 0;
            switch (r)
            {
                // For r 0 to 4, any interval other than 1, 2, 5, 10 or 20 is treated as 50.
                case 0:
                    if (interval == 1)
                    {
                        recHeight = height;
                    }
                    else if (interval == 2)
                    {
                        recHeight = height / 2;
                    }
                    else if (interval == 5)
                    {
                        recHeight = height / 5;
                    }
                    else if (interval == 10)
                    {
                        recHeight = height / 10;
                    }
                    else if (interval == 20)
                    {
                        recHeight = height / 20;
                    }
                    else
                    {
                        recHeight = height / 50;
                    }
                    break;
                case 1:
                    if (interval == 1)
                    {
                        recHeight = height * 2;
                    }
                    else if (interval == 2)
                    {
                        recHeight = height;
                    }
                    else if (interval == 5)
                    {
                        recHeight = height / 2.5f;
                    }
                    else if (interval == 10)
                    {
                        recHeight = height / 5;
                    }
                    else if (interval == 20)
                    {
                        recHeight = height / 10;
                    }
                    else
                    {
                        recHeight = height / 25;
                    }
                    break;
                case 2:
                    if (interval == 1)
                    {
                        recHeight = height * 5;
                    }
                    else if (interval == 2)
                    {
                        recHeight = height * 2.5f;
                    }
                    else if (interval == 5)
                    {
                        recHeight = height;
                    }
                    else if (interval == 10)
                    {
                        recHeight = height / 2f;
                    }
                    else if (interval == 20)
                    {
                        recHeight = height / 4;
                    }
                    else
                    {
                        recHeight = height / 10;
                    }
                    break;
                case 3:
                    if (interval == 1)
                    {
                        recHeight = height * 10;
                    }
                    else if (interval == 2)
                    {
                        recHeight = height * 5;
                    }
                    else if (interval == 5)
                    {
                        recHeight = height * 2;
                    }
                    else if (interval == 10)
                    {
                        recHeight = height;
                    }
                    else if (interval == 20)
                    {
                        recHeight = height / 2;
                    }
                    else
                    {
                        recHeight = height / 5;
                    }
                    break;
                case 4:
                    if (interval == 1)
                    {
                        recHeight = height * 20;
                    }
                    else if (interval == 2)
                    {
                        recHeight = height * 10;
                    }
                    else if (interval == 5)
                    {
                        recHeight = height * 4;
                    }
                    else if (interval == 10)
                    {
                        recHeight = height * 2;
                    }
                    else if (interval == 20)
                    {
                        recHeight = height;
                    }
                    else
                    {
                        recHeight = height / 2.5f;
                    }
                    break;
                case 5:
                    // For r 5, intervals other than the six tick values return 0. An r outside 0
                    // to 5 also returns 0, which puts every cell of that sample on rec.Top.
                    if (Math.Abs(totalCnt - 20000) < 10)
                    {
                        if (interval == 1)
                        {
                            recHeight = height * 40;
                        }
                        else if (interval == 2)
                        {
                            recHeight = height * 20;
                        }
                        else if (interval == 5)
                        {
                            recHeight = height * 8;
                        }
                        else if (interval == 10)
                        {
                            recHeight = height * 4;
                        }
                        else if (interval == 20)
                        {
                            recHeight = height * 2;
                        }
                        else if (interval == 50)
                        {
                            recHeight = height / 1.25f;
                        }
                    }
                    else
                    {
                        if (interval == 1)
                        {
                            recHeight = height * 50;
                        }
                        else if (interval == 2)
                        {
                            recHeight = height * 25;
                        }
                        else if (interval == 5)
                        {
                            recHeight = height * 10;
                        }
                        else if (interval == 10)
                        {
                            recHeight = height * 5;
                        }
                        else if (interval == 20)
                        {
                            recHeight = height * 2.5f;
                        }
                        else if (interval == 50)
                        {
                            recHeight = height;
                        }
                    }
                    break;
            }
            return recHeight;
        }

        /// <summary>
        /// Maps r 0 to 5 to widths 1, 2, 3, 5, 10 and 20; any other r gives 1.
        /// </summary>
        private float getPoingFont(int r)//point线粗细
        {
            float recHeight = 1;
            switch (r)
            {
                case 0:
                    recHeight = 1f;
                    break;
                case 1:
                    recHeight = 2f;
                    break;
                case 2:
                    recHeight = 3f;
                    break;
                case 3:
                    recHeight = 5f;
                    break;
                case 4:
                    recHeight = 10f;
                    break;
                case 5:
                    recHeight = 20f;
                    break;

            }
            return recHeight;
        }

        public int DepthToGrayCnt(float range, float speed)
        {
            // Gives the truncated value of 150000 * range / speed. For range 2 and speed 1500:
            // 2000000 * 2 * 75 / 1500 / 1000 = 200.
            return (int)(2000000f * range * 75 / speed / 1000);
        }
        #endregion
    }
}
