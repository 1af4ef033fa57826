/*
 * Wraps a native Angle object reached through an unmanaged pointer and exposes its
 * degree/minute/second parts, decimal degrees and radians as getters, setters, conversions and
 * normalizations. Every instance method passes m_pAngle to one Module1 routine and adds no logic
 * of its own. The constructor allocates and initializes the native block. Dispose destroys and
 * frees it, then nulls the pointer. Instance calls therefore belong between construction and
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace CRSCLR
{
    /// <summary>
    /// 角度类
    /// </summary>
    public unsafe partial class AngleCLR : System.IDisposable
    {
        /// <summary>
        /// Owns the native Angle. The constructor sets it once, and Dispose(true) or Free clears it
        /// to null after destroying and deleting the block.
        /// </summary>
        private Angle* m_pAngle;

        public AngleCLR()
        {
            // If AngleConstruct throws, m_pAngle still holds the raw 32-byte block because the assignment has
            // not happened yet, so the catch frees that block and rethrows.
            m_pAngle = (Angle*)(Module1.@new(32u));
            try
            {
                // Starts from 0, 0 and 0.0 with Angle.TOCONVERT.YES. The pointer kept is the one
                // AngleConstruct returns.
                if (m_pAngle != null) m_pAngle = Module1.AngleConstruct(m_pAngle, 0, 0, (double)(0), Angle.TOCONVERT.YES);
                else m_pAngle = null;
            }
            catch (Exception)
            {
                Module1.delete(m_pAngle);
                throw;
            }
        }

        /// <summary>
        /// Releases the same way as Dispose(true): AngleDestroy, then delete, then null, so a
        /// repeated call does nothing.
        /// </summary>
        private void Free()
        {
            if (m_pAngle != null)
            {
                Angle* p = m_pAngle;
                Module1.AngleDestroy(m_pAngle);
                Module1.delete(m_pAngle);
                m_pAngle = null;
            }
        }
        public enum REDUCTION
        {
            _HALFPI2HALFPI = 0,
            _PI2PI = 1,
            _TWOPI = 2
        };

        public enum TOCONVERT
        {
            NO = 0,
            YES = 1
        };

        public enum TYPE
        {
            ANGLE = 1,
            RADIAN = 2
        }

        public enum LATORLON
        {
            LONGITUDE = 0,
            LATITUDE = 1,
            NONE = 2,
            /// <summary>
            /// LONGTITUDE and LAT hold 0 and 1, so they compare equal to LONGITUDE and LATITUDE.
            /// Enum.ToString may print either name for those values.
            /// </summary>
            LONGTITUDE = LONGITUDE,
            LAT = LATITUDE,
            AZIMUTH = 3

        };

        public enum ANGSTYLE
        {
            DMS1 = 0,
            DMS2 = 1,
            ANG = 2,
            DMS = 3
        };

        /// <summary>
        /// 得到PI的值
        /// </summary>
        public static double getPI()
        {
            // Static, so it needs no instance and no native object.
            return Module1.AnglePi();
        }


        /// <summary>
        /// 得到角的度数
        /// </summary>
        public int degree()
        {
            // degree, minute and second each read one part from the native object, with no
            // conversion on this side.
            return Module1.AngleGetDegreePart(m_pAngle);
        }

        /// <summary>
        /// 得到角的分
        /// </summary>
        public int minute()
        {
            return Module1.AngleGetMinute(m_pAngle);
        }

        /// <summary>
        /// 得到角的秒
        /// </summary>
        public double second()
        {
            return Module1.AngleGetSecond(m_pAngle);
        }


        /// <summary>
        /// 得到角的以“度”为单位的浮点数
        /// </summary>
        public double getAngle()
        {
            // getAngle and getRadian read the decimal-degree and radian values the native object
            // holds.
            return Module1.AngleGetDegree(m_pAngle);
        }

        /// <summary>
        /// 得到角的以“弧度”为单位的浮点数
        /// </summary>
        public double getRadian()
        {
            return Module1.AngleGetRadian(m_pAngle);
        }

        /// <summary>
        /// 设置AngleReg度分秒的方法
        /// </summary>
        public void setAngleReg(int degree, int minute, double second)
        {
            // Writes all three parts in one call. setDegree, setMinute and setSecond below change
            // only the part passed.
            Module1.AngleSetDms(m_pAngle, degree, minute, second);
        }


        /// <summary>
        /// 设置AngleReg 度
        /// </summary>
        public void setDegree(int degree)
        {
            Module1.AngleSetDegreePart(m_pAngle, degree);
        }

        /// <summary>
        /// 设置AngleReg 分
        /// </summary>
        public void setMinute(int minute)
        {
            Module1.AngleSetMinute(m_pAngle, minute);
        }

        /// <summary>
        /// 设置AngleReg 秒
        /// </summary>
        public void setSecond(double second)
        {
            Module1.AngleSetSecond(m_pAngle, second);
        }

        /// <summary>
        /// 设置角度
        /// </summary>
        public void setAngle(double angle)
        {
            // No setter here runs a conversion afterwards. Keeping the degree, DMS and radian
            // values in step is up to the caller, who picks one of the conversion methods below.
            Module1.AngleSetDegree(m_pAngle, angle);
        }

        /// <summary>
        /// 设置弧度
        /// </summary>
        public void setRadian(double radian)
        {
            Module1.AngleSetRadian(m_pAngle, radian);
        }

        /// <summary>
        /// Each conversion returns nothing and acts on the native object through the Module1
        /// routine it calls.
        /// </summary>
        public void regToAngle()
        {
            Module1.AngleDmsToDegree(m_pAngle);
        }

        public void angleToReg()
        {
            Module1.AngleDegreeToDms(m_pAngle);
        }

        public void angleToRadian()
        {
            Module1.AngleDegreeToRadian(m_pAngle);
        }

        public void radianToAngle()
        {
            Module1.AngleRadianToDegree(m_pAngle);
        }

        public void regToRadian()
        {
            Module1.AngleDmsToRadian(m_pAngle);
        }

        public void radianToReg()
        {
            Module1.AngleRadianToDms(m_pAngle);
        }

        public double regToDms()
        {
            // The only conversion here that returns a result: the double from AngleToPackedDms.
            return Module1.AngleToPackedDms(m_pAngle);
        }

        /// <summary>
        /// 规范化
        /// </summary>
        public void regularization()
        {
            // The three normalizations forward to separate native routines for the DMS, degree and
            // radian forms.
            Module1.AngleNormalizeDms(m_pAngle);
        }

        /// <summary>
        /// 角度规范化
        /// </summary>
        public void angleRegularization()
        {
            Module1.AngleNormalizeDegree(m_pAngle);
        }

        /// <summary>
        /// 弧度规范化
        /// </summary>
        public void radianRegularization()
        {
            Module1.AngleNormalizeRadian(m_pAngle);
        }

        #region IDisposable 成员

        /// <summary>
        /// Releases only when A_0 is true. With false the native object is left alone.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                if (m_pAngle != null)
                {
                    Angle* p = m_pAngle;
                    Module1.AngleDestroy(m_pAngle);
                    Module1.delete(m_pAngle);
                    m_pAngle = null;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize after Dispose(true) stops the GC from finalizing an object that is
            // already released.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
