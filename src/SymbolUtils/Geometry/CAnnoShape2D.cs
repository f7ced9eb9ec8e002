/*
 * Builds filled 2D annotation shapes (triangles, quads, circles, sectors, segments and rings) as
 * Revit curve loops, using outlines plus either inscribed arcs or evenly spaced hatch lines to
 * suggest a fill. Each public method draws its curves into one or more helper CBase2D objects and
 * appends their CurveArray collections to a shared shape list. The quad methods reduce their input
 * to triangles, either by dropping a near-duplicate corner, cutting along an inside diagonal, or
 * splitting a crossed quad at the crossing point, and then recurse into the triangle overloads.
 * Failures never throw to the caller: each method returns false and adds to a running error count
 * and message text that accumulate across calls. rvtApp and isAirArrow should be set before
 * drawing, because every helper takes the application and the hatch spacing reads the flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;

using Welvidor.SymbolUtils.Utility;

namespace Welvidor.SymbolUtils.Geometry
{
    class CAnnoShape2D
    {
        // -- [Attribute] -- //
        int m_errCount;
        /// <summary>
        /// Error state shared by every drawing method; neither field is reset by the code shown, so
        /// the count and the "\r\n"-separated message text grow over the object's lifetime. Nested
        /// helper errors are added on top of the method's own count of one.
        /// </summary>
        string m_errorInfo;

        /// <summary>
        /// Handed to each CBase2D helper before it draws; it stays null until the rvtApp setter is
        /// called.
        /// </summary>
        Autodesk.Revit.ApplicationServices.Application m_revitApp;

        /// <summary>
        /// Output of all successful calls, in call order; one call may append several CurveArray
        /// entries (a sector adds up to three, a split quad adds one per triangle).
        /// </summary>
        List<CurveArray> m_shapes;

        bool m_isStatic2D;
        /// <summary>
        /// When true, the hatch spacing in the filled-triangle and ring methods is fixed at 5.0
        /// instead of being scaled by scaleFactor.
        /// </summary>
        bool m_isAirArrow;

        public Autodesk.Revit.ApplicationServices.Application rvtApp
        {
            set
            {
                m_revitApp = value;
            }
        }

        public bool isStatic2D
        {
            // Marshals the bool as a single byte when the setter is reached through interop.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_isStatic2D = value;
            }
        }

        public bool isAirArrow
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_isAirArrow = value;
            }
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

        public List<CurveArray> shapes
        {
            get
            {
                return m_shapes;
            }
        }
      
        // -- [Constructor] -- //
        public CAnnoShape2D()
        {
            // Starts empty so methods can append without a null check; the list is exposed by
            // reference through shapes.
            m_shapes = new List<CurveArray>();
        }

        // -- [Methods] -- //
        // * Basic shape
        // 	- filled triangle
        // 	- filled sector
        // 	- filled circle
        // 	- filled segment
        // 	- filled ring

        private bool createTriangle(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2)
        {
            // Draws an acute triangle as its incircle plus three arcs taken from calcThreeArcs,
            // and adds all of them as one CurveArray.
            CBase2D trgl = null;

            try
            {
                trgl = new CBase2D();

                trgl.rvtApp = m_revitApp;

                CTriangle tg = new CTriangle();
                XYZ[] tmpThreeArcPt; //6
                // 1calculate the center of the circle
                XYZ centerPoint2D = tg.centerOfIncentralCircle(endPoint0, endPoint1, endPoint2);

                // 2 draw a annular
                double rd1 = tg.radiusOfIncentralCircle(endPoint0, endPoint1, endPoint2);
                // The circle's success is not checked; only the three arcs decide the result.
                trgl.newCircle(centerPoint2D, rd1);

                // find three arc
                tmpThreeArcPt = tg.calcThreeArcs(endPoint0, endPoint1, endPoint2).ToArray();

                // 3 create three arcs .
                Boolean result = false;
                // The arc points must come as exactly six: three start points followed by three
                // middle points. Any other count returns false without recording an error.
                if (tmpThreeArcPt.Length == 6)
                {
                    result = true;
                    short i3 = 0;
                    short j3 = 0;
                    short k3 = 0;
                    for (i3 = 0; i3 < 3; i3++)
                    {
                        // j3 wraps to the next start point and k3 picks the matching middle point;
                        // for i3 = 2 the arc uses points 2, 0 and 5.
                        j3 = (short)(i3 + 1);
                        k3 = (short)(i3 + 3);
                        if (j3 > 2)
                            j3 = (short)(j3 - 3);
                        // newArc is called before the && so all three arcs are attempted even
                        // after one fails.
                        result = trgl.newArc(tmpThreeArcPt[i3], tmpThreeArcPt[j3], tmpThreeArcPt[k3]) && result;
                    }

                    // The shape is added only when all three arcs succeeded; a failure is logged
                    // only if the helper itself recorded errors.
                    if (result)
                        m_shapes.Add(trgl.curves);
                    else if (trgl.errCount > 0)
                    {
                        m_errCount += 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Triangle : \r\n";
                        m_errCount += trgl.errCount;
                        m_errorInfo += trgl.errInfo;
                    }
                }

                return result;
            }
            catch (Exception err)
            {
                m_errCount += 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Triangle : " + err.ToString() + "\r\n";
                return false;
            }
        }

        private CBase2D filledTriangle(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2, double scaleFactor)
        {
            // Builds a hatched triangle: three outline lines plus lines fanned from one corner to
            // points spaced along the opposite, shortest side. The helper is returned without
            // being added to m_shapes, so the caller decides whether to keep it.
            CBase2D tri = null;
            XYZ tpf = null;

            try
            {
                tri = new CBase2D();

                tri.rvtApp = m_revitApp;

                tri.newLine(endPoint0, endPoint1);
                tri.newLine(endPoint1, endPoint2);
                tri.newLine(endPoint2, endPoint0);

                // Picks the shortest side as the hatch base: tpt and mpt are its ends and opt is
                // the opposite corner. Strict < keeps the earlier side on a tie.
                double minDist = endPoint0.DistanceTo(endPoint1);
                XYZ tpt = endPoint0;
                XYZ mpt = endPoint1;
                XYZ opt = endPoint2;

                if (endPoint1.DistanceTo(endPoint2) < minDist)
                {
                    minDist = endPoint1.DistanceTo(endPoint2);
                    tpt = endPoint1;
                    mpt = endPoint2;
                    opt = endPoint0;
                }

                if (endPoint2.DistanceTo(endPoint0) < minDist)
                {
                    minDist = endPoint2.DistanceTo(endPoint0);
                    tpt = endPoint2;
                    mpt = endPoint0;
                    opt = endPoint1;
                }

                // Array an array of uniformly distributed points
                double minPostDist = 0.03 * scaleFactor;
                // Hatch spacing is 0.03 per unit of scaleFactor, or a fixed 5.0 for air arrows.
                if (m_isAirArrow == true)
                {
                    minPostDist = 5.0; //[mm]
                }
                // Math.Round rounds halves to even; with minDist 0.3 and spacing 0.03, postCount
                // is 10, and the loop draws 9 lines to points 0.03 through 0.27 from tpt. When
                // postCount is 0 or 1 only the outline is drawn.
                int postCount = (int)Math.Round(minDist / minPostDist);

                tpf = mpt.Subtract(tpt);
                tpf = tpf.Normalize();
                XYZ tmpPt, tpt3;
                // A fresh copy of the start point is used, so later steps move from it without
                // changing tpt.
                tmpPt = new XYZ(tpt.X, tpt.Y, tpt.Z);

                for (int jj = 0; jj < (postCount -1); jj++)
                {
                    tpt3 = tmpPt.Add(tpf.Multiply(minPostDist));
                    tri.newLine(opt, tpt3);
                    tmpPt = tpt3;
                }
                // The exception path returns null, which callers must handle.
                if (tri != null)
                    return tri;
                else
                {
                    if (tri.errCount > 0)
                    {
                        m_errCount += 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Sector Filled Triangle : \r\n";
                        m_errCount += tri.errCount;
                        m_errorInfo += tri.errInfo;
                    }
                    return null;
                }
            }
            catch (Exception err)
            {
                m_errCount += 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Sector Filled Triangle: " + err.ToString() + "\r\n";
                return null;
            }
        }

        public bool newFilledPolyLine(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2)
        {
            try
            {
                CTriangle tg = new CTriangle();
                // Acute triangles are drawn directly; others are split in two by divideInToTwo and
                // each half is handled recursively, so the result is true only when every piece
                // succeeds.
                if (tg.isAcuteTriangle(endPoint0, endPoint1, endPoint2))
                {
                    return createTriangle(endPoint0, endPoint1, endPoint2);
                }


                // Expects six points: the first triangle in slots 0 to 2 and the second in slots 3
                // to 4 to 5.
                XYZ[] twoTriangles = tg.divideInToTwo(endPoint0, endPoint1, endPoint2).ToArray();
                Boolean result0 = newFilledPolyLine(twoTriangles[0], twoTriangles[1], twoTriangles[2]);
                // The second half is not attempted when the first fails, but shapes the first half
                // already added stay in m_shapes.
                if (result0 && newFilledPolyLine(twoTriangles[3], twoTriangles[4], twoTriangles[5]))
                    return true;
                else
                    return false;
            }
            catch (Exception err)
            {
                m_errCount += 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation  Filled PolyLine : " + err.ToString() + "\r\n";
                return false;
            }
        }

        public bool newFilledPolyLine(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2, XYZ endPoint3)
        {
            try
            {
                // Fills a four-point shape by reducing it to triangles. First, two neighbouring
                // corners closer than 0.1 are treated as one and the shape is drawn as the
                // remaining triangle; the checks run in order, so only the first close pair found
                // is dropped.
                CSupport cs = new CSupport();

                // 0. point3 与点0、1、2的关系判断
                if (endPoint0.DistanceTo(endPoint1) < 0.1)
                    return newFilledPolyLine(endPoint1, endPoint2, endPoint3);
                if (endPoint1.DistanceTo(endPoint2) < 0.1)
                    return newFilledPolyLine(endPoint0, endPoint2, endPoint3);
                if (endPoint2.DistanceTo(endPoint3) < 0.1)
                    return newFilledPolyLine(endPoint0, endPoint1, endPoint3);
                // Corner 3 is dropped here, and the triangle keeps the order 1, 2, 0.
                if (endPoint3.DistanceTo(endPoint0) < 0.1)
                    return newFilledPolyLine(endPoint1, endPoint2, endPoint0);

                // 1. endPoint0 and endPoint1; endPoint2 endPoint3
                // 2. endPoint1 and endPoint2; point3 and point4
                Line L01, L23, L12, L34;

                L01 = null;
                L23 = null;
                Boolean result01 = false;
                Boolean result12 = false;
                XYZ intersectPoint = null;

                // Opposite sides 0-1 and 2-3 are tested first; a null result from GetIntersection
                // means they do not cross.
                L01 = Line.CreateBound(endPoint0, endPoint1);
                L23 = Line.CreateBound(endPoint2, endPoint3);
                intersectPoint = cs.GetIntersection(L01, L23);
                if (intersectPoint == null)
                    result01 = true;

                L12 = Line.CreateBound(endPoint1, endPoint2);
                L34 = Line.CreateBound(endPoint3, endPoint0);
                // If sides 1-2 and 3-0 cross, that point replaces the one from the first test and
                // is used for the split.
                XYZ intersectPoint12 = cs.GetIntersection(L12, L34);
                if (intersectPoint12 == null)
                    result12 = true;
                else
                    intersectPoint = intersectPoint12;

                // When no sides cross, the quad is split along the diagonal 2-0 into two
                // triangles, or along 1-3 when points 1 and 3 are not on opposite sides of 2-0,
                // since then corner 1 or 3 is reflex and 2-0 runs outside the quad.
                XYZ diagonal = endPoint2.Subtract(endPoint0);
                // For corners 0 = (0,0), 1 = (1,0), 2 = (1,1), 3 = (0,1), the diagonal is (1,1);
                // the Z values are -1 for corner 1 and 1 for corner 3, whose product is negative,
                // so the square is cut along 2-0. Only Z is used, so the test works on the XY
                // projection.
                bool isDiagonal20Inside = diagonal.CrossProduct(endPoint1.Subtract(endPoint0)).Z * diagonal.CrossProduct(endPoint3.Subtract(endPoint0)).Z < 0;
                if (result01 && result12 && !isDiagonal20Inside)
                {
                    if (newFilledPolyLine(endPoint1, endPoint2, endPoint3) && newFilledPolyLine(endPoint3, endPoint0, endPoint1))
                        return true;
                    else
                        return false;
                }
                else if (result01 && result12)
                {
                    if (newFilledPolyLine(endPoint0, endPoint1, endPoint2) && newFilledPolyLine(endPoint2, endPoint3, endPoint0))
                        return true;
                    else
                        return false;
                }
                else if ((result01 == false) && (result12 == true))
                {
                    // Sides 0-1 and 2-3 cross, forming a bow-tie; each lobe is one triangle with
                    // the crossing point as a corner.
                    if (newFilledPolyLine(intersectPoint, endPoint3, endPoint0) && newFilledPolyLine(intersectPoint, endPoint1, endPoint2))
                        return true;
                    else
                        return false;
                }
                else if (result01 && (result12 == false))
                {
                    // Sides 1-2 and 3-0 cross; the lobes are the crossing point with 0-1 and with
                    // 2-3.
                    if (newFilledPolyLine(intersectPoint, endPoint0, endPoint1) && newFilledPolyLine(intersectPoint, endPoint2, endPoint3))
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception err)
            {
                m_errCount += 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled PolyLine : " + err.ToString() + "\r\n";
                return false;
            }

            // Reached when both pairs of opposite sides cross; no shape is drawn and no error is
            // recorded.
            return false;
        }

        public bool newFilledPolyLineBYLine(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2, double scaleFactor)
        {
            CBase2D tri = null;
            XYZ tpf = null;

            try
            {
                // Same hatching as filledTriangle, but the result goes straight into m_shapes and
                // the method returns a success flag.
                tri = new CBase2D();

                tri.rvtApp = m_revitApp;

                tri.newLine(endPoint0, endPoint1);
                tri.newLine(endPoint1, endPoint2);
                tri.newLine(endPoint2, endPoint0);

                double minDist = endPoint0.DistanceTo(endPoint1);
                XYZ tpt = endPoint0;
                XYZ mpt = endPoint1;
                XYZ opt = endPoint2;

                if (endPoint1.DistanceTo(endPoint2) < minDist)
                {
                    minDist = endPoint1.DistanceTo(endPoint2);
                    tpt = endPoint1;
                    mpt = endPoint2;
                    opt = endPoint0;
                }

                if (endPoint2.DistanceTo(endPoint0) < minDist)
                {
                    minDist = endPoint2.DistanceTo(endPoint0);
                    tpt = endPoint2;
                    mpt = endPoint0;
                    opt = endPoint1;
                }

                // Array an array of uniformly distributed points
                double minPostDist = 0.03 * scaleFactor;
                if(m_isAirArrow == true)
                {
                    minPostDist = 5.0; //[mm]
                }
                int postCount = (int)Math.Round(minDist / minPostDist);

                tpf = mpt.Subtract(tpt);
                tpf = tpf.Normalize();
                XYZ tmpPt, tpt3;
                tmpPt = new XYZ(tpt.X, tpt.Y, tpt.Z);

                for (int jj = 0; jj < (postCount - 1); jj++)
                {
                    tpt3 = tmpPt.Add(tpf.Multiply(minPostDist));
                    tri.newLine(opt, tpt3);
                    tmpPt = tpt3;
                }
                if (tri != null)
                {
                    // One CurveArray holds both the outline and the hatch lines of this triangle.
                    m_shapes.Add(tri.curves);
                    return true;
                }
                else
                {
                    if (tri.errCount > 0)
                    {
                        m_errCount += 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled PolyLine By Line : \r\n";
                        m_errCount += tri.errCount;
                        m_errorInfo += tri.errInfo;
                    }
                    return false;
                }
            }
            catch (Exception err)
            {
                m_errCount += 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled PolyLine By Line : " + err.ToString() + "\r\n";
                return false;
            }
        }

        public bool newFilledPolyLineBYLine(XYZ endPoint0, XYZ endPoint1, XYZ endPoint2, XYZ endPoint3, double scaleFactor)
        {
            try
            {
                // Same reduction as the four-point newFilledPolyLine, except each triangle is
                // hatched with lines at scaleFactor spacing instead of drawn with arcs.
                CSupport cs = new CSupport();

                // 0. point3 与点0、1、2的关系判断
                if (endPoint0.DistanceTo(endPoint1) < 0.1)
                    return newFilledPolyLineBYLine(endPoint1, endPoint2, endPoint3, scaleFactor);
                if (endPoint1.DistanceTo(endPoint2) < 0.1)
                    return newFilledPolyLineBYLine(endPoint0, endPoint2, endPoint3, scaleFactor);
                if (endPoint2.DistanceTo(endPoint3) < 0.1)
                    return newFilledPolyLineBYLine(endPoint0, endPoint1, endPoint3, scaleFactor);
                if (endPoint3.DistanceTo(endPoint0) < 0.1)
                    return newFilledPolyLineBYLine(endPoint1, endPoint2, endPoint0, scaleFactor);

                // 1. endPoint0 and endPoint1; endPoint2 endPoint3
                // 2. endPoint1 and endPoint2; point3 and point4
                Line L01, L23, L12, L34;

                L01 = null;
                L23 = null;
                Boolean result01 = false;
                Boolean result12 = false;
                XYZ intersectPoint = null;

                L01 = Line.CreateBound(endPoint0, endPoint1);
                L23 = Line.CreateBound(endPoint2, endPoint3);
                // A crossing of sides 0-1 and 2-3 marks a bow-tie; the later test of 1-2 against
                // 3-0 can overwrite the point.
                intersectPoint = cs.GetIntersection(L01, L23);
                if (intersectPoint == null)
                    result01 = true;

                L12 = Line.CreateBound(endPoint1, endPoint2);
                L34 = Line.CreateBound(endPoint3, endPoint0);
                XYZ intersectPoint12 = cs.GetIntersection(L12, L34);
                if (intersectPoint12 == null)
                    result12 = true;
                else
                    intersectPoint = intersectPoint12;

                // As in newFilledPolyLine, the quad is split along 1-3 when 2-0 runs outside it.
                XYZ diagonal = endPoint2.Subtract(endPoint0);
                // Negative product means corners 1 and 3 lie on opposite sides of 0-2, so that
                // diagonal is inside the quad.
                bool isDiagonal20Inside = diagonal.CrossProduct(endPoint1.Subtract(endPoint0)).Z * diagonal.CrossProduct(endPoint3.Subtract(endPoint0)).Z < 0;
                if (result01 && result12 && !isDiagonal20Inside)
                {
                    if (newFilledPolyLineBYLine(endPoint1, endPoint2, endPoint3, scaleFactor) && newFilledPolyLineBYLine(endPoint3, endPoint0, endPoint1, scaleFactor))
                        return true;
                    else
                        return false;
                }
                else if (result01 && result12)
                {
                    if (newFilledPolyLineBYLine(endPoint0, endPoint1, endPoint2, scaleFactor) && newFilledPolyLineBYLine(endPoint2, endPoint3, endPoint0, scaleFactor))
                        return true;
                    else
                        return false;
                }
                else if ((result01 == false) && (result12 == true))
                {
                    if (newFilledPolyLineBYLine(intersectPoint, endPoint3, endPoint0, scaleFactor) && newFilledPolyLineBYLine(intersectPoint, endPoint1, endPoint2, scaleFactor))
                        return true;
                    else
                        return false;
                }
                else if (result01 && (result12 == false))
                {
                    if (newFilledPolyLineBYLine(intersectPoint, endPoint0, endPoint1, scaleFactor) && newFilledPolyLineBYLine(intersectPoint, endPoint2, endPoint3, scaleFactor))
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception err)
            {
                m_errCount += 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled PolyLine By Line : " + err.ToString() + "\r\n";
                return false;
            }

            // Reached when both pairs of opposite sides cross; returns false without logging.
            return false;
        }


        public bool newFilledCircle(XYZ centerPoint, double radius)
        {
            CBase2D fdc = null;

            try
            {
                // Draws one circle as a single CurveArray; the fill comes only from how the caller
                // uses the loop.
                fdc = new CBase2D();
                fdc.rvtApp = m_revitApp;

                bool result = fdc.newCircle(centerPoint, radius);

                if (result)
                {
                    // Added only when newCircle reports success.
                    m_shapes.Add(fdc.curves);
                    return true;
                }
                else
                {
                    if (fdc.errCount > 0)
                    {
                        m_errCount += 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Circle : \r\n";
                        m_errCount += fdc.errCount;
                        m_errorInfo += fdc.errInfo;
                    }
                    return false;
                }
            }
            catch (Exception err)
            {
                m_errCount += 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Circle: " + err.ToString() + "\r\n";
                return false;
            }
        }

        public bool newFilledSector(XYZ centerPoint, double radius, double angle, XYZ xAxis, XYZ yAxis, double scaleFactor)
        {
            CBase2D sec = null;
            CBase2D sec2 = null;
            CBase2D sec3 = null;
            Boolean secBo = false;

            Arc arc = null;


            try
            {

                // All three helpers start empty, so sec3 stays empty for spans below pi and the
                // check before adding sec3 skips it.
                sec = new CBase2D();
                sec2 = new CBase2D();
                sec3 = new CBase2D();

                sec.rvtApp = m_revitApp;

                // Below pi, one arc is drawn plus the triangle between the center and the arc
                // ends. Otherwise the arc is drawn in two halves split at half the angle, since
                // one arc is not used for that span, and each half gets its own triangle.
                if (angle < CUnit.pi)
                {
                    // sec draws the visible arc; Arc.Create below builds the same arc again only
                    // to read its end points.
                    secBo = sec.newArc(centerPoint, radius, 0, angle, xAxis, yAxis);

                    //get arc.endPoint
                    arc = Autodesk.Revit.DB.Arc.Create(centerPoint, radius, 0d, angle,
                                               xAxis, yAxis);
                    if (arc != null)
                    {
                        sec2 = filledTriangle(centerPoint, arc.get_EndPoint(0), arc.get_EndPoint(1), scaleFactor);
                    }
                    else
                    {
                        m_errCount += 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Sector : \r\n";
                    }
                }
                else
                {
                    // For angle 3π/2 the halves run from 0 to 3π/4 and from 3π/4 to 3π/2.
                    double halfAngle = angle / 2;
                    secBo = sec.newArc(centerPoint, radius, 0, halfAngle, xAxis, yAxis);
                    if (secBo)
                    {
                        // Only this second arc's result decides secBo from here on.
                        secBo = sec.newArc(centerPoint, radius, halfAngle, angle, xAxis, yAxis);

                        //get arc.endPoint
                        arc = Autodesk.Revit.DB.Arc.Create(centerPoint, radius, 0d, angle,
                                           xAxis, yAxis);
                        if (arc != null)
                        {
                            // The two fill triangles meet at the arc's middle point, so the span
                            // from 0 to angle is filled whole.
                            XYZ midPoint = arc.Evaluate(0.5, true);
                            // Evaluate with normalized parameter 0.5 gives the point at half the
                            // span along the arc.
                            sec2 = filledTriangle(centerPoint, arc.get_EndPoint(0), midPoint, scaleFactor);
                            sec3 = filledTriangle(centerPoint, midPoint, arc.get_EndPoint(1), scaleFactor);
                        }
                        else
                        {
                            m_errCount += 1;
                            m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Sector : \r\n";
                        }
                    }
                    else
                    {
                        m_errCount += 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Sector : \r\n";
                    }
                }

                // Shapes are added only when the arcs succeed and the fill triangle has curves.
                // sec2 is null when filledTriangle fails, and then this test throws and the catch
                // records the error. sec3 holds curves only for a span of pi or more.
                if (secBo && !(sec2.curves.IsEmpty))
                {
                    // sec, sec2 and sec3 are added as separate CurveArrays, so one sector adds two
                    // or three shapes.
                    m_shapes.Add(sec.curves);
                    m_shapes.Add(sec2.curves);
                    if (!(sec3.curves.IsEmpty))
                    {
                        m_shapes.Add(sec3.curves);
                    }
                    return true;
                }
                else
                {
                    // Helper errors, sec2's included, are copied only when sec recorded errors
                    // itself.
                    if (sec.errCount > 0)
                    {
                        m_errCount += 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Sector : \r\n";
                        m_errCount += sec.errCount;
                        m_errorInfo += sec.errInfo;
                        m_errCount += sec2.errCount;
                        m_errorInfo += sec2.errInfo;
                    }
                    return false;
                }
            }
            catch (Exception err)
            {
                m_errCount += 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Sector : " + err.ToString() + "\r\n";
                return false;
            }

        }

        public bool newFilledSegment(XYZ centerPoint, double radius, double angle, XYZ xAxis, XYZ yAxis)
        {
            CBase2D seg = null;

            try
            {
                seg = new CBase2D();
                seg.rvtApp = m_revitApp;

                // Only the arc from 0 to angle in the given axes is drawn; no chord or fill lines
                // are added here.
                bool result = seg.newArc(centerPoint, radius, 0, angle, xAxis, yAxis);

                if (result)
                {
                    m_shapes.Add(seg.curves);
                    return true;
                }
                else
                {
                    if (seg.errCount > 0)
                    {
                        m_errCount += 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Segment : \r\n";
                        m_errCount += seg.errCount;
                        m_errorInfo += seg.errInfo;
                    }
                    return false;
                }
            }
            catch (Exception err)
            {
                m_errCount += 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Segment : " + err.ToString() + "\r\n";
                return false;
            }

        }

        /// <summary>
        /// 创建指定宽度的 filled ring 形状
        /// </summary>
        /// <param name="centerPoint"></param>
        /// <param name="radius"></param>
        /// <param name="width"></param>
        /// <param name="scaleFactor"></param>
        /// <returns></returns>
        public bool newFilledRing(XYZ centerPoint, double radius, double width, double scaleFactor)
        {
            CBase2D ring = null;
            double tpStep;
            int jj;
            XYZ tpt0, tpt1;
            Curve tpc0, tpc1;

            tpc0 = null;
            tpt0 = null;
            tpt1 = null;
            double tmpRadius;
            try
            {
                // The inner radius is radius minus width; any exception from a non-positive inner
                // radius in Arc.Create is recorded by the catch.
                tmpRadius = radius - width;

                ring = new CBase2D();

                ring.rvtApp = m_revitApp;

                // These full-turn arcs in the world XY basis are used only for evaluating points;
                // the visible circles come from newCircle below.
                tpc0 = Autodesk.Revit.DB.Arc.Create(centerPoint, radius, 0, (2 * CUnit.pi),
                   new XYZ(1, 0, 0), new XYZ(0, 1, 0));

                tpc1 = Autodesk.Revit.DB.Arc.Create(centerPoint, tmpRadius, 0, (2 * CUnit.pi),
                                   new XYZ(1, 0, 0), new XYZ(0, 1, 0));

                if (tpc0 != null && tpc1 != null)
                {
                    // the two circles
                    ring.newCircle(centerPoint, radius);
                    // Both rings go into the same CurveArray as the spokes drawn below.
                    ring.newCircle(centerPoint, tmpRadius);

                    // array the points evenlly and evenly draw lines the two lines.
                    tpStep = 0.03 * scaleFactor;
                    if (m_isAirArrow == true)
                    {
                        tpStep = 5.0; //[mm]
                    }
                    // The spoke count comes from the inner circumference: radius 1, width 0.2,
                    // scaleFactor 1 gives 5.027 / 0.03 ≈ 167.55, rounded to 168, so 167 spokes are
                    // drawn.
                    double paraCount = tpc1.ApproximateLength / tpStep;
                    double stepCount = Math.Round(paraCount);
                    int stepCount2 = (int)stepCount;
                    for (jj = 0; jj < (stepCount2 - 1); jj++)
                    {
                        // tpStep is reused here as a normalized parameter jj/168, from 0 up to
                        // 166/168, so the last gap before the full turn has no spoke.
                        tpStep = (jj + 0) * (1.0 / stepCount2);
                        tpt0 = tpc0.Evaluate(tpStep, true);
                        tpt1 = tpc1.Evaluate(tpStep, true);
                        if (tpt0 != null && tpt1 != null)
                            ring.newLine(tpt0, tpt1);
                    }

                    // The count includes the curves from both circles as well as the spokes, so
                    // this passes when the spokes plus circle curves reach stepCount2 - 1.
                    if (ring.curves.Size >= stepCount2 - 1)
                    {
                        m_shapes.Add(ring.curves);
                        return true;
                    }
                    else
                    {
                        m_errCount += 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Ring : \r\n";
                        return false;
                    }


                }
                else
                {
                    if (ring.errCount > 0)
                    {
                        m_errCount += 1;
                        m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Annotation Filled Ring : \r\n";
                        m_errCount += ring.errCount;
                        m_errorInfo += ring.errInfo;
                    }
                    return false;
                }
            }
            catch (Exception err)
            {
                m_errCount += 1;
                m_errorInfo = m_errorInfo + "Unexpected exceptions occur When Creating Static Filled Ring : " + err.ToString() + "\r\n";
                return false;
            }
        }


    }
}
