using System;
using System.Collections.Generic;
using System.IO;
using GARVIVEX.Common;
using System.Text;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Puts sounder depths into the boat state and writes a survey line's files under the
    /// project's Depths folder: Name.dep (one record per depth received while recording, with
    /// the boat state of that moment), Name.sd (the echo rows SounderNode queues), Name.mot (the
    /// motion sensors' lines) and, when the line stops, HTT/Name.htt and TID/Name.tid derived
    /// from the .dep. Name is D{boat}_{sounder}_{trace id}, as SensorTree.DepFileName.
    /// </summary>
    public static class SounderMapper
    {
        private static readonly Dictionary<StreamWriter, int> _ids = new Dictionary<StreamWriter, int>();

        public static string DepthsPath
        {
            get { return Path.Combine(ProjectManager.HydroNavProject.ProjectPath, "Depths"); }
        }

        private static string FileName(SensorNode s, string traceId)
        {
            return "D" + (s.Ship.Index + 1).ToString("0000") + "_" + s.Name + "_" + traceId;
        }

        /// <summary>
        /// Opens the sounder's .dep with its header and points the echo writer at the .sd.
        /// </summary>
        public static void InitRecord(ISounder s, string traceId)
        {
            SensorNode node = (SensorNode)s;
            SensorTree tree = node.Tree;
            string name = FileName(node, traceId);
            tree.DepFileName = name;
            Directory.CreateDirectory(DepthsPath);
            string path = Path.Combine(DepthsPath, name);
            if (s.DataRecorder == null)
                s.DataRecorder = new Recorder();
            s.DataRecorder.DataStreamWriter = OpenDep(s, path + ".dep");
            Constant.dataFilePath = path + ".sd";
        }

        /// <summary>
        /// With records taken by space (RecordBy.Space) the depths go to Name_Space.dep instead.
        /// </summary>
        public static void SpaceKeyRecord(ISounder s, string traceId)
        {
            SensorNode node = (SensorNode)s;
            if (node.Tree.RecordWay != RecordBy.Space)
                return;
            Directory.CreateDirectory(DepthsPath);
            if (s.DataRecorderSpaceKey == null)
                s.DataRecorderSpaceKey = new Recorder();
            s.DataRecorderSpaceKey.DataStreamWriter = OpenDep(s, Path.Combine(DepthsPath, FileName(node, traceId) + "_Space.dep"));
        }

        private static StreamWriter OpenDep(ISounder s, string path)
        {
            SensorTree tree = s.Tree;
            GNSSNode gnss = ((SensorNode)s).Datum;
            DepFile header = new DepFile();
            header.Project = ProjectManager.HydroNavProject.ProjectName;
            header.Datetime = DateTime.Now;
            header.AntennaType = gnss == null ? tree.AntennaType : gnss.AntennaType;
            header.AntennaToBottom = gnss == null ? tree.AntennaToBottom : gnss.AntennaToBottom;
            // The offsets as GNSSNode applies them to the antenna position.
            header.Antenna_x = gnss == null ? 0 : Math.Abs(gnss.Antenna_x);
            header.Antenna_y = gnss == null ? 0 : Math.Abs(gnss.Antenna_y);
            header.Antenna_h = gnss == null ? 0 : -Math.Abs(gnss.Antenna_h);
            header.FixedError_x = tree.FixedError_x;
            header.FixedError_y = tree.FixedError_y;
            header.FixedError_h = tree.FixedError_h;
            header.Eatwater = s.Eatwater;
            header.SoundVel = (double)s.SoundVelocity;
            header.DoubleFrequency = s.DepthFormat.name == "CHCDF";
            // Records go out line by line, so a line cut short keeps what was recorded.
            StreamWriter w = new StreamWriter(path, false, new UTF8Encoding(false)) { AutoFlush = true };
            header.WriteHeader(w);
            lock (_ids)
                _ids[w] = 0;
            return w;
        }

        /// <summary>
        /// Called by the sounders with each depth: stores it (and the second frequency when
        /// doubleFrequency is set) in the boat's depth slot of this sounder and, while the line
        /// records, writes it with the boat state to the line's .dep.
        /// </summary>
        public static void HandleSounderData(SensorNode s, bool doubleFrequency)
        {
            SensorTree tree = s.Tree;
            if (tree == null || !tree.Running || tree.BoatDatums == null || s.Ship == null)
                return;
            int boat = s.Ship.Index;
            int slot = s.Index;
            if (boat >= tree.BoatDatums.Length || slot > 9)
                return;
            Recorder r = s.DataRecorder;
            ISounder sounder = s as ISounder;
            HybridNode hybrid = s as HybridNode;
            double eatwater = sounder != null ? sounder.Eatwater : hybrid != null ? hybrid.Eatwater : 0;
            double depth = r.RealTimeDepth, depth1 = r.RealTimeDepth1, corrected, corrected1;
            CoordinatesConverter.CorrectDepth(depth, eatwater, out corrected);
            CoordinatesConverter.CorrectDepth(depth1, eatwater, out corrected1);
            double voltage = sounder != null ? sounder.Voltage : 0;
            double soundSpeed = sounder != null ? (double)sounder.SoundVelocity : 0;
            int range = sounder != null ? sounder.Range : 0;
            int increment = sounder != null ? sounder.Increment : 0;
            int speed = sounder != null ? sounder.Speed : 0;
            // Correct holds the draft-corrected depth: the main window shows it as the depth.
            tree.BoatDatums[boat].Depths[slot] = doubleFrequency
                ? new SounderDepth(depth, corrected, depth1, corrected1, voltage, soundSpeed, range, increment, speed, DepthState.Received)
                : new SounderDepth(depth, corrected, voltage, soundSpeed, range, increment, speed, DepthState.Received);

            if (tree.RecordState != RecordState.Recording)
                return;
            Recorder target = tree.RecordWay == RecordBy.Space ? s.DataRecorderSpaceKey : r;
            StreamWriter w = target == null ? null : target.DataStreamWriter;
            if (w == null)
                return;
            BoatDatum b = tree.BoatDatums[boat];
            DepFile.Dep d = new DepFile.Dep();
            d.DateTime = DateTime.Now.Add(Constant.timeSpan);
            d.State = b.RawState;
            d.Latitude = b.Latitude;
            d.LatHem = b.LatHem ?? "N";
            d.Longitude = b.Longitude;
            d.LonHem = b.LonHem ?? "E";
            d.Height = b.Height;
            d.Azimuth = b.Azimuth;
            d.Pitch = b.Pitch;
            d.Roll = b.Roll;
            d.Speed = b.Speed;
            d.Depth = depth;
            d.Depth1 = depth1;
            d.FlowSpeed = b.FlowSpeed;
            d.FlowAzi = b.FlowAzimuth;
            d.StrDis = b.StraightDistance;
            d.TraceDis = b.TraceDistance;
            d.TraceAzi = b.TraceAzimuth;
            d.A = b.A;
            d.B = b.B;
            d.C = b.C;
            d.D = b.D;
            lock (_ids)
            {
                if (!_ids.ContainsKey(w))
                    return;
                // "gj" and six digits, the ids the sampling view numbers its inserted points from.
                d.Id = "gj" + (++_ids[w]).ToString("000000");
                w.WriteLine(d.ToLine());
            }
        }

        /// <summary>
        /// Opens the motion sensor's .mot next to the line's sounding files.
        /// </summary>
        public static void InitMotion(IMotion m, string traceId)
        {
            SensorNode node = (SensorNode)m;
            Directory.CreateDirectory(DepthsPath);
            if (m.DataRecorder == null)
                m.DataRecorder = new Recorder();
            m.DataRecorder.MotionDataStreamWriter = new StreamWriter(
                Path.Combine(DepthsPath, FileName(node, traceId) + ".mot"), false, new UTF8Encoding(false)) { AutoFlush = true };
        }

        /// <summary>
        /// Closes the line's .dep files, derives its .htt and .tid from the .dep, puts its track in
        /// the line library as the chosen trace line (previous / next trace line step from it) and
        /// its soundings in the record library under the line's name.
        /// </summary>
        public static void DisposeRecord(ISounder s)
        {
            string dep = Close(s.DataRecorder);
            string space = Close(s.DataRecorderSpaceKey);
            if (dep == null)
                return;
            // Recorded by distance, the soundings went to the space file; the line keeps its name.
            string source = s.Tree != null && s.Tree.RecordWay == RecordBy.Space && space != null ? space : dep;
            try
            {
                DepFile file = new DepFile();
                using (StreamReader sr = new StreamReader(source))
                    if (!file.ReadDEP(sr, 0, (int)STDState.None, 0, 0))
                        return;
                List<Htt> list = new List<Htt>();
                file.ConvertHtt(list);
                TidFile tid = new TidFile();
                Htt.ConvertTid(list, tid);
                string name = Path.GetFileNameWithoutExtension(dep);
                string dir = Path.GetDirectoryName(dep);
                Line trace = new Line(true) { ID = "T" + PlanLineDrawLayer.IdAutoIncrement(PlanLineDrawLayer.GetLastId()).ToString("000000"), Type = LineType.LineTrace, IsChosen = true };
                list.ForEach(t => trace.PointList.Add(new GeoPoint(t.x, t.y)));
                ShapeDataManager.Instance.LineLib.ForEach(l => l.IsChosen &= l.Type != LineType.LineTrace);
                ShapeDataManager.Instance.LineLib.Add(trace);
                // Its soundings stand in the record library, coloured by depth on the chart and for the tools that snap to them.
                TrackPoint<DColorPoint> record = new TrackPoint<DColorPoint>(source, false, true, true);
                list.ForEach(t => record.Add(new DColorPoint(record.Count + 1, t.x, t.y, t.Deep)));
                RecordDataManager.Instance.RecordLib[name] = record;
                Directory.CreateDirectory(Path.Combine(dir, "HTT"));
                Directory.CreateDirectory(Path.Combine(dir, "TID"));
                using (StreamWriter w = new StreamWriter(Path.Combine(dir, "HTT", name + ".htt")))
                    Htt.WriteHTT(w, list, file.DoubleFrequency);
                using (StreamWriter w = new StreamWriter(Path.Combine(dir, "TID", name + ".tid")))
                    TidFile.WriteTid(w, tid.DepTids);
            }
            catch (Exception ex)
            {
                Log.WriteLog(LogType.Error, "DisposeRecord " + dep + ": " + ex.Message);
            }
        }

        private static string Close(Recorder r)
        {
            if (r == null || r.DataStreamWriter == null)
                return null;
            StreamWriter w = r.DataStreamWriter;
            r.DataStreamWriter = null;
            string path = w.BaseStream is FileStream ? ((FileStream)w.BaseStream).Name : null;
            lock (_ids)
            {
                _ids.Remove(w);
                w.Close();
            }
            return path;
        }
    }
}
