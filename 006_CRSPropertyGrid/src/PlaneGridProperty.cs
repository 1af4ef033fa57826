/*
 * Holds the plane grid correction settings edited in a property grid. Most settings come in pairs:
 * a hidden raw property holding the stored code or number, and a visible ...Str property
 * presenting it as localized text from a drop-down, both over the same field. The drop-downs read
 * static ArrayLists on the converter classes, which all instances share. The constructor fills the
 * format and interpolation lists. Choosing a format scans the Geoid folder beside the executable
 * and refills the model file list. After each format change, the interpolation and model file rows
 * are shown or hidden through PropertyDynamic.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CRSCLR;
using branoVio;
using CRSPropertyGrid.Properties;
using BriveLio;
using System.Collections.Generic;

namespace CRSPropertyGrid
{
    [Serializable]
    public class PlaneGridProperty : GlobalizedObject
    {

        /// <summary>
        /// Kept in step with planeGridFormat by both format setters, which clear the flag only for
        /// the none format and set it otherwise.
        /// </summary>
        bool isPlaneGridUsed;

        string planeGridFormat;
        string planeNorthModelName;
        string planeEastModelName;
        /// <summary>
        /// 0 is Bilinear, 1 Quadratic, 2 Spline; any other value, such as the -1 stored for
        /// unrecognized text, displays as the none label.
        /// </summary>
        int planeInterpMethod;
        [System.Xml.Serialization.XmlIgnore]
        List<string> gridFiles=new List<string>();
        const string attrPlane = "PlaneGrid";
        /// <summary>
        /// Initialize leaves the grid unused with the none format, so the final UpdatePlaneFormat
        /// hides the dependent rows; because the lists are static, every construction also resets
        /// the format and interpolation choices for all instances.
        /// </summary>
        public PlaneGridProperty()
        {
            Initialize();
            InitializePlaneStringConverters();
            UpdatePlaneFormat();
        }

        void Initialize()
        {
            isPlaneGridUsed = false;
            planeGridFormat = GeoidFormatCLR.Geoid_None;
            planeNorthModelName = "";
            planeEastModelName = "";
            planeInterpMethod = 0;
        }


        /// <summary>
        /// The lists are static and shared, so they are cleared before filling; without that, each
        /// new instance would append another copy of every label. The setters match by text, so
        /// list position only sets display order: the interpolation list starts with the none
        /// label, while planeInterpMethod 0 means Bilinear.
        /// </summary>
        public void InitializePlaneStringConverters()
        {
            PlaneFormatStringConverter.Values.Clear();
            PlaneInterpMethodStringConverter.Values.Clear();
            PlaneFormatStringConverter.Values.Add(Resources.str_PlaneGridFormatNone);
            PlaneFormatStringConverter.Values.Add(Resources.str_GeoidFormatCGD);
            PlaneFormatStringConverter.Values.Add(Resources.str_GeoidFormatDAT);
            PlaneFormatStringConverter.Values.Add(Resources.str_GeoidFormatGRD);
            PlaneFormatStringConverter.Values.Add(Resources.str_GeoidFormatPXY);
            PlaneFormatStringConverter.Values.Add(Resources.str_GeoidFormatOSGB);
            PlaneFormatStringConverter.Values.Add(Resources.str_GeoidFormatGRT);
            PlaneFormatStringConverter.Values.Add(Resources.str_GeoidFormatDATCZ);
            PlaneInterpMethodStringConverter.Values.Add(Resources.Str_Interp_None);
            PlaneInterpMethodStringConverter.Values.Add(Resources.Str_Interp_Bilinear);
            PlaneInterpMethodStringConverter.Values.Add(Resources.Str_Interp_Quadratic);
            PlaneInterpMethodStringConverter.Values.Add(Resources.Str_Interp_Spline);

        }

        /// <summary>
        /// The names must match the property names exactly; PlaneFormatStr is left out, so the
        /// format selector itself is never hidden here.
        /// </summary>
        void SetPlaneVisiblityAll(bool visible)
        {
            PropertyDynamic.SetPropertyVisibility(this, "PlaneInterpMethodStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "PlaneNorthModelNameStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "PlaneEastModelNameStr", visible);

        }
        /// <summary>
        /// Hides the three dependent rows first, then shows them again only when the grid is used
        /// and the format is not none; for example, PlaneFormat = Geoid_None leaves them hidden.
        /// </summary>
        public void UpdatePlaneFormat()
        {
            SetPlaneVisiblityAll(false);
            if (isPlaneGridUsed == false
                || planeGridFormat == GeoidFormatCLR.Geoid_None)
            {
                return;
            }
            SetPlaneVisiblityAll(true);

        }

        /// <summary>
        /// Looks only at the top level of the Geoid folder under Application.StartupPath and
        /// returns bare file names, not paths. The extension is upper-cased before an exact
        /// comparison, so format must be upper case with its leading dot: "n.grd" matches ".GRD",
        /// while ".DAT" does not match "x.DATCZ". A missing folder gives an empty list.
        /// </summary>
        List<string> SearchFormatFilesPlaneGrid(string format)
        {

            List<string> outStr = new List<string>();

            string startPath = Application.StartupPath;
            string userDat = startPath + "\\Geoid\\";
            if (Directory.Exists(userDat) == false)
            {
                return outStr;
            }


            DirectoryInfo geoidDir = new DirectoryInfo(userDat);
            foreach (FileInfo NextFile in geoidDir.GetFiles())
            {
                if (Path.GetExtension(NextFile.Name).ToUpper() == format)
                {
                    outStr.Add(Path.GetFileName(NextFile.Name));
                    continue;
                }

            }
            return outStr;
        }

        [Browsable(false)]
        public bool IsPlaneGridUsed
        {
            get { return isPlaneGridUsed; }
            set { isPlaneGridUsed = value; }
        }



        [GlobalizedCategory(attrPlane)]
        [TypeConverter(typeof(PlaneFormatStringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string PlaneFormatStr
        {
            // When the grid is unused, the none label is returned whatever the format holds.
            // Otherwise each code maps to its label; some codes are literals and some are
            // GeoidFormatCLR constants, matching what the setter stores, and an unrecognized code
            // also falls back to the none label.
            get
            {
                string strTemp = Resources.str_PlaneGridFormatNone;

                if (isPlaneGridUsed == false)
                {
                    return strTemp;
                }
                if (planeGridFormat == "DAT")
                {
                    strTemp = Resources.str_GeoidFormatDAT;
                }
                else if (planeGridFormat == "CGD")
                {
                    strTemp = Resources.str_GeoidFormatCGD;
                }
                else if (planeGridFormat == GeoidFormatCLR.Geoid_GRD)
                {
                    strTemp = Resources.str_GeoidFormatGRD;

                }
                else if (planeGridFormat == "PXY")
                {
                    strTemp = Resources.str_GeoidFormatPXY;
                }
                else if (planeGridFormat == GeoidFormatCLR.Geoid_OSGB)
                {
                    strTemp = Resources.str_GeoidFormatOSGB;
                }
                else if (planeGridFormat == "GRT")
                {
                    strTemp = Resources.str_GeoidFormatGRT;

                }
                else if (planeGridFormat == "DATCZ")
                {
                    strTemp = Resources.str_GeoidFormatDATCZ;
                }

                return strTemp;
            }
            set
            {
                // Both the instance list and the static drop-down list are emptied first, so files
                // from a previously chosen format do not remain selectable.
                gridFiles.Clear();
                PlaneModelFileStringConverter.Values.Clear();

                // Set ahead of matching; the final else clears it again when value matches no
                // format label, which includes the none label.
                isPlaneGridUsed = true;
                // Each branch stores the format code, scans for the matching extension and
                // preselects the first file for both north and east, or stores the none
                // interpolation label in both when no file is found. Example: picking the GRD
                // label with a.grd and b.GRD present stores Geoid_GRD, sets both names to the
                // first file returned and offers both files.
                if (value == Resources.str_GeoidFormatCGD)
                {
                    planeGridFormat = "CGD";
                    gridFiles = SearchFormatFilesPlaneGrid(".CGD");
                    if (gridFiles.Count > 0)
                    {
                        PlaneNorthModelName = gridFiles[0];
                        PlaneEastModelName = gridFiles[0];
                    }
                    else
                    {
                        PlaneNorthModelName = Resources.Str_Interp_None;
                        PlaneEastModelName = Resources.Str_Interp_None;
                    }


                }
                else if (value == Resources.str_GeoidFormatGRD)
                {
                    planeGridFormat = GeoidFormatCLR.Geoid_GRD;
                    gridFiles = SearchFormatFilesPlaneGrid(".GRD");
                    if (gridFiles.Count > 0)
                    {
                        PlaneNorthModelName = gridFiles[0];
                        PlaneEastModelName = gridFiles[0];

                    }
                    else
                    {
                        PlaneNorthModelName = Resources.Str_Interp_None;
                        PlaneEastModelName = Resources.Str_Interp_None;
                    }

                }
                else if (value == Resources.str_GeoidFormatDAT)
                {
                    planeGridFormat = "DAT";
                    gridFiles = SearchFormatFilesPlaneGrid(".DAT");
                    if (gridFiles.Count > 0)
                    {
                        PlaneNorthModelName = gridFiles[0];
                        PlaneEastModelName = gridFiles[0];

                    }
                    else
                    {
                        PlaneNorthModelName = Resources.Str_Interp_None;
                        PlaneEastModelName = Resources.Str_Interp_None;
                    }
                }
                else if (value == Resources.str_GeoidFormatPXY)
                {
                    planeGridFormat = "PXY";
                    gridFiles = SearchFormatFilesPlaneGrid(".PXY");
                    if (gridFiles.Count > 0)
                    {
                        PlaneNorthModelName = gridFiles[0];
                        PlaneEastModelName = gridFiles[0];

                    }
                    else
                    {
                        PlaneNorthModelName = Resources.Str_Interp_None;
                        PlaneEastModelName = Resources.Str_Interp_None;
                    }

                }
                else if (value == Resources.str_GeoidFormatOSGB)
                {
                    planeGridFormat = GeoidFormatCLR.Geoid_OSGB;
                    gridFiles = SearchFormatFilesPlaneGrid(".OSGB");
                    if (gridFiles.Count > 0)
                    {
                        PlaneNorthModelName = gridFiles[0];
                        PlaneEastModelName = gridFiles[0];
                    }
                    else
                    {
                        PlaneNorthModelName = Resources.Str_Interp_None;
                        PlaneEastModelName = Resources.Str_Interp_None;
                    }
                }
                else if (value == Resources.str_GeoidFormatGRT)
                {
                    planeGridFormat = "GRT";
                    gridFiles = SearchFormatFilesPlaneGrid(".GRT");
                    if (gridFiles.Count > 0)
                    {
                        PlaneNorthModelName = gridFiles[0];
                        PlaneEastModelName = gridFiles[0];
                    }
                    else
                    {
                        PlaneNorthModelName = Resources.Str_Interp_None;
                        PlaneEastModelName = Resources.Str_Interp_None;
                    }

                }
                else if (value == Resources.str_GeoidFormatDATCZ)
                {
                    planeGridFormat = "DATCZ";
                    gridFiles = SearchFormatFilesPlaneGrid(".DATCZ");

                    if (gridFiles.Count > 0)
                    {
                        PlaneNorthModelName = gridFiles[0];
                        PlaneEastModelName = gridFiles[0];

                    }
                    else
                    {
                        PlaneNorthModelName = Resources.Str_Interp_None;
                        PlaneEastModelName = Resources.Str_Interp_None;
                    }

                }
                else
                {
                    // Unrecognized text leaves gridFiles empty from the Clear above, and the north
                    // and east names keep their previous values.
                    planeGridFormat = GeoidFormatCLR.Geoid_None;
                    isPlaneGridUsed = false;
                }
                // Copies the found names into the static list behind both the north and east
                // drop-downs.
                if (gridFiles != null)
                for (int i = 0;i < gridFiles.Count;i++)
                {
                    PlaneModelFileStringConverter.Values.Add(gridFiles[i]);
                }
                // Every format change resets interpolation to 0, which the display shows as
                // Bilinear.
                planeInterpMethod = 0;

                // Runs after the flag and format are final, so visibility reflects the new
                // selection.
                UpdatePlaneFormat();
            }
        }
        /// <summary>
        /// Raw format code; unlike PlaneFormatStr it neither scans for files nor touches the
        /// drop-down lists, and only derives the used flag and refreshes visibility.
        /// </summary>
        [Browsable(false)]
        public string PlaneFormat
        {
            get { return planeGridFormat; }
            set
            {
                planeGridFormat = value;
                if (value == GeoidFormatCLR.Geoid_None)
                {
                    isPlaneGridUsed = false;
                }
                else
                {
                    isPlaneGridUsed = true;
                }
                UpdatePlaneFormat();
            }
        }

        /// <summary>
        /// Visible editor for the north model file over the same field as PlaneNorthModelName, with
        /// choices from PlaneModelFileStringConverter.Values.
        /// </summary>
        [GlobalizedCategory(attrPlane)]
        [TypeConverter(typeof(PlaneModelFileStringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string PlaneNorthModelNameStr
        {
            get { return planeNorthModelName; }
            set { planeNorthModelName = value; }
        }
        /// <summary>
        /// Same as the north row and offered the same file list.
        /// </summary>
        [GlobalizedCategory(attrPlane)]
        [TypeConverter(typeof(PlaneModelFileStringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string PlaneEastModelNameStr
        {
            get { return planeEastModelName; }
            set { planeEastModelName = value; }
        }



        /// <summary>
        /// Hidden raw accessors over the same fields; the PlaneFormatStr setter writes through
        /// these.
        /// </summary>
        [Browsable(false)]
        public string PlaneNorthModelName
        {
            get { return planeNorthModelName; }
            set { planeNorthModelName = value; }
        }
        [Browsable(false)]
        public string PlaneEastModelName
        {
            get { return planeEastModelName; }
            set { planeEastModelName = value; }
        }
        /// <summary>
        /// Exclusive drop-down over the interpolation labels filled in
        /// InitializePlaneStringConverters.
        /// </summary>
        [GlobalizedCategory(attrPlane)]
        [TypeConverter(typeof(PlaneInterpMethodStringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string PlaneInterpMethodStr
        {
            get
            {

                switch (planeInterpMethod)
                {//显示用option[interpMethod].ToString()将int型值1转成string "Quadratic"
                    case 0:
                        {
                            return Resources.Str_Interp_Bilinear;
                        }

                    case 1:
                        {
                            return Resources.Str_Interp_Quadratic;
                        }
                    case 2:
                        {
                            return Resources.Str_Interp_Spline;
                        }
                    default:
                        {
                            return Resources.Str_Interp_None;
                        }
                }

            }
            // Inverse of the getter; any text other than the three method labels, including the
            // none label, stores -1, which the getter shows as the none label.
            set
            {
                if (Resources.Str_Interp_Bilinear == value)
                {
                    planeInterpMethod = 0;
                }
                else if (Resources.Str_Interp_Quadratic == value)
                {
                    planeInterpMethod = 1;
                }
                else if (Resources.Str_Interp_Spline == value)
                {
                    planeInterpMethod = 2;
                }
                else
                {
                    planeInterpMethod = -1;
                }
            }
        }
        /// <summary>
        /// Raw value with no range check; anything outside 0 to 2 shows as the none label.
        /// </summary>
        [Browsable(false)]
        public int PlaneInterpMethod
        {
            get { return planeInterpMethod; }
            set { planeInterpMethod = value; }
        }

    }
}
