/*
 * Exercises the coordinate-system database wrapper end to end against a temporary SQLite file. It
 * creates the file, adds two groups, a CRD file and a link between them, renames and deletes them,
 * then closes the database and reopens it. Each count call fills a list inside the wrapper's
 * native block. The helpers read that list straight from the block, so a count call must come
 * before the list it fills is read.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using branoVio;
using CRSCLR;
using Xunit;

namespace HydroNav.Tests
{
    public unsafe class CrsDatabaseTests
    {
        // The lists SQLCoordManageCLR fills: groups @8, CRD files @24 of its native block.
        static byte* List(SQLCoordManageCLR db, int offset)
        {
            // Mono's FieldInfo.GetValue fails on pointer fields, so the field is read through IL.
            var read = new DynamicMethod("native", typeof(IntPtr), new[] { typeof(SQLCoordManageCLR) }, typeof(SQLCoordManageCLR), true);
            // The dynamic method is owned by SQLCoordManageCLR and skips visibility checks, so its
            // Ldfld may load the private pointer field and return it as an IntPtr.
            ILGenerator il = read.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldfld, typeof(SQLCoordManageCLR).GetField("pSqlCoordManage", BindingFlags.NonPublic | BindingFlags.Instance));
            il.Emit(OpCodes.Ret);
            // The native block address plus the offset points at a slot that holds the list's head
            // pointer; dereferencing that slot gives the first entry.
            return *(byte**)((byte*)(IntPtr)read.Invoke(null, new object[] { db }) + offset);
        }

        static string FirstGroupName(SQLCoordManageCLR db)
        {
            // op_Assign copies the native entry into the managed wrapper, so the name stays
            // readable until the using block disposes it.
            using (var group = new GroupDirCLR())
                return group.op_Assign((GroupDir*)List(db, 8)).name;
        }

        [Fact]
        public void DatabaseRoundTripOfGroupsCrsFilesAndEllipsoids()
        {
            string path = Path.Combine(Path.GetTempPath(), "hydronav-crs-" + Guid.NewGuid().ToString("N") + ".db");
            using (var db = new SQLCoordManageCLR())
            {
                // Ids are chosen by the caller: group 1 is a root (parent 0, level 0) and group 2
                // sits under it (parent 1, level 1).
                Assert.True(db.CreateNewDatabase(path));
                Assert.True(db.AddDataToGroupTable(1, "/Asia", "Asia", 0, 0));
                Assert.True(db.AddDataToGroupTable(2, "/Asia/China", "China", 1, 1));
                // CRD id 10 is linked to group 2 through link row 100 below.
                Assert.True(db.AddDataToCrsTable(10, "cgcs.crd", "CGCS2000 3°", "/crs/cgcs.crd"));
                Assert.True(db.AddDataToGroupCrsTable(100, 2, 10));
                // A second row with group id 2 is rejected, and the call returns false rather than
                // throwing.
                Assert.False(db.AddDataToGroupTable(2, "/x", "duplicate id", 1, 1));

                // Only group 1 has parent 0, so the root count is 1, and this call leaves the
                // group list holding Asia.
                Assert.Equal(1, db.GetGroupRootDirCount());
                Assert.Equal("Asia", FirstGroupName(db));
                Assert.True(db.UpdateGroupName(2, "/Asia/PRC", "中国"));
                // Asking for the children of group 1 refills the same list at offset 8, so the
                // next read sees the renamed group 2 rather than Asia.
                Assert.Equal(1, db.GetCurrentGroupDirCount(1));
                using (var group = new GroupDirCLR())
                {
                    group.op_Assign((GroupDir*)List(db, 8));
                    Assert.Equal(new object[] { 2, "/Asia/PRC", "中国", 1, 1 }, new object[] { group.gid, group.path, group.name, group.parentId, group.level });
                }

                Assert.True(db.UpdateCRDFileName("cgcs2000.crd", "CGCS2000 GK", 10));
                // Counting group 2's CRD files fills the list at offset 24 that the wrapper below
                // reads.
                Assert.Equal(1, db.GetCurrentGroupCRDCount(2));
                var crd = new CRDFileCLR((CRDFile*)List(db, 24), new CRSTreeBRANOVIO());
                Assert.Equal(new object[] { 10, "cgcs2000.crd", "CGCS2000 GK" }, new object[] { crd.cid, crd.file, crd.name });

                Assert.Equal(8, db.GetEllipsoidListCountFromSqlite(0));

                // After the CRD row is deleted, group 2 has no files, so its count drops to 0.
                Assert.True(db.DeleteCRDFromSqlite(10));
                Assert.Equal(0, db.GetCurrentGroupCRDCount(2));
                Assert.True(db.DeleteGroupFromSqlite(2));
                // Deleting a group id that no longer exists returns false.
                Assert.False(db.DeleteGroupFromSqlite(2));
                Assert.Equal(0, db.GetCurrentGroupDirCount(1));
                db.CloseDataBase();
                // Once the database is closed, writes fail.
                Assert.False(db.AddDataToGroupTable(3, "/Europe", "Europe", 0, 0));

                // Opening a path that does not exist fails instead of creating a new file.
                Assert.False(db.OpenDataBase(path + ".missing"));
                Assert.True(db.OpenDataBase(path));
                // The root count of 1 after reopening shows that group 1 was persisted in the
                // file.
                Assert.Equal(1, db.GetGroupRootDirCount());
            }
            // The file is deleted only after the using block has disposed the wrapper.
            File.Delete(path);
        }
    }
}
