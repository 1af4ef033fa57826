/*
 * Declares the kinds of node in the sensor tree and ISensor, the contract a sensor node adds on
 * top of INode. Each sensor has three CommOption settings, for communicating, transmitting and
 * piling, each paired with an Is flag and a Start and Stop method. The first two also expose an
 * ICommServer, while piling output goes through SendPilingData. Two triples of antenna
 * coordinates, plain and Datum-prefixed, sit beside a read-only Datum node, a read-only Ship node
 * and two Recorder properties.
 */
using System.Collections.Generic;

using GARVIVEX.HydroNav.Communication;
using GARVIVEX.HydroNav.Composite.ExtraMethod;
namespace GARVIVEX.HydroNav
{
    namespace Common
    {
        public enum NodeType
        {
            Root,
            Ship,
            GPS,
            Sounder,
            Compass,
            Gyro,
            Baseline,
            Virtual,
            UnmannedBoat,
            Leaf,
            Sensor,
            /// <summary>
            /// Members count up implicitly from Root at 0 to USBL at 11, so inserting one shifts
            /// every later value; the aliases below name members and follow them.
            /// </summary>
            USBL,
            // Names the settings forms use for the kinds above.
            Default = Root,
            Boat = Ship,
            UnManned = UnmannedBoat
        }



        public interface ISensor : INode
        {
            Common.GNSSNode Datum
            {
                get;
            }

            CommOption CommunicateOption
            {
                get;
                set;

            }
            CommOption TransmitOption
            {
                get;
                set;
            }

            CommOption PilingOption
            {
                get;
                set;
            }

            Dictionary<string, double> DicBoatHeading
            {
                get;
                set;
            }

            double Yaw
            {
                get;
                set;
            }

            bool IsTransmit
            {
                get;
                set;
            }
            int TransmitFrequency
            {
                get;
                set;
            }

            bool IsCommunicate
            {
                get;
                set;
            }


            bool IsPilingTransmit
            {
                get;
                set;
            }

            double Antenna_x
            {
                get;
                set;
            }
            double Antenna_y
            {
                get;
                set;
            }
            double Antenna_h
            {
                get;
                set;
            }
            Recorder DataRecorder
            {
                get;
                set;
            }
            Recorder DataRecorderSpaceKey
            {
                get;
                set;
            }
            ICommServer CommunicateServer
            {
                get;
                set;
            }
            ICommServer TransmitServer
            {
                get;
                set;
            }
            double AntennaDatum_x
            {
                get;
                set;
            }
            double AntennaDatum_y
            {
                get;
                set;
            }
            double AntennaDatum_h
            {
                get;
                set;
            }

            /// <summary>
            /// Read-only and separate from INode.Parent; nothing in this contract ties the two
            /// together.
            /// </summary>
            INode Ship { get; }
            void StartSensor();

            void StartTransmitSensor();

            void StartPilingSensor();

            void StopSensor();

            void StopTransmitSensor();

            void StopPilingSensor();

            void SendPilingData(byte[] buff);
        }
    }
}
