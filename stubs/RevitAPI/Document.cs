// Stand-in for the Revit API: a family document that keeps the elements created in it, its family
// parameters, the factory that draws into it, transactions and element collectors.
namespace Autodesk.Revit.DB
{
    using System;
    using System.Collections.Generic;

    public class Document
    {
        private readonly List<Element> m_elements = new List<Element>();
        private readonly Family m_ownerFamily;
        private readonly FamilyManager m_familyManager = new FamilyManager();
        private readonly Autodesk.Revit.Creation.FamilyItemFactory m_familyCreate;
        private int m_nextId = 1;
        private Transaction m_openTransaction;

        /// <summary>Stand-in: a new, empty family document of the given category.</summary>
        public Document(BuiltInCategory familyCategory)
        {
            m_ownerFamily = new Family(Category.GetCategory(this, familyCategory));
            m_familyCreate = new Autodesk.Revit.Creation.FamilyItemFactory(this);
        }

        public Family OwnerFamily { get { return m_ownerFamily; } }
        public FamilyManager FamilyManager { get { return m_familyManager; } }
        public Autodesk.Revit.Creation.FamilyItemFactory FamilyCreate { get { return m_familyCreate; } }
        public bool IsModifiable { get { return m_openTransaction != null; } }
        internal List<Element> elements { get { return m_elements; } }

        internal Transaction openTransaction { get { return m_openTransaction; } set { m_openTransaction = value; } }

        public Element GetElement(ElementId id)
        {
            return id == null ? null : m_elements.Find(e => e.Id.IntegerValue == id.IntegerValue);
        }

        internal ElementId add(Element element)
        {
            if (!IsModifiable)
            {
                throw new InvalidOperationException("Modifying the document is not permitted outside a transaction.");
            }
            m_elements.Add(element);
            return new ElementId(m_nextId++);
        }
    }

    public class Transaction
    {
        private readonly Document m_document;
        private TransactionStatus m_status = TransactionStatus.Uninitialized;
        private int m_elementCountAtStart;

        /// <summary>
        /// The name is ignored here; in Revit it labels the undo entry.
        /// </summary>
        public Transaction(Document document, string name) { m_document = document; }

        public TransactionStatus GetStatus() { return m_status; }

        public TransactionStatus Start()
        {
            if (m_document.openTransaction != null)
            {
                throw new InvalidOperationException("Another transaction is open in this document.");
            }
            m_document.openTransaction = this;
            m_elementCountAtStart = m_document.elements.Count;
            return m_status = TransactionStatus.Started;
        }

        /// <summary>
        /// Only closes the transaction, whereas Revit's Commit also regenerates the document and
        /// runs failure processing.
        /// </summary>
        public TransactionStatus Commit()
        {
            return end(TransactionStatus.Committed);
        }

        /// <summary>Removes every element created since Start.</summary>
        public TransactionStatus RollBack()
        {
            // Only undoes additions: parameter values and other changes made since Start remain,
            // whereas a Revit rollback restores the whole document.
            if (m_status == TransactionStatus.Started)
            {
                m_document.elements.RemoveRange(m_elementCountAtStart, m_document.elements.Count - m_elementCountAtStart);
            }
            return end(TransactionStatus.RolledBack);
        }

        private TransactionStatus end(TransactionStatus status)
        {
            if (m_status != TransactionStatus.Started)
            {
                throw new InvalidOperationException("The transaction has not been started.");
            }
            m_document.openTransaction = null;
            return m_status = status;
        }
    }

    public class FilteredElementCollector
    {
        private List<Element> m_elements;

        /// <summary>
        /// The collector holds every element from the start, so ToElements works with no filter
        /// applied; Revit refuses to iterate a collector that has no filter.
        /// </summary>
        public FilteredElementCollector(Document document) { m_elements = new List<Element>(document.elements); }

        public FilteredElementCollector OfClass(Type type)
        {
            m_elements = m_elements.FindAll(type.IsInstanceOfType);
            return this;
        }

        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            m_elements = m_elements.FindAll(e => e.Category != null && e.Category.Id.IntegerValue == (int)category);
            return this;
        }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            m_elements = m_elements.FindAll(e => !(e is ElementType));
            return this;
        }

        public IList<Element> ToElements() { return m_elements; }
    }

    public class FamilyParameter
    {
        private readonly Definition m_definition;
        private string m_value;

        internal FamilyParameter(string name) { m_definition = new Definition(name); }

        public Definition Definition { get { return m_definition; } }
        internal string value { get { return m_value; } set { m_value = value; } }
    }

    public class FamilyType
    {
        internal FamilyType() { }

        public string AsString(FamilyParameter familyParameter) { return familyParameter.value; }
    }

    public class FamilyManager
    {
        private readonly List<FamilyParameter> m_parameters = new List<FamilyParameter>();

        public IList<FamilyParameter> Parameters { get { return m_parameters.AsReadOnly(); } }
        /// <summary>
        /// Each FamilyType reads the value stored on the parameter itself, so all types share one
        /// value, whereas Revit keeps a value for each family type.
        /// </summary>
        public FamilyType CurrentType { get { return new FamilyType(); } }

        /// <summary>
        /// The group, type and instance flag are ignored, and a name already in use is accepted;
        /// Revit throws for a duplicate name.
        /// </summary>
        public FamilyParameter AddParameter(string parameterName, BuiltInParameterGroup parameterGroup, ParameterType parameterType, bool isInstance)
        {
            FamilyParameter parameter = new FamilyParameter(parameterName);
            m_parameters.Add(parameter);
            return parameter;
        }

        public FamilyParameter get_Parameter(string name)
        {
            return m_parameters.Find(p => p.Definition.Name == name);
        }

        public void RenameParameter(FamilyParameter familyParameter, string name)
        {
            familyParameter.Definition.Name = name;
        }

        public void Set(FamilyParameter familyParameter, string value)
        {
            familyParameter.value = value;
        }

        public void RemoveParameter(FamilyParameter familyParameter)
        {
            if (familyParameter == null)
            {
                throw new ArgumentNullException("familyParameter");
            }
            m_parameters.Remove(familyParameter);
        }
    }
}

namespace Autodesk.Revit.Creation
{
    using System;
    using Autodesk.Revit.DB;

    public class FamilyItemFactory
    {
        private readonly Document m_document;

        internal FamilyItemFactory(Document document) { m_document = document; }

        public DetailCurveArray NewDetailCurveArray(View view, CurveArray geomCurveArray)
        {
            DetailCurveArray detailCurves = new DetailCurveArray();
            foreach (Curve curve in geomCurveArray)
            {
                detailCurves.Append(new DetailCurve(m_document, curve));
            }
            return detailCurves;
        }

        /// <summary>The note takes the first text note type of the document.</summary>
        public TextNote NewTextNote(View view, XYZ origin, XYZ baseVec, XYZ upVec, double lineWidth, TextAlignFlags textAlign, string text)
        {
            // The view, up vector, line width and alignment are ignored here; Revit uses them to
            // place and format the note.
            Element noteType = new FilteredElementCollector(m_document).OfClass(typeof(TextNoteType)).ToElements()[0];
            TextNote note = new TextNote(m_document, origin, baseVec, text);
            note.ChangeTypeId(noteType.Id);
            return note;
        }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    /// <summary>Stand-in for the Revit application; the project only hands it on.</summary>
    public class Application
    {
    }
}
