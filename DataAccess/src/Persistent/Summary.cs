/*
 * Holds run summaries in static arrays shared by the whole process, indexed [fleet, cycle,
 * manufacturer, scenario] with three fleet slots, along with a run status per scenario,
 * manufacturer names per scenario and two counters. clear is the only code here that resets them.
 */
using System.Data.OleDb;
using Persistent;

namespace Persistent
{
	public static class Summary
	{
		/// <summary>
		/// These limits are plain static fields declared before the arrays. Static initializers run
		/// in textual order, so moving the arrays above them would give every array a size of zero.
		/// </summary>
		private static int _MAXCY = 8;
		private static int _MAXMFR = 61;
		private static int _MAXSCEN = 50;
		static string[,] _smfr = new string[_MAXMFR, _MAXSCEN];
		static double[, , ,] _ssales = new double[3, _MAXCY, _MAXMFR, _MAXSCEN];
		static double[, , ,] _sTotCost = new double[3, _MAXCY, _MAXMFR, _MAXSCEN];
		static double[, , ,] _sTechCost = new double[3, _MAXCY, _MAXMFR, _MAXSCEN];
		static double[, , ,] _sCO2trg = new double[3, _MAXCY, _MAXMFR, _MAXSCEN];
		static double[, , ,] _sCO2avg = new double[3, _MAXCY, _MAXMFR, _MAXSCEN];
		static double[, , ,] _skWhMiavg = new double[3, _MAXCY, _MAXMFR, _MAXSCEN];
		static bool[] _srunstatus = new bool[_MAXSCEN];
		static int _numMfrs = 0;
		static int _numCycles = 0;

		/// <summary>
		/// Walks every manufacturer and scenario slot. Run status is reset once per scenario on the
		/// pass for manufacturer 0, names become a single space rather than null, and each of the
		/// six numeric arrays has 3 × 8 × 61 × 50 = 73,200 cells zeroed. The loops use the fixed
		/// limits, so if a setter has swapped in a smaller array, clearing it throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static void clear()
		{
			int mfr;
			int ci;
			int scen;
			int fleet;
			_numMfrs = 0;
			_numCycles = 0;
			for (mfr = 0; mfr < _MAXMFR; mfr++)
			{
				for (scen = 0; scen < _MAXSCEN; scen++)
				{
					if (mfr == 0) _srunstatus[scen] = false;
					_smfr[mfr, scen] = " ";
					for (ci = 0; ci < _MAXCY; ci++)
					{
						for (fleet = 0; fleet < 3; fleet++)
						{
							_ssales[fleet, ci, mfr, scen] = 0;
							_sTotCost[fleet, ci, mfr, scen] = 0;
							_sTechCost[fleet, ci, mfr, scen] = 0;
							_sCO2trg[fleet, ci, mfr, scen] = 0;
							_sCO2avg[fleet, ci, mfr, scen] = 0;
							_skWhMiavg[fleet, ci, mfr, scen] = 0;
						}
					}
				}
			}
		}

		public static string[,] smfr
		{
			get
			{
				return _smfr;
			}
			set
			{
				_smfr = value;
			}
		}

		public static double[, , ,] ssales
		{
			get
			{
				return _ssales;
			}
			set
			{
				_ssales = value;
			}
		}
		public static double[, , ,] sTotCost
		{
			get
			{
				return _sTotCost;
			}
			set
			{
				_sTotCost = value;
			}
		}
		public static double[, , ,] sTechCost
		{
			get
			{
				return _sTechCost;
			}
			set
			{
				_sTechCost = value;
			}
		}
		public static double[, , ,] sCO2trg
		{
			get
			{
				return _sCO2trg;
			}
			set
			{
				_sCO2trg = value;
			}
		}
		public static double[, , ,] sCO2avg
		{
			get
			{
				return _sCO2avg;
			}
			set
			{
				_sCO2avg = value;
			}
		}
		public static double[, , ,] skWhMiavg
		{
			get
			{
				return _skWhMiavg;
			}
			set
			{
				_skWhMiavg = value;
			}
		}
		public static bool[] srunstatus
		{
			get
			{
				return _srunstatus;
			}
			set
			{
				_srunstatus = value;
			}
		}
		public static int numMfrs
		{
			get
			{
				return _numMfrs;
			}
			set
			{
				_numMfrs = value;
			}
		}
		public static int numCycles
		{
			get
			{
				return _numCycles;
			}
			set
			{
				_numCycles = value;
			}
		}
		public static int MAXCY
		{
			get
			{
				return _MAXCY;
			}
		}

		public static int MAXMFR
		{
			get
			{
				return _MAXMFR;
			}
		}

		public static int MAXSCEN
		{
			get
			{
				return _MAXSCEN;
			}
		}
	}
}
