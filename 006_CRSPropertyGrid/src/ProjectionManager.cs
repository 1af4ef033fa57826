/*
 * Keeps a static registry of map projection types. Each projection has a fixed integer id, a
 * display name read from string resources, and a list position that sets the order in which
 * projections are offered. Initialize must run before anything reads the registry. It empties and
 * refills the shared collections: an id-to-name table, a name-to-id table, a table from parameter
 * tag to localized label, an ordered name list, and ProjectionInfo records pairing each id with
 * its name. OutputXml walks those records and writes each one as an XML element with its parameter
 * tags and labels. The public properties return the live static collections themselves, not
 * copies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace CRSPropertyGrid
{
    /// <summary>
    /// All members are static, so every caller shares one registry and its state lives in the
    /// class, not in instances.
    /// </summary>
    public class ProjectionManager
    {
        /// <summary>
        /// Projection ids. The values are not contiguous (3, 9 to 12, 16, 19, 22 and 35 are not
        /// used), so code must look them up by constant rather than treat them as array indexes.
        /// They are mutable static fields that are read when Initialize runs. A changed value only
        /// takes effect on the next Initialize, and two constants with the same value would make
        /// the Hashtable.Add calls there throw on a duplicate key.
        /// </summary>
        public static int PROJ_ALBERS_EQUAL_AREA_CONIC = 0;
        public static int PROJ_AZIMUTH_EQUAL_DIST = 1;
        public static int PROJ_BONNE = 2;
        public static int PROJ_CASSINI = 4;
        public static int PROJ_CYLIND_EQUAL_AREA = 5;
        public static int PROJ_ECKERT4 = 6;
        public static int PROJ_ECKERT6 = 7;
        public static int PROJ_CYLIND_EQUAL_DIST = 8;
        public static int PROJ_GNOMONIC = 13;
        public static int PROJ_LAMBERT1 = 14;
        public static int PROJ_LAMBERT2 = 15;
        public static int PROJ_MERCATOR_STDPARALLEL = 17;
        public static int PROJ_MERCATOR_SCALEFACTOR = 18;
        public static int PROJ_MILLER_CYLIND = 20;
        public static int PROJ_MOLLWEIDE = 21;
        public static int PROJ_NEYS = 23;
        public static int PROJ_OBLIQUE_MERCATOR = 24;
        public static int PROJ_ORTHOGRAPHIC = 25;
        public static int PROJ_PS_STDPARALLEL = 26;
        public static int PROJ_PS_SCALEFACTOR = 27;
        public static int PROJ_POLYCONIC = 28;
        public static int PROJ_SINUSOIDAL = 29;
        public static int PROJ_STEREOGRAPHIC = 30;
        public static int PROJ_TRANS_CYLIND_EQUAL_AREA = 31;
        public static int PROJ_TM = 32;
        public static int PROJ_UPS = 33;
        public static int PROJ_UTM = 34;
        public static int PROJ_VANDERGRINTEN = 36;
        public static int PROJ_KROVAK_CONFORMAL_CONIC = 37;
        public static int PROJ_GAUSSIAN3 = 38;
        public static int PROJ_GAUSSIAN6 = 39;
        public static int PROJ_GAUSSIAN = 40;
        public static int PROJ_OBLIQUE_MERCATOR_AZIMUTH = 41;

        // The id of params.
        public static string tag_lon0 = "tag_lon0";
        /// <summary>
        /// Each tag is both a key into the parameter-label table and, in OutputXml, an XML element
        /// name, so any new tag must be a valid XML name.
        /// </summary>
        public static string tag_lat0 = "tag_lat0";
        public static string tag_north0 = "tag_north0";
        public static string tag_east0 = "tag_east0";
        public static string tag_scale = "tag_scale";
        public static string tag_stdLat1 = "tag_stdLat1";
        public static string tag_stdLat2 = "tag_stdLat2";
        public static string tag_phi1 = "tag_phi1";
        public static string tag_phi2 = "tag_phi2";
        public static string tag_lam1 = "tag_lam1";
        public static string tag_lam2 = "tag_lam2";
        public static string tag_zone = "tag_zone";
        public static string tag_ovride = "tag_ovride";
        public static string tag_hemisphere = "tag_hemisphere";
        public static string tag_azimuth = "tag_azimuth";
        public static string tag_projHeight = "tag_projHeight";
        public static string tag_avgLat = "tag_avgLat";
        public static string tag_garmmac = "tag_garmmac";
        public static string tag_garmmacCorrect = "tag_garmmacCorrect";
        public static string tag_aziOrig = "tag_aziOrig";
        public static string tag_skewOrig = "tag_skewOrig";

        //this is the index of the projection.
        private static List<int> projIndexList = new List<int>();

        /// <summary>
        /// the model name list of projection.
        /// </summary>
        private static List<string> projNameList = new List<string>();

        /// <summary>
        /// Maps a boxed int projection id to its resource display name. Lookups must pass an int: a
        /// long or other numeric type with the same value counts as a different key and returns
        /// null.
        /// </summary>
        static private Hashtable hashtableModel = new Hashtable();

        /// <summary>
        /// The reverse of hashtableModel, from display name to boxed int id. Two projections whose
        /// resource strings were identical would make Initialize throw on the duplicate key.
        /// </summary>
        static private Hashtable hashtableName = new Hashtable();

        // the hash table of param's tag.
        static private Hashtable hashtableParamsTag = new Hashtable();

        // the projeciton information.
        static private List<ProjectionInfo> projectInfoList = new List<ProjectionInfo>();

        /// <summary>
        /// Initialize resource.
        /// </summary>
        static private ResourceManager rm = new ResourceManager("CRSPropertyGrid.ProjectionProperty", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Initialize the projection name, id and model.
        /// </summary>
        public static void Initialize()
        {
            // Init the list.
            projIndexList.Clear();
            // Clearing first lets Initialize be called again without the Hashtable.Add calls below
            // throwing on keys left over from the previous run. It clears whichever collection
            // instances the public setters last assigned.
            hashtableModel.Clear();
            hashtableName.Clear();
            projNameList.Clear();
            hashtableParamsTag.Clear();
            projectInfoList.Clear();

            // Fill in the id of projection.
            projIndexList.Add(PROJ_GAUSSIAN3);
            // This order is the display order: position n in ProjNameList and in the XML output
            // comes from projIndexList[n]. For example, ProjNameList[0] is the Gaussian3 name (id
            // 38) and ProjNameList[3] is the UTM name (id 34).
            projIndexList.Add(PROJ_GAUSSIAN6);
            projIndexList.Add(PROJ_GAUSSIAN);
            projIndexList.Add(PROJ_UTM);
            projIndexList.Add(PROJ_MERCATOR_SCALEFACTOR);
            projIndexList.Add(PROJ_MERCATOR_STDPARALLEL);
            projIndexList.Add(PROJ_TM);
            projIndexList.Add(PROJ_OBLIQUE_MERCATOR);
            projIndexList.Add(PROJ_OBLIQUE_MERCATOR_AZIMUTH);
            projIndexList.Add(PROJ_LAMBERT1);
            projIndexList.Add(PROJ_LAMBERT2);
            projIndexList.Add(PROJ_NEYS);
            projIndexList.Add(PROJ_UPS);
            projIndexList.Add(PROJ_PS_SCALEFACTOR);
            projIndexList.Add(PROJ_PS_STDPARALLEL);
            projIndexList.Add(PROJ_BONNE);
            projIndexList.Add(PROJ_CASSINI);
            projIndexList.Add(PROJ_TRANS_CYLIND_EQUAL_AREA);
            projIndexList.Add(PROJ_CYLIND_EQUAL_AREA);
            projIndexList.Add(PROJ_ALBERS_EQUAL_AREA_CONIC);
            projIndexList.Add(PROJ_AZIMUTH_EQUAL_DIST);
            projIndexList.Add(PROJ_GNOMONIC);
            projIndexList.Add(PROJ_ORTHOGRAPHIC);
            projIndexList.Add(PROJ_POLYCONIC);
            projIndexList.Add(PROJ_STEREOGRAPHIC);
            projIndexList.Add(PROJ_ECKERT4);
            projIndexList.Add(PROJ_ECKERT6);
            projIndexList.Add(PROJ_MILLER_CYLIND);
            projIndexList.Add(PROJ_MOLLWEIDE);
            projIndexList.Add(PROJ_SINUSOIDAL);
            projIndexList.Add(PROJ_VANDERGRINTEN);

            // Fill in the model of preojection.
            hashtableModel.Add(PROJ_GAUSSIAN3, Properties.Resources.str_Proj_Gaussian3);
            // Keys are boxed ints and values are strongly typed resource strings, so the names
            // follow the resource culture in effect when Initialize runs.
            hashtableModel.Add(PROJ_GAUSSIAN6, Properties.Resources.str_Proj_Gaussian6);
            hashtableModel.Add(PROJ_GAUSSIAN, Properties.Resources.str_Proj_Gaussian);
            hashtableModel.Add(PROJ_UTM, Properties.Resources.str_Proj_UTM);
            hashtableModel.Add(PROJ_MERCATOR_SCALEFACTOR, Properties.Resources.str_Proj_Mercator);
            hashtableModel.Add(PROJ_MERCATOR_STDPARALLEL, Properties.Resources.str_Proj_MercatorStdParallel);
            hashtableModel.Add(PROJ_TM, Properties.Resources.str_Proj_TM);
            hashtableModel.Add(PROJ_OBLIQUE_MERCATOR, Properties.Resources.str_Proj_ObliqueMercatorTwoPoints);
            hashtableModel.Add(PROJ_OBLIQUE_MERCATOR_AZIMUTH, Properties.Resources.str_Proj_ObliqueMercatorAzimuth);
            hashtableModel.Add(PROJ_LAMBERT1, Properties.Resources.str_Proj_Lambert_Conic1);
            hashtableModel.Add(PROJ_LAMBERT2, Properties.Resources.str_Proj_Lambert_Conic2);
            hashtableModel.Add(PROJ_NEYS, Properties.Resources.str_Proj_Neys);
            hashtableModel.Add(PROJ_UPS, Properties.Resources.str_Proj_UPS);
            hashtableModel.Add(PROJ_PS_SCALEFACTOR, Properties.Resources.str_Proj_PolarStereographicScale);
            hashtableModel.Add(PROJ_PS_STDPARALLEL, Properties.Resources.str_Proj_PolarStereographicStdParallel);
            hashtableModel.Add(PROJ_BONNE, Properties.Resources.str_Proj_Bonne);
            hashtableModel.Add(PROJ_CASSINI, Properties.Resources.str_Proj_Cassini);
            hashtableModel.Add(PROJ_TRANS_CYLIND_EQUAL_AREA, Properties.Resources.str_Proj_TransCylindEqualArea);
            hashtableModel.Add(PROJ_CYLIND_EQUAL_AREA, Properties.Resources.str_Proj_CylindEqualArea);
            hashtableModel.Add(PROJ_ALBERS_EQUAL_AREA_CONIC, Properties.Resources.str_Proj_AlbersEqualAreaConic);
            hashtableModel.Add(PROJ_AZIMUTH_EQUAL_DIST, Properties.Resources.str_Proj_AzimuthalEqualDist);
            hashtableModel.Add(PROJ_GNOMONIC, Properties.Resources.str_Proj_Gnomonic);
            hashtableModel.Add(PROJ_ORTHOGRAPHIC, Properties.Resources.str_Proj_Orthographic);
            hashtableModel.Add(PROJ_POLYCONIC, Properties.Resources.str_Proj_Polyconic);
            hashtableModel.Add(PROJ_STEREOGRAPHIC, Properties.Resources.str_Proj_Stereographic);
            hashtableModel.Add(PROJ_ECKERT4, Properties.Resources.str_Proj_EckertIV);
            hashtableModel.Add(PROJ_ECKERT6, Properties.Resources.str_Proj_EckertVI);
            hashtableModel.Add(PROJ_MILLER_CYLIND, Properties.Resources.str_Proj_MillerCylind);
            hashtableModel.Add(PROJ_MOLLWEIDE, Properties.Resources.str_Proj_Mollweide);
            hashtableModel.Add(PROJ_SINUSOIDAL, Properties.Resources.str_Proj_Sinusoidal);
            hashtableModel.Add(PROJ_VANDERGRINTEN, Properties.Resources.str_Proj_VanDerGrinten);

            // Fill in the name of projection.
            hashtableName.Add(Properties.Resources.str_Proj_Gaussian3, PROJ_GAUSSIAN3);
            // Built from the same resource strings as hashtableModel, so a name chosen in the UI
            // maps back to its id; the UTM string, for example, gives 34.
            hashtableName.Add(Properties.Resources.str_Proj_Gaussian6, PROJ_GAUSSIAN6);
            hashtableName.Add(Properties.Resources.str_Proj_Gaussian, PROJ_GAUSSIAN);
            hashtableName.Add(Properties.Resources.str_Proj_UTM, PROJ_UTM);
            hashtableName.Add(Properties.Resources.str_Proj_Mercator, PROJ_MERCATOR_SCALEFACTOR);
            hashtableName.Add(Properties.Resources.str_Proj_MercatorStdParallel, PROJ_MERCATOR_STDPARALLEL);
            hashtableName.Add(Properties.Resources.str_Proj_TM, PROJ_TM);
            hashtableName.Add(Properties.Resources.str_Proj_ObliqueMercatorTwoPoints, PROJ_OBLIQUE_MERCATOR);
            hashtableName.Add(Properties.Resources.str_Proj_ObliqueMercatorAzimuth, PROJ_OBLIQUE_MERCATOR_AZIMUTH);
            hashtableName.Add(Properties.Resources.str_Proj_Lambert_Conic1, PROJ_LAMBERT1);
            hashtableName.Add(Properties.Resources.str_Proj_Lambert_Conic2, PROJ_LAMBERT2);
            hashtableName.Add(Properties.Resources.str_Proj_Neys, PROJ_NEYS);
            hashtableName.Add(Properties.Resources.str_Proj_UPS, PROJ_UPS);
            hashtableName.Add(Properties.Resources.str_Proj_PolarStereographicScale, PROJ_PS_SCALEFACTOR);
            hashtableName.Add(Properties.Resources.str_Proj_PolarStereographicStdParallel, PROJ_PS_STDPARALLEL);
            hashtableName.Add(Properties.Resources.str_Proj_Bonne, PROJ_BONNE);
            hashtableName.Add(Properties.Resources.str_Proj_Cassini, PROJ_CASSINI);
            hashtableName.Add(Properties.Resources.str_Proj_TransCylindEqualArea, PROJ_TRANS_CYLIND_EQUAL_AREA);
            hashtableName.Add(Properties.Resources.str_Proj_CylindEqualArea, PROJ_CYLIND_EQUAL_AREA);
            hashtableName.Add(Properties.Resources.str_Proj_AlbersEqualAreaConic, PROJ_ALBERS_EQUAL_AREA_CONIC);
            hashtableName.Add(Properties.Resources.str_Proj_AzimuthalEqualDist, PROJ_AZIMUTH_EQUAL_DIST);
            hashtableName.Add(Properties.Resources.str_Proj_Gnomonic, PROJ_GNOMONIC);
            hashtableName.Add(Properties.Resources.str_Proj_Orthographic, PROJ_ORTHOGRAPHIC);
            hashtableName.Add(Properties.Resources.str_Proj_Polyconic, PROJ_POLYCONIC);
            hashtableName.Add(Properties.Resources.str_Proj_Stereographic, PROJ_STEREOGRAPHIC);
            hashtableName.Add(Properties.Resources.str_Proj_EckertIV, PROJ_ECKERT4);
            hashtableName.Add(Properties.Resources.str_Proj_EckertVI, PROJ_ECKERT6);
            hashtableName.Add(Properties.Resources.str_Proj_MillerCylind, PROJ_MILLER_CYLIND);
            hashtableName.Add(Properties.Resources.str_Proj_Mollweide, PROJ_MOLLWEIDE);
            hashtableName.Add(Properties.Resources.str_Proj_Sinusoidal, PROJ_SINUSOIDAL);
            hashtableName.Add(Properties.Resources.str_Proj_VanDerGrinten, PROJ_VANDERGRINTEN);

            // Fill in the param tag of projection.
            hashtableParamsTag.Add(tag_lon0, rm.GetString("CentralMeridianStr"));
            // Labels come from the ProjectionProperty resources through rm, not
            // Properties.Resources. If a key is missing there, ResourceManager.GetString returns
            // null and the tag maps to a null label.
            hashtableParamsTag.Add(tag_lat0, rm.GetString("OriginalLatStr"));
            hashtableParamsTag.Add(tag_north0, rm.GetString("FalseNorth"));
            hashtableParamsTag.Add(tag_east0, rm.GetString("FalseEast"));
            hashtableParamsTag.Add(tag_scale, rm.GetString("Scale"));
            hashtableParamsTag.Add(tag_stdLat1, rm.GetString("StdParallel1Str"));
            hashtableParamsTag.Add(tag_stdLat2, rm.GetString("StdParallel2Str"));
            hashtableParamsTag.Add(tag_phi1, rm.GetString("Phi1Str"));
            hashtableParamsTag.Add(tag_phi2, rm.GetString("Phi2Str"));
            hashtableParamsTag.Add(tag_lam1, rm.GetString("Lam1Str"));
            hashtableParamsTag.Add(tag_lam2, rm.GetString("Lam2Str"));
            hashtableParamsTag.Add(tag_zone, rm.GetString("ZoneStr"));
            hashtableParamsTag.Add(tag_ovride, rm.GetString("OverrideStr"));
            hashtableParamsTag.Add(tag_hemisphere, rm.GetString("HemisphereStr"));
            hashtableParamsTag.Add(tag_azimuth, rm.GetString("AzimuthStr"));
            hashtableParamsTag.Add(tag_projHeight, rm.GetString("ProjHeight"));
            hashtableParamsTag.Add(tag_avgLat, rm.GetString("AverageLatStr"));
            hashtableParamsTag.Add(tag_garmmac, rm.GetString("GarmmacStr"));
            hashtableParamsTag.Add(tag_garmmacCorrect, rm.GetString("GarmmacCorrectStr"));
            hashtableParamsTag.Add(tag_aziOrig, rm.GetString("AziOrigStr"));
            hashtableParamsTag.Add(tag_skewOrig, rm.GetString("SkewOrigStr"));

            // Fill in the model of the projections.
            int n = 0;
            // Looks up each id in hashtableModel, so an id in projIndexList with no entry there
            // would add null to the list instead of failing.
            for (; n < projIndexList.Count; n++)
            {
                projNameList.Add((string)hashtableModel[projIndexList[n]]);
            }

             // Fill in the name of the projections.
            n = 0;
            for (; n < projIndexList.Count; n++)
            {
                // Only Id and Name are assigned here; the ParamsTag list that OutputXml iterates
                // for each model is whatever the ProjectionInfo object holds on its own.
                ProjectionInfo info = new ProjectionInfo();
                info.Id = projIndexList[n];
                info.Name = (String)hashtableModel[projIndexList[n]];
                projectInfoList.Add(info);
            }
        }

        /// <summary>
        /// to get the model name of prjections.
        /// </summary>
        public static List<string> ProjNameList
        {
            // Returns the live static list, so a caller that modifies it changes the registry, and
            // the next Initialize clears those changes.
            get { return ProjectionManager.projNameList; }
            // Replaces the whole list, but projectInfoList and the hashtables are not rebuilt from
            // it, so OutputXml keeps writing the names set by Initialize.
            set { ProjectionManager.projNameList = value; }
        }

        /// <summary>
        /// Exposes the live id-to-name table. Values come back as object, so callers cast, e.g.
        /// (string)HashtableModel[ProjectionManager.PROJ_UTM].
        /// </summary>
        public static Hashtable HashtableModel
        {
            get { return ProjectionManager.hashtableModel; }
            set { ProjectionManager.hashtableModel = value; }
        }

        /// <summary>
        /// Callers get a boxed int and must unbox it, e.g. (int)HashtableName[name]. An unknown
        /// name returns null, and unboxing that null to int throws.
        /// </summary>
        public static Hashtable HashtableName
        {
            get { return ProjectionManager.hashtableName; }
            set { ProjectionManager.hashtableName = value; }
        }

        /// <summary>
        /// Output the projection information into xml file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool OutputXml(string fileName)
        {
            // A null name is the only case that returns false; an empty name still reaches the
            // writer.
            if (fileName == null)
            {
                return false;
            }

            // The file is always placed in the application's startup folder, with fileName
            // appended after a backslash, so fileName is treated as a relative name. A null
            // encoding makes XmlTextWriter write UTF-8 and leave the encoding attribute out of the
            // declaration. This constructor runs before the try, so an exception while creating
            // the file reaches the caller.
            XmlTextWriter xtWriter = new XmlTextWriter(Application.StartupPath + "\\" + fileName, null);
            try
            {
                // Indented output puts each Model and parameter element on its own line.
                // WriteStartDocument(false) adds standalone="no" to the declaration.
                xtWriter.Formatting = Formatting.Indented;
                //Write XML declarations（version：1.0，charset：utf-8）
                xtWriter.WriteStartDocument(false);

                // Resulting shape: a ProjectionInfo root holding one Model element per record,
                // e.g. Model id="34" name="UTM name", containing child elements such as tag_lon0
                // whose text is the localized label.
                xtWriter.WriteStartElement("ProjectionInfo"); // write the root element
                // Iterates projectInfoList, so until Initialize has filled it the root element
                // contains no Model elements.
                for (int j = 0; j < projectInfoList.Count; j++)
                {
                    ProjectionInfo m = projectInfoList[j];
                    xtWriter.WriteStartElement("Model");
                    xtWriter.WriteAttributeString("id", m.Id.ToString());
                    xtWriter.WriteAttributeString("name", m.Name);

                    // Writes one child element per parameter tag of this model, in the order the
                    // ProjectionInfo lists them.
                    for (int k = 0; k < m.ParamsTag.Count; k++)
                    {
                        // The tag becomes the element name, and its text is the label looked up in
                        // hashtableParamsTag. A tag missing from that table yields a null value
                        // instead of a label.
                        xtWriter.WriteElementString(m.ParamsTag[k], (string)hashtableParamsTag[m.ParamsTag[k]]);
                    }

                    xtWriter.WriteEndElement();
                }
                xtWriter.WriteEndElement();
            }
            catch (Exception e)
            {
                // Errors during writing are shown in a message box rather than rethrown, and the
                // method still returns true afterwards. True therefore means only that fileName
                // was not null, not that the file is complete.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Flush and Close run whether writing finished or failed, which releases the file.
                // After an error, whatever was written before the failure stays in the file.
                if (xtWriter != null)
                {
                    xtWriter.Flush();
                    xtWriter.Close();
                }
            }

            return true;
        }
    }
}
