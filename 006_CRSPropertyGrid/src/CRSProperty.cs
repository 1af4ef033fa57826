/*
 * Gathers every section of a coordinate system definition into one object and moves it to and from
 * disk. The sections are name, ellipsoid, projection, datum transformation, horizontal and
 * vertical adjustment, geoid, plane grid and point adjustment. Saving converts the object to a
 * CRSTreeBRANOVIO through ConvertCRS and writes it with BranoVio. Loading first tries the BranoVio
 * reader and, if that reports failure, deserializes the same file as XML. Load never returns null,
 * because any failure yields a freshly constructed default object. LoadResource is a separate
 * static step that fills the ellipsoid and projection managers and sets the resource manager
 * shared by CRSDefProperty.
 */
using System;
using System.IO;
using System.Xml;
using CRSCLR;
using branoVio;
using System.Xml.Serialization;
using CRSPropertyGrid;
using System.Reflection;

namespace CRSPropertyGrid
{
    [Serializable]
    public class CRSProperty
    {
        public string StrName
        {
            get { return strName; }
            set { strName = value; }
        }
        public CRSDefProperty CRSDefInfo
        {
            get { return crsDefInfo; }
            set { crsDefInfo = value; }
        }
        public EllipsoidsProperty EllipsoidsInfo
        {
            get { return ellipsoidsInfo; }
            set { ellipsoidsInfo = value; }
        }
        public ProjectionProperty ProjectionInfo
        {
            get { return projectionInfo; }
            set { projectionInfo = value; }
        }
        public DatumTransformationProperty DatumTransInfo
        {
            get { return datumTansformInfo; }
            set { datumTansformInfo = value; }
        }
        public HorizontalAdjustmentProperty HorizAdjInfo
        {
            get { return horizAdjInfo; }
            set { horizAdjInfo = value; }
        }
        public VertivalAdjustmentProperty VertAdjInfo
        {
            get { return vertAdjInfo; }
            set { vertAdjInfo = value; }
        }
        public GeoidProperty GeoidInfo
        {
            get { return geoidInfo; }
            set { geoidInfo = value; }
        }

        public PlaneGridProperty PlaneGridInfo
        {
            get { return planeGridInfo; }
            set { planeGridInfo = value; }
        }
        public PointAdjZalnolorProperty PointAdjInfo
        {
            get { return pointAdjInfo; }
            set { pointAdjInfo = value; }
        }


        /// <summary>
        /// Each section starts as its own default-constructed object, so a new CRSProperty is
        /// complete before anything is loaded; the public setters can still replace a section with
        /// null.
        /// </summary>
        string strName = "";
        CRSDefProperty crsDefInfo = new CRSDefProperty();
        EllipsoidsProperty ellipsoidsInfo = new EllipsoidsProperty();
        ProjectionProperty projectionInfo = new ProjectionProperty();
        DatumTransformationProperty datumTansformInfo = new DatumTransformationProperty();
        HorizontalAdjustmentProperty horizAdjInfo = new HorizontalAdjustmentProperty();
        VertivalAdjustmentProperty vertAdjInfo = new VertivalAdjustmentProperty();
        GeoidProperty geoidInfo = new GeoidProperty();
        PlaneGridProperty planeGridInfo = new PlaneGridProperty();
        PointAdjZalnolorProperty pointAdjInfo = new PointAdjZalnolorProperty();


        /// <summary>
        /// Writes this instance; if ConvertCRS returns null, nothing is written and no error is
        /// reported to the caller.
        /// </summary>
        public void Save(string conFilePath)
        {

            CRSTreeBRANOVIO theCRSTree = ConvertCRS.CRSPropertyToCRSTreeBRANOVIO(this);
            if (theCRSTree != null)
            {
                BranoVio.WriteCRDFile(conFilePath, ref theCRSTree);
            }
        }
        public static  CRSProperty Load(string conFilePath)
        {
            // Extra types handed to XmlSerializer so the section classes and float lists inside
            // the XML can be recognized during deserialization.
            Type[] types = new Type[]{typeof(CRSDefProperty),
                                      typeof(EllipsoidsProperty),
                                      typeof(ProjectionProperty),
                                      typeof(DatumTransformationProperty),
                                      typeof(HorizontalAdjustmentProperty),
                                      typeof(VertivalAdjustmentProperty),
                                      typeof(PointAdjZalnolorProperty),
                                      typeof(GeoidProperty),
                                      typeof(PlaneGridProperty),
                                      typeof(System.Collections.Generic.List<float>)};
            CRSProperty crsCoordInfo = null;
            
            CRSTreeBRANOVIO theCRSTree = new CRSTreeBRANOVIO();
            // A false result from the BranoVio reader, not an exception, is what switches loading
            // to the XML path.
            if (BranoVio.ReadCRDFile(conFilePath , ref theCRSTree) == true)
            {
                crsCoordInfo = ConvertCRS.CRSTreeBRANOVIOToCRSProperty(theCRSTree);
            }
            else {
                // Any exception while opening or deserializing is swallowed; crsCoordInfo then
                // stays null and the default object is returned at the end.
                try
                {
                    using (FileStream toRead = new FileStream(conFilePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
                        {
                            XmlSerializer xmlCRS = new XmlSerializer(typeof(CRSProperty), types);
                            XmlReaderSettings readerSettings = new XmlReaderSettings();
                            // DTD processing is prohibited and no resolver is set, so the XML file
                            // cannot pull in DTDs or external entities.
                            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                            readerSettings.XmlResolver = null;
                            using (XmlReader xmlReader = XmlReader.Create(toRead, readerSettings))
                            {
                                crsCoordInfo = (CRSProperty)xmlCRS.Deserialize(xmlReader);
                            }
                            toRead.Close();
                            
                        }
                }
                catch
                { }
            }
            if (crsCoordInfo != null)
                return crsCoordInfo;
            return new CRSProperty();
        }


        /// <summary>
        /// Same steps as Save(string), but converts and writes prop rather than this instance.
        /// </summary>
        public void Save(string conFilePath,CRSProperty  prop)
        {

            CRSTreeBRANOVIO theCRSTree = ConvertCRS.CRSPropertyToCRSTreeBRANOVIO(prop);
            if (theCRSTree != null)
            {
                BranoVio.WriteCRDFile(conFilePath, ref theCRSTree);
            }
        }



        /// <summary>
        /// Picks the ellipsoid list by language: any lang containing "zh", such as "zh-CN", loads
        /// Ellipsoid_ZH.csv, and every other value, such as "en-US", loads Ellipsoid_EN.csv; a null
        /// lang throws at Contains.
        /// </summary>
        public static void LoadResource(string lang)
        {
            if (lang.Contains("zh"))
                EllipsoidManager.ReadEllipsoidListFile("Ellipsoid_ZH.csv");
            else
                EllipsoidManager.ReadEllipsoidListFile("Ellipsoid_EN.csv");
            ProjectionManager.Initialize();
            // The resource manager is a static field on CRSDefProperty, so the one set here is
            // shared by every CRSDefProperty instance.
            CRSDefProperty.rm = new System.Resources.ResourceManager("CRSPropertyGrid.CRSDefProperty", Assembly.GetExecutingAssembly());

        }

    }
}
