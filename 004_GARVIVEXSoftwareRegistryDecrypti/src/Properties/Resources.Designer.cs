namespace GARVIVEX.SoftwareRegistry.Decryption.Properties {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARVIVEX.SoftwareRegistry.Decryption.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查找类似 ALL的本地化字符串。
        /// </summary>
        internal static string strAll {
            get {
                return ResourceManager.GetString("strAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Registration already exists.的本地化字符串。
        /// </summary>
        internal static string strAllreadyExist {
            get {
                return ResourceManager.GetString("strAllreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Caster server has not disconnect user, can not delete station!的本地化字符串。
        /// </summary>
        internal static string strCasterServerNotDisconUser {
            get {
                return ResourceManager.GetString("strCasterServerNotDisconUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找公司名称的本地化字符串。
        /// </summary>
        internal static string strCompanyName {
            get {
                return ResourceManager.GetString("strCompanyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Confirm delete?的本地化字符串。
        /// </summary>
        internal static string strConfirmDelete {
            get {
                return ResourceManager.GetString("strConfirmDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CORS Server Mode的本地化字符串。
        /// </summary>
        internal static string strCORSMode {
            get {
                return ResourceManager.GetString("strCORSMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Database error!的本地化字符串。
        /// </summary>
        internal static string strDatabaseError {
            get {
                return ResourceManager.GetString("strDatabaseError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Binary CRNet data stream的本地化字符串。
        /// </summary>
        internal static string strDataFileTypeBin {
            get {
                return ResourceManager.GetString("strDataFileTypeBin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 proprietary HRC data format的本地化字符串。
        /// </summary>
        internal static string strDataFileTypeHRC {
            get {
                return ResourceManager.GetString("strDataFileTypeHRC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Rinex format data file的本地化字符串。
        /// </summary>
        internal static string strDataFileTypeRinex {
            get {
                return ResourceManager.GetString("strDataFileTypeRinex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Monitoring data collection模式的本地化字符串。
        /// </summary>
        internal static string strDataMonitoring {
            get {
                return ResourceManager.GetString("strDataMonitoring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 QC data check模式的本地化字符串。
        /// </summary>
        internal static string strDataQc {
            get {
                return ResourceManager.GetString("strDataQc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Data storage模式的本地化字符串。
        /// </summary>
        internal static string strDataStorage {
            get {
                return ResourceManager.GetString("strDataStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Deformation analysis(Kinematic Analysis)的本地化字符串。
        /// </summary>
        internal static string strDeformer {
            get {
                return ResourceManager.GetString("strDeformer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Delete station function is running, try again later.的本地化字符串。
        /// </summary>
        internal static string strDeletStNetruning {
            get {
                return ResourceManager.GetString("strDeletStNetruning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Diff数据的本地化字符串。
        /// </summary>
        internal static string strDiff {
            get {
                return ResourceManager.GetString("strDiff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The directory already exists or open exclusively by other users.的本地化字符串。
        /// </summary>
        internal static string strDirOpenorNot {
            get {
                return ResourceManager.GetString("strDirOpenorNot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Secure Plug检查过程中异常!的本地化字符串。
        /// </summary>
        internal static string strDogException {
            get {
                return ResourceManager.GetString("strDogException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Can not find Secure plug!的本地化字符串。
        /// </summary>
        internal static string strDognotExsit {
            get {
                return ResourceManager.GetString("strDognotExsit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The Secure plug of license expired!的本地化字符串。
        /// </summary>
        internal static string strDogOutOfTime {
            get {
                return ResourceManager.GetString("strDogOutOfTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Check Secure plug registration failed!的本地化字符串。
        /// </summary>
        internal static string strDogparseFailed {
            get {
                return ResourceManager.GetString("strDogparseFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The Secure plug registration failed!的本地化字符串。
        /// </summary>
        internal static string strDogRegFailed {
            get {
                return ResourceManager.GetString("strDogRegFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Plug registration numbers wrong!的本地化字符串。
        /// </summary>
        internal static string strDogRegNumWrong {
            get {
                return ResourceManager.GetString("strDogRegNumWrong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The Secure plug registration successful!的本地化字符串。
        /// </summary>
        internal static string strDogRegSuccess {
            get {
                return ResourceManager.GetString("strDogRegSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Dongle registration mode的本地化字符串。
        /// </summary>
        internal static string strDongleMode {
            get {
                return ResourceManager.GetString("strDongleMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 There is not enough space left on the disk!的本地化字符串。
        /// </summary>
        internal static string strDriveSpaceIslow {
            get {
                return ResourceManager.GetString("strDriveSpaceIslow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Broadcast Ephemeris的本地化字符串。
        /// </summary>
        internal static string strEph {
            get {
                return ResourceManager.GetString("strEph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The parameters are incorrectly entered!的本地化字符串。
        /// </summary>
        internal static string strErrorInpute {
            get {
                return ResourceManager.GetString("strErrorInpute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The project does not exist or is not in the road.的本地化字符串。
        /// </summary>
        internal static string strExistorNot {
            get {
                return ResourceManager.GetString("strExistorNot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该功能没有被使能！的本地化字符串。
        /// </summary>
        internal static string strFeatureNotEnabled {
            get {
                return ResourceManager.GetString("strFeatureNotEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该功能模块没有被授权！的本地化字符串。
        /// </summary>
        internal static string strFeatureNotRegistered {
            get {
                return ResourceManager.GetString("strFeatureNotRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The file output to的本地化字符串。
        /// </summary>
        internal static string strFileOutputTo {
            get {
                return ResourceManager.GetString("strFileOutputTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Failed to obtain machine code !的本地化字符串。
        /// </summary>
        internal static string strGetMachineCodeFailed {
            get {
                return ResourceManager.GetString("strGetMachineCodeFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CASTER Net IP and Port ERROR!的本地化字符串。
        /// </summary>
        internal static string strIPPortError {
            get {
                return ResourceManager.GetString("strIPPortError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Machine registration mode的本地化字符串。
        /// </summary>
        internal static string strMachineMode {
            get {
                return ResourceManager.GetString("strMachineMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Maximum Station Number Registered : 的本地化字符串。
        /// </summary>
        internal static string strMaximumStationNumber {
            get {
                return ResourceManager.GetString("strMaximumStationNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 API-S3功能模块的本地化字符串。
        /// </summary>
        internal static string strModuleAPIS3 {
            get {
                return ResourceManager.GetString("strModuleAPIS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DIGITAL BROADCAST xml功能模块的本地化字符讲。
        /// </summary>
        internal static string strModuleCaster {
            get {
                return ResourceManager.GetString("strModuleCaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 CR Net real-time data stream功能模块的本地化字符串。
        /// </summary>
        internal static string strModuleCRNet {
            get {
                return ResourceManager.GetString("strModuleCRNet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Monitor功能模块的本地化字符串。
        /// </summary>
        internal static string strModuleMonitor {
            get {
                return ResourceManager.GetString("strModuleMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 NetVRS功能模块的本地化字符串。
        /// </summary>
        internal static string strModuleNetVRS {
            get {
                return ResourceManager.GetString("strModuleNetVRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Operation功能模块的本地化字符串。
        /// </summary>
        internal static string strModuleOperation {
            get {
                return ResourceManager.GetString("strModuleOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Post Process功能模块的本地化字符串。
        /// </summary>
        internal static string strModulePostProcess {
            get {
                return ResourceManager.GetString("strModulePostProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 PPP功能模块的本地化字符串。
        /// </summary>
        internal static string strModulePPP {
            get {
                return ResourceManager.GetString("strModulePPP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 RTK功能模块的本地化字符串。
        /// </summary>
        internal static string strModuleRTK {
            get {
                return ResourceManager.GetString("strModuleRTK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Stream功能模块的本地化字符串。
        /// </summary>
        internal static string strModuleStream {
            get {
                return ResourceManager.GetString("strModuleStream", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Net has already run.的本地化字符串。
        /// </summary>
        internal static string strNetAllreadyRun {
            get {
                return ResourceManager.GetString("strNetAllreadyRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Net has already stopped.的本地化字符串。
        /// </summary>
        internal static string strNetAllreadyStop {
            get {
                return ResourceManager.GetString("strNetAllreadyStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Network does not exist.的本地化字符串。
        /// </summary>
        internal static string strNetExist {
            get {
                return ResourceManager.GetString("strNetExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Caster server user number reach registered max!的本地化字符串。
        /// </summary>
        internal static string strNetUsers {
            get {
                return ResourceManager.GetString("strNetUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 No的本地化字符串。
        /// </summary>
        internal static string strNo {
            get {
                return ResourceManager.GetString("strNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 No decryption settings ！的本地化字符串。
        /// </summary>
        internal static string strNoDecryptSettings {
            get {
                return ResourceManager.GetString("strNoDecryptSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 No network selected.的本地化字符串。
        /// </summary>
        internal static string strNonetselect {
            get {
                return ResourceManager.GetString("strNonetselect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 No station selected.的本地化字符串。
        /// </summary>
        internal static string strNostatinselect {
            get {
                return ResourceManager.GetString("strNostatinselect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 No Streaming Module selected.的本地化字符串。
        /// </summary>
        internal static string strNoStmoduleSelect {
            get {
                return ResourceManager.GetString("strNoStmoduleSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Notice:的本地化字符串。
        /// </summary>
        internal static string strNotice {
            get {
                return ResourceManager.GetString("strNotice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 No virtual reference selected.的本地化字符串。
        /// </summary>
        internal static string strNoVPointSelected {
            get {
                return ResourceManager.GetString("strNoVPointSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Process already exist.的本地化字符串。
        /// </summary>
        internal static string strProcessExist {
            get {
                return ResourceManager.GetString("strProcessExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 QC check all complete的本地化字符串。
        /// </summary>
        internal static string strQcckall {
            get {
                return ResourceManager.GetString("strQcckall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Failed to read the license file!的本地化字符串。
        /// </summary>
        internal static string strReadConfigFileFailed {
            get {
                return ResourceManager.GetString("strReadConfigFileFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Read file error！的本地化字符串。
        /// </summary>
        internal static string strReadFileError {
            get {
                return ResourceManager.GetString("strReadFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Receiver的本地化字符串。
        /// </summary>
        internal static string strReceiver {
            get {
                return ResourceManager.GetString("strReceiver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Registration check exception!的本地化字符串。
        /// </summary>
        internal static string strRegisterException {
            get {
                return ResourceManager.GetString("strRegisterException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Wrong authorization code!的本地化字符串。
        /// </summary>
        internal static string strRegistryCodeInvalid {
            get {
                return ResourceManager.GetString("strRegistryCodeInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Authorization code timeout!的本地化字符串。
        /// </summary>
        internal static string strRegistryCodeOutDate {
            get {
                return ResourceManager.GetString("strRegistryCodeOutDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Authorization code item error!的本地化字符串。
        /// </summary>
        internal static string strRegistryCodeProjIDError {
            get {
                return ResourceManager.GetString("strRegistryCodeProjIDError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Registration failed!的本地化字符串。
        /// </summary>
        internal static string strRegistryFailed {
            get {
                return ResourceManager.GetString("strRegistryFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Registered completely.的本地化字符串。
        /// </summary>
        internal static string strRegistrySucceeded {
            get {
                return ResourceManager.GetString("strRegistrySucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Remaining days: 的本地化字符串。
        /// </summary>
        internal static string strRegRestDays {
            get {
                return ResourceManager.GetString("strRegRestDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Reserved byte must be even number range 0~30, which must be lower than the number of reserved bytes !的本地化字符串。
        /// </summary>
        internal static string strReservedBytesNumberError {
            get {
                return ResourceManager.GetString("strReservedBytesNumberError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Signal的本地化字符串。
        /// </summary>
        internal static string strSingle {
            get {
                return ResourceManager.GetString("strSingle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Product name：的本地化字符串。
        /// </summary>
        internal static string strSoftName {
            get {
                return ResourceManager.GetString("strSoftName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Product name changes requires the renewal of the registration！的本地化字符串。
        /// </summary>
        internal static string strSoftnameModify {
            get {
                return ResourceManager.GetString("strSoftnameModify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 SP3 file is to download,please wait about 60s.的本地化字符串。
        /// </summary>
        internal static string strSp3down {
            get {
                return ResourceManager.GetString("strSp3down", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Station has started running.的本地化字符串。
        /// </summary>
        internal static string strStAllreadyRun {
            get {
                return ResourceManager.GetString("strStAllreadyRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Station has stopped running.的本地化字符串。
        /// </summary>
        internal static string strStAllreadyStop {
            get {
                return ResourceManager.GetString("strStAllreadyStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 The station number  greater than registered.的本地化字符串。
        /// </summary>
        internal static string strStaNumRegisteredNotEnough {
            get {
                return ResourceManager.GetString("strStaNumRegisteredNotEnough", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Station already exists！的本地化字符串。
        /// </summary>
        internal static string strStatinAlreadyExsit {
            get {
                return ResourceManager.GetString("strStatinAlreadyExsit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Number of stations: 的本地化字符串。
        /// </summary>
        internal static string strStationNum {
            get {
                return ResourceManager.GetString("strStationNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Number of stations need register!的本地化字符串。
        /// </summary>
        internal static string strStationNumberNeedRegister {
            get {
                return ResourceManager.GetString("strStationNumberNeedRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Station number仍需注册：的本地化字符串。
        /// </summary>
        internal static string strStationNumNeedRegister {
            get {
                return ResourceManager.GetString("strStationNumNeedRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Station Connect。的本地化字符串。
        /// </summary>
        internal static string strStConnect {
            get {
                return ResourceManager.GetString("strStConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Station parameters error!的本地化字符串。
        /// </summary>
        internal static string strStInfoErrorFailed {
            get {
                return ResourceManager.GetString("strStInfoErrorFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Registration must be four sections glued!的本地化字符串。
        /// </summary>
        internal static string strStMustFour {
            get {
                return ResourceManager.GetString("strStMustFour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Subclass can not be instantiated!的本地化字符串。
        /// </summary>
        internal static string strSubClassNoInstantiation {
            get {
                return ResourceManager.GetString("strSubClassNoInstantiation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Sub-network of the following stations are running: 的本地化字符串。
        /// </summary>
        internal static string strSubNet {
            get {
                return ResourceManager.GetString("strSubNet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Satellite System Glonass的本地化字符串。
        /// </summary>
        internal static string strSysGlonass {
            get {
                return ResourceManager.GetString("strSysGlonass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Single function module must be running before!的本地化字符串。
        /// </summary>
        internal static string strSystemTimeChanged {
            get {
                return ResourceManager.GetString("strSystemTimeChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Time of the NET：的本地化字符串。
        /// </summary>
        internal static string strTime {
            get {
                return ResourceManager.GetString("strTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Project registration period has expired的本地化字符串。
        /// </summary>
        internal static string strTrialOut {
            get {
                return ResourceManager.GetString("strTrialOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Project is not registered！的本地化字符串。
        /// </summary>
        internal static string strUnregistered {
            get {
                return ResourceManager.GetString("strUnregistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 User name can not contain ‘_’ character.的本地化字符串。
        /// </summary>
        internal static string strUserNameNoUnderScore {
            get {
                return ResourceManager.GetString("strUserNameNoUnderScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 VDataStore server！的本地化字符串。
        /// </summary>
        internal static string strVDatastoreModule {
            get {
                return ResourceManager.GetString("strVDatastoreModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Continuous的本地化字符串。
        /// </summary>
        internal static string strWatch {
            get {
                return ResourceManager.GetString("strWatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 WRITE file error！的本地化字符串。
        /// </summary>
        internal static string strWriteFileError {
            get {
                return ResourceManager.GetString("strWriteFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Yes的本地化字符串。
        /// </summary>
        internal static string strYes {
            get {
                return ResourceManager.GetString("strYes", resourceCulture);
            }
        }
    }
}
