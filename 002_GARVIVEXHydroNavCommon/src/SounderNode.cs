/*
 * Turns the sounder's serial byte stream into depths, instrument settings, positions and raw echo
 * rows, and stores them in the recorder, the tree and Constant. callbackReceive handles each
 * chunk. For the buffered formats it appends the chunk to buffer, reads depth, temperature and the
 * 0xAA…0xBB parameter block, parses a GGA or $CHCGD position, then removes complete raw frames one
 * by one. Other formats only read a depth from the chunk. Positions flow through HandleGPSData or
 * HandleCHCGDData into BoatDatums and _tree.Record(). While recording, decoded rows are queued as
 * text, and a background SaveData thread appends them to Constant.dataFilePath about once a
 * second.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;

using GARVIVEX.RTK.Common.RTK;
using GARVIVEX.Common;
using GARVIVEX.Common.SerialPort;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Sounder node whose protected fields mirror the instrument's settings. Besides the property
    /// setters, ParseSnyData overwrites most of them whenever a parameter block arrives, and the
    /// $HCRG and $HCCONF lines update range, increment and voltage, so a value set from outside can
    /// be replaced by the next message.
    /// </summary>
    [Serializable]
    public class SounderNode : SensorNode, ISounder
    {
        /// <summary>
        /// Bytes carried over between received chunks. callbackReceive appends each chunk,
        /// GetIntactRawData replaces it with the unread remainder after a complete frame, and it
        /// becomes null when nothing useful is left, after an error, or once it reaches 30000
        /// bytes.
        /// </summary>
        protected byte[] buffer = null;
        protected bool writeParamsFlag = false;
        protected DepthFormat _depthFormat;
        protected RecordContent _recordeType;
        protected decimal _waterLine = 0;
        protected int _increment = 0;
        protected int _range = 0;
        /// <summary>
        /// Last range code reported by the instrument. It starts at 0, so a first report of 0 is
        /// not treated as a change; any other differing code produces a range-switch marker row.
        /// </summary>
        protected int _preRange = 0;
        /// <summary>
        /// Field 4 of the last six-field $HCRG line; a value of 1 triggers a piling marker in
        /// GetHcrgPliningD390.
        /// </summary>
        protected int _piling = 0;
        protected decimal _salt = 0;
        protected bool _tempChecked = false;
        /// <summary>
        /// State field of the last $TEMP line; the temperature in that line is taken only when this
        /// is 1.
        /// </summary>
        protected int _tempState = 0;
        protected decimal _temperature;
        protected bool _calculationFlag = false;
        protected int _workModel = 0;
        protected int _speed = 0;
        protected double _voltage = 0;
        /// <summary>
        /// Type byte (offset 3) of the block most recently decoded by ParseSnyData; the values 1 to
        /// 4 select which settings the payload holds.
        /// </summary>
        protected int snyParamType = 0;
        protected int _shoalState = 0;
        protected decimal _minDepth;
        protected decimal _maxDepth;
        /// <summary>
        /// A value of 0 means the instrument's reported increment or range is copied into
        /// _increment or _range; any other value keeps the local setting and only updates
        /// Constant.ReplayIncrement or Constant.AutoRange. ParseSnyData sets them to 0 when the
        /// matching parameter byte is 1.
        /// </summary>
        protected int _incrementType = 0, _rangeType = 0, _rangeUsualType=0;
        
        /// <summary>
        /// Degrees-to-radians factor (π/180), also used to express the 15 degrees per second limit
        /// on heading changes.
        /// </summary>
        protected const double PI_PER_DEGREE = 0.017453292519943295;
        protected double eatTmp;       
        protected const int per = 1;
        /// <summary>
        /// bufferInfo holds the last chunk whose position sentence was missing, cut off or
        /// unparsable, and bufferFlag marks that state; a parsed GGA or $CHCGD sentence clears the
        /// flag.
        /// </summary>
        protected byte[] bufferInfo = null;
        protected bool bufferFlag = false;
        protected StringBuilder strBuilder;
        protected ArrayList arrayList = null;

        /// <summary>
        /// _dataList holds the samples of the frame being decoded. AnalyseRevicedRawData assigns
        /// fresh lists at the start of each call, and the range-switch and piling code refill it
        /// with 500 marker values.
        /// </summary>
        protected List<int> listTmp = new List<int>();
        protected List<int> _dataList = new List<int>();
        /// <summary>
        /// _dataListAll receives a copy of the whole decoded frame before _dataList is cut to the
        /// range length.
        /// </summary>
        protected List<int> _dataListAll = new List<int>();//在筛选之前的数据
        protected List<List<int>> _rawDataSunmaryList = new List<List<int>>();//回放时用到 不是raw数据

        /// <summary>
        /// Selects binary frame extraction (true) or line extraction (false) in GetIntactRawData,
        /// and gates the queuing of decoded rows and marker rows; ParseSnyData sets it from payload
        /// byte 6.
        /// </summary>
        protected bool _chkAdDataOutputFlag = true;
        /// <summary>
        /// Gates whether decoded rows and piling marks are queued for the data file.
        /// </summary>
        protected bool _chkRawDataSaveFlag = true;
        protected bool _chkRawDepthFlag = true;

        /// <summary>
        /// Antenna types and parameters read from the .hpc files on the first type-2 parameter
        /// block; the antenna type byte of that block is an index into antennaTypeList.
        /// </summary>
        private List<string> antennaTypeList = new List<string>();
        private List<AntannaParameter> antennaList = new List<AntannaParameter>();

        /// <summary>
        /// 是否读一遍270+sny参数 用于控制仪器一连接时读取参数
        /// </summary>
        protected bool isSyncAnd270 = false;

        /// <summary>
        /// Set to true by callbackReceive after a parameter block longer than 10 bytes has been
        /// parsed.
        /// </summary>
        public bool IsSyncAnd270
        {
            get { return isSyncAnd270; }
            set { isSyncAnd270 = value; }
        }

        /// <summary>
        /// Draft, 0.3 by default. It is overwritten by parameter-block bytes 8 and 9 and by field
        /// 24 of a 25-field $CHCGD sentence. callbackReceive copies it to Constant.EatWater on
        /// every chunk, and QueueSaveSdData passes it to CoordinatesConverter.CorrectDepth.
        /// </summary>
        protected double _eatwater = 0.3;

        public double Eatwater
        {
            get { return _eatwater; }
            set { _eatwater = value; }
        }

        /// <summary>
        /// Starts as 1500 passed through UnitConvert.UnitLengthConvert with two decimals and parsed
        /// as decimal. A type-1 parameter block later replaces it with payload bytes 17 to 19 read
        /// as a 24-bit value and divided by 100.
        /// </summary>
        protected decimal _soundVelocity = Decimal.Parse(UnitConvert.UnitLengthConvert(1500.0, Unit.UnitFormat.LENGTH, 2, false));
        /// <summary>
        /// Replaced by field 3 of a $HCCONF line written as two lowercase hex digits, so 26 becomes
        /// "1a".
        /// </summary>
        protected string _checkValue = "3";

        protected string snyParams = "";// SNY过滤源数据 用于保存

        public DepthFormat DepthFormat
        {
            get { return _depthFormat; }
            set { _depthFormat = value; }
        }

        public RecordContent RecordeType
        {
            get { return _recordeType; }
            set { _recordeType = value; }
        }

        /// <summary>
        /// Returns the current row list object; since decoding assigns new list objects, a
        /// reference taken here can stop seeing later frames.
        /// </summary>
        public List<int> DataList
        {
            get { return _dataList; }
            set { _dataList = value; }
        }
        /// <summary>
        /// 回放时用到 不是raw数据
        /// </summary>
        public List<List<int>> RawDataSunmaryList
        {
            get { return _rawDataSunmaryList; }
            set { _rawDataSunmaryList = value; }
        }

        public bool ChkAdDataOutputFlag
        {
            get { return _chkAdDataOutputFlag; }
            set { _chkAdDataOutputFlag = value; }
        }

        public bool ChkRawDataSaveFlag
        {
            get { return _chkRawDataSaveFlag; }
            set { _chkRawDataSaveFlag = value; }
        }

        public bool ChkRawDepthFlag
        {
            get { return _chkRawDepthFlag; }
            set { _chkRawDepthFlag = value; }
        }

        public decimal WaterLine
        {
            get { return _waterLine; }
            set { _waterLine = value; }
        }

        public decimal SoundVelocity
        {
            get { return _soundVelocity; }
            set { _soundVelocity = value; }
        }
        public int Increment
        {
            get { return _increment; }
            set { _increment = value; }
        }

        public int Range
        {
            get { return _range; }
            set { _range = value; }
        }

        /// <summary>
        /// Default 0.5; a type-4 parameter block replaces it with payload bytes 1 and 2 read as a
        /// 16-bit value divided by 100.
        /// </summary>
        protected decimal _shoalDepth = (decimal)0.5;

        public decimal Salt
        {
            get { return _salt; }
            set { _salt = value; }
        }

        public bool TempChecked
        {
            get { return _tempChecked; }
            set { _tempChecked = value; }
        }

        public int TempState
        {
            get { return _tempState; }
            set { _tempState = value; }
        }

        public decimal Temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }

        public bool CalculationFlag
        {
            get { return _calculationFlag; }
            set { _calculationFlag = value; }
        }

        public int IncrementType
        {
            get { return _incrementType; }
            set { _incrementType = value; }
        }

        protected int _antiType=1;//状态
        public int AntiType
        {
            get { return _antiType; }
            set { _antiType = value; }
        }

        public int RangeType
        {
            get { return _rangeType; }
            set { _rangeType = value; }
        }

        public int RangeUsualType
        {
            get { return _rangeUsualType; }
            set { _rangeUsualType = value; }
        }

        public int WorkModel
        {
            get { return _workModel; }
            set { _workModel = value; }
        }

        public int Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        public string CheckValue
        {
            get { return _checkValue; }
            set { _checkValue = value; }
        }

        public double Voltage
        {
            get { return _voltage; }
            set { _voltage = value; }
        }

        public int ShoalState
        {
            get { return _shoalState; }
            set { _shoalState = value; }
        }

        public decimal ShoalDepth
        {
            get { return _shoalDepth; }
            set { _shoalDepth = value; }
        }

        public decimal MinDepth
        {
            get { return _minDepth; }
            set { _minDepth = value; }
        }

        public decimal MaxDepth
        {
            get { return _maxDepth; }
            set { _maxDepth = value; }
        }

        /// <summary>
        /// Guards the queue between the receiving thread, which enqueues formatted rows, and the
        /// SaveData thread, which dequeues them.
        /// </summary>
        private object readlock = new object();
        /// <summary>
        /// Text rows waiting to be appended to the data file; QueueSaveSdData replaces it with an
        /// empty queue whenever it starts a new writer thread.
        /// </summary>
        protected Queue<string> queue = new Queue<string>();

        /// <summary>
        /// Handles one received chunk. Every exception inside is swallowed, so a malformed message
        /// silently ends processing of the chunk, and buffer keeps whatever state it had at that
        /// point.
        /// </summary>
        protected override void callbackReceive(object sender, CommDataReceivedEventArgs arg)
        {
           
            // Forces the English culture on the receiving thread, so double and decimal parsing
            // and number-to-text conversion use '.' as the decimal separator whatever the system
            // settings.
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CreateSpecificCulture("en");
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            try
            {
                // While Constant.SounderSerializeFlag is set, each incoming chunk is dropped
                // without being buffered.
                if (Constant.SounderSerializeFlag) return;
                // The lock serializes all parsing with other users of Constant.rawDataList, since
                // the decoders append rows to it.
                lock (Constant.rawDataList)
                {
                    Constant.ReplaySounderFlag = true;
                    Constant.EatWater = (decimal)Eatwater;
                    // These formats carry data across chunks through buffer and contain raw echo
                    // frames; for every other format only a depth is read, from the current chunk
                    // alone.
                    if (_depthFormat.name == "SDDPT" || _depthFormat.name == "SDDBT" ||
                        _depthFormat.name == "CHCSDDPT-AUTO" || _depthFormat.name == "CHCSDDBT-AUTO"
                        || _depthFormat.name == "CHCGD"
                        )
                    {
                        // The first chunk is cloned so that later concatenation never works on the
                        // caller's array.
                        if (buffer == null)
                            buffer = arg.Buffer.Clone() as byte[];
                        else
                        {
                            buffer = buffer.Concat(arg.Buffer).ToArray();
                            // Without a complete frame the buffer only grows; at 30000 bytes or
                            // more it is discarded together with the new chunk.
                            if (buffer.Length >= 30000)
                            {
                                buffer = null;
                                return;
                            }
                        }

                        // Depth and temperature are read from the whole accumulated buffer, so a
                        // sentence split across two chunks is found once its second half arrives.
                        ParseSounderData(buffer);
                        ParseTempData(buffer);

                        // The parameter block is searched for in the current chunk only; a span of
                        // 10 bytes or less is ignored.
                        byte[] snyBuffer = GetIntactSnyData(arg.Buffer);
                        if (snyBuffer != null && snyBuffer.Length > 10)
                        {
                            ParseSnyData(snyBuffer);
                            IsSyncAnd270 = true;
                        }

                        DateTime lastDt = DateTime.Now,utc = DateTime.Now ;
                        // Without boat data no position can be stored, so the buffer is dropped
                        // and no raw frames are processed.
                        if ( _tree.BoatDatums == null)
                        { buffer = null; return; }

                        // utc starts as this boat's last UTC; the position parsers take it by
                        // reference and replace it with the time they read.
                        utc = _tree.BoatDatums[Ship.Index].UTC;

                        // $CHCGD is parsed from the current chunk only, GGA sentences from the
                        // accumulated buffer.
                        if(_depthFormat.name == "CHCGD")
                            this.ParseCHCGD(arg.Buffer, "$CHCGD", ref utc);
                        else
                            this.ParseGGAData(buffer, "$GPGGA", ref utc);

                        lastDt = utc;
                        // Each call to GetIntactRawData cuts buffer down to the data after the
                        // frame it returns, so this loop consumes every complete frame and stops
                        // when none is left or buffer becomes null.
                        byte[] rawData = GetIntactRawData(buffer);
                        int garvivexHeadIndex = 0;
                        while (rawData != null)
                        {
                            // Non-CHCGD frames are stamped with the local clock shifted by
                            // Constant.timeSpan, the offset measured from the first GGA time.
                            // CHCGD frames take the time from their own $CHCGD sentence, or the
                            // previous stamp plus 20 ms.
                            if (_depthFormat.name != "CHCGD")
                                lastDt= DateTime.Now.Add(Constant.timeSpan);
                            else
                                lastDt = GetCHCGDData(rawData,"$CHCGD",lastDt,ref garvivexHeadIndex);
                            ParseRawData(rawData, lastDt.ToString("yyyy-MM-dd HH:mm:ss.ff"));
                            if(buffer!=null)
                                rawData = GetIntactRawData(buffer);
                            else
                                rawData = null;

                        }
                    }
                    else
                    {
                        ParseSounderData(arg.Buffer);
                    }

                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Reads one depth value according to _depthFormat.name and hands it on. Each branch counts
        /// Constant.SounderReceiveCnt as soon as its sentence head is found.
        /// _dataRecorder.RealTimeDepth and SounderMapper.HandleSounderData are reached only when
        /// the value parses, and for NMEA sentences only when it also passes the checksum.
        /// </summary>
        private void ParseSounderData(byte[] recBuffer)
        {
            string recStr = Encoding.ASCII.GetString(recBuffer);
            // CHCDF lines are split on CRLF. Each line starts with a two-letter key and the value
            // follows in up to eight characters, so "DA0012.34" gives 12.34 for RealTimeDepth,
            // while a "DB" line sets RealTimeDepth1.
            if (_depthFormat.name == "CHCDF")
            {
                string[] parameters = recStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Constant.SounderReceiveCnt++;
                foreach (string head in parameters)
                {
                    // A line shorter than eight characters ends the whole method, so later lines
                    // in the same chunk are not read.
                    if (head.Length < 8) return;
                    string key = head.Substring(0, 2);
                    if (key == "DA")
                    {
                        double value = 0;
                        if (double.TryParse(head.Substring(2, Math.Min(8, head.Length - 2)), out value))
                            _dataRecorder.RealTimeDepth = value;
                    }
                    else if (key == "DB")
                    {
                        double value = 0;
                        if (double.TryParse(head.Substring(2, Math.Min(8, head.Length - 2)), out value))
                            _dataRecorder.RealTimeDepth1 = value;
                    }

                    // Called for every line of eight characters or more, including lines whose key
                    // is neither DA nor DB.
                    SounderMapper.HandleSounderData(this, true);
                }
            }
            else if (_depthFormat.name == "CHCSF")
            {
                // CHCSF uses only the last "DT" item. It must end with CRLF and split on a space
                // into exactly two parts, and the number is divided by 100, so "DT 1234" gives
                // 12.34.
                int dtIndex = recStr.LastIndexOf("DT");
                if (dtIndex < 0) return;
                Constant.SounderReceiveCnt++;
                int lfIndex = recStr.IndexOf("\r\n", dtIndex);
                // When no CRLF follows, IndexOf gives -1 and the difference is negative, so the
                // incomplete item is skipped.
                if (lfIndex - dtIndex < 0) return;
                recStr = recStr.Substring(dtIndex, lfIndex - dtIndex);
                string[] parameters = recStr.Split(' ');
                if (parameters.Length != 2) return;

                double realdepth = 0;
                if (double.TryParse(parameters[1], out realdepth))
                {
                    _dataRecorder.RealTimeDepth = realdepth / 100;

                    SounderMapper.HandleSounderData(this,false);
                }
            }
            else if (_depthFormat.name == "SDDPT" || _depthFormat.name == "CHCGD")
            {
                // Reads the $HCCONF settings from the same text first, then uses only the last
                // $SDDPT. Sentences end at LF and the split also cuts on '\r', so
                // "$SDDPT,12.34,0.0*hh\r" has the depth in field 1 and the checksum in field 3.
                GetParametersD390(recStr);
                int index = recStr.LastIndexOf("$SDDPT");
                if (index < 0) return;
                Constant.SounderReceiveCnt++;
                int ndex = recStr.IndexOf("\n", index);
                if (ndex - index < 0) return;
                recStr = recStr.Substring(index, ndex - index);
                string[] parameters = recStr.Split(new char[] { ',', '*', '\r' });
                if (parameters.Length < 4) return;

                if (!CheckInvalide(recStr, parameters[3])) return;
                double result = 0, offset = 0;
                if (double.TryParse(parameters[1], out result))
                {
                    _dataRecorder.RealTimeDepth = result + offset;
                    SounderMapper.HandleSounderData(this,false);
                }
            }
            else if (_depthFormat.name == "SDDBT")
            {
                // Uses field 3, the metres field of the standard DBT layout, with the checksum in
                // field 7; a sentence with fewer than eight fields is ignored.
                GetParametersD390(recStr);
                int index = recStr.LastIndexOf("$SDDBT");
                if (index < 0) return;
                Constant.SounderReceiveCnt++;
                int ndex = recStr.IndexOf("\n", index);
                if (ndex - index < 0) return;
                recStr = recStr.Substring(index, ndex - index);
                string[] parameters = recStr.Split(new char[] { ',', '*', '\r' });
                if (parameters.Length < 8) return;
                if (!CheckInvalide(recStr, parameters[7])) return;
                double result;
                if (double.TryParse(parameters[3], out result))
                {
                    _dataRecorder.RealTimeDepth = result;
                    SounderMapper.HandleSounderData(this, false);
                }
            }
            else if (_depthFormat.name == "CHCSDDPT-AUTO")
            {
                // These variants require CRLF termination and do not split on '\r', so the field
                // count must be exactly five, with the depth in field 1 and the checksum last.
                int index = recStr.LastIndexOf("$SDDPT");
                if (index < 0) return;
                Constant.SounderReceiveCnt++;
                int rfIndex = recStr.IndexOf("\r\n", index);
                if (rfIndex - index < 0) return;
                recStr = recStr.Substring(index, rfIndex - index);
                string[] parameters = recStr.Split(new char[] { ',', '*' });
                if (parameters.Length != 5) return;
                if (!CheckInvalide(recStr, parameters[4])) return;
                double result = 0, offset = 0;
                if (double.TryParse(parameters[1], out result))
                {
                    _dataRecorder.RealTimeDepth = result + offset;
                    SounderMapper.HandleSounderData(this, false);
                }
            }
            else if (_depthFormat.name == "CHCSDDBT-AUTO")
            {
                // Works like the DBT branch above, but the sentence must end with CRLF and split
                // into exactly eight fields.
                int index = recStr.LastIndexOf("$SDDBT");
                if (index < 0) return;
                Constant.SounderReceiveCnt++;
                int rfIndex = recStr.IndexOf("\r\n", index);
                if (rfIndex - index < 0) return;
                recStr = recStr.Substring(index, rfIndex - index);
                string[] parameters = recStr.Split(new char[] { ',', '*' });
                if (parameters.Length != 8) return;
                if (!CheckInvalide(recStr, parameters[7])) return;
                double result;
                if (double.TryParse(parameters[3], out result))
                {
                    _dataRecorder.RealTimeDepth = result;
                    SounderMapper.HandleSounderData(this, false);
                }
            }
            else
            {
                // For custom formats the chunk must start with _depthFormat.head. The text after
                // it, up to the tail character or to the end when none is found, is cut at begin
                // and len, parsed and scaled as multi × (value + offset). For head "DEP", begin 0,
                // len 5, multi 0.01 and offset 0, "DEP01234" gives 12.34.
                try
                {
                    int headLen = _depthFormat.head.Length;
                    if (!recStr.StartsWith(_depthFormat.head)) return;
                    int bIndex = recStr.IndexOf(_depthFormat.head) + headLen;
                    int eIndex = recStr.IndexOf((char)_depthFormat.tail, bIndex);
                    if (bIndex < 0) return;
                    string tmp;
                    if (eIndex - bIndex >= 0)
                        tmp = recStr.Substring(bIndex, eIndex - bIndex);
                    else
                        tmp = recStr.Substring(bIndex);

                    if (tmp.Length < _depthFormat.begin + _depthFormat.len) return;

                    double result;
                    if (!double.TryParse(tmp.Substring(_depthFormat.begin, _depthFormat.len), out result))
                        return;
                    double trueValue = _depthFormat.multi * (result + _depthFormat.offset);
                    Constant.SounderReceiveCnt ++ ;
                    _dataRecorder.RealTimeDepth = trueValue;
                    SounderMapper.HandleSounderData(this, false);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Handles one complete raw frame and its timestamp text. For SDDPT, SDDBT and CHCGD,
        /// range, increment and voltage come from $HCRG and piling marks are checked; for the AUTO
        /// variants they come from $HCCONF. The frame is decoded and queued only while
        /// ChkAdDataOutputFlag is set, and other formats ignore it.
        /// </summary>
        private void ParseRawData(byte[] recBuffer,string time)
        {
            string recStr = Encoding.ASCII.GetString(recBuffer);
            if (_depthFormat.name == "SDDPT" || _depthFormat.name == "SDDBT" || _depthFormat.name == "CHCGD")
            {
                GetHcrgD390(recStr);
                GetHcrgPliningD390(recStr, time);
                if (ChkAdDataOutputFlag)
                {
                    QueueSaveSdData(recBuffer, time);
                }
            }
            else if (_depthFormat.name == "CHCSDDPT-AUTO")
            {
                GetParametersD230(recStr);
                if (ChkAdDataOutputFlag)
                    QueueSaveSdData(recBuffer, time); 
            }
            else if (_depthFormat.name == "CHCSDDBT-AUTO")
            {
                GetParametersD230(recStr);
                if (ChkAdDataOutputFlag)
                    QueueSaveSdData(recBuffer, time); 
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// 解析D390需要的参数
        /// </summary>
        /// <param name="recStr"></param>
        private void GetParametersD390(string recStr)
        {
            // Uses the first $HCCONF up to LF and needs at least five fields.
            // Constant.FirmwareVersion takes field 1 even when field 3, the check value, does not
            // parse as an integer.
            int hcconfIndex = recStr.IndexOf("$HCCONF");
            if (hcconfIndex < 0) { return; }
            int ndex = recStr.IndexOf("\n", hcconfIndex);
            if (ndex - hcconfIndex < 0) { return; }
            recStr = recStr.Substring(hcconfIndex, ndex - hcconfIndex);
            string[] parameters = recStr.Split(new char[] { ',', '*' });
            if (parameters.Length < 5) return;
            Int32 value;
            if (Int32.TryParse(parameters[3], out value))
            {
                _checkValue = value.ToString("x2");
            }
            Constant.FirmwareVersion = parameters[1];
        }

       
        /// <summary>
        /// Reads the first $HCRG line in the frame, which must have six or more comma fields: field
        /// 1 is the range code, field 2 the increment and field 5 the voltage.
        /// </summary>
        private void GetHcrgD390(string recStr)
        {
            int hcrgIndex = recStr.IndexOf("$HCRG", 0);
            if (hcrgIndex < 0) { return; }
            int ndex = recStr.IndexOf("\n", hcrgIndex);
            if (ndex - hcrgIndex < 0) { return; }
            string[] parameters = recStr.Substring(hcrgIndex, ndex - hcrgIndex).Split(new char[]{','});
            if (parameters.Length < 6) return;
            int increment,autoRange;
            float voltage;
           
            
            if (parameters.Length > 1 && int.TryParse(parameters[1], out autoRange))
            {
                Constant.AutoRange = autoRange;
                // Constant.AutoRange follows every report, but a marker row is added only when the
                // code differs from _preRange, so repeated reports of one range add at most one
                // marker.
                if (autoRange != _preRange)
                {
                    // The local _range follows the instrument only when RangeType is 0.
                    if (RangeType == 0)
                    {
                        Constant.AutoRange = _range = _preRange = autoRange;
                    }
                    else
                    {
                        Constant.AutoRange = _preRange = autoRange;
                    }
                    // Marker rows have 500 entries whatever the range, and they reach
                    // Constant.rawDataList only when ChkAdDataOutputFlag is set.
                    int cnt = 500;

                    _dataList.Clear();
                    //0-255,为满屏,-1为电文,-2为切换量程
                    for (int i = 0; i < cnt; i++)
                        _dataList.Add(-2);
                    if(ChkAdDataOutputFlag)
                        Constant.rawDataList.Add(_dataList);
                }
            }

            if (parameters.Length > 2 && int.TryParse(parameters[2], out increment))
            {
                if (IncrementType == 0)
                {
                    Constant.ReplayIncrement = _increment = increment;
                }
                else
                {
                    Constant.ReplayIncrement = increment;
                }
            }

            // Parsed with the English culture set in callbackReceive, then stored both locally and
            // in Constant.Voltage.
            if (parameters.Length > 5 && float.TryParse(parameters[5], out voltage))
            {
                Constant.Voltage = _voltage = voltage;
            }
        }

        /// <summary>
        /// Looks for the first complete $TEMP line, and finding it already sets
        /// Constant.IsReciveTempInfo even if it has too few fields. For "$TEMP,18.5,1*hh" the split
        /// gives four fields, the state is 1 and the temperature becomes 18.5.
        /// </summary>
        private void ParseTempData(byte[] recBuffer)
        {
            string recStr = Encoding.ASCII.GetString(recBuffer);
            int tempIndex = recStr.IndexOf("$TEMP");
            if (tempIndex < 0) { return; }
            int ndex = recStr.IndexOf("\n", tempIndex);
            if (ndex - tempIndex < 0) { return; }
            Constant.IsReciveTempInfo = true;
            recStr = recStr.Substring(tempIndex, ndex - tempIndex);
            string[] parameters = recStr.Split(new char[] { ',', '*' });
            if (parameters.Length < 4) return;

            Int32 tempState = 0;
            decimal temperature=0;
            if (Int32.TryParse(parameters[2], out tempState))
            {
                _tempState = tempState;
            }

            if (tempState == 1 && decimal.TryParse(parameters[1], out temperature))
            {
                _temperature = temperature;
            }           
        }

        /// <summary>
        /// Once two consecutive 0xAA bytes are present, returns the span from the first 0xAA to the
        /// last 0xBB of the chunk. With no such pair, head and tail stay 0 and a single byte is
        /// returned, which the caller's length check rejects. An empty chunk, or a 0xAA as the last
        /// byte, raises an exception and gives null.
        /// </summary>
        private byte[] GetIntactSnyData(byte[] recBuffer)
        {
            List<byte> list = new List<byte>();
            int head = 0;
            int tail = 0;

            try
            {
                //找到每组数据的起始位置
                for (int i = 0; i < recBuffer.Length; i++)
                {
                    byte ch = recBuffer[i];
                    if (ch == 0xaa && ch == recBuffer[i + 1])
                    {
                        head = recBuffer.ToList().IndexOf(0xaa);
                        tail = recBuffer.ToList().LastIndexOf(0xbb);                        
                        break;
                    }
                }

                for (int i = head; i <= tail; i++)
                {
                    list.Add(recBuffer[i]);
                }              
            }
            catch
            {
                return null;
            }

            return list.ToArray();
        }

        /// <summary>
        /// Splits the span into blocks and decodes each one. A block starts at the 0xAA that
        /// IndexOf finds from the previous position and ends one byte after the next 0xBB; byte 3
        /// is its type and the payload starts at byte 6. An exception, such as a payload shorter
        /// than its type expects, abandons the remaining blocks and keeps the fields already set.
        /// </summary>
        private void ParseSnyData(byte[] recBuffer)
        {
            int headindex = 0;
            int offset = 0;
            List<List<byte>> snyList = new List<List<byte>>();
            List<byte> sny = null;
            List<byte> snyHead = null;

            try
            {
                //找到每组数据的起始位置
                for (int i = offset; i < recBuffer.Length; i++)
                {
                    snyHead = new List<byte>();
                    byte ch = recBuffer[i];
                    
                    if (ch == 0xaa && ch == recBuffer[i + 1])
                    {
                        int starIndex = recBuffer.ToList().IndexOf(0xaa, headindex);
                        // headindex points just past the 0xBB, and because the loop then
                        // increments i, scanning resumes one byte later.
                        headindex = recBuffer.ToList().IndexOf(0xbb, headindex + 1) + 1;
                        i = headindex;
                        offset = headindex;

                        for (int j = starIndex; j <= headindex && j < recBuffer.Length; j++)
                        {
                            snyHead.Add(recBuffer[j]);
                        }

                        snyList.Add(snyHead);
                    }
                }


                foreach (List<byte> snyListTemp in snyList)
                {
                    sny = new List<byte>();
                    snyParamType = snyListTemp[3];

                    for (int i = 6; i < snyListTemp.Count; i++)
                    {
                        sny.Add(snyListTemp[i]);
                    }

                    if (snyParamType == 1)
                    {
                        // Payload byte 0 selects the work mode: 1→0, 2→1, 5→2, 3→3; any other
                        // value leaves _workModel unchanged.
                        int deviceType = sny[0];
                        switch (deviceType)
                        {
                            case 0x01: _workModel = 0; break;
                            case 0x02: _workModel = 1; break;
                            case 0x05: _workModel = 2; break;
                            case 0x03: _workModel = 3; break;
                            default: break;
                        }

                        // Changing the name here changes which branch ParseSounderData takes for
                        // the following chunks.
                        _depthFormat.name = (sny[1] == 0) ? "SDDPT" : "SDDBT";
                        _rangeType = (sny[2] == 1) ? 0 : 1;
                        _range = sny[3];
                        _incrementType = (sny[4] == 1) ? 0 : 1;
                        // The byte is read as a signed value. For example 0xFE gives -2 and
                        // 0x05 gives 5. A value outside -40..80 becomes 0.
                        int temp = unchecked((sbyte)sny[5]);
                        if (temp > 80 || temp < -40)
                            _increment = 0;
                        else
                            _increment = temp;
                        // Bytes 6 and 7 set the output and raw-depth flags; only the value 1
                        // counts as true.
                        _chkAdDataOutputFlag = (sny[6] == 1) ? true : false;
                        _chkRawDepthFlag = (sny[7] == 1) ? true : false;
                        // Two bytes form a big-endian 16-bit value. Splicing pads each hex string
                        // to two digits before they are joined and parsed as hex, so 0x01 and 0x2C
                        // give "012c" = 300, a draft of 3.00.
                        string eatWaterStr = Splicing(Convert.ToString(sny[8], 16)) + Splicing(Convert.ToString(sny[9], 16));
                        _eatwater = Convert.ToInt32(eatWaterStr, 16) * 1.0f / 100;
                        _speed = sny[10];
                        _tempChecked = (sny[11] == 1) ? true : false;
                        string tempStr = Splicing(Convert.ToString(sny[12], 16)) + Splicing(Convert.ToString(sny[13], 16));
                        // Temperature and salinity use integer division by 100 before the decimal
                        // conversion, so a raw 2650 gives 26.
                        _temperature = Convert.ToInt32(tempStr, 16) / 100;
                        string saltStr = Splicing(Convert.ToString(sny[14], 16)) + Splicing(Convert.ToString(sny[15], 16));
                        _salt = Convert.ToInt32(saltStr, 16) / 100;
                        _calculationFlag = (sny[16] == 1) ? true : false;
                        string msStr1 = Splicing(Convert.ToString(sny[17], 16));
                        string msStr2 = Splicing(Convert.ToString(sny[18], 16));
                        string msStr3 = Splicing(Convert.ToString(sny[19], 16));
                        // Three bytes form a 24-bit value that is divided by 100 with integer
                        // division: 0x02, 0x49 and 0xF0 give "0249f0" = 150000, a velocity of
                        // 1500.
                        _soundVelocity = Convert.ToInt32(msStr1 + msStr2 + msStr3, 16) / 100;
                    }
                    else if (snyParamType == 2)
                    {
                        if (antennaTypeList == null)
                        {
                            antennaTypeList = new List<string>();
                            antennaList = new List<AntannaParameter>();
                        }
                        // The .hpc files are read only while the type list is empty, so the first
                        // type-2 block loads them and later blocks reuse them.
                        if (antennaTypeList.Count == 0)
                            LoadHpcFiles();

                        int antType = sny[0];

                        //天线
                        if (antType >= antennaTypeList.Count)
                        {
                            // A type byte beyond the loaded list selects a custom antenna. Its
                            // phase and bottom offsets come from payload bytes 1–2 and 3–4, each a
                            // 16-bit value divided by 100000, so 0x27 and 0x10 give 10000, about
                            // 0.1.
                            ProjectManager.MeasureUnit.AntennaType = Constant.antennaName = _tree.AntennaType = "Custom";

                            double phase = Constant.phaseTemp = Convert.ToInt32(
                                Splicing(Convert.ToString(sny[1], 16)) +
                                Splicing(Convert.ToString(sny[2], 16)), 16) * 1.0f / 100000;

                            double bottom = Constant.bottomTemp = Convert.ToInt32(
                                Splicing(Convert.ToString(sny[3], 16)) +
                                Splicing(Convert.ToString(sny[4], 16)), 16) * 1.0f / 100000;

                            ProjectManager.MeasureUnit.AntennaToBottom = _tree.AntennaToBottom = phase + bottom;
                            
                        }
                        else
                        {
                            // A known type takes its offsets from the first loaded antenna with
                            // the same name; if none matches, the earlier phase, bottom and
                            // AntennaToBottom values stay as they were.
                            ProjectManager.MeasureUnit.AntennaType = Constant.antennaName = _tree.AntennaType = antennaTypeList[antType];
                            foreach (AntannaParameter antX in antennaList)
                            {
                                if (antX.Type == _tree.AntennaType)
                                {
                                    //轴心到相位中心
                                    Constant.phaseTemp = antX.ToPhase;
                                    //轴心到杆低
                                    Constant.bottomTemp = antX.ToBottom;
                                    ProjectManager.MeasureUnit.AntennaToBottom = _tree.AntennaToBottom = antX.ToPhase + antX.ToBottom;
                                    break;

                                }
                            }
                            
                        }
                      



                        // Antenna offsets x, y and h are 16-bit values from bytes 5–6, 7–8 and
                        // 9–10 divided by 1000, so 0x04 and 0xD2 give 1234, that is 1.234. Because
                        // they are read as unsigned hex, they are never negative.
                        string antX_String = Splicing(Convert.ToString(sny[5], 16)) +
                            Splicing(Convert.ToString(sny[6], 16));
                        _antenna_x = Convert.ToInt32(antX_String, 16) * 1.0f / 1000;
                        string antY_String = Splicing(Convert.ToString(sny[7], 16)) +
                            Splicing(Convert.ToString(sny[8], 16));
                        _antenna_y = Convert.ToInt32(antY_String, 16) * 1.0f / 1000;
                        string atnH_String = Splicing(Convert.ToString(sny[9], 16)) +
                            Splicing(Convert.ToString(sny[10], 16));
                        _antenna_h = Convert.ToInt32(atnH_String, 16) * 1.0f / 1000;

                        ProjectManager.MeasureUnit.AntennaDatum_x = Constant.antX =_antenna_x;
                        ProjectManager.MeasureUnit.AntennaDatum_y = Constant.antY = _antenna_y;
                        ProjectManager.MeasureUnit.AntennaDatum_h = Constant.antH = _antenna_h;
                    }
                    else if (snyParamType == 3)
                    {
                        // Min and max depth filters are an integer-part byte plus a hundredths
                        // byte: 2 and 50 give 2.50.
                        int minInt = sny[0];
                        float minFloat = sny[1] * 1.0f / 100;
                        _minDepth = minInt + (decimal)minFloat;
                        Constant.minDepthFilter = _minDepth;

                        int maxInt = sny[2];
                        float maxFloat = sny[3] * 1.0f / 100;
                        _maxDepth = maxInt + (decimal)maxFloat;
                        Constant.maxDepthFilter = _maxDepth;
                    }
                    else if (snyParamType == 4)
                    {
                        // Byte 0 is the shoal alarm state, and bytes 1–2 hold the depth as a
                        // 16-bit value divided by 100: 0x00 and 0x32 give 0.50.
                        _shoalState = sny[0];
                        string shoalDepthStr = Splicing(Convert.ToString(sny[1], 16)) + Splicing(Convert.ToString(sny[2], 16));
                        _shoalDepth = Convert.ToInt32(shoalDepthStr, 16) * 1.0M / 100;
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Left-pads a hex string to two characters, so "a" becomes "0a"; this keeps every byte at
        /// two digits when several are joined into one hex number.
        /// </summary>
        string Splicing(string svs)
        {
            string temS = (svs.Length == 1) ? "0" + svs : svs;
            svs = temS;
            return temS;
        }

        

        /// <summary>
        /// Scans every $HCRG line in the frame for a piling flag. The first six-field line whose
        /// field 4 is 1 adds a row of 500 -1 values, counts Constant.PilingNum, stamps
        /// Constant.PilingDate and queues a piling line. A flag within one second of the last stamp
        /// is ignored, so repeated lines do not create several marks, and scanning stops at the
        /// first flagged line either way.
        /// </summary>
        private void GetHcrgPliningD390(string recStr,string time)
        {
            int hcrgindex = recStr.IndexOf("$HCRG", 0);
            int ndex = 0;
            while ((hcrgindex = recStr.IndexOf("$HCRG", ndex)) >= 0)
            {
                // ndex moves to the end of this line, so the next search starts there; a line
                // without LF ends the scan.
                if ((ndex = recStr.IndexOf("\n", hcrgindex)) < 0) { break; }
                string[] parameters = recStr.Substring(hcrgindex, ndex - hcrgindex).Split(',');
                int pilingvalue;
                if (parameters.Length == 6 && int.TryParse(parameters[4], out pilingvalue))
                {
                    _piling = pilingvalue;
                    if (_piling == 1)
                    {
                        //出现多个$hcrg
                        TimeSpan diff = DateTime.Now - Constant.PilingDate;
                        if (diff.TotalSeconds < 1)
                            break;

                        int cnt = 500;

                        _dataList.Clear();
                        //0-255,为满屏,-1为电文,-2为切换量程
                        for (int i = 0; i < cnt; i++)
                            _dataList.Add(-1);
                        if (ChkAdDataOutputFlag)
                            Constant.rawDataList.Add(_dataList);

                        Constant.PilingFlag = true;
                        Constant.PilingNum++;
                        Constant.PilingDate = DateTime.Now;
                        QueueSaveSdPilingData(time);
                        break;

                    }
                }

            }

        }

        /// <summary>
        /// 解析D230需要的参数
        /// </summary>
        /// <param name="recStr"></param>
        private void GetParametersD230(string recStr)
        {
            // Reads the D230 form of the settings. The first $HCCONF must end with CRLF and split
            // on ',' and '*' into exactly seven fields. Field 4 is the range code and field 3 the
            // increment, handled with the same range-marker and type rules as GetHcrgD390.
            int hcconfIndex = recStr.IndexOf("$HCCONF", 0);
            if (hcconfIndex < 0) { return; }
            int ndex = recStr.IndexOf("\r\n", hcconfIndex);
            if (ndex - hcconfIndex < 0) { return; }
            recStr = recStr.Substring(hcconfIndex, ndex - hcconfIndex);
            string[] parameters = recStr.Split(new char[] { ',', '*' });
            if (parameters.Length != 7) return;
            int increment, autoRange;

            if (parameters.Length > 4 && int.TryParse(parameters[4], out autoRange))
            {
                Constant.AutoRange = autoRange;
                if (autoRange != _preRange)
                {
                    if (RangeType == 0)
                    {
                        Constant.AutoRange = _range = _preRange = autoRange;

                    }
                    else
                    {
                        Constant.AutoRange = _preRange = autoRange;
                    }
                    int cnt = 500;

                    _dataList.Clear();
                    //0-255,为满屏,-1为电文,-2为切换量程
                    for (int i = 0; i < cnt; i++)
                        _dataList.Add(-2);
                    if (ChkAdDataOutputFlag)
                        Constant.rawDataList.Add(_dataList);
                }
            }

            if (parameters.Length > 3 && int.TryParse(parameters[3], out increment))
            {
                if (IncrementType == 0)
                {
                    Constant.ReplayIncrement = _increment = increment;
                }
                else
                {
                    Constant.ReplayIncrement = increment;
                }
            }
        }

        /// <summary>
        /// Decodes one frame into _dataList and appends it to Constant.rawDataList, returning true
        /// only when a full start-to-end frame was read. The top two bits of each byte select its
        /// kind. 0x0C and 0xCC are the start and end markers and take effect only on their second
        /// occurrence. A byte of any other kind resets the decoder and drops the samples gathered
        /// so far.
        /// </summary>
        private bool AnalyseRevicedRawData(byte[] recBuffer)
        {
            int runLength = 0, runIndex = 0;
            int tempDepth,tempGain;
            int recType, recTmpType;
            int headCnt = 0, tailCnt = 0;
            bool sureFlag = false;
            bool isGainData = false; 
            _dataList = new List<int>();
            _dataListAll = new List<int>();
            try
            {
                foreach (byte dstTmp in recBuffer)
                {
                    recTmpType = dstTmp & 0xC0;
                    // The byte after a run header is its low length byte and is consumed here
                    // before the marker checks, so it may equal 0x0C or 0xCC without being taken
                    // as a marker.
                    if (isGainData)
                    {
                        isGainData = false;                        
                        runLength = runLength + dstTmp;                       
                        for (int i = 0; i < runLength; i++)
                            _dataList.Add(runIndex);
                        continue;
                    }
                    if (dstTmp == 0x0c )
                        recTmpType = 0xaa;
                    if (dstTmp == 0xcc )
                        recTmpType = 0xbb;
                    recType = recTmpType;

                    switch (recType)
                    {
                        case 0xaa:
                            headCnt++;
                            if (headCnt != 2)
                                break;
                            sureFlag = true;
                            _dataList.Clear();
                            _dataListAll.Clear();
                            break;
                        case 0x40:
                            if (!sureFlag)
                                break;
                            // A single 0x40-kind byte holds two 3-bit samples, bits 3–5 first and
                            // bits 0–2 second; 0x5A gives 3 and 2.
                            tempDepth = (dstTmp >> 3) & 7;
                            tempGain = dstTmp & 7;
                            _dataList.Add(tempDepth);
                            _dataList.Add(tempGain);
                            break;
                        case 0x80:
                            if (!sureFlag)
                                break;
                            // A run header carries the sample value in bits 3–5 and the top three
                            // bits of an 11-bit length in bits 0–2. With the next byte added, 0x8B
                            // followed by 0x10 gives 784 copies of the value 1.
                            isGainData = true;
                            runIndex = (dstTmp >> 3) & 7;
                            runLength = (dstTmp << 8) & 0x700;
                            break;
                        case 0xbb:
                            tailCnt++;
                            if (tailCnt != 2)
                                break;
                            headCnt = tailCnt = 0;
                            if (!sureFlag)
                                break;
                            // The row is cut to the number of samples that cover the range depth.
                            // At range depth 10 and sound speed 1500, DepthToGrayCnt gives 1000
                            // samples, or 100 per depth unit, so a draft of 0.3 becomes 30 samples
                            // in Constant.EatwaterGrayCnt.
                            GetRangeDepth(Constant.AutoRange);
                            float tempGray = DepthToGrayCnt(Constant.RangeDepth, Constant.SoundSpeed);
                            float ratioGray = tempGray / (float)Constant.RangeDepth;
                            Constant.EatwaterGrayCnt = (float)Constant.EatWater * ratioGray;

                            // The untruncated row is kept in _dataListAll before the tail beyond
                            // the range is removed.
                            _dataListAll = new List<int>(_dataList);

                            if (tempGray < _dataList.Count)
                            {
                                _dataList.RemoveRange((int)tempGray, _dataList.Count - (int)tempGray);
                            }

                            Constant.rawDataList.Add(_dataList);
                            sureFlag = false;
                            return true;
                        default:
                            // Bytes with top bits 00 or 11 other than the markers, such as 0x20 or
                            // 0xD0, abandon the frame, and a new pair of start markers is needed.
                            headCnt = tailCnt = 0;
                            _dataList.Clear();
                            _dataListAll.Clear();
                            sureFlag = false;
                            break;
                    }
                }
                return false;
            }
            catch
            {
                _dataList.Clear();
                _dataListAll.Clear();
                sureFlag = false;
            }
            return false;
        }

        /// <summary>
        /// Extracts the next complete frame and sets buffer to the unread part. In binary mode a
        /// frame runs from a 0x0C 0x0C pair to a 0xCC 0xCC pair and is returned only once the next
        /// start pair is seen; buffer is then cut to begin at that pair. In text mode one '$'…CRLF
        /// line is returned. A null result means no complete frame yet, and buffer then keeps the
        /// partial data for the next chunk or is cleared.
        /// </summary>
        private byte[] GetIntactRawData(byte[] recBuffer)
        {
            bool flagAA = false;
            bool flagBB = false;
            bool pre = false;
            List<byte> list = new List<byte>();

            if (ChkAdDataOutputFlag)
            {
                try
                {
                    int allCnt = recBuffer.Length;
                    for (int i = 0; i < allCnt; i++)
                    {
                        byte dstTmp = recBuffer[i];
                        int recType = dstTmp & 0xC0;
                        if (pre)
                        {
                            list.Add(dstTmp);
                            pre = false;
                            continue;
                        }
                        if (dstTmp == 0x0c)
                            recType = 0xaa;
                        if (dstTmp == 0xcc)
                            recType = 0xbb;

                        switch (recType)
                        {
                            case 0xaa:
                                // A lone marker byte is ignored. Only two equal bytes in a row
                                // count, and the second is skipped by advancing i.
                                if (i < allCnt - 1 && recBuffer[i] == recBuffer[i + 1])
                                {
                                    i++;

                                    if (list.Count != 0 & flagBB)
                                    {
                                        //数据已读取完整
                                        byte[] preBytes = new byte[allCnt - (i - 1)];
                                        // i has been advanced past the pair, so i - 1 is its first
                                        // byte and the remainder starts with the new frame's start
                                        // pair.
                                        Array.Copy(recBuffer, i - 1, preBytes, 0, allCnt - (i - 1));
                                        buffer = preBytes;
                                        
                                        return list.ToArray();
                                    }
                                    flagAA = true;
                                    flagBB = false;
                                    list.Clear();
                                    list.Add(0x0c);
                                    list.Add(0x0c);
                                }
                                break;
                            case 0x40:
                                if (!flagAA) break;
                                list.Add(dstTmp);
                                break;
                            case 0x80:
                                if (!flagAA) break;
                                list.Add(dstTmp);
                                pre = true;
                                break;
                            case 0xbb:
                                if (i < allCnt - 1 && recBuffer[i] == recBuffer[i + 1])
                                {
                                    i++;
                                    // An end pair seen outside a frame is skipped.
                                    if (!flagAA) break;
                                    list.Add(0xcc);
                                    list.Add(0xcc);
                                    flagAA = false;
                                    flagBB = true;
                                }
                                break;
                            default:
                                // Any other byte inside a frame discards the bytes gathered so
                                // far, in the same way the decoder does.
                                if (flagAA)
                                {
                                    list.Clear();
                                    flagAA = false;
                                    flagBB = false;
                                }
                                break;
                        }
                        // After the end pair is stored, every further byte up to the next start
                        // pair is also kept in the frame; the decoder stops at the second end
                        // marker, so these trailing bytes do not change the decoded row.
                        if (flagBB)
                            list.Add(dstTmp);
                        // If the scan reaches the last byte neither inside a frame nor after an
                        // end pair, nothing worth keeping remains and buffer is cleared.
                        if (i == allCnt - 1 && !flagAA && !flagBB)
                        {
                            buffer = null;
                        }
                    }
                    return null;
                }
                catch
                {
                    buffer = null;
                    return null;
                }
            }
            else
            {
                try
                {                    
                    // Text mode returns the first line from '$' through CRLF (LF alone also ends a
                    // line) and keeps what follows, so "$A,1\r\n$B" returns "$A,1\r\n" and leaves
                    // "$B" in buffer. Text with no '$' makes IndexOf throw on the -1 start index,
                    // and the catch clears buffer.
                    string strCalc = Encoding.ASCII.GetString(recBuffer);
                    int len = strCalc.Length;
                    int headIndex = strCalc.IndexOf("$", 0);
                    int tailIndex = strCalc.IndexOf("\r\n", headIndex);
                    tailIndex = tailIndex < 0 ? strCalc.IndexOf("\n", headIndex) : tailIndex;
                    if (tailIndex > headIndex)
                    {
                        //说明找到了完整的$^\r\n
                        //说明缓冲区没有以$^\r\n开头的数据                      
                        if (tailIndex == strCalc.Length - 2)
                        {                            
                            buffer = null;
                        }
                        else
                        {
                            string tmp = strCalc.Substring(tailIndex + 2, len - (tailIndex + 2));
                            buffer = Encoding.ASCII.GetBytes(tmp);
                        }

                        return Encoding.ASCII.GetBytes(strCalc.Substring(headIndex, tailIndex - headIndex + 2));
                    }
                    else
                    {
                        // Without a terminator buffer is left unchanged, so the line can be
                        // completed by the next chunk.
                        if (tailIndex != -1)
                        {
                            //说明本次收到的data包含了一组完整的 $^和\r\n两组字符但是开头不是以$开头的
                            string tmp = strCalc.Substring(headIndex, len - headIndex);
                            buffer = Encoding.ASCII.GetBytes(tmp);
                        }
                        return null;
                    }
                }
                catch
                {
                    buffer = null;
                    return null;
                }
            }
        }

        /// <summary>
        /// Number of samples that cover a depth at a given sound speed, computed in float as
        /// 2000000 × depth × 75 / speed / 1000.
        /// </summary>
        private float DepthToGrayCnt(decimal depth, decimal speed)
        {
            return 2000000.0f * (float)depth * 75 / (float)speed / 1000;
        }

        /// <summary>
        /// Body of the writer thread. While Constant.threadSoundSaveFlag is set and recording
        /// continues, each pass opens the data file for appending, drains the rows queued at that
        /// moment into one string, writes it with Encoding.Default and sleeps one second. It ends
        /// when recording stops or on any exception, and QueueSaveSdData starts a new one when
        /// needed.
        /// </summary>
        private void SaveData()
        {
            try
            {
                while (Constant.threadSoundSaveFlag && _tree.RecordState==RecordState.Recording)
                {
                    using (FileStream fs = new FileStream(Constant.dataFilePath, FileMode.Append))
                    {
                        strBuilder = new StringBuilder(5000);
                        // The count is taken once, so rows queued during the drain wait for the
                        // next pass.
                        int cnt = queue.Count;
                        if (cnt == 0) continue;
                        for (int i = 1; i <= cnt; i++)
                        {
                            lock (readlock) strBuilder.Append(queue.Dequeue());
                        }
                        byte[] writeBytes = Encoding.Default.GetBytes(strBuilder.ToString());
                        fs.Write(writeBytes, 0, writeBytes.Length);
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch{}
        }

        /// <summary>
        /// Encodes a row as text. A piling row, whose first entry is -1, becomes
        /// "Piling/&lt;PilingNum&gt;*&lt;count&gt;". Otherwise each run of non-zero entries is
        /// written as its start index, '-', the values joined without separators and '*', and the
        /// total count ends the text, so [0,3,4,0,0,5] gives "1-34*5-5*6". An empty list ends up in
        /// the catch and gives "".
        /// </summary>
        private string GetGrayData(List<int> list)
        {
            bool flag = false;
            bool flagend = false;
            int cnt = list.Count;
            try
            {
                if (list[0] == -1)
                {
                    return "Piling/"+Constant.PilingNum.ToString()+"*"+cnt.ToString();
                }
                else
                {
                    // A row that ends inside a run has that run closed after the loop.
                    if (list[list.Count - 1] != 0)
                        flagend = true;
                    StringBuilder sb = new StringBuilder(cnt * 7);
                    StringBuilder sb_tmp = new StringBuilder(cnt * 7);
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i] == 0)
                        {
                            if (sb.ToString() != "" & flag)
                            {
                                sb.Append(sb_tmp);
                                sb.Append("*");
                                sb_tmp.Clear();
                                flag = false;
                            }
                        }
                        else
                        {
                            if (!flag)
                            {
                                sb.Append(i.ToString());
                                sb.Append("-");
                                flag = true;
                            }
                            sb_tmp.Append(list[i].ToString());
                        }
                    }
                    if (flagend)
                    {
                        sb.Append(sb_tmp);
                        sb.Append("*");
                    }
                    sb.Append(cnt.ToString());
                    return sb.ToString();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Checks an NMEA-style checksum. It XORs the characters after the first one up to '*', or
        /// up to the next-to-last character, and compares the result with value read as hex. For
        /// "$AB*03", 'A' XOR 'B' is 0x03, so the check passes; a value that is not valid hex fails.
        /// </summary>
        private bool CheckInvalide(string recStr, string value)
        {
            byte tChecksum;
            char[] tchars = recStr.ToCharArray();
            byte tChkCaled = (byte)tchars[1];

            for (int i = 2; i < tchars.Length - 1; i++)
            {
                if (tchars[i] == '*') break;
                tChkCaled ^= (byte)tchars[i];
            }

            try
            {
                tChecksum = Convert.ToByte(value, 16);
            }
            catch
            {
                return false;
            }
            if (tChecksum != tChkCaled)
                return false;
            return true;
        }//Check recStr redundancy

        /// <summary>
        /// Parses each GGA sentence in rec, falling back to "$GNGGA" when head is absent. A
        /// sentence runs to LF and needs at least 15 fields; a good one becomes a GNSSCoor that is
        /// pushed to the recorder and passed to HandleGPSData, and utc takes its time. Until the
        /// first success, an incomplete or bad sentence stores the chunk in bufferInfo.
        /// </summary>
        public void ParseGGAData(byte[] rec, string head, ref DateTime utc)
        {

            string recStr = Encoding.ASCII.GetString(rec);
            int prevIndex = 0, stackIndex = 0,num=0;         

            if (recStr.IndexOf(head, 0) < 0)
            {
                if (recStr.IndexOf("$GNGGA", 0) < 0) return;
                head = "$GNGGA";
            }

            if (recStr.IndexOf(head, stackIndex) < 0)
            {
                bufferFlag = true;
                bufferInfo = rec;
                return;
            }

            while ((prevIndex = recStr.IndexOf(head, stackIndex)) >= 0)
            {
                GNSSCoor coor = new GNSSCoor();

                if ((stackIndex = recStr.IndexOf("\n", prevIndex)) < 0)
                {
                    if (num < 1)
                    {
                        bufferFlag = true;
                        bufferInfo = rec;
                    }
                    break;
                }
              
                //解析数据
                Constant.GpsReceiveCnt++;
                string rtkData = recStr.Substring(prevIndex, stackIndex - prevIndex);
                double lat = 0, lon = 0, high = 0, geoHigh = 0;
                double locX = 0, locY = 0, locH = 0;
                int rtkState = -1, satCount = 0;
                double hdop = 0;
                string[] parameters = rtkData.Split(',');       //$GPGGA
                if (parameters.Length < 15)
                {
                    if (num < 1)
                    {
                        bufferFlag = true;
                        bufferInfo = rec;
                    }
                    // stackIndex already points at this sentence's LF, so the next search starts
                    // after it.
                    continue;
                }

                //解析经纬度
                double ggaTime;
                // The time field is reformatted to six integer digits and two decimals, then
                // parsed as HHmmss.ff and read as UTC, so "123456.7" becomes 12:34:56.70 on the
                // current date. Any failing field sends the sentence to the else branch. utc has
                // already been set by TryParseExact by the time a later field fails.
                if (double.TryParse(parameters[1], out ggaTime) && DateTime.TryParseExact(ggaTime.ToString("000000.00"), "HHmmss.ff", null, System.Globalization.DateTimeStyles.AssumeUniversal, out utc) && double.TryParse(parameters[2], out lat) &&
                    double.TryParse(parameters[4], out lon) &&
                    int.TryParse(parameters[6], out rtkState) &&
                    int.TryParse(parameters[7], out satCount) && double.TryParse(parameters[8], out hdop) &&
                    double.TryParse(parameters[9], out high))
                {
                    // The first good fix after Constant.onlyGpsFlag is set fixes
                    // Constant.timeSpan, the offset that callbackReceive adds to the local clock
                    // when it stamps raw frames.
                    if (Constant.onlyGpsFlag)
                    {
                        Constant.timeSpan = utc - DateTime.Now;
                        Constant.onlyGpsFlag = false;
                        Log.WriteLog(LogType.Debug, "Sounder Time Diff :" + Constant.timeSpan.Seconds.ToString());
                    }
                    
                    // A zero latitude or longitude stops processing of the whole chunk, not just
                    // this sentence.
                    if (lat == 0 || lon == 0)
                    {
                        break;
                    }

                    // Converts ddmm.mmmm to degrees: 3130.5 gives 31 degrees plus 30.5 minutes, or
                    // 31.508333.
                    double latdd = (int)(lat / 100);
                    double londd = (int)(lon / 100);
                    double latmm = lat / 100 - latdd;
                    double lonmm = lon / 100 - londd;
                    lat = latdd + latmm * 100 / 60;
                    lon = londd + lonmm * 100 / 60;

                    //解度转为弧度
                    lat *= PI_PER_DEGREE;
                    lon *= PI_PER_DEGREE;
                    // Field 11, the geoid separation, is added to the altitude from field 9 when
                    // it parses.
                    if (double.TryParse(parameters[11], out geoHigh))
                    {
                        high = high + geoHigh;
                    }
                    else
                    {
                        high = high + 0;
                    }

                    // The hemisphere sign is applied for the projection, while the stored
                    // coordinate keeps absolute values and the hemisphere letters separately.
                    if (parameters[3] == "S")
                        lat *= -1;
                    if (parameters[5] == "W")
                        lon *= -1;

                    //转换为测绘坐标
                    CoordinatesConverter.ConvertToProjectCoordinate(lat, lon, high, ref locX, ref locY, ref locH);

                    coor.UTCSTR = utc.ToString("HH:mm:ss.ff");
                    coor.UTC = utc;
                    coor.Latitude = Math.Abs(lat);
                    coor.LatHem = parameters[3];
                    coor.Longitude = Math.Abs(lon);
                    coor.LonHem = parameters[5];
                    coor.Height = high;
                    coor.X = locX;
                    coor.Y = locY;
                    coor.H = locH;
                    coor.RTKState = rtkState;
                    coor.SatelliteCount = satCount;
                    coor.HDOP = hdop;

                    // num counts the sentences parsed from this chunk; bufferInfo is recorded only
                    // while it is 0.
                    num++;
                    bufferFlag = false;
                    _dataRecorder.Push(coor);

                    HandleGPSData(DataType.Position);
                }
                else
                {
                    if (num < 1)
                    {
                        bufferFlag = true;
                        bufferInfo = rec;
                    }

                    // A failed sentence marks the boat's RTK state as Other while the tree is
                    // running.
                    if (_tree.Running)
                    {
                        _tree.BoatDatums[Ship.Index ].RTKState = PosState.Other;
                    }
                }               

                if ((prevIndex = recStr.IndexOf(head, stackIndex)) < 0)
                {
                    break;
                }

            }
        }

        public void ParseZDAData(byte[] rec, string head,GNSSCoor coor)
        {
        }

        /// <summary>
        /// Updates the current boat's datum from the newest recorder coordinate and may trigger a
        /// record. It acts only while the tree is running, Index is 0 and type includes Position. A
        /// coordinate whose UTC is not later than the boat's stored UTC is ignored entirely.
        /// </summary>
        protected void HandleGPSData(DataType type)
        {
            if (!_tree.Running) return;
            int boatIndex = Ship.Index ;
            // The mode is always Trace here, so the heading block below runs on every update.
            HeadCtrlMode headCtrlMode = HeadCtrlMode.Trace;
            if (Index == 0 && (type & DataType.Position) == DataType.Position)
            {

                // Displacement and elapsed time are measured against the boat's previous raw
                // position and UTC, which are overwritten further down.
                double deltaX = _dataRecorder.RealTimeCoor.X - _tree.BoatDatums[boatIndex].RawX;
                double deltaY = _dataRecorder.RealTimeCoor.Y - _tree.BoatDatums[boatIndex].RawY;
                double param = deltaX * deltaX;
                param += deltaY * deltaY;
                param = Math.Sqrt(param);

                TimeSpan deltaT = _dataRecorder.RealTimeCoor.UTC - _tree.BoatDatums[boatIndex].UTC;
                if (deltaT.TotalSeconds <= 0) return;

                if ((type & DataType.Speed) == DataType.Speed)
                    _tree.BoatDatums[boatIndex].Speed = _dataRecorder.RealTimeCoor.Speed;
                else
                {
                    if (deltaT.TotalSeconds == 0)
                        _tree.BoatDatums[boatIndex].Speed = 0;
                    else
                        _tree.BoatDatums[boatIndex].Speed = param / deltaT.TotalSeconds;
                }

                if (headCtrlMode == HeadCtrlMode.Trace)
                {
                    double checksum = 0.0;
                    // Below a speed of 0.15 the heading is set to 0 instead of being derived from
                    // the small displacement. When correction is enabled, CorrectAngel is added
                    // and the result is taken modulo 2π.
                    if (_tree.BoatDatums[boatIndex].Speed > 0.15)
                        checksum = OperateHelper.CalAngle(deltaX, deltaY);
                    else
                        checksum = 0;
                    //AzmCorrectAngel
                    checksum = _tree.IsCorrectEnable ? (checksum + _tree.CorrectAngel) % (2 * Math.PI) : checksum;

                    // The azimuth follows the new heading only when it changed by less than 15
                    // degrees (0.2618 rad) per second; for example, 0.1 rad in 1 s passes.
                    // AzimuthChecksum is updated either way, so a sustained turn is accepted once
                    // consecutive values agree.
                    if (Math.Abs((checksum - _tree.BoatDatums[boatIndex].AzimuthChecksum) / deltaT.TotalSeconds) < 15.0 * PI_PER_DEGREE)
                        _tree.BoatDatums[boatIndex].Azimuth = checksum;
                    _tree.BoatDatums[boatIndex].AzimuthChecksum = checksum;
                }


                // Maps the receiver's solution code to PosState; unknown codes count as Single.
                switch (_dataRecorder.RealTimeCoor.RTKState)
                {
                    case 0x00:     //RTK解算Flag标记（int）：0-初始化、1-单点解、2-码差分、4-固定解、5-浮动解 10-Ins模式
                        _tree.BoatDatums[boatIndex].RTKState = PosState.Init;
                        break;
                    case 0x01:
                        _tree.BoatDatums[boatIndex].RTKState = PosState.Single;
                        break;
                    case 0x02:
                        _tree.BoatDatums[boatIndex].RTKState = PosState.RTD;
                        break;
                    case 0x04:
                        _tree.BoatDatums[boatIndex].RTKState = PosState.Fixed;
                        break;
                    case 0x05:
                        _tree.BoatDatums[boatIndex].RTKState = PosState.Float;
                        break;
                    case 0x0A:
                        _tree.BoatDatums[boatIndex].RTKState = PosState.Ins;
                        break;
                    default:
                        _tree.BoatDatums[boatIndex].RTKState = PosState.Single;
                        break;
                }

                _tree.BoatDatums[boatIndex].RawState = _dataRecorder.RealTimeCoor.RTKState;
                _tree.BoatDatums[boatIndex].UTC = _dataRecorder.RealTimeCoor.UTC;
                _tree.BoatDatums[boatIndex].UTCSTR = _dataRecorder.RealTimeCoor.UTCSTR;
                _tree.BoatDatums[boatIndex].Latitude = _dataRecorder.RealTimeCoor.Latitude;
                _tree.BoatDatums[boatIndex].LatHem = _dataRecorder.RealTimeCoor.LatHem;
                _tree.BoatDatums[boatIndex].Longitude = _dataRecorder.RealTimeCoor.Longitude;
                _tree.BoatDatums[boatIndex].LonHem = _dataRecorder.RealTimeCoor.LonHem;
                _tree.BoatDatums[boatIndex].Height = _dataRecorder.RealTimeCoor.Height;
                _tree.BoatDatums[boatIndex].RawX = _dataRecorder.RealTimeCoor.X;
                _tree.BoatDatums[boatIndex].RawY = _dataRecorder.RealTimeCoor.Y;
                _tree.BoatDatums[boatIndex].RawH = _dataRecorder.RealTimeCoor.H;
                _tree.BoatDatums[boatIndex].HDOP = _dataRecorder.RealTimeCoor.HDOP;
                _tree.BoatDatums[boatIndex].SatelliteCount = _dataRecorder.RealTimeCoor.SatelliteCount;
                _tree.BoatDatums[boatIndex].Flag = _dataRecorder.RealTimeCoor.Flag;

                //只计算修正过的坐标数据
                double destX, destY, destH;
                // CorrectCoordinate receives the raw position, the azimuth, the antenna-to-bottom
                // distance, the antenna offsets (x and y as absolute values, h as a negative
                // absolute value) and the fixed errors, and returns the corrected point that is
                // stored as Origin.
                CoordinatesConverter.CorrectCoordinate(_dataRecorder.RealTimeCoor.X, _dataRecorder.RealTimeCoor.Y, _dataRecorder.RealTimeCoor.H,
                    _tree.BoatDatums[boatIndex].Azimuth, _tree.AntennaToBottom, Math.Abs(_tree.AntennaDatum_x), Math.Abs(_tree.AntennaDatum_y),
                    Math.Abs(_tree.AntennaDatum_h) * -1,
                    _tree.FixedError_x, _tree.FixedError_y, _tree.FixedError_h, out destX, out destY, out destH);

                _tree.BoatDatums[boatIndex].OriginX = destX;
                _tree.BoatDatums[boatIndex].OriginY = destY;
                _tree.BoatDatums[boatIndex].OriginH = destH;
                if (_tree.RecordState == RecordState.Recording)
                {

                    // Records only when the boat's state value is at least the value of
                    // RecordCtrlMode, comparing the two enums by their numbers.
                    if ((int)_tree.RecordCtrlMode > (int)_tree.BoatDatums[boatIndex].RTKState)
                    {
                        return;
                    }
                    double tmpX = destX - _dataRecorder.LastRecordPosition.X;
                    double tmpY = destY - _dataRecorder.LastRecordPosition.Y;
                    double len = Math.Sqrt(tmpX * tmpX + tmpY * tmpY);
                    // Elapsed time accumulates on every fix that gets this far, including fixes
                    // that the distance test then rejects.
                    _dataRecorder.LastRecordTime += deltaT;
                    // Distance mode needs the corrected point to lie at least the interval away
                    // from the last recorded point, with the interval passed through
                    // UnitConvert.ConvertFeetToMetre at two decimals. Time mode needs the
                    // accumulated time to reach the interval minus 0.01 s. Space mode never
                    // records from here.
                    if (_tree.RecordWay == RecordBy.Distance)
                    {
                        if (len < double.Parse(UnitConvert.ConvertFeetToMetre(_tree.RecordDistanceInterval, 2)))
                            return;
                    }
                    else if (_tree.RecordWay == RecordBy.Time)
                    {
                        if (_dataRecorder.LastRecordTime.TotalSeconds < _tree.RecordTimeInterval - 0.01)
                            return;
                    }
                    else if (_tree.RecordWay == RecordBy.Space)
                    {
                        return;
                    }
                    // After a record, both the time accumulator and the reference position restart
                    // from this fix.
                    _dataRecorder.LastRecordTime = TimeSpan.Zero;
                    _dataRecorder.LastRecordPosition = new PointD(destX, destY);

                    _tree.Record();
                }
            }
        }

        /// <summary>
        /// Parses the first $CHCGD sentence in rec, which carries depth, position, attitude and
        /// optional extra values in one line, and passes the result to HandleCHCGDData. The
        /// sentence must end with CRLF and have at least 15 fields. Otherwise, or when a required
        /// field fails, the chunk is stored in bufferInfo and the boat's RTK state becomes Other
        /// while running.
        /// </summary>
        protected void ParseCHCGD(byte[] rec, string head, ref DateTime time)
        {
            string recStr = Encoding.ASCII.GetString(rec);
            int prevIndex = 0, stackIndex = 0;
            double depthVal = 0;

            if (recStr.IndexOf(head, stackIndex) < 0)
            {
                bufferFlag = true;
                bufferInfo = rec;
                return;
            }

            if ((prevIndex = recStr.IndexOf(head, stackIndex)) >= 0)
                {
                    GNSSCoor coor = new GNSSCoor();

                    if ((stackIndex = recStr.IndexOf("\r\n", prevIndex)) < 0)
                    {
                        bufferFlag = true;
                        bufferInfo = rec;
                        return;
                    }
                    //解析数据
                    Constant.GpsReceiveCnt++;
                    string rtkData = recStr.Substring(prevIndex, stackIndex - prevIndex);
                    double lat = 0, lon = 0, high = 0, speed = 0;                   
                    double locX = 0, locY = 0, locH = 0;
                    int rtkState = -1, satCount = 0;
                    double hdop = 0;
                    string[] parameters = rtkData.Split(',');       //$CHCGD                   

                    double heading = 0, roll = 0,pitch = 0;
                    double A = 0, B = 0, C = 0, D = 0, FlowSpeed = 0, FlowAzimuth = 0, StraightDistance = 0, TraceDistance = 0, TraceAzimuth = 0;
                    double EatLine = 0;

                    if (parameters.Length < 15)
                    {
                        bufferFlag = true;
                        bufferInfo = rec;
                        if (_tree.Running)
                        {
                            _tree.BoatDatums[Ship.Index].RTKState = PosState.Other;
                        }
                        return;
                    }

                    //解析经纬度

                    if (DateTime.TryParse(parameters[1], out time) && double.TryParse(parameters[2], out depthVal)
                            && double.TryParse(parameters[3], out lat) && double.TryParse(parameters[5], out lon) && double.TryParse(parameters[7], out high)
                            && int.TryParse(parameters[8], out rtkState) && int.TryParse(parameters[9], out satCount) && double.TryParse(parameters[10], out hdop)
                            && double.TryParse(parameters[11], out speed)
                        )
                    {
                        // Field layout: 1 time, 2 depth, 3–4 latitude and hemisphere, 5–6
                        // longitude and hemisphere, 7 height, 8 solution code, 9 satellites, 10
                        // HDOP, 11 speed. time is written by the first TryParse before any later
                        // field is checked. A zero latitude or longitude ends parsing without
                        // storing anything.
                        if (lat == 0 || lon == 0)
                        {
                            return;
                        }
                        // The depth is stored before the position is handled, so the SounderMapper
                        // call in HandleCHCGDData sees it. Unlike the GGA path, no geoid
                        // separation is added to the height.
                        _dataRecorder.RealTimeDepth = depthVal;
                        

                        double latdd = (int)(lat / 100);
                        double londd = (int)(lon / 100);
                        double latmm = lat / 100 - latdd;
                        double lonmm = lon / 100 - londd;
                        lat = latdd + latmm * 100 / 60;
                        lon = londd + lonmm * 100 / 60;

                        //解度转为弧度
                        lat *= PI_PER_DEGREE;
                        lon *= PI_PER_DEGREE;
                        if (parameters[4] == "S")
                            lat *= -1;
                        if (parameters[6] == "W")
                            lon *= -1;

                        //转换为测绘坐标
                        CoordinatesConverter.ConvertToProjectCoordinate(lat, lon, high, ref locX, ref locY, ref locH);

                        coor.Latitude = Math.Abs(lat);
                        coor.LatHem = parameters[4];
                        coor.Longitude = Math.Abs(lon);
                        coor.LonHem = parameters[6];
                        coor.Height = high;
                        coor.X = locX;
                        coor.Y = locY;
                        coor.H = locH;
                        coor.UTCSTR = time.ToString("HH:mm:ss.ff");
                        coor.UTC = time;
                        coor.RTKState = rtkState;
                        coor.SatelliteCount = satCount;
                        coor.HDOP = hdop;
                        coor.Speed = speed;

                        string[] list = new string[0];
                        // Heading, roll and pitch are fields 12 to 14. In a 15-field sentence
                        // field 14 still carries "*checksum", which is cut off before parsing.
                        if (parameters[14].Contains("*"))
                        {
                            list = parameters[14].Split(new char[]{'*'});
                            if (double.TryParse(parameters[12], out heading) && double.TryParse(parameters[13], out roll) && double.TryParse(list[0], out pitch))
                            {
                                coor.Azimuth = heading;
                                coor.PitchAngle = pitch;
                                coor.RollAngle = roll;
                            }
                        }
                        else if (double.TryParse(parameters[12], out heading) && double.TryParse(parameters[13], out roll) && double.TryParse(parameters[14], out pitch))
                        {
                            coor.Azimuth = heading;
                            coor.PitchAngle = pitch;
                            coor.RollAngle = roll;
                        }

                        // A 25-field sentence adds A, B, C, D, flow speed and azimuth, straight
                        // and trace distances, trace azimuth and the draft in field 24, and the
                        // draft also replaces _eatwater. Any other length sets these extras to 0
                        // and leaves the draft untouched.
                        if (parameters.Length == 25)
                        {
                            if (double.TryParse(parameters[15], out A) && double.TryParse(parameters[16], out B) && double.TryParse(parameters[17], out C) && double.TryParse(parameters[18], out D)
                                && double.TryParse(parameters[19], out FlowSpeed) && double.TryParse(parameters[20], out FlowAzimuth) && double.TryParse(parameters[21], out StraightDistance) && double.TryParse(parameters[22], out TraceDistance) && double.TryParse(parameters[23], out TraceAzimuth))
                            {
                                string[] temp = parameters[24].Split(new char[] { '*' });
                                coor.A = A;
                                coor.B = B;
                                coor.C = C;
                                coor.D = D;
                                coor.FlowSpeed = FlowSpeed;
                                coor.FlowAzimuth = FlowAzimuth;
                                coor.StraightDistance = StraightDistance;
                                coor.TraceDistance = TraceDistance;
                                coor.TraceAzimuth = TraceAzimuth;
                                if (double.TryParse(temp[0], out EatLine))
                                {
                                    this._eatwater = coor.EatLine = EatLine;//吃水线需要解析
                                }
                            }
                        }
                        else
                        {
                            coor.A = 0.0;
                            coor.B = 0.0;
                            coor.C = 0.0;
                            coor.D = 0.0;
                            coor.FlowSpeed = 0.0;
                            coor.FlowAzimuth = 0.0;
                            coor.StraightDistance = 0.0;
                            coor.TraceDistance = 0.0;
                            coor.TraceAzimuth = 0.0;
                        }

                        bufferFlag = false;
                        _dataRecorder.Push(coor);
                        HandleCHCGDData();

                    }
                    else
                    {
                        bufferFlag = true;
                        bufferInfo = rec;
                        if (_tree.Running)
                        {
                            _tree.BoatDatums[Ship.Index].RTKState = PosState.Other;
                        }
                        return;
                    }
                }
        }

        /// <summary>
        /// Copies the newest $CHCGD coordinate into the first boat's datum and may trigger a
        /// record. Speed, heading and attitude are taken as sent rather than derived from
        /// displacement, and the record gate adds a quality test on C and D.
        /// </summary>
        protected void HandleCHCGDData()
        {
            if (!_tree.Running) return;

            // The boat index is fixed at 0 here, whereas the GGA path uses Ship.Index.
            int boatIndex = 0;
            // Elapsed time is measured before the stored UTC is overwritten below.
            TimeSpan deltaT = _dataRecorder.RealTimeCoor.UTC - _tree.BoatDatums[boatIndex].UTC;

            switch (_dataRecorder.RealTimeCoor.RTKState)
            {
                case 0x00:     //RTK解算Flag标记（int）：0-初始化、1-单点解、2-码差分、4-固定解、5-浮动解 10-Ins模式
                    _tree.BoatDatums[boatIndex].RTKState = PosState.Init;
                    break;
                case 0x01:
                    _tree.BoatDatums[boatIndex].RTKState = PosState.Single;
                    break;
                case 0x02:
                    _tree.BoatDatums[boatIndex].RTKState = PosState.RTD;
                    break;
                case 0x04:
                    _tree.BoatDatums[boatIndex].RTKState = PosState.Fixed;
                    break;
                case 0x05:
                    _tree.BoatDatums[boatIndex].RTKState = PosState.Float;
                    break;
                case 0x0A:
                    _tree.BoatDatums[boatIndex].RTKState = PosState.Ins;
                    break;
                default:
                    _tree.BoatDatums[boatIndex].RTKState = PosState.Single;
                    break;
            }
 	        
            // The sounder mapper runs before the boat fields below are updated with this fix.
            SounderMapper.HandleSounderData(this, false);

            _tree.BoatDatums[boatIndex].RawState = _dataRecorder.RealTimeCoor.RTKState;
            _tree.BoatDatums[boatIndex].UTC = _dataRecorder.RealTimeCoor.UTC;
            _tree.BoatDatums[boatIndex].UTCSTR = _dataRecorder.RealTimeCoor.UTCSTR;
            _tree.BoatDatums[boatIndex].Latitude = _dataRecorder.RealTimeCoor.Latitude;
            _tree.BoatDatums[boatIndex].LatHem = _dataRecorder.RealTimeCoor.LatHem;
            _tree.BoatDatums[boatIndex].Longitude = _dataRecorder.RealTimeCoor.Longitude;
            _tree.BoatDatums[boatIndex].LonHem = _dataRecorder.RealTimeCoor.LonHem;
            _tree.BoatDatums[boatIndex].Height = _dataRecorder.RealTimeCoor.Height;
            _tree.BoatDatums[boatIndex].RawX = _dataRecorder.RealTimeCoor.X;
            _tree.BoatDatums[boatIndex].RawY = _dataRecorder.RealTimeCoor.Y;
            _tree.BoatDatums[boatIndex].RawH = _dataRecorder.RealTimeCoor.H;
            _tree.BoatDatums[boatIndex].HDOP = _dataRecorder.RealTimeCoor.HDOP;
            _tree.BoatDatums[boatIndex].SatelliteCount = _dataRecorder.RealTimeCoor.SatelliteCount;
            _tree.BoatDatums[boatIndex].Speed = _dataRecorder.RealTimeCoor.Speed;
            _tree.BoatDatums[boatIndex].Azimuth = _dataRecorder.RealTimeCoor.Azimuth;
            _tree.BoatDatums[boatIndex].Pitch = _dataRecorder.RealTimeCoor.PitchAngle;
            _tree.BoatDatums[boatIndex].Roll = _dataRecorder.RealTimeCoor.RollAngle;
            _tree.BoatDatums[boatIndex].Flag = _dataRecorder.RealTimeCoor.Flag;

            _tree.BoatDatums[boatIndex].A = _dataRecorder.RealTimeCoor.A;
            _tree.BoatDatums[boatIndex].B = _dataRecorder.RealTimeCoor.B;
            _tree.BoatDatums[boatIndex].C = _dataRecorder.RealTimeCoor.C;
            _tree.BoatDatums[boatIndex].D = _dataRecorder.RealTimeCoor.D;

            _tree.BoatDatums[boatIndex].FlowSpeed = _dataRecorder.RealTimeCoor.FlowSpeed;
            _tree.BoatDatums[boatIndex].FlowAzimuth = _dataRecorder.RealTimeCoor.FlowAzimuth;
            _tree.BoatDatums[boatIndex].StraightDistance = _dataRecorder.RealTimeCoor.StraightDistance;
            _tree.BoatDatums[boatIndex].TraceDistance = _dataRecorder.RealTimeCoor.TraceDistance;
            _tree.BoatDatums[boatIndex].TraceAzimuth = _dataRecorder.RealTimeCoor.TraceAzimuth;

            //只计算修正过的坐标数据
            double destX, destY, destH;
            CoordinatesConverter.CorrectCoordinate(_dataRecorder.RealTimeCoor.X, _dataRecorder.RealTimeCoor.Y, _dataRecorder.RealTimeCoor.H,
                _tree.BoatDatums[boatIndex].Azimuth, _tree.AntennaToBottom, Math.Abs(_tree.AntennaDatum_x), Math.Abs(_tree.AntennaDatum_y), -(_tree.AntennaDatum_h),
                _tree.FixedError_x, _tree.FixedError_y, _tree.FixedError_h, out destX, out destY, out destH);

            _tree.BoatDatums[boatIndex].OriginX = destX;
            _tree.BoatDatums[boatIndex].OriginY = destY;
            _tree.BoatDatums[boatIndex].OriginH = destH;
            if (_tree.RecordState == RecordState.Recording)
            {
                if ((int)_tree.RecordCtrlMode > (int)_tree.BoatDatums[boatIndex].RTKState)
                {
                    return;
                }
                if (_tree.RecordWay == RecordBy.Distance)
                {
                    double tmpX = destX - _dataRecorder.LastRecordPosition.X;
                    double tmpY = destY - _dataRecorder.LastRecordPosition.Y;
                    double len = Math.Sqrt(tmpX * tmpX + tmpY * tmpY);
                    if (len < double.Parse(UnitConvert.ConvertFeetToMetre(_tree.RecordDistanceInterval, 2)))
                        return;
                }
                else if (_tree.RecordWay == RecordBy.Time)
                {
                    // A negative accumulated time is reset before adding, and a record needs
                    // strictly more than the interval minus 0.01 s. With a 1 s interval, 0.99 s
                    // waits and 1.00 s records.
                    if (_dataRecorder.LastRecordTime.TotalSeconds < 0)
                    {
                        _dataRecorder.LastRecordTime = TimeSpan.Zero;
                    }
                    _dataRecorder.LastRecordTime += deltaT;
                    if (_dataRecorder.LastRecordTime.TotalSeconds <= _tree.RecordTimeInterval - 0.01)
                        return;
                }
                else if (_tree.RecordWay == RecordBy.Space)
                {
                    return;
                }

                // C and D are compared against Tree.RecordStdp and Tree.RecordStdh after
                // UnitConvert.ConvertFeetToMetre. Plane tests C, Height tests D and ALL tests
                // both.
                if (_tree.RecordStd == STDState.Plane)
                {
                    if (_tree.BoatDatums[boatIndex].C > double.Parse(UnitConvert.ConvertFeetToMetre(Tree.RecordStdp, 2)))
                        return;
                }
                else if (_tree.RecordStd == STDState.Height)
                {
                    if (_tree.BoatDatums[boatIndex].D > double.Parse(UnitConvert.ConvertFeetToMetre(Tree.RecordStdh, 2)))
                        return;
                }
                else if (_tree.RecordStd == STDState.ALL)
                {
                    if ((_tree.BoatDatums[boatIndex].C > double.Parse(UnitConvert.ConvertFeetToMetre(Tree.RecordStdp, 2)))
                        || _tree.BoatDatums[boatIndex].D > double.Parse(UnitConvert.ConvertFeetToMetre(Tree.RecordStdh, 2)))
                        return;
                }
                // DepInfo is one comma-separated line: time, latitude, hemisphere, longitude,
                // hemisphere, height, solution code, X, Y, H, azimuth, pitch, roll, depth, speed,
                // flow speed, flow azimuth, straight and trace distances, trace azimuth, A, B, C,
                // D and draft. Numbers are formatted with the thread culture set in
                // callbackReceive.
                _tree.BoatDatums[boatIndex].DepInfo = _dataRecorder.RealTimeCoor.UTC.ToString("HH:mm:ss.ff")+","+
                _dataRecorder.RealTimeCoor.Latitude+","+_dataRecorder.RealTimeCoor.LatHem+","+_dataRecorder.RealTimeCoor.Longitude+","+
                _dataRecorder.RealTimeCoor.LonHem+","+_dataRecorder.RealTimeCoor.Height+","+ _dataRecorder.RealTimeCoor.RTKState+","+
                _dataRecorder.RealTimeCoor.X+","+ _dataRecorder.RealTimeCoor.Y+","+_dataRecorder.RealTimeCoor.H+","+_dataRecorder.RealTimeCoor.Azimuth+","+
                _dataRecorder.RealTimeCoor.PitchAngle+","+ _dataRecorder.RealTimeCoor.RollAngle + "," + _dataRecorder.RealTimeDepth + "," + _dataRecorder.RealTimeCoor.Speed + "," +
                _dataRecorder.RealTimeCoor.FlowSpeed + ","+ _dataRecorder.RealTimeCoor.FlowAzimuth + "," + _dataRecorder.RealTimeCoor.StraightDistance + "," + _dataRecorder.RealTimeCoor.TraceDistance + "," +
                _dataRecorder.RealTimeCoor.TraceAzimuth + ","+_dataRecorder.RealTimeCoor.A+","+ _dataRecorder.RealTimeCoor.B + "," +
                _dataRecorder.RealTimeCoor.C + "," + _dataRecorder.RealTimeCoor.D + "," +  _dataRecorder.RealTimeCoor.EatLine;
                _dataRecorder.LastRecordTime = TimeSpan.Zero;
                _dataRecorder.LastRecordPosition = new PointD(destX, destY);                
                _tree.Record();
            }
        }

        /// <summary>
        /// Gives the timestamp of a raw frame in CHCGD mode. It uses the time field of the first
        /// $CHCGD at or after headIndex. When there is none, or it does not parse, it returns the
        /// previous stamp plus 20 ms, so three frames without times after 10:00:00.00 get .02, .04
        /// and .06.
        /// </summary>
        private DateTime GetCHCGDData(byte[] rec, string head, DateTime time,ref int headIndex)
        {
            string recStr = Encoding.ASCII.GetString(rec);
            int prevIndex = 0;
            DateTime tmp = new DateTime();

            if ((prevIndex = recStr.IndexOf(head, headIndex)) >= 0)
            {
                string[] parameters = recStr.Substring(prevIndex).Split(',');       //$CHCGD    
                if (DateTime.TryParse(parameters[1], out tmp))
                        return tmp;
                else
                {
                    time += TimeSpan.FromMilliseconds(20);
                    return time;
                }
                
            }
            else
            {
                time += TimeSpan.FromMilliseconds(20);
                return time;
            }
        }

        /// <summary>
        /// Reloads both antenna lists from each file with extension .hpc, in any letter case, in
        /// the "Ant" folder under the application base directory. If the folder is missing it
        /// returns false without clearing the lists. Type names are appended in file enumeration
        /// order, and that order defines the indexes used by the parameter block.
        /// </summary>
        private bool LoadHpcFiles()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "Ant";
            if (!Directory.Exists(path)) return false;

            DirectoryInfo folder = new DirectoryInfo(path);
            List<AntannaParameter> antList = new List<AntannaParameter>();
            antennaList.Clear();
            antennaTypeList.Clear();

            foreach (FileInfo file in folder.GetFiles())
            {
                if (Path.GetExtension(file.Name).ToLower() == ".hpc")
                {
                    antList.Clear();
                    // antList is reused for every file; AddRange copies its references into
                    // antennaList before the next Clear.
                    ReadHpcFile(file.DirectoryName + "\\" + file.Name, ref antList);
                    antennaList.AddRange(antList);
                }
            }

            return true;
        }

        /// <summary>
        /// Reads one .hpc file line by line. "[START OF ANTENNA]" opens an entry and "[END OF
        /// ANTENNA]" adds it to antList, while the line after "[TYPE]", "[MANUFACTURER]" or "[R0 /
        /// H0 / DH]" holds the value. Types go into antennaTypeList at once, so a type without an
        /// end line is listed but has no parameters.
        /// </summary>
        private bool ReadHpcFile(string hpcfile, ref List<AntannaParameter> antList)
        {
            if (antList == null)
                return false;

            string line = "";
            string[] ary = null;
            char[] sp = ",".ToCharArray();
            StreamReader fs = null;
            AntannaParameter current = null;

            try
            {
                fs = new StreamReader(hpcfile, Encoding.Default);
                while (!fs.EndOfStream)
                {
                    line = fs.ReadLine();
                    if (line.Length == 0) continue;

                    if (line == "[START OF ANTENNA]")
                    {
                        current = new AntannaParameter();
                    }
                    else if (line == "[END OF ANTENNA]")
                    {
                        if (current != null)
                        {
                            antList.Add(current);
                            current = null;
                        }
                    }
                    else if (line == "[TYPE]")
                    {
                        line = fs.ReadLine();
                        if (current != null)
                        {
                            current.Type = line;
                            antennaTypeList.Add(line);
                        }
                    }
                    else if (line == "[MANUFACTURER]")
                    {
                        line = fs.ReadLine();
                        if (current != null)
                        {
                            current.Manufacturer = line;
                        }
                    }
                    else if (line == "[R0 / H0 / DH]")
                    {
                        // The line holds Radius, ToPhase and ToBottom separated by commas, for
                        // example "0.1,0.05,0.2"; missing trailing values leave the earlier ones
                        // in place.
                        line = fs.ReadLine();
                        ary = line.Split(sp);
                        if (current != null)
                        {
                            if (ary.Length > 0) current.Radius = Convert.ToDouble(ary[0]);
                            if (ary.Length > 1) current.ToPhase = Convert.ToDouble(ary[1]);
                            if (ary.Length > 2) current.ToBottom = Convert.ToDouble(ary[2]);
                        }
                    }
                }

                return true;
            }
            catch
            {
                // A bad number or an unreadable file returns false; entries added before the error
                // stay in antList and antennaTypeList.
                return false;
            }
            finally
            {
                if (fs != null) fs.Close();
            }


        }

        /// <summary>
        /// Maps the range code to Constant.RangeDepth. With Constant.FirewareStyle "CHCAUTO", the
        /// codes 0, 3, 6 and 9 give 5, 10, 25 and 50, and any other code gives 100. Otherwise 0 to
        /// 4 give 5, 10, 25, 50 and 100, and any other code gives 250.
        /// </summary>
        private void GetRangeDepth(int range)
        {
            if (Constant.FirewareStyle == "CHCAUTO")
            {
                if (range == 0)
                {
                    Constant.RangeDepth = 5;
                }
                else if (range == 3)
                {
                    Constant.RangeDepth = 10;
                }
                else if (range == 6)
                {
                    Constant.RangeDepth = 25;
                }
                else if (range == 9)
                {
                    Constant.RangeDepth = 50;
                }
                else
                {
                    Constant.RangeDepth = 100;
                }
            }
            else
            {
                if (range == 0)
                {
                    Constant.RangeDepth = 5;
                }
                else if (range == 1)
                {
                    Constant.RangeDepth = 10;
                }
                else if (range == 2)
                {
                    Constant.RangeDepth = 25;
                }
                else if (range == 3)
                {
                    Constant.RangeDepth = 50;
                }
                else if (range == 4)
                {
                    Constant.RangeDepth = 100;
                }
                else
                {
                    Constant.RangeDepth = 250;
                }
            }


        }

        /// <summary>
        /// Maps Constant.RangeDepth to a count; a depth outside the six listed falls back to 10,
        /// the same as 25.
        /// </summary>
        private int GetQueueCnt()
        {
            //计算队列总和0-255
            int cnt = 0;
            if (Constant.RangeDepth == 5)               //38X12=456 
            {
                cnt = 38;
            }
            else if (Constant.RangeDepth == 10)         //20X12=240
            {
                cnt = 20;
            }
            else if (Constant.RangeDepth == 25)         //10X12=120
            {
                cnt = 10;
            }
            else if (Constant.RangeDepth == 50)         //5X12=60
            {
                cnt = 5;
            }
            else if (Constant.RangeDepth == 100)        //2X12=24
            {
                cnt = 2;
            }
            else if (Constant.RangeDepth == 250)        //1X12=12
            {
                cnt = 1;
            }
            else                                        //10X12=120
            {
                cnt = 10;
            }
            return cnt;
        }

        /// <summary>
        /// Decodes one binary frame. When decoding succeeds, raw saving is enabled and the tree is
        /// recording, it queues one line: time, Constant.AutoRange, Constant.SoundSpeed,
        /// Constant.EatwaterGrayCnt, the draft-corrected depth and the GetGrayData text, ending in
        /// CRLF. A copy also goes to Constant.queueConstant when Constant.isPrintThreadFlag is set.
        /// </summary>
        private void QueueSaveSdData(byte[] recBuffer,string time)
        {
            double realDepth = 0;
            string sss="";
            if (AnalyseRevicedRawData(recBuffer))
            {
                if (this._chkRawDataSaveFlag)
                {
                    if (_tree.RecordState == RecordState.Recording)
                    {
                        sss = GetGrayData(_dataList);
                        // CorrectDepth combines the latest depth with _eatwater to give the depth
                        // written in the line.
                        CoordinatesConverter.CorrectDepth(_dataRecorder.RealTimeDepth, _eatwater, out realDepth);

                        // Set for every queued line so that the writer loop keeps running.
                        Constant.threadSoundSaveFlag = true;
                        try
                        {
                            string content = time + "," + Constant.AutoRange.ToString() + "," + Constant.SoundSpeed.ToString() + "," + Constant.EatwaterGrayCnt.ToString() + "," + realDepth.ToString() + "," + sss + "\r\n";
                            if (content == null || content == "") { return; }
                            lock (readlock) queue.Enqueue(content);
                            if (Constant.isPrintThreadFlag)
                            {
                                Constant.queueConstant.Enqueue(content);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog(LogType.Error, "QueueSaveSdData : " + ex.Message);
                        }
                        finally
                        {
                            // When no writer thread is alive, both queues are replaced with new
                            // empty ones and a new background SaveData thread is started; this
                            // check runs even if building the line failed.
                            if (Constant.threadSound == null || !Constant.threadSound.IsAlive)
                            {
                                queue = new Queue<string>();
                                Constant.queueConstant = new Queue<string>();
                                Constant.threadSound = new System.Threading.Thread(this.SaveData);
                                Constant.threadSound.IsBackground = true;
                                Constant.threadSound.Start();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queues a piling line in the same format as QueueSaveSdData. It is called right after
        /// _dataList was filled with 500 -1 values, so the gray text becomes
        /// "Piling/&lt;PilingNum&gt;*500". No frame decoding is involved, and ChkAdDataOutputFlag
        /// is not checked.
        /// </summary>
        private void QueueSaveSdPilingData(string time)
        {
            double realDepth = 0;
            string sss = "";
            if (_chkRawDataSaveFlag)
            {
                if (_tree.RecordState == RecordState.Recording)
                {
                    sss = GetGrayData(_dataList);
                    CoordinatesConverter.CorrectDepth(_dataRecorder.RealTimeDepth, _eatwater, out realDepth);

                    Constant.threadSoundSaveFlag = true;
                    try
                    {
                        string content = time + "," + Constant.AutoRange.ToString() + "," + Constant.SoundSpeed.ToString() + "," + Constant.EatwaterGrayCnt.ToString() + "," + realDepth.ToString() + "," + sss + "\r\n";
                        if (content == null || content == "") { return; }
                        lock (readlock) queue.Enqueue(content);
                        if (Constant.isPrintThreadFlag)
                        {
                            Constant.queueConstant.Enqueue(content);
                        }
                    }
                    catch(Exception ex)
                    {
                        Log.WriteLog(LogType.Error, "QueueSaveSdData : " + ex.Message);
                    }
                    finally
                    {
                        if (Constant.threadSound == null || !Constant.threadSound.IsAlive)
                        {
                            queue = new Queue<string>();
                            Constant.queueConstant = new Queue<string>();
                            Constant.threadSound = new System.Threading.Thread(this.SaveData);
                            Constant.threadSound.IsBackground = true;
                            Constant.threadSound.Start();
                        }
                    }
                }
            }
        }
    }
}
