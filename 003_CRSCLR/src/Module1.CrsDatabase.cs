using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// The CRS library of SqlCoordManage over the system SQLite library: the database with its group,
/// CRS, group-CRS and ellipsoid tables, and the records its lists hold. Statements go through the
/// CppSQLite3 functions of Module1.cs (named parameters, fields read by name).
/// Layouts on 64-bit: a list (vector) is the pointers first @0 and last @8 of its 16 bytes, with no
/// spare room; GroupDir and CRDFile are 32 bytes (int @0, CString slots @8 and @16, ints @24 and
/// @28); an ATL CString slot points at its characters, which follow a 16-byte header {0, length,
/// allocated length, references}. The database slot @68 of SqlCoordManage is 4 bytes, so it holds
/// the number (from 1) of the connection in the table below.
/// </summary>
internal partial class Module1
{
    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_open_v2", CallingConvention = CallingConvention.Cdecl)]
    internal unsafe static extern int sqlite3_open_v2(sbyte* fileName, sqlite3** db, int flags, sbyte* vfs);

    [DllImport("libsqlite3.so.0", EntryPoint = "sqlite3_bind_text", CallingConvention = CallingConvention.Cdecl)]
    internal unsafe static extern int sqlite3_bind_text(sqlite3_stmt* statement, int index, sbyte* text, int byteCount, IntPtr destructor);

    private static readonly List<IntPtr> connections = new List<IntPtr>();

    private static readonly Dictionary<string, IntPtr> names = new Dictionary<string, IntPtr>();

    [ThreadStatic] private static IntPtr[] utf8Texts;

    [ThreadStatic] private static int utf8Next;

    /// <summary>
    /// The ellipsoids a new database lists (list 0): name, semi-major axis, inverse flattening, EPSG code.
    /// </summary>
    private static readonly object[] standardEllipsoids =
    {
        "WGS84", 6378137.0, 298.257223563, 7030,
        "GRS80", 6378137.0, 298.257222101, 7019,
        "CGCS2000", 6378137.0, 298.257222101, 1024,
        "Krassovsky 1940", 6378245.0, 298.3, 7024,
        "IAG 1975", 6378140.0, 298.257, 7049,
        "International 1924", 6378388.0, 297.0, 7022,
        "Bessel 1841", 6377397.155, 299.1528128, 7004,
        "Clarke 1866", 6378206.4, 294.978698214, 7008,
    };

    /// <summary>A NUL-terminated copy of a field or parameter name, kept for the life of the process.</summary>
    private unsafe static sbyte* Name(string name)
    {
        lock (names)
        {
            if (!names.TryGetValue(name, out IntPtr p))
            {
                names[name] = p = Marshal.StringToHGlobalAnsi(name);
            }
            return (sbyte*)p;
        }
    }

    /// <summary>
    /// System.String to UTF-8 char*. The caller does not free it: each thread keeps its last two
    /// texts (AddDataToCrsTable passes two at once) and frees the older one on the next call.
    /// </summary>
    internal unsafe static sbyte* agq(string text)
    {
        if (utf8Texts == null)
        {
            utf8Texts = new IntPtr[2];
        }
        byte[] bytes = Encoding.UTF8.GetBytes(text + "\0");
        Marshal.FreeHGlobal(utf8Texts[utf8Next]);
        IntPtr p = Marshal.AllocHGlobal(bytes.Length);
        Marshal.Copy(bytes, 0, p, bytes.Length);
        utf8Texts[utf8Next] = p;
        utf8Next = 1 - utf8Next;
        return (sbyte*)p;
    }

    private unsafe static void Zero(void* block, int size)
    {
        for (int i = 0; i < size; i++)
        {
            ((byte*)block)[i] = 0;
        }
    }

    private unsafe static sqlite3* Database(CRSCLR.SqlCoordManage* manager)
    {
        int slot = *(int*)((nint)manager + 68);
        lock (connections)
        {
            return slot > 0 && slot <= connections.Count ? (sqlite3*)connections[slot - 1] : null;
        }
    }

    /// <summary>Closes the connection numbered db; a closed or unknown number is left alone.</summary>
    internal static void zb(int db)
    {
        lock (connections)
        {
            if (db > 0 && db <= connections.Count && connections[db - 1] != IntPtr.Zero)
            {
                unsafe { sqlite3_close((sqlite3*)connections[db - 1]); }
                connections[db - 1] = IntPtr.Zero;
            }
        }
    }

    /// <summary>SqlCoordManage constructor: counts 0, empty lists, no database.</summary>
    internal unsafe static CRSCLR.SqlCoordManage* zu(CRSCLR.SqlCoordManage* manager)
    {
        Zero(manager, 72);
        return manager;
    }

    /// <summary>SqlCoordManage destructor: frees the lists and closes the database.</summary>
    internal unsafe static void zw(CRSCLR.SqlCoordManage* manager)
    {
        zx(manager);
        zy(manager);
        ClearList((byte*)manager + 40, 112, 2);
        zb(*(int*)((nint)manager + 68));
    }

    internal unsafe static void zx(CRSCLR.SqlCoordManage* manager)
    {
        ClearList((byte*)manager + 8, 32, 0);
        *(int*)manager = 0;
    }

    internal unsafe static void zy(CRSCLR.SqlCoordManage* manager)
    {
        ClearList((byte*)manager + 24, 32, 1);
        *(int*)((nint)manager + 4) = 0;
    }

    /// <summary>Destroys the records of a list (kind 0 GroupDir, 1 CRDFile, 2 Ellipsoid) and frees it.</summary>
    private unsafe static void ClearList(byte* list, int size, int kind)
    {
        byte* first = *(byte**)list;
        for (byte* p = first; p < *(byte**)(list + 8); p += size)
        {
            if (kind == 0)
                zr((GroupDir*)p);
            else if (kind == 1)
                zo((CRDFile*)p);
            else
                zt((Ellipsoid*)p);
        }
        delete(first);
        *(byte**)list = null;
        *(byte**)(list + 8) = null;
    }

    /// <summary>Create database: a new file with the four tables and the standard ellipsoids.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool zz(CRSCLR.SqlCoordManage* manager, sbyte* dataBaseName)
    {
        // SQLITE_OPEN_READWRITE | SQLITE_OPEN_CREATE
        if (!Connect(manager, dataBaseName, 6))
        {
            return false;
        }
        bool ok = Run(manager, "CREATE TABLE GroupDir (id INTEGER PRIMARY KEY, path TEXT, name TEXT, parentid INTEGER, level INTEGER)")
            && Run(manager, "CREATE TABLE Crs (id INTEGER PRIMARY KEY, file TEXT, name TEXT, filepath TEXT)")
            && Run(manager, "CREATE TABLE GroupCrs (id INTEGER PRIMARY KEY, gid INTEGER, cid INTEGER)")
            && Run(manager, "CREATE TABLE Ellipsoid (id INTEGER PRIMARY KEY, flag INTEGER, name TEXT, definition TEXT, semimajor REAL, flatinv REAL, note TEXT)");
        for (int i = 0; ok && i < standardEllipsoids.Length; i += 4)
        {
            double a = (double)standardEllipsoids[i + 1], rf = (double)standardEllipsoids[i + 2];
            ok = Run(manager, "INSERT INTO Ellipsoid (id, flag, name, definition, semimajor, flatinv, note) VALUES (:id, 0, :name, :definition, :a, :rf, :note)",
                ":id", i / 4 + 1, ":name", standardEllipsoids[i], ":definition", FormattableString.Invariant($"+a={a} +rf={rf}"),
                ":a", a, ":rf", rf, ":note", "EPSG:" + standardEllipsoids[i + 3]);
        }
        if (!ok)
        {
            zb(*(int*)((nint)manager + 68));
        }
        return ok;
    }

    /// <summary>Open database: an existing file only.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool aaa(CRSCLR.SqlCoordManage* manager, sbyte* dataBaseName)
    {
        // SQLITE_OPEN_READWRITE
        return Connect(manager, dataBaseName, 2);
    }

    private unsafe static bool Connect(CRSCLR.SqlCoordManage* manager, sbyte* dataBaseName, int flags)
    {
        zb(*(int*)((nint)manager + 68));
        sqlite3* db = null;
        if (sqlite3_open_v2(dataBaseName, &db, flags, null) != 0)
        {
            sqlite3_close(db);
            return false;
        }
        lock (connections)
        {
            connections.Add((IntPtr)db);
            *(int*)((nint)manager + 68) = connections.Count;
        }
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool aaj(CRSCLR.SqlCoordManage* manager, int id, int gid, int cid)
    {
        return abm(manager, id, gid, cid);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool abm(CRSCLR.SqlCoordManage* manager, int id, int gid, int cid)
    {
        return Run(manager, "INSERT INTO GroupCrs (id, gid, cid) VALUES (:id, :gid, :cid)", ":id", id, ":gid", gid, ":cid", cid);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool abl(CRSCLR.SqlCoordManage* manager, int id, sbyte* path, sbyte* name, int parentId, int level)
    {
        return Run(manager, "INSERT INTO GroupDir (id, path, name, parentid, level) VALUES (:id, :path, :name, :parentid, :level)",
            ":id", id, ":path", (IntPtr)path, ":name", (IntPtr)name, ":parentid", parentId, ":level", level);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool abn(CRSCLR.SqlCoordManage* manager, int id, sbyte* file, sbyte* name, sbyte* filePath)
    {
        return Run(manager, "INSERT INTO Crs (id, file, name, filepath) VALUES (:id, :file, :name, :filepath)",
            ":id", id, ":file", (IntPtr)file, ":name", (IntPtr)name, ":filepath", (IntPtr)filePath);
    }

    /// <summary>Deletes a group and its links to CRS files; false if there was no such group.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool aap(CRSCLR.SqlCoordManage* manager, int gid)
    {
        Run(manager, "DELETE FROM GroupCrs WHERE gid = :gid", ":gid", gid);
        return Run(manager, "DELETE FROM GroupDir WHERE id = :gid", ":gid", gid);
    }

    /// <summary>Deletes a CRS file and its links to groups; false if there was no such file.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool aar(CRSCLR.SqlCoordManage* manager, int cid)
    {
        Run(manager, "DELETE FROM GroupCrs WHERE cid = :cid", ":cid", cid);
        return Run(manager, "DELETE FROM Crs WHERE id = :cid", ":cid", cid);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool aas(CRSCLR.SqlCoordManage* manager, int gid, sbyte* path, sbyte* name)
    {
        return Run(manager, "UPDATE GroupDir SET path = :path, name = :name WHERE id = :gid",
            ":path", (IntPtr)path, ":name", (IntPtr)name, ":gid", gid);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool aau(CRSCLR.SqlCoordManage* manager, sbyte* file, sbyte* fileName, int cid)
    {
        return Run(manager, "UPDATE Crs SET file = :file, name = :name WHERE id = :cid",
            ":file", (IntPtr)file, ":name", (IntPtr)fileName, ":cid", cid);
    }

    /// <summary>The top-level groups (level 0) into the group list.</summary>
    internal unsafe static int aaz(CRSCLR.SqlCoordManage* manager, std.dz* groups)
    {
        return LoadGroups(manager, "SELECT id, path, name, parentid, level FROM GroupDir WHERE level = 0 ORDER BY id", 0, (byte*)groups);
    }

    /// <summary>The sub-groups of group gid into the group list.</summary>
    internal unsafe static int abd(CRSCLR.SqlCoordManage* manager, int gid, std.dz* groups)
    {
        return LoadGroups(manager, "SELECT id, path, name, parentid, level FROM GroupDir WHERE parentid = :gid ORDER BY id", gid, (byte*)groups);
    }

    private unsafe static int LoadGroups(CRSCLR.SqlCoordManage* manager, string sql, int gid, byte* list)
    {
        zx(manager);
        CppSQLite3Query* query = Select(manager, sql, ":gid", gid, 32, list, out int count);
        for (GroupDir* g = *(GroupDir**)list; g < *(GroupDir**)(list + 8); g++)
        {
            sqlite3_step(*(sqlite3_stmt**)((nint)query + 8));
            zq(g);
            *(int*)g = QueryGetIntField(query, Name("id"), 0);
            SetCString((ATL.ct*)((nint)g + 8), QueryGetStringField(query, Name("path"), Name("")));
            SetCString((ATL.ct*)((nint)g + 16), QueryGetStringField(query, Name("name"), Name("")));
            *(int*)((nint)g + 24) = QueryGetIntField(query, Name("parentid"), 0);
            *(int*)((nint)g + 28) = QueryGetIntField(query, Name("level"), 0);
        }
        Finish(query);
        return count;
    }

    /// <summary>The CRS files linked to group gid into the CRD file list (ints @24/@28 stay 0).</summary>
    internal unsafe static int abe(CRSCLR.SqlCoordManage* manager, int gid, std.eb* crdFiles)
    {
        zy(manager);
        byte* list = (byte*)crdFiles;
        CppSQLite3Query* query = Select(manager, "SELECT Crs.id AS id, Crs.file AS file, Crs.name AS name FROM Crs JOIN GroupCrs ON GroupCrs.cid = Crs.id WHERE GroupCrs.gid = :gid ORDER BY Crs.id",
            ":gid", gid, 32, list, out int count);
        for (byte* c = *(byte**)list; c < *(byte**)(list + 8); c += 32)
        {
            sqlite3_step(*(sqlite3_stmt**)((nint)query + 8));
            Zero(c, 32);
            *(int*)c = QueryGetIntField(query, Name("id"), 0);
            SetCString((ATL.ct*)(c + 8), QueryGetStringField(query, Name("file"), Name("")));
            SetCString((ATL.ct*)(c + 16), QueryGetStringField(query, Name("name"), Name("")));
        }
        Finish(query);
        return count;
    }

    /// <summary>The ellipsoids of list flag into the ellipsoid list (112-byte records).</summary>
    internal unsafe static void abc(CRSCLR.SqlCoordManage* manager, int flag)
    {
        byte* list = (byte*)manager + 40;
        ClearList(list, 112, 2);
        CppSQLite3Query* query = Select(manager, "SELECT id, name, definition, semimajor, flatinv, note FROM Ellipsoid WHERE flag = :flag ORDER BY id",
            ":flag", flag, 112, list, out int count);
        for (byte* e = *(byte**)list; e < *(byte**)(list + 8); e += 112)
        {
            sqlite3_step(*(sqlite3_stmt**)((nint)query + 8));
            Zero(e, 112);
            *(int*)e = QueryGetIntField(query, Name("id"), 0);
            StringConstruct((std.af*)(e + 4), QueryGetStringField(query, Name("name"), Name("")));
            StringConstruct((std.af*)(e + 32), QueryGetStringField(query, Name("definition"), Name("")));
            *(double*)(e + 64) = QueryGetFloatField(query, Name("semimajor"), 0.0);
            *(double*)(e + 72) = QueryGetFloatField(query, Name("flatinv"), 0.0);
            StringConstruct((std.af*)(e + 80), QueryGetStringField(query, Name("note"), Name("")));
        }
        Finish(query);
    }

    /// <summary>
    /// Compiles sql into a 16-byte CppSQLite3 block (statement @8); null when there is no open
    /// database or the SQL does not compile.
    /// </summary>
    private unsafe static CppSQLite3Statement* Compile(CRSCLR.SqlCoordManage* manager, string sql)
    {
        sqlite3* db = Database(manager);
        sqlite3_stmt* statement = null;
        byte[] text = Encoding.UTF8.GetBytes(sql + "\0");
        fixed (byte* p = text)
        {
            if (db == null || sqlite3_prepare_v2(db, (sbyte*)p, -1, &statement, null) != 0)
            {
                return null;
            }
        }
        CppSQLite3Statement* block = (CppSQLite3Statement*)@new(16);
        Zero(block, 16);
        *(sqlite3_stmt**)((nint)block + 8) = statement;
        return block;
    }

    private unsafe static void Finish(void* block)
    {
        if (block != null)
        {
            sqlite3_finalize(*(sqlite3_stmt**)((nint)block + 8));
            delete(block);
        }
    }

    /// <summary>
    /// Runs one statement with its values bound by name (pairs of ":name" and an int, a double, a
    /// string or a UTF-8 char* as IntPtr); true when it ran and, for INSERT / UPDATE / DELETE, changed a row.
    /// </summary>
    private unsafe static bool Run(CRSCLR.SqlCoordManage* manager, string sql, params object[] values)
    {
        CppSQLite3Statement* statement = Compile(manager, sql);
        if (statement == null)
        {
            return false;
        }
        for (int i = 0; i < values.Length; i += 2)
        {
            sbyte* name = Name((string)values[i]);
            if (values[i + 1] is int n)
                StatementBind(statement, name, n);
            else if (values[i + 1] is double d)
                StatementBind(statement, name, d);
            else if (values[i + 1] is string text)
                fixed (byte* p = Encoding.UTF8.GetBytes(text + "\0"))
                    StatementBind(statement, name, (sbyte*)p);
            else
                StatementBind(statement, name, (sbyte*)(IntPtr)values[i + 1]);
        }
        bool done = sqlite3_step(*(sqlite3_stmt**)((nint)statement + 8)) == 101;
        Finish(statement);
        return done && (sql.StartsWith("CREATE", StringComparison.Ordinal) || sqlite3_changes(Database(manager)) > 0);
    }

    /// <summary>
    /// Runs a query with the int value bound to the parameter key, counts its rows and sizes the list for them (count records of
    /// size bytes, not yet built); the query is reset to its first row.
    /// </summary>
    private unsafe static CppSQLite3Query* Select(CRSCLR.SqlCoordManage* manager, string sql, string key, int value, int size, byte* list, out int count)
    {
        count = 0;
        CppSQLite3Statement* statement = Compile(manager, sql);
        if (statement == null)
        {
            return null;
        }
        StatementBind(statement, Name(key), value);
        sqlite3_stmt* stmt = *(sqlite3_stmt**)((nint)statement + 8);
        while (sqlite3_step(stmt) == 100)
        {
            count++;
        }
        sqlite3_reset(stmt);
        byte* first = (byte*)@new((uint)(count * size));
        *(byte**)list = first;
        *(byte**)(list + 8) = first + count * size;
        return (CppSQLite3Query*)statement;
    }

    /// <summary>Stores a UTF-8 text in a CString slot.</summary>
    private unsafe static void SetCString(ATL.ct* str, sbyte* utf8)
    {
        int length = 0;
        while (utf8[length] != 0)
        {
            length++;
        }
        string text = Encoding.UTF8.GetString((byte*)utf8, length);
        fixed (char* chars = text)
        {
            xt(str, chars, text.Length);
        }
    }

    /// <summary>CString SetString: the slot gets its own copy of length characters.</summary>
    internal unsafe static void xt(ATL.ct* str, char* text, int length)
    {
        byte* data = (byte*)@new((uint)(16 + (length + 1) * 2));
        *(int*)data = 0;
        *(int*)(data + 4) = length;
        *(int*)(data + 8) = length;
        *(int*)(data + 12) = 1;
        char* chars = (char*)(data + 16);
        for (int i = 0; i < length; i++)
        {
            chars[i] = text[i];
        }
        chars[length] = '\0';
        ReleaseCString(str);
        *(char**)str = chars;
    }

    /// <summary>CString operator=: copies the characters of other.</summary>
    internal unsafe static ATL.ct* xq(ATL.ct* str, ATL.ct* other)
    {
        char* chars = *(char**)other;
        xt(str, chars, *(int*)((byte*)chars - 12));
        return str;
    }

    private unsafe static void ReleaseCString(ATL.ct* str)
    {
        char* chars = *(char**)str;
        if (chars != null && --*(int*)((byte*)chars - 4) == 0)
        {
            delete((byte*)chars - 16);
        }
        *(char**)str = null;
    }

    /// <summary>GroupDir constructor: ints 0, path and name empty.</summary>
    internal unsafe static GroupDir* zq(GroupDir* groupDir)
    {
        Zero(groupDir, 32);
        xt((ATL.ct*)((nint)groupDir + 8), null, 0);
        xt((ATL.ct*)((nint)groupDir + 16), null, 0);
        return groupDir;
    }

    internal unsafe static void zr(GroupDir* groupDir)
    {
        ReleaseCString((ATL.ct*)((nint)groupDir + 8));
        ReleaseCString((ATL.ct*)((nint)groupDir + 16));
    }

    internal unsafe static void zo(CRDFile* crdFile)
    {
        ReleaseCString((ATL.ct*)((nint)crdFile + 8));
        ReleaseCString((ATL.ct*)((nint)crdFile + 16));
    }

    /// <summary>Ellipsoid destructor: its three strings (@4, @32, @80).</summary>
    internal unsafe static void zt(Ellipsoid* ellipsoid)
    {
        StringTidy((std.af*)((nint)ellipsoid + 4));
        StringTidy((std.af*)((nint)ellipsoid + 32));
        StringTidy((std.af*)((nint)ellipsoid + 80));
    }

    /// <summary>
    /// std::string assign: length bytes and a terminator, inline while they fit in 15 bytes,
    /// otherwise in a heap buffer whose pointer is @0.
    /// </summary>
    internal unsafe static std.af* ada(std.af* str, sbyte* text, uint length)
    {
        uint* capacity = (uint*)((nint)str + 20);
        byte* target = *capacity >= 16 ? *(byte**)str : (byte*)str;
        if (length > *capacity)
        {
            byte* buffer = (byte*)@new(length + 1);
            if (*capacity >= 16)
            {
                delete(target);
            }
            *(byte**)str = buffer;
            *capacity = length;
            target = buffer;
        }
        memmove(target, text, length);
        target[length] = 0;
        *(uint*)((nint)str + 16) = length;
        return str;
    }

    /// <summary>CppSQLite3Query::fieldIndex: the column of that name, or -1.</summary>
    internal unsafe static int yj(CppSQLite3Query* query, sbyte* field)
    {
        sqlite3_stmt* stmt = *(sqlite3_stmt**)((nint)query + 8);
        string name = new string(field);
        for (int i = 0; i < sqlite3_column_count(stmt); i++)
        {
            if (new string(sqlite3_column_name(stmt, i)) == name)
            {
                return i;
            }
        }
        return -1;
    }

    internal unsafe static int yk(CppSQLite3Query* query, int field)
    {
        return sqlite3_column_type(*(sqlite3_stmt**)((nint)query + 8), field);
    }

    internal unsafe static int yu(CppSQLite3Statement* statement, sbyte* name)
    {
        return sqlite3_bind_parameter_index(*(sqlite3_stmt**)((nint)statement + 8), name);
    }

    internal unsafe static void yt(CppSQLite3Statement* statement, int index, sbyte* value)
    {
        // -1: SQLITE_TRANSIENT, SQLite copies the text.
        sqlite3_bind_text(*(sqlite3_stmt**)((nint)statement + 8), index, value, -1, new IntPtr(-1));
    }

    internal unsafe static void yt(CppSQLite3Statement* statement, int index, int value)
    {
        sqlite3_bind_int(*(sqlite3_stmt**)((nint)statement + 8), index, value);
    }

    internal unsafe static void yt(CppSQLite3Statement* statement, int index, double value)
    {
        sqlite3_bind_double(*(sqlite3_stmt**)((nint)statement + 8), index, value);
    }
}
