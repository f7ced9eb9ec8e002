namespace Welvidor.SymbolUtils.Utility
{
    using System;
    using System.Collections.Generic;
    using Autodesk.Revit.DB;

    /// <summary>
    /// Incircle, angle and split calculations on the triangle endPoint0, endPoint1, endPoint2.
    /// </summary>
    internal class CTriangle
    {
        public XYZ centerOfIncentralCircle(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2)
        {
            // Each corner weighs as much as the side opposite it.
            double side0 = endPoint1.DistanceTo(endPoint2);
            double side1 = endPoint2.DistanceTo(endPoint0);
            double side2 = endPoint0.DistanceTo(endPoint1);
            return endPoint0.Multiply(side0).Add(endPoint1.Multiply(side1)).Add(endPoint2.Multiply(side2)).Multiply(1.0 / (side0 + side1 + side2));
        }

        public double radiusOfIncentralCircle(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2)
        {
            double area = endPoint1.Subtract(endPoint0).CrossProduct(endPoint2.Subtract(endPoint0)).GetLength() / 2.0;
            double perimeter = endPoint1.DistanceTo(endPoint2) + endPoint2.DistanceTo(endPoint0) + endPoint0.DistanceTo(endPoint1);
            return 2.0 * area / perimeter;
        }

        /// <summary>
        /// True when no angle is over 90 degrees; a right angle counts as acute.
        /// </summary>
        public bool isAcuteTriangle(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2)
        {
            XYZ[] points = { endPoint0, endPoint1, endPoint2 };
            return cosineAt(points, largestAngle(points)) > -1e-9;
        }

        /// <summary>
        /// Splits the triangle by the altitude from its largest angle into two right triangles,
        /// given as six points, each triangle in the original turning order.
        /// </summary>
        public List<XYZ> divideInToTwo(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2)
        {
            XYZ[] points = { endPoint0, endPoint1, endPoint2 };
            int corner = largestAngle(points);
            XYZ apex = points[corner];
            XYZ next = points[(corner + 1) % 3];
            XYZ last = points[(corner + 2) % 3];
            XYZ side = last.Subtract(next);
            XYZ foot = next.Add(side.Multiply(apex.Subtract(next).DotProduct(side) / side.DotProduct(side)));
            return new List<XYZ> { apex, next, foot, apex, foot, last };
        }

        /// <summary>
        /// Six points: the incircle's touch points on the sides 0-1, 1-2 and 2-0, then the corners
        /// 1, 2 and 0, so that each arc runs from a touch point through a corner to the next one.
        /// </summary>
        public List<XYZ> calcThreeArcs(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2)
        {
            double side0 = endPoint1.DistanceTo(endPoint2);
            double side1 = endPoint2.DistanceTo(endPoint0);
            double side2 = endPoint0.DistanceTo(endPoint1);
            double halfPerimeter = (side0 + side1 + side2) / 2.0;
            // A corner lies as far from both touch points beside it as the half perimeter exceeds
            // the side opposite it.
            XYZ touch01 = endPoint0.Add(endPoint1.Subtract(endPoint0).Normalize().Multiply(halfPerimeter - side0));
            XYZ touch12 = endPoint1.Add(endPoint2.Subtract(endPoint1).Normalize().Multiply(halfPerimeter - side1));
            XYZ touch20 = endPoint2.Add(endPoint0.Subtract(endPoint2).Normalize().Multiply(halfPerimeter - side2));
            return new List<XYZ> { touch01, touch12, touch20, endPoint1, endPoint2, endPoint0 };
        }

        private static double cosineAt(XYZ[] points, int corner)
        {
            XYZ toNext = points[(corner + 1) % 3].Subtract(points[corner]).Normalize();
            XYZ toLast = points[(corner + 2) % 3].Subtract(points[corner]).Normalize();
            return toNext.DotProduct(toLast);
        }

        private static int largestAngle(XYZ[] points)
        {
            int corner = 0;
            for (int i = 1; i < 3; i++)
            {
                if (cosineAt(points, i) < cosineAt(points, corner))
                {
                    corner = i;
                }
            }
            return corner;
        }
    }
}
