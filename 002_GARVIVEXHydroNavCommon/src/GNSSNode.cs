/*
 * Turns the byte stream from a GNSS receiver into position, heading, speed, attitude and antenna
 * settings for one boat node. callbackReceive gathers incoming bytes, carrying an unfinished
 * sentence over to the next packet, and runs the sentence parsers chosen by _format. The GGA and
 * HCD parsers build a GNSSCoor, push it into _dataRecorder and call HandleGPSData. The HDT, VTG,
 * ATD and CHCSP parsers patch the latest coordinate, the boat datum or the antenna settings
 * directly, and HDT also calls HandleGPSData. HandleGPSData derives speed and heading, maps the
 * fix quality, moves the antenna position to the boat origin and decides whether _tree records a
 * point.
 */
using System;
using System.Text;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using GARVIVEX.Common;


namespace GARVIVEX.HydroNav.Common
{
    #region GNSSNode

    /// <summary>
    /// A sensor node whose parsers and HandleGPSData share bufferInfo, bufferFlag and speedFlag
    /// between calls, so the order in which parsers run changes the result.
    /// </summary>
    [Serializable]
    public class GNSSNode: SensorNode, IGNSS
    {
        protected const double PI_PER_DEGREE = Math.PI / 180;   // π / 180
        /// <summary>
        /// Largest accepted rate of heading change in Trace mode, in radians per second; π/12 is
        /// 15° per second. See HandleGPSData.
        /// </summary>
        protected const double ANGULAR_THRESHOLD = Math.PI / 12;// π / 12
        /// <summary>
        /// Default antenna name until a $CHCSP sentence supplies one in ParseCHCSPData.
        /// </summary>
        protected string _antennaType = "CUSTOM";
        /// <summary>
        /// Antenna-to-bottom distance passed to CoordinatesConverter.CorrectCoordinate; set through
        /// AntennaToBottom or overwritten by ParseCHCSPData.
        /// </summary>
        protected double _antennaToBottom;

        /// <summary>
        /// Selects which parsers callbackReceive runs; GetHeadCtrl also tests it as bit flags to
        /// detect a heading-capable format.
        /// </summary>
        protected GNSSFormat _format;

        /// <summary>
        /// True when the latest VTG or CHCSP scan found its sentence; while true, HandleGPSData
        /// does not overwrite the boat speed. ParseHCDData and a VTG scan with no match clear it.
        /// </summary>
        protected bool speedFlag = false;
        /// <summary>
        /// Bytes awaiting parsing; after an incomplete GGA parse it holds the trimmed tail, at most
        /// 500 bytes, so the next packet can be appended.
        /// </summary>
        protected byte[] bufferInfo;
        /// <summary>
        /// When true, callbackReceive appends the next packet to bufferInfo instead of replacing
        /// it. ParseGGAData sets it while no complete sentence was accepted; a pushed GGA fix or
        /// valid antenna settings clear it.
        /// </summary>
        protected bool bufferFlag = false;

        /// <summary>
        /// Plain accessor; ParseCHCSPData writes the field directly, so a value set here lasts
        /// until the next $CHCSP sentence.
        /// </summary>
        public string AntennaType
        {
            get
            {
                return _antennaType;
            }
            set
            {
                _antennaType = value;
            }
        }
        public double AntennaToBottom
        {
            get
            {
                return _antennaToBottom;
            }
            set
            {
                _antennaToBottom = value;
            }
        }
        /// <summary>
        /// callbackReceive reads _format on every packet, so a change takes effect with the next
        /// packet.
        /// </summary>
        public GNSSFormat Format
        {
            get
            {
                return _format;
            }
            set
            {
                _format = value;
            }
        }

        public GNSSNode()
        {
        }

        /// <summary>
        /// Forces the thread culture to English so double.TryParse, which uses the current culture,
        /// reads '.' as the decimal mark in sentence fields. The culture stays set on the receiving
        /// thread after return.
        /// </summary>
        protected override void callbackReceive(object sender, CommDataReceivedEventArgs arg)
        {
            CultureInfo ci = CultureInfo.CreateSpecificCulture("en");
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;

            // A fresh packet is cloned so bufferInfo never shares an array with the event
            // argument. With bufferFlag set, the packet is appended to the saved tail, which
            // rejoins a sentence split across two reads.
            if (bufferFlag == false) bufferInfo = (byte[])arg.Buffer.Clone();
            else bufferInfo = bufferInfo.Concat(arg.Buffer).ToArray();

            #region parse GPS data
            // The GGA parse runs first, so its HandleGPSData call sees the speedFlag left by the
            // previous packet's VTG scan. The later HDT, VTG or ATD parsers then patch
            // _dataRecorder.RealTimeCoor or the datum. Any exception from a parser is swallowed,
            // so a bad packet only loses data for this call.
            try
            {
                switch (_format)
                {
                    case GNSSFormat.GPGGA://不可能单独只解析GPGGA
                        ParseGGAData(bufferInfo, "$GPGGA");
                        ParseVTGData(bufferInfo, "$GNVTG");
                        break;
                    case GNSSFormat.GPHCD:
                        ParseHCDData(bufferInfo, "$GPHCD");
                        break;
                    case GNSSFormat.BDGGA:
                        ParseGGAData(bufferInfo, "$BDGGA");
                        break;

                    case GNSSFormat.GNGGA:
                        ParseGGAData(bufferInfo, "$GNGGA");
                        ParseVTGData(bufferInfo, "$GNVTG");
                        break;

                    case GNSSFormat.GPGGAHDT:
                        ParseGGAData(bufferInfo, "$GPGGA");
                        ParseHDTData(bufferInfo, "$GPHDT");
                        break;

                    // CHCGD only reads antenna settings; this format produces no position.
                    case GNSSFormat.CHCGD:
                        ParseCHCSPData(bufferInfo, "$CHCSP");
                        break;

                    case GNSSFormat.CHCAP:
                        ParseGGAData(bufferInfo, "$GPGGA");
                        ParseHDTData(bufferInfo, "$GPHDT");
                        ParseVTGData(bufferInfo, "$GNVTG");
                        ParseATDData(bufferInfo, "$GPATD");
                        break;

                    case GNSSFormat.HemisphereSPCH:
                        ParseGGAData(bufferInfo, "$GPGGA");
                        ParseHDTData(bufferInfo, "$HEHDT");
                        ParseVTGData(bufferInfo, "$GNVTG");
                        break;

                }
            }
            catch { }
            #endregion
        }

        /// <summary>
        /// Parses each complete GGA sentence in rec into a GNSSCoor and passes it on through
        /// _dataRecorder and HandleGPSData.
        /// </summary>
        public void ParseGGAData(byte[] rec, string head)
        {
            // Keeps only the newest 500 bytes, which bounds the work when bufferInfo keeps
            // growing. For example, a 620-byte buffer drops its first 120 bytes.
            if (rec.Length > 500)
            {
                rec = rec.Skip(rec.Length - 500).Take(500).ToArray();
            }
            string val = System.Text.Encoding.ASCII.GetString(rec);
            int st = 0, end = 0;
            int cnt = 0;
            // Falls back between talker IDs: a missing $GPGGA is tried as $GNGGA, and any other
            // missing head, including $BDGGA, as $GPGGA.
            if (val.IndexOf(head, 0) < 0)
            {
                if (head == "$GPGGA")
                {
                    head = "$GNGGA";
                }
                else
                {
                    head = "$GPGGA";
                }
            }
            if (val.IndexOf(head, end) >= 0)//$GPGGA
            {
                Constant.GpsReceiveCnt++;
            }
            // No sentence at all: keep the trimmed bytes and make callbackReceive append the next
            // packet.
            if (val.IndexOf(head, end) < 0)
            {
                bufferFlag = true;
                bufferInfo = rec;
                return;
            }
            while ((st = val.IndexOf(head, end)) >= 0)
            {
                GNSSCoor coor = new GNSSCoor();
                // A head without a following CRLF is unfinished. The bytes are kept for the next
                // packet only while cnt is 0; after the first accepted sentence the partial tail
                // is dropped when the next packet arrives.
                if ((end = val.IndexOf("\r\n", st)) < 0)
                {
                    if (cnt < 1)
                    {
                        bufferFlag = true;
                        bufferInfo = rec;
                    }
                    return;
                }
                string str = val.Substring(st, end - st);
                double latitude = 0;    // latitude
                double longitude = 0;   // longitude
                double height = 0;
                double offset = 0;
                double x = 0, y = 0, h = 0;
                int state = -1;
                int satelliteCount = 0;
                double hdop = 0;
                string[] parts = str.Split(',');
                // A GGA sentence splits into 15 comma fields, with the checksum inside the last.
                // Any other count is skipped, and the buffer is kept while nothing has been
                // accepted.
                if (parts.Length != 15)
                {
                    if (cnt < 1)
                    {
                        bufferFlag = true;
                        bufferInfo = rec;
                    }
                    continue;
                }
                DateTime dT = DateTime.UtcNow;
                double ggaTime;
                // The time passes through double and back to text to restore a dropped leading
                // zero: '012345.00' parses to 12345 and formats back to '012345.00' for HHmmss.ff.
                // Fields used: 1 time, 2 latitude ddmm.mmmm, 4 longitude, 6 fix quality, 7
                // satellites, 8 HDOP, 9 altitude. Any failure goes to the else branch.
                if (double.TryParse(parts[1], out ggaTime) && DateTime.TryParseExact(ggaTime.ToString("000000.00"), "HHmmss.ff", null,
                    DateTimeStyles.AssumeUniversal, out dT) &&
                    double.TryParse(parts[2], out latitude) &&
                    double.TryParse(parts[4], out longitude) &&
                    int.TryParse(parts[6], out state) &&
                    int.TryParse(parts[7], out satelliteCount) &&
                    double.TryParse(parts[8], out hdop) &&
                    double.TryParse(parts[9], out height))
                {
                    // Runs once while Constant.onlyGpsFlag is set. AssumeUniversal without
                    // AdjustToUniversal converts the parsed UTC time to local time on today's
                    // date, so the difference from DateTime.Now is the receiver-to-PC clock
                    // offset. The log shows only its Seconds component.
                    if (Constant.onlyGpsFlag)
                    {
                        Constant.timeSpan = dT - DateTime.Now;
                        Constant.onlyGpsFlag = false;
                        Log.WriteLog(LogType.ErrLog, "GPS Time Diff :" + Constant.timeSpan.Seconds.ToString());
                    }
                    // A zero latitude or longitude ends parsing of the whole buffer, not just this
                    // sentence.
                    if (latitude != 0 && longitude != 0)
                    {
                        // Converts ddmm.mmmm to decimal degrees, then radians. For 3150.7819: deg
                        // is 31 and ms is 0.507819, giving 31 + 50.7819/60 = 31.846365°, about
                        // 0.5558 rad.
                        double deg = (int)(latitude / 100);
                        double deg2 = (int)(longitude / 100);
                        double ms = latitude / 100 - deg;
                        double ms2 = longitude / 100 - deg2;
                        latitude = deg + (ms * 100 / 60);
                        longitude = deg2 + (ms2 * 100 / 60);
                        latitude *= PI_PER_DEGREE;       // π/180
                        longitude *= PI_PER_DEGREE; 

                        // Adds the geoid separation in field 11 to the altitude; an unreadable
                        // field leaves the height unchanged.
                        if (double.TryParse(parts[11], out offset))
                            height += offset;
                        else
                            height += 0;

                        // South and west become negative for the projection, while the stored
                        // coordinate keeps magnitudes plus the hemisphere letters.
                        if (parts[3] == "S")
                            latitude *= -1;
                        if (parts[5] == "W")
                            longitude *= -1;
                        CoordinatesConverter.ConvertToProjectCoordinate(latitude, longitude, height, ref x, ref y, ref h);

                        coor.UTCSTR = dT.ToString("HH:mm:ss.ff");
                        coor.UTC = dT;
                        coor.Latitude = Math.Abs(latitude);
                        coor.LatHem = parts[3];
                        coor.Longitude = Math.Abs(longitude);
                        coor.LonHem = parts[5];
                        coor.Height = height;
                        coor.X = x;
                        coor.Y = y;
                        coor.H = h;
                        coor.RTKState = state;
                        coor.SatelliteCount = satelliteCount;
                        coor.HDOP = hdop;
                        // cnt counts accepted sentences, so later incomplete ones no longer keep
                        // the buffer. Clearing bufferFlag makes the next packet start a new
                        // buffer.
                        cnt++;
                        bufferFlag = false;
                        // HandleGPSData works from _dataRecorder.RealTimeCoor and CoorQueue, not
                        // from coor itself.
                        _dataRecorder.Push(coor);
                        HandleGPSData(DataType.Position);
                        
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // A sentence with unreadable fields marks the boat's RTK state as Other while
                    // the tree is running.
                    if (cnt < 1)
                    {
                        bufferFlag = true;
                        bufferInfo = rec;
                    }
                    if (_tree.Running)
                        _tree.BoatDatums[Ship.Index].RTKState = PosState.Other;
                }
            }
        }

        /// <summary>
        /// Parses $GPHCD sentences, which carry time, attitude, speed and position in one line, and
        /// reports position, orientation and speed together. Fields are split on ',' and '*' so the
        /// checksum is its own field. Unfinished sentences are not carried over to the next packet.
        /// </summary>
        public void ParseHCDData(byte[] rec, string head)
        {
            if (rec.Length > 500)
            {
                rec = rec.Skip(rec.Length - 500).Take(500).ToArray();
            }
            string val = System.Text.Encoding.ASCII.GetString(rec);
            int st = 0, end = 0;
            val.IndexOf(head, 0);
            if (val.IndexOf(head, end) >= 0)
            {
                Constant.GpsReceiveCnt++;
            }
            while ((st = val.IndexOf(head, end)) >= 0)
            {
                GNSSCoor coor = new GNSSCoor();
                if ((end = val.IndexOf("\r\n", st)) < 0)
                {
                    break;
                }
                string str = val.Substring(st, end - st);
                string[] parts = str.Split(',', '*');
             
                DateTime dT = DateTime.UtcNow;
                double heading = 0;     // heading
                double pitch = 0;       // pitch
                double roll = 0;        // roll
                double latitude = 0;    // latitude
                double longitude = 0;   // longitude
                double height = 0;
                double x = 0, y = 0, h = 0;
                double speedTemp = 0;
                int state = -1;
                int satelliteCount = 0;

                // Any count other than 18 marks the RTK state Other while running and moves on to
                // the next sentence.
                if (parts.Length != 18)

                {

                    //GPS config err
                    if (_tree.Running)
                        _tree.BoatDatums[Ship.Index].RTKState = PosState.Other;
                    continue;
                }
                
                // Pads a time that lost its leading zero: '93015.50' becomes '093015.50' to fit
                // HHmmss.ff.
                if (parts[4].Length == 8) parts[4] = "0" + parts[4];
                // Field order: 4 time, 5 heading, 6 pitch, 7 roll, 8 speed, 9 latitude, 10
                // longitude, 11 height, 12 to 14 x, y and h, 15 fix quality, 16 satellites. The
                // parsed x, y and h are then replaced by the converter's output.
                if (DateTime.TryParseExact(parts[4], "HHmmss.ff", null,
                    DateTimeStyles.AssumeUniversal, out dT) &&
                    double.TryParse(parts[5], out heading) &&
                    double.TryParse(parts[6], out pitch) &&
                    double.TryParse(parts[7], out roll) &&
                    double.TryParse(parts[8], out speedTemp) &&
                    double.TryParse(parts[9], out latitude) &&
                    double.TryParse(parts[10], out longitude) &&
                    double.TryParse(parts[11], out height) &&
                    double.TryParse(parts[12], out x) &&
                    double.TryParse(parts[13], out y) &&
                    double.TryParse(parts[14], out h) &&
                    int.TryParse(parts[15], out state) &&
                    int.TryParse(parts[16], out satelliteCount))
                {
                    // Latitude and longitude are treated as dd.mmmmmm, so multiplying by 100 gives
                    // ddmm.mmmm for the same conversion as GGA: 31.507819 becomes 3150.7819, then
                    // 31.846365°.
                    latitude *= 100;
                    longitude *= 100;

                    double deg = (int)(latitude / 100);
                    double deg2 = (int)(longitude / 100);
                    double ms = latitude / 100 - deg;
                    double ms2 = longitude / 100 - deg2;
                    latitude = deg + (ms * 100 / 60);
                    longitude = deg2 + (ms2 * 100 / 60);

                    latitude *= PI_PER_DEGREE;
                    longitude *= PI_PER_DEGREE;
                    

                    // Clearing speedFlag lets HandleGPSData copy this sentence's speed, since
                    // DataType.Speed is passed.
                    speedFlag = false;
                    CoordinatesConverter.ConvertToProjectCoordinate(
                    latitude, longitude, height, ref x, ref y, ref h);
                    coor.UTC = dT;
                    coor.UTCSTR = dT.ToString("HH:mm:ss.ff");
                    coor.Latitude = Math.Abs(latitude);
                    // Hemisphere letters come from the sign, so zero counts as S or W.
                    coor.LatHem = latitude > 0 ? "N" : "S";
                    coor.Longitude = Math.Abs(longitude);
                    coor.LonHem = longitude > 0 ? "E" : "W";
                    coor.Height = height;
                    coor.X = x;
                    coor.Y = y;
                    coor.H = h;
                    // Only heading is converted to radians; pitch and roll keep the units of the
                    // sentence.
                    coor.Azimuth = heading * PI_PER_DEGREE;
                    coor.PitchAngle = pitch;
                    coor.RollAngle = roll;
                    // Converts km/h to m/s: 18 km/h gives 18000/3600 = 5 m/s.
                    coor.Speed = (speedTemp * 1000) / 3600;
                    coor.RTKState = state;
                    coor.SatelliteCount = satelliteCount;
                    _dataRecorder.Push(coor);
                    HandleGPSData(DataType.Position | DataType.Oriention | DataType.Speed);
                }
                else
                {
                    if (_tree.Running)
                        _tree.BoatDatums[Ship.Index].RTKState = PosState.Other;
                }

            }

        }

        /// <summary>
        /// Reads true heading from HDT sentences and writes it in radians to the boat datum and the
        /// recorder's latest coordinate, then refreshes the shared heading table. A missing $GPHDT
        /// is retried as $GNHDT, and any other missing head, including $HEHDT, as $GPHDT.
        /// </summary>
        public void ParseHDTData(byte[] rec, string head)
        {
            if (rec.Length > 500)
            {
                rec = rec.Skip(rec.Length - 500).Take(500).ToArray();
            }
            string val = System.Text.Encoding.ASCII.GetString(rec);
            int st = 0, end = 0;
            if (val.IndexOf(head, 0) < 0)
            {
                if (head == "$GPHDT")
                {
                    head = "$GNHDT";
                }
                else
                {
                    head = "$GPHDT";
                }
            }
            while ((st = val.IndexOf(head, end)) >= 0)
            {
                GNSSCoor last = _dataRecorder.RealTimeCoor;
                if ((end = val.IndexOf("\r\n", st)) < 0)
                {
                    //GPS config err
                    break;
                }
                string str = val.Substring(st, end - st);
                string[] parts = str.Split(',');
                double trueHeading = 0;
                // '$GPHDT,123.4,T*hh' splits into 3 parts; 123.4° becomes 123.4/180·π ≈ 2.154 rad.
                if (parts.Length == 3 && double.TryParse(parts[1], out trueHeading))
                {
                    _tree.BoatDatums[Ship.Index].Azimuth = last.Azimuth = trueHeading / 180 * Math.PI;
                    HandleGPSData(DataType.Oriention);
                    // Keeps one heading per node Name, skipping an empty Name, and republishes the
                    // dictionary through Constant.DicBoatHeading.
                    if (DicBoatHeading != null)
                    {
                        if (DicBoatHeading.ContainsKey(Name))
                        {
                            DicBoatHeading[Name] = last.Azimuth;
                        }
                        else
                        {
                            if (Name != "")
                                DicBoatHeading.Add(Name, last.Azimuth);
                        }
                        Constant.DicBoatHeading = DicBoatHeading;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Reads antenna settings from a $CHCSP sentence into ProjectManager.MeasureUnit, _tree and
        /// this node's fields, keeping all three in step. Unlike the other parsers, it scans the
        /// whole buffer without the 500-byte trim and stops at the first valid sentence.
        /// </summary>
        public void ParseCHCSPData(byte[] rec, string head)
        {
            string val = System.Text.Encoding.ASCII.GetString(rec);
            int st = 0, end = 0;
            if (val.IndexOf(head, 0) < 0)
                return;
            speedFlag = false;

            while ((st = val.IndexOf(head, end)) >= 0)
            {
                speedFlag = true;
                GNSSCoor last = _dataRecorder.RealTimeCoor;
                if ((end = val.IndexOf("\r\n", st)) < 0)
                {
                    //GPS config err
                    break;
                }

                string str = val.Substring(st, end - st);
                string[] parts = str.Split(',', '*');
                double antenna_H = 0;
                double antenna_X = 0, antenna_Y = 0, antenna_Z = 0;
                // Seven parts after splitting on ',' and '*': head, antenna type, antenna height,
                // X, Y and Z offsets, then the checksum.
                if (parts.Length == 7 && double.TryParse(parts[2], out antenna_H) && double.TryParse(parts[3], out antenna_X) &&
                    double.TryParse(parts[4], out antenna_Y) && double.TryParse(parts[5], out antenna_Z))
                {
                    bufferFlag = false;
                    ProjectManager.MeasureUnit.AntennaType = _tree.AntennaType = _antennaType = parts[1];
                    ProjectManager.MeasureUnit.AntennaToBottom = _tree.AntennaToBottom = _antennaToBottom = antenna_H;
                    ProjectManager.MeasureUnit.AntennaDatum_x = _tree.AntennaDatum_x = _antenna_x = antenna_X;
                    ProjectManager.MeasureUnit.AntennaDatum_y = _tree.AntennaDatum_y = _antenna_y = antenna_Y;
                    ProjectManager.MeasureUnit.AntennaDatum_h = _tree.AntennaDatum_h = _antenna_h = antenna_Z;
                    return;
                }
            }
        }

        /// <summary>
        /// Reads ground speed from VTG sentences into the recorder's latest coordinate and, while
        /// running, the boat datum. GNVTG and GPVTG stand in for each other when the requested one
        /// is absent.
        /// </summary>
        public void ParseVTGData(byte[] rec, string head)
        {
            if (rec.Length > 500)
            {
                rec = rec.Skip(rec.Length - 500).Take(500).ToArray();
            }
            string val = System.Text.Encoding.ASCII.GetString(rec);
            int st = 0, end = 0;
            if (val.IndexOf(head, 0) < 0)
            {
                if (head == "$GNVTG")
                {
                    head = "$GPVTG";
                }
                else
                {
                    head = "$GNVTG";
                }
            }
            // speedFlag ends true only if this buffer held a VTG head, telling the next
            // HandleGPSData call to keep this speed rather than derive one from successive fixes.
            speedFlag = false;
            while ((st = val.IndexOf(head, end)) >= 0)
            {
                speedFlag = true;
                GNSSCoor last = _dataRecorder.RealTimeCoor;
                if ((end = val.IndexOf("\r\n", st)) < 0)
                {
                    //GPS config err
                    break;
                }
                string str = val.Substring(st, end - st);
                string[] parts = str.Split(',');
                double speed = 0;
                // Ten comma fields are expected. Field 7 is speed in km/h, divided by 3.6 for m/s:
                // 36 km/h becomes 10 m/s.
                if (parts.Length == 10 && double.TryParse(parts[7], out speed))
                {
                    last.Speed = speed / 3.6;
                    if (_tree.Running)
                        _tree.BoatDatums[Ship.Index].Speed = speed / 3.6;
                }
            }

        }

        /// <summary>
        /// Copies roll and pitch from 4-field ATD sentences into the boat datum only while the tree
        /// is running; the values keep the units of the sentence.
        /// </summary>
        public void ParseATDData(byte[] rec, string head)
        {
            if (rec.Length > 500)
            {
                rec = rec.Skip(rec.Length - 500).Take(500).ToArray();
            }
            string val = System.Text.Encoding.ASCII.GetString(rec);
            int st = 0, end = 0;
            val.IndexOf(head, 0);
            while ((st = val.IndexOf(head, end)) >= 0)
            {
                if ((end = val.IndexOf("\r\n", st)) < 0)
                {
                    //GPS config err
                    break;
                }
                string str1 = val.Substring(st, end - st);
                string[] part = str1.Split(',');
                double Roll = 0;
                double Pitch = 0;
                if (part.Length == 4 && double.TryParse(part[1], out Roll) && double.TryParse(part[2], out Pitch) && _tree.Running)
                {
                    _tree.BoatDatums[Ship.Index].Roll = Roll;
                    _tree.BoatDatums[Ship.Index].Pitch = Pitch;
                }
            }
        }

        /// <summary>
        /// Applies the latest fix to the boat datum at Ship.Index and does nothing while the tree
        /// is not running. The node whose Index is 0 drives position, speed, heading, fix state and
        /// recording. The node with Index 1 only derives heading in DoubleGNSS mode, by pairing its
        /// fixes with those of Datum.
        /// </summary>
        protected void HandleGPSData(DataType type)
        {
            if (!_tree.Running)
                return;
            int index = Ship.Index;
            // GetHeadCtrl also writes the fixed azimuth in Manual mode, so it runs on every call.
            HeadCtrlMode headCtrl = GetHeadCtrl();
            if (Index == 0)
            {
                if ((type & DataType.Oriention) == DataType.Oriention && headCtrl == HeadCtrlMode.DoubleAntenna)
                {
                    double azimuth = _dataRecorder.RealTimeCoor.Azimuth;
                    _tree.BoatDatums[index].Azimuth = CorrectAzimuth(azimuth);
                }
                if ((type & DataType.Position) == DataType.Position)
                {
                    // dx, dy and interval compare against RawX, RawY and UTC stored further down
                    // by the previous call, so they measure the step since the last fix.
                    double dx = _dataRecorder.RealTimeCoor.X - _tree.BoatDatums[index].RawX;
                    double dy = _dataRecorder.RealTimeCoor.Y - _tree.BoatDatums[index].RawY;
                    double distance = Math.Sqrt(dx * dx + dy * dy);
                    TimeSpan interval = _dataRecorder.RealTimeCoor.UTC - _tree.BoatDatums[index].UTC;
                    // Handles the UTC day rollover: going from 23:59:59.5 to 00:00:00.5 gives
                    // -86399 s, and adding 24 h makes it 1 s.
                    if (interval.TotalSeconds <= 0)
                        interval += TimeSpan.FromHours(24);

                    // Without a VTG or CHCSP speed, the speed comes from the sentence when
                    // DataType.Speed is set, otherwise from distance over time. For example, 3 m
                    // in 1.5 s gives 2 m/s.
                    if (!speedFlag)
                    {
                        if ((type & DataType.Speed) == DataType.Speed)
                            _tree.BoatDatums[index].Speed = _dataRecorder.RealTimeCoor.Speed;
                        else if (interval.TotalSeconds == 0)
                            _tree.BoatDatums[index].Speed = 0;
                        else
                            _tree.BoatDatums[index].Speed = distance / interval.TotalSeconds;
                    }

                    // In Trace mode the heading follows the track, and below 0.15 m/s the angle is
                    // forced to 0. A new angle is accepted only if its change per second from the
                    // previous candidate is under ANGULAR_THRESHOLD: 0.50 to 0.60 rad over 1 s
                    // passes, but 0.50 to 1.00 does not. The candidate is stored in
                    // AzimuthChecksum either way, so a real jump is accepted once the next step
                    // agrees with it.
                    if (headCtrl == HeadCtrlMode.Trace)
                    {
                        double angle = 0;
                        if (_tree.BoatDatums[index].Speed > 0.15)
                            angle = OperateHelper.CalAngle(dx, dy);
                        else
                            angle = 0;
                        angle = CorrectAzimuth(angle);
                        if (Math.Abs((angle - _tree.BoatDatums[index].AzimuthChecksum) / interval.TotalSeconds) < ANGULAR_THRESHOLD)
                            _tree.BoatDatums[index].Azimuth = angle;
                        _tree.BoatDatums[index].AzimuthChecksum = angle;
                    }

                    // Maps the GGA fix-quality code to PosState, treating unlisted codes such as 3
                    // as Single; RawState keeps the original number.
                    switch (_dataRecorder.RealTimeCoor.RTKState)
                    {
                        case 0:
                            _tree.BoatDatums[index].RTKState = PosState.Init;
                            break;
                        case 1:
                            _tree.BoatDatums[index].RTKState = PosState.Single;
                            break;
                        case 2:
                            _tree.BoatDatums[index].RTKState = PosState.RTD;
                            break;
                        case 4:
                            _tree.BoatDatums[index].RTKState = PosState.Fixed;
                            break;
                        case 5:
                            _tree.BoatDatums[index].RTKState = PosState.Float;
                            break;
                        case 10:
                            _tree.BoatDatums[index].RTKState = PosState.Ins;
                            break;
                        default:
                            _tree.BoatDatums[index].RTKState = PosState.Single;
                            break;
                    }
                    _tree.BoatDatums[index].RawState = _dataRecorder.RealTimeCoor.RTKState;
                    _tree.BoatDatums[index].UTC = _dataRecorder.RealTimeCoor.UTC;
                    _tree.BoatDatums[index].UTCSTR = _dataRecorder.RealTimeCoor.UTCSTR;
                    _tree.BoatDatums[index].Latitude = _dataRecorder.RealTimeCoor.Latitude;
                    _tree.BoatDatums[index].LatHem = _dataRecorder.RealTimeCoor.LatHem;
                    _tree.BoatDatums[index].Longitude = _dataRecorder.RealTimeCoor.Longitude;
                    _tree.BoatDatums[index].LonHem = _dataRecorder.RealTimeCoor.LonHem;
                    _tree.BoatDatums[index].Height = _dataRecorder.RealTimeCoor.Height;
                    _tree.BoatDatums[index].RawX = _dataRecorder.RealTimeCoor.X;
                    _tree.BoatDatums[index].RawY = _dataRecorder.RealTimeCoor.Y;
                    _tree.BoatDatums[index].RawH = _dataRecorder.RealTimeCoor.H;
                    _tree.BoatDatums[index].HDOP = _dataRecorder.RealTimeCoor.HDOP;
                    _tree.BoatDatums[index].SatelliteCount = _dataRecorder.RealTimeCoor.SatelliteCount;
                    _tree.BoatDatums[index].Flag = _dataRecorder.RealTimeCoor.Flag;

                    double originX, originY, originH;
                    // Moves the antenna position to the boat origin using the current azimuth, the
                    // antenna-to-bottom distance, the antenna offsets and the fixed error terms.
                    // Horizontal offsets are passed as magnitudes and the vertical offset is
                    // negated.
                    CoordinatesConverter.CorrectCoordinate(_dataRecorder.RealTimeCoor.X, _dataRecorder.RealTimeCoor.Y, _dataRecorder.RealTimeCoor.H,
                        _tree.BoatDatums[index].Azimuth, _antennaToBottom,
                        Math.Abs(_antenna_x), Math.Abs(_antenna_y), Math.Abs(_antenna_h) * -1,
                        _tree.FixedError_x, _tree.FixedError_y, _tree.FixedError_h,
                        out originX, out originY, out originH);
                    _tree.BoatDatums[index].OriginX = originX;
                    _tree.BoatDatums[index].OriginY = originY;
                    _tree.BoatDatums[index].OriginH = originH;

                    // While recording, fixes whose state has a lower integer value than
                    // RecordCtrlMode are not recorded.
                    if (_tree.RecordState == RecordState.Recording)
                    {
                        if ((int)_tree.RecordCtrlMode > (int)_tree.BoatDatums[index].RTKState)
                            return;

                        double recordDx = originX - _dataRecorder.LastRecordPosition.X;
                        double recordDy = originY - _dataRecorder.LastRecordPosition.Y;
                        double recordDistance = Math.Sqrt(recordDx * recordDx + recordDy * recordDy);
                        // LastRecordTime grows by every interval, including fixes that are not
                        // recorded, so time-based recording measures time since the last stored
                        // point.
                        _dataRecorder.LastRecordTime += interval;
                        if (_tree.RecordWay == RecordBy.Distance)
                        {
                            // The distance setting is converted from feet to metres, rounded to 2
                            // decimals, before the comparison.
                            if (recordDistance < double.Parse(UnitConvert.ConvertFeetToMetre(_tree.RecordDistanceInterval, 2)))
                                return;
                        }
                        else if (_tree.RecordWay == RecordBy.Time)
                        {
                            // The 0.01 s tolerance lets a 1 s setting fire once 0.99 s or more has
                            // accumulated.
                            if (_dataRecorder.LastRecordTime.TotalSeconds < _tree.RecordTimeInterval - 0.01)
                                return;
                        }
                        else if (_tree.RecordWay == RecordBy.Space)
                        {
                            // Space mode never records from this method, while any other RecordWay
                            // value records every fix that reaches this point.
                            return;
                        }
                        // Resets the reference time and position before asking _tree to record.
                        _dataRecorder.LastRecordTime = TimeSpan.Zero;
                        _dataRecorder.LastRecordPosition = new PointD(originX, originY);
                        _tree.Record();
                        return;
                    }
                }
            }
            else if (Index == 1 && (type & DataType.Position) == DataType.Position && headCtrl == HeadCtrlMode.DoubleGNSS)
            {
                if (Datum._dataRecorder == null)
                    return;
                // Searches both recorders' queues for the first pair of fixes with the same UTC.
                // The heading is the bearing from the Datum antenna to this one, minus the bearing
                // between their mounting offsets. It is then normalised to [0, 2π): -0.5 rad
                // becomes 5.783, and 7.0 becomes 0.717.
                foreach (GNSSCoor coor in _dataRecorder.CoorQueue)
                {
                    foreach (GNSSCoor datumCoor in Datum._dataRecorder.CoorQueue)
                    {
                        if (datumCoor.UTC == coor.UTC)
                        {
                            double angle = OperateHelper.CalAngle(coor.X - datumCoor.X, coor.Y - datumCoor.Y);
                            double antennaAngle = OperateHelper.CalAngle(_antenna_x - Datum._antenna_x, _antenna_y - Datum._antenna_y);
                            angle -= antennaAngle;
                            if (angle >= 0)
                                angle -= (int)(angle / (2 * Math.PI)) * Math.PI * 2;
                            else
                                angle += (int)(-angle / (2 * Math.PI) + 1) * Math.PI * 2;
                            _tree.BoatDatums[index].Azimuth = CorrectAzimuth(angle);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chooses how heading is obtained. In Auto mode the order of tests sets priority: an
        /// unmanned-boat root gives Trace, a non-empty Ship[2] gives Compass, a heading-capable
        /// _format gives DoubleAntenna, a Ship[0] of length 2 gives DoubleGNSS, and anything else
        /// gives Trace. Other modes are returned as configured, and Manual also writes the
        /// corrected ConstAngel as the azimuth.
        /// </summary>
        private HeadCtrlMode GetHeadCtrl()
        {
            HeadCtrlMode mode = HeadCtrlMode.Trace;
            if (_tree.HeadCtrlMode == HeadCtrlMode.Auto)
            {
                if (_tree.Root[0].Type == NodeType.UnmannedBoat)
                    mode = HeadCtrlMode.Trace;
                else if (Ship[2].Length != 0)
                    mode = HeadCtrlMode.Compass;
                else if ((_format & GNSSFormat.GNHDT) == GNSSFormat.GNHDT ||
                    (_format & GNSSFormat.GPHDT) == GNSSFormat.GPHDT ||
                    (_format & GNSSFormat.HEHDT) == GNSSFormat.HEHDT ||
                    (_format & GNSSFormat.GPHCD) == GNSSFormat.GPHCD)
                    mode = HeadCtrlMode.DoubleAntenna;
                else if (Ship[0].Length == 2)
                    mode = HeadCtrlMode.DoubleGNSS;
                else
                    mode = HeadCtrlMode.Trace;
            }
            else
            {
                mode = _tree.HeadCtrlMode;
            }
            if (_tree.HeadCtrlMode == HeadCtrlMode.Manual)
            {
                double angle = _tree.ConstAngel;
                _tree.BoatDatums[Ship.Index].Azimuth = CorrectAzimuth(angle);
            }
            return mode;
        }

        /// <summary>
        /// Adds CorrectAngel when correction is enabled and wraps the result by 2π: 6.0 + 0.5 = 6.5
        /// becomes 0.217. C#'s % keeps the sign of the left operand, so a negative sum stays
        /// negative.
        /// </summary>
        private double CorrectAzimuth(double azimuth)
        {
            if (!_tree.IsCorrectEnable)
                return azimuth;
            return (azimuth + _tree.CorrectAngel) % (2 * Math.PI);
        }
    }

    #endregion
}
