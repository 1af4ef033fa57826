using System;
using System.Runtime.InteropServices;

/// <summary>
/// The Module1 members that Module1.cs and the wrappers call but that no file defines.
/// The angle constants are the project's own logic and are set here, and the CRS library of
/// SqlCoordManage is in Module1.CrsDatabase.cs; the rest (the C++/CLI start-up code and the STL, ATL,
/// CppSQLite3 and record functions no job reaches) lived in the original native image of CRSCLR
/// and are only declared, so that the code calling them compiles.
/// </summary>
internal partial class Module1
{
    // Angle constants: degrees in a half turn, seconds per minute, seconds per degree, minutes
    // per degree and degrees in a full turn.
    internal static double ja = 180.0;
    internal static double jj = 60.0;
    internal static double jn = 3600.0;
    internal static int jm = 60;
    internal static int jo = 360;

    // pi, pi/2, 2pi, 180/pi and pi/180, filled by the Init functions below.
    internal static double jg;
    internal static double jc;
    internal static double je;
    internal static double jb;
    internal static double jk;

    /// <summary>
    /// The C++ module initializer used to run these before any angle code; the order matters,
    /// as each derives from pi.
    /// </summary>
    static Module1()
    {
        InitPi();
        InitHalfPi();
        InitTwoPi();
        InitRadianToDegree();
        InitDegreeToRadian();
    }

    // C++/CLI start-up and shutdown state.
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static bool tb;
    internal static bool td;
    internal static bool th;
    internal static int te;
    internal static uint tl;
    internal unsafe static delegate*<void>* tm;
    internal unsafe static delegate*<void>* tn;
    internal unsafe static std._Fac_node* tr;
    internal static int qd;

    [DllImport("CRSCLR.dll", EntryPoint = "vh")] internal static extern void vh();
    [DllImport("CRSCLR.dll", EntryPoint = "_app_exit_callback")] internal static extern void _app_exit_callback();
    [DllImport("CRSCLR.dll", EntryPoint = "_exit_callback")] internal static extern void _exit_callback();
    [DllImport("CRSCLR.dll", EntryPoint = "_atexit_m")] internal unsafe static extern int _atexit_m(delegate*<void> func);
    [DllImport("CRSCLR.dll", EntryPoint = "_atexit_m_appdomain")] internal unsafe static extern int _atexit_m_appdomain(delegate*<void> func);
    [DllImport("CRSCLR.dll", EntryPoint = "agz")] internal static extern bool agz();
    [DllImport("CRSCLR.dll", EntryPoint = "aha")] internal static extern bool aha();
    [DllImport("CRSCLR.dll", EntryPoint = "ahc")] internal static extern void ahc();
    [DllImport("CRSCLR.dll", EntryPoint = "ahq")] internal unsafe static extern void ahq(b.LanguageSupport* support);
    [DllImport("CRSCLR.dll", EntryPoint = "aht")] internal static extern void aht();
    [DllImport("CRSCLR.dll", EntryPoint = "aif")] internal static extern void aif(object lockObject);
    [DllImport("CRSCLR.dll", EntryPoint = "aig")] internal static extern object aig();
    [DllImport("CRSCLR.dll", EntryPoint = "aih")] internal static extern void aih();
    [DllImport("CRSCLR.dll", EntryPoint = "aio")] internal unsafe static extern void aio(std._Fac_node* node);

    // Angle text parser (AngleParse / AngleParseToPacked); AngleCLR.strToAngValue parses in C#.
    [DllImport("CRSCLR.dll", EntryPoint = "xa")] internal unsafe static extern void xa(Angle* angle, std.ah* text, char degreeMark, char minuteMark, char secondMark);

    // ATL CString (xx, the copy-on-write split, is needed only for shared buffers, which xq and xt never make).
    [DllImport("CRSCLR.dll", EntryPoint = "ty")] internal static extern void ty(int hr);
    [DllImport("CRSCLR.dll", EntryPoint = "xx")] internal unsafe static extern void xx(ATL.ct* str, int length);
    [DllImport("CRSCLR.dll", EntryPoint = "xy")] internal unsafe static extern void xy(ATL.ct* str, int length);

    // STL strings, vectors, file buffer and uninitialized copies.
    [DllImport("CRSCLR.dll", EntryPoint = "vm")] internal unsafe static extern std.ah* vm(std.ah* str, char* text, uint length);
    [DllImport("CRSCLR.dll", EntryPoint = "xf")] internal unsafe static extern std.ah* xf(std.ah* str, char* text, uint length);
    [DllImport("CRSCLR.dll", EntryPoint = "ada")] internal unsafe static extern std.af* ada(std.af* str, std.af* other, uint offset, uint count);
    [DllImport("CRSCLR.dll", EntryPoint = "abs")] internal unsafe static extern std.af* abs(std.af* str, sbyte* text, uint length);
    [DllImport("CRSCLR.dll", EntryPoint = "adf")] internal unsafe static extern void adf(std.ec* vector, uint count);
    [DllImport("CRSCLR.dll", EntryPoint = "adi")] internal unsafe static extern void adi(std.dz* vector, uint count);
    [DllImport("CRSCLR.dll", EntryPoint = "adn")] internal unsafe static extern void adn(std.eb* vector, uint count);
    [DllImport("CRSCLR.dll", EntryPoint = "ads")] internal unsafe static extern void ads(std.ea* vector, uint count);
    [DllImport("CRSCLR.dll", EntryPoint = "aca")] internal unsafe static extern std.dz* aca(std.dz* vector, std.dz* other);
    [DllImport("CRSCLR.dll", EntryPoint = "ace")] internal unsafe static extern std.eb* ace(std.eb* vector, std.eb* other);
    [DllImport("CRSCLR.dll", EntryPoint = "aci")] internal unsafe static extern std.ea* aci(std.ea* vector, std.ea* other);
    [DllImport("CRSCLR.dll", EntryPoint = "ady")] internal unsafe static extern bool ady(std.ee* fileBuf);
    [DllImport("CRSCLR.dll", EntryPoint = "afe")] internal unsafe static extern std.locale.facet* afe(std.locale* locale);
    [DllImport("CRSCLR.dll", EntryPoint = "aev")] internal unsafe static extern CRDFile* aev(CRDFile* first, CRDFile* last, CRDFile* dest, std._Nonscalar_ptr_iterator_tag tag);
    [DllImport("CRSCLR.dll", EntryPoint = "afq")] internal unsafe static extern GroupDir* afq(std.dv first, std.dv last, GroupDir* dest, std.eg* allocator, std._Nonscalar_ptr_iterator_tag tag);
    [DllImport("CRSCLR.dll", EntryPoint = "afr")] internal unsafe static extern GroupDir* afr(GroupDir* first, GroupDir* last, GroupDir* dest, std.eg* allocator, std._Nonscalar_ptr_iterator_tag tag);
    [DllImport("CRSCLR.dll", EntryPoint = "afs")] internal unsafe static extern CRDFile* afs(std.dw first, std.dw last, CRDFile* dest, std.eh* allocator, std._Nonscalar_ptr_iterator_tag tag);
    [DllImport("CRSCLR.dll", EntryPoint = "aft")] internal unsafe static extern CRDFile* aft(CRDFile* first, CRDFile* last, CRDFile* dest, std.eh* allocator, std._Nonscalar_ptr_iterator_tag tag);
    [DllImport("CRSCLR.dll", EntryPoint = "afu")] internal unsafe static extern Ellipsoid* afu(std.dx first, std.dx last, Ellipsoid* dest, std.ei* allocator, std._Nonscalar_ptr_iterator_tag tag);
    [DllImport("CRSCLR.dll", EntryPoint = "afv")] internal unsafe static extern Ellipsoid* afv(Ellipsoid* first, Ellipsoid* last, Ellipsoid* dest, std.ei* allocator, std._Nonscalar_ptr_iterator_tag tag);
    [DllImport("CRSCLR.dll", EntryPoint = "afw")] internal unsafe static extern GroupDir* afw(GroupDir* first, GroupDir* last, GroupDir* dest, std.eg* allocator, int unused, std._Nonscalar_ptr_iterator_tag tag);
    [DllImport("CRSCLR.dll", EntryPoint = "afx")] internal unsafe static extern CRDFile* afx(CRDFile* first, CRDFile* last, CRDFile* dest, std.eh* allocator, int unused, std._Nonscalar_ptr_iterator_tag tag);
    [DllImport("CRSCLR.dll", EntryPoint = "afy")] internal unsafe static extern Ellipsoid* afy(Ellipsoid* first, Ellipsoid* last, Ellipsoid* dest, std.ei* allocator, int unused, std._Nonscalar_ptr_iterator_tag tag);

    // CppSQLite3 query and statement.
    [DllImport("CRSCLR.dll", EntryPoint = "yi")] internal unsafe static extern byte* yi(CppSQLite3Query* query, int field, int* length);
    [DllImport("CRSCLR.dll", EntryPoint = "yt")] internal unsafe static extern void yt(CppSQLite3Statement* statement, int index, byte* value, int length);

    // CRS library records: CRDFile, GroupDir and Ellipsoid copy / assign / destroy.
    [DllImport("CRSCLR.dll", EntryPoint = "xn")] internal unsafe static extern CRDFile* xn(CRDFile* crdFile, CRDFile* other);
    [DllImport("CRSCLR.dll", EntryPoint = "zp")] internal unsafe static extern CRDFile* zp(CRDFile* crdFile, CRDFile* other);
    [DllImport("CRSCLR.dll", EntryPoint = "zq")] internal unsafe static extern GroupDir* zq(GroupDir* groupDir, GroupDir* other);
    [DllImport("CRSCLR.dll", EntryPoint = "zs")] internal unsafe static extern Ellipsoid* zs(Ellipsoid* ellipsoid, Ellipsoid* other);

    // SqlCoordManage: CRD insert with a blob (its only caller, SqlCoordManageInsertCrd, has none).
    [DllImport("CRSCLR.dll", EntryPoint = "aan")] internal unsafe static extern bool aan(CRSCLR.SqlCoordManage* manager, uint db, int gid, sbyte* file, sbyte* name, byte* crd, int length, int* cid);
}
