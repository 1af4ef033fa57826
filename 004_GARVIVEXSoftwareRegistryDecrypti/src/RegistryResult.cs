using System;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// Description of RegistryResult.
    /// </summary>
    public class RegistryResult
    {
        #region members
        private bool isValid; //*< the result of registry checked is valid or invalid
        private string errorDescription; //* the error description wrong. */
        private string warnningDescription; //* the warnning description */
        private string informationDescription; //* the information description */
        private DateTime validFrom; //* the start date when the software can be used. */
        private DateTime validUntil; //* the ending date when the software can be used */
        private DateTime newStopTime; //* the system ending time using for checking the user change the system time. */
        private long deltSeconds; //* the time different from the current time to newStopTime. */
        private string validDate; //* the validForm + " ~ " + validUntil for displaying in the registration form */
        private string moduleEnabledDescription; //* the modules which can be used in the current software. */
        private int moduleEnabled;//* the values from the registry code */
        private int restDays; //* the rest days can be used of software */

        #region properties
        /// <summary>
        /// Gets or sets the result of registry checked is valid or invalid
        /// </summary>
        public bool IsValid
        {
            get { return isValid; }
            set { isValid = value; }
        }

        /// <summary>
        /// Gets or sets the error description wrong. 
        /// </summary>
        public string ErrorDescription
        {
            get { return errorDescription; }
            set { errorDescription = value; }
        }
        
        /// <summary>
        /// Gets or sets the information description.
        /// </summary>
        public string InformationDescription
        {
            get { return informationDescription; }
            set { informationDescription = value; }
        }
        
        /// <summary>
        /// Gets or sets the warnning description
        /// </summary>
        public string WarnningDescription
        {
            get { return warnningDescription; }
            set { warnningDescription = value; }
        }
        
        /// <summary>
        /// Gets or sets the start date when the software can be used.
        /// </summary>
        public DateTime ValidFrom
        {
            get { return validFrom; }
            set { validFrom = value; }
        }
        
        /// <summary>
        /// Gets or sets the ending date when the software can be used.
        /// </summary>
        public DateTime ValidUntil
        {
            get { return validUntil; }
            set { validUntil = value; }
        }
        
        /// <summary>
        /// Gets or sets the new ending time using for checking the user has changed the system time.
        /// </summary>
        public DateTime NewStopTime
        {
            get { return newStopTime; }
            set { newStopTime = value; }
        }
        
        /// <summary>
        /// Gets or sets the time difference between the current time and newStopTime.
        /// </summary>
        public long DeltSeconds
        {
            get { return deltSeconds; }
            set { deltSeconds = value; }
        }
        
        /// <summary>
        /// Gets the validForm + " ~ " + validUntil for displaying in the registration form.
        /// </summary>
        public string ValidDate
        {
            // The value is rebuilt from ValidFrom and ValidUntil on every read, so the stored
            // validDate only caches the last result.
            get 
            { 
                BuildValidTimeSpanString();
                return validDate; 
            }
        }
        
        /// <summary>
        /// Gets or sets the modules which can be used in the current software.
        /// </summary>
        public string ModuleEnabledDescription
        {
            get { return moduleEnabledDescription; }
            set { moduleEnabledDescription = value; }
        }

        /// <summary>
        /// Gets or sets the values from the registry code.
        /// </summary>
        public int ModuleEnabled
        {
            get { return moduleEnabled; }
            set { moduleEnabled = value; }
        }

        /// <summary>
        /// Gets or sets the rest days can be used of software.
        /// </summary>
        public int RestDays
        {
            get { return restDays; }
            set { restDays = value; }
        }
        
        #endregion

        public RegistryResult()
        {
            Initialize();
        }

        /// <summary>
        /// This function will initialize the values of members to the default value, always be called
        /// by the constructor.
        /// </summary>
        public void Initialize()
        {
            // The strings are reset to empty rather than null, which the Append methods rely on
            // because they read Length. Calling this again lets one instance be reused for a new
            // check.
            isValid = false;
            errorDescription = "";
            warnningDescription = "";
            informationDescription = "";
            validFrom = new DateTime();
            validUntil = new DateTime();
            newStopTime = new DateTime();
            deltSeconds = 0;
            validDate = "";
            moduleEnabledDescription = "";
            moduleEnabled = 0x00000000;
            restDays = 0;
            return;
        }

        /// <summary>
        /// This function will concat the current error description and the input errorInformation
        /// together.
        /// </summary>
        /// <param name="errorInformation">the information which will append to errorDescription</param>
        public void AppendErrorDescription(string errorInformation)
        {
            // A ';' goes only between entries, so appending "A" and then "B" gives "A;B". An empty
            // argument still adds a separator once text exists.
            string connectString = ";";
            if (this.errorDescription.Length == 0)
            {
                connectString = "";
            }
            this.errorDescription += connectString;
            this.errorDescription += errorInformation;
            return;
        }
        
        /// <summary>
        /// This function will concat the current warnning description and the input  warnning
        /// together.
        /// </summary>
        /// <param name="warnning">the information which will append to warnningDescription</param>
        public void AppendWarnningDescription(string warnning)
        {
            // Uses the same joining rule as AppendErrorDescription.
            string connectString = ";";
            if (this.warnningDescription.Length == 0)
            {
                connectString = "";
            }
            this.warnningDescription += connectString;
            this.warnningDescription += warnning;
            return;
        }
        
        /// <summary>
        /// This function will concat the current information description and the input information
        /// together.
        /// </summary>
        /// <param name="information">the information which will append to informationDescription</param>
        public void AppendInformationDescription(string information)
        {
            // Uses the same joining rule as AppendErrorDescription. The form shows this text only
            // when IsValid is true.
            string connectString = ";";
            if (this.informationDescription.Length == 0)
            {
                connectString = "";
            }
            this.informationDescription += connectString;
            this.informationDescription += information;
            return;
        }
        
        /// <summary>
        /// This function will concat the current module description and the input module 
        /// together.
        /// </summary>
        /// <param name="module">the module which will append to moduleDescription</param>
        public void AppendEnabledModule(string module)
        {
            // Uses the same joining rule. The result is what the form shows in its feature box.
            string connectString = ";";
            if (this.moduleEnabledDescription.Length == 0)
            {
                connectString = "";
            }
            this.moduleEnabledDescription += connectString;
            this.moduleEnabledDescription += module;
            return;
        }

        /// <summary>
        /// This function will concat string of validFrom and validUntill to the validDate.
        /// </summary>
        /// <returns></returns>
        private string BuildValidTimeSpanString()
        {
            // Each date is written as year-month-day. With default dates this gives "0001-01-01 ~
            // 0001-01-01".
            this.validDate = validFrom.ToString("yyyy-MM-dd") + " ~ " + validUntil.ToString("yyyy-MM-dd");
            return this.validDate;
        }
        #endregion
    }
}
