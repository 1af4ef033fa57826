/*
 * Declares the motion sensor contract and the data shapes around it: MotionsFormat lists the
 * formats, IMotion adds arm, GPS source, format index and recording settings to ISensor, and
 * inputinfo_t and outputinfo_t are flat structs of doubles sharing B, L and H fields.
 */
namespace GARVIVEX.HydroNav.Common
{
    using GARVIVEX.HydroNav.Communication;
    using GARVIVEX.HydroNav.Composite.ExtraMethod;
    using System.Runtime.CompilerServices;

    public enum MotionsFormat
    {
        DB180,
        DB3900,
        SG012,
        Gyro,
        GyroCarAn,
        GyroCarYPR
    }

    public interface IMotion : ISensor
    {
        double ArmL { get; set; }

        string GpsSource { get; set; }

        string GpsArmAngle { get; set; }

        double ArmAngleY { get; set; }

        MotionsFormat MotionFormat { get; set; }

        int DataFormatIndex { get; set; }

        int ShipMecArmType { get; set; }

        /// <summary>
        /// ISounder declares a RecordeType of the same type, so a class implementing both
        /// interfaces serves both with one property unless it implements one explicitly.
        /// </summary>
        RecordContent RecordeType { get; set; }
    }

    public struct inputinfo_t
    {
        public double azi;
        public double pitch;
        public double roll;
        public double kangle;
        public double h0;
        public double B;
        public double L;
        public double H;
        public double h1;
        public double s;
        public double h4;
    }

    public struct outputinfo_t
    {
        public double h2;
        public double h5;
        public double dh;
        public double d;
        public double Z;
        public double B;
        public double L;
        public double H;
        public double A;
        public double Vx;
        public double Vy;
        public double SlopePitch;
        public double SlopeRoll;
        public double Pitch;
        public double Roll;
    }
}
