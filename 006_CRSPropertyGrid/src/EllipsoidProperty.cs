/*
 * Holds a selected ellipsoid name and its parameters for a property grid, starting from the WGS84
 * semi-major axis and inverse flattening. Setting ElpsName searches EllipsoidManager.EllipsoidList
 * and copies the index, semi-major axis and inverse flattening from the entry with that name. Each
 * construction also rebuilds the static name list used by EllipsoidStringConverter from the same
 * manager list, so list positions match ElpsIndex.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace CRSPropertyGrid
{
    [Serializable]
    [TypeConverter(typeof(BasePropertyConverter))]
    public class EllipsoidProperty : BriveLio.GlobalizedObject
    {
        private const string attrEllipsoid = "Ellipsoid";

        private string elpsName = "WGS84";
        private int elpsIndex = 0;
        private double semiMajor = 6378137.0;
        private double flatInv = 298.257223563;

        public EllipsoidProperty()
        {
            Initialize();
        }

        private void Initialize()
        {
            elpsIndex = 0;
            elpsName = "WGS84";
            semiMajor = 6378137.0;
            flatInv = 298.257223563;
            InitializeEllipsoidList();
        }

        /// <summary>
        /// Public so callers can rebuild the choices after the manager list changes; the list is
        /// static and shared by every instance.
        /// </summary>
        public void InitializeEllipsoidList()
        {
            EllipsoidStringConverter.Values.Clear();
            for (int i = 0; i < EllipsoidManager.EllipsoidList.Count; i++)
                EllipsoidStringConverter.Values.Add(EllipsoidManager.EllipsoidList[i].ElpsName);
        }

        void EllipsoidNameChanged()
        {
            SearchEllipsoidByName();
        }

        /// <summary>
        /// Uses case-sensitive string equality, and the break keeps the first match. With no match,
        /// elpsName holds the new text while the index and parameters keep their earlier values.
        /// </summary>
        void SearchEllipsoidByName()
        {
            for (int i = 0; i < EllipsoidManager.EllipsoidList.Count; i++)
            {
                if (elpsName == EllipsoidManager.EllipsoidList[i].ElpsName)
                {
                    elpsIndex = i;
                    semiMajor = EllipsoidManager.EllipsoidList[i].SemiMajor;
                    flatInv = EllipsoidManager.EllipsoidList[i].FlatInv;
                    break;
                }
            }
        }

        [BriveLio.GlobalizedCategory(attrEllipsoid)]
        [TypeConverter(typeof(EllipsoidStringConverter)), Browsable(true), DefaultValue("WGS84")]
        public string ElpsName
        {
            get { return elpsName; }
            set
            {
                // The name is stored first because the lookup reads the field, not the value.
                elpsName = value;
                EllipsoidNameChanged();
            }
        }

        [Browsable(false)]
        public int ElpsIndex
        {
            get { return elpsIndex; }
            // Negative values are clamped to 0, for example -3 becomes 0; no upper bound is
            // checked against the list length.
            set { elpsIndex = (value < 0) ? 0 : value; }
        }

        /// <summary>
        /// Read-only in the grid, but the public setter still allows code to set the value
        /// directly.
        /// </summary>
        [BriveLio.GlobalizedCategory(attrEllipsoid)]
        [Browsable(true)]
        [ReadOnly(true)]
        public double SemiMajor
        {
            get { return semiMajor; }
            set { semiMajor = value; }
        }

        [BriveLio.GlobalizedCategory(attrEllipsoid)]
        [Browsable(true)]
        [ReadOnly(true)]
        public double FlatInv
        {
            get { return flatInv; }
            set { flatInv = value; }
        }
    }
}
