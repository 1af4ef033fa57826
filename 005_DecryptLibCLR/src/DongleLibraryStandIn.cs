// STAND-IN for the vendor's dongle (licence) library, which is not here. No dongle is present:
// every dongle call and every registration check refuses, no request or registration code is made
// and no registration algorithm is reconstructed. Only the machine information is real.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace DecryptLibCLR
{
    public partial class DecrypterCLR
    {
        /// <summary>No dongle library: nothing decrypts.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Decrypt(string regcode, ref string reqcode, ref string datestr, ref byte[] reserved)
        {
            return false;
        }

        public static int GetValidDays(string datestr, ref double left)
        {
            left = 0.0;
            return CheckDate(datestr) ? 1 : 0;
        }

        /// <summary>No dongle is present.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetDongleIDs(ref string[] ids)
        {
            ids = new string[0];
            return false;
        }

        /// <summary>No request code is made without the vendor's library.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GenRequestCode(string hardware, ref string reqcode)
        {
            reqcode = "";
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool InitDongleCard(ref string error)
        {
            error = "No dongle is present.";
            return false;
        }

        /// <summary>The vendor's RSAUser.xml is not read; the defaults of Module1 stay.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool LoadSettings(string directory)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ReadRegCodeFrmDongleEx(int tries, ref string regcode, ref int len, ref int maxlen)
        {
            regcode = "";
            len = 0;
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ReadRegCodesFrmDonglesEx(int tries, ref string[] regcodes, ref int[] lens, ref int[] maxlens)
        {
            regcodes = null;
            return false;
        }
    }
}

/// <summary>The natives of the dongle library as DecrypterCLR calls them (stand-in, see above).</summary>
internal static unsafe class Module1
{
    internal static bool loadDogDll() { return false; }

    internal static void freeDogDll() { }

    internal static int writeRegCodeToDog(sbyte* code, int len) { return 0; }

    /// <summary>
    /// Machine information "machine-id|MAC" (the MAC only when checkAdapter is set); with a null
    /// buffer returns the size needed, terminator included.
    /// </summary>
    internal static int collectInformationEx(sbyte* buf, bool checkAdapter)
    {
        string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
        if (checkAdapter)
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            id += "|" + (nic == null ? "" : nic.GetPhysicalAddress().ToString());
        }
        byte[] bytes = System.Text.Encoding.ASCII.GetBytes(id + "\0");
        if (buf != null)
            Marshal.Copy(bytes, 0, (IntPtr)buf, bytes.Length);
        return bytes.Length;
    }

    [DllImport("libc", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void* po(nuint size);

    [DllImport("libc", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
    internal static extern void delete(void* p);

    /// <summary>Reserved-byte count and reference year: the defaults of 004's DecryptSettings.</summary>
    internal static int GetBytesReserved() { return 0; }

    internal static int GetRefYear() { return 2000; }

    /// <summary>No registration date is valid without the vendor's library.</summary>
    internal static bool CheckRegister_c(sbyte* date) { return false; }
}
