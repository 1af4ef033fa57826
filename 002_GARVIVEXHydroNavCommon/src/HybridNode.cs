/*
 * Extends the GNSS node with configuration and status values for a depth-measuring device, so one
 * node carries both the inherited GNSS parsing and these settings. Every property here is a plain
 * get/set over a field, with no validation, conversion or side effect. The empty constructor sets
 * nothing beyond the field initializers. The class is marked serializable, so these fields are
 * stored together with the GNSSNode state.
 */
using System;
using System.Collections.Generic;
using GARVIVEX.Common;

namespace GARVIVEX.HydroNav.Common
{
    /// <summary>
    /// Fields without a property here are reachable only from this class and its subclasses, since
    /// they are protected.
    /// </summary>
    [Serializable]
    public class HybridNode : GNSSNode, IHybrid
    {
        //for OHPlus
        protected double _eatwater;
        /// <summary>
        /// Auto-property whose value starts as false.
        /// </summary>
        public bool IsSyncAnd270 { get; set; }

        /// <summary>
        /// Stored through DepthFormat only; the sentence parsing inherited from GNSSNode does not
        /// read it.
        /// </summary>
        protected DepthFormat _depthFormat;     // $SDDBT, $SDDBS or $SDDPT
        /// <summary>
        /// Starts true, as does _chkRawDataSaveFlag, while _chkRawDepthFlag starts false. Each flag
        /// is an independent switch exposed by its matching property.
        /// </summary>
        protected bool _chkAdDataOutputFlag = true;
        protected RecordContent _recordeType;
        protected bool _checkDealEndFlag;

        protected bool _chkRawDataSaveFlag = true;
        /// <summary>
        /// _dataList and _rawDataSunmaryList start null and the constructor leaves them so; readers
        /// of DataList or RawDataSunmaryList must handle null until a list is assigned. The setters
        /// keep the caller's list reference, so later changes made by either side are shared.
        /// </summary>
        protected List<int> _dataList;
        protected List<List<int>> _rawDataSunmaryList;
        protected bool _chkRawDepthFlag = false;
        protected string _sdFileName;

        /// <summary>
        /// Waterline, sound velocity, salt, temperature and the depth limits use decimal, which
        /// holds entered decimal values exactly rather than as binary fractions.
        /// </summary>
        protected decimal _waterLine;           // waterline depth value
        protected decimal _soundVelocity;       // sound velocity value

        protected int _increment;               // increment
        protected int _incrementAuto;           // auto
        protected decimal _antiJamming;         // anti-jamming
        protected int _range;                   // range
        protected int _rangAuto;                // auto

        /// <summary>
        /// Both start false; only _tempChecked is exposed, through TempChecked.
        /// </summary>
        protected bool _tempIsReceived = false;
        protected bool _tempChecked = false;
        protected int _tempState;               // Temp and Salt state
        protected decimal _salt;
        protected decimal _temperature;
        protected bool _calculationFlag;        // whether use the salt and temperature

        protected string _checkValue;

        /// <summary>
        /// Voltage and shoal values start at 0 until set.
        /// </summary>
        protected double _voltage       = 0;
        protected int _shoalState       = 0;
        protected decimal _shoalDepth   = 0;
        protected decimal _minDepth     = 0;
        protected decimal _maxDepth     = 0;  

        /// <summary>
        /// GNSSNode's ATD parsing writes roll and pitch to the boat datum, not to these fields.
        /// </summary>
        protected double _roll;
        protected double _pitch;
        protected double _kangle;
        protected double _distanceRtkSounder;
        #region Ctrl setting
        /// <summary>
        /// The control-setting codes are plain ints with no range check; IncrementType reads and
        /// writes _ncrementType.
        /// </summary>
        protected int _ncrementType;
        protected int _antiType;
        protected int _rangeType;
        protected int _rangeUsualType;
        #endregion

        protected int _workModel;

        /// <summary>
        /// ac backs the int Speed property.
        /// </summary>
        protected int ac;

        #region Properties

        #region for OHPlus
        public double Eatwater
        {
            get
            {
                return _eatwater;
            }
            set
            {
                _eatwater = value;
            }
        }
        #endregion

        public DepthFormat DepthFormat
        {
            get
            {
                return _depthFormat;
            }
            set
            {
                _depthFormat = value;
            }
        }

        /// <summary>
        /// Holds a RecordContent value; GNSSNode's recording decisions use _tree.RecordWay and do
        /// not read it.
        /// </summary>
        public RecordContent RecordeType
        {
            get
            {
                return _recordeType;
            }
            set
            {
                _recordeType = value;
            }
        }

        public List<int> DataList
        {
            get
            {
                return _dataList;
            }
            set
            {
                _dataList = value;
            }
        }

        public List<List<int>> RawDataSunmaryList
        {
            get
            {
                return this._rawDataSunmaryList;
            }
            set
            {
                this._rawDataSunmaryList = value;
            }
        }

        public bool CheckDealEndFlag
        {
            get
            {
                return this._checkDealEndFlag;
            }
            set
            {
                this._checkDealEndFlag = value;
            }
        }

        public bool ChkAdDataOutputFlag
        {
            get
            {
                return this._chkAdDataOutputFlag;
            }
            set
            {
                this._chkAdDataOutputFlag = value;
            }
        }

        public bool ChkRawDataSaveFlag
        {
            get
            {
                return this._chkRawDataSaveFlag;
            }
            set
            {
                this._chkRawDataSaveFlag = value;
            }
        }
        public bool ChkRawDepthFlag
        {
            get
            {
                return this._chkRawDepthFlag;
            }
            set
            {
                this._chkRawDepthFlag = value;
            }
        }

        public decimal WaterLine
        {
            get
            {
                return _waterLine;
            }
            set
            {
                _waterLine = value;
            }
        }

        public decimal SoundVelocity
        {
            get
            {
                return _soundVelocity;
            }
            set
            {
                _soundVelocity = value;
            }
        }

        public int Increment
        {
            get
            {
                return _increment;
            }
            set
            {
                _increment = value;
            }
        }

        public decimal AntiJamming
        {
            get
            {
                return _antiJamming;
            }
            set
            {
                _antiJamming = value;
            }
        }

        public int Range
        {
            get
            {
                return _range;
            }
            set
            {
                _range = value;
            }
        }

        public decimal Salt
        {
            get
            {
                return _salt;
            }
            set
            {
                _salt = value;
            }
        }

        public decimal Temperature
        {
            get
            {
                return _temperature;
            }
            set
            {
                _temperature = value;
            }
        }

        #region Temp && Salt

        public bool TempChecked
        {
            get
            {
                return _tempChecked;
            }
            set
            {
                _tempChecked = value;
            }
        }
               
        public int TempState
        {
            get
            {
                return _tempState;
            }
            set
            {
                _tempState = value;
            }
        }

        /// <summary>
        /// Stored only; nothing in this class applies salt or temperature to the sound velocity.
        /// </summary>
        public bool CalculationFlag
        {
            get
            {
                return _calculationFlag;
            }
            set
            {
                _calculationFlag = value;
            }
        }

        #endregion

        #region Ctrl Setting

        public int IncrementType
        {
            get
            {
                return _ncrementType;
            }
            set
            {
                _ncrementType = value;
            }
        }

        public int AntiType
        {
            get
            {
                return _antiType;
            }
            set
            {
                _antiType = value;
            }
        }

        public int RangeType
        {
            get
            {
                return _rangeType;
            }
            set
            {
                _rangeType = value;
            }
        }

        public int RangeUsualType
        {
            get
            {
                return this._rangeUsualType;
            }
            set
            {
                this._rangeUsualType = value;
            }
        }

        #endregion

        #region Model

        public int WorkModel
        {
            get
            {
                return _workModel;
            }
            set
            {
                _workModel = value;
            }
        }

        /// <summary>
        /// An int kept in ac, separate from the double speeds in m/s that GNSSNode writes to
        /// coordinates and the boat datum.
        /// </summary>
        public int Speed
        {
            get
            {
                return ac;
            }
            set
            {
                ac = value;
            }
        }

        #endregion

        public string CheckValue
        {
            get
            {
                return _checkValue;
            }
            set
            {
                _checkValue = value;
            }
        }

        #region get sounder voltage

        public double Voltage
        {
            get
            {
                return _voltage;
            }
            set
            {
                _voltage = value;
            }
        }

        #endregion 

        #region set/get for shoal

        public int ShoalState
        {
            get
            {
                return _shoalState;
            }
            set
            {
                _shoalState = value;
            }
        }

        public decimal ShoalDepth
        {
            get
            {
                return _shoalDepth;
            }
            set
            {
                _shoalDepth = value;
            }
        }

        /// <summary>
        /// Nothing keeps MinDepth at or below MaxDepth; each is set independently.
        /// </summary>
        public decimal MinDepth
        {
            get
            {
                return _minDepth;
            }
            set
            {
                _minDepth = value;
            }
        }

        public decimal MaxDepth
        {
            get
            {
                return _maxDepth;
            }
            set
            {
                _maxDepth = value;
            }
        } 

        #endregion

        #region GetPower
        /// <summary>
        /// Sits in the GetPower region but only stores a file name string; no file is opened here.
        /// </summary>
        public string SdFileName
        {
            get
            {
                return _sdFileName;
            }
            set
            {
                _sdFileName = value;
            }
        }
        #endregion 


        #endregion

        #region Constructor

        /// <summary>
        /// Leaves every field at its initializer: the AD output and raw save flags true, numbers 0,
        /// and strings and lists null.
        /// </summary>
        public HybridNode()
        {
        }

        #endregion
    }
}
