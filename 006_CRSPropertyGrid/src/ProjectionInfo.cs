/*
 * Holds a projection's numeric identifier and name, and keeps a list of parameter tag strings in
 * step with that identifier. Whenever the identifier is assigned, and once at construction for the
 * default value, UpdateParamsTag clears the list and refills it with the ProjectionManager tag
 * constants for the group of projection constants the id belongs to. The list is exposed through
 * ParamsTag, so a holder of that reference sees each refill happen in place. ProjectionType is a
 * separate holder pairing a model number with a name.
 */
using System.Collections.Generic;
using System.Drawing.Design;

namespace CRSPropertyGrid
{
    /// <summary>
    /// 投影参数类
    /// </summary>
    public class ProjectionInfo
    {
        /// <summary>
        /// Default identifier matched against the ProjectionManager constants; the constructor
        /// builds the first tag list from this value, since the field initializer runs before the
        /// constructor body.
        /// </summary>
        private int id = 32;

        /// <summary>
        /// Every assignment rebuilds ParamsTag, even when the new value equals the old one, so
        /// edits made to the list in between are discarded.
        /// </summary>
        public int Id
        {
            get { return id; }
            set
            {
                id = value;
                UpdateParamsTag();
            }
        }

        /// <summary>
        /// Stored and returned as given; the tag list never depends on it.
        /// </summary>
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Ordered ProjectionManager tag names for the current id, in the order of the Add calls in
        /// UpdateParamsTag, e.g. a UTM id gives lon0, zone, hemisphere, avgLat, projHeight.
        /// </summary>
        private List<string> paramsTag;

        public ProjectionInfo()
        {
            // The list must exist before UpdateParamsTag runs, because that method begins by
            // calling Clear on it.
            paramsTag = new List<string>();
            UpdateParamsTag();
        }

        /// <summary>
        /// Walks an if/else chain of projection-constant groups and appends the matching group's
        /// tags; only the first matching branch runs.
        /// </summary>
        private void UpdateParamsTag()
        {
            // Clearing in place keeps the same list object, so a reference taken earlier from
            // ParamsTag shows the new tags rather than the old ones.
            paramsTag.Clear();

            // Every branch ends with avgLat then projHeight; an id matching no branch leaves the
            // list empty.
            if (id == ProjectionManager.PROJ_GAUSSIAN || id == ProjectionManager.PROJ_GAUSSIAN3 ||
                    id == ProjectionManager.PROJ_GAUSSIAN6 || id == ProjectionManager.PROJ_TM || id == ProjectionManager.PROJ_LAMBERT1 ||
                    id == ProjectionManager.PROJ_TRANS_CYLIND_EQUAL_AREA)
            {
                paramsTag.Add(ProjectionManager.tag_lon0);
                paramsTag.Add(ProjectionManager.tag_lat0);
                paramsTag.Add(ProjectionManager.tag_scale);
                paramsTag.Add(ProjectionManager.tag_east0);
                paramsTag.Add(ProjectionManager.tag_north0);
                paramsTag.Add(ProjectionManager.tag_avgLat);
                paramsTag.Add(ProjectionManager.tag_projHeight);
            }
            else if (id == ProjectionManager.PROJ_OBLIQUE_MERCATOR)
            {
                paramsTag.Add(ProjectionManager.tag_lon0);
                paramsTag.Add(ProjectionManager.tag_lat0);
                paramsTag.Add(ProjectionManager.tag_scale);
                paramsTag.Add(ProjectionManager.tag_east0);
                paramsTag.Add(ProjectionManager.tag_north0);
                // This branch inserts phi1, phi2, lam1 and lam2 after the five leading tags lon0,
                // lat0, scale, east0, north0, giving eleven entries.
                paramsTag.Add(ProjectionManager.tag_phi1);
                paramsTag.Add(ProjectionManager.tag_phi2);
                paramsTag.Add(ProjectionManager.tag_lam1);
                paramsTag.Add(ProjectionManager.tag_lam2);
                paramsTag.Add(ProjectionManager.tag_avgLat);
                paramsTag.Add(ProjectionManager.tag_projHeight);
            }
            else if (id == ProjectionManager.PROJ_OBLIQUE_MERCATOR_AZIMUTH)
            {
                paramsTag.Add(ProjectionManager.tag_lon0);
                paramsTag.Add(ProjectionManager.tag_lat0);
                paramsTag.Add(ProjectionManager.tag_scale);
                paramsTag.Add(ProjectionManager.tag_east0);
                paramsTag.Add(ProjectionManager.tag_north0);
                // Five extra tags here, azimuth through skewOrig, give the longest list of the
                // chain at twelve entries.
                paramsTag.Add(ProjectionManager.tag_azimuth);
                paramsTag.Add(ProjectionManager.tag_garmmac);
                paramsTag.Add(ProjectionManager.tag_garmmacCorrect);
                paramsTag.Add(ProjectionManager.tag_aziOrig);
                paramsTag.Add(ProjectionManager.tag_skewOrig);
                paramsTag.Add(ProjectionManager.tag_avgLat);
                paramsTag.Add(ProjectionManager.tag_projHeight);
            }
            else if (id == ProjectionManager.PROJ_UTM)
            {
                paramsTag.Add(ProjectionManager.tag_lon0);
                // zone and hemisphere take the place of lat0, scale, east0 and north0 used by most
                // other groups.
                paramsTag.Add(ProjectionManager.tag_zone);
                paramsTag.Add(ProjectionManager.tag_hemisphere);
                paramsTag.Add(ProjectionManager.tag_avgLat);
                paramsTag.Add(ProjectionManager.tag_projHeight);
            }
            else if (id == ProjectionManager.PROJ_MERCATOR_SCALEFACTOR || id == ProjectionManager.PROJ_PS_SCALEFACTOR)
            {
                paramsTag.Add(ProjectionManager.tag_lon0);
                paramsTag.Add(ProjectionManager.tag_scale);
                paramsTag.Add(ProjectionManager.tag_east0);
                paramsTag.Add(ProjectionManager.tag_north0);
                paramsTag.Add(ProjectionManager.tag_avgLat);
                paramsTag.Add(ProjectionManager.tag_projHeight);
            }
            else if (id == ProjectionManager.PROJ_MERCATOR_STDPARALLEL)
            {
                // Unlike the scale-factor branch above, this one has stdLat1 instead of scale and
                // still no lat0.
                paramsTag.Add(ProjectionManager.tag_lon0);
                paramsTag.Add(ProjectionManager.tag_east0);
                paramsTag.Add(ProjectionManager.tag_north0);
                paramsTag.Add(ProjectionManager.tag_stdLat1);
                paramsTag.Add(ProjectionManager.tag_avgLat);
                paramsTag.Add(ProjectionManager.tag_projHeight);
            }
            else if (id == ProjectionManager.PROJ_LAMBERT2 || id == ProjectionManager.PROJ_ALBERS_EQUAL_AREA_CONIC ||
                    id == ProjectionManager.PROJ_NEYS)
            {
                paramsTag.Add(ProjectionManager.tag_lon0);
                paramsTag.Add(ProjectionManager.tag_lat0);
                // Both standard latitudes sit between lat0 and east0 here, whereas the polar
                // stereographic branch below puts stdLat1 before east0 without lat0.
                paramsTag.Add(ProjectionManager.tag_stdLat1);
                paramsTag.Add(ProjectionManager.tag_stdLat2);
                paramsTag.Add(ProjectionManager.tag_east0);
                paramsTag.Add(ProjectionManager.tag_north0);
                paramsTag.Add(ProjectionManager.tag_avgLat);
                paramsTag.Add(ProjectionManager.tag_projHeight);
            }
            else if (id == ProjectionManager.PROJ_UPS)
            {
                // The only branch without lon0: just hemisphere and the two common tags, three
                // entries.
                paramsTag.Add(ProjectionManager.tag_hemisphere);
                paramsTag.Add(ProjectionManager.tag_avgLat);
                paramsTag.Add(ProjectionManager.tag_projHeight);
            }
            else if (id == ProjectionManager.PROJ_PS_STDPARALLEL)
            {
                paramsTag.Add(ProjectionManager.tag_lon0);
                paramsTag.Add(ProjectionManager.tag_stdLat1);
                paramsTag.Add(ProjectionManager.tag_east0);
                paramsTag.Add(ProjectionManager.tag_north0);
                paramsTag.Add(ProjectionManager.tag_avgLat);
                paramsTag.Add(ProjectionManager.tag_projHeight);
            }
            else if (id == ProjectionManager.PROJ_BONNE || id == ProjectionManager.PROJ_CASSINI || id == ProjectionManager.PROJ_CYLIND_EQUAL_AREA ||
                    id == ProjectionManager.PROJ_AZIMUTH_EQUAL_DIST || id == ProjectionManager.PROJ_GNOMONIC || id == ProjectionManager.PROJ_ORTHOGRAPHIC ||
                    id == ProjectionManager.PROJ_POLYCONIC || id == ProjectionManager.PROJ_STEREOGRAPHIC)
            {
                paramsTag.Add(ProjectionManager.tag_lon0);
                paramsTag.Add(ProjectionManager.tag_lat0);
                paramsTag.Add(ProjectionManager.tag_east0);
                paramsTag.Add(ProjectionManager.tag_north0);
                paramsTag.Add(ProjectionManager.tag_avgLat);
                paramsTag.Add(ProjectionManager.tag_projHeight);
            }
            else if (id == ProjectionManager.PROJ_ECKERT4 || id == ProjectionManager.PROJ_ECKERT6 || id == ProjectionManager.PROJ_MILLER_CYLIND ||
                    id == ProjectionManager.PROJ_MOLLWEIDE || id == ProjectionManager.PROJ_SINUSOIDAL || id == ProjectionManager.PROJ_VANDERGRINTEN)
            {
                paramsTag.Add(ProjectionManager.tag_lon0);
                paramsTag.Add(ProjectionManager.tag_east0);
                paramsTag.Add(ProjectionManager.tag_north0);
                paramsTag.Add(ProjectionManager.tag_avgLat);
                paramsTag.Add(ProjectionManager.tag_projHeight);
            }
        }

        /// <summary>
        /// The setter replaces the list object, and the next Id assignment clears and refills that
        /// assigned list; assigning null makes the next Id assignment throw a
        /// NullReferenceException from Clear.
        /// </summary>
        public List<string> ParamsTag
        {
            get { return paramsTag; }
            set { paramsTag = value; }
        }
    }

    /// <summary>
    /// Plain holder whose public fields start as ProjectModel -1 and an empty ProjectName until the
    /// caller assigns them; its code does not reference ProjectionInfo.
    /// </summary>
    public class ProjectionType
    {
        public int ProjectModel = -1;
        public string ProjectName = "";

        public ProjectionType(){}
    }

}
