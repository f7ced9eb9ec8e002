/*
 * Exercises the 2D annotation builder against family documents made by a local template helper.
 * Each test builds a fresh document, constructs the builder from that document, a flag and a scale
 * divisor, feeds it curves, filled shapes, text notes or labels from the shape helpers, and reads
 * the created elements back by class. The tests check the returned success flag, the running error
 * count and the geometry in feet. They also check that unsupported categories and empty input
 * leave the document untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Welvidor.SymbolUtils.Creation;
using Welvidor.SymbolUtils.Geometry;
using Xunit;

public class AnnotationTests
{
    private const BuiltInCategory GenericAnnotation = (BuiltInCategory)(-2000150);
    /// <summary>
    /// Millimetres per foot. Expected lengths divide the millimetre inputs by this, because the
    /// document holds lengths in feet.
    /// </summary>
    private const double Foot = 304.8;

    /// <summary>A new family document as its template holds it: a view, a fill type, a text type and the label slots Att0 to Att9.</summary>
    private static Document familyDocument(BuiltInCategory category)
    {
        // The whole template is built inside one committed transaction, so the code under test
        // starts from a document with no transaction open.
        Document document = new Document(category);
        Transaction template = new Transaction(document, "Template");
        template.Start();
        // Detail component families get the view named "Ref. Level"; every other category gets the
        // generic annotation view. The detail component test relies on this split.
        View view = category == BuiltInCategory.OST_DetailComponents
            ? new View(document, (BuiltInCategory)(-2000279), "Ref. Level")
            : new View(document, (BuiltInCategory)(-2003100), "Generic annotation");
        new FilledRegionType(document, "Solid fill");
        new TextNoteType(document, "2.5 mm");
        // Each slot gets a family parameter "Att" + i and a text note at the origin whose text is
        // that same name. The label tests find a slot's text element by matching this text.
        for (int i = 0; i < 10; i++)
        {
            document.FamilyManager.AddParameter("Att" + i, BuiltInParameterGroup.INVALID, ParameterType.Invalid, false);
            document.FamilyCreate.NewTextNote(view, XYZ.Zero, XYZ.BasisX, XYZ.BasisY, 0.01, TextAlignFlags.TEF_ALIGN_CENTER, "Att" + i);
        }
        template.Commit();
        return document;
    }

    /// <summary>
    /// Returns every element whose class is exactly T. The tests cast the result and use its order,
    /// which is creation order, to match elements to inputs.
    /// </summary>
    private static IList<Element> all<T>(Document document) { return new FilteredElementCollector(document).OfClass(typeof(T)).ToElements(); }

    /// <summary>
    /// Coordinates stay in millimetres on the way in; the builder does the conversion to feet, as
    /// the assertions show.
    /// </summary>
    private static XYZ mm(double x, double y) { return new XYZ(x, y, 0); }

    [Fact]
    public void DetailCurvesAreScaledByTheInverseScaleFactorAndCommittedOnlyWhenMade()
    {
        Document document = familyDocument(GenericAnnotation);
        // The last argument, 4, is the divisor applied to every length. A 40 mm line therefore
        // comes out 10 mm long.
        CAnnotation2D annotation = new CAnnotation2D(document, false, 4);
        CBase2D primitive = new CBase2D();
        primitive.newLine(mm(0, 0), mm(40, 0));
        primitive.newCircle(mm(40, 0), 8);

        Assert.True(annotation.createDetailCurves(primitive.curves));
        // An empty curve array draws nothing and reports false, but does not count as an error.
        // The error count stays 0 below.
        Assert.False(annotation.createDetailCurves(new CurveArray()));

        DetailCurve[] curves = all<DetailCurve>(document).Cast<DetailCurve>().ToArray();
        Assert.Equal(2, curves.Length);
        // 40 mm / 4 = 10 mm, and 10 / 304.8 gives the length in feet. The circle's radius 8 / 4 =
        // 2 mm and its centre 40 / 4 = 10 mm are checked the same way.
        Assert.Equal(10 / Foot, curves[0].GeometryCurve.ApproximateLength, 9);
        Assert.Equal(2 / Foot, ((Arc)curves[1].GeometryCurve).Radius, 9);
        Assert.True(mm(10, 0).Multiply(1 / Foot).IsAlmostEqualTo(((Arc)curves[1].GeometryCurve).Center));
        Assert.Equal(0, annotation.errCount);
    }

    [Fact]
    public void FilledShapesBecomeOneFilledRegionEachAndAShapeWithoutALoopRollsBack()
    {
        Document document = familyDocument(GenericAnnotation);
        // A divisor of 1 keeps the shapes at their drawn size.
        CAnnotation2D annotation = new CAnnotation2D(document, false, 1);
        CShape2D shape = new CShape2D();
        shape.newFilledPolyLine(mm(0, 0), mm(100, 0), mm(0, 100));
        shape.newFilledSector(mm(0, 0), 50, Math.PI / 2, XYZ.BasisX, XYZ.BasisY);
        shape.newFilledSegment(mm(0, 0), 50, Math.PI / 2, XYZ.BasisX, XYZ.BasisY);

        Assert.True(annotation.create2DFilledShape(shape.shapes));

        FilledRegion[] regions = all<FilledRegion>(document).Cast<FilledRegion>().ToArray();
        // One region per shape, each with a single boundary loop: the triangle closes with 3
        // curves, the quarter sector has two radii plus an arc (3), and the segment has a chord
        // plus an arc (2).
        Assert.Equal(new[] { 3, 3, 2 }, regions.Select(r => Assert.Single(r.GetBoundaries()).NumberOfCurves()).ToArray());
        // Regions take the template's only fill type.
        Assert.Equal(all<FilledRegionType>(document)[0].Id.IntegerValue, regions[0].GetTypeId().IntegerValue);

        // A ring is one region of two loops: the outer circle and the inner one.
        CShape2D ring = new CShape2D();
        ring.newFilledRing(mm(0, 0), 50, 10);
        Assert.True(annotation.create2DFilledShape(ring.shapes));
        IList<CurveLoop> loops = ((FilledRegion)all<FilledRegion>(document)[3]).GetBoundaries();
        // The second argument to newFilledRing acts as the ring's width. With an outer radius of
        // 50 and a width of 10, the inner radius is 40, and each loop is a single full arc.
        Assert.Equal(new[] { Math.Round(50 / Foot, 9), Math.Round(40 / Foot, 9) }, loops.Select(l => Math.Round(((Arc)Assert.Single(l)).Radius, 9)).ToArray());
        Assert.Equal(0, annotation.errCount);

        // An open curve forms no loop: nothing is drawn, and the error is counted.
        CBase2D open = new CBase2D();
        open.newLine(mm(0, 0), mm(40, 0));
        CurveArrArray openShape = new CurveArrArray();
        openShape.Append(open.curves);
        // The region creation is rolled back, so the region count stays at four from the earlier
        // calls.
        Assert.False(annotation.create2DFilledShape(new List<CurveArrArray> { openShape }));
        Assert.Equal(4, all<FilledRegion>(document).Count);
        // The failed shape raises the error count from 0 to 2.
        Assert.Equal(2, annotation.errCount);
        // An empty shape list returns false.
        Assert.False(annotation.create2DFilledShape(new List<CurveArrArray>()));
    }

    [Fact]
    public void TextNotesEachGetATextTypeOfTheirOwn()
    {
        Document document = familyDocument(GenericAnnotation);
        CAnnotation2D annotation = new CAnnotation2D(document, false, 1);
        CText2D text = new CText2D();
        // The final argument, 1, reappears below as an integer parameter of the created text type.
        text.newTextNote("SUPPLY", 2.5, mm(0, 0), XYZ.BasisX, XYZ.BasisY, 1);
        text.newTextNote("AIR", 3.5, mm(0, -10), XYZ.BasisX, XYZ.BasisY, 1);

        Assert.True(annotation.createTextNotes(text.textNoteDataList));

        // Template slot notes all begin with "Att", so filtering them out leaves only the notes
        // created here.
        TextNote[] notes = all<TextNote>(document).Cast<TextNote>().Where(n => !n.Text.StartsWith("Att")).ToArray();
        Assert.Equal(new[] { "SUPPLY", "AIR" }, notes.Select(n => n.Text).ToArray());
        // Types are numbered per note from 1 and carry the note's size. Two notes give two new
        // types even when sizes differ only in value.
        Assert.Equal(new[] { "Type 1 " + 2.5 + " mm", "Type 2 " + 3.5 + " mm" }, notes.Select(n => n.TextNoteType.Name).ToArray());
        // The type's size parameter holds 3.5 mm in feet. The integer parameter equals the last
        // argument passed to newTextNote.
        Assert.Equal(3.5 / Foot, notes[1].TextNoteType.get_Parameter((BuiltInParameter)(-1006301)).AsDouble(), 12);
        Assert.Equal(1, notes[1].TextNoteType.get_Parameter((BuiltInParameter)(-1006314)).AsInteger());
        // No notes returns false.
        Assert.False(annotation.createTextNotes(new List<Welvidor.SymbolUtils.Utility.TextNoteCreationData>()));
    }

    [Fact]
    public void LabelsFillTheAttributeSlotsAndRemoveTheUnusedOnes()
    {
        Document document = familyDocument(GenericAnnotation);
        CAnnotation2D annotation = new CAnnotation2D(document, false, 1);
        CTextAttribute2D labels = new CTextAttribute2D();
        // Labels take the slots in list order: Size goes to Att0, Flow to Att1 and System to Att2.
        labels.newTextAttribute("DN 200", "Size", 2.5, mm(100, 0), XYZ.BasisY, XYZ.BasisX.Multiply(-1));
        labels.newTextAttribute("1200", "Flow", 2.5, mm(0, 50), XYZ.BasisX, XYZ.BasisY);
        labels.newTextAttribute("Supply", "System", 2.5, mm(0, -50), XYZ.BasisY.Multiply(-1), XYZ.BasisX);

        Assert.True(annotation.createLabels(labels.textAttributeList));

        FamilyManager manager = document.FamilyManager;
        // The three used slots are renamed to the label names. Att3 to Att9 are removed from the
        // family.
        Assert.Equal(new[] { "Size", "Flow", "System" }, manager.Parameters.Select(p => p.Definition.Name).ToArray());
        // The label's value becomes the current type's value for its parameter.
        Assert.Equal("DN 200", manager.CurrentType.AsString(manager.get_Parameter("Size")));
        TextElement size = all<TextElement>(document).Cast<TextElement>().Single(t => t.Text == "Size");
        // Turned a quarter turn about Z, then moved to the label's origin.
        Assert.True(XYZ.BasisY.IsAlmostEqualTo(size.BaseDirection));
        Assert.True(labels.textAttributeList[0].origin.IsAlmostEqualTo(size.Coord));
        // Label types are numbered from 0, unlike text note types, which start at 1.
        Assert.Equal("Type 0 " + 2.5 + " mm", size.Symbol.Name);
        Assert.Contains(all<TextElement>(document).Cast<TextElement>(), t => t.Text == "Flow" && t.Symbol.Name == "Type 1 " + 2.5 + " mm");
        // A base direction below X turns the text clockwise.
        Assert.True(XYZ.BasisY.Multiply(-1).IsAlmostEqualTo(all<TextElement>(document).Cast<TextElement>().Single(t => t.Text == "System").BaseDirection));
        Assert.Equal(0, annotation.errCount);

        // A slot whose text element is gone is counted and moves no other text; a slot up to Att9
        // that the family lacks is passed over.
        document = familyDocument(GenericAnnotation);
        annotation = new CAnnotation2D(document, false, 1);
        // Renaming the Att1 note means the Flow slot has no text element left to move.
        all<TextElement>(document).Cast<TextElement>().Single(t => t.Text == "Att1").Text = "Note";
        // With Att9 removed, the family has one slot fewer than the template; createLabels still
        // succeeds.
        document.FamilyManager.RemoveParameter(document.FamilyManager.get_Parameter("Att9"));
        Assert.True(annotation.createLabels(labels.textAttributeList));
        // Only the missing text element counts as an error, so the error count is 1.
        Assert.Equal(1, annotation.errCount);
        // Every text other than Size and System stays at the origin: nothing was moved in place of
        // the missing Flow text.
        Assert.All(all<TextElement>(document).Cast<TextElement>().Where(t => t.Text != "Size" && t.Text != "System"), t => Assert.True(XYZ.Zero.IsAlmostEqualTo(t.Coord)));
        // The Flow parameter is still renamed even though its text is gone.
        Assert.Equal(new[] { "Size", "Flow", "System" }, document.FamilyManager.Parameters.Select(p => p.Definition.Name).ToArray());
    }

    [Fact]
    public void DetailComponentDrawsInItsRefLevelViewAndNamesTheFamily()
    {
        // A detail component family gets the "Ref. Level" view from the template.
        Document document = familyDocument(BuiltInCategory.OST_DetailComponents);
        CAnnotation2D annotation = new CAnnotation2D(document, false, 1);
        CShape2D shape = new CShape2D();
        shape.newFilledCircle(mm(0, 0), 20);

        Assert.True(annotation.create2DFilledShape(shape.shapes));
        Assert.Single(all<FilledRegion>(document));
        // Text notes and labels are for generic annotations only.
        CText2D text = new CText2D();
        text.newTextNote("A", 2.5, mm(0, 0), XYZ.BasisX, XYZ.BasisY);
        // Detail components reject text notes, so this returns false.
        Assert.False(annotation.createTextNotes(text.textNoteDataList));

        // A null name returns null and leaves the family name unchanged.
        Assert.Null(annotation.setSymbolName(null));
        Assert.Equal("Family1", document.OwnerFamily.Name);
        // A real name renames the owner family and returns the same document instance.
        Assert.Same(document, annotation.setSymbolName("Round diffuser"));
        Assert.Equal("Round diffuser", document.OwnerFamily.Name);
    }

    [Fact]
    public void AFamilyOfAnotherCategoryGetsNothingDrawn()
    {
        // Neither generic annotation nor detail component, so every builder call below must
        // refuse.
        Document document = familyDocument((BuiltInCategory)(-2001140));
        // Counted before the builder is constructed, so the check below also covers anything the
        // constructor might add.
        int elementCount = all<Element>(document).Count;
        CAnnotation2D annotation = new CAnnotation2D(document, false, 1);
        CShape2D shape = new CShape2D();
        shape.newFilledCircle(mm(0, 0), 20);
        CText2D text = new CText2D();
        text.newTextNote("A", 2.5, mm(0, 0), XYZ.BasisX, XYZ.BasisY);
        CTextAttribute2D labels = new CTextAttribute2D();
        labels.newTextAttribute("A", "Tag", 2.5, mm(0, 0), XYZ.BasisX, XYZ.BasisY);

        // The first curve array of the circle shape is reused here as plain detail curves.
        Assert.False(annotation.createDetailCurves(shape.shapes[0].get_Item(0)));
        Assert.False(annotation.create2DFilledShape(shape.shapes));
        Assert.False(annotation.createTextNotes(text.textNoteDataList));
        Assert.False(annotation.createLabels(labels.textAttributeList));
        // Nothing was created and no parameter was removed: all ten template slots remain.
        Assert.Equal(elementCount, all<Element>(document).Count);
        Assert.Equal(10, document.FamilyManager.Parameters.Count);
    }
}
