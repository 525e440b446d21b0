/*
 * Loads a vehicle and, above level 1, sizes its per-tech-pack arrays for CO2 parts, energy use,
 * sales, step and fuel-breakdown values, seeding row 0 from the base record. Row 0 of each pack
 * array and entry 0 of TechPacks stand for the base vehicle, and rows 1..packCount for tech packs.
 * GetNextTechPack, GetPrevTechPack and GetLastTechPack walk TechPacks by its Used flag and TARF
 * value. ApplyTechPack then builds a row's SWT slot as a weighted sum of the NEW slots of rows
 * 0..no, using TechPackSFx as weights. GetById must run first, since it allocates every array that
 * ApplyTechPack reads.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    public class Vehicle:DataAccess.Vehicle
    {
        private const int FWT = 0;
        private const int MAXPAK = 50;
        /// <summary>
        /// Fuel-dimension index; every fuel-indexed read and write in this class uses slot 0.
        /// </summary>
        private const int USU = 0;
        private const int ORG = 1;
        private const int NEW = 2;
        private const int TRF = 3;
        /// <summary>
        /// Second-dimension slot that holds the weighted result; the arrays have 6 slots, so 5 is
        /// the last.
        /// </summary>
        private const int SWT = 5;
        private double[, ,] _tpCo2t;
        private double[, ,] _gdCo2t;
        private double[,] _rfCo2t;
        private double[,] _crCo2t;
        private double[, ,] _Co2t;
        private double[, ,] _kWhMi;
        private double[,] _TechPackSFx;
        private string[] _refrigType;
        private string[] _fuelType;
        private double[] _Sales;
        private int[] _Step;
        private double[] _VMT;
            private double[] _fbSales;
            private double[] _fbShare;
            private double[] _fbCost;
            private double[] _fbTotCost;
            private double[] _fbkwhMi;
            private double[] _fbtpCo2;
            private double[] _fbcrCo2;
            private double[] _fbgdCo2;
            private double[] _fbrfCo2;
            private double[] _fbtotCo2;
        private bool _AllPacksUsed;
        
        private Fuel _fuel;
        private List<TechPack> _techPacks;

        public Vehicle()
        {
            _fuel = new Fuel();
            _techPacks = new List<TechPack>();
            // Fixed 51x51 size, independent of packCount, so ApplyTechPack can only index packs
            // 0..50.
            _TechPackSFx = new double[51, 51];
        }

        public void GetById(int id, int cy, int lv)
        {
            base.GetById(id);
            // At level 1 or below only the base record is loaded and every array stays null, so
            // ApplyTechPack cannot run on this vehicle.
            if (lv <= 1)
                return;
            TechPack techPack = new TechPack();
            int packCount = techPack.GetPackCountForCycleAndTypeNo(cy, base.typeNo);
            // A zero count only raises the warning flag; the arrays below still get one row, row
            // 0, for the base vehicle.
            if (packCount <= 0)
                Persistent.Flags.Warning = true;
            int fuelCount = _fuel.Count;
            // First dimension is packCount+1 so that tech pack k uses row k and row 0 holds the
            // base.
            tpCo2t = new double[packCount + 1, 6, fuelCount + 1];
            kWhMi = new double[packCount + 1, 6, fuelCount + 1];
            gdCo2t = new double[packCount + 1, 6, fuelCount + 1];
            crCo2t = new double[packCount + 1, 6];
            rfCo2t = new double[packCount + 1, 6];
            Step = new int[packCount + 1];
            fbSales = new double[fuelCount + 1];
            fbShare = new double[fuelCount + 1];
            fbCost = new double[fuelCount + 1];
            fbTotCost = new double[fuelCount + 1];
            fbkwhMi = new double[fuelCount + 1];
            fbtpCo2 = new double[fuelCount + 1];
            fbcrCo2 = new double[fuelCount + 1];
            fbgdCo2 = new double[fuelCount + 1];
            fbrfCo2 = new double[fuelCount + 1];
            fbtotCo2 = new double[fuelCount + 1];
            Co2t = new double[packCount + 1, 6, fuelCount + 1];
            refrigType = new string[packCount + 1];
            fuelType = new string[packCount + 1];
            Sales = new double[packCount + 1];
            refrigType[0] = base.refrigTyper;
            // Row 0 copies the base value into both the NEW and the SWT slot. This way
            // ApplyTechPack, which reads NEW, and the result rows, which read SWT, see the same base.
            tpCo2t[0, SWT, USU] = tpCo2t[0, NEW, USU] = base.tpCo2r;
            gdCo2t[0, SWT, USU] = gdCo2t[0, NEW, USU] = 0.0;
            crCo2t[0, SWT] = crCo2t[0, NEW] = 0.0;
            rfCo2t[0, SWT] = rfCo2t[0, NEW] = 0.0;
            Co2t[0, SWT, USU] = Co2t[0, NEW, USU] = tpCo2t[0, SWT, USU] + gdCo2t[0, SWT, USU] + crCo2t[0, SWT] + rfCo2t[0, SWT];
            fuelType[0] = base.fuelTyper;
            // Weight 1 on itself lets ApplyTechPack(0) reproduce the base row's NEW values in its
            // SWT slot.
            TechPackSFx[0, 0] = 1.0;
            // Appends packCount+1 placeholder packs so that list indexes line up with array rows.
            for (int k = 0; k <= packCount; k++)
                TechPacks.Add(new TechPack());
            TechPacks[0].fuelType = base.fuelTyper;
            fuel.GetByType(base.fuelTyper);
            VehicleUse vu = new VehicleUse();
            VMT = new double[vu.carVMT.Length];
            // Index 0 is skipped and stays 0. A fleet type other than "C" or "T" leaves every
            // entry 0.
            for (int i = 1; i < VMT.Length; i++)
            {
                if (base.fleetType == "C")
                    VMT[i] = vu.carVMT[i];
                else if (base.fleetType == "T")
                    VMT[i] = vu.truckVMT[i];
            }
        }

        /// <summary>
        /// Skips index 0, the base, and returns the first pack that is unused and has TARF other
        /// than -1, or -1 when none qualifies.
        /// </summary>
        public int GetNextTechPack(List<TechPack> TechPacks)
        {
            int TAFpos = -1;
            for (int n = 1; n < TechPacks.Count; n++)
                if (!TechPacks[n].Used && TechPacks[n].TARF != -1)
                {
                    TAFpos = n;
                    break;
                }
            return TAFpos;
        }

        /// <summary>
        /// Searches down from thisNo-1 to 1 for a pack with TARF other than -1. For example, thisNo
        /// 4 with pack 3 at TARF -1 and pack 2 valid gives 2. It returns 0, the base row, when
        /// thisNo is 1 or less or no pack qualifies.
        /// </summary>
        public int GetPrevTechPack(int thisNo, List<TechPack> TechPacks)
        {
            int n = 0, prevNo = 0;
            if (thisNo > 1)
                for (n = (thisNo - 1); n >= 1; n--)
                    if (TechPacks[n].TARF != -1)
                    {
                        prevNo = n;
                        break;
                    }
            return prevNo;
        }

        /// <summary>
        /// Returns the highest index marked Used, or 0 when none is, so callers read the base row.
        /// </summary>
        public int GetLastTechPack(List<TechPack> TechPacks)
        {
            int n, lastPack = 0;
            for (n = 1; n < TechPacks.Count; n++)
                if (TechPacks[n].Used)
                    lastPack = n;
            return lastPack;
        }

        /// <summary>
        /// Works on the arrays of v, not this. Example: for no=2 with weights [2,0]=0.2, [2,1]=0,
        /// [2,2]=0.8, the SWT value becomes 0.2×base NEW + 0.8×pack 2 NEW.
        /// </summary>
        public void ApplyTechPack(int no, Vehicle v)
        {
            // The SWT slots and AvgCost are cleared first because the loop below adds into them.
            v.tpCo2t[no, SWT, USU] = 0;
            v.gdCo2t[no, SWT, USU] = 0;
            v.crCo2t[no, SWT] = 0;
            v.rfCo2t[no, SWT] = 0;
            v.Co2t[no, SWT, USU] = 0;
            v.kWhMi[no, SWT, USU] = 0;
            v.TechPacks[no].AvgCost = 0;
            for (int n = 0; n <= no; n++)
            {
                v.tpCo2t[no, SWT, USU] += v.tpCo2t[n, NEW, USU] * v.TechPackSFx[no, n];
                v.kWhMi[no, SWT, USU] += v.kWhMi[n, NEW, USU] * v.TechPackSFx[no, n];
                v.gdCo2t[no, SWT, USU] += v.gdCo2t[n, NEW, USU] * v.TechPackSFx[no, n];
                v.crCo2t[no, SWT] += v.crCo2t[n, NEW] * v.TechPackSFx[no, n];
                v.rfCo2t[no, SWT] += v.rfCo2t[n, NEW] * v.TechPackSFx[no, n];
                // The total is built from the four component NEW values, so Co2t's own NEW slot is
                // not read here.
                v.Co2t[no, SWT, USU] += (v.tpCo2t[n, NEW, USU] + v.gdCo2t[n, NEW, USU] + v.crCo2t[n, NEW] + v.rfCo2t[n, NEW]) * v.TechPackSFx[no, n];
                // The cost average uses the same weights, applied to each contributing pack's
                // EffCost.
                v.TechPacks[no].AvgCost += v.TechPacks[n].EffCost * v.TechPackSFx[no, n];
            }
        }

        public Fuel fuel { get { return _fuel; } }
        public List<TechPack> TechPacks { get { return _techPacks; } }
        public double[, ,] Co2t { get { return _Co2t; } set { _Co2t = value; } }
        public double[, ,] kWhMi { get { return _kWhMi; } set { _kWhMi = value; } }
        public double[, ,] tpCo2t { get { return _tpCo2t; } set { _tpCo2t = value; } }
        public double[, ,] gdCo2t { get { return _gdCo2t; } set { _gdCo2t = value; } }
        public double[,] crCo2t { get { return _crCo2t; } set { _crCo2t = value; } }
        public double[,] rfCo2t { get { return _rfCo2t; } set { _rfCo2t = value; } }
        public int[] Step { get { return _Step; } set { _Step = value; } }
        public string[] refrigType { get { return _refrigType; } set { _refrigType = value; } }
        public string[] fuelType { get { return _fuelType; } set { _fuelType = value; } }
            public double[] fbSales { get { return _fbSales; } set { _fbSales = value; } }
            public double[] fbShare { get { return _fbShare; } set { _fbShare = value; } }
            public double[] fbCost { get { return _fbCost; } set { _fbCost = value; } }
            public double[] fbTotCost { get { return _fbTotCost; } set { _fbTotCost = value; } }
            public double[] fbkwhMi { get { return _fbkwhMi; } set { _fbkwhMi = value; } }
            public double[] fbtpCo2 { get { return _fbtpCo2; } set { _fbtpCo2 = value; } }
            public double[] fbcrCo2 { get { return _fbcrCo2; } set { _fbcrCo2 = value; } }
            public double[] fbgdCo2 { get { return _fbgdCo2; } set { _fbgdCo2 = value; } }
            public double[] fbrfCo2 { get { return _fbrfCo2; } set { _fbrfCo2 = value; } }
            public double[] fbtotCo2 { get { return _fbtotCo2; } set { _fbtotCo2 = value; } }
        public double[] VMT { get { return _VMT; } set { _VMT = value; } }
        public double[] Sales { get { return _Sales; } set { _Sales = value; } }
        public bool AllPacksUsed { get { return _AllPacksUsed; } set { _AllPacksUsed = value; } }
        /// <summary>
        /// Row is the pack being applied and column is the contributing row, whose share is used as
        /// a weight.
        /// </summary>
        public double[,] TechPackSFx { get { return _TechPackSFx; } set { _TechPackSFx = value; } }
    }
}
