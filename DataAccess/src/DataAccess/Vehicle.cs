/*
 * Loads one vehicle record from the shared typed DataSet into a plain object and exposes its
 * values through properties. GetById looks the row up by ID in DataHandler.dsVGHG.Vehicle. It
 * converts the text columns to numbers through a ParseMethods instance, tagging each call with a
 * spreadsheet name and column name, and copies the results into private fields. Sales go into a
 * nine-slot array: a baseline plus eight cycles. Each of the three 50-column package groups goes
 * into a 51-slot array indexed from 1, with -1.0 marking an empty cell. Until GetById finds a row,
 * the fields hold only C# defaults or values assigned through the properties.
 */
namespace DataAccess
{
    /// <summary>
    /// Holds one row's worth of vehicle data as fields. Apart from id, every field can be
    /// overwritten through its property after loading, so a Vehicle is not a frozen snapshot of the
    /// DataSet row. Loading and mutation share the same fields, so a later GetById call overwrites
    /// anything set through properties, except where a column is empty and the load skips that
    /// field.
    /// </summary>
    public class Vehicle
    {
        //Read only Constants
        private const int FWT = 0;
        private const int ORG = 1;
        private const int NEW = 2;
        private const int TRF = 3;
        private const int SWT = 5;
        /// <summary>
        /// Upper bound of the package index. The three package arrays are allocated with MAXPAK + 1
        /// elements, so with MAXPAK = 50 they have 51 slots. GetById fills indexes 1 through 50 and
        /// never writes index 0, which keeps the double default 0.0. Raising this value alone does
        /// not load more columns: each of the 50 TEB, CEB and OEB columns is read by name in
        /// GetById.
        /// </summary>
        private const int MAXPAK = 50;

        /// <summary>
        /// Assigned only inside GetById, and only when FindByID returns a row. It has no setter, so
        /// a Vehicle that was never loaded, or whose lookup failed, reports 0 from id. After a
        /// failed lookup it can also report the ID from an earlier successful load of the same
        /// instance.
        /// </summary>
        private int _id;

        /// <summary>
        /// Filled by ParseInt from the row's ScenarioID column, which is text, with WARN and 0 as
        /// the last two arguments. What an unreadable value becomes depends on ParseInt. The
        /// scenarioId setter can later replace it.
        /// </summary>
        private int _scenarioId;

        /// <summary>
        /// Copied straight from the row with no parsing, because the typed row exposes
        /// PlatformIndex as an int rather than as text like most other columns here.
        /// </summary>
        private int _platformIndex;

        /// <summary>
        /// Also copied directly from an int column of the row. Unlike _id, it can be changed
        /// afterwards through the indexNo property.
        /// </summary>
        private int _indexNo;

        /// <summary>
        /// Manufacturer text copied as is from the row. No trimming or emptiness check is applied,
        /// so it holds whatever string the row returns.
        /// </summary>
        private string _mfr;

        /// <summary>
        /// Model text copied unchanged from the row's Model column.
        /// </summary>
        private string _model;

        /// <summary>
        /// Integer parsed from the row's text typeNo column through ParseInt with WARN and 0, in
        /// the same way as _scenarioId.
        /// </summary>
        private int _typeNo;

        /// <summary>
        /// Copied unchanged from the row's fleetType column.
        /// </summary>
        private string _fleetType;

        /// <summary>
        /// Copied from the row's Class column and exposed through the property named Class.
        /// </summary>
        private string _class;

        /// <summary>
        /// Nine sales values for one vehicle. Index 0 is BaselineSales and indexes 1 to 8 are
        /// AnnualSalesCycle1 to AnnualSalesCycle8. Each empty source cell becomes 0.0. The field
        /// stays null until GetById finds a row or the setter assigns an array.
        /// </summary>
        private double[] _cycleSales;

        /// <summary>
        /// Parsed from the row's FE column with the IGNORE response and "Unknown" as both the file
        /// and column labels. Unlike most fields, it is parsed even when the cell is empty.
        /// </summary>
        private double _FE;

        /// <summary>
        /// Taken from the TailpipeCo2 column. It is parsed without an emptiness check, so an empty
        /// cell is handed to ParseDbl rather than being skipped.
        /// </summary>
        private double _tpCo2r;

        /// <summary>
        /// Taken from the Footprint column. Like _tpCo2r, it is parsed unconditionally, so empty
        /// text reaches ParseDbl and its WARN handling.
        /// </summary>
        private double _footPrint;

        /// <summary>
        /// Taken from the CurbWeight column, only when that cell is non-empty, and parsed with
        /// IGNORE and "Unknown" labels.
        /// </summary>
        private double _weight;

        /// <summary>
        /// Stored as a double although it comes from a Cylinders column. It is parsed only when the
        /// cell is non-empty.
        /// </summary>
        private double _cylinders;

        /// <summary>
        /// Parsed from the Displacement column only when the cell has text; otherwise it keeps its
        /// previous value.
        /// </summary>
        private double _displacement;

        /// <summary>
        /// Parsed from the Horsepower column only when the cell has text.
        /// </summary>
        private double _horsePower;

        /// <summary>
        /// Parsed from the Seating column only when the cell has text, and kept as a double.
        /// </summary>
        private double _seating;

        /// <summary>
        /// Copied unchanged from the row's TransmissionType column.
        /// </summary>
        private string _tranxType;

        /// <summary>
        /// Copied unchanged from the row's Drive column.
        /// </summary>
        private string _driveType;

        /// <summary>
        /// Copied unchanged from the row's Structure column.
        /// </summary>
        private string _structure;

        /// <summary>
        /// Parsed from the TowingCapacity column only when the cell is non-empty.
        /// </summary>
        private double _towingCapacity;

        /// <summary>
        /// Copied unchanged from the row's FuelType column.
        /// </summary>
        private string _fuelTyper;

        /// <summary>
        /// Parsed from the row's EC column only when that cell has text.
        /// </summary>
        private double _EC;

        /// <summary>
        /// Assigned only when the RefrigType cell is non-empty. On a fresh instance with an empty
        /// cell it therefore stays null rather than becoming an empty string.
        /// </summary>
        private string _refrigTyper;

        /// <summary>
        /// Parsed from the RefrigLifeLeak column only when the cell is non-empty.
        /// </summary>
        private double _refrigLifeLeak;

        // 1 in subscript -> array[1]
        private double[] _TEB;
        /// <summary>
        /// _TEB, this field and _OEB each hold MAXPAK + 1 doubles after a load. Slot n holds
        /// package column n, so slot 7 comes from the TechPkg7 column of its group. A slot holding
        /// -1.0 means that column was empty. Slot 0 is never filled by the load.
        /// </summary>
        private double[] _CEB;
        /// <summary>
        /// Same layout as _TEB and _CEB, built from the OEBTechPkg1 to OEBTechPkg50 columns.
        /// </summary>
        private double[] _OEB; 

        /// <summary>
        /// Leaves every field at its C# default: numbers 0, strings null and all four arrays null.
        /// The object is meant to be filled by GetById or through the property setters before use.
        /// </summary>
        public Vehicle()
        {

        }

        /// <summary>
        /// Fills this instance from the Vehicle table row whose key equals Id. If no such row
        /// exists, the method returns without touching any field, so the object keeps its defaults
        /// or whatever an earlier call loaded; the caller cannot tell the difference from the
        /// return value. Fields read from optional columns are assigned only when their cell has
        /// text, so calling this twice on one instance can leave values from the first row in
        /// fields whose cells are empty in the second.
        /// </summary>
        public void GetById(int Id)
        {
            // FindByID is the typed DataSet lookup on the table's primary key and returns null
            // when no row has that key. The table it reads is the one held by DataHandler.dsVGHG,
            // so that data must already be loaded before this method is useful.
            VGHGDS.VehicleRow dataRow = DataHandler.dsVGHG.Vehicle.FindByID(Id);

            // A new ParseMethods instance is created on every call. Each ParseInt or ParseDbl call
            // below receives a file label, a column label, an error response and a default, which
            // ParseMethods uses when a value cannot be read.
            ParseMethods parser = new ParseMethods();

            // Guards the whole load. Nothing, including _id, is written unless a row was found.
            if (dataRow != null)
            {
                //set Id here, not in the accessor block because the accessor block is for the dataset only.
                //  Classes are for programming logic.
                _id = Id;

                // ScenarioID arrives as text and is converted with ParseInt. The WARN response and
                // 0 are passed through, so the result for bad text is decided by ParseMethods, not
                // here.
                _scenarioId = parser.ParseInt(dataRow.ScenarioID, "Markert.xls/Scenario.xls", "ScenarioID",
                    ParseMethods.ErrorResp.WARN, 0);

                // Direct assignment, because this typed column is already an int and needs no
                // parsing.
                _platformIndex = dataRow.PlatformIndex;

                _indexNo = dataRow.IndexNo;

                _mfr = dataRow.Manufacturer;

                _model = dataRow.Model;

                // Same pattern as the ScenarioID parse: the text typeNo column is converted to an
                // int with WARN and 0.
                _typeNo = parser.ParseInt(dataRow.typeNo, "Market.xls", "typeNo", ParseMethods.ErrorResp.WARN, 0);

                _fleetType = dataRow.fleetType;

                _class = dataRow.Class;

                // Starts at 0.0 so that an empty BaselineSales cell yields 0.0 in slot 0 of the
                // sales array without calling the parser.
                double BaselineSales = 0.0;
                // The emptiness check keeps empty cells away from ParseDbl, so empty sales cells
                // produce 0.0 and never a warning.
                if (!string.IsNullOrEmpty(dataRow.BaselineSales))
                {
                    BaselineSales = parser.ParseDbl(dataRow.BaselineSales, "Market.xls", "BaselineSales",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }

                // The eight cycle values start at 0.0 so that any cycle left empty in the row
                // contributes 0.0 to the sales array.
                double AnnualSalesCycle1 = 0.0;
                double AnnualSalesCycle2 = 0.0;
                double AnnualSalesCycle3 = 0.0;
                double AnnualSalesCycle4 = 0.0;
                double AnnualSalesCycle5 = 0.0;
                double AnnualSalesCycle6 = 0.0;
                double AnnualSalesCycle7 = 0.0;
                double AnnualSalesCycle8 = 0.0;

                // Each cycle column gets the same treatment: parse only when the cell has text.
                // For example, if cycles 1 to 3 have values and 4 to 8 are empty, slots 4 to 8 of
                // the final array are 0.0.
                if (!string.IsNullOrEmpty(dataRow.AnnualSalesCycle1))
                {
                    AnnualSalesCycle1 = parser.ParseDbl(dataRow.AnnualSalesCycle1, "Market.xls", "AnnualSalesCycle1",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.AnnualSalesCycle2))
                {
                    AnnualSalesCycle2 = parser.ParseDbl(dataRow.AnnualSalesCycle2, "Market.xls", "AnnualSalesCycle2",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.AnnualSalesCycle3))
                {
                    AnnualSalesCycle3 = parser.ParseDbl(dataRow.AnnualSalesCycle3, "Market.xls", "AnnualSalesCycle3",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.AnnualSalesCycle4))
                {
                    AnnualSalesCycle4 = parser.ParseDbl(dataRow.AnnualSalesCycle4, "Market.xls", "AnnualSalesCycle4",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.AnnualSalesCycle5))
                {
                    AnnualSalesCycle5 = parser.ParseDbl(dataRow.AnnualSalesCycle5, "Market.xls", "AnnualSalesCycle5",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.AnnualSalesCycle6))
                {
                    AnnualSalesCycle6 = parser.ParseDbl(dataRow.AnnualSalesCycle6, "Market.xls", "AnnualSalesCycle6",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.AnnualSalesCycle7))
                {
                    AnnualSalesCycle7 = parser.ParseDbl(dataRow.AnnualSalesCycle7, "Market.xls", "AnnualSalesCycle7",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                // Last cycle column. After it, all nine local sales values are settled and can be
                // packed in order.
                if (!string.IsNullOrEmpty(dataRow.AnnualSalesCycle8))
                {
                    AnnualSalesCycle8 = parser.ParseDbl(dataRow.AnnualSalesCycle8, "Market.xls", "AnnualSalesCycle8",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }

                // The order of this initializer defines the index layout used by anyone reading
                // cycleSales. Slot 0 is baseline and slot k is AnnualSalesCycle k. For example,
                // BaselineSales "100" and AnnualSalesCycle2 "120" with the other cells empty give
                // {100, 0, 120, 0, 0, 0, 0, 0, 0}, provided ParseDbl reads those texts as those
                // numbers.
                double[] cycleSales = { BaselineSales, AnnualSalesCycle1, AnnualSalesCycle2, AnnualSalesCycle3, 
                                    AnnualSalesCycle4, AnnualSalesCycle5, AnnualSalesCycle6, AnnualSalesCycle7, AnnualSalesCycle8 };

            
                // A new array replaces the field's reference. An array a caller obtained from
                // cycleSales before this call is not modified, so it keeps the old values.
                _cycleSales = cycleSales;

                // note that, despite the wording of the warning, the error behavior here is correct.
                _FE = parser.ParseDbl(dataRow.FE, "Unknown", "Unknown", ParseMethods.ErrorResp.IGNORE, 0.0);

                // No emptiness check here. The cell is always passed to ParseDbl with WARN, so an
                // empty TailpipeCo2 follows the parser's WARN path instead of being skipped.
                _tpCo2r = parser.ParseDbl(dataRow.TailpipeCo2, "Market.xls", "TailpipeCo2",
                    ParseMethods.ErrorResp.WARN, 0.0);

                // Like TailpipeCo2, Footprint is parsed even when empty, with WARN and 0.0.
                _footPrint = parser.ParseDbl(dataRow.Footprint, "Market.xls", "Footprint",
                    ParseMethods.ErrorResp.WARN, 0.0);

                // note that, despite the wording of the warning, the error behavior here is correct.
                if (!string.IsNullOrEmpty(dataRow.CurbWeight))
                {
                    // Reached only when CurbWeight has text. The IGNORE response and "Unknown"
                    // labels are the same ones used for FE.
                    _weight = parser.ParseDbl(dataRow.CurbWeight, "Unknown", "Unknown", ParseMethods.ErrorResp.IGNORE, 0.0);
                }

                // Parsed as a double, so a value such as "6" becomes 6.0.
                if (!string.IsNullOrEmpty(dataRow.Cylinders))
                {
                    _cylinders = parser.ParseDbl(dataRow.Cylinders, "Market.xls", "Cylinders",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }

                // Only non-empty cells are parsed. An empty Displacement leaves _displacement
                // unchanged.
                if (!string.IsNullOrEmpty(dataRow.Displacement))
                {
                    _displacement = parser.ParseDbl(dataRow.Displacement, "Market.xls", "Displacement",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                
                // Only non-empty cells are parsed. An empty Horsepower leaves _horsePower
                // unchanged.
                if (!string.IsNullOrEmpty(dataRow.Horsepower))
                {
                    _horsePower = parser.ParseDbl(dataRow.Horsepower, "Market.xls", "Horsepower",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }

                // Only non-empty cells are parsed. An empty Seating leaves _seating unchanged.
                if (!string.IsNullOrEmpty(dataRow.Seating))
                {
                    _seating = parser.ParseDbl(dataRow.Seating, "Market.xls", "Seating",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }

                // Text columns such as this one are stored without conversion, so their values
                // reach callers exactly as the row holds them.
                _tranxType = dataRow.TransmissionType;

                _driveType = dataRow.Drive;

                _structure = dataRow.Structure;

                // An empty TowingCapacity leaves the field unchanged: 0.0 on a fresh instance, or
                // an earlier load's value on a reused one.
                if (!string.IsNullOrEmpty(dataRow.TowingCapacity))
                {
                    _towingCapacity = parser.ParseDbl(dataRow.TowingCapacity, "Market.xls", "TowingCapacity",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }

                _fuelTyper = dataRow.FuelType;

                // An empty EC cell skips the parse and leaves _EC as it was.
                if (!string.IsNullOrEmpty(dataRow.EC))
                {
                    _EC = parser.ParseDbl(dataRow.EC, "Market.xls", "EC",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }

                // Unlike the other text columns, RefrigType is copied only when non-empty, so the
                // field is never overwritten with an empty string.
                if (!string.IsNullOrEmpty(dataRow.RefrigType))
                {
                    _refrigTyper = dataRow.RefrigType;
                }

                // Parsed only when the cell has text, with WARN and 0.0.
                if (!string.IsNullOrEmpty(dataRow.RefrigLifeLeak))
                {
                    _refrigLifeLeak = parser.ParseDbl(dataRow.RefrigLifeLeak, "Market.xls", "RefrigLifeLeak",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }

                // Each package value starts at -1.0, not 0.0. After loading, -1.0 marks a column
                // that was empty, while an entry that went through ParseDbl holds the parser's
                // result, which may be 0.0. Code reading TEB can therefore tell an empty cell from
                // a zero, as long as -1.0 never occurs as real data.
                double TEB1 = -1.0;
                double TEB2 = -1.0;
                double TEB3 = -1.0;
                double TEB4 = -1.0;
                double TEB5 = -1.0;
                double TEB6 = -1.0;
                double TEB7 = -1.0;
                double TEB8 = -1.0;
                double TEB9 = -1.0;
                double TEB10 = -1.0;
                double TEB11 = -1.0;
                double TEB12 = -1.0;
                double TEB13 = -1.0;
                double TEB14 = -1.0;
                double TEB15 = -1.0;
                double TEB16 = -1.0;
                double TEB17 = -1.0;
                double TEB18 = -1.0;
                double TEB19 = -1.0;
                double TEB20 = -1.0;
                double TEB21 = -1.0;
                double TEB22 = -1.0;
                double TEB23 = -1.0;
                double TEB24 = -1.0;
                double TEB25 = -1.0;
                double TEB26 = -1.0;
                double TEB27 = -1.0;
                double TEB28 = -1.0;
                double TEB29 = -1.0;
                double TEB30 = -1.0;
                double TEB31 = -1.0;
                double TEB32 = -1.0;
                double TEB33 = -1.0;
                double TEB34 = -1.0;
                double TEB35 = -1.0;
                double TEB36 = -1.0;
                double TEB37 = -1.0;
                double TEB38 = -1.0;
                double TEB39 = -1.0;
                double TEB40 = -1.0;
                double TEB41 = -1.0;
                double TEB42 = -1.0;
                double TEB43 = -1.0;
                double TEB44 = -1.0;
                double TEB45 = -1.0;
                double TEB46 = -1.0;
                double TEB47 = -1.0;
                double TEB48 = -1.0;
                double TEB49 = -1.0;
                double TEB50 = -1.0;

                // The 50 TEB blocks below all follow this pattern: the TEBTechPkg column n is
                // parsed with WARN and 0.0 into local TEBn, and only when the cell has text. Each
                // column name also serves as the label passed to the parser.
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg1))
                {
                    TEB1 = parser.ParseDbl(dataRow.TEBTechPkg1, "Market.xls", "TEBTechPkg1",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg2))
                {
                    TEB2 = parser.ParseDbl(dataRow.TEBTechPkg2, "Market.xls", "TEBTechPkg2",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg3))
                {
                    TEB3 = parser.ParseDbl(dataRow.TEBTechPkg3, "Market.xls", "TEBTechPkg3",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg4))
                {
                    TEB4 = parser.ParseDbl(dataRow.TEBTechPkg4, "Market.xls", "TEBTechPkg4",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg5))
                {
                    TEB5 = parser.ParseDbl(dataRow.TEBTechPkg5, "Market.xls", "TEBTechPkg5",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg6))
                {
                    TEB6 = parser.ParseDbl(dataRow.TEBTechPkg6, "Market.xls", "TEBTechPkg6",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg7))
                {
                    TEB7 = parser.ParseDbl(dataRow.TEBTechPkg7, "Market.xls", "TEBTechPkg7",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg8))
                {
                    TEB8 = parser.ParseDbl(dataRow.TEBTechPkg8, "Market.xls", "TEBTechPkg8",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg9))
                {
                    TEB9 = parser.ParseDbl(dataRow.TEBTechPkg9, "Market.xls", "TEBTechPkg9",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg10))
                {
                    TEB10 = parser.ParseDbl(dataRow.TEBTechPkg10, "Market.xls", "TEBTechPkg10",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                // Columns 11 onward work the same way. An empty TEBTechPkg11 leaves TEB11 at -1.0.
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg11))
                {
                    TEB11 = parser.ParseDbl(dataRow.TEBTechPkg11, "Market.xls", "TEBTechPkg11",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg12))
                {
                    TEB12 = parser.ParseDbl(dataRow.TEBTechPkg12, "Market.xls", "TEBTechPkg12",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg13))
                {
                    TEB13 = parser.ParseDbl(dataRow.TEBTechPkg13, "Market.xls", "TEBTechPkg13",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg14))
                {
                    TEB14 = parser.ParseDbl(dataRow.TEBTechPkg14, "Market.xls", "TEBTechPkg14",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg15))
                {
                    TEB15 = parser.ParseDbl(dataRow.TEBTechPkg15, "Market.xls", "TEBTechPkg15",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg16))
                {
                    TEB16 = parser.ParseDbl(dataRow.TEBTechPkg16, "Market.xls", "TEBTechPkg16",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg17))
                {
                    TEB17 = parser.ParseDbl(dataRow.TEBTechPkg17, "Market.xls", "TEBTechPkg17",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg18))
                {
                    TEB18 = parser.ParseDbl(dataRow.TEBTechPkg18, "Market.xls", "TEBTechPkg18",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg19))
                {
                    TEB19 = parser.ParseDbl(dataRow.TEBTechPkg19, "Market.xls", "TEBTechPkg19",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg20))
                {
                    TEB20 = parser.ParseDbl(dataRow.TEBTechPkg20, "Market.xls", "TEBTechPkg20",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg21))
                {
                    TEB21 = parser.ParseDbl(dataRow.TEBTechPkg21, "Market.xls", "TEBTechPkg21",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg22))
                {
                    TEB22 = parser.ParseDbl(dataRow.TEBTechPkg22, "Market.xls", "TEBTechPkg22",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg23))
                {
                    TEB23 = parser.ParseDbl(dataRow.TEBTechPkg23, "Market.xls", "TEBTechPkg23",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg24))
                {
                    TEB24 = parser.ParseDbl(dataRow.TEBTechPkg24, "Market.xls", "TEBTechPkg24",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg25))
                {
                    TEB25 = parser.ParseDbl(dataRow.TEBTechPkg25, "Market.xls", "TEBTechPkg25",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg26))
                {
                    TEB26 = parser.ParseDbl(dataRow.TEBTechPkg26, "Market.xls", "TEBTechPkg26",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg27))
                {
                    TEB27 = parser.ParseDbl(dataRow.TEBTechPkg27, "Market.xls", "TEBTechPkg27",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg28))
                {
                    TEB28 = parser.ParseDbl(dataRow.TEBTechPkg28, "Market.xls", "TEBTechPkg28",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg29))
                {
                    TEB29 = parser.ParseDbl(dataRow.TEBTechPkg29, "Market.xls", "TEBTechPkg29",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg30))
                {
                    TEB30 = parser.ParseDbl(dataRow.TEBTechPkg30, "Market.xls", "TEBTechPkg30",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg31))
                {
                    TEB31 = parser.ParseDbl(dataRow.TEBTechPkg31, "Market.xls", "TEBTechPkg31",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg32))
                {
                    TEB32 = parser.ParseDbl(dataRow.TEBTechPkg32, "Market.xls", "TEBTechPkg32",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg33))
                {
                    TEB33 = parser.ParseDbl(dataRow.TEBTechPkg33, "Market.xls", "TEBTechPkg33",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg34))
                {
                    TEB34 = parser.ParseDbl(dataRow.TEBTechPkg34, "Market.xls", "TEBTechPkg34",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg35))
                {
                    TEB35 = parser.ParseDbl(dataRow.TEBTechPkg35, "Market.xls", "TEBTechPkg35",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg36))
                {
                    TEB36 = parser.ParseDbl(dataRow.TEBTechPkg36, "Market.xls", "TEBTechPkg36",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg37))
                {
                    TEB37 = parser.ParseDbl(dataRow.TEBTechPkg37, "Market.xls", "TEBTechPkg37",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg38))
                {
                    TEB38 = parser.ParseDbl(dataRow.TEBTechPkg38, "Market.xls", "TEBTechPkg38",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg39))
                {
                    TEB39 = parser.ParseDbl(dataRow.TEBTechPkg39, "Market.xls", "TEBTechPkg39",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg40))
                {
                    TEB40 = parser.ParseDbl(dataRow.TEBTechPkg40, "Market.xls", "TEBTechPkg40",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg41))
                {
                    TEB41 = parser.ParseDbl(dataRow.TEBTechPkg41, "Market.xls", "TEBTechPkg41",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg42))
                {
                    TEB42 = parser.ParseDbl(dataRow.TEBTechPkg42, "Market.xls", "TEBTechPkg42",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg43))
                {
                    TEB43 = parser.ParseDbl(dataRow.TEBTechPkg43, "Market.xls", "TEBTechPkg43",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg44))
                {
                    TEB44 = parser.ParseDbl(dataRow.TEBTechPkg44, "Market.xls", "TEBTechPkg44",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg45))
                {
                    TEB45 = parser.ParseDbl(dataRow.TEBTechPkg45, "Market.xls", "TEBTechPkg45",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg46))
                {
                    TEB46 = parser.ParseDbl(dataRow.TEBTechPkg46, "Market.xls", "TEBTechPkg46",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg47))
                {
                    TEB47 = parser.ParseDbl(dataRow.TEBTechPkg47, "Market.xls", "TEBTechPkg47",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg48))
                {
                    TEB48 = parser.ParseDbl(dataRow.TEBTechPkg48, "Market.xls", "TEBTechPkg48",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg49))
                {
                    TEB49 = parser.ParseDbl(dataRow.TEBTechPkg49, "Market.xls", "TEBTechPkg49",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                // Last TEB column. At this point TEB1 to TEB50 each hold either -1.0 or a parsed
                // value.
                if (!string.IsNullOrEmpty(dataRow.TEBTechPkg50))
                {
                    TEB50 = parser.ParseDbl(dataRow.TEBTechPkg50, "Market.xls", "TEBTechPkg50",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }

                // The CEB group uses the same -1.0 starting value as TEB, so an empty CEB cell is
                // marked the same way in the final array.
                double CEB1 = -1.0;
                double CEB2 = -1.0;
                double CEB3 = -1.0;
                double CEB4 = -1.0;
                double CEB5 = -1.0;
                double CEB6 = -1.0;
                double CEB7 = -1.0;
                double CEB8 = -1.0;
                double CEB9 = -1.0;
                double CEB10 = -1.0;
                double CEB11 = -1.0;
                double CEB12 = -1.0;
                double CEB13 = -1.0;
                double CEB14 = -1.0;
                double CEB15 = -1.0;
                double CEB16 = -1.0;
                double CEB17 = -1.0;
                double CEB18 = -1.0;
                double CEB19 = -1.0;
                double CEB20 = -1.0;
                double CEB21 = -1.0;
                double CEB22 = -1.0;
                double CEB23 = -1.0;
                double CEB24 = -1.0;
                double CEB25 = -1.0;
                double CEB26 = -1.0;
                double CEB27 = -1.0;
                double CEB28 = -1.0;
                double CEB29 = -1.0;
                double CEB30 = -1.0;
                double CEB31 = -1.0;
                double CEB32 = -1.0;
                double CEB33 = -1.0;
                double CEB34 = -1.0;
                double CEB35 = -1.0;
                double CEB36 = -1.0;
                double CEB37 = -1.0;
                double CEB38 = -1.0;
                double CEB39 = -1.0;
                double CEB40 = -1.0;
                double CEB41 = -1.0;
                double CEB42 = -1.0;
                double CEB43 = -1.0;
                double CEB44 = -1.0;
                double CEB45 = -1.0;
                double CEB46 = -1.0;
                double CEB47 = -1.0;
                double CEB48 = -1.0;
                double CEB49 = -1.0;
                double CEB50 = -1.0;

                // The CEBTechPkg columns are handled exactly like the TEB ones, parsing with WARN
                // and 0.0 only when non-empty. For example, CEBTechPkg1 holding "2.5" and
                // CEBTechPkg2 empty leave CEB1 at whatever ParseDbl returns for "2.5" and CEB2 at
                // -1.0.
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg1))
                {
                    CEB1 = parser.ParseDbl(dataRow.CEBTechPkg1, "Market.xls", "CEBTechPkg1",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg2))
                {
                    CEB2 = parser.ParseDbl(dataRow.CEBTechPkg2, "Market.xls", "CEBTechPkg2",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg3))
                {
                    CEB3 = parser.ParseDbl(dataRow.CEBTechPkg3, "Market.xls", "CEBTechPkg3",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg4))
                {
                    CEB4 = parser.ParseDbl(dataRow.CEBTechPkg4, "Market.xls", "CEBTechPkg4",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg5))
                {
                    CEB5 = parser.ParseDbl(dataRow.CEBTechPkg5, "Market.xls", "CEBTechPkg5",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg6))
                {
                    CEB6 = parser.ParseDbl(dataRow.CEBTechPkg6, "Market.xls", "CEBTechPkg6",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg7))
                {
                    CEB7 = parser.ParseDbl(dataRow.CEBTechPkg7, "Market.xls", "CEBTechPkg7",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg8))
                {
                    CEB8 = parser.ParseDbl(dataRow.CEBTechPkg8, "Market.xls", "CEBTechPkg8",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg9))
                {
                    CEB9 = parser.ParseDbl(dataRow.CEBTechPkg9, "Market.xls", "CEBTechPkg9",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg10))
                {
                    CEB10 = parser.ParseDbl(dataRow.CEBTechPkg10, "Market.xls", "CEBTechPkg10",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg11))
                {
                    CEB11 = parser.ParseDbl(dataRow.CEBTechPkg11, "Market.xls", "CEBTechPkg11",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg12))
                {
                    CEB12 = parser.ParseDbl(dataRow.CEBTechPkg12, "Market.xls", "CEBTechPkg12",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg13))
                {
                    CEB13 = parser.ParseDbl(dataRow.CEBTechPkg13, "Market.xls", "CEBTechPkg13",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg14))
                {
                    CEB14 = parser.ParseDbl(dataRow.CEBTechPkg14, "Market.xls", "CEBTechPkg14",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg15))
                {
                    CEB15 = parser.ParseDbl(dataRow.CEBTechPkg15, "Market.xls", "CEBTechPkg15",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg16))
                {
                    CEB16 = parser.ParseDbl(dataRow.CEBTechPkg16, "Market.xls", "CEBTechPkg16",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg17))
                {
                    CEB17 = parser.ParseDbl(dataRow.CEBTechPkg17, "Market.xls", "CEBTechPkg17",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg18))
                {
                    CEB18 = parser.ParseDbl(dataRow.CEBTechPkg18, "Market.xls", "CEBTechPkg18",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg19))
                {
                    CEB19 = parser.ParseDbl(dataRow.CEBTechPkg19, "Market.xls", "CEBTechPkg19",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg20))
                {
                    CEB20 = parser.ParseDbl(dataRow.CEBTechPkg20, "Market.xls", "CEBTechPkg20",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg21))
                {
                    CEB21 = parser.ParseDbl(dataRow.CEBTechPkg21, "Market.xls", "CEBTechPkg21",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg22))
                {
                    CEB22 = parser.ParseDbl(dataRow.CEBTechPkg22, "Market.xls", "CEBTechPkg22",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg23))
                {
                    CEB23 = parser.ParseDbl(dataRow.CEBTechPkg23, "Market.xls", "CEBTechPkg23",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg24))
                {
                    CEB24 = parser.ParseDbl(dataRow.CEBTechPkg24, "Market.xls", "CEBTechPkg24",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg25))
                {
                    CEB25 = parser.ParseDbl(dataRow.CEBTechPkg25, "Market.xls", "CEBTechPkg25",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg26))
                {
                    CEB26 = parser.ParseDbl(dataRow.CEBTechPkg26, "Market.xls", "CEBTechPkg26",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg27))
                {
                    CEB27 = parser.ParseDbl(dataRow.CEBTechPkg27, "Market.xls", "CEBTechPkg27",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg28))
                {
                    CEB28 = parser.ParseDbl(dataRow.CEBTechPkg28, "Market.xls", "CEBTechPkg28",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg29))
                {
                    CEB29 = parser.ParseDbl(dataRow.CEBTechPkg29, "Market.xls", "CEBTechPkg29",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg30))
                {
                    CEB30 = parser.ParseDbl(dataRow.CEBTechPkg30, "Market.xls", "CEBTechPkg30",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg31))
                {
                    CEB31 = parser.ParseDbl(dataRow.CEBTechPkg31, "Market.xls", "CEBTechPkg31",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg32))
                {
                    CEB32 = parser.ParseDbl(dataRow.CEBTechPkg32, "Market.xls", "CEBTechPkg32",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg33))
                {
                    CEB33 = parser.ParseDbl(dataRow.CEBTechPkg33, "Market.xls", "CEBTechPkg33",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg34))
                {
                    CEB34 = parser.ParseDbl(dataRow.CEBTechPkg34, "Market.xls", "CEBTechPkg34",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg35))
                {
                    CEB35 = parser.ParseDbl(dataRow.CEBTechPkg35, "Market.xls", "CEBTechPkg35",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg36))
                {
                    CEB36 = parser.ParseDbl(dataRow.CEBTechPkg36, "Market.xls", "CEBTechPkg36",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg37))
                {
                    CEB37 = parser.ParseDbl(dataRow.CEBTechPkg37, "Market.xls", "CEBTechPkg37",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg38))
                {
                    CEB38 = parser.ParseDbl(dataRow.CEBTechPkg38, "Market.xls", "CEBTechPkg38",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg39))
                {
                    CEB39 = parser.ParseDbl(dataRow.CEBTechPkg39, "Market.xls", "CEBTechPkg39",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg40))
                {
                    CEB40 = parser.ParseDbl(dataRow.CEBTechPkg40, "Market.xls", "CEBTechPkg40",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg41))
                {
                    CEB41 = parser.ParseDbl(dataRow.CEBTechPkg41, "Market.xls", "CEBTechPkg41",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg42))
                {
                    CEB42 = parser.ParseDbl(dataRow.CEBTechPkg42, "Market.xls", "CEBTechPkg42",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg43))
                {
                    CEB43 = parser.ParseDbl(dataRow.CEBTechPkg43, "Market.xls", "CEBTechPkg43",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg44))
                {
                    CEB44 = parser.ParseDbl(dataRow.CEBTechPkg44, "Market.xls", "CEBTechPkg44",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg45))
                {
                    CEB45 = parser.ParseDbl(dataRow.CEBTechPkg45, "Market.xls", "CEBTechPkg45",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg46))
                {
                    CEB46 = parser.ParseDbl(dataRow.CEBTechPkg46, "Market.xls", "CEBTechPkg46",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg47))
                {
                    CEB47 = parser.ParseDbl(dataRow.CEBTechPkg47, "Market.xls", "CEBTechPkg47",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg48))
                {
                    CEB48 = parser.ParseDbl(dataRow.CEBTechPkg48, "Market.xls", "CEBTechPkg48",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg49))
                {
                    CEB49 = parser.ParseDbl(dataRow.CEBTechPkg49, "Market.xls", "CEBTechPkg49",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                // Last CEB column. Together with the TEB block, 100 package values are now
                // settled.
                if (!string.IsNullOrEmpty(dataRow.CEBTechPkg50))
                {
                    CEB50 = parser.ParseDbl(dataRow.CEBTechPkg50, "Market.xls", "CEBTechPkg50",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }

                // The third package group again starts each value at -1.0, keeping the empty-cell
                // marker consistent across TEB, CEB and OEB.
                double OEB1 = -1.0;
                double OEB2 = -1.0;
                double OEB3 = -1.0;
                double OEB4 = -1.0;
                double OEB5 = -1.0;
                double OEB6 = -1.0;
                double OEB7 = -1.0;
                double OEB8 = -1.0;
                double OEB9 = -1.0;
                double OEB10 = -1.0;
                double OEB11 = -1.0;
                double OEB12 = -1.0;
                double OEB13 = -1.0;
                double OEB14 = -1.0;
                double OEB15 = -1.0;
                double OEB16 = -1.0;
                double OEB17 = -1.0;
                double OEB18 = -1.0;
                double OEB19 = -1.0;
                double OEB20 = -1.0;
                double OEB21 = -1.0;
                double OEB22 = -1.0;
                double OEB23 = -1.0;
                double OEB24 = -1.0;
                double OEB25 = -1.0;
                double OEB26 = -1.0;
                double OEB27 = -1.0;
                double OEB28 = -1.0;
                double OEB29 = -1.0;
                double OEB30 = -1.0;
                double OEB31 = -1.0;
                double OEB32 = -1.0;
                double OEB33 = -1.0;
                double OEB34 = -1.0;
                double OEB35 = -1.0;
                double OEB36 = -1.0;
                double OEB37 = -1.0;
                double OEB38 = -1.0;
                double OEB39 = -1.0;
                double OEB40 = -1.0;
                double OEB41 = -1.0;
                double OEB42 = -1.0;
                double OEB43 = -1.0;
                double OEB44 = -1.0;
                double OEB45 = -1.0;
                double OEB46 = -1.0;
                double OEB47 = -1.0;
                double OEB48 = -1.0;
                double OEB49 = -1.0;
                double OEB50 = -1.0;

                // The OEBTechPkg columns follow the same parse-only-when-non-empty rule, using
                // WARN and 0.0.
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg1))
                {
                    OEB1 = parser.ParseDbl(dataRow.OEBTechPkg1, "Market.xls", "OEBTechPkg1",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg2))
                {
                    OEB2 = parser.ParseDbl(dataRow.OEBTechPkg2, "Market.xls", "OEBTechPkg2",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg3))
                {
                    OEB3 = parser.ParseDbl(dataRow.OEBTechPkg3, "Market.xls", "OEBTechPkg3",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg4))
                {
                    OEB4 = parser.ParseDbl(dataRow.OEBTechPkg4, "Market.xls", "OEBTechPkg4",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg5))
                {
                    OEB5 = parser.ParseDbl(dataRow.OEBTechPkg5, "Market.xls", "OEBTechPkg5",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg6))
                {
                    OEB6 = parser.ParseDbl(dataRow.OEBTechPkg6, "Market.xls", "OEBTechPkg6",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg7))
                {
                    OEB7 = parser.ParseDbl(dataRow.OEBTechPkg7, "Market.xls", "OEBTechPkg7",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg8))
                {
                    OEB8 = parser.ParseDbl(dataRow.OEBTechPkg8, "Market.xls", "OEBTechPkg8",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg9))
                {
                    OEB9 = parser.ParseDbl(dataRow.OEBTechPkg9, "Market.xls", "OEBTechPkg9",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg10))
                {
                    OEB10 = parser.ParseDbl(dataRow.OEBTechPkg10, "Market.xls", "OEBTechPkg10",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg11))
                {
                    OEB11 = parser.ParseDbl(dataRow.OEBTechPkg11, "Market.xls", "OEBTechPkg11",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg12))
                {
                    OEB12 = parser.ParseDbl(dataRow.OEBTechPkg12, "Market.xls", "OEBTechPkg12",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg13))
                {
                    OEB13 = parser.ParseDbl(dataRow.OEBTechPkg13, "Market.xls", "OEBTechPkg13",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg14))
                {
                    OEB14 = parser.ParseDbl(dataRow.OEBTechPkg14, "Market.xls", "OEBTechPkg14",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg15))
                {
                    OEB15 = parser.ParseDbl(dataRow.OEBTechPkg15, "Market.xls", "OEBTechPkg15",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg16))
                {
                    OEB16 = parser.ParseDbl(dataRow.OEBTechPkg16, "Market.xls", "OEBTechPkg16",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg17))
                {
                    OEB17 = parser.ParseDbl(dataRow.OEBTechPkg17, "Market.xls", "OEBTechPkg17",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg18))
                {
                    OEB18 = parser.ParseDbl(dataRow.OEBTechPkg18, "Market.xls", "OEBTechPkg18",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg19))
                {
                    OEB19 = parser.ParseDbl(dataRow.OEBTechPkg19, "Market.xls", "OEBTechPkg19",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg20))
                {
                    OEB20 = parser.ParseDbl(dataRow.OEBTechPkg20, "Market.xls", "OEBTechPkg20",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg21))
                {
                    OEB21 = parser.ParseDbl(dataRow.OEBTechPkg21, "Market.xls", "OEBTechPkg21",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg22))
                {
                    OEB22 = parser.ParseDbl(dataRow.OEBTechPkg22, "Market.xls", "OEBTechPkg22",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg23))
                {
                    OEB23 = parser.ParseDbl(dataRow.OEBTechPkg23, "Market.xls", "OEBTechPkg23",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg24))
                {
                    OEB24 = parser.ParseDbl(dataRow.OEBTechPkg24, "Market.xls", "OEBTechPkg24",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg25))
                {
                    OEB25 = parser.ParseDbl(dataRow.OEBTechPkg25, "Market.xls", "OEBTechPkg25",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg26))
                {
                    OEB26 = parser.ParseDbl(dataRow.OEBTechPkg26, "Market.xls", "OEBTechPkg26",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg27))
                {
                    OEB27 = parser.ParseDbl(dataRow.OEBTechPkg27, "Market.xls", "OEBTechPkg27",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg28))
                {
                    OEB28 = parser.ParseDbl(dataRow.OEBTechPkg28, "Market.xls", "OEBTechPkg28",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg29))
                {
                    OEB29 = parser.ParseDbl(dataRow.OEBTechPkg29, "Market.xls", "OEBTechPkg29",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg30))
                {
                    OEB30 = parser.ParseDbl(dataRow.OEBTechPkg30, "Market.xls", "OEBTechPkg30",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg31))
                {
                    OEB31 = parser.ParseDbl(dataRow.OEBTechPkg31, "Market.xls", "OEBTechPkg31",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg32))
                {
                    OEB32 = parser.ParseDbl(dataRow.OEBTechPkg32, "Market.xls", "OEBTechPkg32",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg33))
                {
                    OEB33 = parser.ParseDbl(dataRow.OEBTechPkg33, "Market.xls", "OEBTechPkg33",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg34))
                {
                    OEB34 = parser.ParseDbl(dataRow.OEBTechPkg34, "Market.xls", "OEBTechPkg34",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg35))
                {
                    OEB35 = parser.ParseDbl(dataRow.OEBTechPkg35, "Market.xls", "OEBTechPkg35",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg36))
                {
                    OEB36 = parser.ParseDbl(dataRow.OEBTechPkg36, "Market.xls", "OEBTechPkg36",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg37))
                {
                    OEB37 = parser.ParseDbl(dataRow.OEBTechPkg37, "Market.xls", "OEBTechPkg37",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg38))
                {
                    OEB38 = parser.ParseDbl(dataRow.OEBTechPkg38, "Market.xls", "OEBTechPkg38",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg39))
                {
                    OEB39 = parser.ParseDbl(dataRow.OEBTechPkg39, "Market.xls", "OEBTechPkg39",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg40))
                {
                    OEB40 = parser.ParseDbl(dataRow.OEBTechPkg40, "Market.xls", "OEBTechPkg40",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg41))
                {
                    OEB41 = parser.ParseDbl(dataRow.OEBTechPkg41, "Market.xls", "OEBTechPkg41",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg42))
                {
                    OEB42 = parser.ParseDbl(dataRow.OEBTechPkg42, "Market.xls", "OEBTechPkg42",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg43))
                {
                    OEB43 = parser.ParseDbl(dataRow.OEBTechPkg43, "Market.xls", "OEBTechPkg43",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg44))
                {
                    OEB44 = parser.ParseDbl(dataRow.OEBTechPkg44, "Market.xls", "OEBTechPkg44",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg45))
                {
                    OEB45 = parser.ParseDbl(dataRow.OEBTechPkg45, "Market.xls", "OEBTechPkg45",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg46))
                {
                    OEB46 = parser.ParseDbl(dataRow.OEBTechPkg46, "Market.xls", "OEBTechPkg46",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg47))
                {
                    OEB47 = parser.ParseDbl(dataRow.OEBTechPkg47, "Market.xls", "OEBTechPkg47",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg48))
                {
                    OEB48 = parser.ParseDbl(dataRow.OEBTechPkg48, "Market.xls", "OEBTechPkg48",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg49))
                {
                    OEB49 = parser.ParseDbl(dataRow.OEBTechPkg49, "Market.xls", "OEBTechPkg49",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }
                // Last OEB column. All 150 package locals are now final and are copied into arrays
                // below.
                if (!string.IsNullOrEmpty(dataRow.OEBTechPkg50))
                {
                    OEB50 = parser.ParseDbl(dataRow.OEBTechPkg50, "Market.xls", "OEBTechPkg50",
                        ParseMethods.ErrorResp.WARN, 0.0);
                }

                // The array is sized MAXPAK + 1, which is 51, so that package n lives at index n.
                // TEB[0] is never assigned and stays 0.0. Because 0.0 is not the -1.0 empty
                // marker, a loop over the packages that started at 0 would read slot 0 as a real
                // value.
                double[] TEB = new double[MAXPAK + 1];
                // Local TEB1 goes to index 1, matching the one-based subscript convention noted at
                // the field declarations.
                TEB[1] = TEB1;
                TEB[2] = TEB2;
                TEB[3] = TEB3;
                TEB[4] = TEB4;
                TEB[5] = TEB5;
                TEB[6] = TEB6;
                TEB[7] = TEB7;
                TEB[8] = TEB8;
                TEB[9] = TEB9;
                TEB[10] = TEB10;
                TEB[11] = TEB11;
                TEB[12] = TEB12;
                TEB[13] = TEB13;
                TEB[14] = TEB14;
                TEB[15] = TEB15;
                TEB[16] = TEB16;
                TEB[17] = TEB17;
                TEB[18] = TEB18;
                TEB[19] = TEB19;
                TEB[20] = TEB20;
                TEB[21] = TEB21;
                TEB[22] = TEB22;
                TEB[23] = TEB23;
                TEB[24] = TEB24;
                TEB[25] = TEB25;
                TEB[26] = TEB26;
                TEB[27] = TEB27;
                TEB[28] = TEB28;
                TEB[29] = TEB29;
                TEB[30] = TEB30;
                TEB[31] = TEB31;
                TEB[32] = TEB32;
                TEB[33] = TEB33;
                TEB[34] = TEB34;
                TEB[35] = TEB35;
                TEB[36] = TEB36;
                TEB[37] = TEB37;
                TEB[38] = TEB38;
                TEB[39] = TEB39;
                TEB[40] = TEB40;
                TEB[41] = TEB41;
                TEB[42] = TEB42;
                TEB[43] = TEB43;
                TEB[44] = TEB44;
                TEB[45] = TEB45;
                TEB[46] = TEB46;
                TEB[47] = TEB47;
                TEB[48] = TEB48;
                TEB[49] = TEB49;
                // Index 50 equals MAXPAK, the last valid slot of a 51-element array.
                TEB[50] = TEB50;

                // Same 51-slot, one-based layout as TEB, with index 0 left at 0.0.
                double[] CEB = new double[MAXPAK + 1];
                CEB[1] = CEB1;
                CEB[2] = CEB2;
                CEB[3] = CEB3;
                CEB[4] = CEB4;
                CEB[5] = CEB5;
                CEB[6] = CEB6;
                CEB[7] = CEB7;
                CEB[8] = CEB8;
                CEB[9] = CEB9;
                CEB[10] = CEB10;
                CEB[11] = CEB11;
                CEB[12] = CEB12;
                CEB[13] = CEB13;
                CEB[14] = CEB14;
                CEB[15] = CEB15;
                CEB[16] = CEB16;
                CEB[17] = CEB17;
                CEB[18] = CEB18;
                CEB[19] = CEB19;
                CEB[20] = CEB20;
                CEB[21] = CEB21;
                CEB[22] = CEB22;
                CEB[23] = CEB23;
                CEB[24] = CEB24;
                CEB[25] = CEB25;
                CEB[26] = CEB26;
                CEB[27] = CEB27;
                CEB[28] = CEB28;
                CEB[29] = CEB29;
                CEB[30] = CEB30;
                CEB[31] = CEB31;
                CEB[32] = CEB32;
                CEB[33] = CEB33;
                CEB[34] = CEB34;
                CEB[35] = CEB35;
                CEB[36] = CEB36;
                CEB[37] = CEB37;
                CEB[38] = CEB38;
                CEB[39] = CEB39;
                CEB[40] = CEB40;
                CEB[41] = CEB41;
                CEB[42] = CEB42;
                CEB[43] = CEB43;
                CEB[44] = CEB44;
                CEB[45] = CEB45;
                CEB[46] = CEB46;
                CEB[47] = CEB47;
                CEB[48] = CEB48;
                CEB[49] = CEB49;
                // Last CEB slot. CEB[50] comes from the CEBTechPkg50 column.
                CEB[50] = CEB50;

                // Same 51-slot, one-based layout as TEB and CEB, with index 0 left at 0.0.
                double[] OEB = new double[MAXPAK + 1];
                OEB[1] = OEB1;
                OEB[2] = OEB2;
                OEB[3] = OEB3;
                OEB[4] = OEB4;
                OEB[5] = OEB5;
                OEB[6] = OEB6;
                OEB[7] = OEB7;
                OEB[8] = OEB8;
                OEB[9] = OEB9;
                OEB[10] = OEB10;
                OEB[11] = OEB11;
                OEB[12] = OEB12;
                OEB[13] = OEB13;
                OEB[14] = OEB14;
                OEB[15] = OEB15;
                OEB[16] = OEB16;
                OEB[17] = OEB17;
                OEB[18] = OEB18;
                OEB[19] = OEB19;
                OEB[20] = OEB20;
                OEB[21] = OEB21;
                OEB[22] = OEB22;
                OEB[23] = OEB23;
                OEB[24] = OEB24;
                OEB[25] = OEB25;
                OEB[26] = OEB26;
                OEB[27] = OEB27;
                OEB[28] = OEB28;
                OEB[29] = OEB29;
                OEB[30] = OEB30;
                OEB[31] = OEB31;
                OEB[32] = OEB32;
                OEB[33] = OEB33;
                OEB[34] = OEB34;
                OEB[35] = OEB35;
                OEB[36] = OEB36;
                OEB[37] = OEB37;
                OEB[38] = OEB38;
                OEB[39] = OEB39;
                OEB[40] = OEB40;
                OEB[41] = OEB41;
                OEB[42] = OEB42;
                OEB[43] = OEB43;
                OEB[44] = OEB44;
                OEB[45] = OEB45;
                OEB[46] = OEB46;
                OEB[47] = OEB47;
                OEB[48] = OEB48;
                OEB[49] = OEB49;
                // Last OEB slot. OEB[50] comes from the OEBTechPkg50 column.
                OEB[50] = OEB50;

                // All three package arrays are stored only after every column has been parsed, and
                // each is a new array. References that callers took from TEB, CEB or OEB before
                // this call still point at the previous arrays.
                _TEB = TEB;
                _CEB = CEB;
                _OEB = OEB;
            }
        }

        #region accessors
        /// <summary>
        /// Read-only view of the key set by GetById. There is no setter, so only a successful
        /// GetById call changes it.
        /// </summary>
        public int id
        {
            get { return _id; }
        }

        /// <summary>
        /// Returns or replaces the value parsed from ScenarioID. Setting it does not write back to
        /// the DataSet row.
        /// </summary>
        public int scenarioId
        {
            get { return _scenarioId; }
            set { _scenarioId = value; }
        }

        /// <summary>
        /// Setting this changes only this object; the DataSet row keeps its own PlatformIndex.
        /// </summary>
        public int platformIndex
        {
            get { return _platformIndex; }
            set { _platformIndex = value; }
        }

        /// <summary>
        /// Plain get and set over _indexNo, independent of the row after loading.
        /// </summary>
        public int indexNo
        {
            get { return _indexNo; }
            set { _indexNo = value; }
        }

        /// <summary>
        /// The manufacturer text exactly as loaded or as last set; the row is not updated.
        /// </summary>
        public string mfr
        {
            get { return _mfr; }
            set { _mfr = value; }
        }

        /// <summary>
        /// The model text exactly as loaded or as last set.
        /// </summary>
        public string model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// Returns the value ParseInt produced from the typeNo column, or a value set later.
        /// </summary>
        public int typeNo
        {
            get { return _typeNo; }
            set { _typeNo = value; }
        }

        /// <summary>
        /// Plain pass-through to _fleetType, which GetById copied from the row.
        /// </summary>
        public string fleetType
        {
            get { return _fleetType; }
            set { _fleetType = value; }
        }

        /// <summary>
        /// Named Class with a capital letter, because class is a C# keyword.
        /// </summary>
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }

        /// <summary>
        /// The getter hands out the stored array itself, so changing an element through it changes
        /// this vehicle's data. The setter stores whatever array it is given, including null or an
        /// array of a different length, while GetById produces arrays of exactly nine slots.
        /// </summary>
        public double[] cycleSales
        {
            get { return _cycleSales; }
            set { _cycleSales = value; }
        }



        /// <summary>
        /// Returns the value ParseDbl produced for FE under the IGNORE response, or a value set
        /// later.
        /// </summary>
        public double FE
        {
            get { return _FE; }
            set { _FE = value; }
        }

        /// <summary>
        /// Backed by the value parsed from the TailpipeCo2 column.
        /// </summary>
        public double tpCo2r
        {
            get { return _tpCo2r; }
            set { _tpCo2r = value; }
        }

        /// <summary>
        /// Backed by the value parsed from the Footprint column.
        /// </summary>
        public double footPrint
        {
            get { return _footPrint; }
            set { _footPrint = value; }
        }

        /// <summary>
        /// Backed by CurbWeight, which is left unchanged when that cell is empty.
        /// </summary>
        public double weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        /// <summary>
        /// A double, even though it comes from a Cylinders column.
        /// </summary>
        public double cylinders
        {
            get { return _cylinders; }
            set { _cylinders = value; }
        }

        /// <summary>
        /// Backed by the value parsed from the Displacement column.
        /// </summary>
        public double displacement
        {
            get { return _displacement; }
            set { _displacement = value; }
        }

        /// <summary>
        /// Backed by the value parsed from the Horsepower column.
        /// </summary>
        public double horsePower
        {
            get { return _horsePower; }
            set { _horsePower = value; }
        }

        /// <summary>
        /// Backed by the value parsed from the Seating column.
        /// </summary>
        public double seating
        {
            get { return _seating; }
            set { _seating = value; }
        }

        /// <summary>
        /// Backed by the text of the TransmissionType column.
        /// </summary>
        public string tranxType
        {
            get { return _tranxType; }
            set { _tranxType = value; }
        }

        /// <summary>
        /// Backed by the text of the Drive column.
        /// </summary>
        public string driveType
        {
            get { return _driveType; }
            set { _driveType = value; }
        }

        /// <summary>
        /// Backed by the text of the Structure column.
        /// </summary>
        public string structure
        {
            get { return _structure; }
            set { _structure = value; }
        }

        /// <summary>
        /// Backed by the value parsed from the TowingCapacity column.
        /// </summary>
        public double towingCapacity
        {
            get { return _towingCapacity; }
            set { _towingCapacity = value; }
        }

        /// <summary>
        /// Backed by the text of the FuelType column.
        /// </summary>
        public string fuelTyper
        {
            get { return _fuelTyper; }
            set { _fuelTyper = value; }
        }

        /// <summary>
        /// Backed by the value parsed from the EC column.
        /// </summary>
        public double EC
        {
            get { return _EC; }
            set { _EC = value; }
        }

        /// <summary>
        /// Can be null even after a successful load, because an empty RefrigType cell is never
        /// copied.
        /// </summary>
        public string refrigTyper
        {
            get { return _refrigTyper; }
            set { _refrigTyper = value; }
        }

        /// <summary>
        /// Backed by the value parsed from the RefrigLifeLeak column.
        /// </summary>
        public double refrigLifeLeak
        {
            get { return _refrigLifeLeak; }
            set { _refrigLifeLeak = value; }
        }

        /// <summary>
        /// Returns the stored array itself, so writes through it change this vehicle's data. Slot n
        /// is package n, -1.0 marks an empty cell and slot 0 is unused. The setter accepts any
        /// array, so code reading indexes up to MAXPAK depends on callers keeping at least 51
        /// elements.
        /// </summary>
        public double[] TEB
        {
            get { return _TEB; }
            set { _TEB = value; }
        }

        /// <summary>
        /// Same reference semantics and layout as TEB, over the OEB values.
        /// </summary>
        public double[] OEB
        {
            get { return _OEB; }
            set { _OEB = value; }
        }

        /// <summary>
        /// Same reference semantics and layout as TEB, over the CEB values.
        /// </summary>
        public double[] CEB
        {
            get { return _CEB; }
            set { _CEB = value; }
        }
        #endregion

    }
}
