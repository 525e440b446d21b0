/*
 * Scores a candidate technology pack for a vehicle and holds the flags that a manufacturer's
 * selection loop reads back. ComputeTARF turns the pack's tech cost, its fuel and electricity
 * savings over the payback period, a CAFE fine term and its CO2 change into one ranking number.
 * ComputeCAFEfine supplies that fine term from fuel-use changes measured against a CO2 target.
 * Both methods look fuels up by type code through new Fuel objects and convert CO2 to fuel use
 * with the same 44/12 factor. Manufacturer.FindTopVehicle then takes each vehicle's first pack
 * after index 0 that is not Used and whose TARF is not -1, and picks the vehicle whose pack has
 * the lowest TARF.
 */
using System;
using Common;

namespace Model
{
    public class TechPack : DataAccess.TechPack
    {
        private double _TARF;
        private bool _Used;
        private double _TotCost;     // Options for TARF used as sorting criteria
        private double _EffCost;
        private double _AvgCost;

        // Parameterless constructor
        public TechPack()
        {
        }


        // Compute the TARF for this vehicle with the given fuel type
        /// <summary>
        /// Compute the TARF for this vehicle with the given fuel type
        /// </summary>
        //---------------------------------------------------
        public double ComputeTARF(int Option, int cy, Economics econ, double techCost, double tpCo2o,
            double tpCo2n, double dCo2t, double[] VMT, double lifeVMT, string fuelo, string fuelt,
            double ECo, double ECn, double CAFEfine, double crCo2o, double crCo2n)     // Computes TARF for a vehicle
        {
            // Stays -1 when Option is not 1, 2 or 3, and FindTopVehicle never selects a pack whose
            // TARF is -1.
            double tarf = -1;
            double r = 0,
                   y = 0;
            double nd;

            Fuel fuel = new Fuel();
            fuel.GetByType(fuelo);
            double Ho = fuel.CD;

            Fuel fuel2 = new Fuel();
            fuel2.GetByType(fuelt);
            double Hn = fuel2.CD;

            // 44/12 is the CO2-to-carbon mass ratio used to turn CO2 into fuel use.
            const double Y = 44.0 / 12.0;

            // formulate fuel effeciency constraints
            double dFCo = 0;
            if (Ho > 0)
            {
                // For example, tpCo2o + crCo2o = 11 with Ho = 1 gives 11 / (1 × 44/12) = 3.
                dFCo = (tpCo2o + crCo2o) / (Ho * Y);
            }

            double dFCn = 0;
            if (Hn > 0 && fuelt != "EL")
            {
                dFCn = (tpCo2n + crCo2n) / (Hn * Y);
            }

            // Electricity, or a fuel with zero CD, is converted with the old fuel's CD so both
            // fuel-use figures share one basis; if both CD values are zero, dFCn stays 0.
            if ((Hn == 0 || fuelt == "EL") && Ho > 0)
            {
                dFCn = (tpCo2n + crCo2n) / (Ho * Y);
            }

            double dp = 0.0, np = 0.0, dpE = 0.0, npE = 0.0;

            Fuel elec = new Fuel();
            elec.GetByType("EL");

            for (int i = 1; i <= econ.payback; i++)
            {
                // Prices are read at i + (cy - 1) × 5, as in Fuel.ComputeAvgPrice, so for cy = 2
                // the first payback year reads price[6]; each year is weighted by its VMT and its
                // DRx factor.
                dp += fuel.price[i + (cy - 1) * 5] * dFCo * VMT[i] * econ.DRx[i];
                np += fuel2.price[i + (cy - 1) * 5] * dFCn * VMT[i] * econ.DRx[i];
                dpE += elec.price[i + (cy - 1) * 5] * ECo * VMT[i] * econ.DRx[i];
                npE += elec.price[i + (cy - 1) * 5] * ECn * VMT[i] * econ.DRx[i];
            }

            // The discounted saving is the old fuel plus electricity cost minus the new one, and
            // it is positive when the new pack is cheaper to run.
            nd = dp + dpE - (np + npE);
            double dMilesSum = 0;
            // Discounted lifetime miles use DRc over every VMT entry from index 1, while the
            // payback loop above uses DRx and stops at econ.payback.
            for (int i = 1; i < VMT.Length; i++)
                dMilesSum += VMT[i] * econ.DRc[i];

            double dCo2xt = 0;

            if (Option == 2)
                dCo2xt = dCo2t * dMilesSum;

            if (Option == 3)
                dCo2xt = dCo2t * lifeVMT;

            // The net cost is the tech cost, minus the savings scaled by 1/(1 - gap), minus the
            // CAFE fine term.
            r = techCost - nd / (1 - econ.gap) - CAFEfine;

            switch (Option)
            {
                case 1:
                    tarf = r;
                    break;
                case 2:
                    // A zero CO2 change gives 0 instead of dividing by zero, and the quotient is
                    // scaled by 1000.
                    if (dCo2xt != 0)
                        y = r * (1 - econ.gap) / dCo2xt;
                    else
                        y = 0;
                    tarf = y * 1000;

                    break;
                case 3:
                    if (dCo2xt != 0)
                        y = r / dCo2xt;
                    else
                        y = 0;
                    tarf = y * 1000;
                    break;
            }

            // 10E10 equals 1e11, the same value FindTopVehicle assigns to a vehicle with no usable
            // pack, so a NaN pack ranks no better than those.
            if (Double.IsNaN(tarf))
            {
                Persistent.Flags.DataWarning = true;
                // Write a message to the trace
                TraceLogger.l.TraceError("\tData Error in ComputeTARF.  TARF is NaN.  Returning 10E10");
                tarf = 10E10;
            }

            return tarf;

        }  // end of ComputeTARF


        public double ComputeCAFEfine(double fine, double tpCo2o, double tpCo2n, string fuelo, string fuelt, double ELC, double fltSFx, double Co2trg)
        {
            // Returning here, before the 1/fltSFx division, means a zero fleet share gives no
            // fine.
            if (fltSFx == 0)
                return 0;


            Fuel fuel = new Fuel();
            fuel.GetByType(fuelo);
            double Ho = fuel.ED;
            double Hoc = fuel.CD;

            Fuel fuel2 = new Fuel();
            fuel2.GetByType(fuelt);
            double Hn = fuel2.ED;
            double Hnc = fuel2.CD;

            const double Y = 44.0 / 12.0;

            // formulate fuel effeciency constraints
            double dFCo = 0;
            if (Hoc > 0)
                dFCo = tpCo2o / (Hoc * Y);

            double dFCn = 0;
            if (Hnc > 0 && fuelt != "EL")
                dFCn = tpCo2n / (Hnc * Y);

            if ((Hnc == 0 || fuelt == "EL") && Hoc > 0)
                dFCn = tpCo2n / (Hoc * Y);

            double dpE = 0;
            double npE = 0;
            double ECo2e = fuel.CAFEEqvx;                     //Carbon CO2 Equivalency
            double ECn = fuel2.CAFEEqvx;

            // From here on, fuel2 holds EL, so ECn and Hn have to be read beforehand; the electric
            // term turns the energy difference dFCo·Ho − dFCn·Hn, scaled by ELC, into EL units.
            fuel2.GetByType("EL");
            if (ELC > 0)
            {
                dpE = (dFCo * Ho - dFCn * Hn) * ELC / fuel2.ED;
                npE = fuel2.CAFEEqvx;
            }
            double CAFEFCo = dFCo * ECo2e;
            double CAFEFCt = dFCn * ECn + dpE * npE;
            // fuel is reused for type G, and its CD turns the CO2 target into the fleet-average
            // fuel use CAFEFCavg.
            fuel.GetByType("G");
            double Hcarb = fuel.CD;
            double CAFEFCavg = Co2trg / (Hcarb * Y);

            // Compute CAFE Non-Compliance extra cost
            double CAFEfine = fine * 1 / fltSFx * (1 / CAFEFCavg - 1 / (CAFEFCavg - fltSFx * (CAFEFCt - CAFEFCo)));
            // With fine 10, fltSFx 0.5, CAFEFCavg 0.04 and CAFEFCt − CAFEFCo = −0.01, the term is
            // 10/0.5 × (1/0.04 − 1/0.045) ≈ 55.6, so a fuel-use cut gives a positive value, which
            // ComputeTARF subtracts through its CAFEfine parameter; a NaN result is logged along
            // with its inputs and replaced by 0.
            if (Double.IsNaN(CAFEfine))
            {
                Persistent.Flags.DataWarning = true;
                TraceLogger.l.TraceError("\tData Error in ComputeTARF.  CAFEfine is NaN.  Returning 0");
                CAFEfine = 0;
                TraceLogger.l.TraceError("\t   Arguments: fine " + fine.ToString() + "  fltSFx " + fltSFx.ToString() + "  CAFEFCavg " + CAFEFCavg.ToString() + "  CAFEFCt " + CAFEFCt.ToString() + " CAFEFCo " + CAFEFCo.ToString());
            }
            return CAFEfine;
        }

        public double TARF                   // fuel economy credit tech tpackTech pack adjusted rate factor
        {
            get { return _TARF; }
            set { _TARF = value; }
        }
        /// <summary>
        /// FindTopVehicle skips any pack whose Used is true.
        /// </summary>
        public bool Used                   // flag indicating that the packSrc tech pack has been used
        {
            get { return _Used; }
            set { _Used = value; }
        }
        public double TotCost                   // Used for sorting criteria
        {
            get { return _TotCost; }
            set { _TotCost = value; }
        }
        public double EffCost                   // Used for sorting criteria
        {
            get { return _EffCost; }
            set { _EffCost = value; }
        }
        public double AvgCost                   // Used for sorting criteria
        {
            get { return _AvgCost; }
            set { _AvgCost = value; }
        }
    }
}
