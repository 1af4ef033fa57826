// Stand-in for DevExpress Utils: which settings of an AppearanceObject are in use (storage only).
namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseTextOptions { get; set; }
    }
}
