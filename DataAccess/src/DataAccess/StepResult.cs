/*
 * Carries the per-step values of one result record and writes them, with the caller's scenario and
 * averages, as a string-valued row into the StepResult table of the shared DataHandler.dsVGHG
 * dataset. Callers set the properties first and then call Add, which reads them when it formats
 * the row. Remove deletes a row matched by manufacturer, cycle, fleet type and step.
 */
using System;

namespace DataAccess
{
    public class StepResult
    {
        private string _fleetType;
        private double _target;
        private int _step;
        private int _indexNo;
        private double _Co2o;
        private double _ECo;
        private int _techPackNo;
        private double _techPackSales;
        private double _techPackCost;
        private double _Co2n;
        private double _ECn;

        public StepResult()
        {
        }
        /// <summary>
        /// fleetType and target come from the parameters, not from the like-named properties, while
        /// step, indexNo and the tech-pack and CO2 values come from the properties.
        /// </summary>
        public void Add(int scenarioID, string mfr, int cycle, string fleetType, double target, double carCo2avg, double trkCo2avg, double mfrCo2avg, double mfrTotTechCost)
        {
            // The scenario row is looked up by ID and must exist: an empty result makes rows[0]
            // throw IndexOutOfRangeException before anything is added.
            string filter = "[ID]= '" + scenarioID + "'";
            DataAccess.VGHGDS.ScenarioRow[] rows = (DataAccess.VGHGDS.ScenarioRow[])DataHandler.dsVGHG.Scenario.Select(filter);
            DataAccess.VGHGDS.ScenarioRow r = rows[0];
            //refer to StepResultRow for order of var assignment to props
            DataHandler.dsVGHG.StepResult.AddStepResultRow(r, mfr, cycle.ToString(), fleetType, target.ToString(), step.ToString(), indexNo.ToString(), Co2o.ToString(".00"),
                ECo.ToString(".0000"), techPackNo.ToString(), techPackSales.ToString(("0")), techPackCost.ToString("0"), Co2n.ToString(".00"), ECn.ToString(".0000"),
                carCo2avg.ToString(".00"), trkCo2avg.ToString(".00"), mfrCo2avg.ToString(".00"), mfrTotTechCost.ToString("0"));
        }
        public void Remove(string mfr, int cycle, string fleetType, int step)
        {
            // All four columns are compared as quoted text, so cycle and step are matched against
            // their string form, which is how Add stores them.
            string filter = "[Manufacturer] = '" + EscapeFilterValue(mfr) + "' And [Cycle] = '" + cycle + "' And [FleetType] = '" +
                EscapeFilterValue(fleetType) + "' And [Step] = '" + step + "'";
            VGHGDS.StepResultRow[] rows = (VGHGDS.StepResultRow[])DataHandler.dsVGHG.StepResult.Select(filter);
            // Only the first matching row is removed; with no match the call does nothing.
            VGHGDS.StepResultRow r = rows.Length > 0 ? rows[0] : null;
            if (r != null)
                DataHandler.dsVGHG.StepResult.RemoveStepResultRow(r);
        }
        private static string EscapeFilterValue(string value)
        {
            // Doubling each single quote keeps the value inside the filter's quoted literal, so
            // A'B becomes A''B. A null passes through, and the concatenation in Remove then
            // inserts an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
        public string fleetType
        {
            get
            {
                return _fleetType;
            }
            set
            {
                _fleetType = value;
            }
        }
        public double target
        {
            get
            {
                return _target;
            }
            set
            {
                _target = value;
            }
        }
        public int step
        {
            get
            {
                return _step;
            }
            set
            {
                _step = value;
            }
        }
        public int indexNo
        {
            get
            {
                return _indexNo;
            }
            set
            {
                _indexNo = value;
            }
        }
        public double Co2o
        {
            get
            {
                return _Co2o;
            }
            set
            {
                _Co2o = value;
            }
        }
        public double ECo
        {
            get
            {
                return _ECo;
            }
            set
            {
                _ECo = value;
            }
        }
        public int techPackNo
        {
            get
            {
                return _techPackNo;
            }
            set
            {
                _techPackNo = value;
            }
        }
        public double techPackSales
        {
            get
            {
                return _techPackSales;
            }
            set
            {
                _techPackSales = value;
            }
        }
        public double techPackCost
        {
            get
            {
                return _techPackCost;
            }
            set
            {
                _techPackCost = value;
            }
        }
        public double Co2n
        {
            get
            {
                return _Co2n;
            }
            set
            {
                _Co2n = value;
            }
        }
        public double ECn
        {
            get
            {
                return _ECn;
            }
            set
            {
                _ECn = value;
            }
        }
    }
}
