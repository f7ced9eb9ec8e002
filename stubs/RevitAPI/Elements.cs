// Stand-in for the Revit API: the elements, element types and parameters that the project reads and
// writes. The public constructors marked as stand-in let a test or an example lay out what a
// family template would hold; Revit itself has none of them.
namespace Autodesk.Revit.DB
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class ElementId
    {
        private readonly int m_value;

        public ElementId(int id) { m_value = id; }

        public int IntegerValue { get { return m_value; } }
    }

    public class Category
    {
        private readonly ElementId m_id;

        private Category(ElementId id) { m_id = id; }

        public ElementId Id { get { return m_id; } }

        public static Category GetCategory(Document document, BuiltInCategory categoryId)
        {
            return new Category(new ElementId((int)categoryId));
        }
    }

    public class Definition
    {
        private string m_name;

        internal Definition(string name) { m_name = name; }

        public string Name { get { return m_name; } internal set { m_name = value; } }
    }

    public class Parameter
    {
        private readonly Definition m_definition;
        private readonly BuiltInParameter m_builtInParameter;
        private object m_value;

        /// <summary>Stand-in: adds a parameter of this name to the element.</summary>
        public Parameter(Element element, string name) : this(element, name, BuiltInParameter.INVALID) { }

        /// <summary>Stand-in: adds a built-in parameter to the element.</summary>
        public Parameter(Element element, BuiltInParameter parameterId) : this(element, parameterId.ToString(), parameterId) { }

        private Parameter(Element element, string name, BuiltInParameter parameterId)
        {
            m_definition = new Definition(name);
            m_builtInParameter = parameterId;
            element.parameters.Add(this);
        }

        public Definition Definition { get { return m_definition; } }
        /// <summary>
        /// Always false, and every Set below stores its value and returns true whatever the type.
        /// Revit refuses values on read-only parameters and checks the storage type.
        /// </summary>
        public bool IsReadOnly { get { return false; } }
        internal BuiltInParameter builtInParameter { get { return m_builtInParameter; } }

        public int AsInteger() { return m_value is int ? (int)m_value : 0; }
        public double AsDouble() { return m_value is double ? (double)m_value : 0.0; }
        public string AsString() { return m_value as string; }

        public bool Set(int value) { m_value = value; return true; }
        public bool Set(double value) { m_value = value; return true; }
        public bool Set(string value) { m_value = value; return true; }

        internal Parameter copy() { return (Parameter)MemberwiseClone(); }
    }

    public class Element
    {
        private Document m_document;
        private ElementId m_id;
        private string m_name;
        private Category m_category;
        private ElementId m_typeId;
        private List<Parameter> m_parameters = new List<Parameter>();

        /// <summary>Stand-in: the element joins the document, which must have a transaction open.</summary>
        protected Element(Document document, string name, Category category)
        {
            m_name = name;
            m_category = category;
            addTo(document);
        }

        private void addTo(Document document)
        {
            m_document = document;
            if (document != null)
            {
                m_id = document.add(this);
            }
        }

        public Document Document { get { return m_document; } }
        public ElementId Id { get { return m_id; } }
        public Category Category { get { return m_category; } }
        public virtual string Name { get { return m_name; } set { m_name = value; } }
        internal List<Parameter> parameters { get { return m_parameters; } }

        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            return m_parameters.Find(p => p.builtInParameter == parameterId && parameterId != BuiltInParameter.INVALID);
        }

        public Parameter LookupParameter(string name)
        {
            return m_parameters.Find(p => p.Definition.Name == name);
        }

        public ElementId GetTypeId() { return m_typeId; }

        /// <summary>
        /// Any id is accepted without a check, whereas Revit throws for an invalid or incompatible
        /// type.
        /// </summary>
        public ElementId ChangeTypeId(ElementId typeId)
        {
            m_typeId = typeId;
            return m_id;
        }

        /// <summary>
        /// Only TextElement overrides this, so moving or rotating any other element leaves it where
        /// it was; Revit moves any element.
        /// </summary>
        internal virtual void transform(Transform transform) { }

        /// <summary>A copy of this element with its own parameters, added to the same document.</summary>
        protected Element duplicate(string name)
        {
            Element copy = (Element)MemberwiseClone();
            copy.m_name = name;
            copy.m_parameters = m_parameters.ConvertAll(p => p.copy());
            copy.addTo(m_document);
            return copy;
        }
    }

    public class ElementType : Element
    {
        protected ElementType(Document document, string name) : base(document, name, null) { }

        /// <summary>
        /// The name is not checked, whereas Revit's Duplicate throws when the name is already in
        /// use.
        /// </summary>
        public ElementType Duplicate(string name) { return (ElementType)duplicate(name); }
    }

    public class FamilySymbol : ElementType
    {
        /// <summary>Stand-in: a symbol of a loaded family; document may be null.</summary>
        public FamilySymbol(Document document, string name) : base(document, name) { }
    }

    public class FilledRegionType : ElementType
    {
        /// <summary>Stand-in: a fill pattern type of the template.</summary>
        public FilledRegionType(Document document, string name) : base(document, name) { }
    }

    public class TextElementType : ElementType
    {
        /// <summary>Stand-in: a text type of the template, with its text size and its second text parameter.</summary>
        public TextElementType(Document document, string name) : base(document, name)
        {
            new Parameter(this, (BuiltInParameter)(-1006301));
            new Parameter(this, (BuiltInParameter)(-1006314));
        }
    }

    public class TextNoteType : TextElementType
    {
        /// <summary>Stand-in: the template's text note type.</summary>
        public TextNoteType(Document document, string name) : base(document, name) { }
    }

    public class View : Element
    {
        /// <summary>Stand-in: a view of the template, of the given category.</summary>
        public View(Document document, BuiltInCategory category, string name) : base(document, name, Category.GetCategory(document, category)) { }
    }

    public class Family : Element
    {
        private readonly Category m_familyCategory;

        /// <summary>
        /// Built without a document, so its Id stays null and it is not among the document's
        /// elements; in Revit the owner family is an element of its document with an id.
        /// </summary>
        internal Family(Category familyCategory) : base(null, "Family1", null) { m_familyCategory = familyCategory; }

        public Category FamilyCategory { get { return m_familyCategory; } }
    }

    public class DetailCurve : Element
    {
        private readonly Curve m_curve;

        internal DetailCurve(Document document, Curve curve) : base(document, "Detail Lines", null) { m_curve = curve; }

        public Curve GeometryCurve { get { return m_curve; } }
    }

    public class DetailCurveArray : IEnumerable
    {
        private readonly List<DetailCurve> m_curves = new List<DetailCurve>();

        public int Size { get { return m_curves.Count; } }
        public void Append(DetailCurve detailCurve) { m_curves.Add(detailCurve); }
        public IEnumerator GetEnumerator() { return m_curves.GetEnumerator(); }
    }

    public class FilledRegion : Element
    {
        private readonly List<CurveLoop> m_boundaries;

        private FilledRegion(Document document, List<CurveLoop> boundaries) : base(document, "Filled region", null) { m_boundaries = boundaries; }

        public IList<CurveLoop> GetBoundaries() { return m_boundaries; }

        public static FilledRegion Create(Document document, ElementId typeId, ElementId viewId, IList<CurveLoop> boundaries)
        {
            List<CurveLoop> loops = new List<CurveLoop>(boundaries);
            // viewId is never used, whereas Revit also requires the loops to lie in the view's
            // plane.
            if (loops.Count == 0 || loops.Exists(loop => loop.IsOpen()))
            {
                throw new ArgumentException("The boundaries must be one or more closed loops.");
            }
            FilledRegion region = new FilledRegion(document, loops);
            region.ChangeTypeId(typeId);
            return region;
        }
    }

    public class TextElement : Element
    {
        private string m_text;
        private XYZ m_coord;
        private XYZ m_baseDirection;

        internal TextElement(Document document, XYZ coord, XYZ baseDirection, string text) : base(document, text, null)
        {
            m_coord = coord;
            m_baseDirection = baseDirection;
            m_text = text;
        }

        public string Text { get { return m_text; } set { m_text = value; } }
        public XYZ Coord { get { return m_coord; } }
        public XYZ BaseDirection { get { return m_baseDirection; } }
        public TextElementType Symbol { get { return (TextElementType)Document.GetElement(GetTypeId()); } }

        internal override void transform(Transform transform)
        {
            m_coord = transform.OfPoint(m_coord);
            m_baseDirection = transform.OfVector(m_baseDirection);
        }
    }

    public class TextNote : TextElement
    {
        internal TextNote(Document document, XYZ coord, XYZ baseDirection, string text) : base(document, coord, baseDirection, text) { }

        public TextNoteType TextNoteType { get { return (TextNoteType)Symbol; } set { ChangeTypeId(value.Id); } }
    }

    public static class ElementTransformUtils
    {
        public static void RotateElement(Document document, ElementId elementToRotate, Line axis, double angle)
        {
            document.GetElement(elementToRotate).transform(Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin));
        }

        public static void MoveElement(Document document, ElementId elementToMove, XYZ translation)
        {
            document.GetElement(elementToMove).transform(Transform.CreateTranslation(translation));
        }
    }
}
