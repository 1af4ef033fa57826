/*
 * Manages the depth points of an interpolation layer. It reads comma-separated point files into a
 * list, keeps grid and status flags, and recomputes the bounding box from the points on each
 * request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GARVIVEX.Spatial;
using GARVIVEX.Geometry;
using GARVIVEX.HydroNav.Common.Project;
using GARVIVEX.HydroNav.Common.Sounding;
using GARVIVEX.HydroNav.Common.Attribution;
using GARVIVEX.Common.Settings;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using GARVIVEX.Common;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// 水深插值图层管理类
    /// </summary>
    public class PColorDataManager : BaseDataManager
    {
        private List<DColorPoint> _dcList = new List<DColorPoint>();
        private List<DColorPoint> _pcolorGridPointList;
        private float _gridPadding = 5.0f;
        private bool _createGridCommond = false;
        private bool _calDistanceFlag = false;
        /// <summary>
        /// These flags are static, so they are shared by every instance, not only by Instance.
        /// </summary>
        private static bool _createDrawOverFlag = false;
        private static bool _createTriangOverFlag = false;
        private static bool _createDataOverFlag = false;

        /// <summary>
        /// The constructor is public, so other instances can exist beside this one; each has its
        /// own point list but shares the static flags.
        /// </summary>
        private static PColorDataManager _instance = new PColorDataManager();

        public PColorDataManager()
        { }
        public static PColorDataManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 水深插值点列表
        /// </summary>
        public List<DColorPoint> DcList
        {
            get
            {
                return _dcList;
            }
            set { _dcList = value; }
        }
        public List<DColorPoint> PcolorGridPointList
        {
            get
            {
                return _pcolorGridPointList;
            }
            set { _pcolorGridPointList = value; }
        }
        public float GridPadding
        {
            get
            {
                return _gridPadding;
            }
            set { _gridPadding = value; }
        }
        public bool CreateGridCommond
        {
            get
            {
                return _createGridCommond;
            }
            set { _createGridCommond = value; }
        }
        public bool CalDistanceFlag
        {
            get
            {
                return _calDistanceFlag;
            }
            set { _calDistanceFlag = value; }
        }
        public static bool CreateDrawOverFlag
        {
            get { return _createDrawOverFlag; }
            set { _createDrawOverFlag = value; }
        }
        public static bool CreateTriangOverFlag
        {
            get { return _createTriangOverFlag; }
            set { _createTriangOverFlag = value; }
        }
        public static bool CreateDataOverFlag
        {
            get { return _createDataOverFlag; }
            set { _createDataOverFlag = value; }
        }

        /// <summary>
        /// 获取水深点集合边界。
        /// </summary>
        public override GeoBoundary Boundary
        {
            get
            {
                // The box is rebuilt from scratch on every read, so its cost grows with the number
                // of points, and an empty list leaves it just reset.
                _bound.Reset();
                for (int i = 0; i < _dcList.Count; i++)
                {
                    DColorPoint dc = _dcList[i];
                    UpdateBoundary(dc.X, dc.Y);
                }
                return _bound;
            }
        }
        //导入水深点
        public bool ReadInfo(StreamReader sr, ref List<DColorPoint> _dcList)
        {
            string str;
            int i = 0;
            // The _dcList parameter hides the field, so points go into the caller's list, not
            // necessarily the manager's.
            char[] delm = new char[] { ',' };
            DColorPoint dc;
            // 纬度，经度，高程
            double BLatitude, BLongitude, EllipsoidHeight;
            double xtemp = 0;
            double ytemp = 0;
            double ztemp = 0;
            // Reading stops at the first line that fits neither format, so a header line ends the
            // import before any point is read.
            while ((str = sr.ReadLine()) != null)
            {
                i++;
                string[] token = str.Split(delm);


                int point_num;
                // A line needs exactly four comma-separated fields. The first field, with "gj"
                // removed, must be an integer, so "gj12" gives point 12.
                if (4 == token.Length &&
                    int.TryParse(token[0].Replace("gj", ""), out point_num) &&
                    CoordinatesConverter.TranDMSToRadian(token[1], out BLatitude) &&
                    CoordinatesConverter.TranDMSToRadian(token[2], out BLongitude) &&
                    double.TryParse(token[3], out EllipsoidHeight)
                    )
                {
                    // This branch runs only when both angles parse through TranDMSToRadian; the
                    // point is then stored in projected coordinates.
                    CoordinatesConverter.ConvertToProjectCoordinate(BLatitude, BLongitude, EllipsoidHeight, ref xtemp, ref ytemp, ref ztemp);
                    dc = new DColorPoint(point_num, xtemp, ytemp, ztemp);
                    _dcList.Add(dc);
                }
                else if (4 == token.Length &&
                         int.TryParse(token[0].Replace("gj", ""), out point_num) &&
                         double.TryParse(token[1].Trim(), out BLatitude) &&
                         double.TryParse(token[2].Trim(), out BLongitude) &&
                         double.TryParse(token[3].Trim(), out EllipsoidHeight)
                    )
                {
                    // Plain numbers are stored exactly as read, with no projection, so X holds the
                    // second field and Y the third.
                    dc = new DColorPoint(point_num, BLatitude, BLongitude, EllipsoidHeight);
                    _dcList.Add(dc);
                }
                else
                    break;
            }

            // The check covers the whole list, so points already in it before the call also make
            // this return true.
            if (_dcList.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
