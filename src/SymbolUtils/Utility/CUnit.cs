/*
 * Divides millimetres by 304.8, the number of millimetres in a foot; the XYZ form converts each
 * coordinate, so (304.8, 0, 0) mm becomes (1, 0, 0).
 */
namespace Welvidor.SymbolUtils.Utility
{
    using System;
    using Autodesk.Revit.DB;

    /// <summary>
    /// Converts millimetres to feet, Revit's internal length unit.
    /// </summary>
    internal class CUnit
    {
        public static double pi
        {
            get
            {
                double pi = Math.PI;
                return pi;
            }
        }

        public static double mmTofeet(double mm)
        {
            return mm / 304.8;
        }

        public XYZ mmTofeetXYZ(XYZ point)
        {
            return new XYZ(mmTofeet(point.X), mmTofeet(point.Y), mmTofeet(point.Z));
        }
    }
}
