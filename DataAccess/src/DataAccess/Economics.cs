using System;

namespace DataAccess
{
    /// <summary>
    /// Economic Scenario Status (C#)
    /// - no possible changes 5/15/09
    /// </summary>
    public class Economics
    {
        private int _scenarioID;
        private int _payback; //payback period in years
        private double _rate; //discount rate
        private double _fine; //dollars per mile for CAFE
        private double _gap; //incentive credit for air condition
        private double _threshCost; //threshold for air conditioning
        private double _incrRate; //device cost increase
        private double _lifeCarVMT; //lifetime mileage for cars
        private double _lifeTrkVMT; //lifetime mileage for trucks
        private double[] _DRx;       //discount rate
        private double[] _DRc;       //discount rate to manufacturer

        /// <summary>
        /// constructor
        /// </summary>
        public Economics()
        {

        }
        /// <summary>
        /// gets economic scenario from given scenarioID
        /// </summary>
        /// <param name="scenarioID"></param>
        public void GetForScenario(int scenarioID)
        {
            VGHGDS ds = DataHandler.dsVGHG;
            VGHGDS.EconomicsRow row = ds.Economics.FindByScenarioID(scenarioID.ToString());

            if (row != null)
            {
                _scenarioID = scenarioID;
                // PayPeriod is truncated toward zero by the cast, so 3.9 years becomes 3.
                _payback = (int)row.PayPeriod;
                _rate = row.DiscountRate;
                _fine = row.CafeFine;
                _gap = row.Gap;
                _threshCost = row.ThreshCost;
                _incrRate = row.CO2IncrRate;
                _lifeCarVMT = row.CarLifeVMT;
                _lifeTrkVMT = row.TrkLifeVMT;

                // Index 0 is never filled and stays 0, and indexes 1 to 100 hold years, so the
                // tables cover a 100-year horizon.
                _DRx = new double[101]; //NOTE: while possible, don't change.
                _DRc = new double[101]; //NOTE: while possible, don't change.
                for (int i = 1; i < DRx.Length; i++)
                {
                    // A mid-year discount factor rounded to 6 places, (1 + r/2) / (1 + r)^i.
                    // Example: rate 0.07, i = 1 gives 1.035 / 1.07 = 0.967290.
                    _DRx[i] = Math.Round((1.0 + 0.5 * rate) / Math.Pow(1.0 + rate, i), 6);
                }
                // The manufacturer table discounts at the rate net of the cost increase rate, so
                // incrRate equal to rate makes every factor 1.
                double dcmRate = rate - incrRate;
                for (int i = 1; i < DRc.Length; i++)
                {
                    _DRc[i] = Math.Round((1.0 + 0.5 * dcmRate) / Math.Pow(1.0 + dcmRate, i), 6);
                }
            }
        }

        /// <summary>
        /// properties: id, payback period, etc.
        /// </summary>
        public int scenarioID
        {
            get { return _scenarioID; }
        }
        public int payback
        {
            get { return _payback; }
        }
        public double rate
        {
            get { return _rate; }
        }
        public double fine
        {
            get { return _fine; }
        }
        public double gap
        {
            get { return _gap; }
        }
        public double threshCost
        {
            get { return _threshCost; }
        }
        public double incrRate
        {
            get { return _incrRate; }
        }
        public double lifeCarVMT
        {
            get { return _lifeCarVMT; }
        }
        public double lifeTrkVMT
        {
            get { return _lifeTrkVMT; }
        }
        public double[] DRx
        {
            get { return _DRx; }
        }
        public double[] DRc
        {
            get { return _DRc; }
        }

    }
}
