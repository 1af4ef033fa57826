// Stand-in for DevExpress Utils: text layout settings of an AppearanceObject (storage only).
namespace DevExpress.Utils
{
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }
}
