/*
 * Holds the main form and its clearing interface in static fields so that other code can reach
 * them without a reference to the form.
 */
using System.Windows.Forms;
using GARVIVEX.Common;
using GARVIVEX.HydroNav.Common.Project;
using GARVIVEX.HydroNav.Common.Sonar;
using GARVIVEX.HydroNav.Common.Sounding;
using GARVIVEX.Geometry;
using static GARVIVEX.HydroNav.Common.Line;
using GARVIVEX.HydroNav.Common.Vessel;
using GARVIVEX.HydroNav.Common;
using GARVIVEX.HydroNav.Common.Astro;
using GARVIVEX.HydroNav.Common.Draft;
using GARVIVEX.HydroNav.Common.MultibeamEcho;
using GARVIVEX.HydroNav.Common.Attribution;
using GARVIVEX.HydroNav.Common.Report;
using GARVIVEX.Spatial;
using GARVIVEX.Common.Settings;
using WW.Cad.Drawing;
using GARVIVEX.HydroNav.Common.Landmark;
using GARVIVEX.HydroNav.Common.Render;
using GARVIVEX.HydroNav.Common.Survey;
using GARVIVEX.HydroNav.Common.Survey.OneClick;
using StrixControlLibrary;


namespace GARVIVEX.HydroNav.Common
{
    static public class FormMainHelper
    {
        /// <summary>
        /// The fields are shared process-wide and start as null. Reads return null until a caller
        /// assigns them, and a later assignment replaces the earlier one for every user.
        /// </summary>
        private static IFormMain formMain;
        private static IClearable clearFormMain;
        public static IFormMain FormrMain
        {
            get { return FormMainHelper.formMain; }
            set
            {
                FormMainHelper.formMain = value;
            }
        }

        public static IClearable ClearFormMain
        {
            get { return FormMainHelper.clearFormMain; }
            set
            {
                FormMainHelper.clearFormMain = value;
            }
        }


    }
}
