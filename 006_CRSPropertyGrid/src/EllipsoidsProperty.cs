/*
 * Groups a source and a destination ellipsoid, each a separate EllipsoidProperty, under one grid
 * category.
 */
using System;
using System.Resources;
using System.Xml.Serialization;

namespace CRSPropertyGrid
{
    [Serializable]
    public class EllipsoidsProperty : BriveLio.GlobalizedObject
    {
        private const string attrEllipsoid = "Ellipsoid";

        /// <summary>
        /// A void method rather than a constructor, so it runs only when called, and Initialize has
        /// an empty body.
        /// </summary>
        public void EllipsoidProperty()
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        [BriveLio.GlobalizedCategory(attrEllipsoid)]
        public EllipsoidProperty SrcElpsoid
        {
            get { return srcElpsoid; }
            set { srcElpsoid = value; }
        }

        [BriveLio.GlobalizedCategory(attrEllipsoid)]
        public EllipsoidProperty DstElpsoid
        {
            get { return dstElpsoid; }
            set { dstElpsoid = value; }
        }

        /// <summary>
        /// Each initializer runs the EllipsoidProperty constructor, which rebuilds the shared
        /// converter name list.
        /// </summary>
        private EllipsoidProperty srcElpsoid = new EllipsoidProperty();
        private EllipsoidProperty dstElpsoid = new EllipsoidProperty();
    }
}
