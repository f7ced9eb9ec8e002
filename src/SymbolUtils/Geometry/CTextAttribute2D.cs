/*
 * Builds CTextAttribute records, each pairing a text with a tag, and collects them in a list
 * exposed by textAttributeList. Each call shifts the position by amounts derived from the height,
 * and in one overload also from the text length and an alignment flag. It then converts position
 * and height with CUnit and always asks for centered alignment. A null text, tag, position or
 * direction adds nothing and returns false.
 */
using System.Collections.Generic;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;



using Welvidor.SymbolUtils.Creation;
using Welvidor.SymbolUtils.Geometry;
using Welvidor.SymbolUtils.Utility;




namespace Welvidor.SymbolUtils.Geometry
{
	class CTextAttribute2D
	{


        // The collections to store creation data.
        private List<CTextAttribute> m_textAttributeList;


        public CTextAttribute2D()
		{ 
            m_textAttributeList = new List<CTextAttribute>();
		}
     

        /// <summary>
        /// Returns the list itself, so the caller sees every attribute in the order it was added.
        /// </summary>
        public List<CTextAttribute> textAttributeList
        {
            get
            {
                return m_textAttributeList;
            }
        }




        /// <summary>
        /// Only text.Length sets the x shift, not the tag: flags 0, 4, 8 and 16 move it right and
        /// flags 2, 6, 10 and 18 move it left by half the height per character. y rises by 5/4 of
        /// the height for flags 0 to 2 and 4 to 6, by 3/4 for 8 to 10 and 32, and by 1/4 otherwise.
        /// For example, 6 characters with height 2 and flag 2 give x -6 and y +2.5. Both offsets
        /// are added before unit conversion.
        /// </summary>
        public bool newTextAttribute(string text, string tag, double height, XYZ position, XYZ directionX, XYZ directionY, short textAlignFlag)
        {
            bool value;
            CTextAttribute noteData = null;
            CUnit unit = new CUnit();
            double xDistance = 0;
            double yDistance = 0;
            int count = 0;


            if (text != null && tag != null&& position != null && directionX != null && directionY != null)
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


                noteData = new CTextAttribute(unit.mmTofeetXYZ(new XYZ(position.X + xDistance, position.Y + yDistance, position.Z)),
                                                directionX, directionY, CUnit.mmTofeet(height),
                                                 TextAlignFlags.TEF_ALIGN_CENTER, text,tag);

                if (noteData != null)
                {
                    m_textAttributeList.Add(noteData);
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
        /// There is no x shift, and y rises by four fifths of the height, for example 2 for height
        /// 2.5.
        /// </summary>
        public bool newTextAttribute(string text,string tag, double height, XYZ position, XYZ directionX, XYZ directionY)
        {
            bool value;
            CTextAttribute noteData = null;
            CUnit unit = new CUnit();


            if (text != null && tag != null && position != null && directionX != null && directionY != null)
            {
                

                noteData = new CTextAttribute(unit.mmTofeetXYZ(new XYZ(position.X, position.Y + 4*height/5.0, position.Z)),
                                                directionX, directionY, CUnit.mmTofeet(height),
                                                 TextAlignFlags.TEF_ALIGN_CENTER, text, tag);

                if (noteData != null)
                {
                    m_textAttributeList.Add(noteData);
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
