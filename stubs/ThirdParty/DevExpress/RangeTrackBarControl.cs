// Stand-in for DevExpress XtraEditors: RangeTrackBarControl, a track bar with a low and a high
// thumb. FormMain only configures it and sets its Value; it keeps Properties and Value.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RangeTrackBarControl : Control, ISupportInitialize
    {
        private readonly RepositoryItemRangeTrackBar properties = new RepositoryItemRangeTrackBar();

        /// <summary>Settings of the track bar (Maximum, orientation, appearance).</summary>
        public RepositoryItemRangeTrackBar Properties
        {
            get { return properties; }
        }

        /// <summary>The selected range.</summary>
        public TrackBarRange Value { get; set; }

        // The designer brackets its settings with these; the values apply at once.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
