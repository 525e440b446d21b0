using System;
using System.Collections.Generic;
using System.Linq;

namespace Model
{
    public class Manufacturer : DataAccess.Manufacturer
    {
        /// <summary>
        /// FWT and USU share value 0 with CARF, so these constants are only meaningful as indexes
        /// into their own arrays.
        /// </summary>
        private const int FWT = 0,                        // read from fuel where CD !=0 and CO2 > 0
                          USU = 0, 
                          ORG = 1,
                          NEW = 2,
                          TRF = 3,                        //  read from TechInput table <=2025 (lines 195,196 in VMT.FOR)
                          SWT = 5,
                          nfleet = 3,                     // number of fleets
                          CARF = 0,                       // the 3 element arrays: car, truck, all
                          TRKF = 1,
                          ALLF = 2;

        private bool _isTargetMet;                        // true if the target is met
        private bool _isOverComply;                       // true if target exceeded by more than <tol> 
        private bool _AllPacksUsed;                       // true if all tech packs of all vehicles are used

        // a reference to the Fuel array to get other inputs
        // for Fuel breakdowns
        private Fuel fuel;
        private int fuelCount;

        // Parameterless constructor - needed for dependency injection
        public Manufacturer()
        {
            // fuelCount must be set before Reset, which loops up to it to clear the per-fuel cost
            // totals.
            fuel = new Fuel();            // fuel type data for Fuel Breakdowns
            fuelCount = fuel.Count;       // array size of fuel types

            // Create the mfr
            Reset();
        }
 
        // Constructor - mfrs without targets
        public Manufacturer(string name, int cy)
        {
            this.name = name;

            // Reset runs here before fuelCount is assigned, so its loop only clears index 0; the
            // loop below then zeroes every fuel slot of the car and truck costs.
            Reset();

            fuel = new Fuel();            // fuel type data for Fuel Breakdowns
            fuelCount = fuel.Count;       // array size of fuel types

            // Zero the tech cost for all fuels
            for (int i = 0; i <= fuelCount; i++)
            {
                carTechCost[i] = 0;
                trkTechCost[i] = 0;
            }

        }

        /// <summary>
        /// Populates the list of vehicles for a manufacturer for a scenario and fleet
        /// </summary>
        /// <returns></returns>
        public List<Vehicle> GetVehicles(int sid, string mfr, string fleetType, int cy)
        {
            List<Vehicle> vehicles = new List<Vehicle>();
            // Slot 0 holds a placeholder vehicle so that list positions match the one-based
            // indexNo; every loop over vehicles starts at 1.
            vehicles.Add(new Vehicle());        // indexNo is one-based
            GetVehicleIDs(sid, mfr, fleetType);
            // VehicleIDs is one-based as well, so its element 0 is skipped.
            for (int i = 1; i < VehicleIDs.Length; i++)
            {
                int id = VehicleIDs[i];
                Vehicle vh = new Vehicle();
                vh.GetById(id, cy, 2);          // fuelOpt = 2: ELCn, ELbt, ELe2, H2, FC
                vehicles.Add(vh);
            }
            return vehicles;
        }
        /// <summary>
        /// Finds the top vehicle (lowest TARF) of a manufacturer for a fleet
        /// </summary>
        /// <returns></returns>
        public int FindTopVehicle(List<Vehicle> vehicles)
        {
            // Find the top packs of vehicles with the lowest TARFs
            // NOTE: vehicles is a 1-based array
            // topVTARF has indexes that match the vehicle;
            // topVTARF(0) is skipped

            double[] topVTARF = new double[vehicles.Count];

            // A vehicle with no usable pack gets 1e11 so it loses every comparison, yet can still
            // be returned if every vehicle is exhausted.
            for (int j = 1; j < vehicles.Count; j++)
            {
                int tpCount = vehicles[j].TechPacks.Count;

                // Get the top pack not used and not NonPruned yet
                int packIndex = -1;
                // Pack 0 is skipped, and a TARF of -1 marks a pack that must not be picked.
                for (int k = 1; k < tpCount; k++)
                {
                    if (!vehicles[j].TechPacks[k].Used && vehicles[j].TechPacks[k].TARF != -1)
                    {
                        packIndex = k;
                        break;               // Done checking packs, found one
                    }
                }

                // Set the veh as used
                if (packIndex > 0)
                {
                    topVTARF[j] = vehicles[j].TechPacks[packIndex].TARF;
                }
                else
                {
                    vehicles[j].AllPacksUsed = true;
                    topVTARF[j] = 1e11;
                }
            }


            // Find the vehicle with the lowest TARF
            // acceptable tech packs and save its index
            double mintar = topVTARF.Length > 1 ? topVTARF[1] : 0;
            int veh = -1;
            // The comparison uses <=, so on ties the last vehicle wins; veh stays -1 only if the
            // list holds nothing but the placeholder.
            for (int j = 1; j < topVTARF.Length; j++)
            {
                if (topVTARF[j] <= mintar)
                {
                    mintar = topVTARF[j];
                    veh = j;
                }
            }
            return veh;
        }
        /// <summary>
        /// Determines if all tech packs of all vehicles have been used
        /// </summary>
        /// <returns></returns>
        public bool AreAllPacksUsed(List<Vehicle> vehicles)
        {
            bool allUsed = true;                                 // assume all are used
            // An empty list (placeholder only) counts as all used.
            for (int i = 1; i < vehicles.Count; i++)
            {
                Vehicle vh = vehicles[i];
                if (!vh.AllPacksUsed)
                {
                    allUsed = false;
                    break;
                }
            }
            return allUsed;
        }

        // Reset the target achieved flag
        public void Reset()
        {
            _isTargetMet = false;
            _isOverComply = false;
            AllPacksUsed = false;

            // Reset tech cost totals - by fuel type
            for (int i = 0; i <= fuelCount; i++)
            {
                TotTechCost[i] = 0.0;
            }

        }

        /// <summary>
        /// Compute total (all fleets) sales (corrected for missing and incorrect tech data)
        /// </summary>
        /// <param name="cy"></param>
        /// <returns></returns>
        public double TotalSales(List<Vehicle> vehicles, int cy, int fi)
        {
            double sales = 0.0;             // Total sales of all vehicles     

            // Loop through the vehicles
            for (int i = 1; i < vehicles.Count; i++)
            {
                Vehicle vh = vehicles[i];

                // Total of tech pack sales (Sales-share-fuel X sales-share-xlsx) up to and including the latest tech pack
                int ntp = vh.GetLastTechPack(vh.TechPacks);
                // Only packs whose fuel matches fi count, each weighted by its share under the
                // latest pack ntp. For example, sales of 1000 with a 0.3 share for a matching pack
                // adds 300.
                for (int k = 0; k <= ntp; k++)
                {
                    int fix = vh.fuel.GetIndex(vh.TechPacks[k].fuelType);
                    if (fix == fi)
                    {
                        sales += vh.cycleSales[cy] * vh.TechPackSFx[ntp, k];
                    }
                }
            }

            return sales;
        }
        /// <summary>
        /// Computes total S*V across all fleets
        /// </summary>
        /// <param name="vehicles"></param>
        /// <param name="cy"></param>
        /// <returns></returns>
        public double TotalSalesVMT(List<Vehicle> vehicles, int cy)
        {

            double[] totalSales = new double[fuelCount + 1];        // total sales

            // Loop through the vehicles getting sales  
            for (int i = 1; i < vehicles.Count; i++)
            {
                // Get sales for each fuel type
                VehicleUse vu = new VehicleUse(); 
                // This is weighted by fleet VMT, so it counts vehicle-miles rather than vehicles.
                int maxTechPack = vehicles[i].GetLastTechPack(vehicles[i].TechPacks);
                for (int k = 0; k <= maxTechPack; k++)
                {
                    int fi = fuel.GetIndex(vehicles[i].TechPacks[k].fuelType);
                    if (vehicles[i].fleetType == "C")
                    {
                        totalSales[fi] += vehicles[i].cycleSales[cy] * vu.totCarVMT * vehicles[i].TechPackSFx[maxTechPack, k];
                    }
                    else
                    {
                        totalSales[fi] += vehicles[i].cycleSales[cy] * vu.totTruckVMT * vehicles[i].TechPackSFx[maxTechPack, k];
                    }
                }
            }

            // Fill in the column with the totals across all fuels
            for (int k = 1; k <= fuelCount; k++)
            {
                totalSales[0] += totalSales[k];
            }

            return totalSales[0];

        }

        /// <summary>
        /// Computes weighted CO2 emissions for this manufacturer (2012+) by Fuel 
        /// </summary>
        /// <param name="fi"> fuel index</param>
        /// <param name="cy">index for total or car or truck</param>
        /// <param name="co2Flag"></param>
        /// <returns></returns>
        public double ComputeAvgCo2(List<Vehicle> vehicles, int fi, int cy, string co2Flag)
        {

            double co2avg = 0.0;            // Avg Co2 by fuel, fleet
            double sumSo = 0.0,          // Carbon sums across vehicles
                   sumCo2t = 0.0;
            double sumCo2 = 0.0;            // Carbon sums each vehicle

            // Check co2Flag
            co2Flag = co2Flag.ToLower();
           
            // Loop through the vehicles adding tpCo2, crCo2 & gdCo2
            for (int i = 1; i < vehicles.Count; i++)
            {
                // CO2 for most recent year
                Vehicle vh = vehicles[i];
                int k = vh.GetLastTechPack(vh.TechPacks);
                // The SWT column of the CO2 arrays holds the value this average uses; cr and rf
                // have no fuel dimension. An unknown flag leaves sumCo2 at its last value, while
                // its sales are still added to the weight.
                if (co2Flag.Equals("tt"))
                {
                    sumCo2 = vh.cycleSales[cy] * vh.Co2t[k, SWT, fi];
                }
                else if (co2Flag.Equals("tp"))
                {
                    sumCo2 = vh.cycleSales[cy] * vh.tpCo2t[k, SWT, fi];
                }
                else if (co2Flag.Equals("gd"))
                {
                    sumCo2 = vh.cycleSales[cy] * vh.gdCo2t[k, SWT, fi];
                }
                else if (co2Flag.Equals("cr"))
                {
                    sumCo2 = vh.cycleSales[cy] * vh.crCo2t[k, SWT];
                }
                else if (co2Flag.Equals("rf"))
                {
                    sumCo2 = vh.cycleSales[cy] * vh.rfCo2t[k, SWT];
                }

                sumSo += vh.cycleSales[cy];
                sumCo2t += sumCo2;
            }


            // If no sales, average = 0
            if (sumSo > 0) co2avg = sumCo2t / sumSo;
           

            return co2avg;
        }
        /// <summary>
        /// Computes weighted kWh/mi for this manufacturer by Fuel 
        /// </summary>
        /// <param name="fi"> fuel index</param>
        /// <param name="cy">index for total or car or truck</param>
        /// <returns></returns>
        public double ComputeAvgkWhmi(List<Vehicle> vehicles, int fi, int cy)
        {

            double kWhMiavg = 0.0;            // Avg kWh/mi by fuel, fleet
            double sumSo = 0.0,          // Sums across vehicles
                   sumkWhMit = 0.0;
            double sumkWhMi = 0.0;            // Sums each vehicle

            // Loop through the vehicles adding kWh/mi
            for (int i = 1; i < vehicles.Count; i++)
            {
                // kWh/mi for most recent year
                Vehicle vh = vehicles[i];
                int k = vh.GetLastTechPack(vh.TechPacks);

                sumkWhMi = vh.cycleSales[cy] * vh.kWhMi[k, SWT, fi];

                sumSo += vh.cycleSales[cy];
                sumkWhMit += sumkWhMi;
            }


            // If no sales, average = 0
            if (sumSo > 0) kWhMiavg = sumkWhMit / sumSo;

            return kWhMiavg;
        }
        /// <summary>
        /// Computes the adjusted Co2 avg
        /// </summary>
        /// <param name="Co2avg_p"></param>
        /// <param name="v"></param>
        /// <param name="vehicles"></param>
        /// <param name="cy"></param>
        /// <returns></returns>
        public double CalculateAvgCo2(double Co2avg_p, Vehicle v, List<Vehicle> vehicles, int cy)
        {
            double Co2avg_d = 0.0;      // The adjusted value
            double sumSo = 0.0;         // sum(S(othervehicle))
            double sumCo2t = 0.0;      // sum(S(othervehicle) * Co2(othervehicle))
            // Loop through the  vehicles
            for (int i = 1; i < vehicles.Count; i++)
            {
                Vehicle vh = vehicles[i];
                sumSo += vh.cycleSales[cy];
                int k = vh.GetLastTechPack(vh.TechPacks);
                sumCo2t += vh.cycleSales[cy] * vh.Co2t[k, SWT, 0];    // using the total Co2 (fuel = 0)
 
            }

            // Get the tech pack for the latest year & the prev tech pack
            int lastTechPackp = v.GetLastTechPack(v.TechPacks);
            // dCo2 is the drop in CO2 when moving from the previous pack to the latest one.
            int prevTechPackp = v.GetPrevTechPack(lastTechPackp, v.TechPacks);
            double dCo2 = 0.0;
            dCo2 =  v.Co2t[prevTechPackp, SWT, 0] - v.Co2t[lastTechPackp, SWT, 0];

            // Finally compute the adjusted SO2avg
            if (sumSo > 0)
            {
                // This removes the latest pack's gain from the sales-weighted average. For
                // example, avg 200 over 1000 sales with dCo2 10 on 100 sales gives
                // (200000-1000)/1000 = 199.
                Co2avg_d = (Co2avg_p * sumSo - dCo2 * v.cycleSales[cy]) / sumSo;
            }
            return Co2avg_d;
        }
        /// <summary>
        /// Computes the adjusted kWhMimavg by fuel type
        /// </summary>
        /// <param name="kWhMiavg_p"></param>
        /// <param name="v"></param>
        /// <param name="vehicles"></param>
        /// <param name="cy"></param>
        /// <param name="fi"></param>
        /// <returns></returns>
        public double CalculateAvgkWhmi(double kWhMiavg_p, Vehicle v, List<Vehicle> vehicles, int cy, int fi)
        {
            double kWhMiavg_d = 0.0;      // The adjusted value
            double sumSo = 0.0;         // sum(S(othervehicle))
            // Loop through the  vehicles
            for (int i = 1; i < vehicles.Count; i++)
            {
                Vehicle vh = vehicles[i];
                sumSo += vh.cycleSales[cy];
            }

            // Get the tech pack for the latest year & the prev tech pack
            int lastTechPackp = v.GetLastTechPack(v.TechPacks);
            int prevTechPackp = v.GetPrevTechPack(lastTechPackp, v.TechPacks);
            // The same step-back idea applied to kWh/mi for one fuel; zero total sales returns 0.
            double dkWhMi = v.kWhMi[prevTechPackp, SWT, fi] - v.kWhMi[lastTechPackp, SWT, fi];
            
            // Finally compute the adjusted kWhMiavg
            if (sumSo > 0)
            {
                kWhMiavg_d = (kWhMiavg_p * sumSo - dkWhMi * v.cycleSales[cy]) / sumSo;
            }
            return kWhMiavg_d;
        }
        /// <summary>
        /// Computes the 2FW Average CO2
        /// </summary>
        /// <param name="cars"></param>
        /// <param name="carCo2avg"></param>
        /// <param name="trucks"></param>
        /// <param name="trkCo2avg"></param>
        /// <param name="cy"></param>
        /// <returns></returns>
        public double Compute2FWAvgCo2(List<Vehicle> cars, double carCo2avg, List<Vehicle> trucks, double trkCo2avg, int cy)
        {
            VehicleUse vu = new VehicleUse();
            double Co2avg_2FW = 0.0;
            double sumcarMbeta = 0.0;       // 2FW values for car and truck

            // Run through the cars
            for (int i = 1; i < cars.Count; i++)
            {
                Vehicle c = cars[i];    // vehicle
                sumcarMbeta += c.cycleSales[cy];
            }
            // Car sales are multiplied by total car VMT so cars and trucks are weighted by miles
            // driven.
            sumcarMbeta *= vu.totCarVMT;

            // Run through the trucks
            double sumtruckMgamma = 0.0;
            for (int i = 1; i < trucks.Count; i++)
            {
                Vehicle t = trucks[i];
                sumtruckMgamma += t.cycleSales[cy];
            }
            sumtruckMgamma *= vu.totTruckVMT;

            // If both fleets have zero sales the denominator is 0 and the result is NaN.
            Co2avg_2FW = (sumcarMbeta * carCo2avg + sumtruckMgamma * trkCo2avg) / (sumcarMbeta + sumtruckMgamma);

            return Co2avg_2FW;
        }
        /// <summary>
        /// Computes the 2FW Average kWhMi
        /// </summary>
        /// <param name="cars"></param>
        /// <param name="carkWhMiavg"></param>
        /// <param name="trucks"></param>
        /// <param name="trkkWhMiavg"></param>
        /// <param name="cy"></param>
        /// <returns></returns>
        public double Compute2FWAvgkWhMi(List<Vehicle> cars, double carkWhMiavg, List<Vehicle> trucks, double trkkWhMiavg, int cy)
        {
            VehicleUse vu = new VehicleUse();
            double kWhMiavg_2FW = 0.0;
            double sumcarMbeta = 0.0;       // 2FW values for car and truck

            // Run through the cars
            for (int i = 1; i < cars.Count; i++)
            {
                Vehicle c = cars[i];    // vehicle
                sumcarMbeta += c.cycleSales[cy];
            }
            sumcarMbeta *= vu.totCarVMT;

            // Run through the trucks
            double sumtruckMgamma = 0.0;
            for (int i = 1; i < trucks.Count; i++)
            {
                Vehicle t = trucks[i];
                sumtruckMgamma += t.cycleSales[cy];
            }
            sumtruckMgamma *= vu.totTruckVMT;

            kWhMiavg_2FW = (sumcarMbeta * carkWhMiavg + sumtruckMgamma * trkkWhMiavg) / (sumcarMbeta + sumtruckMgamma);

            return kWhMiavg_2FW;
        }
        /// <summary>
        /// Check to see if target met
        /// </summary>
        /// <param name="actual"></param>
        /// <param name="target"></param>
        public void IsTargetMet(double actual, double target)
        {
            // Both values are rounded to 2 decimals before comparing, so differences below 0.005
            // do not count.
            target = System.Math.Round(target, 2);                // Round to 2 decimal as in FORTRAN
            actual = System.Math.Round(actual, 2); 

            _isTargetMet = actual <= target;
            // Over-compliance means the rounded actual value is at least 1 below the target.
            _isOverComply = ((target - actual) >= 1);            // Over complying by 1 or more
        }
        /// <summary>
        /// Can a fleet (car or truck) be compliant given their limits
        /// </summary>
        /// <param name="actual"></param>
        /// <param name="lowLim"></param>
        /// <returns></returns>
        public bool IsFleetLowLimMet(double actual, double lowLim)
        {
            bool LowLimGood = false;

            lowLim = System.Math.Round(lowLim, 2);              // Round to 2 decimal as in FORTRAN
            actual = System.Math.Round(actual, 2);

            // The limit is met when the actual value is at or below it after rounding.
            LowLimGood = actual <= lowLim;
       
            return LowLimGood;
        }
        /// <summary>
        /// Can this fleet be OverCompliant
        /// </summary>
        /// <param name="actual"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool IsFleetOverComply(double actual, double target)
        {
            bool overComply = false;

            target = System.Math.Round(target, 2);                // Round to 2 decimal as in FORTRAN
            actual = System.Math.Round(actual, 2);

            overComply = ((target - actual) >= 1);            // Over complying by 1 or more

            return overComply;
        }

        /// <summary>
        /// determine adjusted CO2 targets
        /// </summary>
        /// <param name="vehicles"></param>
        /// <param name="lv"></param>
        /// <param name="target"></param>
        /// <param name="cy"></param>
        /// <returns>Adjusted Co2 target</returns>
        public double CalculateAdjCo2(List<Vehicle> vehicles, Vehicle lv, double target, int cy)
        {
            double r = 0;          // the adjusted value
            double Sele = 0, Nuum = 0;
            // idx is the list position of lv found by indexNo; if lv is missing it is -1 and the
            // division below fails.
            Predicate<Vehicle> match = delegate(Vehicle vh) { return vh.indexNo == lv.indexNo; };
            int idx = vehicles.FindIndex(match);

            // Loop through the other vehicles
            for (int u = 1; u < vehicles.Count; u++)
            {
                if (u != idx)
                {
                    Vehicle vh = vehicles[u];
                    int k = vh.GetLastTechPack(vh.TechPacks);
                    Nuum += vehicles[u].cycleSales[cy] * vehicles[u].Co2t[k, SWT, 0];     // using the total Co2 (fuel = 0)
                }

                // Sales of all vehicles, including lv, go into Sele, while only the others go into
                // Nuum.
                Sele += vehicles[u].cycleSales[cy];

            }

            // This solves for the CO2 that lv must reach so the fleet average equals the target.
            // For example, target 200, Sele 1000, Nuum 180000, lv sales 100 gives 200.
            r = (target * Sele - Nuum) / vehicles[idx].cycleSales[cy];

            return r;               // Target for thif vehicle
        }
        /// <summary>
        /// determine adjusted CO2 targets
        /// </summary>
        /// <param name="vehicles"></param>
        /// <param name="lv"></param>
        /// <param name="np"></param>
        /// <param name="Co2avg"></param>
        /// <param name="cy"></param>
        /// <param name="fi"></param>
        /// <returns></returns>
        public double CalculateAdjCo2(List<Vehicle> vehicles, Vehicle lv, int np, double[,] Co2avg, int cy, int fi)
        {

            double NewCo2avg = 0.0;     // the adjusted value
            double Sele = 0.0;

            // Loop through the  vehicles
            for (int i = 1; i < vehicles.Count; i++)
            {
                Sele += vehicles[i].cycleSales[cy];
            }


            int u = lv.GetPrevTechPack(np, lv.TechPacks);      // index of previous tech pack
            // Co2avg row 2 minus row 1 is the change in average; it is scaled back to lv's sales
            // and added to its previous pack CO2. lv sales of zero divide by zero.
            NewCo2avg = ((Co2avg[2, fi] - Co2avg[1, fi]) * Sele + lv.Co2t[u, SWT, fi] * lv.cycleSales[cy]) / lv.cycleSales[cy];

            return NewCo2avg;
        }

        /// <summary>
        /// Compute Adjusted CO2 average for 2FW
        /// </summary>
        public double ComputeAdjustedCo2avg( double allTarget,
            List<Vehicle> cars, double carTarget, double carCo2avg,
            List<Vehicle> trucks, double trkTarget, double trkCo2avg, string fleetType, int cy)
        {
            VehicleUse vu = new VehicleUse();
            double co2adj = 0.0;              // Adjusted (lowest limit)
            double sumcarMbeta = 0.0;       // 2FW values for car and truck

            // Run through the cars
            for (int i = 1; i < cars.Count; i++)
            {
                Vehicle c = cars[i];    // vehicle
                sumcarMbeta += c.cycleSales[cy]* vu.totCarVMT;
            }


            // Run through the trucks
            double sumtruckMgamma = 0.0;
            for (int i = 1; i < trucks.Count; i++)
            {
                Vehicle t = trucks[i];
                sumtruckMgamma += t.cycleSales[cy]* vu.totTruckVMT;
            }


            // Now solve for the adjusted value
            switch (fleetType)
            {
                case "C":
                    // This solves the mile-weighted two-fleet average for the car value that meets
                    // allTarget, given the truck average. Any other fleetType returns 0.
                    co2adj = (allTarget * (sumcarMbeta + sumtruckMgamma) - trkCo2avg * sumtruckMgamma) / sumcarMbeta;       // CAR 
                    break;
                case "T":
                    co2adj = (allTarget * (sumcarMbeta + sumtruckMgamma) - carCo2avg * sumcarMbeta) / sumtruckMgamma;       // TRUCK  
                    break;
            }
            
            return co2adj;

        }

        public bool AllPacksUsed                   // true if all tech packs of all vehicles are used
        {
            get { return _AllPacksUsed; }
            set { _AllPacksUsed = value; }
        }
        public bool isTargetMet                    // true if the target is met
        {
            get { return _isTargetMet; }
        }
        public bool isOverComply                   // true if the target is exceeded
        {
            get { return _isOverComply; }
        }
 
    }            // end of Manufacturer
}
