/*
 * Holds one record of software ID, name, request code, deadline and two day counts as plain
 * mutable properties. The constructor resets every field through Initialize, and SetValue copies
 * all six values from another instance, so callers can reuse one object rather than replace it.
 */
using System;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    public class CheckItem
    {
        private int softwareID;
        private string softwareName;
        private string requestCode;
        private DateTime deadline;
        private int maximumDays;
        private int warnningDays;

        /// <summary>
        /// 软件ID.
        /// </summary>
        public int SoftwareID
        {
            get { return softwareID; }
            set { softwareID = value; }
        }

        /// <summary>
        /// 软件名称.
        /// </summary>
        public string SoftwareName
        {
            get { return softwareName; }
            set { softwareName = value; }
        }

        /// <summary>
        /// 请求码.
        /// </summary>
        public string RequestCode
        {
            get { return requestCode; }
            set { requestCode = value; }
        }

        /// <summary>
        /// 截至日期.
        /// </summary>
        public DateTime Deadline
        {
            get { return deadline; }
            set { deadline = value; }
        }

        /// <summary>
        /// 最大天数.
        /// </summary>
        public int MaximumDays
        {
            get { return maximumDays; }
            set { maximumDays = value; }
        }

        /// <summary>
        /// 警告天数.
        /// </summary>
        public int WarnningDays
        {
            get { return warnningDays; }
            set { warnningDays = value; }
        }

        public CheckItem()
        {
            Initialize();
        }

        /// <summary>
        /// Public so an existing instance can be cleared again; strings become empty rather than
        /// null.
        /// </summary>
        public void Initialize()
        {
            softwareID = 0;
            softwareName = "";
            requestCode = "";
            // new DateTime() is DateTime.MinValue, so an unset deadline compares earlier than any
            // real date.
            deadline = new DateTime();
            maximumDays = 0;
            warnningDays = 0;
        }

        public void SetValue(CheckItem checkItems)
        {
            // A null source leaves every current value unchanged instead of throwing.
            if (checkItems == null)
                return;
            else
            {
                // Copies go through the public setters; string and DateTime values are immutable,
                // so the two objects share no changeable state afterwards.
                this.SoftwareID = checkItems.SoftwareID;
                this.SoftwareName = checkItems.SoftwareName;
                this.RequestCode = checkItems.RequestCode;
                this.Deadline = checkItems.Deadline;
                this.MaximumDays = checkItems.MaximumDays;
                this.WarnningDays = checkItems.WarnningDays;
            }
        }
    }
}
