// Stand-in for DevExpress Utils: horizontal alignment of a text.
namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }
}
