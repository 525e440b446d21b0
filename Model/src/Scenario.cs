using System;               // for Console
using System.Collections.Generic;

namespace Model
{
    public class Scenario : DataAccess.Scenario
    {
        private Economics _Econs;      // Economic data by payback and model year index 2008 (index=0) .. 2031 (index=23)
        private DataAccess.Target _target;

        // Parameterless constructor - needed for dependency injection
        public Scenario()
        {
            _Econs = new Economics();
            _target = new DataAccess.Target();
        }


        public void GetById(int id)
        {
            base.GetById(id);
            Econs.GetForScenario(id);
        }

        /// <summary>
        /// Compute the compliance target given the data of the vehicles
        /// </summary>
        /// <param name="vehicles"></param>
        /// <param name="fleetType"></param>
        /// <param name="cy"></param>
        /// <returns></returns>
        public double ComputeTarget(List<Vehicle> vehicles, String fleetType, int cy)
        {
            // -1 is returned when fleetType matches no case; the default branch does not accept
            // "A".
            double target = -1;

            switch (base.targetFunType)
            {
                case 1:                     // fixed GPM targets
                    switch (fleetType)
                    {
                        case "C":
                        case "A":
                            target = this.target.carA;
                            break;
                        case "T":
                            target = this.target.trkA;
                            break;
                    }
                    break;

                case 2:                     // 2D linear function
                    switch (fleetType)
                    {
                        case "C":
                        case "A":
                            target = LinearFit(vehicles, cy,
                                this.target.carA, this.target.carB,
                                this.target.carC, this.target.carD);
                            break;
                        case "T":
                            target = LinearFit(vehicles, cy,
                                this.target.trkA, this.target.trkB,
                                this.target.trkC, this.target.trkD);
                            break;
                    }
                    break;

                case 3:                     // logistic function
                    switch (fleetType)
                    {
                        case "C":
                        case "A":
                            target = LogisticFit(vehicles, cy,
                                this.target.carA, this.target.carB,
                                this.target.carC, this.target.carD);
                            break;
                        case "T":
                            target = LogisticFit(vehicles, cy,
                                this.target.trkA, this.target.trkB,
                                this.target.trkC, this.target.trkD);
                            break;
                    }
                    break;

                case 4:                     // 3D linear function
                    switch (fleetType)
                    {
                        case "C":
                        case "A":
                            target = LinearFit(vehicles, cy,
                                this.target.carA, this.target.carB,
                                this.target.carC, this.target.carD, this.target.carE);
                            break;
                        case "T":
                            target = LinearFit(vehicles, cy,
                                this.target.trkA, this.target.trkB,
                                this.target.trkC, this.target.trkD, this.target.trkE);
                            break;
                    }
                    break;
                #region for passengers only
                default:                    // fixed GPM targets
                    switch (fleetType)
                    {
                        case "C":
                            target = this.target.carA;
                            break;
                        case "T":
                            target = this.target.trkA;
                            break;
                    }
                    break;
                #endregion
            }

            return target;

        }
        /// <summary>
        /// Computes the lower limit
        /// Called from the dialoq to compute the lower limit
        /// </summary>
        /// <param name="allTarget"></param>
        /// <param name="cars"></param>
        /// <param name="carTarget"></param>
        /// <param name="trucks"></param>
        /// <param name="trkTarget"></param>
        /// <param name="fleetType"></param>
        /// <returns></returns>
        public double ComputeLLTarget(double allTarget, List<Vehicle> cars, double carTarget, List<Vehicle> trucks, double trkTarget, String fleetType, int cy)
        {
            VehicleUse vu = new VehicleUse();          
            double lowLim = 0.0;              // Lowest limit

            double sumcarMbeta = 0.0;       // 2FW values for car and truck

            // Run through the cars
            for (int i = 1; i < cars.Count; i++)
            {
                Vehicle c = cars[i];    // vehicle
                sumcarMbeta += c.cycleSales[cy] * vu.totCarVMT;
            }


            // Run through the trucks
            double sumtruckMgamma = 0.0;
            for (int i = 1; i < trucks.Count; i++)
            {
                Vehicle t = trucks[i];
                sumtruckMgamma += t.cycleSales[cy] * vu.totTruckVMT;
            }


            // Now solve for the values
            switch (fleetType)
            {
                case "C":
                    // This is the lowest car value still allowed if trucks sit at their target
                    // plus the trade limit. Negative results are raised to 0.
                    lowLim = (allTarget * (sumcarMbeta + sumtruckMgamma) - (trkTarget + base.tradeLimit) * sumtruckMgamma) / sumcarMbeta;       // CAR 
                    break;
                case "T":
                    lowLim = (allTarget * (sumcarMbeta + sumtruckMgamma) - (carTarget + base.tradeLimit) * sumcarMbeta) / sumtruckMgamma;       // TRUCK  
                    break;
            }

            if (lowLim < 0) lowLim = 0;       // Reset the low limit to 0

            return lowLim;
        }
        /// <summary>
        /// Compute the 2FW Average CO2
        /// </summary>
        /// <param name="cars"></param>
        /// <param name="carTarget"></param>
        /// <param name="trucks"></param>
        /// <param name="trkTarget"></param>
        /// <param name="cy"></param>
        /// <returns></returns>
        public double Compute2FWTarget(List<Vehicle> cars, double carTarget, List<Vehicle> trucks, double trkTarget, int cy)
        {
            VehicleUse vu = new VehicleUse();
            double target = -1.0;
            double sumcarMbeta = 0.0;       // 2FW values for car and truck

            // Run through the cars
            for (int i = 1; i < cars.Count; i++)
            {
                Vehicle c = cars[i];    // vehicle
                sumcarMbeta += c.cycleSales[cy] * vu.totCarVMT;
            }


            // Run through the trucks
            double sumtruckMgamma = 0.0;
            for (int i = 1; i < trucks.Count; i++)
            {
                Vehicle t = trucks[i];
                sumtruckMgamma += t.cycleSales[cy] * vu.totTruckVMT;
            }

            // Fleet targets are mile-weighted: cars by car VMT and trucks by truck VMT.
            target = (sumcarMbeta * carTarget + sumtruckMgamma * trkTarget) / (sumcarMbeta + sumtruckMgamma);

            return target;
        }

        // Compute linear target FORTRAN code:  86-130 in Module5.FOR
        private double LinearFit(List<Vehicle> vehicles, int cy, double a, double b, double xmin, double xmax)
        {
            double Target = -1;
            double targetj = 0;

            double num = 0, //numerator
                   dem = 0, //denominator
                   S = 0; //sales

            for (int i = 1; i < vehicles.Count; i++)      // total sales across vehicles
            {
                dem = dem + vehicles[i].cycleSales[cy];
            }

            for (int i = 1; i < vehicles.Count; i++)
            {
                S = vehicles[i].cycleSales[cy];
                double xj = vehicles[i].footPrint;

                // Wh/mi target for vehicle j
                if (xj < xmin)
                    targetj = a;
                // The target is flat at a below xmin and at b from xmax up, and linear in between.
                // For example, a=100, b=200, x from 40 to 60, footprint 50 gives 150.
                if (xmin <= xj && xj < xmax)
                    targetj = a + (b - a) / (xmax - xmin) * (xj - xmin);
                if (xj >= xmax)
                    targetj = b;

                // Sum up S * targetj
                num = num + S * targetj;

            }

            string trgTyp = base.targetType.ToLower();
            switch (trgTyp)
            {
                // For mpg the per-vehicle targets are in inverse-economy units, so the harmonic
                // mean dem/num gives the fleet value; for co2 it is the plain sales-weighted mean.
                // Any other targetType returns -1.
                case "mpg":         // his look-ups in Wh/mi.  num/dem are in Wh/gal
                    Target = dem / num;
                    break;
                case "co2":
                    Target = num / dem;
                    break;
            }

            return Target;
        }

        private double LogisticFit(List<Vehicle> vehicles, int cy, double a, double b, double c, double d)
        {
            double Target = -1;

            double phiGHG, deltaGHG;

            double num = 0, //numerator
                   dem = 0, //denominator
                   S = 0; //sales

            for (int i = 1; i < vehicles.Count; i++)      // total sales across vehicles
            {
                dem = dem + vehicles[i].cycleSales[cy];
            }

            string trgTyp = base.targetType.ToLower();
            switch (trgTyp)
            {
                case "mpg":
                    phiGHG = 1 / a;         // a = MPG greenhouse
                    deltaGHG = 1 / b - 1 / a;       // b = MPG transition
                    for (int i = 1; i < vehicles.Count; i++)
                    {
                        S = vehicles[i].cycleSales[cy];
                        double xj = vehicles[i].footPrint,
                               invWhMitarg;
               
                        /* 
                                 Note: it's important to compute the whole function in several steps, opposed to: 

                                 TMG = PhiGHG + DeltaGHG * EXP((xj-X50)/ W) / (1 + EXP((xj-X50)/ W)) 

                                 because in the case where FPj is very very very much to the left on the FP curve, 
                                 this number tends to zero, which leads to the "divide by zero" run-time error." 
                        */
                        invWhMitarg = System.Math.Exp((xj - c) / d);
                        // The logistic weight e/(1+e) lies in 0..1 and moves each target between
                        // phi and phi+delta as footprint rises, centred at c with width d.
                        invWhMitarg = invWhMitarg / (1 + invWhMitarg);
                        num = num + S * (phiGHG + deltaGHG * invWhMitarg);
                    }
                    Target = dem / num;
                    break;
                case "co2":        // 86-130 of Module5.for
                    // For co2, phi and delta come from a and b directly; for mpg they are
                    // reciprocals so the curve is built in consumption terms.
                    phiGHG = a;         // for CO2: phi = URC
                    deltaGHG = b - a;       // for CO2: delta = GPV
                    for (int i = 1; i < vehicles.Count; i++)
                    {
                        
                        S = vehicles[i].cycleSales[cy];
                        double xj = vehicles[i].footPrint,
                               invWhMitarg;
                        invWhMitarg = System.Math.Exp((xj - c) / d);
                        invWhMitarg = invWhMitarg / (1 + invWhMitarg);
                        num = num + S * (phiGHG + deltaGHG * invWhMitarg);
                   }
                    Target = num / dem;
                    break;

            }

            return Target;
        }

        // Compute adjusted linear target FORTRAN code:  131-181 in Module5.FOR
        private double LinearFit(List<Vehicle> vehicles, int cy, double a, double b, double xmin, double xmax, double e)
        {
            double Target = -1;
            double targetj = 0;
            double towCap;

            double num = 0, //numerator
                   dem = 0, //denominator
                   S = 0; //sales

            for (int i = 1; i < vehicles.Count; i++)      // total sales across vehicles
            {
                dem = dem + vehicles[i].cycleSales[cy];
            }

            for (int i = 1; i < vehicles.Count; i++)
            {
                S = vehicles[i].cycleSales[cy];
                double xj = vehicles[i].footPrint;

                // Each unit of towing capacity raises the target by e on every part of the curve.
                towCap = vehicles[i].towingCapacity;
                // Wh/mi target for vehicle j
                if (xj < xmin)
                    targetj = a + towCap * e;
                if (xmin <= xj && xj < xmax)
                    targetj = a + towCap * e + (b - a) / (xmax - xmin) * (xj - xmin);
                if (xj >= xmax)
                    targetj = b + towCap * e;

                // Sum up S * targetj
                num = num + S * targetj;

            }

            string trgType = base.targetType.ToLower();
            switch (trgType)
            {
                case "mpg":
                    Target = dem / num;
                    break;
                case "co2":
                    Target = num / dem;
                    break;
            }

            return Target;
        }

        public Economics Econs
        {
            get { return _Econs; }
        }
        public DataAccess.Target target
        {
            get { return _target; }
        }
  
    } // end of Scenario
}
