// Stand-in for the Revit API: the enums that the project names, with Revit's own values where they
// are known. The project casts raw values for the rest.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter
    {
        INVALID = -1
    }

    public enum BuiltInParameterGroup
    {
        INVALID = -1
    }

    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_DetailComponents = -2002000
    }

    public enum ParameterType
    {
        Invalid = 0,
        Length = 4,
        Angle = 7
    }

    public enum TextAlignFlags
    {
        TEF_ALIGN_CENTER
    }

    public enum TransactionStatus
    {
        Uninitialized = 0,
        Started = 1,
        RolledBack = 2,
        Committed = 3
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public enum DuctSystemType
    {
        UndefinedSystemType = 0,
        SupplyAir = 1,
        ReturnAir = 2,
        ExhaustAir = 3
    }
}
