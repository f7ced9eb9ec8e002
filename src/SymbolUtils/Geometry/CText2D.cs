/*
 * Builds TextNoteCreationData records and collects them in a list that the caller reads through
 * textNoteDataList. Each newTextNote call shifts the given position by offsets derived from the
 * height, and in one overload also from the text length and an alignment flag. It then converts
 * position and height with CUnit and always requests centered alignment. A call with a null text,
 * position or direction adds nothing and returns false.
 */
using System.Collections.Generic;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;



using Welvidor.SymbolUtils.Creation;

using Welvidor.SymbolUtils.Geometry;
using Welvidor.SymbolUtils.Utility;





namespace Welvidor.SymbolUtils.Geometry
{
	class CText2D
	{
		private Document m_familyDocument;

        // The collections to store creation data.
        private List<TextNoteCreationData> m_textNoteList;       // List of text notes to be created.

        public CText2D()
		{ 
			m_textNoteList = new List<TextNoteCreationData>();
		}

        public List<TextNoteCreationData> textNoteDataList
        {
            get
            {
                return m_textNoteList;
            }
        }

        /// <summary>
        /// Because the note is always created centered, these offsets move its anchor according to
        /// textAlignFlag. For the two listed flag groups, x shifts by plus or minus half the height
        /// per character, and otherwise by 0. y rises by 5/4, 3/4 or 1/4 of the height. For
        /// example, text "ABCD" with height 2.5 and flag 0 gives x +5 and y +3.125. The offsets are
        /// added to the raw X and Y of position before mmTofeetXYZ, regardless of directionX and
        /// directionY.
        /// </summary>
        public bool newTextNote(string text, double height, XYZ position, XYZ directionX, XYZ directionY, short textAlignFlag)
        {
            bool value;
            TextNoteCreationData noteData = null;
            CUnit unit = new CUnit();
            double xDistance = 0;
            double yDistance = 0;
            int count = 0;


            if (text != null && position != null && directionX != null && directionY != null)
            {
              
                xDistance = 0;
                yDistance = 0;
                count = text.Length;

                if (textAlignFlag == 0 || textAlignFlag == 4
                    || textAlignFlag == 8 || textAlignFlag == 16)
                {
                    xDistance = 0.5 * height * count;
                }
                else if (textAlignFlag == 2 || textAlignFlag == 6
                            || textAlignFlag == 10 || textAlignFlag == 18)
                {
                    xDistance = -0.5 * height * count;
                }
                else
                {
                    xDistance = 0;
                }


                if (textAlignFlag == 0 || textAlignFlag == 1 || textAlignFlag == 2
                    || textAlignFlag == 4 || textAlignFlag == 5 || textAlignFlag == 6)
                {
                    yDistance = 5 * height / 4.0;
                }
                else if (textAlignFlag == 8 || textAlignFlag == 9
                    || textAlignFlag == 10 || textAlignFlag == 32)
                {
                    yDistance = 3 * height / 4.0;
                }
                else
                {
                    yDistance = height / 4.0;
                }


                noteData = new TextNoteCreationData(unit.mmTofeetXYZ(new XYZ(position.X + xDistance, position.Y + yDistance, position.Z)),
                                                directionX, directionY, CUnit.mmTofeet(height),
                                                 TextAlignFlags.TEF_ALIGN_CENTER, text);

                if (noteData != null)
                {
                    m_textNoteList.Add(noteData);
                    value = true;
                }
                else
                {
                    value = false;
                }
            }
            else
            {
                value = false;
            }

            return value;

        }

        /// <summary>
        /// Without a flag there is no x shift, and y rises by four fifths of the height, for
        /// example 4 for height 5.
        /// </summary>
        public bool newTextNote(string text, double height, XYZ position, XYZ directionX, XYZ directionY)
        {
            bool value;
            TextNoteCreationData noteData = null;
            CUnit unit = new CUnit();


            if (text != null && position != null && directionX != null && directionY != null)
            {
               
                noteData = new TextNoteCreationData(unit.mmTofeetXYZ(new XYZ(position.X, position.Y + 4 * height / 5.0, position.Z)),
                                                directionX, directionY, CUnit.mmTofeet(height),
                                                 TextAlignFlags.TEF_ALIGN_CENTER, text);

                if (noteData != null)
                {
                    m_textNoteList.Add(noteData);
                    value = true;
                }
                else
                {
                    value = false;
                }
            }
            else
            {
                value = false;
            }

            return value;

        }

    }
}
