using System;
using System.Globalization;
using System.IO;
using GARVIVEX.Common;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Writes the motion sensors' lines to the line's .mot file (opened by
    /// SounderMapper.InitMotion), each as "yyyy-MM-dd HH:mm:ss.ff,line as received".
    /// </summary>
    public static class MotionMapper
    {
        public static void HandleMotionData(IMotion m, string line)
        {
            StreamWriter w = m.DataRecorder == null ? null : m.DataRecorder.MotionDataStreamWriter;
            if (w == null || m.Tree.RecordState != RecordState.Recording)
                return;
            lock (w)
                if (m.DataRecorder.MotionDataStreamWriter == w) // not closed by DisposeMotionRecord meanwhile
                    w.WriteLine(DateTime.Now.Add(Constant.timeSpan).ToString("yyyy-MM-dd HH:mm:ss.ff", CultureInfo.InvariantCulture) + "," + line);
        }

        public static void DisposeMotionRecord(IMotion m)
        {
            StreamWriter w = m.DataRecorder == null ? null : m.DataRecorder.MotionDataStreamWriter;
            if (w == null)
                return;
            m.DataRecorder.MotionDataStreamWriter = null;
            lock (w)
                w.Close();
        }
    }
}
