/*
 * Holds one manufacturer's emission, energy, sales and cost figures in arrays sized by the fuel
 * count, and reads manufacturer names and vehicle IDs from the shared DataHandler.dsVGHG dataset.
 * The constructor allocates every array up front: one-dimensional arrays get one slot more than
 * the fuel count, and two-dimensional arrays have three rows of that same width. GetNames and
 * GetVehicleIDs return arrays whose data starts at index 1. GetVehicleIDs also caches its result,
 * which the VehicleIDs property then exposes.
 */
using System.Data.OleDb;
using System.Data;

namespace DataAccess
{
	public class Manufacturer
	{
		#region Private variables

		private int _scenarioID;
		private string _name;
		private double _Co2trg;
		private double[] _Co2avg;
		private double[] _tpCo2avg;
		private double[] _gdCo2avg;
		private double[] _crCo2avg;
		private double[] _rfCo2avg;
		private double[] _kWhMiavg;
		private double[] _TotTechCost;
		private double _carCo2trg;
		private double _trkCo2trg;
		private double _carLoLimit;
		private double _trkLoLimit;
		/// <summary>
		/// The getters hand out the array itself rather than a copy, so writing an element through
		/// a property changes this object's data, and a setter can replace an array with one of any
		/// size.
		/// </summary>
		private double[,] _carCo2avg;
		private double[,] _trkCo2avg;
		private double[,] _tpCarCo2avg;
		private double[,] _tpTrkCo2avg;
		private double[,] _gdCarCo2avg;
		private double[,] _gdTrkCo2avg;
		private double[,] _crCarCo2avg;
		private double[,] _crTrkCo2avg;
		private double[,] _rfCarCo2avg;
		private double[,] _rfTrkCo2avg;
		private double[] _carSales;
		private double[] _trkSales;
		private double[,] _carkWhMiavg;
		private double[,] _trkkWhMiavg;
		private double[] _carTechCost;
		private double[] _trkTechCost;
		private int[] _VehicleIDs;
		#endregion

		/// <summary>
		/// A new Fuel is created only to read its Count. For example, 4 fuels give one-dimensional
		/// arrays of length 5 and [3, 5] grids, while a count of zero still leaves one element per
		/// row. _VehicleIDs is not allocated here and stays null until GetVehicleIDs or its setter
		/// assigns it.
		/// </summary>
		public Manufacturer()
		{
			Fuel fuels = new Fuel();
			int nf = fuels.Count;

			_Co2avg = new double[nf + 1];
			_tpCo2avg = new double[nf + 1];
			_gdCo2avg = new double[nf + 1];
			_crCo2avg = new double[nf + 1];
			_rfCo2avg = new double[nf + 1];
			_kWhMiavg = new double[nf + 1];
			_TotTechCost = new double[nf + 1];

			_carCo2avg = new double[3, nf + 1];
			_trkCo2avg = new double[3, nf + 1];
			_carkWhMiavg = new double[3, nf + 1];
			_trkkWhMiavg = new double[3, nf + 1];

			_tpCarCo2avg = new double[3, nf + 1];
			_tpTrkCo2avg = new double[3, nf + 1];
			_gdCarCo2avg = new double[3, nf + 1];
			_gdTrkCo2avg = new double[3, nf + 1];
			_crCarCo2avg = new double[3, nf + 1];
			_crTrkCo2avg = new double[3, nf + 1];
			_rfCarCo2avg = new double[3, nf + 1];
			_rfTrkCo2avg = new double[3, nf + 1];

			_carSales = new double[nf + 1];
			_trkSales = new double[nf + 1];
			_carTechCost = new double[nf + 1];
			_trkTechCost = new double[nf + 1];
		}

		/// <summary>
		/// Returns the names of all Manufacturer rows in the order Select yields them, shifted up
		/// by one. With 3 manufacturers the result has length 4, element 0 is null and the names
		/// sit at 1 to 3. An empty table gives a one-element array holding null.
		/// </summary>
		public string[] GetNames()
		{
			VGHGDS vghgds = DataHandler.dsVGHG;
			VGHGDS.ManufacturerRow[] rows = (VGHGDS.ManufacturerRow[])vghgds.Manufacturer.Select();
			string[] nms= new string[rows.Length + 1];
			
			for (int i=0; i<rows.Length; i++)
			{
				nms[i + 1] = rows[i].Name;
			}
			return nms;
		}
		
		/// <summary>
		/// mfr must not be null, because its Length is read. An empty string drops the manufacturer
		/// condition and fleet type "A" drops the fleet condition, so ("", "A") selects every
		/// vehicle in the scenario. Single quotes in both strings are doubled before they enter the
		/// filter.
		/// </summary>
		public int[] GetVehicleIDs(int ScenarioID, string mfr, string fleetType)
		{
			VGHGDS vghgds = DataHandler.dsVGHG;
			string parms = "[ScenarioID]= '" + ScenarioID + "' ";

			if (mfr.Length > 0)
			{
				parms += "And [Manufacturer]= '" + mfr.Replace("'", "''") + "'";
			}
			if (fleetType != "A")
			{
				parms += "And [fleetType]= '" + fleetType.Replace("'", "''") + "'";	
			}
			string sort = "[IndexNo] ASC";

			// Rows come back sorted by IndexNo, which fixes the order of the returned IDs.
			VGHGDS.VehicleRow[] rowVehicle = (VGHGDS.VehicleRow[])vghgds.Vehicle.Select(parms, sort);

			// IDs are written from index 1 upward and element 0 stays 0. For example, two matching
			// vehicles with IDs 12 and 40 give {0, 12, 40}.
			int[] ids = new int[rowVehicle.Length + 1];
			int cnt = 1;
			foreach (VGHGDS.VehicleRow row in rowVehicle)
			{
				if (row != null)
				{
					ids[cnt] = row.ID;
					cnt = cnt + 1;
				}
			}
			// The same array is cached and returned, so a caller that edits the result also edits
			// VehicleIDs.
			_VehicleIDs = ids;
			return _VehicleIDs;
		}

		public int scenarioID
		{
			get
			{
				return _scenarioID;
			}
			set
			{
				_scenarioID = value;
			}
		}

		public string name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public double Co2trg
		{
			get
			{
				return _Co2trg;
			}
			set
			{
				_Co2trg = value;
			}
		}
		public double[] Co2avg
		{
			get
			{
				return _Co2avg;
			}
			set
			{
				_Co2avg = value;
			}
		}
		public double[] tpCo2avg
		{
			get
			{
				return _tpCo2avg;
			}
			set
			{
				_tpCo2avg = value;
			}
		}
		public double[] gdCo2avg
		{
			get
			{
				return _gdCo2avg;
			}
			set
			{
				_gdCo2avg = value;
			}
		}
		public double[] crCo2avg
		{
			get
			{
				return _crCo2avg;
			}
			set
			{
				_crCo2avg = value;
			}
		}
		public double[] rfCo2avg
		{
			get
			{
				return _rfCo2avg;
			}
			set
			{
				_rfCo2avg = value;
			}
		}

		public double[] kWhMiavg
		{
			get
			{
				return _kWhMiavg;
			}
			set
			{
				_kWhMiavg = value;
			}
		}
		public double[] TotTechCost
		{
			get
			{
				return _TotTechCost;
			}
			set
			{
				_TotTechCost = value;
			}
		}
		public double[] carTechCost
		{
			get
			{
				return _carTechCost;
			}
			set
			{
				_carTechCost = value;
			}
		}

		public double carCo2trg
		{
			get
			{
				return _carCo2trg;
			}
			set
			{
				_carCo2trg = value;
			}
		}

		public double trkCo2trg
		{
			get
			{
				return _trkCo2trg;
			}
			set
			{
				_trkCo2trg = value;
			}
		}
		public double carLoLimit
		{
			get
			{
				return _carLoLimit;
			}
			set
			{
				_carLoLimit = value;
			}
		}
		public double trkLoLimit
		{
			get
			{
				return _trkLoLimit;
			}
			set
			{
				_trkLoLimit = value;
			}
		}
		public double[,] carCo2avg
		{
			get
			{
				return _carCo2avg;
			}
			set
			{
				_carCo2avg = value;
			}
		}
		public double[,] trkCo2avg
		{
			get
			{
				return _trkCo2avg;
			}
			set
			{
				_trkCo2avg = value;
			}
		}
		public double[,] carkWhMiavg
		{
			get
			{
				return _carkWhMiavg;
			}
			set
			{
				_carkWhMiavg = value;
			}
		}
		public double[,] trkkWhMiavg
		{
			get
			{
				return _trkkWhMiavg;
			}
			set
			{
				_trkkWhMiavg = value;
			}
		}
		public double[] carSales
		{
			get
			{
				return _carSales;
			}
			set
			{
				_carSales = value;
			}
		}
		public double[] trkSales
		{
			get
			{
				return _trkSales;
			}
			set
			{
				_trkSales = value;
			}
		}
		public double[] trkTechCost
		{
			get
			{
				return _trkTechCost;
			}
			set
			{
				_trkTechCost = value;
			}
		}
		public int[] VehicleIDs
		{
			get
			{
				return _VehicleIDs;
			}
			set
			{
				this._VehicleIDs = value;
			}
		}
		public double[,] tpCarCo2avg
		{
			get
			{
				return _tpCarCo2avg;
			}
			set
			{
				_tpCarCo2avg = value;
			}
		}
		public double[,] tpTrkCo2avg
		{
			get
			{
				return _tpTrkCo2avg;
			}
			set
			{
				_tpTrkCo2avg = value;
			}
		}
		public double[,] gdCarCo2avg
		{
			get
			{
				return _gdCarCo2avg;
			}
			set
			{
				_gdCarCo2avg = value;
			}
		}
		public double[,] gdTrkCo2avg
		{
			get
			{
				return _gdTrkCo2avg;
			}
			set
			{
				_gdTrkCo2avg = value;
			}
		}
		public double[,] crCarCo2avg
		{
			get
			{
				return _crCarCo2avg;
			}
			set
			{
				_crCarCo2avg = value;
			}
		}
		public double[,] crTrkCo2avg
		{
			get
			{
				return _crTrkCo2avg;
			}
			set
			{
				_crTrkCo2avg = value;
			}
		}
		public double[,] rfCarCo2avg
		{
			get
			{
				return _rfCarCo2avg;
			}
			set
			{
				_rfCarCo2avg = value;
			}
		}
		public double[,] rfTrkCo2avg
		{
			get
			{
				return _rfTrkCo2avg;
			}
			set
			{
				_rfTrkCo2avg = value;
			}
		}
	}
}
