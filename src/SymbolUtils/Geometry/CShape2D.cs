/*
 * Builds closed 2D outlines for filled regions (triangles, quadrilaterals, circles, sectors, chord
 * segments and rings) and keeps each one as a CurveArrArray in a shared list. Each newFilled
 * method draws its edges with a fresh CBase2D. Only when all required edges succeed does it wrap
 * that CBase2D's curves as a loop, add it to the list and return true. Failures return false, and
 * errors reported by CBase2D or caught exceptions go into a running count and text log that
 * persist across calls. The four-point polyline reuses the triangle method and splits a
 * self-crossing quadrilateral into two triangles.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;


using Welvidor.SymbolUtils.Creation;
using Welvidor.SymbolUtils.Utility;
using Welvidor.SymbolUtils.Geometry;




namespace Welvidor.SymbolUtils.Geometry
{
	class CShape2D
	{
        /// <summary>
        /// Running total across all calls. A failed shape whose CBase2D reported errors adds one
        /// plus that CBase2D's own count, and a caught exception adds one.
        /// </summary>
        private int m_errCount;
        /// <summary>
        /// Messages are concatenated, each ending in CRLF. The field starts null, which string
        /// concatenation treats as empty.
        /// </summary>
        private string m_errorInfo;

        // The collections to store creation data.
        private List<CurveArrArray> m_shapes;


        public CShape2D()
		{ 
            m_shapes = new List<CurveArrArray>();
		}
        public int errCount
        {
            get
            {
                return m_errCount;
            }
        }

        public string errInfo
        {
            get
            {
                return m_errorInfo;
            }
        }

        /// <summary>
        /// Returns the list itself, so callers read the shapes in creation order and any change
        /// they make is seen by later calls.
        /// </summary>
        public List<CurveArrArray> shapes
        {
            get
            {
                return m_shapes;
            }
        }

        /*
         * Create FilledPolyLine, endPoint0, endPoint1, endPoint2 should be counterclockwise in view of top 
         * 
         */

        public bool newFilledPolyLine(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2)
        {
            bool value;

            CBase2D primitive = null;
            CurveArrArray shapes = null;



            try
            {
                // A fresh CBase2D per call keeps this shape's curves apart from earlier shapes;
                // everything it collects becomes this shape's loop.
                primitive = new CBase2D();

                bool result0;
                bool result1;
                bool result2;

                // The edges run 0 to 1, 1 to 2 and 2 back to 0, each starting where the last
                // ended, so they close one loop. All three are attempted even if an earlier one
                // fails.
                result0 =  primitive.newLine(endPoint0, endPoint1);
                result1 =  primitive.newLine(endPoint1, endPoint2);
                result2 = primitive.newLine(endPoint2, endPoint0);

                // The loop is stored only when every edge was created, so a failed triangle leaves
                // m_shapes unchanged.
                if (result0 && result1 && result2)
                {
                    shapes = new CurveArrArray();
                    //append curve to curveloop by counterclockwise, x by right hand rule 
                    shapes.Append(primitive.curves);
                    m_shapes.Add(shapes);

                    value = true;
                }
                else
                {
                    // A failure with no CBase2D error adds nothing to the log. Otherwise the
                    // header counts as one error on top of CBase2D's own count; for example, a
                    // primitive count of 2 raises m_errCount by 3.
                    if (primitive.errCount > 0)
                    {
                        m_errCount = m_errCount + 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled PolyLine : \r\n";

                        m_errCount = m_errCount + primitive.errCount;
                        m_errorInfo = m_errorInfo + primitive.errInfo;
                    }
                    value = false;
                }



            }
            catch (Exception ex)
            {
                // An exception is logged with its full text and counts as one error.
                m_errCount = m_errCount + 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled PolyLine : " + ex.ToString() + "\r\n";
                value = false;
            }


            return value;
        }

        public bool newFilledPolyLine(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2,XYZ endPoint3)
        {
            bool value;

            try
            {
                // A vertex within 0.1 of the next one, in the same units as the points, is dropped
                // and the rest are drawn as a triangle. Pairs are tested in the order 0-1, 1-2,
                // 2-3, 3-0, and only the first match is used.
                if (endPoint0.DistanceTo(endPoint1) < 0.1)
                {
                    value = newFilledPolyLine(endPoint1, endPoint2, endPoint3);
                }
                else if (endPoint1.DistanceTo(endPoint2) < 0.1)
                {
                    value = newFilledPolyLine(endPoint0, endPoint2, endPoint3);
                }
                else if (endPoint2.DistanceTo(endPoint3) < 0.1)
                {
                    value = newFilledPolyLine(endPoint0, endPoint1, endPoint3);
                }
                else if (endPoint3.DistanceTo(endPoint0) < 0.1)
                {
                    value = newFilledPolyLine(endPoint1, endPoint2, endPoint0);
                }
                else
                {
                    // No adjacent pair is near-coincident, so the method tests whether either pair
                    // of opposite edges crosses, which tells a plain quadrilateral from a
                    // self-crossing one.
                    CSupport support = new CSupport();

                    Line line0 = null;
                    Line line1 = null;
                    bool nonIntersection0;
                    bool nonIntersection1;
                    XYZ pInter = null;
                    XYZ pInter0 = null;
              
                    line0 = null;
                    line1 = null;
                    nonIntersection0 = false;
                    nonIntersection1 = false;
                    pInter = null;
                    // These are opposite edges 0-1 and 2-3. A null result from GetIntersection is
                    // taken to mean they do not meet.
                    line0 = Line.CreateBound(endPoint0, endPoint1);
                    line1 = Line.CreateBound(endPoint2, endPoint3);
                    pInter =  support.GetIntersection(line0, line1);
                    // pInter is overwritten by the second test, so the first crossing point is
                    // kept here for the branch that splits at edges 0-1 and 2-3.
                    pInter0 = pInter;

                    if (pInter == null)
                    {
                        nonIntersection0 = true;
                    }


                    // The second pair of opposite edges is 1-2 and 3-0.
                    line0 = Line.CreateBound(endPoint1, endPoint2);
                    line1 = Line.CreateBound(endPoint3, endPoint0);
                    pInter = support.GetIntersection(line0, line1);

                    if (pInter == null)
                    {
                        nonIntersection1 = true;
                    }


                    // Neither pair crosses, so the four points form one loop of four lines, stored
                    // under the same all-edges-succeed rule as the triangle.
                    if (nonIntersection0 && nonIntersection1)
                    {

                        CBase2D primitive = null;
                        CurveArrArray shapes = null;

                        primitive = new CBase2D();

                        bool result0;
                        bool result1;
                        bool result2;
                        bool result3;

                        result0 = primitive.newLine(endPoint0, endPoint1);
                        result1 = primitive.newLine(endPoint1, endPoint2);
                        result2 = primitive.newLine(endPoint2, endPoint3);
                        result3 = primitive.newLine(endPoint3, endPoint0);

                        if (result0 && result1 && result2 && result3)
                        {
                            shapes = new CurveArrArray();
                            //append curve to curveloop by counterclockwise, x by right hand rule 
                            shapes.Append(primitive.curves);
                            m_shapes.Add(shapes);

                            value = true;
                        }
                        else
                        {
                            if (primitive.errCount > 0)
                            {
                                m_errCount = m_errCount + 1;
                                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled PolyLine : \r\n";

                                m_errCount = m_errCount + primitive.errCount;
                                m_errorInfo = m_errorInfo + primitive.errInfo;
                            }
                            value = false;
                        }
                    }
                    else if (!nonIntersection0 && nonIntersection1)
                    {
                        // Edges 0-1 and 2-3 cross, so the shape is split at the crossing X into
                        // triangles (X,3,0) and (X,1,2). For (0,0),(10,10),(10,0),(0,10), with the
                        // crossing reported at (5,5), this gives (5,5),(0,10),(0,0) and
                        // (5,5),(10,10),(10,0). Each triangle is its own CurveArrArray, and
                        // because of && the second is tried only if the first succeeded.
                        if (newFilledPolyLine(pInter0, endPoint3, endPoint0) && newFilledPolyLine(pInter0, endPoint1, endPoint2))
                        {
                            value = true;
                        }
                        else
                        {
                            value = false;
                        }
                    }
                    else if (nonIntersection0 && !nonIntersection1)
                    {

                        // Edges 1-2 and 3-0 cross instead, giving triangles (X,0,1) and (X,2,3).
                        // Here pInter still holds the point from the second test.
                        if (newFilledPolyLine(pInter, endPoint0, endPoint1) && newFilledPolyLine(pInter, endPoint2, endPoint3))
                        {
                            value = true;
                        }
                        else
                        {
                            value = false;
                        }
                    }
                    else
                    {
                        // Both pairs reported a crossing, so nothing is drawn and no error is
                        // logged.
                        value = false;
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions from Line.CreateBound, GetIntersection or the nested triangle calls
                // end here and count as one error.
                m_errCount = m_errCount + 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled PolyLine : " + ex.ToString() + "\r\n";
                value = false;
            }

            return value;
        }


        /*
        * Create FilledCircle
        * 
        */

        public bool newFilledCircle(XYZ centerPoint, double radius)
        {
            bool value;
            CBase2D primitive = null;
            CurveArrArray shapes = null;

            try
            {
                primitive = new CBase2D();

                bool result;

                // The outline is the single closed curve CBase2D makes for the circle; on success
                // it becomes the only loop of a new CurveArrArray.
                result = primitive.newCircle(centerPoint, radius);

                if (result)
                {
                    shapes = new CurveArrArray();
                     shapes.Append(primitive.curves);
                     m_shapes.Add(shapes);

                    value = true;
                }
                else
                {
                    if (primitive.errCount > 0)
                    {
                        m_errCount = m_errCount + 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled Circle : \r\n";

                        m_errCount = m_errCount + primitive.errCount;
                        m_errorInfo = m_errorInfo + primitive.errInfo;
                    }
                    value = false;
                }



            }
            catch (Exception ex)
            {
                m_errCount = m_errCount + 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled Circle : " + ex.ToString() + "\r\n";
                value = false;
            }


            return value;
        }

        /*
         * Create FilledSector
         * 
         */

        public bool newFilledSector(XYZ centerPoint, double radius, double angle, XYZ xAxis, XYZ yAxis)
        {
            bool value;
            CBase2D primitive = null;
            Curve curve = null;
            CurveArrArray shapes = null;

            XYZ startPoint = null;
            XYZ endPoint = null;

            shapes = null;

            try
            {
                primitive = new CBase2D();

                curve = null;



                // Normalize of x and y
                xAxis = xAxis.Normalize();
                yAxis = yAxis.Normalize();

                // This arc only supplies the end points. It runs from parameter 0 to angle, so it
                // starts at centerPoint plus radius times xAxis. For example, center at the
                // origin, radius 10, angle pi/2 and unit X and Y axes give start (10,0,0) and end
                // (0,10,0).
                curve = Arc.Create(centerPoint, radius, 0, angle, xAxis, yAxis);

                bool result0;
                bool result1;
                bool result2;

                result0 = false;
                result1 = false;
                result2 = false;

                // If no arc is returned, every result stays false and, with no CBase2D error, the
                // call fails without a log entry.
                if (curve != null)
                {
                    startPoint = curve.get_EndPoint(0);
                    endPoint = curve.get_EndPoint(1);

                    // The loop runs out along a radius to the start, along the arc to the end,
                    // then back along a radius to the center, so consecutive curves meet end to
                    // start. newArc gets the same arguments as the arc above, so its ends match
                    // these points.
                    result0 = primitive.newLine(centerPoint, startPoint);


                    result1 = primitive.newArc(centerPoint, radius, 0, angle, xAxis, yAxis);

                    result2 = primitive.newLine(endPoint, centerPoint);
                }

                if (result0 && result1 && result2)
                {
                    shapes = new CurveArrArray();
                    shapes.Append(primitive.curves);

                    m_shapes.Add(shapes);


                    value = true;
                }
                else
                {
                    if (primitive.errCount > 0)
                    {
                        m_errCount = m_errCount + 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled Sector : \r\n";

                        m_errCount = m_errCount + primitive.errCount;
                        m_errorInfo = m_errorInfo + primitive.errInfo;
                    }
                    value = false;
                }



            }
            catch (Exception ex)
            {
                m_errCount = m_errCount + 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled Sector: " + ex.ToString() + "\r\n";
                value = false;
            }

            return value;
        }

        /*
         * Create FilledSegment
         * 
         */

        public bool newFilledSegment(XYZ centerPoint, double radius, double angle, XYZ xAxis, XYZ yAxis)
        {
            bool value;

            CBase2D primitive = null;
            Curve curve = null;
            CurveArrArray shapes = null;

            XYZ startPoint = null;
            XYZ endPoint = null;


            try
            {
                primitive = new CBase2D();

                curve = null;


                // Normalize of x and y
                xAxis = xAxis.Normalize();
                yAxis = yAxis.Normalize();

                curve = Arc.Create(centerPoint, radius, 0, angle, xAxis, yAxis);

                bool result0;
                bool result1;

                result0 = false;
                result1 = false;

                if (curve != null)
                {
                    startPoint = curve.get_EndPoint(0);
                    endPoint = curve.get_EndPoint(1);

                    // The chord from start to end is added first, then the arc with the same
                    // parameters, and together they close a loop bounded by chord and arc.
                    result0 = primitive.newLine(startPoint, endPoint);

                    result1 = primitive.newArc(centerPoint, radius, 0, angle, xAxis, yAxis);
                }

                if (result0 && result1)
                {
                    shapes = new CurveArrArray();
                    shapes.Append(primitive.curves);
                    m_shapes.Add(shapes);

                    value = true;
                }
                else
                {
                    if (primitive.errCount > 0)
                    {
                        m_errCount = m_errCount + 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled Segment : \r\n";

                        m_errCount = m_errCount + primitive.errCount;
                        m_errorInfo = m_errorInfo + primitive.errInfo;
                    }
                    value = false;
                }



            }
            catch (Exception ex)
            {
                m_errCount = m_errCount + 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled Segment : " + ex.ToString() + "\r\n";
                value = false;
            }


            return value;
        }


        /*
         * Create FilledRing
         * 
         */

        public bool newFilledRing(XYZ centerPoint, double radius, double width)
        {
            bool value;
            CBase2D primitive = null;
            CBase2D innerPrimitive = null;
            CurveArrArray shapes = null;

            try
            {
                bool result0;
                bool result1;
                // For example, radius 10 and width 3 give an inner radius of 7.
                double innerRadius = radius - width;

                primitive = new CBase2D();
                innerPrimitive = new CBase2D();

                result0 = primitive.newCircle(centerPoint, radius);
                
                // The inner circle's errors are never merged into the log; if it fails, the stored
                // shape is a plain filled circle.
                result1 = innerPrimitive.newCircle(centerPoint, innerRadius);

                // Success depends only on the outer circle. The outer and the inner circle go into
                // one CurveArrArray as two loops, so the ring is one region with a hole.
                if (result0)
                {
                    shapes = new CurveArrArray();

                    shapes.Append(primitive.curves);
                    if (result1)
                    {
                        shapes.Append(innerPrimitive.curves);
                    }
                    m_shapes.Add(shapes);

                    value = true;
                }
                else
                {
                    // Only the outer circle's errors are reported here.
                    if (primitive.errCount > 0)
                    {
                        m_errCount = m_errCount + 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled Ring : \r\n";

                        m_errCount = m_errCount + primitive.errCount;
                        m_errorInfo = m_errorInfo + primitive.errInfo;
                    }
                    value = false;
                }



            }
            catch (Exception ex)
            {
                m_errCount = m_errCount + 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled Ring : " + ex.ToString() + "\r\n";
                value = false;
            }


            return value;
        }


    }
}
