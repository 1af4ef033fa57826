/*
 * Fills the address box from the configuration and the version label from the running assembly.
 * The same check handler runs once when the window is first shown and again on each click. The
 * check reads only the first line of the HTTP response, parses it as a Version and compares it
 * with the assembly version. Every outcome, including a network failure, ends as text in the
 * result label rather than as an exception.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using Telerik.WinControls.UI;

namespace FormMain
{
    /// <summary>
    /// Online update: asks the update address (appSettings "UpgradeUrl" of the program's
    /// settings) for the latest version number, a plain-text answer such as "6.1.0.0", and tells
    /// whether it is newer than the installed one.
    /// </summary>
    public partial class FormUpgrade : RadForm
    {
        private readonly ComponentResourceManager resources = new ComponentResourceManager(typeof(FormUpgrade));

        public FormUpgrade()
        {
            InitializeComponent();
            textBoxAddress.Text = ConfigurationManager.AppSettings["UpgradeUrl"] ?? "";
            labelCurrent.Text = string.Format(resources.GetString("StrCurrent"), typeof(FormUpgrade).Assembly.GetName().Version);
            // The handler uses neither sender nor e, so it can serve Shown as well as the button's
            // Click.
            this.Shown += buttonCheck_Click;
        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            string address = textBoxAddress.Text.Trim();
            if (address.Length == 0)
            {
                labelResult.Text = resources.GetString("StrNoAddress");
                return;
            }
            string answer;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
                // The request runs on the UI thread, so this 5000 ms limit bounds how long the
                // window freezes.
                request.Timeout = 5000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    answer = reader.ReadLine();
                }
            }
            catch (Exception ex)
            {
                labelResult.Text = string.Format(resources.GetString("StrUnreachable"), ex.Message);
                return;
            }
            Version latest;
            // ReadLine gives null for an empty body. A version compares lower when it sets fewer
            // parts, so "6.1" counts as older than 6.1.0.0.
            if (answer == null || !Version.TryParse(answer.Trim(), out latest))
            {
                labelResult.Text = resources.GetString("StrBadAnswer");
                return;
            }
            labelResult.Text = latest > typeof(FormUpgrade).Assembly.GetName().Version
                ? string.Format(resources.GetString("StrNewer"), latest)
                : resources.GetString("StrLatest");
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
