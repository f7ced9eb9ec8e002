using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Welvidor.SymbolUtils.Geometry;
using Welvidor.SymbolUtils.Utility;
using Xunit;

public class SymbolGeometryTests
{
    private const double Foot = 304.8;

    private static XYZ mm(double x, double y) { return new XYZ(x, y, 0); }

    private static void near(XYZ expected, XYZ actual)
    {
        Assert.True(expected.DistanceTo(actual) < 1e-9, "expected " + expected + ", got " + actual);
    }

    private static Curve[] curvesOf(CurveArray curves) { return curves.Cast<Curve>().ToArray(); }

    [Fact]
    public void Base2DBuildsCurvesInFeetSkipsTooShortInputAndCountsFailures()
    {
        CBase2D primitive = new CBase2D();
        Assert.True(primitive.newLine(mm(0, 0), mm(Foot, 0)));
        Assert.True(primitive.newArc(mm(0, 0), Foot, 0, Math.PI / 2, XYZ.BasisX, XYZ.BasisY));
        Assert.True(primitive.newArc(mm(Foot, 0), mm(0, Foot), mm(Foot / Math.Sqrt(2), Foot / Math.Sqrt(2))));
        Assert.True(primitive.newCircle(mm(Foot, Foot), Foot / 2));
        Assert.True(primitive.newEllipse(mm(0, 0), 2 * Foot, Foot, XYZ.BasisX, XYZ.BasisY, 0, Math.PI));
        Assert.True(primitive.newPolyLine(new List<XYZ> { mm(0, 0), mm(0, Foot), mm(Foot, Foot) }));

        Curve[] curves = curvesOf(primitive.curves);
        Assert.Equal(7, curves.Length);
        Assert.Equal(1.0, curves[0].ApproximateLength, 9);
        near(new XYZ(0, 1, 0), curves[1].get_EndPoint(1));
        Arc throughThree = (Arc)curves[2];
        near(XYZ.Zero, throughThree.Center);
        near(new XYZ(0, 1, 0), throughThree.get_EndPoint(1));
        near(new XYZ(Math.Sqrt(0.5), Math.Sqrt(0.5), 0), throughThree.Evaluate(0.5, true));
        Assert.Equal(Math.PI, curves[3].ApproximateLength, 9);
        near(new XYZ(-2, 0, 0), curves[4].get_EndPoint(1));
        near(new XYZ(1, 1, 0), curves[6].get_EndPoint(1));

        // An end angle not above the start wraps through a full turn.
        Assert.True(primitive.newArc(mm(0, 0), Foot, 1.5 * Math.PI, 0.5 * Math.PI, XYZ.BasisX, XYZ.BasisY));
        Assert.Equal(Math.PI, curvesOf(primitive.curves)[7].ApproximateLength, 9);
        // An end past a full turn is folded first and then wrapped: 1.5π to 2.5π sweeps π.
        Assert.True(primitive.newArc(mm(0, 0), Foot, 1.5 * Math.PI, 2.5 * Math.PI, XYZ.BasisX, XYZ.BasisY));
        Assert.Equal(Math.PI, curvesOf(primitive.curves)[8].ApproximateLength, 9);

        // Too short input is skipped without an error.
        Assert.False(primitive.newCircle(mm(0, 0), 0.2));
        Assert.False(primitive.newArc(mm(0, 0), 0.1, 0, 1, XYZ.BasisX, XYZ.BasisY));
        Assert.False(primitive.newLine(mm(5, 5), mm(5, 5)));
        Assert.False(primitive.newPolyLine(new List<XYZ> { mm(0, 0) }));
        Assert.Equal(0, primitive.errCount);

        // Three points on one line make no arc: the failure is counted.
        Assert.False(primitive.newArc(mm(0, 0), mm(20, 0), mm(10, 0)));
        Assert.Equal(1, primitive.errCount);
        Assert.Contains("creating Arc", primitive.errInfo);
        Assert.Equal(9, primitive.curves.Size);
    }

    [Fact]
    public void Shape2DStoresEachFilledShapeAsClosedLoopsAndARingAsTwo()
    {
        CShape2D shape = new CShape2D();
        Assert.True(shape.newFilledPolyLine(mm(0, 0), mm(100, 0), mm(0, 100)));
        Assert.True(shape.newFilledPolyLine(mm(0, 0), mm(100, 0), mm(100, 100), mm(0, 100)));
        Assert.True(shape.newFilledCircle(mm(0, 0), 50));
        Assert.True(shape.newFilledSector(mm(0, 0), 50, Math.PI / 2, XYZ.BasisX, XYZ.BasisY));
        Assert.True(shape.newFilledSegment(mm(0, 0), 50, Math.PI / 2, XYZ.BasisX, XYZ.BasisY));
        Assert.True(shape.newFilledRing(mm(0, 0), 50, 10));

        Assert.Equal(new[] { "3", "4", "1", "3", "2", "1 1" }, shape.shapes.Select(s => string.Join(" ", s.Cast<CurveArray>().Select(a => a.Size))).ToArray());
        Assert.Equal(0, shape.errCount);
        // The sector's edges meet its arc: centre, arc start, arc end, centre.
        Curve[] sector = curvesOf(shape.shapes[3].get_Item(0));
        near(sector[0].get_EndPoint(1), sector[1].get_EndPoint(0));
        near(sector[1].get_EndPoint(1), sector[2].get_EndPoint(0));
        // The ring's second loop is its inner circle, with the radius less the width.
        Assert.Equal(40 / Foot, ((Arc)curvesOf(shape.shapes[5].get_Item(1))[0]).Radius, 9);
    }

    [Fact]
    public void Shape2DSplitsAFoldedQuadrilateralAtItsCrossingAndDropsAShortSide()
    {
        CShape2D shape = new CShape2D();
        // Sides 1-2 and 3-0 cross at (50, 50).
        Assert.True(shape.newFilledPolyLine(mm(0, 0), mm(100, 0), mm(0, 100), mm(100, 100)));
        Assert.Equal(2, shape.shapes.Count);
        near(mm(50, 50).Multiply(1 / Foot), curvesOf(shape.shapes[0].get_Item(0))[0].get_EndPoint(0));
        Assert.All(shape.shapes, s => Assert.Equal(3, s.get_Item(0).Size));

        // A side shorter than 0.1 leaves a triangle.
        Assert.True(shape.newFilledPolyLine(mm(0, 0), mm(0.05, 0), mm(100, 0), mm(0, 100)));
        Assert.Equal(3, shape.shapes[2].get_Item(0).Size);

        // A circle too small to draw stores nothing and counts no error.
        Assert.False(shape.newFilledCircle(mm(0, 0), 0.1));
        Assert.Equal(3, shape.shapes.Count);
        Assert.Equal(0, shape.errCount);
    }

    [Fact]
    public void TriangleSplitsAtTheAltitudeOfItsLargestAngleIntoRightTriangles()
    {
        CTriangle triangle = new CTriangle();
        Assert.True(triangle.isAcuteTriangle(mm(0, 0), mm(100, 0), mm(50, 80)));
        Assert.True(triangle.isAcuteTriangle(mm(0, 0), mm(100, 0), mm(0, 100)));
        Assert.False(triangle.isAcuteTriangle(mm(0, 0), mm(100, 0), mm(50, 10)));

        List<XYZ> halves = triangle.divideInToTwo(mm(0, 0), mm(100, 0), mm(50, 10));
        Assert.Equal(6, halves.Count);
        near(mm(50, 10), halves[0]);
        near(mm(50, 0), halves[2]);
        Assert.True(triangle.isAcuteTriangle(halves[0], halves[1], halves[2]));
        Assert.True(triangle.isAcuteTriangle(halves[3], halves[4], halves[5]));

        // 3-4-5 triangle: incircle at (1, 1) with radius 1, touching the sides at (1, 0), (1.8, 1.6) and (0, 1).
        near(mm(1, 1), triangle.centerOfIncentralCircle(mm(0, 0), mm(4, 0), mm(0, 3)));
        Assert.Equal(1.0, triangle.radiusOfIncentralCircle(mm(0, 0), mm(4, 0), mm(0, 3)), 9);
        List<XYZ> arcs = triangle.calcThreeArcs(mm(0, 0), mm(4, 0), mm(0, 3));
        near(mm(1, 0), arcs[0]);
        near(mm(1.6, 1.8), arcs[1]);
        near(mm(0, 1), arcs[2]);
        near(mm(4, 0), arcs[3]);
    }

    [Fact]
    public void AnnoShape2DBuildsAnnotationFills()
    {
        CAnnoShape2D shape = new CAnnoShape2D();
        shape.rvtApp = new Autodesk.Revit.ApplicationServices.Application();
        // Acute: the incircle and three arcs through the corners.
        Assert.True(shape.newFilledPolyLine(mm(0, 0), mm(100, 0), mm(50, 80)));
        Curve[] acute = curvesOf(shape.shapes[0]);
        Assert.Equal(4, acute.Length);
        near(new CTriangle().centerOfIncentralCircle(mm(0, 0), mm(100, 0), mm(50, 80)).Multiply(1 / Foot), ((Arc)acute[0]).Center);
        // The first arc runs between the touch points beside corner 1, through that corner.
        List<XYZ> touch = new CTriangle().calcThreeArcs(mm(0, 0), mm(100, 0), mm(50, 80));
        Arc arc = (Arc)acute[1];
        near(touch[0].Multiply(1 / Foot), arc.get_EndPoint(0));
        near(touch[1].Multiply(1 / Foot), arc.get_EndPoint(1));
        Assert.Equal(arc.Radius, arc.Center.DistanceTo(mm(100, 0).Multiply(1 / Foot)), 9);
        // Obtuse: split in two first.
        Assert.True(shape.newFilledPolyLine(mm(0, 0), mm(100, 0), mm(50, 10)));
        // A square: split along its diagonal into two right triangles.
        Assert.True(shape.newFilledPolyLine(mm(0, 0), mm(100, 0), mm(100, 100), mm(0, 100)));
        Assert.Equal(5, shape.shapes.Count);
        Assert.All(shape.shapes, s => Assert.Equal(4, s.Size));

        // By lines: outline and a fan of lines 3 mm apart along the 30 mm shortest side.
        Assert.True(shape.newFilledPolyLineBYLine(mm(0, 0), mm(30, 0), mm(0, 40), 100));
        Assert.Equal(3 + 9, shape.shapes[5].Size);
        Assert.True(shape.newFilledPolyLineBYLine(mm(0, 0), mm(30, 0), mm(30, 30), mm(0, 30), 100));
        Assert.Equal(8, shape.shapes.Count);

        Assert.True(shape.newFilledCircle(mm(0, 0), 20));
        Assert.Single(shape.shapes[8].Cast<Curve>());
        // Sector: its arc, and the triangle to the arc ends with its fill lines.
        Assert.True(shape.newFilledSector(mm(0, 0), 30, Math.PI / 2, XYZ.BasisX, XYZ.BasisY, 100));
        Assert.Single(shape.shapes[9].Cast<Curve>());
        Assert.True(shape.shapes[10].Size > 3);
        Assert.True(shape.newFilledSegment(mm(0, 0), 30, Math.PI / 2, XYZ.BasisX, XYZ.BasisY));
        // Ring: two circles and spokes 3 mm apart around the inner circle of radius 8.
        Assert.True(shape.newFilledRing(mm(0, 0), 10, 2, 100));
        Assert.Equal(2 + 16, shape.shapes[12].Size);
        Assert.Equal(0, shape.errCount);

        // A ring whose width reaches its radius fails and is counted.
        Assert.False(shape.newFilledRing(mm(0, 0), 10, 10, 100));
        Assert.Equal(1, shape.errCount);
        Assert.Contains("Filled Ring", shape.errInfo);
        Assert.Equal(13, shape.shapes.Count);

        // Corner 1 of this quadrilateral is reflex: it is split along 1-3, so every fill lies
        // above the notch that corners 0, 1 and 2 cut into it.
        CAnnoShape2D concave = new CAnnoShape2D();
        Func<XYZ, bool> inside = p => p.Y * Foot > 30 - 0.6 * Math.Abs(p.X * Foot - 50) - 1e-6;
        Assert.True(concave.newFilledPolyLine(mm(0, 0), mm(50, 30), mm(100, 0), mm(50, 100)));
        Assert.All(concave.shapes, s => Assert.True(inside(((Arc)s.Cast<Curve>().First()).Center)));
        int incircles = concave.shapes.Count;
        Assert.True(concave.newFilledPolyLineBYLine(mm(0, 0), mm(50, 30), mm(100, 0), mm(50, 100), 100));
        Assert.All(concave.shapes.Skip(incircles).SelectMany(s => s.Cast<Curve>()), c => Assert.True(inside(c.Evaluate(0.5, true))));

        // A half turn and a span past it are drawn in two halves, each with its own fill
        // triangle, the first from the arc's start.
        CAnnoShape2D sectors = new CAnnoShape2D();
        Assert.True(sectors.newFilledSector(mm(0, 0), 30, Math.PI, XYZ.BasisX, XYZ.BasisY, 100));
        Assert.True(sectors.newFilledSector(mm(0, 0), 30, 1.5 * Math.PI, XYZ.BasisX, XYZ.BasisY, 100));
        Assert.Equal(6, sectors.shapes.Count);
        near(mm(30, 0).Multiply(1 / Foot), curvesOf(sectors.shapes[4])[0].get_EndPoint(1));
        Assert.Equal(0, sectors.errCount + concave.errCount);
    }

    [Theory]
    [InlineData(0, 3.75, 3.125)]
    [InlineData(2, -3.75, 3.125)]
    [InlineData(8, 3.75, 1.875)]
    [InlineData(9, 0, 1.875)]
    [InlineData(3, 0, 0.625)]
    public void Text2DPlacesNotesByTheAlignmentFlagInFeet(short flag, double dx, double dy)
    {
        CText2D text = new CText2D();
        Assert.True(text.newTextNote("ABC", 2.5, mm(10, 20), XYZ.BasisX, XYZ.BasisY, flag));
        Assert.True(text.newTextNote("ABC", 5, mm(10, 20), XYZ.BasisX, XYZ.BasisY));
        Assert.False(text.newTextNote(null, 2.5, mm(10, 20), XYZ.BasisX, XYZ.BasisY, flag));

        Assert.Equal(2, text.textNoteDataList.Count);
        TextNoteCreationData note = text.textNoteDataList[0];
        near(mm(10 + dx, 20 + dy).Multiply(1 / Foot), note.origin);
        Assert.Equal(2.5 / Foot, note.textSize, 12);
        Assert.Equal(TextAlignFlags.TEF_ALIGN_CENTER, note.textAlign);
        Assert.Equal("ABC", note.text);
        near(mm(10, 24).Multiply(1 / Foot), text.textNoteDataList[1].origin);
    }

    [Fact]
    public void TextAttribute2DPlacesLabelsWithTheirTags()
    {
        CTextAttribute2D labels = new CTextAttribute2D();
        Assert.True(labels.newTextAttribute("DN 200", "Size", 4, mm(0, 0), XYZ.BasisX, XYZ.BasisY, 6));
        Assert.True(labels.newTextAttribute("1200 m3/h", "Flow", 5, mm(0, 0), XYZ.BasisX, XYZ.BasisY));
        Assert.False(labels.newTextAttribute("x", null, 4, mm(0, 0), XYZ.BasisX, XYZ.BasisY, 6));
        Assert.False(labels.newTextAttribute("x", "Tag", 4, null, XYZ.BasisX, XYZ.BasisY));

        Assert.Equal(new[] { "Size", "Flow" }, labels.textAttributeList.Select(l => l.tag).ToArray());
        near(mm(-12, 5).Multiply(1 / Foot), labels.textAttributeList[0].origin);
        near(mm(0, 4).Multiply(1 / Foot), labels.textAttributeList[1].origin);
        Assert.Equal("1200 m3/h", labels.textAttributeList[1].text);
    }
}
