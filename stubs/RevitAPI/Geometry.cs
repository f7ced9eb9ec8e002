// Stand-in for the Revit API: points, transforms and the curves that the project builds, with real
// vector math under Revit's names and signatures.
namespace Autodesk.Revit.DB
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class XYZ
    {
        private readonly double m_x, m_y, m_z;

        public XYZ(double x, double y, double z)
        {
            m_x = x;
            m_y = y;
            m_z = z;
        }

        public double X { get { return m_x; } }
        public double Y { get { return m_y; } }
        public double Z { get { return m_z; } }

        public static XYZ Zero { get { return new XYZ(0, 0, 0); } }
        public static XYZ BasisX { get { return new XYZ(1, 0, 0); } }
        public static XYZ BasisY { get { return new XYZ(0, 1, 0); } }
        public static XYZ BasisZ { get { return new XYZ(0, 0, 1); } }

        public XYZ Add(XYZ source) { return new XYZ(m_x + source.X, m_y + source.Y, m_z + source.Z); }
        public XYZ Subtract(XYZ source) { return new XYZ(m_x - source.X, m_y - source.Y, m_z - source.Z); }
        public XYZ Multiply(double value) { return new XYZ(m_x * value, m_y * value, m_z * value); }
        public double DotProduct(XYZ source) { return m_x * source.X + m_y * source.Y + m_z * source.Z; }
        public double GetLength() { return Math.Sqrt(DotProduct(this)); }
        public double DistanceTo(XYZ source) { return Subtract(source).GetLength(); }

        public XYZ CrossProduct(XYZ source)
        {
            return new XYZ(m_y * source.Z - m_z * source.Y, m_z * source.X - m_x * source.Z, m_x * source.Y - m_y * source.X);
        }

        public XYZ Normalize()
        {
            double length = GetLength();
            return length > 0 ? Multiply(1.0 / length) : this;
        }

        /// <summary>The angle between the two vectors, from 0 to pi.</summary>
        public double AngleTo(XYZ source)
        {
            return Math.Atan2(CrossProduct(source).GetLength(), DotProduct(source));
        }

        public bool IsAlmostEqualTo(XYZ source)
        {
            return DistanceTo(source) < 1e-9;
        }

        public override string ToString()
        {
            return string.Format("({0:0.######}, {1:0.######}, {2:0.######})", m_x, m_y, m_z);
        }
    }

    public class Transform
    {
        private readonly XYZ m_origin, m_basisX, m_basisY, m_basisZ;

        private Transform(XYZ origin, XYZ basisX, XYZ basisY, XYZ basisZ)
        {
            m_origin = origin;
            m_basisX = basisX;
            m_basisY = basisY;
            m_basisZ = basisZ;
        }

        public static Transform Identity { get { return new Transform(XYZ.Zero, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ); } }

        public static Transform CreateTranslation(XYZ vector)
        {
            return new Transform(vector, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);
        }

        /// <summary>Rotation by angle, counterclockwise about axis, around the point origin.</summary>
        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ origin)
        {
            XYZ k = axis.Normalize();
            Func<XYZ, XYZ> rotate = v => v.Multiply(Math.Cos(angle)).Add(k.CrossProduct(v).Multiply(Math.Sin(angle)))
                .Add(k.Multiply(k.DotProduct(v) * (1 - Math.Cos(angle))));
            return new Transform(origin.Subtract(rotate(origin)), rotate(XYZ.BasisX), rotate(XYZ.BasisY), rotate(XYZ.BasisZ));
        }

        public Transform ScaleBasis(double scale)
        {
            return new Transform(m_origin, m_basisX.Multiply(scale), m_basisY.Multiply(scale), m_basisZ.Multiply(scale));
        }

        public XYZ OfVector(XYZ vector)
        {
            return m_basisX.Multiply(vector.X).Add(m_basisY.Multiply(vector.Y)).Add(m_basisZ.Multiply(vector.Z));
        }

        public XYZ OfPoint(XYZ point)
        {
            return m_origin.Add(OfVector(point));
        }
    }

    /// <summary>A curve is a point function over its parameter range.</summary>
    public abstract class Curve
    {
        private readonly double m_startParameter, m_endParameter;

        protected Curve(double startParameter, double endParameter)
        {
            m_startParameter = startParameter;
            m_endParameter = endParameter;
        }

        protected abstract XYZ pointAt(double parameter);

        public abstract Curve CreateTransformed(Transform transform);

        public abstract Curve CreateReversed();

        public double GetEndParameter(int index)
        {
            return index == 0 ? m_startParameter : m_endParameter;
        }

        public XYZ get_EndPoint(int index)
        {
            return pointAt(GetEndParameter(index));
        }

        public XYZ Evaluate(double parameter, bool normalized)
        {
            return pointAt(normalized ? m_startParameter + parameter * (m_endParameter - m_startParameter) : parameter);
        }

        public virtual double ApproximateLength
        {
            get
            {
                double length = 0;
                for (int i = 0; i < 256; i++)
                {
                    length += Evaluate(i / 256.0, true).DistanceTo(Evaluate((i + 1) / 256.0, true));
                }
                return length;
            }
        }
    }

    public class Line : Curve
    {
        private readonly XYZ m_origin, m_direction;

        private Line(XYZ origin, XYZ direction, double length) : base(0, length)
        {
            m_origin = origin;
            m_direction = direction;
        }

        public XYZ Origin { get { return m_origin; } }
        public XYZ Direction { get { return m_direction; } }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            double length = endpoint1.DistanceTo(endpoint2);
            // Accepts any length of 1e-9 or more, far shorter than the curve tolerance Revit
            // enforces through Application.ShortCurveTolerance.
            if (length < 1e-9)
            {
                throw new ArgumentsInconsistentException("The input points lie too close to each other.");
            }
            return new Line(endpoint1, endpoint2.Subtract(endpoint1).Normalize(), length);
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction)
        {
            // The end parameter is positive infinity, so get_EndPoint(1) gives a non-finite point
            // instead of the exception Revit throws for the end of an unbound curve.
            return new Line(origin, direction.Normalize(), double.PositiveInfinity);
        }

        protected override XYZ pointAt(double parameter) { return m_origin.Add(m_direction.Multiply(parameter)); }
        public override double ApproximateLength { get { return GetEndParameter(1); } }
        public override Curve CreateTransformed(Transform transform) { return CreateBound(transform.OfPoint(get_EndPoint(0)), transform.OfPoint(get_EndPoint(1))); }
        public override Curve CreateReversed() { return CreateBound(get_EndPoint(1), get_EndPoint(0)); }
    }

    public class Arc : Curve
    {
        private readonly XYZ m_center, m_xDirection, m_yDirection;
        private readonly double m_radius;

        private Arc(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis) : base(startAngle, endAngle)
        {
            m_center = center;
            m_radius = radius;
            m_xDirection = xAxis.Normalize();
            m_yDirection = yAxis.Normalize();
        }

        public XYZ Center { get { return m_center; } }
        public double Radius { get { return m_radius; } }

        public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
        {
            if (!(radius > 0))
            {
                throw new ArgumentOutOfRangeException("radius", "The radius must be positive.");
            }
            if (!(endAngle > startAngle))
            {
                throw new ArgumentsInconsistentException("The end angle must be greater than the start angle.");
            }
            return new Arc(center, radius, startAngle, endAngle, xAxis, yAxis);
        }

        /// <summary>The arc that runs from end0 through pointOnArc to end1.</summary>
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            XYZ a = pointOnArc.Subtract(end0);
            XYZ b = end1.Subtract(end0);
            XYZ normal = a.CrossProduct(b);
            double denominator = 2 * normal.DotProduct(normal);
            if (denominator < 1e-18)
            {
                throw new ArgumentsInconsistentException("The three points lie on one line.");
            }
            // Circumcentre of the triangle end0, pointOnArc, end1.
            XYZ center = end0.Add(b.Multiply(a.DotProduct(a)).Subtract(a.Multiply(b.DotProduct(b))).CrossProduct(normal).Multiply(1.0 / denominator));
            XYZ xAxis = end0.Subtract(center).Normalize();
            // The arc turns counterclockwise about the normal of end0, pointOnArc, end1 taken in that order.
            XYZ yAxis = pointOnArc.Subtract(end0).CrossProduct(end1.Subtract(pointOnArc)).Normalize().CrossProduct(xAxis);
            XYZ toEnd = end1.Subtract(center);
            double endAngle = Math.Atan2(toEnd.DotProduct(yAxis), toEnd.DotProduct(xAxis));
            if (endAngle <= 0)
            {
                endAngle += 2 * Math.PI;
            }
            return new Arc(center, end0.DistanceTo(center), 0, endAngle, xAxis, yAxis);
        }

        protected override XYZ pointAt(double parameter)
        {
            return m_center.Add(m_xDirection.Multiply(m_radius * Math.Cos(parameter))).Add(m_yDirection.Multiply(m_radius * Math.Sin(parameter)));
        }

        public override double ApproximateLength { get { return m_radius * (GetEndParameter(1) - GetEndParameter(0)); } }

        public override Curve CreateTransformed(Transform transform)
        {
            XYZ xAxis = transform.OfVector(m_xDirection);
            return Create(transform.OfPoint(m_center), m_radius * xAxis.GetLength(), GetEndParameter(0), GetEndParameter(1), xAxis, transform.OfVector(m_yDirection));
        }

        public override Curve CreateReversed()
        {
            return Create(m_center, m_radius, -GetEndParameter(1), -GetEndParameter(0), m_xDirection, m_yDirection.Multiply(-1));
        }
    }

    public class Ellipse : Curve
    {
        private readonly XYZ m_center, m_xDirection, m_yDirection;
        private readonly double m_radiusX, m_radiusY;

        private Ellipse(XYZ center, double radiusX, double radiusY, XYZ xDirection, XYZ yDirection, double startParameter, double endParameter)
            : base(startParameter, endParameter)
        {
            m_center = center;
            m_radiusX = radiusX;
            m_radiusY = radiusY;
            m_xDirection = xDirection.Normalize();
            m_yDirection = yDirection.Normalize();
        }

        public static Ellipse Create(XYZ center, double xRadius, double yRadius, XYZ xAxis, XYZ yAxis, double startParameter, double endParameter)
        {
            if (!(xRadius > 0) || !(yRadius > 0) || !(endParameter > startParameter))
            {
                throw new ArgumentsInconsistentException("The radii must be positive and the parameter range not empty.");
            }
            return new Ellipse(center, xRadius, yRadius, xAxis, yAxis, startParameter, endParameter);
        }

        protected override XYZ pointAt(double parameter)
        {
            return m_center.Add(m_xDirection.Multiply(m_radiusX * Math.Cos(parameter))).Add(m_yDirection.Multiply(m_radiusY * Math.Sin(parameter)));
        }

        public override Curve CreateTransformed(Transform transform)
        {
            XYZ xAxis = transform.OfVector(m_xDirection);
            XYZ yAxis = transform.OfVector(m_yDirection);
            return Create(transform.OfPoint(m_center), m_radiusX * xAxis.GetLength(), m_radiusY * yAxis.GetLength(), xAxis, yAxis, GetEndParameter(0), GetEndParameter(1));
        }

        public override Curve CreateReversed()
        {
            return Create(m_center, m_radiusX, m_radiusY, m_xDirection, m_yDirection.Multiply(-1), -GetEndParameter(1), -GetEndParameter(0));
        }
    }

    public class CurveArray : IEnumerable
    {
        private readonly List<Curve> m_curves = new List<Curve>();

        public int Size { get { return m_curves.Count; } }
        public bool IsEmpty { get { return m_curves.Count == 0; } }
        public Curve get_Item(int index) { return m_curves[index]; }
        public void Append(Curve curve) { m_curves.Add(curve); }
        public IEnumerator GetEnumerator() { return m_curves.GetEnumerator(); }
    }

    public class CurveArrArray : IEnumerable
    {
        private readonly List<CurveArray> m_loops = new List<CurveArray>();

        public int Size { get { return m_loops.Count; } }
        public CurveArray get_Item(int index) { return m_loops[index]; }
        public void Append(CurveArray curves) { m_loops.Add(curves); }
        public IEnumerator GetEnumerator() { return m_loops.GetEnumerator(); }
    }

    /// <summary>Each curve must start where the one before it ends.</summary>
    public class CurveLoop : IEnumerable<Curve>
    {
        private readonly List<Curve> m_curves = new List<Curve>();

        public void Append(Curve curve)
        {
            if (m_curves.Count > 0 && !m_curves[m_curves.Count - 1].get_EndPoint(1).IsAlmostEqualTo(curve.get_EndPoint(0)))
            {
                throw new ArgumentException("The curve does not start where the loop ends.");
            }
            m_curves.Add(curve);
        }

        public bool IsOpen()
        {
            return m_curves.Count == 0 || !m_curves[m_curves.Count - 1].get_EndPoint(1).IsAlmostEqualTo(m_curves[0].get_EndPoint(0));
        }

        public int NumberOfCurves() { return m_curves.Count; }
        public IEnumerator<Curve> GetEnumerator() { return m_curves.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_curves.GetEnumerator(); }
    }

    /// <summary>
    /// Declared in Autodesk.Revit.DB here, while Revit declares it in Autodesk.Revit.Exceptions.
    /// </summary>
    public class ArgumentsInconsistentException : ArgumentException
    {
        public ArgumentsInconsistentException(string message) : base(message) { }
    }
}
