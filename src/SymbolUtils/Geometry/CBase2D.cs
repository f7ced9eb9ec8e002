/*
 * Collects 2D curves built from millimetre input into one CurveArray, converting points and
 * lengths to feet through CUnit before calling the Revit Arc, Ellipse and Line factories. Each
 * builder appends its curve and returns true when the shape passes a small size cut. Below the cut
 * it returns false without recording anything. On an exception it adds to errCount, appends the
 * message to errInfo and returns false. Callers read the accumulated array back through curves.
 */
namespace Welvidor.SymbolUtils.Geometry
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Autodesk.Revit.DB;
    using Welvidor.SymbolUtils.Utility;

    /// <summary>
    /// The curve array lives as long as the object and only grows; errInfo likewise keeps every
    /// message, each ended by CR LF.
    /// </summary>
    internal class CBase2D
    {
        // Countain the number of Error
        private int m_errCount;
        // Countain the Error message
        private string m_errorInfo;
        // Stores a set of curves
        private CurveArray m_curveArray;
        // The Revit application, handed on by the caller
        private Autodesk.Revit.ApplicationServices.Application m_revitApp;

        public CBase2D()
        {
            this.m_curveArray = new CurveArray();
        }

        public int errCount
        {
            get
            {
                return this.m_errCount;
            }
        }

        public string errInfo
        {
            get
            {
                return this.m_errorInfo;
            }
        }

        public Autodesk.Revit.ApplicationServices.Application rvtApp
        {
            set
            {
                m_revitApp = value;
            }
        }

        /// <summary>
        /// Returns the field itself rather than a copy, so changes made by the caller show up here
        /// as well.
        /// </summary>
        public CurveArray curves
        {
            get
            {
                return this.m_curveArray;
            }
        }

        /// <summary>
        /// Takes the angles in radians and the centre and radius in millimetres. Each angle is
        /// shifted once by 2π toward the range -2π to 2π. Then, if start is not below end, start
        /// drops by 2π so the sweep runs forward. Example: start 5 and end 1 become start -1.283, a
        /// sweep of 2.283 rad; equal angles give a full 2π sweep.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool newArc(XYZ centerPoint, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
        {
            Curve currentCurve = null;
            CUnit mmToFeet = null;
            try
            {
                mmToFeet = new CUnit();
                currentCurve = null;
                // A single step only: 14 becomes 7.717, which is still above 2π.
                if (startAngle < -6.2831853071795862d)
                {
                    startAngle += 6.2831853071795862d;
                }
                else if (startAngle > 6.2831853071795862d)
                {
                    startAngle -= 6.2831853071795862d;
                }

                if (endAngle < -6.2831853071795862d)
                {
                    endAngle += 6.2831853071795862d;
                }
                else if (endAngle > 6.2831853071795862d)
                {
                    endAngle -= 6.2831853071795862d;
                }

                // The wrap comes after the folding, so that a folded end is wrapped too.
                if (startAngle >= endAngle)
                {
                    startAngle -= 6.2831853071795862d;
                }

                xAxis = xAxis.Normalize();
                yAxis = yAxis.Normalize();
                // Length is measured in millimetres before conversion: radius 0.1 over a sweep of
                // π gives 0.314 and passes the 0.2 cut, while radius 0.05 gives 0.157 and is
                // skipped.
                double arcLength = radius * Math.Abs(endAngle - startAngle);
                if (arcLength > 0.2)
                {
                    // Only the centre and radius are converted; the axes are unit vectors and the
                    // angles stay in radians.
                    currentCurve = Arc.Create(mmToFeet.mmTofeetXYZ(centerPoint), CUnit.mmTofeet(radius), startAngle, endAngle, xAxis, yAxis);
                }

                if (!object.ReferenceEquals(currentCurve, null))
                {
                    this.m_curveArray.Append(currentCurve);
                    return true;
                }

                return false;
            }
            catch (Exception exception)
            {
                this.m_errCount++;
                // Messages are appended, so errInfo grows with each failure.
                this.m_errorInfo = this.m_errorInfo + string.Concat(string.Concat("Unexpected exceptions occur when creating Arc : ", exception.ToString()), "\r\n");

                return false;
            }
        }

        /// <summary>
        /// Three-point arc in millimetres: all three pairwise distances must exceed 0.2 before the
        /// points are converted and passed to Arc.Create; otherwise it returns false and records no
        /// error.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool newArc(XYZ endPoint0, XYZ endPoint1, XYZ pointOnArc)
        {
            Curve curve1 = null;
            CUnit mmToFeet = null;
            try
            {
                mmToFeet = new CUnit();
                curve1 = null;
                double dist1 = endPoint0.DistanceTo(endPoint1);
                double dist2;
                double dist3 = pointOnArc.DistanceTo(endPoint1);
                dist2 = pointOnArc.DistanceTo(endPoint0);
                // The distances are in millimetres and are compared against 0.2 mm.
                if (dist1 > 0.2 && dist3 > 0.2 && dist2 > 0.2)
                {
                    curve1 = Arc.Create(mmToFeet.mmTofeetXYZ(endPoint0), mmToFeet.mmTofeetXYZ(endPoint1), mmToFeet.mmTofeetXYZ(pointOnArc));
                }

                if (!object.ReferenceEquals(curve1, null))
                {
                    this.m_curveArray.Append(curve1);
                    return true;
                }

                return false;
            }
            catch (Exception exception)
            {
                this.m_errCount++;
                this.m_errorInfo = this.m_errorInfo + string.Concat(string.Concat("Unexpected exceptions occur when creating Arc : ", exception.ToString()), "\r\n");


            }
            return false;
        }

        /// <summary>
        /// Built as one closed Arc from 0 to 2π in the world XY plane; a radius of 0.2 or less
        /// returns false and records nothing.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool newCircle(XYZ centerPoint, double radius)
        {
            Curve curve1 = null;
            CUnit mmToFeet = null;
            try
            {
                mmToFeet = new CUnit();
                curve1 = null;
                if (radius > 0.2)
                {
                    curve1 = Arc.Create(mmToFeet.mmTofeetXYZ(centerPoint), CUnit.mmTofeet(radius), 0.0d, 6.2831853071795862d, new XYZ(1d, 0.0d, 0.0d), new XYZ(0.0d, 1d, 0.0d));
                }

                if (!object.ReferenceEquals(curve1, null))
                {
                    this.m_curveArray.Append(curve1);
                    return true;
                }

                return false;
            }
            catch (Exception exception)
            {
                this.m_errCount = this.m_errCount + 1;
                this.m_errorInfo = this.m_errorInfo + string.Concat(string.Concat("Unexpected exceptions occur When Creating Circle : ", exception.ToString()), "\r\n");

            }
            return false;
        }
        /// <summary>
        /// The angle range is folded first and the wrap applied last, as in newArc. Both radii
        /// times the sweep must exceed 0.2.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool newEllipse(XYZ centerPoint, double radiusX, double radiusY, XYZ xVec, XYZ yVec, double startAngle, double endAngle)
        {
            Curve curve1 = null;
            CUnit mmToFeet = null;
            try
            {
                mmToFeet = new CUnit();
                curve1 = null;

                //range must in -2*PI and 2*PI
                if (startAngle < -6.2831853071795862d)
                {
                    startAngle += 6.2831853071795862d;
                }
                else if (startAngle > 6.2831853071795862d)
                {
                    startAngle -= 6.2831853071795862d;
                }

                if (endAngle < -6.2831853071795862d)
                {
                    endAngle += 6.2831853071795862d;
                }
                else if (endAngle > 6.2831853071795862d)
                {
                    endAngle -= 6.2831853071795862d;
                }

                if (startAngle >= endAngle)
                {
                    startAngle -= 6.2831853071795862d;
                }

                // Example: radii 10 and 5 over a sweep of π give 31.4 and 15.7, both past 0.2; a
                // radius of 0.03 over a full 2π gives about 0.19 and is skipped.
                double l1 = radiusX * Math.Abs(endAngle - startAngle);
                double l2 = radiusY * Math.Abs(endAngle - startAngle);

                xVec = xVec.Normalize();
                yVec = yVec.Normalize();

                if ((l1 > 0.2) && (l2 > 0.2))
                {
                    // The radii are converted to feet; the direction vectors were normalized above
                    // and the angles stay in radians.
                    curve1 = Ellipse.Create(mmToFeet.mmTofeetXYZ(centerPoint), CUnit.mmTofeet(radiusX), CUnit.mmTofeet(radiusY), xVec, yVec, startAngle, endAngle);
                }

                if (!object.ReferenceEquals(curve1, null))
                {
                    this.m_curveArray.Append(curve1);
                    return true;
                }

                return false;
            }
            catch (Exception exception)
            {
                this.m_errCount = this.m_errCount + 1;
                this.m_errorInfo = this.m_errorInfo + string.Concat(string.Concat("Unexpected exceptions occur When Creating Ellipse : ", exception.ToString()), "\r\n");


                return false;
            }
        }

        /// <summary>
        /// A segment at or below the cut returns false with errCount unchanged, so only an
        /// exception leaves a trace in errInfo.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool newLine(XYZ endPoint0, XYZ endPoint1)
        {
            Curve curve1 = null;
            CUnit mmToFeet = null;
            try
            {
                mmToFeet = new CUnit();
                double distance = endPoint0.DistanceTo(endPoint1);
                // The distance is in millimetres and is compared against 0.25 mm.
                if(distance > 0.25)
                {
                    curve1 = Line.CreateBound(mmToFeet.mmTofeetXYZ(endPoint0), mmToFeet.mmTofeetXYZ(endPoint1));

                    if (!object.ReferenceEquals(curve1, null))
                    {
                        this.m_curveArray.Append(curve1);
                        return true;
                    }

                    return false;
                }

                return false;
            }
            catch (Exception exception)
            {
                this.m_errCount = this.m_errCount + 1;
                this.m_errorInfo = this.m_errorInfo + string.Concat(string.Concat("Unexpected exceptions occur When Creating Line : ", exception.ToString()), "\r\n");

            }
            return false;
        }

        /// <summary>
        /// Chains consecutive points into lines, so n points make n-1 calls to newLine; fewer than
        /// two points return false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool newPolyLine(List<XYZ> pointList)
        {
            try
            {
                int num;
                XYZ xyz = null;
                XYZ xyz2 = null;
                // A null list throws here and is recorded by the catch below.
                XYZ[] xyzList = pointList.ToArray();
                bool flag = xyzList.Length > 1;

                num = 0;
                while (num < (xyzList.Length - 1))
                {
                    xyz = xyzList[num];
                    xyz2 = xyzList[num + 1];
                    // The non-short-circuit & still calls newLine for every later segment after
                    // one fails, so valid segments are appended even when the result is false.
                    // Example: for points A, B and C where A-B is under 0.25, only B-C is appended
                    // and the method returns false.
                    flag = flag & this.newLine(xyz, xyz2);
                    num++;
                }
                return flag;
            }
            catch (Exception exception)
            {
                this.m_errCount++;
                this.m_errorInfo = this.m_errorInfo + "Unexpected exceptions occur When Creating PolyLine: " + exception.ToString() + "\r\n";
            }
            return false;
        }
    }
}
