namespace Welvidor.SymbolUtils.Utility
{
    using System;
    using Autodesk.Revit.DB;

    /// <summary>
    /// Crossing of bounded lines, and scaling of curves about the origin.
    /// </summary>
    internal class CSupport
    {
        /// <summary>
        /// The point where the two bounded lines cross in the XY plane, or null where they don't.
        /// </summary>
        public XYZ GetIntersection(Line line0, Line line1)
        {
            XYZ start0 = line0.get_EndPoint(0);
            XYZ start1 = line1.get_EndPoint(0);
            XYZ vector0 = line0.get_EndPoint(1).Subtract(start0);
            XYZ vector1 = line1.get_EndPoint(1).Subtract(start1);
            XYZ between = start1.Subtract(start0);
            double denominator = vector0.X * vector1.Y - vector0.Y * vector1.X;
            // Parallel lines don't cross.
            if (Math.Abs(denominator) <= 1e-12 * vector0.GetLength() * vector1.GetLength())
            {
                return null;
            }
            double t0 = (between.X * vector1.Y - between.Y * vector1.X) / denominator;
            double t1 = (between.X * vector0.Y - between.Y * vector0.X) / denominator;
            if (t0 < 0 || t0 > 1 || t1 < 0 || t1 > 1)
            {
                return null;
            }
            return start0.Add(vector0.Multiply(t0));
        }

        /// <summary>
        /// Each curve scaled about the origin by factor.
        /// </summary>
        public CurveArray getScaledCurves(CurveArray curves, double factor, bool isAirArrow, bool isFilled)
        {
            Transform scale = Transform.Identity.ScaleBasis(factor);
            CurveArray scaledCurves = new CurveArray();
            foreach (Curve curve in curves)
            {
                scaledCurves.Append(curve.CreateTransformed(scale));
            }
            return scaledCurves;
        }

        /// <summary>
        /// The scaled curves joined head to tail into one closed loop, a curve turned round where
        /// its end meets the loop. Where they can't form a loop, error gets the reason and the
        /// result is null; error is left as it was otherwise.
        /// </summary>
        public CurveLoop getScaledCurveLoop(CurveArray curves, double factor, bool isAirArrow, bool isFilled, ref string error)
        {
            CurveLoop loop = new CurveLoop();
            XYZ loopEnd = null;
            try
            {
                foreach (Curve curve in this.getScaledCurves(curves, factor, isAirArrow, isFilled))
                {
                    Curve next = curve;
                    if (loopEnd != null && !curve.get_EndPoint(0).IsAlmostEqualTo(loopEnd) && curve.get_EndPoint(1).IsAlmostEqualTo(loopEnd))
                    {
                        next = curve.CreateReversed();
                    }
                    loop.Append(next);
                    loopEnd = next.get_EndPoint(1);
                }
                if (loop.IsOpen())
                {
                    error = "The curves do not close into a loop.\r\n";
                    return null;
                }
                return loop;
            }
            catch (Exception exception)
            {
                error = "The curves can't form a loop: " + exception.Message + "\r\n";
                return null;
            }
        }
    }
}
