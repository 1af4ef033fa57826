/*
 * Moves a sounding from the vessel's geodetic position (B, L in radians, H in metres) to the
 * seabed point reached along the beam, given azimuth, pitch, roll and range. The attitude angles
 * are first pulled toward zero by half the opening angle. They are then turned into an
 * east-north-up vector of length h4+s that points down along the beam. That vector is rotated into
 * ECEF by enu2ecef, added to the ECEF position from blh2ecef, and converted back with ecef2blh.
 * CompensateTerrain is the public entry and adds slope terms; gethnqcoor applies the same geometry
 * without them.
 */
using System;

namespace GARVIVEX.HydroNav.Common
{
    public class DeepCorrectCore
    {
        /* constant --------------------------------------------------------------------*/

        public const double PI = 3.1415926535897932;    /* pi */
        public const double FE_WGS84 = 0.0033528106647474805;    /* earth flattening (WGS84) */
        public const double RE_WGS84 = 6378137.0000;           /* earth semimajor axis (WGS84) (m) */

        //向量内积
        private static double dot(double[] a, double[] b, int n)
        {
            // Sums a[i]*b[i] for indices n-1 down to 0, so n=2 on an XYZ vector gives x²+y², the
            // squared distance from the polar axis.
            double c = 0.0;
            while ((n = n - 1) >= 0) c += a[n]*b[n];
            return c;
        }

        //矩阵相乘
        private static void matmul(char[] tr, int n, int k, int m, double alpha, double[] A, double[] B, double beta, ref double[] C)
        {
            double d;
            int i, j, f;

            // Arrays are column-major, and C is n×k. The first flag picks A or its transpose and
            // the second picks B or its transpose, giving NN=1, NT=2, TN=3, TT=4.
            int NT = tr[0] == 'N' ? (tr[1] == 'N' ? 1 : 2) : (tr[1] == 'N' ? 3 : 4);


            for (i = 0; i < n; i++)
            {
                for (j = 0; j < k; j++)
                {
                    d = 0.0;
                    switch (NT)
                    {
                        case 1:
                            for (f = 0; f < m; f++)
                            {
                                // Skipping zero factors gives the same sum except where the other
                                // factor is infinite or NaN.
                                if (A[i + f * n] != 0.0 && B[f + j * m] != 0.0)
                                    d += A[i + f * n] * B[f + j * m];
                            }
                            break;
                        case 2:
                            for (f = 0; f < m; f++)
                            {
                                if (A[i + f * n] != 0.0 && B[j + f * k] != 0.0)
                                    d += A[i + f * n] * B[j + f * k];
                            }
                            break;
                        case 3:
                            for (f = 0; f < m; f++)
                            {
                                if (A[f + i * m] != 0.0 && B[f + j * m] != 0.0)
                                    d += A[f + i * m] * B[f + j * m];
                            }
                            break;
                        case 4:
                            for (f = 0; f < m; f++)
                            {
                                if (A[f + i * m] != 0.0 && B[j + f * k] != 0.0)
                                    d += A[f + i * m] * B[j + f * k];
                            }
                            break;
                    }
                    // With beta 0, C is written without being read, so its old contents don't
                    // matter; otherwise alpha*AB is added to beta times the old C.
                    if (beta == 0.0)
                    {
                        C[i + j * n] = alpha * d;
                    }
                    else
                    {
                        C[i + j * n] = alpha * d + beta * C[i + j * n];
                    }
                }
            }
        }

        //(B,L)到东北天坐标转换矩阵
        private static void pos2enu(double[] pos, double[] E)
        {
            // E is stored column-major with rows east, north and up, so E times an ECEF vector
            // gives ENU. Its transpose maps ENU back to ECEF.
            double sinp = Math.Sin(pos[0]), cosp = Math.Cos(pos[0]), sinl = Math.Sin(pos[1]), cosl = Math.Cos(pos[1]);

            E[0] = -sinl; E[3] = cosl; E[6] = 0.0;
            E[1] = -sinp * cosl; E[4] = -sinp * sinl; E[7] = cosp;
            E[2] = cosp * cosl; E[5] = cosp * sinl; E[8] = sinp;
        }

        //东北天到ecef变换
        private static void enu2ecef(double[] pos, double[] e, ref double[] r)
        {

            double[] E = new double[9];
            char[] tr = { 'T', 'N' };

            pos2enu(pos, E);

            // Called with "TN", n=3, k=1 and m=3, this gives r[i] = E[3i]e0 + E[3i+1]e1 +
            // E[3i+2]e2. For example, r[0] = -sinl·e - sinp·cosl·n + cosp·cosl·u.
            matmul(tr, 3, 1, 3, 1.0, E, e, 0.0, ref r);
        }

        //(B,L,H) to (X,Y,Z)
        private static void blh2ecef(double[] pos, ref double[] XYZ)
        {
            double sinp = Math.Sin(pos[0]), cosp = Math.Cos(pos[0]), sinl = Math.Sin(pos[1]), cosl = Math.Cos(pos[1]);
            // e2 = f(2-f) is the squared first eccentricity and v is the prime-vertical radius. At
            // the equator sinp=0, so v=RE and X=(RE+h)·cosl.
            double e2 = FE_WGS84 * (2.0 - FE_WGS84), v = RE_WGS84 / Math.Sqrt(1.0 - e2 * sinp * sinp);

            XYZ[0] = (v + pos[2]) * cosp * cosl;
            XYZ[1] = (v + pos[2]) * cosp * sinl;
            XYZ[2] = (v * (1.0 - e2) + pos[2]) * sinp;
        }

        //(X,Y,Z)to(B,L,H)
        private static void ecef2blh(double[] XYZ, ref double[] pos)
        {
            double[] r = XYZ;

            // This inverts blh2ecef by iteration. z starts at the ECEF Z and is corrected by
            // v·e2·sinp until two passes differ by less than 1e-4 m.
            double e2 = FE_WGS84 * (2.0 - FE_WGS84), r2 = dot(r, r, 2), z, zk, v = RE_WGS84, sinp;

            for (z = r[2], zk = 0.0; Math.Abs(z - zk) >= 1E-4; )
            {
                zk = z;
                sinp = z / Math.Sqrt(r2 + z * z);
                v = RE_WGS84 / Math.Sqrt(1.0 - e2 * sinp * sinp);
                z = r[2] + v * e2 * sinp;
            }
            // On the polar axis (x²+y² ≤ 1e-12) latitude is set to ±π/2 by the sign of Z and
            // longitude to 0, which avoids dividing by zero.
            pos[0] = r2 > 1E-12 ? Math.Atan(z / Math.Sqrt(r2)) : (r[2] > 0.0 ? PI / 2.0 : -PI / 2.0);
            pos[1] = r2 > 1E-12 ? Math.Atan2(r[1], r[0]) : 0.0;
            pos[2] = Math.Sqrt(r2 + z * z) - v;
        }

        //获取换能器与GPS天线解算值
        private static int gethnqcoor(inputinfo_t inputinfo, double[] BLHhnq)
        {
            double pitch, azi, roll;
            double[] Enu = new double[3];
            double[] Ru = new double[3];
            double[] xyz2 = new double[3];
            double[] xyz1 = new double[3];
            double[] XYZt = new double[3];
            double[] BLHu = new double[3];
            double kangle = 0.0;/*三维大小*/

            azi = inputinfo.azi;
            pitch = inputinfo.pitch;
            roll = inputinfo.roll;
            kangle = inputinfo.kangle / 2.0;/*开角*/
            // Azimuths above π are wrapped by -2π, so an input in [0, 2π) ends up in (-π, π].
            if (azi > PI) azi -= 2.0 * PI;

            // With an opening angle of 0.2 rad the half-angle is 0.1. A pitch of 0.15 becomes
            // 0.05, and anything within ±0.1 becomes 0. Roll is treated the same way.
            if (pitch > kangle)
            {
                pitch -= kangle;
            }
            else if (pitch < -kangle)
            {
                pitch += kangle;
            }
            else
            {
                pitch = 0.0;
            }

            if (roll > kangle)
            {
                roll -= kangle;
            }
            else if (roll < -kangle)
            {
                roll += kangle;

            }
            else
            {
                roll = 0.0;
            }

            // The vector has length h4+s. Its horizontal part turns with azimuth, and its up
            // component is negative for tilts under 90°.
            Enu[0] = (inputinfo.h4 + inputinfo.s) * (Math.Cos(roll) * Math.Sin(pitch) * Math.Sin(azi) - Math.Sin(roll) * Math.Cos(azi));
            Enu[1] = (inputinfo.h4 + inputinfo.s) * (Math.Cos(roll) * Math.Sin(pitch) * Math.Cos(azi) + Math.Sin(roll) * Math.Sin(azi));
            Enu[2] = -(inputinfo.h4 + inputinfo.s) * Math.Cos(roll) * Math.Cos(pitch);

            BLHu[0] = inputinfo.B;
            BLHu[1] = inputinfo.L;
            BLHu[2] = inputinfo.H;
            // xyz2 is an offset from the vessel in ECEF and xyz1 is the vessel's absolute ECEF
            // position; their sum is the target point.
            enu2ecef(BLHu, Enu, ref xyz2);
            blh2ecef(BLHu, ref xyz1);
            for (int i = 0; i < 3; i++)
            {
                XYZt[i] = xyz1[i] + xyz2[i];
            }
            ecef2blh(XYZt, ref Ru);

            return 1;
        }

        /*海底地形补偿----------------------------------------------------------------*/
        public static int CompensateTerrain(int cnt, ref inputinfo_t inputinfo, ref outputinfo_t outputinfo, double pitchTerr = 0, double rollTerr = 0)
        {
            // inputinfo is passed by ref, and this method sets its roll to 0 and may rescale its
            // pitch. The caller sees both changes, so a second call with the same struct starts
            // from different attitude values.
            double blht = 0, blhh = 0, Azi = 0, Pitch = 0, Roll = 0, u = 0;
            double[] Enu = new double[3];
            double[] Ru = new double[3];
            double[] xyz2 = new double[3];
            double[] xyz1 = new double[3];
            double[] XYZt = new double[3];
            double[] blh = new double[3];
            double kangle = 0.0;/*三维大小*/

            // h2 and h5 are h1 and h4 projected onto the vertical by cos|pitch|·cos|roll|, using
            // the attitude before it is changed below.
            outputinfo.h2 = Math.Cos(Math.Abs(inputinfo.pitch)) * Math.Cos(Math.Abs(inputinfo.roll)) * inputinfo.h1;
            outputinfo.h5 = Math.Cos(Math.Abs(inputinfo.pitch)) * Math.Cos(Math.Abs(inputinfo.roll)) * inputinfo.h4;

            kangle = inputinfo.kangle / 2.0;/*开角*/

            inputinfo.roll = 0;

            // The half opening angle shrinks linearly with range s and vanishes from 500 on. With
            // a half-angle of 0.1 and s=100 it becomes 0.08; with s=250 it becomes 0.05.
            if (inputinfo.s < 500)
            {
                kangle = (kangle) * (1 - (inputinfo.s / 500.0));
            }
            else
            {
                kangle = 0;
            }
            //坡度>45度后线性降低折射
            if (pitchTerr > Math.PI / 4.0)
                inputinfo.pitch = inputinfo.pitch * (1 - (pitchTerr - Math.PI / 4.0) / (Math.PI / 2.0));
            // Beyond 45° of slope, pitch is first scaled by 1-(slope-π/4)/(π/2), which gives a
            // factor of 0.5 at a 90° slope. With kangle 0.08 and pitchTerr 0.1, a pitch of 0.3
            // exceeds 0.18 and gives 0.22, while a pitch of 0.05 lies in the band and gives 0.1.
            if (inputinfo.pitch > kangle + pitchTerr)
            {
                Pitch = inputinfo.pitch - kangle;
            }
            else if (inputinfo.pitch < -kangle + pitchTerr)
            {
                Pitch = inputinfo.pitch + kangle;
            }
            else
            {
                Pitch = 0 + pitchTerr;
            }

            // Roll is always 0 at this point, so the outcome depends only on rollTerr and the
            // depth-reduced opening angle, as for pitch.
            if (inputinfo.roll > kangle + rollTerr)
            {
                Roll = inputinfo.roll - kangle;
            }
            else if (inputinfo.roll < -kangle + rollTerr)
            {
                Roll = inputinfo.roll + kangle;
            }
            else
            {
                Roll = 0 + rollTerr;
            }
            // u is the total tilt from vertical. With Pitch 0.22 and Roll 0, u=0.22, so d and Z ≈
            // 0.976·s.
            u = Math.Acos(Math.Cos(Math.Abs(Pitch)) * Math.Cos(Math.Abs(Roll)));
            outputinfo.A = u;
            outputinfo.d = inputinfo.s * Math.Cos(u);
            outputinfo.Z = outputinfo.d;

            Azi = inputinfo.azi;/*方位角*/
            blht = Pitch;/*水平*/
            blhh = Roll;

            if (Azi > PI) Azi -= 2.0 * PI;

            // The geometry is the same as in gethnqcoor, but uses the slope-adjusted Pitch and
            // Roll.
            Enu[0] = (inputinfo.h4 + inputinfo.s) * (Math.Cos(blhh) * Math.Sin(blht) * Math.Sin(Azi) - Math.Sin(blhh) * Math.Cos(Azi));
            Enu[1] = (inputinfo.h4 + inputinfo.s) * (Math.Cos(blhh) * Math.Sin(blht) * Math.Cos(Azi) + Math.Sin(blhh) * Math.Sin(Azi));
            Enu[2] = -(inputinfo.h4 + inputinfo.s) * Math.Cos(blhh) * Math.Cos(blht);
            blh[0] = inputinfo.B;
            blh[1] = inputinfo.L;
            blh[2] = inputinfo.H;
            enu2ecef(blh, Enu, ref xyz2);
            blh2ecef(blh, ref xyz1);
            for (int i = 0; i < 3; i++)
            {
                XYZt[i] = xyz1[i] + xyz2[i];
            }
            // blh now holds the compensated seabed point and no longer the vessel position; the
            // vessel position is still in inputinfo.
            ecef2blh(XYZt, ref blh);

            // 补偿后测深点的大地坐标 B L H
            outputinfo.B = blh[0];
            outputinfo.L = blh[1];
            outputinfo.H = blh[2];

            // 站心差 Vx Vy
            outputinfo.Vx = 6371 * 1000 * Math.Sin(outputinfo.B - inputinfo.B);
            // Vx and Vy are the north and east offsets from the vessel in metres. They scale the
            // latitude and longitude differences by a fixed 6,371,000 m, with cos B shrinking the
            // longitude term.
            outputinfo.Vy = 6371 * 1000 * Math.Cos(inputinfo.B) * Math.Sin(outputinfo.L - inputinfo.L);

            outputinfo.SlopePitch = pitchTerr;
            outputinfo.SlopeRoll = rollTerr;
            
            outputinfo.Pitch = Pitch;
            outputinfo.Roll = Roll;
            return 1;
        }
    }
}
