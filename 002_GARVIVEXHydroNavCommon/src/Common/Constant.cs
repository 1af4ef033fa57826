using System;
using System.Collections.Generic;
using System.Threading;

namespace GARVIVEX.Common
{
    /// <summary>
    /// Run-time state shared between the main window, the sensor nodes and the chart layers:
    /// receive counters, sounder settings and readings, piling state, boat selection and the
    /// worker threads.
    /// </summary>
    public static class Constant
    {
        // sounder antenna and readings
        public static string antennaName = "";
        public static double antH;
        public static double antX;
        public static double antY;
        public static int AutoRange;
        public static int RangeDepth;
        public static double bottomTemp;
        public static double phaseTemp;
        public static double Voltage;
        public static decimal EatWater;
        public static float EatwaterGrayCnt;
        public static decimal SoundSpeed = 1500;
        public static decimal maxDepthFilter = 1000;
        public static decimal minDepthFilter = 0;
        public static string FirewareStyle = "";
        public static string FirmwareVersion = "";
        public static bool IsReciveTempInfo;
        public static string dataFilePath = "";
        public static int ReplayIncrement;
        public static bool ReplaySounderFlag;
        public static bool SounderSerializeFlag;
        public static Queue<string> queueConstant = new Queue<string>();
        public static List<List<int>> rawDataList = new List<List<int>>();
        public static double[] minDepTidValue = new double[2];
        public static bool isDeepSampleInsert;

        // receive counters and link state
        public static int GpsReceiveCnt;
        public static int SounderReceiveCnt;
        public static int ApGpsCommunicateFlag;
        public static bool onlyGpsFlag;
        // Recording needs a valid licence (FormMain.tsb_Start_Click) unless a sounder link the code
        // exempts clears this (FormDepthSounder).
        public static bool isRegisterFlag = true;
        public static TimeSpan timeSpan = TimeSpan.Zero;

        // piling (fix marks)
        public static bool PilingFlag;
        public static int PilingNum;
        public static DateTime PilingDate = DateTime.Now;
        public static float pilingDiff;
        public static string pilingInfo = "";

        // boats, navigation and chart
        public static int BoatSelectIndex;
        public static int BoatTotalCnt = 1;
        public static Dictionary<int, int> BoatMappingGraph = new Dictionary<int, int>();
        public static Dictionary<string, double> DicBoatHeading = new Dictionary<string, double>();
        public static double Arm1ToArm2Length;
        public static double lineNavAngle;
        public static int pointSelectIndex;
        public static int GridSelectedIndexPcolor;

        // recording and worker threads
        public static int recordStatus;
        public static bool threadSoundSaveFlag;
        public static bool isPrintThreadFlag;
        public static bool Closing;
        public static Thread threadSound;
        public static Thread threadPrint;
        public static Thread threadListen;
    }
}
