// Stand-in for DevExpress XtraEditors: TrackBarRange, the low / high pair of a RangeTrackBarControl.
namespace DevExpress.XtraEditors.Repository
{
    public struct TrackBarRange
    {
        public TrackBarRange(int minimum, int maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public int Minimum { get; }

        public int Maximum { get; }
    }
}
