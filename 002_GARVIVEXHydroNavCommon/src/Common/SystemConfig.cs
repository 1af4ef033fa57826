using System;
using System.IO;
using CRSPropertyGrid;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Program-wide settings, kept as XML in SystemConfig.xml beside the program. Config loads the
    /// file on first use; SaveConfig writes it back.
    /// </summary>
    public static class SystemConfig
    {
        private static SystemConfigData _config;

        public static string ConfigFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemConfig.xml"); }
        }

        public static SystemConfigData Config
        {
            get
            {
                if (_config == null)
                    LoadConfig();
                return _config;
            }
        }

        /// <summary>
        /// Reads the settings file; a missing or unreadable file gives the default settings.
        /// </summary>
        public static void LoadConfig()
        {
            SystemConfigData data = new SystemConfigData();
            try
            {
                GenericSerialize<SystemConfigData>.DeSerializeDataByXML(ConfigFile, ref data);
            }
            catch (Exception ex)
            {
                data = new SystemConfigData();
                Log.WriteLog(LogType.Error, "LoadConfig: " + ex.Message);
            }
            if (data.WindowsConfig == null)
                data.WindowsConfig = new WindowsConfig();
            _config = data;
        }

        public static void SaveConfig()
        {
            try
            {
                GenericSerialize<SystemConfigData>.SerializeDataByXML(ConfigFile, Config);
            }
            catch (Exception ex)
            {
                Log.WriteLog(LogType.Error, "SaveConfig: " + ex.Message);
            }
        }

        /// <summary>
        /// The boat outline that comes with the program, in the boat file layout: bounds (max X,
        /// max Y, min X, min Y), the polylines (point count, then X,Y pairs) and the circles (X, Y,
        /// R). The bow points along +Y; the origin is the reference point.
        /// </summary>
        public static byte[] GetBoat(DefaultBoat boat)
        {
            // half beam, stern, bow shoulder, bow tip (metres)
            double b, stern, shoulder, bow;
            if (boat == DefaultBoat.GalvorioNo5)
            {
                b = 4; stern = -14; shoulder = 8; bow = 16;
            }
            else
            {
                b = 1.5; stern = -4; shoulder = 2.5; bow = 5;
            }
            double[] xs = { -b, b, b, 0, -b, -b };
            double[] ys = { stern, stern, shoulder, bow, shoulder, stern };
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                w.Write(b); w.Write(bow); w.Write(-b); w.Write(stern);
                w.Write(1);
                w.Write(xs.Length);
                for (int i = 0; i < xs.Length; i++)
                {
                    w.Write(xs[i]);
                    w.Write(ys[i]);
                }
                w.Write(1);
                w.Write(0.0); w.Write(0.0); w.Write(b / 5);
                w.Flush();
                return ms.ToArray();
            }
        }
    }
}
