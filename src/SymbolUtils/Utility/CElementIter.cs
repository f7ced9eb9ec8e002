namespace Welvidor.SymbolUtils.Utility
{
    using System;
    using System.Collections.Generic;
    using Autodesk.Revit.DB;

    /// <summary>
    /// Finds the elements of a family document.
    /// </summary>
    internal class CElementIter
    {
        public static List<Element> findElements(Document document, Type type)
        {
            return new List<Element>(new FilteredElementCollector(document).OfClass(type).ToElements());
        }

        /// <summary>
        /// The elements of the category that carry the name.
        /// </summary>
        public static List<Element> findElements(Document document, BuiltInCategory category, string name)
        {
            List<Element> elements = new List<Element>(new FilteredElementCollector(document).OfCategory(category).ToElements());
            return elements.FindAll(element => element.Name == name);
        }

        /// <summary>
        /// The elements of the category that are not element types.
        /// </summary>
        public static List<Element> findElementInstances(Document document, BuiltInCategory category)
        {
            return new List<Element>(new FilteredElementCollector(document).OfCategory(category).WhereElementIsNotElementType().ToElements());
        }
    }
}
