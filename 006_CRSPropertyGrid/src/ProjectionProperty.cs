/*
 * Holds the parameters of one map projection for editing in a PropertyGrid, keeping every angle in
 * radians and exposing most values twice: as a visible string property that ConvertCRS turns to
 * and from degree-minute-second text, and as a hidden double or integer property for code. The
 * constructor fills the shared static dropdown lists of the string converters, sets defaults, then
 * calls UpdateProjectionModels, which hides all method-specific properties and shows only those
 * the selected projection method uses; setting ProjWay or ProjWayStr repeats that call. The
 * central meridian and the UTM zone are linked. In UTM mode the meridian follows the zone and is
 * read-only in the grid. CentralMeridianStr always recomputes the zone and the cache, while
 * CentralMeridian recomputes the zone in UTM mode and the cache otherwise.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel.Design;
using CRSCLR;
using BriveLio;
using CRSPropertyGrid.Properties;

namespace CRSPropertyGrid
{
    /// <summary>
    /// Every browsable property passes the same attrProjection key to GlobalizedCategory, so all of
    /// them are grouped under one category in the grid.
    /// </summary>
    [Serializable]
    public class ProjectionProperty : GlobalizedObject
    {
        /// <summary>
        /// Id of the selected projection method, compared against the ProjectionManager.PROJ_
        /// constants; it decides which properties UpdateProjectionModels shows and whether the zone
        /// drives the central meridian.
        /// </summary>
        private int projectWay;
        /// <summary>
        /// Central meridian in radians; CentralMeridianChanged converts it to degrees to derive
        /// zone, and UTMZoneChanged overwrites it from zone when UTM is selected.
        /// </summary>
        private double centralMeridian;
        /// <summary>
        /// Holds the default meridian, or the last central meridian entered through the grid
        /// text, or through CentralMeridian while the method is not UTM. The Neys branch of
        /// UpdateProjectionModels copies it back into centralMeridian.
        /// </summary>
        private double centralMeridian_cache;
        /// <summary>
        /// Latitude of origin in radians, written by OriginalLatStr after parsing and by
        /// OriginalLat directly.
        /// </summary>
        private double originalLat;
        /// <summary>
        /// Average latitude in radians; unlike most fields it is shown for every projection method
        /// that UpdateProjectionModels knows.
        /// </summary>
        private double averageLat;
        /// <summary>
        /// Scale factor; the Scale setter only ever stores positive values, and Initialize starts
        /// it at 1.0.
        /// </summary>
        private double scale;
        /// <summary>
        /// False easting, false northing and projection height are stored as entered, with no angle
        /// conversion; Initialize sets false easting to 500000.0 and the other two to 0.0.
        /// </summary>
        private double falseEast;
        private double falseNorth;
        private double projHeight;
        /// <summary>
        /// Both standard parallels are in radians; stdParallel1 is shared by StdParallel1Str and
        /// NeysStdParallel1Str, and every read of NeysStdParallel2Str overwrites stdParallel2.
        /// </summary>
        private double stdParallel1;
        private double stdParallel2;
        /// <summary>
        /// Azimuth in radians, formatted in the AZIMUTH style, whose default text carries no
        /// hemisphere letter, unlike the latitude and longitude fields.
        /// </summary>
        private double azimuth;
        /// <summary>
        /// Holds 'N' or 'S' when set through HemisphereStr; the Hemisphere setter takes any char,
        /// and HemisphereStr shows every char other than 'N' as south.
        /// </summary>
        private char hemisphere;
        /// <summary>
        /// UTM zone number; derived from the meridian by CentralMeridianChanged and, in UTM mode,
        /// the source of the meridian via UTMZoneChanged.
        /// </summary>
        private short zone;
        /// <summary>
        /// Reachable only through Ovrride, which is hidden from the grid; no code in this class
        /// reads it.
        /// </summary>
        private short ovrride;
        /// <summary>
        /// phi1, phi2, lam1 and lam2 are radians; the phi pair is formatted as latitudes and the
        /// lam pair as longitudes, and all four are shown only for PROJ_OBLIQUE_MERCATOR.
        /// </summary>
        private double phi1;
        private double phi2;
        private double lam1;
        private double lam2;
        /// <summary>
        /// Angle in radians formatted in the AZIMUTH style; it and garmmacCorrect are shown only
        /// for PROJ_OBLIQUE_MERCATOR_AZIMUTH.
        /// </summary>
        private double garmmac;
        private bool garmmacCorrect;
        /// <summary>
        /// aziOrig and skewOrig hold 0 when the Equator entry is chosen and 1 for any other text
        /// from their dropdowns.
        /// </summary>
        private int aziOrig;
        private int skewOrig;
        /// <summary>
        /// Category key passed to every GlobalizedCategory attribute in this class.
        /// </summary>
        private const string attrProjection = "Projection";

        //Constructor
        public ProjectionProperty()
        {
            // The converter lists are filled first so the dropdowns, and NeysStdParallel1Str,
            // which indexes its list, have their entries; Initialize must run before
            // UpdateProjectionModels because the latter branches on projectWay, which Initialize
            // sets to PROJ_TM.
            InitializeProjList();
            InitializeStringConverters();
            Initialize();
            UpdateProjectionModels();
        }

        //Initialize the properties.
        private void Initialize()
        { //Default values
            // AngleCLR serves as a one-off converter: 117.0 degrees goes through angleToRadian, so
            // centralMeridian starts at 117 × π / 180 ≈ 2.0420 radians, and the instance is
            // disposed once the defaults are set.
            AngleCLR pAngleCLR = new AngleCLR();

            projectWay = ProjectionManager.PROJ_TM;
            pAngleCLR.setAngle(117.0);
            pAngleCLR.angleToRadian();
            centralMeridian = pAngleCLR.getRadian();
            // The cache and the zone are seeded from the same default, so selecting the Neys
            // method before any edit restores 117°, and zone is derived from that meridian before
            // anything reads it.
            centralMeridian_cache = centralMeridian;
            CentralMeridianChanged();
            originalLat = 0.0;
            averageLat = 0.0;
            scale = 1.0;
            falseEast = 500000.0;
            falseNorth = 0.0;
            projHeight = 0.0;
            stdParallel1 = 0.0;
            stdParallel2 = 0.0;
            azimuth = 0.0;
            hemisphere = 'N';
            ovrride = 0;
            phi1 = 0.0;
            phi2 = 0.0;
            lam1 = 0.0;
            lam2 = 0.0;
            garmmac = 0.0;
            garmmacCorrect = false;
            aziOrig = 0;
            skewOrig = 0;

            pAngleCLR.Dispose();
        }

        /// <summary>
        /// Values is static and shared by every instance, so it is cleared before refilling;
        /// without the Clear each new ProjectionProperty would append the names again. Entries
        /// follow ProjNameList order, and an empty name list leaves the ProjWayStr dropdown empty.
        /// </summary>
        public void InitializeProjList()
        {
            ProjectionMethodStringConverter.Values.Clear();

            for (int i = 0; i < ProjectionManager.ProjNameList.Count; i++)
            {
                ProjectionMethodStringConverter.Values.Add(ProjectionManager.ProjNameList[i]);
            }
        }

        //Initialize string converters
        public void InitializeStringConverters()
        {
            // All five lists are static like the projection list, so each is cleared before being
            // refilled on every construction.
            HemisphereStringConverter.Values.Clear();
            YesNoStringConverter.Values.Clear();
            OrigCenterStringConverter.Values.Clear();
            UTMZoneStringConverter.Values.Clear();
            NeysStdParallel1StringConverter.Values.Clear();

            // Each pair is later compared by exact text: HemisphereStr, GarmmacCorrectStr,
            // AziOrigStr and SkewOrigStr test only against the first resource string of their
            // pair, so any other value selects the second meaning.
            HemisphereStringConverter.Values.Add(Resources.str_Hemi_North);
            HemisphereStringConverter.Values.Add(Resources.str_Hemi_South);
            YesNoStringConverter.Values.Add(Resources.str_Yes);
            YesNoStringConverter.Values.Add(Resources.str_No);
            OrigCenterStringConverter.Values.Add(Resources.str_Equator);
            OrigCenterStringConverter.Values.Add(Resources.str_ProjectionCenter);

            // i runs from 0 to 59, so the zone list holds the strings "1" through "60" in
            // ascending order.
            for (int i = 0; i < 60; i++)
            {
                UTMZoneStringConverter.Values.Add((i + 1).ToString());
            }

            // The Neys list holds exactly two latitudes, 71°00'00" first and 74°00'00" second,
            // formatted by RadinToStr; the order matters because NeysStdParallel1Str returns index
            // 0 for 71° and index 1 for anything else.
            AngleCLR pAngLat;
            pAngLat = new AngleCLR();
            pAngLat.setAngleReg(71, 0, 0.0);
            pAngLat.regToRadian();
            NeysStdParallel1StringConverter.Values.Add(ConvertCRS.RadinToStr(pAngLat.getRadian(), AngleCLR.LATORLON.LATITUDE, AngleCLR.ANGSTYLE.ANG));
            pAngLat.setAngleReg(74, 0, 0.0);
            pAngLat.regToRadian();
            NeysStdParallel1StringConverter.Values.Add(ConvertCRS.RadinToStr(pAngLat.getRadian(), AngleCLR.LATORLON.LATITUDE, AngleCLR.ANGSTYLE.ANG));
            pAngLat.Dispose();
        }

        //Hide or show all  the properties.
        private void SetVisiblityAll(bool visible)
        {
            // Covers twenty-two method-specific properties; ProjWayStr is not in the list, so it
            // stays visible whatever the method. Any property that a branch of
            // UpdateProjectionModels shows must also be listed here, or this reset will not hide
            // it when the method changes.
            PropertyDynamic.SetPropertyVisibility(this, "CentralMeridianStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "OriginalLatStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Scale", visible);
            PropertyDynamic.SetPropertyVisibility(this, "FalseEast", visible);
            PropertyDynamic.SetPropertyVisibility(this, "FalseNorth", visible);
            PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", visible);
            PropertyDynamic.SetPropertyVisibility(this, "StdParallel1Str", visible);
            PropertyDynamic.SetPropertyVisibility(this, "NeysStdParallel1Str", visible);
            PropertyDynamic.SetPropertyVisibility(this, "StdParallel2Str", visible);
            PropertyDynamic.SetPropertyVisibility(this, "NeysStdParallel2Str", visible);
            PropertyDynamic.SetPropertyVisibility(this, "AzimuthStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "HemisphereStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "ZoneStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Phi1Str", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Phi2Str", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Lam1Str", visible);
            PropertyDynamic.SetPropertyVisibility(this, "Lam2Str", visible);
            PropertyDynamic.SetPropertyVisibility(this, "GarmmacStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "GarmmacCorrectStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "AziOrigStr", visible);
            PropertyDynamic.SetPropertyVisibility(this, "SkewOrigStr", visible);
        }

        /// <summary>
        /// Update the projection models, and display only the related properities.
        /// </summary>
        public void UpdateProjectionModels()
        {
            // Works as hide-all-then-show: every listed property is hidden first, so each branch
            // only names what its method uses, and a projectWay that matches no branch leaves all
            // twenty-two hidden.
            bool bVisible = false;
            SetVisiblityAll(bVisible);

            // Read-only is reset to false on every call, so only the UTM branch leaves the central
            // meridian locked; switching from UTM to any other method makes it editable again.
            PropertyDynamic.SetPropertyReadOnly(this, "CentralMeridianStr", false);

            bVisible = true;
            // AverageLatStr and ProjHeight are shown in every branch; the branches differ in which
            // of the central meridian, origin latitude, scale, false offsets and method-specific
            // parameters they add.
            if (projectWay == ProjectionManager.PROJ_GAUSSIAN
                || projectWay == ProjectionManager.PROJ_GAUSSIAN3
                || projectWay == ProjectionManager.PROJ_GAUSSIAN6
                || projectWay == ProjectionManager.PROJ_TM
                || projectWay == ProjectionManager.PROJ_LAMBERT1
                || projectWay == ProjectionManager.PROJ_TRANS_CYLIND_EQUAL_AREA)
            {
                PropertyDynamic.SetPropertyVisibility(this, "CentralMeridianStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "OriginalLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "Scale", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseEast", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseNorth", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", bVisible);
            }
            else if (projectWay == ProjectionManager.PROJ_OBLIQUE_MERCATOR)
            {
                // Same base set as the transverse group, plus the two points phi1/lam1 and
                // phi2/lam2.
                PropertyDynamic.SetPropertyVisibility(this, "CentralMeridianStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "OriginalLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "Scale", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseEast", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseNorth", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "Phi1Str", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "Phi2Str", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "Lam1Str", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "Lam2Str", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", bVisible);
            }
            else if (projectWay == ProjectionManager.PROJ_OBLIQUE_MERCATOR_AZIMUTH)
            {
                // Same base set, but instead of two points it shows the azimuth, the garmmac
                // angle, its yes/no correction flag and the two origin choices.
                PropertyDynamic.SetPropertyVisibility(this, "CentralMeridianStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "OriginalLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "Scale", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseEast", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseNorth", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "AzimuthStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "GarmmacStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "GarmmacCorrectStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "AziOrigStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "SkewOrigStr", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", bVisible);
            }
            else if (projectWay == ProjectionManager.PROJ_UTM)
            {
                // The meridian stays visible but locked, since UTMZoneChanged replaces it from
                // zone; a user changes it by picking a ZoneStr entry.
                PropertyDynamic.SetPropertyReadOnly(this, "CentralMeridianStr", true);
                PropertyDynamic.SetPropertyVisibility(this, "CentralMeridianStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ZoneStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "HemisphereStr", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", bVisible);
                // Calling UTMZoneChanged here replaces the meridian from zone as soon as UTM is
                // chosen, discarding the value set for the previous method; centralMeridian_cache
                // is not touched, so it still holds that value.
                UTMZoneChanged();
            }
            else if (projectWay == ProjectionManager.PROJ_MERCATOR_SCALEFACTOR
                || projectWay == ProjectionManager.PROJ_PS_SCALEFACTOR)
            {
                // The two scale-factor variants show the meridian, scale and false offsets but no
                // origin latitude.
                PropertyDynamic.SetPropertyVisibility(this, "CentralMeridianStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "Scale", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseEast", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseNorth", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", bVisible);
            }
            else if (projectWay == ProjectionManager.PROJ_MERCATOR_STDPARALLEL)
            {
                // This variant takes one standard parallel in place of a scale factor and shows no
                // origin latitude.
                PropertyDynamic.SetPropertyVisibility(this, "CentralMeridianStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseEast", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseNorth", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "StdParallel1Str", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", bVisible);
            }
            else if (projectWay == ProjectionManager.PROJ_LAMBERT2
                || projectWay == ProjectionManager.PROJ_ALBERS_EQUAL_AREA_CONIC)
            {
                // These two methods take two standard parallels plus the origin latitude, with no
                // scale factor.
                PropertyDynamic.SetPropertyVisibility(this, "CentralMeridianStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "OriginalLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "StdParallel1Str", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "StdParallel2Str", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseEast", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseNorth", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", bVisible);
            }
            else if (projectWay == ProjectionManager.PROJ_NEYS)
            {
                // Neys swaps the general parallel fields for its own: the first is a two-entry
                // dropdown and the second a fixed read-only value.
                PropertyDynamic.SetPropertyVisibility(this, "CentralMeridianStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "OriginalLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "NeysStdParallel1Str", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "NeysStdParallel2Str", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseEast", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseNorth", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", bVisible);

                // Restores the meridian from the cache, so a meridian derived from a zone while
                // UTM was selected is replaced by the last one entered through the grid text or
                // through CentralMeridian outside UTM; with no edits it is the 117° default.
                centralMeridian = centralMeridian_cache;
            }
            else if (projectWay == ProjectionManager.PROJ_UPS)
            {
                // UPS shows only the hemisphere beside the two common fields, with no central
                // meridian or false offsets.
                PropertyDynamic.SetPropertyVisibility(this, "HemisphereStr", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", bVisible);
            }
            else if (projectWay == ProjectionManager.PROJ_PS_STDPARALLEL)
            {
                // One standard parallel with the meridian and false offsets; no origin latitude
                // and no scale.
                PropertyDynamic.SetPropertyVisibility(this, "CentralMeridianStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "StdParallel1Str", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseEast", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseNorth", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", bVisible);
            }
            else if (projectWay == ProjectionManager.PROJ_BONNE
                || projectWay == ProjectionManager.PROJ_CASSINI
                || projectWay == ProjectionManager.PROJ_CYLIND_EQUAL_AREA
                || projectWay == ProjectionManager.PROJ_AZIMUTH_EQUAL_DIST
                || projectWay == ProjectionManager.PROJ_GNOMONIC
                || projectWay == ProjectionManager.PROJ_ORTHOGRAPHIC
                || projectWay == ProjectionManager.PROJ_POLYCONIC
                || projectWay == ProjectionManager.PROJ_STEREOGRAPHIC)
            {
                // These eight methods share the meridian, origin latitude and false offsets.
                PropertyDynamic.SetPropertyVisibility(this, "CentralMeridianStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "OriginalLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseEast", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseNorth", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", bVisible);
            }
            else if (projectWay == ProjectionManager.PROJ_ECKERT4
                || projectWay == ProjectionManager.PROJ_ECKERT6
                || projectWay == ProjectionManager.PROJ_MILLER_CYLIND
                || projectWay == ProjectionManager.PROJ_MOLLWEIDE
                || projectWay == ProjectionManager.PROJ_SINUSOIDAL
                || projectWay == ProjectionManager.PROJ_VANDERGRINTEN)
            {
                // These six methods show only the meridian and false offsets beside the two common
                // fields.
                PropertyDynamic.SetPropertyVisibility(this, "CentralMeridianStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseEast", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "FalseNorth", bVisible);

                PropertyDynamic.SetPropertyVisibility(this, "AverageLatStr", bVisible);
                PropertyDynamic.SetPropertyVisibility(this, "ProjHeight", bVisible);
            }
        }

        /// <summary>
        /// ConvertCRS.UTMZoneToAngle returns degrees, which are turned into radians; a result of
        /// 117.0 gives 117 × π / 180 ≈ 2.0420. Only centralMeridian is written, never the cache.
        /// </summary>
        private void UTMZoneChanged()
        {
            double middle = ConvertCRS.UTMZoneToAngle(zone);
            centralMeridian = middle * Math.PI / 180.0;
        }

        /// <summary>
        /// The inverse of UTMZoneChanged: 2.0420 radians becomes about 117.0 degrees, and the
        /// result of AngleToUTMZone is cast to short and stored as zone. Runs from Initialize, from
        /// every CentralMeridianStr set and from CentralMeridian only in UTM mode.
        /// </summary>
        private void CentralMeridianChanged()
        {
            double middle = centralMeridian * 180.0 / Math.PI;
            zone = (short)ConvertCRS.AngleToUTMZone(middle);
        }

        /// <summary>
        /// Display name of the method: the getter maps projectWay through
        /// ProjectionManager.HashtableModel, and the setter maps the chosen name through
        /// HashtableName back to an id. XmlIgnore makes XmlSerializer skip it, leaving the integer
        /// ProjWay as the serialized form.
        /// </summary>
        [XmlIgnore]
        [GlobalizedCategory(attrProjection)]
        [TypeConverter(typeof(ProjectionMethodStringConverter))]
        [ReadOnly(false)]
        public string ProjWayStr
        {
            get
            {
                return (string)ProjectionManager.HashtableModel[projectWay];
            }
            set
            {
                // A name for which the lookup yields null is ignored: projectWay keeps its value
                // and the visible properties are not refreshed.
                if(ProjectionManager.HashtableName[value] != null)
                {
                    // The id is stored before the refresh so UpdateProjectionModels branches on
                    // the new method.
                    projectWay = (int)ProjectionManager.HashtableName[value];
                    UpdateProjectionModels();
                }
            }
        }

        /// <summary>
        /// Accepts any int without checking it against ProjectionManager, and rebuilds the visible
        /// set on every set, even for an unchanged value; in UTM mode that rebuild also recomputes
        /// the meridian from zone.
        /// </summary>
        [Browsable(false)]
        public int ProjWay
        {
            get
            {
                return projectWay;
            }
            set
            {
                projectWay = value;
                UpdateProjectionModels();
            }
        }

        /// <summary>
        /// The grid treats the value as default only when the getter's text equals this string
        /// exactly, which matches the 117° value Initialize sets.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("117°00'00.0000000000\"E")]
        public string CentralMeridianStr
        {
            set
            {
                // StrToRadin parses the degree text into radians; the setter then updates the
                // cache and the zone in every mode, so this is the one path that always sets
                // meridian, cache and zone from the same value.
                centralMeridian = ConvertCRS.StrToRadin(value, AngleCLR.ANGSTYLE.ANG);
                centralMeridian_cache = centralMeridian;
                CentralMeridianChanged();
            }
            get
            {
                // Formatted as a longitude, so the text carries an east or west letter, as the
                // default string shows.
                return ConvertCRS.RadinToStr(centralMeridian, AngleCLR.LATORLON.LONGTITUDE, AngleCLR.ANGSTYLE.ANG);
            }
        }

        /// <summary>
        /// Takes radians. In UTM mode it recomputes zone from the new meridian but leaves the
        /// cache; otherwise it refreshes the cache and leaves zone unchanged, and choosing UTM
        /// later recomputes the meridian from that zone.
        /// </summary>
        [Browsable(false)]
        public double CentralMeridian
        {
            set
            {
                centralMeridian = value;
                if (projectWay == ProjectionManager.PROJ_UTM)
                {
                    CentralMeridianChanged();
                }
                else
                {
                    centralMeridian_cache = centralMeridian;
                }
            }
            get
            {
                return centralMeridian;
            }
        }

        /// <summary>
        /// Plain latitude text in and out, with no effect on other fields; shown for most but not
        /// all methods.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("00°00'00.0000000000\"N")]
        public string OriginalLatStr
        {
            set
            {
                originalLat = ConvertCRS.StrToRadin(value, AngleCLR.ANGSTYLE.ANG);
            }
            get
            {
                return ConvertCRS.RadinToStr(originalLat, AngleCLR.LATORLON.LATITUDE, AngleCLR.ANGSTYLE.ANG);
            }
        }

        [Browsable(false)]
        public double OriginalLat
        {
            set
            {
                originalLat = value;
            }
            get
            {
                return originalLat;
            }
        }

        /// <summary>
        /// Same text handling as OriginalLatStr, but visible whichever projection method is
        /// selected.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("00°00'00.0000000000\"N")]
        public string AverageLatStr
        {
            set
            {
                averageLat = ConvertCRS.StrToRadin(value, AngleCLR.ANGSTYLE.ANG);
            }
            get
            {
                return ConvertCRS.RadinToStr(averageLat, AngleCLR.LATORLON.LATITUDE, AngleCLR.ANGSTYLE.ANG);
            }
        }

        [Browsable(false)]
        public double AverageLat
        {
            set
            {
                averageLat = value;
            }
            get
            {
                return averageLat;
            }
        }

        /// <summary>
        /// Only positive values are stored: 0 or -1.5 leave the previous scale in place without any
        /// message, so the getter keeps returning the old value.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [TypeConverter(typeof(System.ComponentModel.DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue((double)1.0)]
        public double Scale
        {
            set
            {
                try
                {
                    if (value > 0)
                    {
                        scale = value; ;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return scale;
            }
        }

        /// <summary>
        /// DoubleConverter parses the grid text; the default 500000.0 matches the value Initialize
        /// sets.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [TypeConverter(typeof(System.ComponentModel.DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue((double)500000.0)]
        public double FalseEast
        {
            set
            {
                try
                {
                    falseEast = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return falseEast;
            }
        }

        /// <summary>
        /// DoubleConverter parses the grid text; no range check is applied, and the value is stored
        /// as entered.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [TypeConverter(typeof(System.ComponentModel.DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue((double)0.0)]
        public double FalseNorth
        {
            set
            {
                try
                {
                    falseNorth = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return falseNorth;
            }
        }

        /// <summary>
        /// Shown for every projection method, like AverageLatStr; the value is stored without
        /// conversion.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [TypeConverter(typeof(System.ComponentModel.DoubleConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue((double)0.0)]
        public double ProjHeight
        {
            set
            {
                try
                {
                    projHeight = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return projHeight;
            }
        }

        /// <summary>
        /// Shares stdParallel1 with NeysStdParallel1Str, so a value set through one changes the
        /// text the other shows; XmlIgnore leaves serialization to StdParallel1.
        /// </summary>
        [XmlIgnore]
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("00°00'00.0000000000\"N")]
        public string StdParallel1Str
        {
            set
            {
                stdParallel1 = ConvertCRS.StrToRadin(value, AngleCLR.ANGSTYLE.ANG);
            }
            get
            {
                return ConvertCRS.RadinToStr(stdParallel1, AngleCLR.LATORLON.LATITUDE, AngleCLR.ANGSTYLE.ANG);
            }
        }

        /// <summary>
        /// Offers only the two Neys latitudes from its converter; the setter parses the chosen text
        /// into stdParallel1 like StdParallel1Str does.
        /// </summary>
        [XmlIgnore]
        [GlobalizedCategory(attrProjection)]
        [TypeConverter(typeof(NeysStdParallel1StringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("74°00'00.0000000000\"N")]
        public string NeysStdParallel1Str
        {
            set
            {
                stdParallel1 = ConvertCRS.StrToRadin(value, AngleCLR.ANGSTYLE.ANG);
            }
            get
            {
                // Converts stdParallel1 to degrees and picks a list entry rather than formatting
                // the value: within 0.0001° of 71 gives entry 0, anything else entry 1. The
                // initial 0.0 gives |0 − 71| = 71, so the grid shows 74° while stdParallel1 still
                // holds 0.
                AngleCLR pAngLat = new AngleCLR();
                pAngLat.setRadian(stdParallel1);
                pAngLat.radianToAngle();
                double dAng = pAngLat.getAngle();

                if (Math.Abs(dAng - 71) < 0.0001)
                {
                    return (string)NeysStdParallel1StringConverter.Values[0];
                }
                else
                {
                    return (string)NeysStdParallel1StringConverter.Values[1];
                }
            }
        }

        /// <summary>
        /// Radians, exchanged without conversion; the same field backs both StdParallel1Str and
        /// NeysStdParallel1Str.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(System.ComponentModel.DoubleConverter))]
        public double StdParallel1
        {
            set
            {
                try
                {
                    stdParallel1 = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return stdParallel1;
            }
        }

        /// <summary>
        /// Second standard parallel as latitude text, shown for Lambert2 and Albers.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("00°00'00.0000000000\"N")]
        public string StdParallel2Str
        {
            set
            {
                stdParallel2 = ConvertCRS.StrToRadin(value, AngleCLR.ANGSTYLE.ANG);
            }
            get
            {
                return ConvertCRS.RadinToStr(stdParallel2, AngleCLR.LATORLON.LATITUDE, AngleCLR.ANGSTYLE.ANG);
            }
        }

        /// <summary>
        /// Get-only and marked read-only, so the grid never writes it; its text is always 89°59'58"
        /// north.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(true)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("89°59'58.0000000000\"N")]
        public string NeysStdParallel2Str
        {
            get
            {
                // Each read sets stdParallel2 to 89°59'58" in radians, so after any read
                // StdParallel2 returns that value whatever was stored before; the returned text
                // comes from AngleRegToStr on the same three numbers.
                AngleCLR pAngLat = new AngleCLR();
                pAngLat.setAngleReg(89, 59, 58.0);
                pAngLat.regToRadian();
                stdParallel2 = pAngLat.getRadian();
                pAngLat.Dispose();
                return ConvertCRS.AngleRegToStr(89, 59, 58.0, AngleCLR.LATORLON.LATITUDE, AngleCLR.ANGSTYLE.ANG);
            }
        }

        /// <summary>
        /// Radians; replaced whenever NeysStdParallel2Str is read.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(System.ComponentModel.DoubleConverter))]
        public double StdParallel2
        {
            set
            {
                try
                {
                    stdParallel2 = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return stdParallel2;
            }
        }

        /// <summary>
        /// AZIMUTH-style text, shown only for PROJ_OBLIQUE_MERCATOR_AZIMUTH.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("000°00'00.0000000000\"")]
        public string AzimuthStr
        {
            set
            {
                azimuth = ConvertCRS.StrToRadin(value, AngleCLR.ANGSTYLE.ANG);
            }
            get
            {
                return ConvertCRS.RadinToStr(azimuth, AngleCLR.LATORLON.AZIMUTH, AngleCLR.ANGSTYLE.ANG);
            }
        }

        /// <summary>
        /// Radians, exchanged without conversion.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(System.ComponentModel.DoubleConverter))]
        public double Azimuth
        {
            set
            {
                try
                {
                    azimuth = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return azimuth;
            }
        }

        /// <summary>
        /// XmlIgnore leaves serialization to the char property Hemisphere.
        /// </summary>
        [XmlIgnore]
        [GlobalizedCategory(attrProjection)]
        [TypeConverter(typeof(HemisphereStringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string HemisphereStr
        {
            set
            {
                string strHemisphere = value;
                // Only an exact match with the North resource text gives 'N'; every other string
                // gives 'S'.
                hemisphere = strHemisphere == Resources.str_Hemi_North ? 'N' : 'S';
            }
            get
            {
                // Any stored char other than 'N', including one set through Hemisphere, is shown
                // as south.
                return hemisphere == 'N' ? Resources.str_Hemi_North : Resources.str_Hemi_South;
            }
        }

        /// <summary>
        /// Stores the char unchecked; HemisphereStr reads anything but 'N' as south.
        /// </summary>
        [Browsable(false)]
        public char Hemisphere
        {
            set
            {
                hemisphere = value;
            }
            get
            {
                return hemisphere;
            }
        }

        /// <summary>
        /// The dropdown offers "1" to "60" from UTMZoneStringConverter; the default text "1" does
        /// not depend on the zone Initialize derives.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [TypeConverter(typeof(UTMZoneStringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("1")]
        public string ZoneStr
        {
            set
            {
                // Int16.Parse throws on text that is not a whole number within the short range,
                // leaving zone unchanged, and accepts any short value, not only 1 to 60. Only in
                // UTM mode does the new zone move the meridian.
                zone = Int16.Parse(value);
                if (projectWay == ProjectionManager.PROJ_UTM)
                {
                    UTMZoneChanged();
                }
            }
            get
            {
                return zone.ToString();
            }
        }

        /// <summary>
        /// Same zone-to-meridian link as ZoneStr, without the parsing step.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(IntTypeConverter))]
        public short Zone
        {
            set
            {
                zone = value;
                if (projectWay == ProjectionManager.PROJ_UTM)
                {
                    UTMZoneChanged();
                }
            }
            get
            {
                return zone;
            }
        }

        /// <summary>
        /// Hidden from the grid by Browsable(false) despite its category; reachable only from code.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(false)]
        [Browsable(false)]
        [TypeConverter(typeof(IntTypeConverter))]
        public short Ovrride
        {
            set
            {
                ovrride = value;
            }
            get
            {
                return ovrride;
            }
        }

        /// <summary>
        /// Latitude text for the first point; shown only for PROJ_OBLIQUE_MERCATOR.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("00°00'00.0000000000\"N")]
        public string Phi1Str
        {
            set
            {
                phi1 = ConvertCRS.StrToRadin(value, AngleCLR.ANGSTYLE.ANG);
            }
            get
            {
                return ConvertCRS.RadinToStr(phi1, AngleCLR.LATORLON.LATITUDE, AngleCLR.ANGSTYLE.ANG);
            }
        }

        /// <summary>
        /// Radians, exchanged without conversion.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(System.ComponentModel.DoubleConverter))]
        public double Phi1
        {
            set
            {
                try
                {
                    phi1 = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return phi1;
            }
        }

        /// <summary>
        /// Latitude text for the second point, paired with Lam2Str.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("00°00'00.0000000000\"N")]
        public string Phi2Str
        {
            set
            {
                phi2 = ConvertCRS.StrToRadin(value, AngleCLR.ANGSTYLE.ANG);
            }
            get
            {
                return ConvertCRS.RadinToStr(phi2, AngleCLR.LATORLON.LATITUDE, AngleCLR.ANGSTYLE.ANG);
            }
        }

        /// <summary>
        /// Radians, exchanged without conversion.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(System.ComponentModel.DoubleConverter))]
        public double Phi2
        {
            set
            {
                try
                {
                    phi2 = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return phi2;
            }
        }

        /// <summary>
        /// Longitude text for the first point, paired with Phi1Str.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("000°00'00.0000000000\"E")]
        public string Lam1Str
        {
            set
            {
                lam1 = ConvertCRS.StrToRadin(value, AngleCLR.ANGSTYLE.ANG);
            }
            get
            {
                return ConvertCRS.RadinToStr(lam1, AngleCLR.LATORLON.LONGTITUDE, AngleCLR.ANGSTYLE.ANG);
            }
        }

        /// <summary>
        /// Radians, exchanged without conversion.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(System.ComponentModel.DoubleConverter))]
        public double Lam1
        {
            set
            {
                try
                {
                    lam1 = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return lam1;
            }
        }

        /// <summary>
        /// Longitude text for the second point, paired with Phi2Str.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("000°00'00.0000000000\"E")]
        public string Lam2Str
        {
            set
            {
                lam2 = ConvertCRS.StrToRadin(value, AngleCLR.ANGSTYLE.ANG);
            }
            get
            {
                return ConvertCRS.RadinToStr(lam2, AngleCLR.LATORLON.LONGTITUDE, AngleCLR.ANGSTYLE.ANG);
            }
        }

        /// <summary>
        /// Radians, exchanged without conversion.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(System.ComponentModel.DoubleConverter))]
        public double Lam2
        {
            set
            {
                try
                {
                    lam2 = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return lam2;
            }
        }

        /// <summary>
        /// AZIMUTH-style text, shown together with AzimuthStr for PROJ_OBLIQUE_MERCATOR_AZIMUTH.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [ReadOnly(false)]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue("000°00'00.0000000000\"")]
        public string GarmmacStr
        {
            set
            {
                garmmac = ConvertCRS.StrToRadin(value, AngleCLR.ANGSTYLE.ANG);
            }
            get
            {
                return ConvertCRS.RadinToStr(garmmac, AngleCLR.LATORLON.AZIMUTH, AngleCLR.ANGSTYLE.ANG);
            }
        }

        /// <summary>
        /// Radians, exchanged without conversion.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(System.ComponentModel.DoubleConverter))]
        public double Garmmac
        {
            set
            {
                try
                {
                    garmmac = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return garmmac;
            }
        }

        /// <summary>
        /// Only an exact match with the Yes resource text stores true; any other string stores
        /// false.
        /// </summary>
        [GlobalizedCategory(attrProjection)]
        [TypeConverter(typeof(YesNoStringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string GarmmacCorrectStr
        {
            set
            {
                string strGarmmacCorrect = value;
                garmmacCorrect = strGarmmacCorrect == Resources.str_Yes ? true : false;
            }
            get
            {
                return garmmacCorrect ? Resources.str_Yes : Resources.str_No;
            }
        }

        /// <summary>
        /// Bool form used by code; GarmmacCorrectStr shows it as the Yes or No resource text.
        /// </summary>
        [Browsable(false)]
        public bool GarmmacCorrect
        {
            set
            {
                garmmacCorrect = value;
            }
            get
            {
                return garmmacCorrect;
            }
        }

        /// <summary>
        /// Equator stores 0, any other text stores 1; XmlIgnore leaves serialization to AziOrig.
        /// </summary>
        [XmlIgnore]
        [GlobalizedCategory(attrProjection)]
        [TypeConverter(typeof(OrigCenterStringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string AziOrigStr
        {
            set
            {
                string strAziOrig = value;
                aziOrig = strAziOrig == Resources.str_Equator ? 0 : 1;
            }
            get
            {
                // Any nonzero value, including one set through AziOrig, is shown as the
                // projection-center entry.
                return aziOrig == 0 ? Resources.str_Equator : Resources.str_ProjectionCenter;
            }
        }

        /// <summary>
        /// Accepts any int; AziOrigStr shows 0 as Equator and every other value as projection
        /// center.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(IntTypeConverter))]
        public int AziOrig
        {
            set
            {
                try
                {
                    aziOrig = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return aziOrig;
            }
        }

        /// <summary>
        /// Uses the same Equator/projection-center list and the same 0-or-1 mapping as AziOrigStr,
        /// but stores into skewOrig.
        /// </summary>
        [XmlIgnore]
        [GlobalizedCategory(attrProjection)]
        [TypeConverter(typeof(OrigCenterStringConverter))]
        [ReadOnly(false)]
        [Browsable(true)]
        public string SkewOrigStr
        {
            set
            {
                string strSkewOrig = value;
                skewOrig = strSkewOrig == Resources.str_Equator ? 0 : 1;
            }
            get
            {
                return skewOrig == 0 ? Resources.str_Equator : Resources.str_ProjectionCenter;
            }
        }

        /// <summary>
        /// Accepts any int; SkewOrigStr shows 0 as Equator and every other value as projection
        /// center.
        /// </summary>
        [Browsable(false)]
        [TypeConverter(typeof(IntTypeConverter))]
        public int SkewOrig
        {
            set
            {
                try
                {
                    skewOrig = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(Resources.str_WrongInput + ":" + e.Message);
                }
            }
            get
            {
                return skewOrig;
            }
        }
    }
}
