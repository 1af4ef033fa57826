/*
 * Holds a point adjustment made of three offsets, deltN, deltE and delth, for the property grid.
 * Each offset has a visible ...Str property in the PointAdjustment category and a hidden plain
 * property. Both read and write the same field, so a value edited in the grid is what the plain
 * property returns.
 */
using System;
using System.ComponentModel;
using branoVio;
using BriveLio;

namespace CRSPropertyGrid
{
    [Serializable]
    public class PointAdjZalnolorProperty:GlobalizedObject
    {
        double deltN;
        double deltE;
        double delth;
        const string attrPointAdjZalnolor = "PointAdjustment";
        /// <summary>
        /// The defaults come from a newly created PointAdjBRANOVIO, so the zeros set in Initialize
        /// are overwritten straight away.
        /// </summary>
        public PointAdjZalnolorProperty()
        {
            Initialize();
            UpdatePointAdjData();
        }

        void Initialize()
        {
            deltN = 0.0;
            deltE = 0.0;
            delth = 0.0;

        }

        /// <summary>
        /// Reads each of the three offsets from one new PointAdjBRANOVIO; nothing else from that
        /// object is kept.
        /// </summary>
        void UpdatePointAdjData()
        {
            PointAdjBRANOVIO PointAdj = new PointAdjBRANOVIO();
            deltN = PointAdj.deltN;
            deltE = PointAdj.deltE;
            delth = PointAdj.delth;
        }

        
        /// <summary>
        /// No range check: any double, including a negative one, is stored as given.
        /// </summary>
        [GlobalizedCategory(attrPointAdjZalnolor)]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0)]
        public double DeltNStr
        {
            get { return deltN; }
            set {deltN = value ;}
        }
        /// <summary>
        /// Hidden twin of DeltNStr over the same field; DeltE with DeltEStr and Delth with DelthStr
        /// below follow the same pattern.
        /// </summary>
        [Browsable(false)]
        public double DeltN
        {
            get { return deltN; }
            set { deltN = value; }
        }

        [GlobalizedCategory(attrPointAdjZalnolor)]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0)]
        public double DeltEStr
        {
            get { return deltE; }
            set {deltE = value ; }
        }
        [Browsable(false)]
        public double DeltE
        {
            get { return deltE; }
            set { deltE = value; }
        }

        [GlobalizedCategory(attrPointAdjZalnolor)]
        [ReadOnly(false)]
        [Browsable(true)]
        [DefaultValue(0)]
        public double DelthStr
        {
            get { return delth; }
            set { delth = value; }
        }
        [Browsable(false)]
        public double Delth
        {
            get { return delth; }
            set { delth = value; }
        }

    }
}
