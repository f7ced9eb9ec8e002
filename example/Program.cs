// The caller's part, against the Revit stand-in: a duct fan family from a native product record,
// then a 2D symbol drawn into a generic annotation family document.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Welvidor.RevitCommonUtils;
using Welvidor.SymbolUtils.Creation;
using Welvidor.SymbolUtils.Geometry;

/// <summary>
/// Runs two paths through the project. First it lays out a product record in unmanaged memory,
/// passes it through CFanFamily's init, setRfaParams, setConnectorParams and setSymbolParameters,
/// and prints the category, parameter string and connector bindings that result. Then it fills a
/// family document with what its template would hold, builds a triangle, a ring and a text note as
/// 2D shapes, has CAnnotation2D write them into the document, and counts the elements of each kind
/// that come out.
/// </summary>
internal static class Program
{
    private static unsafe void Main()
    {
        // 1. A duct fan with two round duct connectors, as the product database hands it over.
        CQbase* qb = (CQbase*)Marshal.AllocHGlobal(sizeof(CQbase));
        *qb = new CQbase();
        qb->partClassId = 301;
        qb->deviceType = (char*)Marshal.StringToHGlobalUni("DUCTFAN");
        qb->rfaParams = (char*)Marshal.StringToHGlobalUni("");
        qb->connectorCount = 2;
        // The block has room for exactly connectorCount records, and the two records are written
        // in place through the pointer.
        qb->connectors = (CQconnector*)Marshal.AllocHGlobal(2 * sizeof(CQconnector));
        qb->connectors[0] = new CQconnector { typeId = 201, shape = 0 };
        qb->connectors[1] = new CQconnector { typeId = 202, shape = 0 };
        FamilySymbol symbol = new FamilySymbol(null, "DF 315");
        new Parameter(symbol, "magiFlags").Set(1);

        // The native strings and arrays are freed only after this block has disposed the fan, so
        // every call on the fan runs while they are still allocated.
        using (CFanFamily fan = new CFanFamily())
        {
            fan.init(qb);
            fan.setRfaParams(qb);
            fan.setConnectorParams();
            fan.setSymbolParameters(symbol);
            Console.WriteLine("Fan family: category {0}, RFA parameters \"{1}\"", fan.rfaCategory, fan.rfaParams);
            foreach (CRevFamilyConnector connector in fan.rfaConnectors)
            {
                List<string> bound = new List<string>();
                foreach (KeyValuePair<BuiltInParameter, CFamilyParameter> binding in connector.connectorParamBindings)
                {
                    bound.Add((int)binding.Key + " <- " + binding.Value.name);
                }
                Console.WriteLine("  connector {0}: system type {1}, {2}", connector.qmdTypeID, connector.dSystemType, string.Join(", ", bound));
            }
            // This is read back after setSymbolParameters, so it shows whatever that call left in
            // the parameter that was set to 1 above.
            Console.WriteLine("  magiFlags {0}", symbol.LookupParameter("magiFlags").AsInteger());
        }
        // Every StringToHGlobalUni and AllocHGlobal block is released with FreeHGlobal. The record
        // goes last because the other blocks are reached through it.
        Marshal.FreeHGlobal((IntPtr)qb->deviceType);
        Marshal.FreeHGlobal((IntPtr)qb->rfaParams);
        Marshal.FreeHGlobal((IntPtr)qb->connectors);
        Marshal.FreeHGlobal((IntPtr)qb);

        // 2. A generic annotation family document, as its template holds it.
        Document document = new Document((BuiltInCategory)(-2000150));
        // Elements can join the document only while a transaction is open, and Commit closes it,
        // so the annotation code below starts with no transaction open.
        Transaction template = new Transaction(document, "Template");
        template.Start();
        new View(document, (BuiltInCategory)(-2003100), "Generic annotation");
        new FilledRegionType(document, "Solid fill");
        new TextNoteType(document, "2.5 mm");
        template.Commit();

        CShape2D triangle = new CShape2D();
        triangle.newFilledPolyLine(new XYZ(0, 0, 0), new XYZ(10, 0, 0), new XYZ(5, 8, 0));
        CAnnoShape2D ring = new CAnnoShape2D();
        ring.newFilledRing(new XYZ(20, 4, 0), 4, 1, 100);
        CText2D text = new CText2D();
        text.newTextNote("SUPPLY", 2.5, new XYZ(0, -6, 0), XYZ.BasisX, XYZ.BasisY, 1);

        CAnnotation2D annotation = new CAnnotation2D(document, false, 1);
        bool filled = annotation.create2DFilledShape(triangle.shapes);
        bool drawn = annotation.createDetailCurves(ring.shapes[0]);
        bool written = annotation.createTextNotes(text.textNoteDataList);
        annotation.setSymbolName("Supply fan symbol");
        Console.WriteLine("Symbol \"{0}\": filled {1}, curves {2}, notes {3}", document.OwnerFamily.Name, filled, drawn, written);
        foreach (Type type in new[] { typeof(FilledRegion), typeof(DetailCurve), typeof(TextNote) })
        {
            // Each count starts from every element of the document. OfClass keeps instances of the
            // type and of its subclasses.
            Console.WriteLine("  {0}: {1}", type.Name, new FilteredElementCollector(document).OfClass(type).ToElements().Count);
        }
        Console.WriteLine("  errors: {0}", annotation.errCount);
    }
}
