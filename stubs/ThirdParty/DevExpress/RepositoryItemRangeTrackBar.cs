// Stand-in for DevExpress XtraEditors: the settings object of a RangeTrackBarControl
// (RangeTrackBarControl.Properties).
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRangeTrackBar : ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly AppearanceObject labelAppearance = new AppearanceObject();

        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        public AppearanceObject LabelAppearance
        {
            get { return labelAppearance; }
        }

        public bool InvertLayout { get; set; }

        /// <summary>Largest value of the scale.</summary>
        public int Maximum { get; set; } = 10;

        public Orientation Orientation { get; set; }

        /// <summary>
        /// Empty in this stub, so each setting applies at once; in DevExpress, BeginInit holds back
        /// the editor's updates until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
