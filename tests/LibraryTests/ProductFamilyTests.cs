/*
 * Exercises the product family classes on product records built in native memory, the way the
 * product database hands them over. A test helper allocates the record, drives a family through
 * init, the parameter passes and symbol writing in the builder's order, and returns the written
 * symbol. The tests then read the family's connector list, its per-connector parameter values and
 * bindings, its built-in and family parameters, and the symbol's size and flag parameters. Part
 * class, device type, connector type and shape decide what each family keeps and how it is named.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Welvidor.RevitCommonUtils;
using Xunit;

/// <summary>A native product record on Marshal's global heap, as the product database hands it over.</summary>
internal sealed unsafe class ProductRecord : IDisposable
{
    /// <summary>
    /// Owned by this object and freed in Dispose, together with every block it points to.
    /// </summary>
    public readonly CQbase* qb;

    public ProductRecord(int partClassId, string deviceType, bool isParametric, string rfaParams, params (int typeId, int shape)[] connectors)
    {
        // The struct is zeroed first, so shapeSize stays null unless setShapeSize is called.
        qb = (CQbase*)Marshal.AllocHGlobal(sizeof(CQbase));
        *qb = new CQbase();
        qb->partClassId = partClassId;
        // Strings are written as UTF-16 in their own HGlobal blocks; the record stores only the
        // pointers.
        qb->deviceType = (char*)Marshal.StringToHGlobalUni(deviceType);
        qb->isParametric = isParametric;
        qb->rfaParams = (char*)Marshal.StringToHGlobalUni(rfaParams);
        qb->connectorCount = connectors.Length;
        // Connector type ids and shapes are copied in the order given; families read them in this
        // order.
        qb->connectors = (CQconnector*)Marshal.AllocHGlobal(sizeof(CQconnector) * connectors.Length);
        for (int i = 0; i < connectors.Length; i++)
        {
            qb->connectors[i].typeId = connectors[i].typeId;
            qb->connectors[i].shape = connectors[i].shape;
        }
    }

    public void setShapeSize(float length, float width, float height)
    {
        // Sizes are in millimetres, as the duct component test shows when they come back in feet.
        qb->shapeSize = (CQpdSize*)Marshal.AllocHGlobal(sizeof(CQpdSize));
        qb->shapeSize->length = length;
        qb->shapeSize->width = width;
        qb->shapeSize->height = height;
    }

    public void Dispose()
    {
        // Each block is released before the record itself, because the record holds the pointers
        // to them. A shape size that was never set is a null pointer, and FreeHGlobal ignores
        // that.
        Marshal.FreeHGlobal((IntPtr)qb->deviceType);
        Marshal.FreeHGlobal((IntPtr)qb->rfaParams);
        Marshal.FreeHGlobal((IntPtr)qb->connectors);
        Marshal.FreeHGlobal((IntPtr)qb->shapeSize);
        Marshal.FreeHGlobal((IntPtr)qb);
    }
}

public class ProductFamilyTests
{
    private const BuiltInParameter FlowDirection = (BuiltInParameter)(-1140219);
    private const BuiltInParameter FlowConfiguration = (BuiltInParameter)(-1140221);
    private const BuiltInParameter DuctFlow = (BuiltInParameter)(-1013405);
    private const BuiltInParameter ProfileShape = (BuiltInParameter)(-1133400);
    private const BuiltInParameter Radius = (BuiltInParameter)(-1133401);
    private const BuiltInParameter Width = (BuiltInParameter)(-1133403);
    private const BuiltInParameter Height = (BuiltInParameter)(-1133404);

    /// <summary>Runs the family the way the family builder does, and returns the symbol it wrote.</summary>
    private static unsafe FamilySymbol drive(CProductFamily family, ProductRecord record, int magiFlags = 0)
    {
        // The symbol comes with the parameters the families write into. magiFlags is preset so
        // tests can check that families add their bits to it rather than replace it.
        FamilySymbol symbol = new FamilySymbol(null, "Type 1");
        new Parameter(symbol, "magiFlags").Set(magiFlags);
        new Parameter(symbol, "magi_length");
        new Parameter(symbol, "magi_width");
        new Parameter(symbol, "magi_height");
        // The calls follow this fixed order: later passes read the connectors and parameters that
        // init and setRfaParams filled in.
        Assert.True(family.init(record.qb));
        family.setRfaParams(record.qb);
        family.setConnectorParams();
        family.setBuiltInFamilyParams();
        family.addFamilyParams(record.qb);
        Assert.True(family.setSymbolParameters(symbol));
        return symbol;
    }

    private static int[] values(CRevFamilyConnector connector, BuiltInParameter param)
    {
        // Returns an array, so a parameter that was never set yields an empty array and a repeated
        // one shows up twice.
        return connector.connectorParamValues.Where(p => p.Key == param).Select(p => p.Value.valueInt).ToArray();
    }

    private static string[] bindings(CRevFamilyConnector connector, BuiltInParameter param)
    {
        return connector.connectorParamBindings.Where(p => p.Key == param).Select(p => p.Value.name).ToArray();
    }

    [Fact]
    public void AirTerminalGetsDefaultSizesSupplyConnectorsAndTerminalParameter()
    {
        // Part class 207 with no rfa parameters. Connector 301 is outside the duct types this
        // family keeps and is dropped.
        using (ProductRecord record = new ProductRecord(207, "DIFFUSER", false, "", (201, 0), (301, 0), (202, 1)))
        using (CAirTerminalFamily family = new CAirTerminalFamily())
        {
            drive(family, record);

            // Missing sizes default to 100 and are numbered by kept connector: round connector 1
            // gets a radius, rectangular connector 2 gets a width and a height.
            Assert.Equal("MC_R1=100;MC_B2=100;MC_H2=100;", family.rfaParams);
            Assert.Equal(new[] { 201, 202 }, family.rfaConnectors.Select(c => c.qmdTypeID));
            CRevFamilyConnector round = family.rfaConnectors[0];
            CRevFamilyConnector rectangular = family.rfaConnectors[1];
            Assert.All(family.rfaConnectors, c =>
            {
                Assert.Equal(DuctSystemType.SupplyAir, c.dSystemType);
                Assert.Equal(CMepDiscipline.Duct, c.mepDiscipline);
                Assert.Equal(new[] { 2 }, values(c, FlowDirection));
                Assert.Equal(new[] { 1 }, values(c, FlowConfiguration));
                // With more than one connector, the flow binds to the per-connector parameter.
                Assert.Equal(new[] { "Flow_Per_Connector" }, bindings(c, DuctFlow));
                Assert.Equal("XYZconnectorHolder", c.holderFamilyName);
            });
            Assert.Equal(new[] { 0 }, values(round, ProfileShape));
            Assert.Equal(new[] { "MC_R1" }, bindings(round, Radius));
            Assert.Equal(new[] { 1 }, values(rectangular, ProfileShape));
            Assert.Equal(new[] { "MC_B2" }, bindings(rectangular, Width));
            Assert.Equal(new[] { "MC_H2" }, bindings(rectangular, Height));
            // Holder parameters carry the connector's number, here 2 for the second kept
            // connector.
            Assert.Equal(new[] { "concLocR2", "concLocTheta2", "concLocPhi2", "concDirTheta2", "concDirPhi2" },
                rectangular.holderParams.Select(p => p.Value.name));
            CBuiltInParam terminal = Assert.Single(family.builtInFamilyParams);
            Assert.Equal((BuiltInParameter)(-1114399), terminal.builtInParameter);
            Assert.Equal(1, terminal.valueInt);
        }
    }

    [Theory]
    [InlineData(201, DuctSystemType.SupplyAir, 1)]
    [InlineData(202, DuctSystemType.ReturnAir, 2)]
    [InlineData(208, DuctSystemType.ExhaustAir, 1)]
    [InlineData(299, DuctSystemType.UndefinedSystemType, -1)]
    public void AirTerminalRoleAndSingleConnectorNamesFollowThePartClass(int partClassId, DuctSystemType systemType, int flowDirection)
    {
        // A single connector with a radius already given, so nothing is added and no name gets a
        // number suffix.
        using (ProductRecord record = new ProductRecord(partClassId, "GRILLE", false, "MC_R=125;", (205, 0)))
        using (CAirTerminalFamily family = new CAirTerminalFamily())
        {
            drive(family, record);

            CRevFamilyConnector connector = Assert.Single(family.rfaConnectors);
            Assert.Equal("MC_R=125;", family.rfaParams);
            Assert.Equal(systemType, connector.dSystemType);
            // The undefined class 299 gets no flow direction value at all.
            Assert.Equal(flowDirection < 0 ? new int[0] : new[] { flowDirection }, values(connector, FlowDirection));
            Assert.Equal(new[] { "MC_R" }, bindings(connector, Radius));
            Assert.Equal(new[] { "Flow" }, bindings(connector, DuctFlow));
        }
    }

    [Fact]
    public unsafe void DuctComponentGetsGlobalConnectorsPartTypeAndSizesInFeet()
    {
        // Parametric with two round connectors of type 201 and 202.
        using (ProductRecord record = new ProductRecord(203, "SILENCER", true, "MC_R1=250;MC_R2=250;", (201, 0), (202, 0)))
        using (CDuctComponentFamily family = new CDuctComponentFamily())
        {
            // 609.6, 304.8 and 152.4 mm divided by 304.8 mm per foot give 2, 1 and 0.5 ft. The
            // symbol size parameters are checked against these below.
            record.setShapeSize(609.6f, 304.8f, 152.4f);
            FamilySymbol symbol = drive(family, record);

            Assert.Equal(2, family.rfaConnectors.Count);
            Assert.All(family.rfaConnectors, c =>
            {
                Assert.Equal((DuctSystemType)29, c.dSystemType);
                Assert.Equal(new[] { 0 }, values(c, FlowDirection));
                Assert.Equal(new[] { 0 }, values(c, FlowConfiguration));
                Assert.Equal(new[] { 0 }, values(c, ProfileShape));
                // A parametric product binds no size parameter.
                Assert.Empty(bindings(c, Radius));
            });
            CBuiltInParam partType = Assert.Single(family.builtInFamilyParams);
            Assert.Equal((BuiltInParameter)(-1114206), partType.builtInParameter);
            // Class 203 gives a part type value of 23; class 205 in the next test gives 4.
            Assert.Equal(23, partType.valueInt);
            Assert.Equal(2.0, symbol.LookupParameter("magi_length").AsDouble(), 5);
            Assert.Equal(1.0, symbol.LookupParameter("magi_width").AsDouble(), 5);
            Assert.Equal(0.5, symbol.LookupParameter("magi_height").AsDouble(), 5);
        }
    }

    [Fact]
    public void DuctComponentOfOtherClassIsPartTypeFourAndBindsSizesUnlessParametric()
    {
        // Connector 401 is dropped, leaving one rectangular connector whose width and height are
        // bound because the product is not parametric.
        using (ProductRecord record = new ProductRecord(205, "DAMPER", false, "MC_B=400;MC_H=200;", (201, 1), (401, 0)))
        using (CDuctComponentFamily family = new CDuctComponentFamily())
        {
            FamilySymbol symbol = drive(family, record);

            Assert.Equal(4, Assert.Single(family.builtInFamilyParams).valueInt);
            CRevFamilyConnector connector = Assert.Single(family.rfaConnectors);
            Assert.Equal(new[] { "MC_B" }, bindings(connector, Width));
            Assert.Equal(new[] { "MC_H" }, bindings(connector, Height));
            // Without a shape size nothing is written.
            Assert.Equal(0.0, symbol.LookupParameter("magi_length").AsDouble());
        }
    }

    [Fact]
    public void FanCategoryConnectorsAndFlagsFollowTheDeviceType()
    {
        // A duct fan keeps only its duct connectors and names their radii with numbers.
        using (ProductRecord record = new ProductRecord(301, "DUCTFAN", false, "", (201, 0), (202, 0)))
        using (CFanFamily family = new CFanFamily())
        {
            FamilySymbol symbol = drive(family, record, 1);

            Assert.Equal(103, family.rfaCategory);
            Assert.Equal("MC_R1=100;MC_R2=100;", family.rfaParams);
            Assert.All(family.rfaConnectors, c =>
            {
                Assert.Equal((DuctSystemType)29, c.dSystemType);
                Assert.Equal(new[] { 0 }, values(c, FlowDirection));
                Assert.Empty(bindings(c, DuctFlow));
            });
            Assert.Equal(new[] { "MC_R2" }, bindings(family.rfaConnectors[1], Radius));
            // The family sets bit 2 on top of the preset 1.
            Assert.Equal(1 | 2, symbol.LookupParameter("magiFlags").AsInteger());
        }
        // A roof fan with a non-duct connector 501 placed first.
        using (ProductRecord record = new ProductRecord(301, "ROOFFAN", false, "", (501, 0), (201, 0)))
        using (CFanFamily family = new CFanFamily())
        {
            FamilySymbol symbol = drive(family, record, 8);

            Assert.Equal(220, family.rfaCategory);
            // The fan keeps every connector, so the duct connector is the second one.
            Assert.Equal(new[] { 501, 201 }, family.rfaConnectors.Select(c => c.qmdTypeID));
            // Only one duct connector exists, so its radius has no number suffix even though it is
            // the second connector.
            Assert.Equal("MC_R=100;", family.rfaParams);
            CRevFamilyConnector duct = family.rfaConnectors[1];
            Assert.Equal(DuctSystemType.ReturnAir, duct.dSystemType);
            Assert.Equal(new[] { 1 }, values(duct, FlowDirection));
            Assert.Equal(new[] { "magi_ducting_qv" }, bindings(duct, DuctFlow));
            // The non-duct connector gets no parameter values.
            Assert.Empty(family.rfaConnectors[0].connectorParamValues);
            Assert.Equal(8 | 4, symbol.LookupParameter("magiFlags").AsInteger());
        }
    }

    [Fact]
    public void AirHandlingUnitKeepsSixConnectorTypesWithTheirRolesAndAddsFanParameters()
    {
        // Seven connectors go in. Type 210 is dropped, and the other six keep their input order.
        using (ProductRecord record = new ProductRecord(401, "AHU_SUP", false, "", (201, 0), (202, 0), (210, 0), (221, 1), (231, 0), (241, 0), (251, 0)))
        using (CStdAhuFamily family = new CStdAhuFamily())
        {
            FamilySymbol symbol = drive(family, record);

            Assert.Equal(new[] { 201, 202, 221, 231, 241, 251 }, family.rfaConnectors.Select(c => c.qmdTypeID));
            Assert.Equal(new[] { DuctSystemType.ReturnAir, DuctSystemType.SupplyAir, DuctSystemType.SupplyAir, DuctSystemType.SupplyAir, DuctSystemType.ReturnAir, DuctSystemType.ExhaustAir },
                family.rfaConnectors.Select(c => c.dSystemType).ToArray());
            // Flow directions line up with the system types above: return air 1, supply air 2,
            // exhaust 2, with the two later supply air connectors at 1 and 2.
            Assert.Equal(new[] { 1, 2, 2, 1, 1, 2 }, family.rfaConnectors.Select(c => values(c, FlowDirection).Single()));
            Assert.Equal(new[] { "fan_flow_supply", "fan_flow_exhaust", "fan_pressure_supply", "fan_pressure_exhaust" },
                family.familyParams.Select(p => p.name));
            // The four fan parameters start at zero.
            Assert.All(family.familyParams, p => Assert.Equal(0.0, p.valueDouble));
            // With no preset flags, the device type AHU_SUP contributes 16 on its own.
            Assert.Equal(16, symbol.LookupParameter("magiFlags").AsInteger());
        }
    }

    [Theory]
    [InlineData("AHU_ANY_2", 8)]
    [InlineData("AHU_EXH", 32)]
    [InlineData("AHU_SUP_EXH", 64)]
    [InlineData("AHU_OTHER", 0)]
    public void AirHandlingUnitFlagBitFollowsTheDeviceType(string deviceType, int bit)
    {
        using (ProductRecord record = new ProductRecord(401, deviceType, false, ""))
        using (CStdAhuFamily family = new CStdAhuFamily())
        {
            // The preset bit 1 is kept and the device type's bit is ORed onto it. AHU_OTHER adds
            // nothing.
            Assert.Equal(1 | bit, drive(family, record, 1).LookupParameter("magiFlags").AsInteger());
        }
    }

    [Fact]
    public unsafe void DuctComponentOwnsTheCopyOfTheShapeSizeThatDisposeReleases()
    {
        using (ProductRecord record = new ProductRecord(203, "SILENCER", false, "", (201, 0)))
        {
            record.setShapeSize(500f, 400f, 300f);
            CDuctComponentFamily family = new CDuctComponentFamily();
            Assert.True(family.init(record.qb));
            // init copies the shape size into a block of its own instead of keeping the record's
            // pointer.
            Assert.True(family.shapeSize != record.qb->shapeSize);
            Assert.Equal(400f, family.shapeSize->width);

            // Disposing the family frees only its copy. The record's block still holds 400 and is
            // freed by the record's own Dispose.
            family.Dispose();

            Assert.Equal(400f, record.qb->shapeSize->width);
        }
    }

    [Fact]
    public unsafe void InitRefusesANullRecord()
    {
        using (CFanFamily family = new CFanFamily())
        {
            // A null record makes init return false before any connector is read.
            Assert.False(family.init(null));
            Assert.Empty(family.rfaConnectors);
        }
    }

    [Fact]
    public unsafe void AddMissingRfaParamsKeepsGivenEntriesAndSkipsConnectorsOutOfRange()
    {
        using (ProductRecord record = new ProductRecord(0, "", false, "", (201, 1), (301, 0), (259, 0)))
        {
            // The radius is 10, the width 20 and the height 30.5, for connector types 201 to 259.
            // Connector 301 is out of range and skipped. 201 is connector 1, whose given width B1
            // is kept and which gains H1=30.5. 259 is connector 2 and gains R2=10, written without
            // a decimal part.
            string text = CProductFamily.addMissingRfaParams(record.qb, "MC_B1=300;", 201, 259, 10.0, 20.0, 30.5);

            Assert.Equal("MC_B1=300;MC_H1=30.5;MC_R2=10;", text);
        }
    }
}
