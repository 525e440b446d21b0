/*
 * Loads one scenario's target coefficients for a single cycle from the Target table of the shared
 * dataset and exposes them as read-only properties; GetForScenarioAndCycle is the only way to fill
 * them.
 */
using System.Data.OleDb;
using Persistent;

namespace DataAccess
{
	public class Target
	{
		#region Private variables

		private int _scenarioID;
		private double _carA;
		private double _carB;
		private double _carC;
		private double _carD;
		private double _carE;
		private double _trkA;
		private double _trkB;
		private double _trkC;
		private double _trkD;
		private double _trkE;
		#endregion

		public Target()
		{
		}

		/// <summary>
		/// The row is found by the key pair of the scenario ID as a string and the cycle. When no
		/// row exists nothing is assigned, so the object keeps whatever an earlier call loaded, or
		/// zeros if it is new, and the properties cannot tell these two cases apart.
		/// </summary>
		public void GetForScenarioAndCycle(int scenarioID, int cy)
		{
			VGHGDS vghgds = DataHandler.dsVGHG;
			VGHGDS.TargetRow rowTarget;

			rowTarget = vghgds.Target.FindByScenarioIDCycle(scenarioID.ToString(), cy);
			if (rowTarget != null)
			{
				_scenarioID = scenarioID;
				_carA = rowTarget.CarA;
				_carB = rowTarget.CarB;
				_carC = rowTarget.CarC;
				_carD = rowTarget.CarD;
				_carE = rowTarget.CarE;
				_trkA = rowTarget.TrkA;
				_trkB = rowTarget.TrkB;
				_trkC = rowTarget.TrkC;
				_trkD = rowTarget.TrkD;
				_trkE = rowTarget.TrkE;
			}
		}

		public int scenarioID
		{
			get
			{
				return _scenarioID;
			}
		}
		public double carA
		{
			get
			{
				return _carA;
			}
		}
		public double carB
		{
			get
			{
				return _carB;
			}
		}
		public double carC
		{
			get
			{
				return _carC;
			}
		}
		public double carD
		{
			get
			{
				return _carD;
			}
		}
		public double carE
		{
			get
			{
				return _carE;
			}
		}
		public double trkA
		{
			get
			{
				return _trkA;
			}
		}
		public double trkB
		{
			get
			{
				return _trkB;
			}
		}
		public double trkC
		{
			get
			{
				return _trkC;
			}
		}
		public double trkD
		{
			get
			{
				return _trkD;
			}
		}
		public double trkE
		{
			get
			{
				return _trkE;
			}
		}
	}
}
