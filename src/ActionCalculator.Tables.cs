/*
 * Holds the numeric lookup tables and display characters of ActionCalculator as instance fields,
 * plus the constructor that finishes setting up an instance. Each table is an array of rows built
 * by a constructor call whose first argument is the row key. A fixed number of coefficients
 * follows the key. In some tables an ElementMaterial argument splits one key into a CaseA row and
 * a CaseB row. Several tables come in pairs where the second copy repeats the first except for
 * selected columns, so a change meant for both must be made in both, and because every field has
 * an initializer, all tables and both empty check lists exist before the constructor body stores
 * Messages and calls SetOptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using EN1991Library;
namespace App.Tables
{
public partial class ActionCalculator
{
   // wind
    public CoefficientSet[] ReducedAreaFactors = new CoefficientSet[5] {
        new CoefficientSet(100,  -1.2,   -1.4,   -0.8,   -1.1,  -0.5,-0.5,    0.8, 1, -0.7,   -0.7),
        new CoefficientSet(5,  -1.2,   -1.4,   -0.8,   -1.1,  -0.5,-0.5,    0.8, 1, -0.7,   -0.7),
        new CoefficientSet(1,  -1.2,   -1.4,   -0.8,   -1.1,  -0.5,-0.5,    0.8, 1, -0.5,   -0.5),
        new CoefficientSet(0.25,  -1.2,  -1.4,   -0.8,   -1.1,  -0.5,-0.5,    0.7, 1, -0.3,   -0.3),
        new CoefficientSet(0,  -1.2,  -1.4,   -0.8,   -1.1,  -0.5,-0.5,    0.7, 1, -0.3,   -0.3)
    };

    /// <summary>
    /// Four rows keyed 100, 5, 1 and 0, in descending key order like ReducedAreaFactors. The first
    /// three rows equal the first three rows of that five-row table. The difference is at the low
    /// end. Here the key-0 row repeats the key-1 row, with 0.8 in seventh place and -0.5, -0.5 in
    /// ninth and tenth. The longer table switches to 0.7 and -0.3, -0.3 from key 0.25 down. In both
    /// tables the first six values and the eighth are the same in every row. The declared size 4
    /// must match the initializer count or the code does not compile.
    /// </summary>
    public CoefficientSet[] ReducedAreaFactorsShort = new CoefficientSet[4] {
        new CoefficientSet(100,  -1.2,   -1.4,   -0.8,   -1.1,  -0.5,-0.5,    0.8, 1, -0.7,   -0.7),
        new CoefficientSet(5,  -1.2,   -1.4,   -0.8,   -1.1,  -0.5,-0.5,    0.8, 1, -0.7,   -0.7),
        new CoefficientSet(1,  -1.2,   -1.4,   -0.8,   -1.1,  -0.5,-0.5,    0.8, 1, -0.5,   -0.5),
        new CoefficientSet(0,  -1.2,  -1.4,   -0.8,   -1.1,  -0.5,-0.5,    0.8, 1, -0.5,   -0.5)
    };

    /// <summary>
    /// Each row holds a section, a key, six coefficients, two trailing coefficients and a material
    /// case. There are 34 rows: four for SharpEaves and ten each for Parapets, CurvedEaves and
    /// MansardEaves, with each key appearing once as CaseA and once as CaseB. SharpEaves is ordered
    /// 0 A, 100 A, 0 B, 100 B, while the other sections alternate A and B per key. Neighbouring
    /// keys often share values; for example, Parapets 0 and 0.025 are identical, as are 0.1 and 1.
    /// CaseB rows end in -0.2, -0.2. CaseA rows end in 0.2, 0.2, except Parapets at 0 and 0.025,
    /// which end in 0.2, -0.2.
    /// </summary>
    public BeamElement[] PressureCases = new BeamElement[] {
        new BeamElement(ElementSection.SharpEaves, 0,  -1.8,  -2.5,  -1.2,  -2,  -0.7,  -1.2,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.SharpEaves, 100,  -1.8,  -2.5,  -1.2,  -2,  -0.7,  -1.2,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.SharpEaves, 0,  -1.8,  -2.5,  -1.2,  -2,  -0.7,  -1.2,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.SharpEaves, 100,  -1.8,  -2.5,  -1.2,  -2,  -0.7,  -1.2,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.Parapets, 0,  -1.6,  -2.2,  -1.1,  -1.8,  -0.7,  -1.2,    0.200,   -0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.Parapets, 0,  -1.6,  -2.2,  -1.1,  -1.8,  -0.7,  -1.2,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.Parapets, 0.025,  -1.6,  -2.2,  -1.1,  -1.8,  -0.7,  -1.2,    0.200,   -0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.Parapets, 0.025,  -1.6,  -2.2,  -1.1,  -1.8,  -0.7,  -1.2,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.Parapets, 0.05,  -1.4,  -2,  -0.9,  -1.6,  -0.7,  -1.2,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.Parapets, 0.05,  -1.4,  -2,  -0.9,  -1.6,  -0.7,  -1.2,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.Parapets, 0.1,  -1.2,  -1.8,  -0.8,  -1.4,  -0.7,  -1.2,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.Parapets, 0.1,  -1.2,  -1.8,  -0.8,  -1.4,  -0.7,  -1.2,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.Parapets, 1,  -1.2,  -1.8,  -0.8,  -1.4,  -0.7,  -1.2,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.Parapets, 1,  -1.2,  -1.8,  -0.8,  -1.4,  -0.7,  -1.2,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.CurvedEaves, 0,  -1,  -1.5,  -1.2,  -1.8,  -0.4,  -0.4,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.CurvedEaves, 0,  -1,  -1.5,  -1.2,  -1.8,  -0.4,  -0.4,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.CurvedEaves, 0.05,  -1,  -1.5,  -1.2,  -1.8,  -0.4,  -0.4,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.CurvedEaves, 0.05,  -1,  -1.5,  -1.2,  -1.8,  -0.4,  -0.4,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.CurvedEaves, 0.1,  -0.7,  -1.2,  -0.8,  -1.4,  -0.3,  -0.3,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.CurvedEaves, 0.1,  -0.7,  -1.2,  -0.8,  -1.4,  -0.3,  -0.3,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.CurvedEaves, 0.2,  -0.5,  -0.8,  -0.5,  -0.8,  -0.3,  -0.3,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.CurvedEaves, 0.2,  -0.5,  -0.8,  -0.5,  -0.8,  -0.3,  -0.3,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.CurvedEaves, 1,  -0.5,  -0.8,  -0.5,  -0.8,  -0.3,  -0.3,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.CurvedEaves, 1,  -0.5,  -0.8,  -0.5,  -0.8,  -0.3,  -0.3,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.MansardEaves, 0,  -1,  -1.5,  -1,  -1.5,  -0.3,  -0.3,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.MansardEaves, 0,  -1,  -1.5,  -1,  -1.5,  -0.3,  -0.3,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.MansardEaves, 30,  -1,  -1.5,  -1,  -1.5,  -0.3,  -0.3,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.MansardEaves, 30,  -1,  -1.5,  -1,  -1.5,  -0.3,  -0.3,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.MansardEaves, 45,  -1.2,  -1.8,  -1.3,  -1.9,  -0.4,  -0.4,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.MansardEaves, 45,  -1.2,  -1.8,  -1.3,  -1.9,  -0.4,  -0.4,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.MansardEaves, 60,  -1.3,  -1.9,  -1.3,  -1.9,  -0.5,  -0.5,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.MansardEaves, 60,  -1.3,  -1.9,  -1.3,  -1.9,  -0.5,  -0.5,   -0.200,   -0.200, ElementMaterial.CaseB),
        new BeamElement(ElementSection.MansardEaves, 90,  -1.3,  -1.9,  -1.3,  -1.9,  -0.5,  -0.5,    0.200,    0.200, ElementMaterial.CaseA),
        new BeamElement(ElementSection.MansardEaves, 90,  -1.3,  -1.9,  -1.3,  -1.9,  -0.5,  -0.5,   -0.200,   -0.200, ElementMaterial.CaseB)
    };
    /// <summary>
    /// Covers the same 34 section, key and case combinations as PressureCases, but every section,
    /// SharpEaves included, is ordered by key with A before B. The trailing pair is 0.2, 0 for
    /// CaseA and -0.2, -0.5 for CaseB in every row. For CurvedEaves and MansardEaves the sixth
    /// coefficient is more negative. For example, CurvedEaves key 0 has -1 here against -0.4 in
    /// PressureCases, and MansardEaves 45 has -1.2 against -0.4. SharpEaves and Parapets keep the
    /// same six coefficients as in PressureCases.
    /// </summary>
    public BeamElement[] AlternatePressureCases = new BeamElement[] {
        new BeamElement(ElementSection.SharpEaves, 0,  -1.8,  -2.5,  -1.2,  -2,  -0.7,  -1.2,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.SharpEaves, 0,  -1.8,  -2.5,  -1.2,  -2,  -0.7,  -1.2,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.SharpEaves, 100,  -1.8,  -2.5,  -1.2,  -2,  -0.7,  -1.2,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.SharpEaves, 100,  -1.8,  -2.5,  -1.2,  -2,  -0.7,  -1.2,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.Parapets, 0,  -1.6,  -2.2,  -1.1,  -1.8,  -0.7,  -1.2,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.Parapets, 0,  -1.6,  -2.2,  -1.1,  -1.8,  -0.7,  -1.2,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.Parapets, 0.025,  -1.6,  -2.2,  -1.1,  -1.8,  -0.7,  -1.2,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.Parapets, 0.025,  -1.6,  -2.2,  -1.1,  -1.8,  -0.7,  -1.2,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.Parapets, 0.05,  -1.4,  -2,  -0.9,  -1.6,  -0.7,  -1.2,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.Parapets, 0.05,  -1.4,  -2,  -0.9,  -1.6,  -0.7,  -1.2,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.Parapets, 0.1,  -1.2,  -1.8,  -0.8,  -1.4,  -0.7,  -1.2,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.Parapets, 0.1,  -1.2,  -1.8,  -0.8,  -1.4,  -0.7,  -1.2,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.Parapets, 1,  -1.2,  -1.8,  -0.8,  -1.4,  -0.7,  -1.2,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.Parapets, 1,  -1.2,  -1.8,  -0.8,  -1.4,  -0.7,  -1.2,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.CurvedEaves, 0,  -1,  -1.5,  -1.2,  -1.8,  -0.4,  -1,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.CurvedEaves, 0,  -1,  -1.5,  -1.2,  -1.8,  -0.4,  -1,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.CurvedEaves, 0.05,  -1,  -1.5,  -1.2,  -1.8,  -0.4,  -1,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.CurvedEaves, 0.05,  -1,  -1.5,  -1.2,  -1.8,  -0.4,  -1,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.CurvedEaves, 0.1,  -0.7,  -1.2,  -0.8,  -1.4,  -0.3,  -1,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.CurvedEaves, 0.1,  -0.7,  -1.2,  -0.8,  -1.4,  -0.3,  -1,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.CurvedEaves, 0.2,  -0.5,  -0.8,  -0.5,  -0.8,  -0.3,  -0.8,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.CurvedEaves, 0.2,  -0.5,  -0.8,  -0.5,  -0.8,  -0.3,  -0.8,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.CurvedEaves, 1,  -0.5,  -0.8,  -0.5,  -0.8,  -0.3,  -0.8,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.CurvedEaves, 1,  -0.5,  -0.8,  -0.5,  -0.8,  -0.3,  -0.8,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.MansardEaves, 0,  -1,  -1.5,  -1,  -1.5,  -0.3,  -1,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.MansardEaves, 0,  -1,  -1.5,  -1,  -1.5,  -0.3,  -1,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.MansardEaves, 30,  -1,  -1.5,  -1,  -1.5,  -0.3,  -1,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.MansardEaves, 30,  -1,  -1.5,  -1,  -1.5,  -0.3,  -1,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.MansardEaves, 45,  -1.2,  -1.8,  -1.3,  -1.9,  -0.4,  -1.2,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.MansardEaves, 45,  -1.2,  -1.8,  -1.3,  -1.9,  -0.4,  -1.2,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.MansardEaves, 60,  -1.3,  -1.9,  -1.3,  -1.9,  -0.5,  -1.2,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.MansardEaves, 60,  -1.3,  -1.9,  -1.3,  -1.9,  -0.5,  -1.2,   -0.200,   -0.500, ElementMaterial.CaseB),
        new BeamElement(ElementSection.MansardEaves, 90,  -1.3,  -1.9,  -1.3,  -1.9,  -0.5,  -1.2,    0.200,     0, ElementMaterial.CaseA),
        new BeamElement(ElementSection.MansardEaves, 90,  -1.3,  -1.9,  -1.3,  -1.9,  -0.5,  -1.2,   -0.200,   -0.500, ElementMaterial.CaseB)
    };
    /// <summary>
    /// Created empty with each instance, so entries never carry over between ActionCalculator
    /// objects. Because it is a public field, any caller can add to it, clear it or replace the
    /// list.
    /// </summary>
    public List<CheckEntry> CheckEntries = new List<CheckEntry>();

    /// <summary>
    /// PlateElement rows hold a key and six coefficients, and some add a case argument. Keys run 0,
    /// 5, 15, 30, 45, 60, 75, 90. Keys 5 to 45 each have a CaseA and a CaseB row, while the calls
    /// for 0, 60, 75 and 90 pass no material. The key-0 row equals the CaseA row at key 5, and
    /// CaseB at 5 is all zeros. The -0 literals are integer negation of zero, so they arrive as
    /// plain 0. Likewise 0.700 and 0.7 are the same value.
    /// </summary>
    public PlateElement[] PressureTableA = new PlateElement[] {
        new PlateElement(0, -1.7, -2.5, -1.2, -2, -0.6, -1.2),
        new PlateElement(5, -1.7, -2.5, -1.2, -2, -0.6, -1.2,  ElementMaterial.CaseA),
        new PlateElement(5, 0, 0, 0,0, 0, 0,   ElementMaterial.CaseB),
        new PlateElement(15, -0.9, -2, -0.8,-1.5, -0.3, -0.3,  ElementMaterial.CaseA),
        new PlateElement(15, 0.2, 0.2, 0.2, 0.2, 0.200, 0.200,   ElementMaterial.CaseB),
        new PlateElement(30, -0.5, -1.5, -0.5, -1.5, -0.2, -0.2, ElementMaterial.CaseA),
        new PlateElement(30, 0.700, 0.700, 0.700, 0.700,  0.4, 0.4,  ElementMaterial.CaseB),
        new PlateElement(45, -0, -0, -0, -0, -0, -0,   ElementMaterial.CaseA),
        new PlateElement(45, 0.700, 0.700, 0.700,  0.700,  0.600, 0.600, ElementMaterial.CaseB),
        new PlateElement(60,   0.7,0.7,0.7,0.7,0.7,0.7),
        new PlateElement(75,   0.8,0.8,0.8,0.8,0.8,0.8),
        new PlateElement(90,   0.8,0.8,0.8,0.8,0.8,0.8)
    };
    /// <summary>
    /// Eight rows at the same eight keys as PressureTableA, with no material argument and so no
    /// CaseA/CaseB split. Rows 0 and 5 are identical. Rows 60, 75 and 90 are also identical, each
    /// reading -0.5, -1, -0.5, -0.5, -0.5, -0.5. The explicit size 8 is checked against the
    /// initializer at compile time, so adding a row means changing it too.
    /// </summary>
    public PlateElement[] PressureTableB = new PlateElement[8] {
        new PlateElement(0, -2.3, -2.5, -1.3, -2, -0.8, -1.2),
         new PlateElement(5, -2.3, -2.5, -1.3, -2, -0.8, -1.2),
         new PlateElement(15, -2.5, -2.8, -1.3, -2, -0.9, -1.2),
         new PlateElement(30, -1.1, -2.3, -0.8, -1.5, -0.8, -0.8),
         new PlateElement(45, -0.6, -1.3, -0.5, -0.5, -0.7, -0.7),
         new PlateElement(60, -0.5, -1, -0.5, -0.5, -0.5, -0.5),
         new PlateElement(75, -0.5, -1, -0.5, -0.5, -0.5, -0.5),
         new PlateElement(90, -0.5, -1, -0.5, -0.5, -0.5, -0.5)
    };
    /// <summary>
    /// Each row carries ten coefficients after the key, four more than PressureTableA and
    /// PressureTableB, so it goes through a longer PlateElement constructor. Keys match
    /// PressureTableB. Rows 0 and 5 are identical, and rows 75 and 90 are identical. From key 30
    /// upward the seventh and eighth values stay at -1 and -1.3, while the ninth and tenth still
    /// change from row to row.
    /// </summary>
    public PlateElement[] PressureTableC = new PlateElement[8] {
        new PlateElement(0, -2.1, -2.6, -2.1, -2.4, -1.8, -2, -0.6, -1.2, -0.5, -0.5),
         new PlateElement(5, -2.1, -2.6, -2.1, -2.4, -1.8, -2, -0.6, -1.2, -0.5, -0.5),
         new PlateElement(15, -2.4, -2.9, -1.6, -2.4, -1.9, -2.5, -0.8, -1.2, -0.7, -1.2),
         new PlateElement(30, -2.1, -2.9, -1.3, -2,  -1.5, -2, -1.000, -1.300, -0.800, -1.200),
         new PlateElement(45, -1.5, -2.4, -1.3, -2, -1.4, -2, -1.000, -1.300, -0.900, -1.2),
         new PlateElement(60, -1.2, -2, -1.2, -2, -1.2, -2, -1.000, -1.300, -0.700, -1.2),
         new PlateElement(75, -1.2, -2, -1.2, -2, -1.2, -2, -1.000, -1.300, -0.5, -0.5),
         new PlateElement(90, -1.2, -2, -1.2, -2, -1.2, -2, -1.000, -1.300, -0.5, -0.5)
    };
    /// <summary>
    /// Same keys, cases and values as PressureTableA except for the sixth coefficient of the CaseA
    /// rows at 15 and 30. That value is -1 here, against -0.3 and -0.2 in PressureTableA. Every
    /// other value must be kept identical by hand across the two tables.
    /// </summary>
    public PlateElement[] PressureTableD = new PlateElement[] {
        new PlateElement(0, -1.7, -2.5, -1.2, -2, -0.6, -1.2),
        new PlateElement(5, -1.7, -2.5, -1.2, -2, -0.6, -1.2,  ElementMaterial.CaseA),
        new PlateElement(5, 0, 0, 0,0, 0, 0,    ElementMaterial.CaseB),
        new PlateElement(15, -0.9, -2, -0.8,-1.5, -0.3, -1,  ElementMaterial.CaseA),
        new PlateElement(15, 0.2, 0.2, 0.2, 0.2, 0.200, 0.200,    ElementMaterial.CaseB),
        new PlateElement(30, -0.5, -1.5, -0.5, -1.5, -0.2, -1,   ElementMaterial.CaseA),
        new PlateElement(30, 0.700, 0.700, 0.700, 0.700,  0.4, 0.4,   ElementMaterial.CaseB),
        new PlateElement(45, -0, -0, -0, -0, -0, -0,   ElementMaterial.CaseA),
        new PlateElement(45, 0.700, 0.700, 0.700,  0.700,  0.600, 0.600, ElementMaterial.CaseB),
        new PlateElement(60,   0.7,0.7,0.7,0.7,0.7,0.7),
        new PlateElement(75,   0.8,0.8,0.8,0.8,0.8,0.8),
        new PlateElement(90,   0.8,0.8,0.8,0.8,0.8,0.8)
    };
    /// <summary>
    /// Same keys as PressureTableB, with rows 0 to 15 identical to it. From 30 upward the sixth
    /// value is -1 instead of B's -0.8, -0.7 or -0.5, and from 45 upward the fourth value is -1
    /// instead of -0.5. At key 60, for example, B reads -0.5, -1, -0.5, -0.5, -0.5, -0.5, while
    /// this table reads -0.5, -1, -0.5, -1, -0.5, -1.
    /// </summary>
    public PlateElement[] PressureTableE = new PlateElement[8] {
        new PlateElement(0, -2.3, -2.5, -1.3, -2, -0.8, -1.2),
         new PlateElement(5, -2.3, -2.5, -1.3, -2, -0.8, -1.2),
         new PlateElement(15, -2.5, -2.8, -1.3, -2, -0.9, -1.2),
         new PlateElement(30, -1.1, -2.3, -0.8, -1.5, -0.8, -1),
         new PlateElement(45, -0.6, -1.3, -0.5, -1, -0.7, -1),
         new PlateElement(60, -0.5, -1, -0.5, -1, -0.5, -1 ),
         new PlateElement(75, -0.5, -1, -0.5, -1, -0.5, -1 ),
         new PlateElement(90, -0.5, -1, -0.5, -1, -0.5, -1 )
    };
    /// <summary>
    /// Matches PressureTableC in every value except the tenth. That value is -1 instead of -0.5 at
    /// keys 0 and 5, and -1.2 instead of -0.5 at keys 75 and 90. Rows 15 to 60 are unchanged from
    /// C.
    /// </summary>
    public PlateElement[] PressureTableF = new PlateElement[8] {
        new PlateElement(0, -2.1, -2.6, -2.1, -2.4, -1.8, -2, -0.6, -1.2, -0.5, -1),
        new PlateElement(5, -2.1, -2.6, -2.1, -2.4, -1.8, -2, -0.6, -1.2, -0.5, -1 ),
         new PlateElement(15, -2.4, -2.9, -1.6, -2.4, -1.9, -2.5, -0.8, -1.2, -0.7, -1.2),
         new PlateElement(30, -2.1, -2.9, -1.3, -2,  -1.5, -2, -1.000, -1.300, -0.800, -1.200),
         new PlateElement(45, -1.5, -2.4, -1.3, -2, -1.4, -2, -1.000, -1.300, -0.900, -1.2),
         new PlateElement(60, -1.2, -2, -1.2, -2, -1.2, -2, -1.000, -1.300, -0.700, -1.2 ),
         new PlateElement(75, -1.2, -2, -1.2, -2, -1.2, -2, -1.000, -1.300, -0.5, -1.2 ),
         new PlateElement(90, -1.2, -2, -1.2, -2, -1.2, -2, -1.000, -1.300, -0.5, -1.2  )
    };
    /// <summary>
    /// ShellElement rows hold a key and ten coefficients. For keys -5 to 45 a case argument splits
    /// each key into CaseA and CaseB. Keys run -44, -45, -30, -15, -5, 5, 15, 30, 45, 60, 75, 76.
    /// The first two appear as -44 then -45 and hold identical values, as do the last two, 75 and
    /// 76. The first six values of rows 5 to 75 equal the matching PressureTableA rows; for
    /// example, CaseA at 15 starts -0.9, -2, -0.8, -1.5, -0.3, -0.3 in both.
    /// </summary>
    public ShellElement[] WallPressureTable = new ShellElement[] {
        new ShellElement(-44, -0.6, -0.6, -0.6, -0.6, -0.8, -0.8, -0.7, -0.7, -1,  -1.5),
        new ShellElement(-45, -0.6, -0.6, -0.6, -0.6, -0.8, -0.8, -0.7, -0.7, -1,  -1.5 ),
        new ShellElement(-30, -1.1, -2, -0.8,-1.5, -0.8, -0.8, -0.6, -0.6, -0.8,  -1.4),
        new ShellElement(-15, -2.5, -2.8, -1.3, -2, -0.9, -1.2, -0.5, -0.5, -0.7,-1.2),
        new ShellElement(-5, -2.3, -2.5, -1.2, -2, -0.8, -1.2, 0.200, 0.200,  0.200,  0.200,ElementMaterial.CaseA),
        new ShellElement(-5, -2.3, -2.5, -1.2, -2, -0.8, -1.2, -0.600, -0.600, -0.600, -0.600,ElementMaterial.CaseB),
        new ShellElement(5, -1.7, -2.5, -1.2, -2, -0.6, -1.2, -0.600, -0.600,  0.200,  0.200,ElementMaterial.CaseA),
        new ShellElement(5, 0, 0, 0, 0, 0, 0, -0.600, -0.600, -0.600, -0.600,ElementMaterial.CaseB),
        new ShellElement(15, -0.9, -2, -0.8,-1.5, -0.3, -0.3, -0.400, -0.400, -1,  -1.5,ElementMaterial.CaseA),
        new ShellElement(15, 0.2, 0.2, 0.2, 0.2, 0.200, 0.200, 0, 0, 0, 0 ,ElementMaterial.CaseB),
        new ShellElement(30, -0.5, -1.5, -0.5, -1.5, -0.2, -0.2, -0.400, -0.400, -0.500, -0.500,ElementMaterial.CaseA),
        new ShellElement(30, 0.700, 0.700, 0.700, 0.700,  0.4, 0.4, 0, 0, 0, 0,ElementMaterial.CaseB),
        new ShellElement(45, -0, -0, -0,-0, -0, -0, -0.200, -0.200, -0.300, -0.300,ElementMaterial.CaseA),
        new ShellElement(45, 0.700, 0.700, 0.700,  0.700,  0.600, 0.600, 0, 0, 0, 0,ElementMaterial.CaseB),
        new ShellElement(60, 0.700, 0.700, 0.700,  0.700,  0.700, 0.700, -0.200, -0.200, -0.300, -0.300),
        new ShellElement(75, 0.800, 0.800, 0.800,  0.800,  0.800, 0.800, -0.200, -0.200, -0.300, -0.300),
         new ShellElement(76, 0.800, 0.800, 0.800,  0.800,  0.800, 0.800, -0.200, -0.200, -0.300, -0.300)
    };
    /// <summary>
    /// Twelve rows at the same keys as WallPressureTable, with no case split and the ninth and
    /// tenth values 0 in every row. Rows -44 and -45 are identical, and rows 60, 75 and 76 are
    /// identical. The eighth value is -1.2 for keys -44 to -5, then -0.6 at 5 and -0.5 from 15
    /// upward.
    /// </summary>
    public ShellElement[] WallPressureTableB = new ShellElement[] {
         new ShellElement(-44, -1.4,  -2, -1.2,  -2, -1,  -1.3, -0.900,  -1.200, 0,0),
        new ShellElement(-45, -1.4,  -2, -1.2,  -2, -1,  -1.3, -0.900,  -1.200, 0,0 ),
        new ShellElement(-30, -1.5, -2.1, -1.2,  -2, -1,  -1.3, -0.900,  -1.200, 0,0),
        new ShellElement(-15, -1.9, -2.5, -1.2,  -2, -0.8, -1.2,  -0.800, -1.200, 0,0),
        new ShellElement(-5, -1.8, -2.5, -1.2,  -2, -0.7, -1.2, -0.600, -1.2, 0,0),
        new ShellElement(5, -1.6, -2.2, -1.3,  -2, -0.7, -1.2, -0.600, -0.600,  0,0),
        new ShellElement(15, -1.3,  -2, -1.3,  -2, -0.6, -1.2, -0.500,  -0.500, 0,0),
        new ShellElement(30, -1.1, -1.5, -1.4,  -2, -0.8, -1.2, -0.500,  -0.500, 0,0),
        new ShellElement(45, -1.1, -1.5, -1.4, -2, -0.9, -1.2, -0.500, -0.500, 0,0),
        new ShellElement(60, -1.1, -1.5, -1.2, -2, -0.8, -1.2, -0.500, -0.500, 0 ,0 ),
        new ShellElement(75, -1.1, -1.5, -1.2, -2, -0.8, -1.2, -0.500, -0.500, 0 ,0 ),
        new ShellElement(76, -1.1, -1.5, -1.2, -2, -0.8, -1.2, -0.500, -0.500, 0 ,0 )
    };
    /// <summary>
    /// Same keys and case splits as WallPressureTable; most differences are in the eighth value.
    /// For keys -44 to -15 and the CaseB row at -5, that value is 0, where WallPressureTable
    /// repeats the seventh value. From key 5 upward it is -1 in every row whose last four values
    /// are not all zero. At key 60, for example, WallPressureTable ends -0.2, -0.2, -0.3, -0.3,
    /// while this table ends -0.2, -1, -0.3, -1. The CaseA rows at 15 and 30 also take -1 as their
    /// sixth value.
    /// </summary>
    public ShellElement[] WallPressureTableC = new ShellElement[] {
        new ShellElement(-44, -0.6, -0.6, -0.6, -0.6, -0.8, -0.8, -0.7, 0, -1,  -1.5),
        new ShellElement(-45, -0.6, -0.6, -0.6, -0.6, -0.8, -0.8, -0.7, 0, -1,  -1.5 ),
         new ShellElement(-30, -1.1, -2, -0.8, -1.5, -0.8, -0.8, -0.6, 0,  -0.8,  -1.4 ),
        new ShellElement(-15, -2.5, -2.8, -1.3, -2, -0.9, -1.2, -0.500, 0, -0.700,-1.2),
        new ShellElement(-5, -2.3, -2.5, -1.2, -2, -0.8, -1.2, 0.200, 0.200, 0.200, 0.200,ElementMaterial.CaseA),
        new ShellElement(-5, -2.3, -2.5, -1.2, -2, -0.8, -1.2, -0.600, 0.000, -0.600, -1,ElementMaterial.CaseB),
         new ShellElement(5, -1.7, -2.5, -1.2, -2, -0.6, -1.2, -0.600, -1, 0.200, 0.200,ElementMaterial.CaseA),
        new ShellElement(5, 0, 0, 0, 0, 0, 0, -0.600, -1, -0.600, -1,ElementMaterial.CaseB),
         new ShellElement(15, -0.9, -2, -0.8, -1.5, -0.3, -1, -0.4, -1, -1, -1.5,ElementMaterial.CaseA),
         new ShellElement(15, 0.2, 0.2, 0.2, 0.2, 0.2, 0.2, 0, 0, 0, 0 ,ElementMaterial.CaseB),
         new ShellElement(30, -0.5, -1.5, -0.5, -1.5, -0.2, -1, -0.4, -1, -0.5, -1,ElementMaterial.CaseA),
         new ShellElement(30, 0.7, 0.7, 0.7, 0.7, 0.4, 0.4, 0, 0, 0, 0,ElementMaterial.CaseB),
         new ShellElement(45, -0, -0, -0, -0, -0, -0, -0.200, -1, -0.300, -1,ElementMaterial.CaseA),
         new ShellElement(45, 0.7, 0.700, 0.7, 0.700, 0.6, 0.6, 0, 0, 0, 0,ElementMaterial.CaseB),
         new ShellElement(60, 0.700, 0.700, 0.700, 0.700, 0.700, 0.700, -0.200, -1, -0.300, -1),
         new ShellElement(75, 0.800, 0.800, 0.800, 0.800, 0.800, 0.800, -0.200, -1, -0.300, -1),
         new ShellElement(76, 0.800, 0.800, 0.800, 0.800, 0.800, 0.800, -0.200, -1, -0.300, -1)
    };
    /// <summary>
    /// Matches WallPressureTableB except that from key 5 upward the eighth value is -1 instead of
    /// -0.6 or -0.5. Rows 60, 75 and 76 also have -1 instead of -1.2 as their sixth value. Rows -44
    /// to -5 are unchanged, and the ninth and tenth values are 0 throughout, as in B.
    /// </summary>
    public ShellElement[] WallPressureTableD = new ShellElement[] {
         new ShellElement(-44, -1.4,  -2, -1.2,  -2, -1, -1.3, -0.900,  -1.200, 0,0),
         new ShellElement(-45, -1.4,  -2, -1.2,  -2, -1, -1.3, -0.900,  -1.200,0,0 ),
         new ShellElement(-30, -1.5,  -2.1, -1.2,  -2, -1, -1.3, -0.900,  -1.200,0,0 ),
        new ShellElement(-15, -1.9,  -2.5, -1.2,  -2, -0.8,-1.2, -0.800, -1.200, 0,0 ),
        new ShellElement(-5, -1.8,  -2.5, -1.2,  -2, -0.7,-1.2,-0.600,  -1.200,0,0),
        new ShellElement(5, -1.6,  -2.2, -1.3,  -2, -0.7,-1.2, -0.600, -1,0,0),
        new ShellElement(15, -1.3, -2, -1.3,  -2,-0.6,-1.2, -0.500, -1,0,0),
        new ShellElement(30, -1.1, -1.5,-1.4,  -2,-0.8,-1.2, -0.500, -1, 0,0),
         new ShellElement(45, -1.1, -1.5,-1.4,-2,-0.9,-1.2,-0.500,-1,0,0),
        new ShellElement(60, -1.1, -1.5,-1.2,-2,-0.8,-1,-0.500,-1,0,0),
         new ShellElement(75, -1.1, -1.5,-1.2,-2,-0.8,-1,-0.500,-1,0,0),
         new ShellElement(76, -1.1, -1.5,-1.2,-2,-0.8,-1,-0.500,-1,0,0 )
    };
    /// <summary>
    /// SectionProperties rows hold a key and four values, at keys 0, 3, 5, 10 and 100. Rows 0 and 3
    /// are identical, since 2.300 equals 2.3. The first two values rise up to key 10 and stay there
    /// at 100. The third value falls back from 1.7 at 10 to 1.2 at 100, and the fourth is 1.2 in
    /// every row.
    /// </summary>
    public SectionProperties[] ExposureDistanceTable = new SectionProperties[5] {
        new SectionProperties(0, 2.3, 1.4, 1.2, 1.2),
        new SectionProperties(3, 2.300, 1.4, 1.2, 1.2),
        new SectionProperties(5, 2.9, 1.8, 1.4, 1.2),
        new SectionProperties(10, 3.4, 2.1, 1.7, 1.2),
        new SectionProperties(100, 3.4, 2.1, 1.2, 1.2)
    };
    /// <summary>
    /// Holds the same values as ExposureDistanceTable, row for row. The array and each row are
    /// constructed separately, so changing an element of one at run time leaves the other
    /// untouched.
    /// </summary>
    public SectionProperties[] ExposureDistanceTableAlt = new SectionProperties[5] {
        new SectionProperties(0, 2.3, 1.4, 1.2, 1.2),
        new SectionProperties(3, 2.300, 1.4, 1.2, 1.2),
        new SectionProperties(5, 2.9, 1.8, 1.4, 1.2),
        new SectionProperties(10, 3.4, 2.1, 1.7, 1.2),
        new SectionProperties(100, 3.4, 2.1, 1.2, 1.2)
    };

    /// <summary>
    /// TriangleFace rows hold a key and nine values: 38 rows, with keys stepping by 1 from 1 to 10,
    /// by 5 up to 100 and by 10 up to 200. The first value rises with every row, from 0.93 at key 1
    /// to 2.65 at 200. Several columns start flat. The second, fifth, seventh and eighth hold their
    /// key-1 values through key 4, and the third, sixth and ninth hold theirs through key 7. In
    /// every row the seventh and eighth values are equal.
    /// </summary>
    public TriangleFace[] ShapeCoefficientTable = new TriangleFace[] {
        new TriangleFace(1, 0.93, 0.71, 0.69, 0.78, 0.6, 0.58, 0.49, 0.49, 0.48),
        new TriangleFace(2, 1.11, 0.71, 0.69, 0.93, 0.6, 0.58, 0.49, 0.49, 0.48),
        new TriangleFace(3, 1.22, 0.71, 0.69, 1.02, 0.6, 0.58, 0.49, 0.49, 0.48),
        new TriangleFace(4, 1.3, 0.71, 0.69, 1.09, 0.6, 0.58, 0.49, 0.49, 0.48),
        new TriangleFace(5, 1.37, 0.78, 0.69, 1.14, 0.66, 0.58, 0.54, 0.54, 0.48),
        new TriangleFace(6, 1.42, 0.84, 0.69, 1.19, 0.71, 0.58, 0.58, 0.58, 0.48),
        new TriangleFace(7, 1.47, 0.89, 0.69, 1.23, 0.75, 0.58, 0.62, 0.62, 0.48),
        new TriangleFace(8, 1.51, 0.940, 0.730, 1.26, 0.79, 0.62, 0.65, 0.65, 0.51),
        new TriangleFace(9, 1.55, 0.980, 0.770, 1.29, 0.82, 0.650, 0.68, 0.68, 0.53),
        new TriangleFace(10, 1.58, 1.020, 0.81, 1.32, 0.85, 0.680, 0.7, 0.7, 0.56),
        new TriangleFace(15, 1.71, 1.160, 0.96, 1.43, 0.98, 0.8, 0.8, 0.8, 0.66),
        new TriangleFace(20, 1.8, 1.270, 1.070, 1.51, 1.07, 0.9, 0.880, 0.88, 0.74),
        new TriangleFace(25, 1.88, 1.360, 1.16, 1.57, 1.14, 0.970, 0.94, 0.94, 0.8),
        new TriangleFace(30, 1.94, 1.430, 1.23, 1.63, 1.2, 1.030, 0.99, 0.99, 0.85),
        new TriangleFace(35, 2, 1.5, 1.3, 1.67, 1.25, 1.09, 1.03, 1.03, 0.89),
        new TriangleFace(40, 2.040, 1.550, 1.35, 1.71, 1.3, 1.13, 1.07, 1.07, 0.93),
        new TriangleFace(45, 2.09, 1.6, 1.4, 1.75, 1.34, 1.17, 1.11, 1.11, 0.97),
        new TriangleFace(50, 2.120, 1.650, 1.45, 1.78, 1.38, 1.21, 1.14, 1.14, 1),
        new TriangleFace(55, 2.160, 1.690, 1.49, 1.81, 1.42, 1.25, 1.17, 1.17, 1.03),
        new TriangleFace(60, 2.19, 1.73, 1.53, 1.83, 1.45, 1.28, 1.19, 1.19, 1.05),
        new TriangleFace(65, 2.22, 1.760, 1.57, 1.86, 1.48, 1.31, 1.22, 1.22, 1.08),
        new TriangleFace(70, 2.25, 1.800, 1.600, 1.88, 1.5, 1.34, 1.24, 1.24, 1.1),
        new TriangleFace(75, 2.27, 1.83, 1.63, 1.9, 1.53, 1.37, 1.26, 1.26, 1.11),
        new TriangleFace(80, 2.3, 1.86, 1.66, 1.92, 1.55, 1.39, 1.28, 1.28, 1.15),
        new TriangleFace(85, 2.32, 1.88, 1.69, 1.94, 1.58, 1.420, 1.3, 1.3, 1.17),
        new TriangleFace(90, 2.34, 1.91, 1.72, 1.96, 1.6, 1.44, 1.32, 1.32, 1.18),
        new TriangleFace(95, 2.36, 1.93, 1.74, 1.98, 1.62, 1.46, 1.33, 1.33, 1.2),
        new TriangleFace(100, 2.38, 1.96, 1.77, 1.99, 1.64, 1.48, 1.35, 1.35, 1.22),
        new TriangleFace(110, 2.42, 2, 1.81, 2.03, 1.68, 1.52, 1.38, 1.38, 1.25),
        new TriangleFace(120, 2.45, 2.04, 1.85, 2.05, 1.71, 1.55, 1.41, 1.41, 1.28),
        new TriangleFace(130, 2.48, 2.08, 1.89, 2.08, 1.74, 1.59, 1.44, 1.44, 1.31),
        new TriangleFace(140, 2.51, 2.12, 1.93, 2.1, 1.77, 1.62, 1.46, 1.46, 1.33),
        new TriangleFace(150, 2.54, 2.15, 1.96, 2.13, 1.8, 1.65, 1.48, 1.48, 1.35),
        new TriangleFace(160, 2.56, 2.18, 2, 2.15, 1.83, 1.67, 1.5, 1.5, 1.38),
        new TriangleFace(170, 2.59, 2.210, 2.03, 2.170, 1.850, 1.7, 1.52, 1.52, 1.4),
        new TriangleFace(180, 2.61, 2.24, 2.06, 2.19, 1.88, 1.720, 1.54, 1.54, 1.42),
        new TriangleFace(190, 2.63, 2.270, 2.080, 2.2, 1.9, 1.75, 1.56, 1.56, 1.44),
        new TriangleFace(200, 2.65, 2.29, 2.11, 2.22, 1.92, 1.77, 1.580, 1.58, 1.46)
    };

    /// <summary>
    /// A list separate from CheckEntries and typed for EN1991_CalcCheck items. It is also created
    /// empty with each instance and is public, so callers can add to or replace it.
    /// </summary>
    public List<EN1991_CalcCheck> CalcChecks = new List<EN1991_CalcCheck>();

    /// <summary>
    /// Starts as true for every new instance. As a public field, it can be switched at any time
    /// without going through SetOptions.
    /// </summary>
    public Boolean LogChecks = true;

    /// <summary>
    /// ConvertFromUtf32 returns a string, and [0] takes its first UTF-16 unit. This yields the
    /// whole symbol only while the code point is below 0x10000; a code point above that would keep
    /// just the high surrogate. This field and the four after it have no access modifier, so they
    /// are private to the class.
    /// </summary>
    char DiameterSymbol = char.ConvertFromUtf32(216)[0]; //\u00D8;  
    char HalfSymbol = char.ConvertFromUtf32(189)[0]; //½;  
    /// <summary>
    /// 8531 is beyond Latin-1 but still inside the Basic Multilingual Plane, so it fits in the
    /// single char that [0] returns.
    /// </summary>
    char ThirdSymbol = char.ConvertFromUtf32(8531)[0]; //⅓;  
    char EighthSymbol = char.ConvertFromUtf32(8539)[0]; //⅛: 
    char QuarterSymbol = char.ConvertFromUtf32(188)[0]; //¼
    /// <summary>
    /// The public modifier on this line belongs to the RightArrow declaration on the next line,
    /// making it public like the three arrows after it.
    /// </summary>
    public
    char RightArrow = char.ConvertFromUtf32(8594)[0]; //→;  
    /// <summary>
    /// Built from the same code point, 8594, as RightArrow, so both fields hold the same character
    /// and comparisons treat them as equal.
    /// </summary>
    public char ForwardArrow = char.ConvertFromUtf32(8594)[0];  //→;  
    /// <summary>
    /// 8592 and 8593 sit next to 8594, so LeftArrow, UpArrow and RightArrow are three consecutive
    /// code points.
    /// </summary>
    public char LeftArrow = char.ConvertFromUtf32(8592)[0]; // ←;  
    public char UpArrow = char.ConvertFromUtf32(8593)[0]; // ↑;  
    /// <summary>
    /// Field initializers run before this body, so every table is already filled when SetOptions is
    /// called. Messages is assigned first, so it already holds messages when SetOptions runs.
    /// </summary>
    public ActionCalculator(MessageResources messages, CalcOptions options)
    {
        // Neither argument is checked for null in this body; messages is stored exactly as passed.
        Messages = messages;
        // SetOptions is the last step of construction. Whatever it sets from options is in place
        // before the new instance reaches the caller, and options itself is passed on unchecked.
        SetOptions(options);
    }
}
}
