/*
 * Checks the coordinate fits in EquationSolverCLR by building targets from known parameters and
 * expecting those parameters back: a four-parameter plane fit and its TGO form about the source
 * centroid, then a constant height shift and a TGO tilted-plane height fit. Each fit fills its
 * parameters and a residual array through ref, and returns false when there are too few points.
 */
using System;
using BellaVia;
using Xunit;

namespace HydroNav.Tests
{
    public class EquationSolverTests
    {
        /// <summary>
        /// Four x, y pairs, interleaved, at coordinates of millions of metres, so even a tiny
        /// rotation or scale moves them by whole metres.
        /// </summary>
        private static readonly double[] Source = { 3000100.0, 500200.0, 3001250.0, 499100.0, 2999020.0, 501730.0, 3000840.0, 502050.0 };

        [Fact]
        public void FourAndTgoParametersComeBackFromPointsMadeWithThem()
        {
            // Rotation r is in radians, and each target is dx, dy plus k times the source point
            // turned by r.
            double dx = 12.5, dy = -7.25, r = 0.0003, k = 1.00002;
            double[] target = new double[Source.Length];
            for (int i = 0; i < Source.Length; i += 2)
            {
                target[i] = dx + k * (Source[i] * Math.Cos(r) - Source[i + 1] * Math.Sin(r));
                target[i + 1] = dy + k * (Source[i] * Math.Sin(r) + Source[i + 1] * Math.Cos(r));
            }
            double a = 0, b = 0, c = 0, d = 0, e = 0, f = 0;
            double[] error = new double[Source.Length];
            Assert.True(EquationSolverCLR.CalFourParams(Source, target, ref a, ref b, ref c, ref d, ref error));
            Assert.Equal(dx, a, 4); Assert.Equal(dy, b, 4); Assert.Equal(r, c, 9); Assert.Equal(k, d, 9);
            Assert.All(error, v => Assert.True(Math.Abs(v) < 1e-4));

            // TGO: the same points about the source centroid give the same rotation and scale.
            Assert.True(EquationSolverCLR.CalTGOHorizAdjParams(Source, target, ref a, ref b, ref c, ref d, ref e, ref f, ref error));
            // The TGO centre is the source mean: x (3000100 + 3001250 + 2999020 + 3000840) / 4 =
            // 3000302.5, y 2003080 / 4 = 500770.
            Assert.Equal(3000302.5, a, 6); Assert.Equal(500770.0, b, 6); Assert.Equal(r, e, 9); Assert.Equal(k, f, 9);
            Assert.Equal(target[0], a + c + f * ((Source[0] - a) * Math.Cos(e) - (Source[1] - b) * Math.Sin(e)), 4);

            // One pair can't fix four unknowns.
            Assert.False(EquationSolverCLR.CalFourParams(new[] { 1.0, 2.0 }, new[] { 3.0, 4.0 }, ref a, ref b, ref c, ref d, ref error));
        }

        [Fact]
        public void VerticalFitsGiveTheirParametersAndResiduals()
        {
            double[] dh = { 1.20, 1.30, 1.10, 1.40 };
            double a = 0;
            double[] error = new double[4];
            Assert.True(EquationSolverCLR.CalFixedVerticalAdjParams(dh, ref a, ref error));
            // 1.25 is the mean of the four height differences; residuals are observed minus
            // fitted, so the third is 1.10 - 1.25 = -0.15.
            Assert.Equal(1.25, a, 9);
            Assert.Equal(-0.15, error[2], 9);

            double[] xy = { 100.0, 200.0, 300.0, 250.0, 150.0, 400.0, 350.0, 380.0 };
            double[] tilted = new double[4];
            for (int i = 0; i < 4; i++) { tilted[i] = 0.8 + 2e-4 * (xy[2 * i] - 225.0) - 3e-4 * (xy[2 * i + 1] - 307.5); }
            double x0 = 0, y0 = 0, c = 0, sx = 0, sy = 0;
            Assert.True(EquationSolverCLR.CalTGOVerticalAdjParams(xy, tilted, ref x0, ref y0, ref c, ref sx, ref sy, ref error));
            // The centre is the mean of the positions (x 900 / 4 = 225, y 1230 / 4 = 307.5), so c
            // is the height shift there and sx, sy are the slopes the heights were made with.
            Assert.Equal(225.0, x0, 9); Assert.Equal(307.5, y0, 9);
            Assert.Equal(0.8, c, 9); Assert.Equal(2e-4, sx, 12); Assert.Equal(-3e-4, sy, 12);
            // Two positions can't fix the three unknowns, so the fit reports failure.
            Assert.False(EquationSolverCLR.CalTGOVerticalAdjParams(new[] { 1.0, 2.0, 3.0, 4.0 }, new[] { 1.0, 2.0 }, ref x0, ref y0, ref c, ref sx, ref sy, ref error));
        }
    }
}
