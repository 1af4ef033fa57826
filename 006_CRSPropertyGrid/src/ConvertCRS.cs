/*
 * Converts angles between radians, degree-minute-second parts and text through the AngleCLR
 * wrapper, parses DMS strings that may end in a hemisphere letter, maps UTM zones to and from
 * central meridians, and translates a CRSProperty to and from a branoVio.CRSTreeBRANOVIO record
 * field by field. The four AngleCLR helpers create a wrapper, feed it one value, format or read
 * it, and dispose it in finally; on an exception they show a message box and return an empty
 * string or 0.0. The two record converters are near mirrors: enum choices become small integer
 * method codes and grid file extensions become model codes, and the reverse turns those codes
 * back, returning null on any exception. Geoid and plane grid file paths are built from the
 * application base directory plus a "Geoid\\" subfolder.
 */
using CRSCLR;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static CRSPropertyGrid.ConstantCRS;

namespace CRSPropertyGrid
{
    /// <summary>
    /// Stateless helpers; every member is static and no fields are kept between calls.
    /// </summary>
    public class ConvertCRS
    {
        /// <summary>
        /// Loads the value as radians, then calls radianToReg before formatting; AngleRegToStr and
        /// AngleToStr skip that call. The output follows the latitude-or-longitude type and style
        /// passed in, at PrecisionSec precision. On any exception the message box appears and "" is
        /// returned.
        /// </summary>
        public static string RadinToStr(double angle, AngleCLR.LATORLON angletype, AngleCLR.ANGSTYLE strFormat)
        {
            string strResult = "";
            // Declared outside the try so finally can see it; it stays null if the constructor
            // throws, and the null check then skips Dispose.
            AngleCLR angCtrl = null;
            try
            {
                angCtrl = new AngleCLR();
                angCtrl.setRadian(angle);
                angCtrl.radianToReg();
                
                strResult= angCtrl.angToStr(angletype, strFormat, PrecisionFormatCLR.PrecisionSec);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { if (angCtrl != null)angCtrl.Dispose(); }
            
            return strResult;
        }

        /// <summary>
        /// Builds the angle from separate degree, minute and second parts through setAngleReg, then
        /// formats it like RadinToStr, at second precision. A failure returns "" after the message
        /// box.
        /// </summary>
        public static string AngleRegToStr(int degree,int minut,double second, AngleCLR.LATORLON angletype, AngleCLR.ANGSTYLE strFormat)
        {
            string strResult = "";
            AngleCLR angCtrl = null;
            try
            {
                angCtrl = new AngleCLR();
                angCtrl.setAngleReg(degree, minut, second);
                
                strResult = angCtrl.angToStr(angletype, strFormat, PrecisionFormatCLR.PrecisionSec);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { if (angCtrl != null) angCtrl.Dispose(); }

            return strResult;
        }

        /// <summary>
        /// Same pattern as RadinToStr, but the value goes in through setAngle, with no radianToReg
        /// step, so its unit is whatever setAngle expects.
        /// </summary>
        public static string AngleToStr(double angle, AngleCLR.LATORLON angletype, AngleCLR.ANGSTYLE strFormat)
        {
            string strResult = "";
            AngleCLR angCtrl = null;
            try
            {
                angCtrl = new AngleCLR();
                angCtrl.setAngle(angle);

                strResult = angCtrl.angToStr(angletype, strFormat, PrecisionFormatCLR.PrecisionSec);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { if (angCtrl != null) angCtrl.Dispose(); }

            return strResult;
        }

        /// <summary>
        /// Parses text in the given style into the wrapper and reads it back as radians. If parsing
        /// throws, the message box shows and 0.0 comes back, the same value a real zero angle
        /// gives.
        /// </summary>
        public static double StrToRadin(string angleStr, AngleCLR.ANGSTYLE strFormat)
        {
            double angrdi = 0.0;
            AngleCLR angCtrl = null;
            try
            {
                angCtrl = new AngleCLR();
                angCtrl.strToAngValue(angleStr, strFormat);
                angrdi = angCtrl.getRadian();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { if (angCtrl != null) angCtrl.Dispose(); }
            return angrdi;
        }

        /// <summary>
        /// Parses degree, minute and second text into radians without going through AngleCLR,
        /// reporting success through the return value instead of a message box. A trailing N or E
        /// keeps the sign positive, S or W makes it negative, and the letter may be either case. A
        /// null s throws at Trim and does not return false.
        /// </summary>
        public static bool IsValidDMSValue(string s,out double val)
        {
            int sign = 1;
            string s2 = s.Trim();
            // Empty or whitespace-only input fails with val set to 0 before any suffix handling.
            if (string.IsNullOrWhiteSpace(s2))
            {
                val =0;
                return false;
            }

            // The last character is wrapped in a one-character string so ToUpper can compare it
            // with the letters. Only that character is stripped, so "30:15:10 N" leaves "30:15:10
            // " with its trailing space.
            var str0 = new String(s2.Last(), 1);
            if(str0.ToUpper()=="N" || str0.ToUpper()=="E")
            {
                sign = 1;
                s2 = s2.Substring(0, s2.Length - 1);
            }
            else if (str0.ToUpper() == "S" || str0.ToUpper() == "W")
            {
                // A W or S suffix flips the sign, which multiplies the whole value in the final
                // sum.
                sign =- 1;
                s2 = s2.Substring(0, s2.Length - 1);
            }

            // Degree is one or more digits after an optional sign. Minute and second are 0 to 59
            // with one or two digits, and the second may carry a fraction. Each separator is
            // exactly one character that is neither a digit nor a dot, so ':', ' ', '°' and '\''
            // all work. The pattern is anchored only at the start, so text after the seconds, such
            // as a closing quote or space, is ignored. For example, "30°15'10.5\"" matches.
            string pattern = "^(?<degree>[+|-]?\\d+)[^\\d\\.](?<minute>[0-5]?\\d)[^\\d\\.](?<second>[0-5]?\\d(\\.\\d+)?)";
            // A string that does not match, such as one with a minute of 60 or with two separators
            // in a row, falls through to val = 0 and false.
            var m = Regex.Match(s2, pattern);
            if (m.Success)
            {
                // The degree keeps its sign here, but the sum below uses Math.Abs, so the sign is
                // applied only once, through the sign variable.
                long degree = long.Parse(m.Groups["degree"].Value);
                int minute = int.Parse(m.Groups["minute"].Value);
                // InvariantCulture makes the dot the decimal separator whatever the thread culture
                // is, so "10.5" parses the same on every machine.
                double second = double.Parse(m.Groups["second"].Value, System.Globalization.CultureInfo.InvariantCulture);
                // A negative degree forces a negative sign even with an N or E suffix, including
                // a degree of -0 such as "-0:30:00".
                if (m.Groups["degree"].Value.StartsWith("-"))
                    sign = -1;

                // Worked example: "120:30:36W" gives sign -1, degree 120, minute 30 and second 36,
                // so 120 + 0.5 + 0.01 = 120.51 degrees, which times π/180 gives about -2.1033
                // radians.
                val= (Math.Abs(degree) + minute / 60.0 + second / 3600.0) * sign * Math.PI / 180.0;
                return true;
            }
            val = 0;
            return false;
        }

        /// <summary>
        /// Central meridian in degrees of a 6-degree UTM zone, zone*6 - 183. Zone 31 gives 3 and
        /// zone 1 gives -177. The zone number is not range-checked.
        /// </summary>
        public static double UTMZoneToAngle(int zone)
        {
            return zone * 6 - 180.0 - 3.0;
        }

        /// <summary>
        /// Inverse of UTMZoneToAngle with l0 in degrees. The expression equals floor((l0 + 186) /
        /// 6), so every longitude in [0, 6) lands in zone 31 and -0.1 lands in zone 30. The input
        /// is not range-checked, so 180 yields 61.
        /// </summary>
        public static int AngleToUTMZone(double l0)
        {
            return (int)(Math.Floor((l0 + 183) / 6 + 0.5));
        }

        /// <summary>
        /// Copies every grid property section into a new storage record, turning enums and file
        /// names into the integer codes the record uses. CRSTreeBRANOVIOToCRSProperty decodes those
        /// codes, so the two tables must change together. A null prop or any exception, such as a
        /// null sub-section or file name, returns null.
        /// </summary>
        public static branoVio.CRSTreeBRANOVIO CRSPropertyToCRSTreeBRANOVIO(CRSProperty prop)
        {
            try
            {
                if (prop == null) return null;
                var crs = new branoVio.CRSTreeBRANOVIO();
                crs.appName = prop.StrName;

                // A flag value of 0 means north, east or north-based azimuth. Any other value, not
                // only 1, stores false.
                crs.cRSDefZALNOLOR.isNorthPositive = prop.CRSDefInfo.XPositive == 0 ? true : false;
                crs.cRSDefZALNOLOR.isEastPositive = prop.CRSDefInfo.YPositive == 0 ? true : false;
                crs.cRSDefZALNOLOR.isAziNorth = prop.CRSDefInfo.AzimuthDef == 0 ? true : false;

                // The source and destination ellipsoids are copied into separate new objects with
                // the same four fields each, name, index, semi-major axis and inverse flattening.
                var srcelps = new branoVio.EllipsoidBRANOVIO();
                srcelps.name = prop.EllipsoidsInfo.SrcElpsoid.ElpsName;
                srcelps.semiMajor = prop.EllipsoidsInfo.SrcElpsoid.SemiMajor;
                srcelps.index = prop.EllipsoidsInfo.SrcElpsoid.ElpsIndex;
                srcelps.invFlattening = prop.EllipsoidsInfo.SrcElpsoid.FlatInv;
                crs.datumZALNOLOR.srcEllipsoidZALNOLOR = srcelps;

                var dstelps = new branoVio.EllipsoidBRANOVIO();
                dstelps.name = prop.EllipsoidsInfo.DstElpsoid.ElpsName;
                dstelps.index = prop.EllipsoidsInfo.DstElpsoid.ElpsIndex;
                dstelps.invFlattening = prop.EllipsoidsInfo.DstElpsoid.FlatInv;
                dstelps.semiMajor = prop.EllipsoidsInfo.DstElpsoid.SemiMajor;
                crs.datumZALNOLOR.dstEllipsoidZALNOLOR = dstelps;

                var projarg = new branoVio.ProjBRANOVIO();
                projarg.zone = prop.ProjectionInfo.Zone;
                projarg.stdLat2 = prop.ProjectionInfo.StdParallel2;
                projarg.stdLat1 = prop.ProjectionInfo.StdParallel1;
                projarg.skewOrig = prop.ProjectionInfo.SkewOrig;
                projarg.method = prop.ProjectionInfo.ProjWay;
                projarg.north0 = prop.ProjectionInfo.FalseNorth;
                projarg.ovride = prop.ProjectionInfo.Ovrride;
                projarg.phi1 = prop.ProjectionInfo.Phi1;
                projarg.phi2 = prop.ProjectionInfo.Phi2;
                projarg.projHeight = prop.ProjectionInfo.ProjHeight;
                projarg.scale = prop.ProjectionInfo.Scale;
                projarg.avgLat = prop.ProjectionInfo.AverageLat;
                projarg.azimuth = prop.ProjectionInfo.Azimuth;
                projarg.aziOrig = prop.ProjectionInfo.AziOrig;
                projarg.east0 = prop.ProjectionInfo.FalseEast;
                projarg.garmmac = prop.ProjectionInfo.Garmmac;
                projarg.garmmacCorrect = prop.ProjectionInfo.GarmmacCorrect;
                // Any hemisphere other than an uppercase 'N', including 'n', is stored as 'S'. The
                // character code is then narrowed to short.
                projarg.hemisphere = (short)(prop.ProjectionInfo.Hemisphere == 'N' ? 'N' : 'S');
                projarg.lam1 = prop.ProjectionInfo.Lam1;
                projarg.lam2 = prop.ProjectionInfo.Lam2;
                projarg.lat0 = prop.ProjectionInfo.OriginalLat;
                projarg.lon0 = prop.ProjectionInfo.CentralMeridian;
                crs.cRSDefZALNOLOR.projZALNOLOR = projarg;

                var dttransarg = new branoVio.DatumTransBRANOVIO();
                dttransarg.method = prop.DatumTransInfo.DatumTransModel;
                dttransarg.dx = prop.DatumTransInfo.Dt_dx;
                dttransarg.dy = prop.DatumTransInfo.Dt_dy;
                dttransarg.dz = prop.DatumTransInfo.Dt_dz;
                dttransarg.rx = prop.DatumTransInfo.Dt_rx;
                dttransarg.ry = prop.DatumTransInfo.Dt_ry;
                dttransarg.rz = prop.DatumTransInfo.Dt_rz;
                dttransarg.scale = prop.DatumTransInfo.Dt_scale;
                crs.datumZALNOLOR.datumTransZALNOLOR=dttransarg;

                var horiadjarg = new branoVio.HoriAdjBRANOVIO();
                // Codes are HorizAdjNone = 0, HorizAdjFourParas = 1, and 2 for any other model.
                // The reverse reads every code other than 0 or 1 as HorizAdjTGO.
                horiadjarg.method = prop.HorizAdjInfo.HorizAdjModel == HorizontalAdjModelCLR.HorizAdjNone ? 0 :
                    prop.HorizAdjInfo.HorizAdjModel == HorizontalAdjModelCLR.HorizAdjFourParas ? 1 : 2;
                horiadjarg.orgX = prop.HorizAdjInfo.Ha_x0;
                horiadjarg.orgY = prop.HorizAdjInfo.Ha_y0;
                horiadjarg.rotate = prop.HorizAdjInfo.Ha_dr;
                horiadjarg.scale = prop.HorizAdjInfo.Ha_scale;
                horiadjarg.deltX = prop.HorizAdjInfo.Ha_dx;
                horiadjarg.deltY = prop.HorizAdjInfo.Ha_dy;
                crs.cRSDefZALNOLOR.horiAdjZALNOLOR=horiadjarg;

                var vertadjarg = new branoVio.VertlAdjBRANOVIO();
                // Codes are None 0, Fixed 1, Plane 2, Curve 3, and 4 for anything else. The
                // reverse maps every value above 3 to VertAdjTGO.
                vertadjarg.method = prop.VertAdjInfo.FittingAlgorithm == VerticalAdjModelCLR.VertAdjNone ? 0 :
                    prop.VertAdjInfo.FittingAlgorithm == VerticalAdjModelCLR.VertAdjFixed ? 1 :
                    prop.VertAdjInfo.FittingAlgorithm == VerticalAdjModelCLR.VertAdjPlane ? 2 :
                    prop.VertAdjInfo.FittingAlgorithm == VerticalAdjModelCLR.VertAdjCurve ? 3 : 4;
                vertadjarg.orgX = prop.VertAdjInfo.OrgX;
                vertadjarg.orgY = prop.VertAdjInfo.OrgY;
                vertadjarg.slopX = prop.VertAdjInfo.SlopeX;
                vertadjarg.slopY = prop.VertAdjInfo.SlopeY;
                vertadjarg.coeffA = prop.VertAdjInfo.CoeffA;
                vertadjarg.coeffB = prop.VertAdjInfo.CoeffB;
                vertadjarg.coeffC = prop.VertAdjInfo.CoeffC;
                vertadjarg.coeffD = prop.VertAdjInfo.CoeffD;
                vertadjarg.coeffE = prop.VertAdjInfo.CoeffE;
                vertadjarg.coeffF = prop.VertAdjInfo.CoeffF;
                vertadjarg.x0 = prop.VertAdjInfo.OrgX0;
                vertadjarg.y0 = prop.VertAdjInfo.OrgY0;
                vertadjarg.deltH = prop.VertAdjInfo.DeltH;
                crs.cRSDefZALNOLOR.vertlAdjZALNOLOR=vertadjarg;

                var ptadjarg = new branoVio.PointAdjBRANOVIO();
                // The method code is fixed at 1 whatever the property holds, and the reverse
                // conversion does not read it back.
                ptadjarg.method = 1;
                ptadjarg.deltN = prop.PointAdjInfo.DeltN;
                ptadjarg.deltE = prop.PointAdjInfo.DeltE;
                ptadjarg.delth = prop.PointAdjInfo.Delth;
                crs.cRSDefZALNOLOR.pointAdjZALNOLOR=ptadjarg;

                var geoidarg = new branoVio.GeoidBRANOVIO();
                // Geoid and plane grid files are expected under a "Geoid\\" folder joined directly
                // onto the base directory string.
                var ggfparamPath = System.AppDomain.CurrentDomain.BaseDirectory + "Geoid\\";
                var ggffilePath = ggfparamPath;

                // Full path of the geoid model. It is used only when a geoid is enabled and the
                // file exists on disk.
                ggffilePath += prop.GeoidInfo.GeoidModelName;
                // The record starts out naming the datum model file. The geoid block below
                // replaces fileName, but it replaces fileFullName only when the geoid file exists,
                // so a missing geoid file leaves the datum file's full path alongside the geoid's
                // name.
                geoidarg.fileFullName = ggfparamPath + prop.DatumTransInfo.DatumModelName;
                geoidarg.fileName = prop.DatumTransInfo.DatumModelName;
                // The type and heightIndicator set for these two exact datum file names stay in
                // place even when the geoid block later changes fileName.
                if (geoidarg.fileName == "hungarianeov2014_dh.grd")
                {
                    geoidarg.type = 1;
                    geoidarg.heightIndicator = 1;
                }
                else if (geoidarg.fileName == "OSTN15_OSGM15_DataFile.OSGB") geoidarg.type = 1;
                if (prop.GeoidInfo.IsGeoidUsed == true)
                {
                    geoidarg.fileName = prop.GeoidInfo.GeoidModelName;
                    if (System.IO.File.Exists(ggffilePath))
                    {
                        geoidarg.fileFullName = ggffilePath;
                    }
                    // The extension test is case-insensitive through ToUpper, and the order of the
                    // checks fixes the codes 2 to 20. For example, "model.Gtx" gives 20. An
                    // extension missing from the list leaves model as the record's default, and
                    // code 1 is never produced.
                    if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".GGF")) geoidarg.model = 2;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".GRD")) geoidarg.model = 3;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".NGS")) geoidarg.model = 4;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".GSF")) geoidarg.model = 5;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".GRI")) geoidarg.model = 6;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".ASC")) geoidarg.model = 7;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".STG")) geoidarg.model = 8;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".GBL")) geoidarg.model = 9;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".GXY")) geoidarg.model = 10;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".OSGB")) geoidarg.model = 11;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".CGD")) geoidarg.model = 12;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".JASC")) geoidarg.model = 13;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".BYN")) geoidarg.model = 14;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".GDF")) geoidarg.model = 15;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".XML")) geoidarg.model = 16;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".GRT")) geoidarg.model = 17;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".RES")) geoidarg.model = 18;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".DATCZ")) geoidarg.model = 19;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".GTX")) geoidarg.model = 20;
                    else if (prop.GeoidInfo.GeoidModelName.ToUpper().EndsWith(".NEGRID"))
                    {
                        // Only the NEGRID format also sets heightIndicator, alongside its model
                        // code of 21.
                        geoidarg.model = 21;
                        geoidarg.heightIndicator = 1;
                    }
                }
                else
                {
                    // Model 0 marks the geoid as unused, and the reverse conversion reads
                    // IsGeoidUsed back from exactly this value.
                    geoidarg.model = 0;
                }
                // The interpolation method is copied whether or not a geoid is in use.
                geoidarg.interpMethod = prop.GeoidInfo.InterpMethod;
                crs.geoidZALNOLOR = geoidarg;

                var planegridarg = new branoVio.PlaneGridBRANOVIO();
                // Both plane grid paths are built without checking that the files exist, unlike
                // the geoid path above.
                var nmlfilePath = System.AppDomain.CurrentDomain.BaseDirectory + "Geoid\\" + prop.PlaneGridInfo.PlaneNorthModelName;
                var emlfilePath = System.AppDomain.CurrentDomain.BaseDirectory + "Geoid\\" + prop.PlaneGridInfo.PlaneEastModelName;

                planegridarg.fileName1 = prop.PlaneGridInfo.PlaneNorthModelName;
                planegridarg.fileName2 = prop.PlaneGridInfo.PlaneEastModelName;
                planegridarg.fileFullName1 = nmlfilePath;
                planegridarg.fileFullName2 = emlfilePath;
                planegridarg.interpMethod = prop.PlaneGridInfo.PlaneInterpMethod;
                // All these checks look at the east model name only. The exact-name tests and the
                // .DATCZ test are case-sensitive here, unlike the ToUpper test below, so "x.datcz"
                // does not get plusFlag -1.
                if (prop.PlaneGridInfo.PlaneEastModelName == "CzechJTSKGrid_dx_v1005.grd" ||
                    prop.PlaneGridInfo.PlaneEastModelName == "CzechJTSKGrid_dy_v1005.grd" ||
                    prop.PlaneGridInfo.PlaneEastModelName.EndsWith(".DATCZ"))
                    planegridarg.plusFlag = -1;
                else if (prop.PlaneGridInfo.PlaneEastModelName == "OSTN15_OSGM15_DataFile.OSGB")
                    planegridarg.xyInOneFile = true;

                if (prop.PlaneGridInfo.IsPlaneGridUsed == true)
                {
                    // Codes 1 to 6 follow the extension table. Any other extension, including
                    // .DATCZ, gets 7, which the reverse decodes as "DATCZ", so an unlisted
                    // extension reads back as DATCZ.
                    if (prop.PlaneGridInfo.PlaneEastModelName.ToUpper().EndsWith(".DAT")) planegridarg.model = 1;
                    else if (prop.PlaneGridInfo.PlaneEastModelName.ToUpper().EndsWith(".GRD")) planegridarg.model = 2;
                    else if (prop.PlaneGridInfo.PlaneEastModelName.ToUpper().EndsWith(".PXY")) planegridarg.model = 3;
                    else if (prop.PlaneGridInfo.PlaneEastModelName.ToUpper().EndsWith(".CGD")) planegridarg.model = 4;
                    else if (prop.PlaneGridInfo.PlaneEastModelName.ToUpper().EndsWith(".OSGB")) planegridarg.model = 5;
                    else if (prop.PlaneGridInfo.PlaneEastModelName.ToUpper().EndsWith(".GRT")) planegridarg.model = 6;
                    else planegridarg.model = 7;
                }
                else planegridarg.model = 0;
                // The geoid and plane grid sections hang off the root record, while the adjustment
                // and projection sections sit under cRSDefZALNOLOR.
                crs.planeGridZALNOLOR = planegridarg;
                return crs;
            }
            catch { return null; }
        }

        /// <summary>
        /// Rebuilds the property object from a storage record, mirroring
        /// CRSPropertyToCRSTreeBRANOVIO. Any exception, including a missing sub-record, yields null.
        /// </summary>
        public static CRSProperty CRSTreeBRANOVIOToCRSProperty(branoVio.CRSTreeBRANOVIO crsTree)
        {
            try
            {
                if (crsTree == null) return null;
                var crs = new CRSProperty();
                crs.StrName = crsTree.appName;

                // Inverse of the forward flags: true becomes 0 and false becomes 1. A forward
                // value such as 2 therefore comes back as 1.
                crs.CRSDefInfo.XPositive = crsTree.cRSDefZALNOLOR.isNorthPositive == true ? 0 : 1;
                crs.CRSDefInfo.YPositive = crsTree.cRSDefZALNOLOR.isEastPositive == true ? 0 : 1;
                crs.CRSDefInfo.AzimuthDef = crsTree.cRSDefZALNOLOR.isAziNorth == true ? 0 : 1;

                crs.EllipsoidsInfo.SrcElpsoid.ElpsName =crsTree.datumZALNOLOR.srcEllipsoidZALNOLOR.name;
                crs.EllipsoidsInfo.SrcElpsoid.SemiMajor = crsTree.datumZALNOLOR.srcEllipsoidZALNOLOR.semiMajor;
                crs.EllipsoidsInfo.SrcElpsoid.ElpsIndex = crsTree.datumZALNOLOR.srcEllipsoidZALNOLOR.index;
                crs.EllipsoidsInfo.SrcElpsoid.FlatInv = crsTree.datumZALNOLOR.srcEllipsoidZALNOLOR.invFlattening;

                crs.EllipsoidsInfo.DstElpsoid.ElpsName = crsTree.datumZALNOLOR.dstEllipsoidZALNOLOR.name;
                crs.EllipsoidsInfo.DstElpsoid.ElpsIndex = crsTree.datumZALNOLOR.dstEllipsoidZALNOLOR.index;
                crs.EllipsoidsInfo.DstElpsoid.FlatInv = crsTree.datumZALNOLOR.dstEllipsoidZALNOLOR.invFlattening;
                crs.EllipsoidsInfo.DstElpsoid.SemiMajor = crsTree.datumZALNOLOR.dstEllipsoidZALNOLOR.semiMajor;

                // The stored zone and ovride are narrowed to short to fit the property.
                crs.ProjectionInfo.Zone = (short)crsTree.cRSDefZALNOLOR.projZALNOLOR.zone;
                crs.ProjectionInfo.StdParallel2 = crsTree.cRSDefZALNOLOR.projZALNOLOR.stdLat2;
                crs.ProjectionInfo.StdParallel1 = crsTree.cRSDefZALNOLOR.projZALNOLOR.stdLat1;
                crs.ProjectionInfo.SkewOrig = crsTree.cRSDefZALNOLOR.projZALNOLOR.skewOrig;
                crs.ProjectionInfo.ProjWay = crsTree.cRSDefZALNOLOR.projZALNOLOR.method;
                crs.ProjectionInfo.FalseNorth = crsTree.cRSDefZALNOLOR.projZALNOLOR.north0;
                crs.ProjectionInfo.Ovrride = (short)crsTree.cRSDefZALNOLOR.projZALNOLOR.ovride;
                crs.ProjectionInfo.Phi1 = crsTree.cRSDefZALNOLOR.projZALNOLOR.phi1;
                crs.ProjectionInfo.Phi2 = crsTree.cRSDefZALNOLOR.projZALNOLOR.phi2;
                crs.ProjectionInfo.ProjHeight = crsTree.cRSDefZALNOLOR.projZALNOLOR.projHeight;
                crs.ProjectionInfo.Scale = crsTree.cRSDefZALNOLOR.projZALNOLOR.scale;
                crs.ProjectionInfo.AverageLat = crsTree.cRSDefZALNOLOR.projZALNOLOR.avgLat;
                crs.ProjectionInfo.Azimuth = crsTree.cRSDefZALNOLOR.projZALNOLOR.azimuth;
                crs.ProjectionInfo.AziOrig = crsTree.cRSDefZALNOLOR.projZALNOLOR.aziOrig;
                crs.ProjectionInfo.FalseEast = crsTree.cRSDefZALNOLOR.projZALNOLOR.east0;
                crs.ProjectionInfo.Garmmac = crsTree.cRSDefZALNOLOR.projZALNOLOR.garmmac;
                crs.ProjectionInfo.GarmmacCorrect = crsTree.cRSDefZALNOLOR.projZALNOLOR.garmmacCorrect;
                // The stored short is compared with 'N'. Any other code, including lowercase 'n',
                // reads back as 'S'.
                crs.ProjectionInfo.Hemisphere = crsTree.cRSDefZALNOLOR.projZALNOLOR.hemisphere == 'N' ? 'N' : 'S';
                crs.ProjectionInfo.Lam1 = crsTree.cRSDefZALNOLOR.projZALNOLOR.lam1;
                crs.ProjectionInfo.Lam2 = crsTree.cRSDefZALNOLOR.projZALNOLOR.lam2;
                crs.ProjectionInfo.OriginalLat = crsTree.cRSDefZALNOLOR.projZALNOLOR.lat0;
                crs.ProjectionInfo.CentralMeridian = crsTree.cRSDefZALNOLOR.projZALNOLOR.lon0;

                // The datum transformation method is passed through as a number, with no table,
                // unlike the adjustment methods.
                crs.DatumTransInfo.DatumTransModel = (short)crsTree.datumZALNOLOR.datumTransZALNOLOR.method;
                crs.DatumTransInfo.Dt_dx = crsTree.datumZALNOLOR.datumTransZALNOLOR.dx;
                crs.DatumTransInfo.Dt_dy= crsTree.datumZALNOLOR.datumTransZALNOLOR.dy;
                crs.DatumTransInfo.Dt_dz = crsTree.datumZALNOLOR.datumTransZALNOLOR.dz;
                crs.DatumTransInfo.Dt_rx = crsTree.datumZALNOLOR.datumTransZALNOLOR.rx;
                crs.DatumTransInfo.Dt_ry = crsTree.datumZALNOLOR.datumTransZALNOLOR.ry;
                crs.DatumTransInfo.Dt_rz = crsTree.datumZALNOLOR.datumTransZALNOLOR.rz;
                crs.DatumTransInfo.Dt_scale = crsTree.datumZALNOLOR.datumTransZALNOLOR.scale;

                // The datum model name and the geoid model name both come from geoidZALNOLOR.fileName.
                // When a geoid was in use, the datum name reads back as the geoid file name.
                crs.DatumTransInfo.DatumModelName = crsTree.geoidZALNOLOR.fileName;

                // Decodes the forward codes: 0 is None, 1 is FourParas, and any other value is
                // TGO.
                crs.HorizAdjInfo.HorizAdjModel = crsTree.cRSDefZALNOLOR.horiAdjZALNOLOR.method == 0 ? CRSCLR.HorizontalAdjModelCLR.HorizAdjNone :
                    crsTree.cRSDefZALNOLOR.horiAdjZALNOLOR.method == 1 ? CRSCLR.HorizontalAdjModelCLR.HorizAdjFourParas : CRSCLR.HorizontalAdjModelCLR.HorizAdjTGO;
                crs.HorizAdjInfo.Ha_x0 = crsTree.cRSDefZALNOLOR.horiAdjZALNOLOR.orgX;
                crs.HorizAdjInfo.Ha_y0 = crsTree.cRSDefZALNOLOR.horiAdjZALNOLOR.orgY;
                crs.HorizAdjInfo.Ha_dr = crsTree.cRSDefZALNOLOR.horiAdjZALNOLOR.rotate;
                crs.HorizAdjInfo.Ha_scale = crsTree.cRSDefZALNOLOR.horiAdjZALNOLOR.scale;
                crs.HorizAdjInfo.Ha_dx = crsTree.cRSDefZALNOLOR.horiAdjZALNOLOR.deltX;
                crs.HorizAdjInfo.Ha_dy = crsTree.cRSDefZALNOLOR.horiAdjZALNOLOR.deltY;

                // Codes 0 to 3 map back to None, Fixed, Plane and Curve, and any higher code maps
                // to TGO, matching the forward fallback of 4.
                crs.VertAdjInfo.FittingAlgorithm = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.method == 0 ? CRSCLR.VerticalAdjModelCLR.VertAdjNone :
                    crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.method == 1 ? CRSCLR.VerticalAdjModelCLR.VertAdjFixed :
                    crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.method == 2 ? CRSCLR.VerticalAdjModelCLR.VertAdjPlane :
                    crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.method == 3 ? CRSCLR.VerticalAdjModelCLR.VertAdjCurve : CRSCLR.VerticalAdjModelCLR.VertAdjTGO;
                crs.VertAdjInfo.OrgX = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.orgX;
                crs.VertAdjInfo.OrgY = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.orgY;
                crs.VertAdjInfo.SlopeX = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.slopX;
                crs.VertAdjInfo.SlopeY = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.slopY;
                crs.VertAdjInfo.CoeffA = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.coeffA;
                crs.VertAdjInfo.CoeffB = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.coeffB;
                crs.VertAdjInfo.CoeffC = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.coeffC;
                crs.VertAdjInfo.CoeffD = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.coeffD;
                crs.VertAdjInfo.CoeffE = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.coeffE;
                crs.VertAdjInfo.CoeffF = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.coeffF;
                crs.VertAdjInfo.OrgX0 = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.x0;
                crs.VertAdjInfo.OrgY0 = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.y0;
                crs.VertAdjInfo.DeltH  = crsTree.cRSDefZALNOLOR.vertlAdjZALNOLOR.deltH;
                
                crs.GeoidInfo.GeoidModelName = crsTree.geoidZALNOLOR.fileName;
                // Any nonzero model code, including 1 and codes with no format below, marks the
                // geoid as used.
                crs.GeoidInfo.IsGeoidUsed = false || crsTree.geoidZALNOLOR.model == 0 ? false : true;
                // These codes must match the extension table in CRSPropertyToCRSTreeBRANOVIO. Codes
                // 1 and any value above 21 fall to Geoid_None.
                if (crsTree.geoidZALNOLOR.model == 2) crs.GeoidInfo.GeoidFormat = "GGF";
                else if (crsTree.geoidZALNOLOR.model == 3) crs.GeoidInfo.GeoidFormat = "GRD";
                else if (crsTree.geoidZALNOLOR.model == 4) crs.GeoidInfo.GeoidFormat = "NGS";
                else if (crsTree.geoidZALNOLOR.model == 5) crs.GeoidInfo.GeoidFormat = "GSF";
                else if (crsTree.geoidZALNOLOR.model == 6) crs.GeoidInfo.GeoidFormat = "GRI";
                else if (crsTree.geoidZALNOLOR.model == 7) crs.GeoidInfo.GeoidFormat = "ASC";
                else if (crsTree.geoidZALNOLOR.model == 8) crs.GeoidInfo.GeoidFormat = "STG";
                else if (crsTree.geoidZALNOLOR.model == 9) crs.GeoidInfo.GeoidFormat = "GBL";
                else if (crsTree.geoidZALNOLOR.model == 10) crs.GeoidInfo.GeoidFormat = "GXY";
                else if (crsTree.geoidZALNOLOR.model == 11) crs.GeoidInfo.GeoidFormat = "OSGB";
                else if (crsTree.geoidZALNOLOR.model == 12) crs.GeoidInfo.GeoidFormat = "CGD";
                else if (crsTree.geoidZALNOLOR.model == 13) crs.GeoidInfo.GeoidFormat = "JASC";
                else if (crsTree.geoidZALNOLOR.model == 14) crs.GeoidInfo.GeoidFormat = "BYN";
                else if (crsTree.geoidZALNOLOR.model == 15) crs.GeoidInfo.GeoidFormat = "GDF";
                else if (crsTree.geoidZALNOLOR.model == 16) crs.GeoidInfo.GeoidFormat = "XML";
                else if (crsTree.geoidZALNOLOR.model == 17) crs.GeoidInfo.GeoidFormat = "GRT";
                else if (crsTree.geoidZALNOLOR.model == 18) crs.GeoidInfo.GeoidFormat = "RES";
                else if (crsTree.geoidZALNOLOR.model == 19) crs.GeoidInfo.GeoidFormat = "DATCZ";
                else if (crsTree.geoidZALNOLOR.model == 20) crs.GeoidInfo.GeoidFormat = "GTX";
                else if (crsTree.geoidZALNOLOR.model == 21) crs.GeoidInfo.GeoidFormat = "NEGRID";
                else crs.GeoidInfo.GeoidFormat = GeoidFormatCLR.Geoid_None;
                // Copied whether the geoid is used or not, mirroring the forward conversion.
                crs.GeoidInfo.InterpMethod = crsTree.geoidZALNOLOR.interpMethod;

                crs.PlaneGridInfo.IsPlaneGridUsed = false || crsTree.planeGridZALNOLOR.model == 0 ? false : true;
                // Set before the format table because the fallback branch below overwrites it with
                // 0.
                crs.PlaneGridInfo.PlaneInterpMethod = crsTree.planeGridZALNOLOR.interpMethod;
                // Codes 1 to 7 map to format names. Code 7 is also what the forward conversion
                // gives any unlisted extension. Code 0 or an unknown code clears the format to
                // Geoid_None and the interpolation method to 0.
                if (crsTree.planeGridZALNOLOR.model == 1) crs.PlaneGridInfo.PlaneFormat = "DAT";
                else if (crsTree.planeGridZALNOLOR.model == 2) crs.PlaneGridInfo.PlaneFormat = "GRD";
                else if (crsTree.planeGridZALNOLOR.model == 3) crs.PlaneGridInfo.PlaneFormat = "PXY";
                else if (crsTree.planeGridZALNOLOR.model == 4) crs.PlaneGridInfo.PlaneFormat = "CGD";
                else if (crsTree.planeGridZALNOLOR.model == 5) crs.PlaneGridInfo.PlaneFormat = "OSGB";
                else if (crsTree.planeGridZALNOLOR.model == 6) crs.PlaneGridInfo.PlaneFormat = "GRT";
                else if (crsTree.planeGridZALNOLOR.model == 7) crs.PlaneGridInfo.PlaneFormat = "DATCZ";
                else
                {
                    crs.PlaneGridInfo.PlaneFormat = GeoidFormatCLR.Geoid_None;
                    crs.PlaneGridInfo.PlaneInterpMethod = 0;
                }

                // Only the bare file names come back. The full paths are rebuilt from the base
                // directory on the next forward conversion.
                crs.PlaneGridInfo.PlaneNorthModelName = crsTree.planeGridZALNOLOR.fileName1;
                crs.PlaneGridInfo.PlaneEastModelName = crsTree.planeGridZALNOLOR.fileName2;

                // Only the three offsets are restored, and the fixed method code the forward
                // conversion wrote is ignored.
                crs.PointAdjInfo.DeltN= crsTree.cRSDefZALNOLOR.pointAdjZALNOLOR.deltN;
                crs.PointAdjInfo.DeltE = crsTree.cRSDefZALNOLOR.pointAdjZALNOLOR.deltE;
                crs.PointAdjInfo.Delth = crsTree.cRSDefZALNOLOR.pointAdjZALNOLOR.delth;

                // A missing sub-record in crsTree throws before this point, and the catch turns it
                // into null.
                return crs;
            }
            catch { return null; }
        }
    }
}
