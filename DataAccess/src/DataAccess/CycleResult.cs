/*
 * Writes and removes per-cycle result rows in the CycleResult table of the shared
 * DataHandler.dsVGHG dataset, and also carries a set of per-cycle values as plain properties. Add
 * looks up the parent Scenario row by ID and appends a row linked to it. Remove finds a row by
 * manufacturer, cycle and fleet type and deletes it, and Read counts the rows for the first cycle.
 * The properties only hold values that callers assign; none of the three methods reads or writes
 * them.
 */
using System.Data.SqlClient;
using System.Data;

namespace DataAccess
{
	public class CycleResult
	{
		#region Private variables


		private int _cycle;
		private string _fleetType;
		private double _carcySales;
		private double _trkcySales;
		private double _cmbcySales;
		private double _carcyTotTechCost;
		private double _trkcyTotTechCost;
		private double _cmbcyTotTechCost;
		private double _carcyTechCost;
		private double _trkcyTechCost;
		private double _cmbcyTechCost;
		private double _carcyCo2trg;
		private double _trkcyCo2trg;
		private double _cmbcyCo2trg;
		private double _carcyCo2avg;
		private double _trkcyCo2avg;
		private double _cmbcyCo2avg;
		private double _carcykWhMiavg;
		private double _trkcykWhMiavg;
		private double _cmbcykWhMiavg;
		#endregion

		public CycleResult()
		{
		}

		/// <summary>
		/// Every value after fleetType goes straight through, in the same order, to
		/// AddCycleResultRow, so the argument order must match the typed table's column order. The
		/// cycle number is stored in its string form, so 3 becomes "3".
		/// </summary>
		public void Add(int scenarioID, string mfr, int cycle, string fleetType, 
						   double CarcySales, double TrkcySales, 
						   double CmbcySales, double CarcyTotTechCost, 
						   double TrkcyTotTechCost, double CmbcyTotTechCost, 
						   double CarcyTechCost, double TrkcyTechCost, 
						   double CmbcyTechCost, double CarcyCo2trg, 
						   double TrkcyCo2trg, double CmbcyCo2trg, 
						   double CarcyCo2avg, double TrkcyCo2avg, 
						   double CmbcyCo2avg, double CarcykWhMiavg, 
						   double TrkcykWhMiavg, double CmbcykWhMiavg)
		{
			//
			// Get the scenario row with this scnID
			//
			string pms = "[ID]= '" + scenarioID + "'";

			// Only the first match is used. If no Scenario row has this ID, the array is empty and
			// indexing element zero throws IndexOutOfRangeException, so the scenario row must
			// already be in the dataset before results are added for it.
			VGHGDS.ScenarioRow[] rowScenario = (VGHGDS.ScenarioRow[])DataHandler.dsVGHG.Scenario.Select(pms);
			VGHGDS.ScenarioRow rowScn = rowScenario[0];
			//
			// Save the details for this cycle in VGHGDS.CycleResult
			//
			DataHandler.dsVGHG.CycleResult.AddCycleResultRow(rowScn, mfr, cycle.ToString(), fleetType,
				CarcySales, TrkcySales, CmbcySales, CarcyTotTechCost, 
				TrkcyTotTechCost, CmbcyTotTechCost, CarcyTechCost, 
				TrkcyTechCost, CmbcyTechCost, CarcyCo2trg, 
				TrkcyCo2trg, CmbcyCo2trg, 
				CarcyCo2avg, TrkcyCo2avg, CmbcyCo2avg, 
				CarcykWhMiavg, TrkcykWhMiavg, CmbcykWhMiavg);
		}

		/// <summary>
		/// Selects every CycleResult row whose Cycle is 1, across all scenarios and manufacturers,
		/// and returns the array's upper bound, which is the row count minus one: three matching
		/// rows give 2. When no row matches, reading element zero throws before the bound is taken.
		/// </summary>
		public int Read(int scenarioID)
		{
			//
			// Get the result rows for the first cycle
			//
			string pms = " [Cycle] = 1";
			VGHGDS.CycleResultRow[] rowCycResult = (VGHGDS.CycleResultRow[])DataHandler.dsVGHG.CycleResult.Select(pms);
			VGHGDS.CycleResultRow rowRes = rowCycResult[0];
			int upBnd = rowCycResult.GetUpperBound(0);
			return upBnd;
		}

		/// <summary>
		/// Each single quote in the manufacturer name is doubled, so a name such as A'B stays a
		/// valid string literal in the filter expression. Only the first matching row is removed,
		/// and when nothing matches the table is left unchanged.
		/// </summary>
		public void Remove(string mfr, int cycle, string fleetType, int step)
		{
			//
			// remove from table
			//
			string parms = "[Manufacturer] = '" + mfr.Replace("'", "''") + 
						   "' And [Cycle] = '" + cycle + 
						   "' And [FleetType] = '" + fleetType + "'";
			VGHGDS.CycleResultRow[] rowCycleResult = (VGHGDS.CycleResultRow[])DataHandler.dsVGHG.CycleResult.Select(parms);

			VGHGDS.CycleResultRow rowRes = rowCycleResult.Length > 0 ? rowCycleResult[0] : null;
			if (rowRes != null)
			{
				DataHandler.dsVGHG.CycleResult.RemoveCycleResultRow(rowRes);
			}
		}

		public int cycle
		{
			get { return _cycle; }
			set { _cycle = value; }
		}

		public string fleetType
		{
			get { return _fleetType; }
			set { _fleetType = value; }
		}

		public double carcySales
		{
			get { return _carcySales; }
			set { _carcySales = value; }
		}
		public double trkcySales
		{
			get { return _trkcySales; }
			set { _trkcySales = value; }
		}
		public double cmbcySales
		{
			get { return _cmbcySales; }
			set { _cmbcySales = value; }
		}
		public double carcyTotTechCost
		{
			get { return _carcyTotTechCost; }
			set { _carcyTotTechCost = value; }
		}
		public double trkcyTotTechCost
		{
			get { return _trkcyTotTechCost; }
			set { _trkcyTotTechCost = value; }
		}

		public double cmbcyTotTechCost
		{
			get { return _cmbcyTotTechCost; }
			set { _cmbcyTotTechCost = value; }
		}
		public double carcyTechCost
		{
			get { return _carcyTechCost; }
			set { _carcyTechCost = value; }
		}
		public double trkcyTechCost
		{
			get { return _trkcyTechCost; }
			set { _trkcyTechCost = value; }
		}
		public double cmbcyTechCost
		{
			get { return _cmbcyTechCost; }
			set { _cmbcyTechCost = value; }
		}
		public double carcyCo2trg
		{
			get { return _carcyCo2trg; }
			set { _carcyCo2trg = value; }
		}
		public double trkcyCo2trg
		{
			get { return _trkcyCo2trg; }
			set { _trkcyCo2trg = value; }
		}
		public double cmbcyCo2trg
		{
			get { return _cmbcyCo2trg; }
			set { _cmbcyCo2trg = value; }
		}
		public double carcyCo2avg
		{
			get { return _carcyCo2avg; }
			set { _carcyCo2avg = value; }
		}
		public double trkcyCo2avg
		{
			get { return _trkcyCo2avg; }
			set { _trkcyCo2avg = value; }
		}
		public double cmbcyCo2avg
		{
			get { return _cmbcyCo2avg; }
			set { _cmbcyCo2avg = value; }
		}
		public double carcykWhMiavg
		{
			get { return _carcykWhMiavg; }
			set { _carcykWhMiavg = value; }
		}
		public double trkcykWhMiavg
		{
			get { return _trkcykWhMiavg; }
			set { _trkcykWhMiavg = value; }
		}
		public double cmbcykWhMiavg
		{
			get { return _cmbcykWhMiavg; }
			set { _cmbcykWhMiavg = value; }
		}
	}
}
