namespace Model
{
    // Class to compute the breakdown of results by fuels
    public class FuelBreakDown
    {
        /// <summary>
        /// Index 2 of the fleet dimension holds the combined car-plus-truck values, so it must stay
        /// last and nfleet must stay 3.
        /// </summary>
        private const int nfleet = 3;                     // number of fleets
        private const int CARF = 0,                       // References to fleets
                          TRKF = 1,
                          ALLF = 2;

        private Fuel fuel;                                // Gasoline, diesel, fuel cell ...
        private int fuelCount;                            // Size of fuel type array

        private double[,,] _fbSales;                      // Sales by fuel by fleet ...
        private double[,,] _fbSalesVMT;
        private double[,,] _fbShare;
        private double[,,] _fbAvCost;
        private double[,,] _fbTotCost;
        private double[,,] _fbkwhMi;
        private double[,,] _fbtpCo2;
        private double[,,] _fbcrCo2;
        private double[,,] _fbgdCo2;
        private double[,,] _fbrfCo2;
        private double[,,] _fbtotCo2;
        private double[,] _mfrTarget;
        private double[,] _mfrTargetWgt;
        private string[] _mfrname;

        // Constructor declaration
        public FuelBreakDown(int nmfr)          // Number of manufacturers
        {
            // The fuel count is read once here, so every array below is sized to the fuel list as
            // it stands when the breakdown is built.
            fuel = new Fuel();            // fuel type data for Fuel Breakdowns
            fuelCount = fuel.Count;       // array size of fuel types

            // Each array has one extra slot in the manufacturer and fuel dimensions: manufacturer
            // index 0 is the all-manufacturers row and fuel index 0 is the all-fuels column. With
            // 2 makers and 4 fuels, the size is [3, 3, 5].
            fbSales = new double[nmfr + 1, nfleet, fuelCount + 1];         // Sales by manufacturer, fleet, and fuel
            fbSalesVMT = new double[nmfr + 1, nfleet, fuelCount + 1];      // Sales-VMT weighted "sales" by manufacturer, fleet, and fuel
            fbShare = new double[nmfr + 1, nfleet, fuelCount + 1];         // Vehicle share by manufacturer, fleet, and fuel
            fbAvCost = new double[nmfr + 1, nfleet, fuelCount + 1];        // Avg tech cost by manufacturer, fleet, and fuel
            fbTotCost = new double[nmfr + 1, nfleet, fuelCount + 1];       // Total tech cost by manufacturer, fleet, and fuel
            fbkwhMi = new double[nmfr + 1, nfleet, fuelCount + 1];         // Avg kWh/mi by manufacturer, fleet, and fuel
            fbtpCo2 = new double[nmfr + 1, nfleet, fuelCount + 1];         // Avg tech pack CO2 by manufacturer, fleet, and fuel
            fbcrCo2 = new double[nmfr + 1, nfleet, fuelCount + 1];         // Avg credits CO2 by manufacturer, fleet, and fuel
            fbgdCo2 = new double[nmfr + 1, nfleet, fuelCount + 1];         // Avg gedas CO2 by manufacturer, fleet, and fuel
            fbrfCo2 = new double[nmfr + 1, nfleet, fuelCount + 1];         // Avg refrigerant CO2 by manufacturer, fleet, and fuel
            fbtotCo2 = new double[nmfr + 1, nfleet, fuelCount + 1];        // Total (tech+cr+gd+rf) CO2 by manufacturer, fleet, and fuel

            // Targets have no fuel dimension because a compliance target applies to a whole fleet.
            mfrTarget = new double[nmfr + 1, nfleet];                      // Compliance target (before adj) by manufacturer, fleet
            mfrTargetWgt = new double[nmfr + 1, nfleet];                   // Weight of compliance target (for 2FW calcs)  by manufacturer, fleet 
            mfrname = new string[nmfr + 1];
            // Row 0 is reserved for the all-manufacturers totals, so real names start at index 1.
            mfrname[0] = "All Manufacturers";
        }

        /// <summary>
        /// Sales for this Manufacturer, Fleet, Fuel
        /// </summary>
        public double[,,] fbSales
        {
            get { return _fbSales; }
            set { _fbSales = value; }
        }
        /// <summary>
        /// Sales-VMT weighted "sales" for this Manufacturer, Fleet, Fuel
        /// </summary>
        public double[,,] fbSalesVMT
        {
            get { return _fbSalesVMT; }
            set { _fbSalesVMT = value; }
        }
        /// <summary>
        /// Market share for this Manufacturer, Fleet, Fuel
        /// </summary>
        public double[,,] fbShare
        {
            get { return _fbShare; }
            set { _fbShare = value; }
        }
        /// <summary>
        /// Average tech cost for this Manufacturer, Fleet, Fuel
        /// </summary>
        public double[,,] fbAvCost
        {
            get { return _fbAvCost; }
            set { _fbAvCost = value; }
        }
        /// <summary>
        /// Total tech cost for this Manufacturer, Fleet, Fuel
        /// </summary>
        public double[,,] fbTotCost
        {
            get { return _fbTotCost; }
            set { _fbTotCost = value; }
        }
        /// <summary>
        /// kWh/mi for this Manufacturer, Fleet, Fuel
        /// </summary>
        public double[,,] fbkwhMi
        {
            get { return _fbkwhMi; }
            set { _fbkwhMi = value; }
        }
        /// <summary>
        /// Avg tech pack CO2 for this Manufacturer, Fleet, Fuel
        /// </summary>
        public double[,,] fbtpCo2
        {
            get { return _fbtpCo2; }
            set { _fbtpCo2 = value; }
        }
        /// <summary>
        /// Avg credits CO2 for this Manufacturer, Fleet, Fuel
        /// </summary>
        public double[,,] fbcrCo2
        {
            get { return _fbcrCo2; }
            set { _fbcrCo2 = value; }
        }
        /// <summary>
        /// Avg gedas CO2 for this Manufacturer, Fleet, Fuel
        /// </summary>
        public double[,,] fbgdCo2
        {
            get { return _fbgdCo2; }
            set { _fbgdCo2 = value; }
        }
        /// <summary>
        /// Avg refrigerant CO2 for this Manufacturer, Fleet, Fuel
        /// </summary>
        public double[,,] fbrfCo2
        {
            get { return _fbrfCo2; }
            set { _fbrfCo2 = value; }
        }
        /// <summary>
        /// Total (tech+cr+gd+rf) CO2 for this Manufacturer, Fleet, Fuel
        /// </summary>
        public double[,,] fbtotCo2
        {
            get { return _fbtotCo2; }
            set { _fbtotCo2 = value; }
        }
        /// <summary>
        /// Compliance target (before adj) for this Manufacturer, Fleet
        /// </summary>
        public double[,] mfrTarget
        {
            get { return _mfrTarget; }
            set { _mfrTarget = value; }
        }
        /// <summary>
        /// Weight of compliance target (for 2FW calcs) for this Manufacturer, Fleet
        /// </summary>
        public double[,] mfrTargetWgt
        {
            get { return _mfrTargetWgt; }
            set { _mfrTargetWgt = value; }
        }
        /// <summary>
        /// Name of manufacturer for this index-1
        /// </summary>
        public string[] mfrname
        {
            get { return _mfrname; }
            set { _mfrname = value; }
        }

    }
}
