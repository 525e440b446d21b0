/*
 * Declares an exception type for invalid input files and a container of fixed-size result arrays
 * indexed by vehicle, cycle and technology package.
 */
using System;
using System.Data.OleDb;
using Persistent;

namespace DataAccess
{
	/// <summary>
	/// Only forwards its message to ApplicationException and adds no fields.
	/// </summary>
	public class InvalidFileException : System.ApplicationException
	{
		public InvalidFileException(string msg)
			: base(msg) { }
	}

	public class VehicleResults
	{
		public const int MAXCY = 8;      // Maximum of model year cycles
		public const int MAXMFR = 31;    // Maximum number Manufacturers
		public const int MAXSCEN = 100;  // Maximum number of scenarios
		public const int MAXTPACKS = 51; // Maximum number Technology Packages
		public const int MAXVEH = 5000;  // Maximum of VEHICLEs we might see
		
		/// <summary>
		/// The constructor leaves cycles and numVeh at 0, and the arrays are allocated at their
		/// maximum size whatever these counts later hold.
		/// </summary>
		public int cycles;
		public int numVeh;
		public int[] ScenarioID;
		public string[] Mfr;
		public string[] Model;
		public int[] IndexNo;
		public int[] ModelType;
		public string[] FleetType;
		public double[,] CO2trg;
		public int[,] nSteps;
		public int[,,] Step;
		public double[,,] CO2o;
		public double[,,] ECo;
		public double[,] Sales;
		public double[,,] TPSfx;
		public double[,,] TechPackCost;
		public double[,,] CO2n;
		public double[,,] ECn;
		public double[,,] CarCO2avgn;
		public double[,,] TrkCO2avgn;
		public double[,,] CO2avg;
		public double[,,] TotTechCost;

		/// <summary>
		/// Each three-dimensional array holds 5000 × 8 × 51 = 2,040,000 elements, about 16.3 MB for
		/// a double array, so the ten double grids plus the int Step grid take roughly 171 MB per
		/// instance. Summary keeps its own, different limits of 61 manufacturers and 50 scenarios.
		/// </summary>
		public VehicleResults()
		{
			ScenarioID = new int[MAXVEH];
			Mfr = new string[MAXVEH];
			Model = new string[MAXVEH];
			IndexNo = new int[MAXVEH];
			ModelType = new int[MAXVEH];
			FleetType = new string[MAXVEH];
			CO2trg = new double[MAXVEH, MAXCY];
			nSteps = new int[MAXVEH, MAXCY];
			Step = new int[MAXVEH, MAXCY, MAXTPACKS];
			CO2o = new double[MAXVEH, MAXCY, MAXTPACKS];
			ECo = new double[MAXVEH, MAXCY, MAXTPACKS];
			Sales = new double[MAXVEH, MAXCY];
			TPSfx = new double[MAXVEH, MAXCY, MAXTPACKS];
			TechPackCost = new double[MAXVEH, MAXCY, MAXTPACKS];
			CO2n = new double[MAXVEH, MAXCY, MAXTPACKS];
			ECn = new double[MAXVEH, MAXCY, MAXTPACKS];
			CarCO2avgn = new double[MAXVEH, MAXCY, MAXTPACKS];
			TrkCO2avgn = new double[MAXVEH, MAXCY, MAXTPACKS];
			CO2avg = new double[MAXVEH, MAXCY, MAXTPACKS];
			TotTechCost = new double[MAXVEH, MAXCY, MAXTPACKS];
		}
	}
}
