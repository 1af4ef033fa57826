/*
 * Declares boat presets, heading control modes, a handler delegate passing a SensorTree, and
 * INode, the tree contract sensors extend: indexed children with a count, a parent, an index, a
 * type, a name, a tree, and Add and Remove.
 */
using System;
using System.Collections.Generic;
using System.Text;using GARVIVEX.Common.Extension;

namespace GARVIVEX.HydroNav
{
    namespace Common
    {
        public enum DefaultBoat
        {
            Normal,
            GalvorioNo5
        }

        public enum HeadCtrlMode
        {
            Auto,
            Trace,
            DoubleAntenna,
            DoubleGNSS,
            Compass,
            Gyro,
            Manual,
            // Names the heading-control form uses for the modes above.
            Intelligence = Auto,
            BaseStation = Trace,
            DoubleGPS = DoubleGNSS,
            GyroCompass = Gyro
        }

        public delegate void NodeHandler(object sender, SensorTree node);

        public interface INode
        {
            INode this[int index] { get; set; }

            int Length { get; }

            NodeType Type { get; set; }

            string Name { get; set; }

            SensorTree Tree
            {
                get;
                set;
            }

            INode Parent { get; }

            List<INode> Children { get; }

            int Index { get; }

            void Remove();

            void Add(INode node);
        }


    }
}
