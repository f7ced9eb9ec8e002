namespace Welvidor.SymbolUtils.Utility
{
    using Autodesk.Revit.DB;

    /// <summary>
    /// What a text note is created from: origin and text size in feet.
    /// </summary>
    internal class TextNoteCreationData
    {
        private XYZ m_origin;
        private XYZ m_baseVec;
        private XYZ m_upVec;
        private double m_textSize;
        private TextAlignFlags m_textAlign;
        private string m_text;

        public TextNoteCreationData(XYZ origin, XYZ baseVec, XYZ upVec, double textSize, TextAlignFlags textAlign, string text)
        {
            m_origin = origin;
            m_baseVec = baseVec;
            m_upVec = upVec;
            m_textSize = textSize;
            m_textAlign = textAlign;
            m_text = text;
        }

        public XYZ origin { get { return m_origin; } }
        public XYZ baseVec { get { return m_baseVec; } }
        public XYZ upVec { get { return m_upVec; } }
        public double textSize { get { return m_textSize; } }
        public TextAlignFlags textAlign { get { return m_textAlign; } }
        public string text { get { return m_text; } }
    }

    /// <summary>
    /// A label: the text note data, and the tag that names its family parameter.
    /// </summary>
    internal class CTextAttribute : TextNoteCreationData
    {
        private string m_tag;

        public CTextAttribute(XYZ origin, XYZ baseVec, XYZ upVec, double textSize, TextAlignFlags textAlign, string text, string tag)
            : base(origin, baseVec, upVec, textSize, textAlign, text)
        {
            m_tag = tag;
        }

        public string tag { get { return m_tag; } }
    }
}
