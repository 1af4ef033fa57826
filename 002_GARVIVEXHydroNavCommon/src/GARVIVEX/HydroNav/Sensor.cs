/*
 * Shared enums for what a data source delivers, how recording is triggered, what it keeps and
 * whether it runs, plus one-property interfaces for a depth and a height value.
 */
using GARVIVEX.Common.Extension;
using GARVIVEX.HydroNav.Communication;
using GARVIVEX.HydroNav.Composite.ExtraMethod;

namespace GARVIVEX.HydroNav
{
    namespace Common
    {
        public enum DataType
        {
            None = 0,
            Position = 1,
            Oriention = 2,
            Speed = 4,
            /// <summary>
            /// Flags combine by bitwise OR: GNRMC is 1|2|4 = 7, so a test such as (value &amp;
            /// DataType.Speed) != 0 holds for it.
            /// </summary>
            GNRMC = Position | Oriention | Speed
        }

        public enum RecordBy
        {
            Distance,
            Time,
            Space
        }

        public enum RecordContent
        {
            None,
            Depth,
            All
        }

        public enum RecordState
        {
            Suspended,
            Recording,
            Working = Recording
        }

        public interface IDepth
        {
            double Depth
            {
                get;
                set;
            }
        }

        public interface IHeight
        {
            double Height
            {
                get;
                set;
            }
        }
    }
}
