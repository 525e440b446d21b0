/*
 * Loads one scenario's settings from the shared DataHandler.dsVGHG dataset and answers queries
 * about the vehicles recorded under a scenario ID. GetById copies one Scenario row into the
 * fields, turning text columns into numbers through ParseMethods with the HALT response. The
 * vehicle queries filter the Vehicle table by a quoted ScenarioID and build vehicle objects, a
 * manufacturer list or a sales total from the matching rows. Every query reads the dataset as it
 * stands when the call is made. The scenario file path is static, so every instance shares it.
 */
using System;
using System.Collections.Generic;

namespace DataAccess
{
    /// <summary>
    /// Scenario Status (C#)
    /// - no possible changes 5/15/09
    /// </summary>
    public class Scenario
    {
        private int _id;
        private string _name;
        private string _baseYear;
        private int _TARFoption; //0=disabled, 1=undominated packages, 2=undominated frontier, negative TARF=none
        private string _targetType; //Vol Reg or EngOnly (penetration)
        private int _targetFuncType; //automakers target approach 1 scale or xform
        private int _fleetType; //0=combined; 1=discrete
        private int _cycles; //number of cycles (1-5)
        private double _tradeLimit; //maximum limit on trade
        private string _marketFile; //name of market file
        private string _techFile; //name of technology file
        private string _fuelFile; //name of fuel file
        private string _referFile; //name of refrig file used
        private string _scenarioFile; //file name for scenario
        private string _appVersion; //application version
        private string _userName; //name of runner
        private string _runDate; //date of run
        private string[] _Manufacturers; //manufacturers in scenario

        //create arrays of vehicles sales based on fleet types
        private double[] _carCycleSales;
        private double[] _truckCycleSales;

        /// <summary>
        /// get/set scenario file path
        /// </summary>
        public static string scenarioPath
        {
            get
            {
                // Static, so one value is seen by every Scenario instance; it holds an empty
                // string until something sets it.
                return _scenarioPath;
            }
            set
            {
                _scenarioPath = value;
            }
        }
        //path to scenario file
        private static string _scenarioPath = "";

        /// <summary>
        /// constructor
        /// - no changes 5/15/09
        /// </summary>
        public Scenario() {
            // Both sales arrays get nine slots, indexes 0 through 8, when the object is made;
            // GetById leaves them untouched.
            _carCycleSales = new double[9];
            _truckCycleSales = new double[9];
        }
        /// <summary>
        /// get scenario based on given ID
        /// </summary>
        /// <param name="Id"></param>
        public void GetById(int Id)
        {
            VGHGDS ds = DataHandler.dsVGHG;
            // The Scenario table is keyed by text, so the integer ID is turned into a string for
            // the lookup; when no row matches, every field keeps its earlier value and no error is
            // raised.
            VGHGDS.ScenarioRow row = ds.Scenario.FindByID(Id.ToString());

            if (row != null)
            {
                _id = Id;
                _name = row.Name;
                _baseYear = row.BaseYear;
                _targetType = row.TargetType;

                ParseMethods parseH = new ParseMethods();
                // Each parse passes the source file and column name, so ParseMethods can report
                // which cell failed; every Scenario column here uses the HALT response.
                _TARFoption = parseH.ParseInt(row.TarfOption, "Scenario.xls", "TarfOption", ParseMethods.ErrorResp.HALT, 0);
                _targetFuncType = parseH.ParseInt(row.TargetFunType, "Scenario.xls", "TargetFunType", ParseMethods.ErrorResp.HALT, 0);
                // FleetTypes may be blank, and a blank gives 0 (combined, per the field comment)
                // instead of going through the parser.
                if (!string.IsNullOrEmpty(row.FleetTypes))
                {
                    _fleetType = parseH.ParseInt(row.FleetTypes, "Scenario.xls", "FleetTYpes", ParseMethods.ErrorResp.HALT, 0);
                }
                else _fleetType = 0;
                _cycles = parseH.ParseInt(row.Cycles, "Scenario.xls", "Cycles", ParseMethods.ErrorResp.HALT, 0);
                // TradeLimit also falls back to 0 when blank, so only a non-empty value that fails
                // to parse reaches the HALT path.
                if (!string.IsNullOrEmpty(row.TradeLimit))
                {
                    _tradeLimit = parseH.ParseDbl(row.TradeLimit, "Scenario.xls", "TradeLimit", ParseMethods.ErrorResp.HALT, 0);
                }
                else _tradeLimit = 0;

                // File names, version, user and run date are copied as plain text with no parsing.
                _marketFile = row.MarketFile;
                _techFile = row.TechFile;
                _fuelFile = row.FuelFile;
                _referFile = row.ReferFile;
                _scenarioFile = row.ScenarioFile;
                _appVersion = row.AppVersion;
                _userName = row.UserName;
                _runDate = row.RunDate;
            }
        }
        /// <summary>
        /// get vehicle obj for scenario
        /// </summary>
        /// <param name="ScenarioID"></param>
        /// <returns></returns>
        public List<Vehicle> GetVehicles(int ScenarioID)
        {
            List<Vehicle> vL = new List<Vehicle>();

            VGHGDS dsScenario = DataHandler.dsVGHG;

            // ScenarioID is compared as quoted text, so ID 3 gives the filter [ScenarioID]= '3'.
            string selectClause = "[ScenarioID]= '" + ScenarioID + "'";
            // The list keeps this order: vehicles sorted by PlatformIndex first, then by
            // Manufacturer within each platform.
            string sortClause = "PlatformIndex ASC, Manufacturer ASC";
            VGHGDS.VehicleRow[] vR = (VGHGDS.VehicleRow[])(dsScenario.Vehicle.Select(selectClause, sortClause));

            foreach (VGHGDS.VehicleRow r in vR)
            {
                Vehicle v = new Vehicle();
                // Each Vehicle fills itself through its own GetById from the row's ID, not from
                // the row already in hand.
                v.GetById(r.ID);
                vL.Add(v); //create all vehicle objects at once
            }
            return vL;
        }
        /// <summary>
        /// Gets scenario ids
        /// </summary>
        /// <returns></returns>
        public int[] GetIDs()
        {
            VGHGDS ds = DataHandler.dsVGHG;

            string sortClause = "ID ASC";
            // An empty filter selects every Scenario row; ID is a text column, so the sort is
            // textual and "10" comes before "2".
            VGHGDS.ScenarioRow[] r = (VGHGDS.ScenarioRow[])(ds.Scenario.Select("", sortClause));
            ParseMethods parse = new ParseMethods();

            // The array is one longer than the row count and filling starts at index 1, so slot 0
            // stays 0; three scenarios give {0, id1, id2, id3}.
            int[] scIDs = new int[r.Length + 1];

            int i = 1;
            foreach (VGHGDS.ScenarioRow row in r)
            {
                if (row != null)
                {
                    scIDs[i] = parse.ParseInt(row.ID, "Scenario.xls", "ID", ParseMethods.ErrorResp.HALT, 0);
                    i++;
                }
            }
            return scIDs;
        }

        /// <summary>
        /// Gets vehicle cycle sales by given fleet type. returns a double.
        /// </summary>
        /// <param name="ScenarioID"></param>
        /// <param name="fleetType"></param>
        /// <param name="cy"></param>
        private double GetCycleSalesByFleetType(int ScenarioID, string fleetType, int cy)
        {
            double vCycSales = 0;

            VGHGDS dsScenario = DataHandler.dsVGHG;
            string selectClause = "[ScenarioID]= '" + ScenarioID + "' ";
            // Fleet type "A" adds no fleet condition, so every vehicle in the scenario is summed;
            // any other value must match the fleetType column exactly.
            if (fleetType != "A")
            {
                selectClause = selectClause + "And [fleetType]= '" + fleetType + "'";
            }

            //select all vehicles in scenario with given fleet type
            ParseMethods parseH = new ParseMethods();
            VGHGDS.VehicleRow[] vR = (VGHGDS.VehicleRow[])(dsScenario.Vehicle.Select(selectClause));

            foreach (VGHGDS.VehicleRow r in vR)
            {

                if (r != null)
                {
                    double cy1 = 0, cy2 = 0, cy3 = 0, cy4 = 0, cy5 = 0, cy6 = 0, cy7 = 0, cy8 = 0;
                    // Only the column for the requested cycle is read from each row; a cycle
                    // outside 1 to 8 matches no case, and the method returns 0.
                    switch (cy)
                    {
                        case 1:
                            cy1 = parseH.ParseDbl(r.AnnualSalesCycle1, "Scenario.xls", "AnnualSalesCycle1", ParseMethods.ErrorResp.HALT, 0);
                            vCycSales = vCycSales + cy1;
                            break;
                        case 2:
                            cy2 = parseH.ParseDbl(r.AnnualSalesCycle2, "Scenario.xls", "AnnualSalesCycle2", ParseMethods.ErrorResp.HALT, 0);
                            vCycSales = vCycSales + cy2;
                            break;
                        case 3:
                            cy3 = parseH.ParseDbl(r.AnnualSalesCycle3, "Scenario.xls", "AnnualSalesCycle3", ParseMethods.ErrorResp.HALT, 0);
                            vCycSales = vCycSales + cy3;
                            break;
                        case 4:
                            cy4 = parseH.ParseDbl(r.AnnualSalesCycle4, "Scenario.xls", "AnnualSalesCycle4", ParseMethods.ErrorResp.HALT, 0);
                            vCycSales = vCycSales + cy4;
                            break;
                        case 5:
                            // Cycles 5 to 8 may be blank, and a blank adds 0; cycles 1 to 4 are
                            // always parsed, so a blank there goes to ParseMethods with HALT. Rows
                            // holding 100 and a blank for cycle 5 give 100.
                            if (!string.IsNullOrEmpty(r.AnnualSalesCycle5))
                            {
                                cy5 = parseH.ParseDbl(r.AnnualSalesCycle5, "Scenario.xls", "AnnualSalesCycle5", ParseMethods.ErrorResp.HALT, 0);
                            }

                            vCycSales = vCycSales + cy5;
                            break;
                        case 6:
                            if (!string.IsNullOrEmpty(r.AnnualSalesCycle6))
                            {
                                cy6 = parseH.ParseDbl(r.AnnualSalesCycle6, "Scenario.xls", "AnnualSalesCycle6", ParseMethods.ErrorResp.HALT, 0);
                            }
                            vCycSales = vCycSales + cy6;
                            break;
                        case 7:
                            if (!string.IsNullOrEmpty(r.AnnualSalesCycle7))
                            {
                                cy7 = parseH.ParseDbl(r.AnnualSalesCycle7, "Scenario.xls", "AnnualSalesCycle7", ParseMethods.ErrorResp.HALT, 0);
                            }
                            vCycSales = vCycSales + cy7;
                            break;
                        case 8:
                            if (!string.IsNullOrEmpty(r.AnnualSalesCycle8))
                            {
                                cy8 = parseH.ParseDbl(r.AnnualSalesCycle8, "Scenario.xls", "AnnualSalesCycle8", ParseMethods.ErrorResp.HALT, 0);
                            }
                            vCycSales = vCycSales + cy8;
                            break;
                    }
                }
            }
            return vCycSales;
        }
        /// <summary>
        /// Gets manufacturers for a given scenario
        /// </summary>
        /// <param name="ScenarioID"></param>
        /// <returns></returns>
        public Array GetManufacturers(int ScenarioID)
        {
            VGHGDS dsScenario = DataHandler.dsVGHG;
            string selectClause = "[ScenarioID]= '" + ScenarioID + "'";
            string sortClause = "[Manufacturer] ASC";
            VGHGDS.VehicleRow[] r = (VGHGDS.VehicleRow[])(dsScenario.Vehicle.Select(selectClause, sortClause));
            System.Collections.ArrayList manufacturers =
                new System.Collections.ArrayList();
            // An empty string fills index 0 before any manufacturer, so real names start at index
            // 1, like the 1-based array from GetIDs.
            manufacturers.Add("");
            // The rows are already sorted by Manufacturer, so keeping each name the first time it
            // appears gives a distinct, ascending list; rows A, A, B give {"", A, B}.
            for (int i = 0; i < r.Length; i++)
            {
                string sManu = r[i].Manufacturer;
                if (!manufacturers.Contains(sManu))
                {
                    manufacturers.Add(sManu);
                }
            }
            // The result is both stored in _Manufacturers and returned, so the Manufacturers
            // property shows the outcome of the latest call.
            this._Manufacturers = (string[])manufacturers.ToArray(typeof(string));
            return _Manufacturers;
        }

        /// <summary>
        /// Properties: ID, name, etc.
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string baseYear
        {
            get { return _baseYear; }
            set { _baseYear = value; }
        }
        /// <summary>
        /// Setters write straight to the fields with no range check, so values such as the TARF
        /// option or the cycle count are not checked again here.
        /// </summary>
        public int TARFoption
        {
            get { return _TARFoption; }
            set { _TARFoption = value; }
        }
        public string targetType
        {
            get { return _targetType; }
            set { _targetType = value; }
        }
        public int targetFunType
        {
            get { return _targetFuncType; }
            set { _targetFuncType = value; }
        }
        public int fleetType
        {
            get { return _fleetType; }
            set { _fleetType = value; }
        }
        public int cycles
        {
            get { return _cycles; }
            set { _cycles = value; }
        }
        public double tradeLimit
        {
            get { return _tradeLimit; }
            set { _tradeLimit = value; }
        }
        /// <summary>
        /// The file-name properties have getters only, so GetById is the only way they change.
        /// </summary>
        public string marketFile
        {
            get { return _marketFile; }
        }
        public string techFile
        {
            get { return _techFile; }
        }
        public string fuelFile
        {
            get { return _fuelFile; }
        }
        public string referFile
        {
            get { return _referFile; }
        }
        public string scenarioFile
        {
            get { return _scenarioFile; }
        }
        public string appVersion
        {
            get { return _appVersion; }
            set { _appVersion = value; }
        }
        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        public string runDate
        {
            get { return _runDate; }
            set { _runDate = value; }
        }
        /// <summary>
        /// GetManufacturers replaces this array on each call; an array set here directly does not
        /// get the leading empty entry added.
        /// </summary>
        public string[] Manufacturers
        {
            get { return _Manufacturers; }
            set { _Manufacturers = value; }
        }
    }
}
