using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace branoVio
{
    /// <summary>
    /// The native side of the wrappers, written in C#: memory from the C library, the record
    /// creators, destructors and assignments, and the 28-byte string slots inside the records
    /// (see std.h). Strings are stored as UTF-8 in every slot.
    /// </summary>
    internal partial class Module1
    {
        [DllImport("libc", EntryPoint = "malloc")]
        private static extern unsafe void* malloc(nuint size);

        [DllImport("libc", EntryPoint = "free")]
        private static extern unsafe void free(void* p);

        [DllImport("libc", EntryPoint = "memmove")]
        internal static extern unsafe void* memmove(void* dst, void* src, nuint count);

        [DllImport("libc", EntryPoint = "memset")]
        private static extern unsafe void* memset(void* dst, int value, nuint count);

        // Byte offsets of the string slots in the records that hold names.
        internal static readonly int[] NoSlots = new int[0];
        internal static readonly int[] EllipsoidSlots = { 12 };
        internal static readonly int[] GeoidSlots = { 4, 32 };
        internal static readonly int[] TransGridSlots = { 20, 48 };
        internal static readonly int[] PlaneGridSlots = { 40, 68, 96, 124 };

        [ThreadStatic]
        private static unsafe sbyte* cstringBuffer;
        [ThreadStatic]
        private static int cstringCapacity;

        internal static unsafe void* @new(uint size)
        {
            return malloc(size);
        }

        internal static unsafe void delete(void* p)
        {
            free(p);
        }

        /// <summary>
        /// NUL-terminated UTF-8 copy of s in a buffer of this thread, reused by the next call.
        /// </summary>
        internal static unsafe sbyte* GetCString(string s)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            if (cstringCapacity < bytes.Length + 1)
            {
                free(cstringBuffer);
                cstringCapacity = bytes.Length + 1;
                cstringBuffer = (sbyte*)malloc((nuint)cstringCapacity);
            }
            Marshal.Copy(bytes, 0, (IntPtr)cstringBuffer, bytes.Length);
            cstringBuffer[bytes.Length] = 0;
            return cstringBuffer;
        }

        /// <summary>
        /// std::string assign: stores length bytes of chars (and a terminator) in the slot, inline
        /// while they fit in 15 bytes, otherwise in a heap buffer owned by the slot.
        /// </summary>
        internal static unsafe void CreateString(std.h* slot, sbyte* chars, uint length)
        {
            uint* size = (uint*)((byte*)slot + 16);
            uint* capacity = (uint*)((byte*)slot + 20);
            byte* target = (byte*)slot;
            if (*capacity >= 16)
            {
                target = *(byte**)slot;
            }
            if (length > *capacity)
            {
                byte* buffer = (byte*)malloc(length + 1);
                if (*capacity >= 16)
                {
                    free(target);
                }
                *(byte**)slot = buffer;
                *capacity = length;
                target = buffer;
            }
            memmove(target, chars, length);
            target[length] = 0;
            *size = length;
        }

        /// <summary>
        /// The characters held by a slot (NUL-terminated).
        /// </summary>
        internal static unsafe sbyte* SlotChars(std.h* slot)
        {
            return *(uint*)((byte*)slot + 20) >= 16 ? *(sbyte**)slot : (sbyte*)slot;
        }

        internal static unsafe string GetString(std.h* slot)
        {
            int length = (int)*(uint*)((byte*)slot + 16);
            byte[] bytes = new byte[length];
            Marshal.Copy((IntPtr)SlotChars(slot), bytes, 0, length);
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Frees a slot's heap buffer and leaves it empty (capacity 15, size 0, first byte 0).
        /// </summary>
        private static unsafe void ReleaseString(std.h* slot)
        {
            if (*(uint*)((byte*)slot + 20) >= 16)
            {
                free(*(void**)slot);
            }
            *(uint*)((byte*)slot + 20) = 15;
            *(uint*)((byte*)slot + 16) = 0;
            *(byte*)slot = 0;
        }

        private static unsafe void* CreateRecord(void* record, uint size, int[] slots)
        {
            memset(record, 0, size);
            foreach (int offset in slots)
            {
                *(uint*)((byte*)record + offset + 20) = 15;
            }
            return record;
        }

        private static unsafe void ReleaseStrings(void* record, int[] slots)
        {
            foreach (int offset in slots)
            {
                ReleaseString((std.h*)((byte*)record + offset));
            }
        }

        /// <summary>
        /// Copies src into dst byte-wise by the record size and the string slots by content, so
        /// each record keeps owning its own string buffers.
        /// </summary>
        private static unsafe void AssignRecord(void* dst, void* src, uint size, int[] slots)
        {
            if (dst == src)
            {
                return;
            }
            byte* kept = stackalloc byte[28 * slots.Length];
            for (int i = 0; i < slots.Length; i++)
            {
                memmove(kept + 28 * i, (byte*)dst + slots[i], 28);
            }
            memmove(dst, src, size);
            for (int i = 0; i < slots.Length; i++)
            {
                std.h* from = (std.h*)((byte*)src + slots[i]);
                memmove((byte*)dst + slots[i], kept + 28 * i, 28);
                CreateString((std.h*)((byte*)dst + slots[i]), SlotChars(from), *(uint*)((byte*)from + 16));
            }
        }

        internal static unsafe EllipsoidZALNOLOR* EllipsoidZALNOLORCreator(EllipsoidZALNOLOR* p)
        {
            return (EllipsoidZALNOLOR*)CreateRecord(p, 56, EllipsoidSlots);
        }

        internal static unsafe DatumTransZALNOLOR* DatumTransZALNOLORCreator(DatumTransZALNOLOR* p)
        {
            return (DatumTransZALNOLOR*)CreateRecord(p, 152, NoSlots);
        }

        internal static unsafe GeoidZALNOLOR* GeoidZALNOLORCreator(GeoidZALNOLOR* p)
        {
            return (GeoidZALNOLOR*)CreateRecord(p, 152, GeoidSlots);
        }

        internal static unsafe TransGridZALNOLOR* TransGridZALNOLORCreator(TransGridZALNOLOR* p)
        {
            return (TransGridZALNOLOR*)CreateRecord(p, 92, TransGridSlots);
        }

        internal static unsafe PlaneGridZALNOLOR* PlaneGridZALNOLORCreator(PlaneGridZALNOLOR* p)
        {
            return (PlaneGridZALNOLOR*)CreateRecord(p, 232, PlaneGridSlots);
        }

        /// <summary>ProjZALNOLOR creator: a zeroed record.</summary>
        internal static unsafe ProjZALNOLOR* cv(ProjZALNOLOR* p)
        {
            return (ProjZALNOLOR*)CreateRecord(p, 184, NoSlots);
        }

        /// <summary>VertlAdjZALNOLOR creator: a zeroed record.</summary>
        internal static unsafe VertlAdjZALNOLOR* df(VertlAdjZALNOLOR* p)
        {
            return (VertlAdjZALNOLOR*)CreateRecord(p, 112, NoSlots);
        }

        // Deinit returns a record to its created state (values zero, names empty); the destructor
        // frees what the record owns, its string buffers.
        internal static unsafe void GeoidZALNOLORDeinit(GeoidZALNOLOR* p)
        {
            ReleaseStrings(p, GeoidSlots);
            CreateRecord(p, 152, GeoidSlots);
        }

        internal static unsafe void GeoidZALNOLORDestructor(GeoidZALNOLOR* p)
        {
            ReleaseStrings(p, GeoidSlots);
        }

        internal static unsafe void TransGridZALNOLORDeinit(TransGridZALNOLOR* p)
        {
            ReleaseStrings(p, TransGridSlots);
            CreateRecord(p, 92, TransGridSlots);
        }

        internal static unsafe void TransGridZALNOLORDestructor(TransGridZALNOLOR* p)
        {
            ReleaseStrings(p, TransGridSlots);
        }

        internal static unsafe void PlaneGridZALNOLORDeinit(PlaneGridZALNOLOR* p)
        {
            ReleaseStrings(p, PlaneGridSlots);
            CreateRecord(p, 232, PlaneGridSlots);
        }

        internal static unsafe void PlaneGridZALNOLORDestructor(PlaneGridZALNOLOR* p)
        {
            ReleaseStrings(p, PlaneGridSlots);
        }

        internal static unsafe void EllipsoidZALNOLORAssignmentOp(EllipsoidZALNOLOR* dst, EllipsoidZALNOLOR* src)
        {
            AssignRecord(dst, src, 56, EllipsoidSlots);
        }

        internal static unsafe void GeoidZALNOLORAssignmentOp(GeoidZALNOLOR* dst, GeoidZALNOLOR* src)
        {
            AssignRecord(dst, src, 152, GeoidSlots);
        }

        internal static unsafe void TransGridZALNOLORAssignmentOp(TransGridZALNOLOR* dst, TransGridZALNOLOR* src)
        {
            AssignRecord(dst, src, 92, TransGridSlots);
        }

        internal static unsafe void PlaneGridZALNOLORAssignmentOp(PlaneGridZALNOLOR* dst, PlaneGridZALNOLOR* src)
        {
            AssignRecord(dst, src, 232, PlaneGridSlots);
        }

        internal static unsafe void dk(GeoidZALNOLOR* dst, GeoidZALNOLOR* src)
        {
            GeoidZALNOLORAssignmentOp(dst, src);
        }

        internal static unsafe void da(PlaneGridZALNOLOR* dst, PlaneGridZALNOLOR* src)
        {
            PlaneGridZALNOLORAssignmentOp(dst, src);
        }

        internal static unsafe void dd(TransGridZALNOLOR* dst, TransGridZALNOLOR* src)
        {
            TransGridZALNOLORAssignmentOp(dst, src);
        }
        /// <summary>
        /// Writes a record to a .crd file: its bytes with the string slots zeroed, then the text of
        /// each slot.
        /// </summary>
        internal static unsafe void WriteRecord(BinaryWriter writer, void* record, uint size, int[] slots)
        {
            byte[] bytes = new byte[size];
            Marshal.Copy((IntPtr)record, bytes, 0, (int)size);
            foreach (int offset in slots)
            {
                Array.Clear(bytes, offset, 28);
            }
            writer.Write(bytes);
            foreach (int offset in slots)
            {
                writer.Write(GetString((std.h*)((byte*)record + offset)));
            }
        }

        /// <summary>
        /// Reads back what WriteRecord wrote into a live record, which keeps its own string slots.
        /// </summary>
        internal static unsafe void ReadRecord(BinaryReader reader, void* record, uint size, int[] slots)
        {
            byte[] bytes = reader.ReadBytes((int)size);
            if (bytes.Length != size)
            {
                throw new EndOfStreamException();
            }
            foreach (int offset in slots)
            {
                Marshal.Copy((IntPtr)((byte*)record + offset), bytes, offset, 28);
            }
            Marshal.Copy(bytes, 0, (IntPtr)record, (int)size);
            foreach (int offset in slots)
            {
                byte[] text = Encoding.UTF8.GetBytes(reader.ReadString());
                fixed (byte* chars = text)
                {
                    CreateString((std.h*)((byte*)record + offset), (sbyte*)chars, (uint)text.Length);
                }
            }
        }
    }
}
