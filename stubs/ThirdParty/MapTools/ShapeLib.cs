// Stand-in for MapTools.ShapeLib, the .NET wrapper of the shapelib C library (ESRI shapefiles).
// Calls Debian's shapelib (package libshp2, file libshp.so.2) through P/Invoke, with the
// functions 007's BoatControl uses to save and load a boat outline as a .shp file.
using System;
using System.Runtime.InteropServices;

namespace MapTools
{
    public class ShapeLib
    {
        private const string Library = "libshp.so.2";

        /// <summary>Shape types (SHPT_* codes of the shapefile format) the callers use.</summary>
        public enum ShapeType
        {
            NullShape = 0,
            Point = 1,
            PolyLine = 3,
            Polygon = 5
        }

        /// <summary>
        /// Leading part of the native SHPObject, up to the vertex arrays; fill it from the pointer
        /// SHPReadObject returns with Marshal.PtrToStructure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SHPObject
        {
            public ShapeType nSHPType;
            public int nShapeId;
            public int nParts;
            public IntPtr panPartStart;
            public IntPtr panPartType;
            public int nVertices;
            public IntPtr padfX;
            public IntPtr padfY;
        }

        /// <summary>
        /// Opens a shapefile; access is "rb" or "rb+". Returns IntPtr.Zero on failure. Backslashes
        /// in the path become the system's separator, since the native library sees no MONO_IOMAP.
        /// </summary>
        public static IntPtr SHPOpen(string szShapeFile, string szAccess)
        {
            return Open(szShapeFile.Replace('\\', System.IO.Path.DirectorySeparatorChar), szAccess);
        }

        /// <summary>Creates a new, empty shapefile of the given type. Returns IntPtr.Zero on failure.</summary>
        public static IntPtr SHPCreate(string szShapeFile, ShapeType shpType)
        {
            return Create(szShapeFile.Replace('\\', System.IO.Path.DirectorySeparatorChar), shpType);
        }

        [DllImport(Library, EntryPoint = "SHPOpen", CharSet = CharSet.Ansi)]
        private static extern IntPtr Open(string szShapeFile, string szAccess);

        [DllImport(Library, EntryPoint = "SHPCreate", CharSet = CharSet.Ansi)]
        private static extern IntPtr Create(string szShapeFile, ShapeType shpType);

        /// <summary>Number of records, shape type and bounds (x, y, z, m) of an open shapefile.</summary>
        [DllImport(Library)]
        public static extern void SHPGetInfo(IntPtr hSHP, ref int pnEntities, ref ShapeType pshpType, double[] adfMinBound, double[] adfMaxBound);

        /// <summary>Reads record iShape; free the result with SHPDestroyObject.</summary>
        [DllImport(Library)]
        public static extern IntPtr SHPReadObject(IntPtr hSHP, int iShape);

        /// <summary>Writes psObject as record iShape (-1 appends). Returns the record number.</summary>
        [DllImport(Library)]
        public static extern int SHPWriteObject(IntPtr hSHP, int iShape, IntPtr psObject);

        /// <summary>Makes a single-part shape from the vertex arrays (padfZ may be null).</summary>
        [DllImport(Library)]
        public static extern IntPtr SHPCreateSimpleObject(ShapeType shpType, int nVertices, double[] adfX, double[] adfY, double[] adfZ);

        [DllImport(Library)]
        public static extern void SHPDestroyObject(IntPtr psObject);

        [DllImport(Library)]
        public static extern void SHPClose(IntPtr hSHP);
    }
}
