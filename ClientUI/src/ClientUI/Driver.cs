/*
 * Runs a scenario cycle by cycle and maker by maker. Go loads the scenario, opens its log and
 * calls RunManufacturer for every maker in every cycle. RunManufacturer computes the targets and
 * has RankPackages order each vehicle's packages. It then applies packages one at a time through
 * ApplyPackage until the targets and trading limits hold or nothing is left, and records the fleet
 * results in Persistent.Summary, the convergence lists and the cycle results. Every vehicle list
 * is 1-based, with slot 0 a placeholder that sums and loops skip. The row lists gather data over
 * the whole run, and WriteOutputs writes them only after the log is closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Common;
using DataAccess;
using Model;
using Persistent;

namespace ClientUI
{
    /// <summary>
    /// Runs one scenario of the compliance model. For each cycle and manufacturer, each vehicle's
    /// technology packages are ranked by TARF, and packages are applied at their cap share, cheapest
    /// first, until the fleet meets its target or no package is left. With FleetTypes 0 the maker has
    /// one combined fleet "A"; otherwise cars "C" and trucks "T" meet the mile-weighted combined target
    /// together, trading credit within the scenario's trading limit: neither fleet may end more than
    /// the limit above its own target, and a fleet past its low limit takes no more packages.
    /// </summary>
    public class Driver
    {
        /// <summary>
        /// NEW and SWT index the second dimension of the vehicle arrays (Co2t, tpCo2t, kWhMi,
        /// crCo2t). CARF, TRKF and ALLF index the first dimension of the Summary arrays and of the
        /// per-fleet arrays in RunManufacturer.
        /// </summary>
        private const int NEW = 2,                        // per-package values
                          SWT = 5,                        // share-weighted values after a package
                          CARF = 0,                       // fleet slots of Persistent.Summary
                          TRKF = 1,
                          ALLF = 2;

        /// <summary>
        /// Set anew by each Go call and read by every helper that needs the scenario's targets,
        /// economics and trading limit.
        /// </summary>
        private Model.Scenario sc;
        /// <summary>
        /// Open only inside Go's using block, so RunManufacturer must run within it.
        /// </summary>
        private StreamWriter log;
        private Properties.Settings settings = Properties.Settings.Default;
        /// <summary>
        /// Output rows gathered over every cycle and maker of one Go call; Go resets them, and
        /// WriteOutputs writes them only if their Log menu toggle is "y".
        /// </summary>
        private List<object[]> vhFinal, vhSteps, packSales, packSFx, arrayValues;
        /// <summary>
        /// The largest package count of any vehicle seen so far; it sets how many share columns the
        /// TechPackSFx header gets.
        /// </summary>
        private int maxPacks;

        /// <summary>
        /// Loads the scenario, runs every cycle and maker, marks the run status in Summary and then
        /// writes the outputs. If Flags.Halt_Scenario is already set, it returns before any maker
        /// runs and writes no outputs.
        /// </summary>
        public void Go(int scenarioID)
        {
            sc = new Model.Scenario();
            sc.GetById(scenarioID);
            string name = sc.name ?? "";
            // Only the first 24 characters of the name go into the log file name.
            if (name.Length > 24) name = name.Substring(0, 24);
            vhFinal = new List<object[]>();
            vhSteps = new List<object[]>();
            packSales = new List<object[]>();
            packSFx = new List<object[]>();
            arrayValues = new List<object[]>();
            maxPacks = 0;

            using (log = new StreamWriter(DataAccess.Scenario.scenarioPath + name + ".log"))
            {
                log.WriteLine("Scenario " + scenarioID + ": " + sc.name + "   (" + DateTime.Now + ")");
                if (Flags.Halt_Scenario)
                {
                    log.WriteLine("Scenario halted by data errors; see omega_trace_log.txt.");
                    TraceLogger.l.TraceError("Scenario " + scenarioID + " halted by data errors.");
                    return;
                }
                string[] mfrs = (string[])sc.GetManufacturers(scenarioID);
                // The maker list is 1-based (the loop below starts at 1), so its length minus one
                // is the maker count; Math.Max keeps the largest count over all scenarios run side
                // by side.
                Summary.numMfrs = Math.Max(Summary.numMfrs, mfrs.Length - 1);
                Summary.numCycles = Math.Max(Summary.numCycles, sc.cycles);
                for (int cy = 1; cy <= sc.cycles; cy++)
                {
                    // The cycle's targets are loaded before any maker of that cycle is run.
                    sc.target.GetForScenarioAndCycle(scenarioID, cy);
                    for (int m = 1; m < mfrs.Length; m++)
                    {
                        Summary.smfr[m, scenarioID] = mfrs[m];
                        RunManufacturer(scenarioID, cy, m, mfrs[m]);
                    }
                }
                // The run counts as successful only if no data error set the halt flag while it
                // was running.
                Summary.srunstatus[scenarioID] = !Flags.Halt_Scenario;
                log.WriteLine(Flags.Halt_Scenario ? "Scenario halted by data errors; see omega_trace_log.txt." : "Scenario finished.");
            }
            WriteOutputs(scenarioID);
        }

        /// <summary>
        /// Models one maker in one cycle: it builds the fleets, computes targets and low limits,
        /// runs the package loop and then records the results. The order of steps matters, because
        /// each one reads values that the one before it sets on the vehicles.
        /// </summary>
        private void RunManufacturer(int sid, int cy, int m, string mfr)
        {
            Model.Manufacturer mf = new Model.Manufacturer();
            mf.name = mfr;
            bool two = sc.fleetType != 0;
            List<Model.Vehicle> all, cars, trucks;
            if (two)
            {
                cars = mf.GetVehicles(sid, mfr, "C", cy);
                trucks = mf.GetVehicles(sid, mfr, "T", cy);
                all = Join(cars, trucks);
            }
            else
            {
                all = mf.GetVehicles(sid, mfr, "A", cy);
                // Where returns a plain sequence rather than a List, so Join keeps every element.
                // The placeholder of all does not match either fleet type.
                cars = Join(all.Where(v => v.fleetType == "C"), null);
                trucks = Join(all.Where(v => v.fleetType == "T"), null);
            }

            // A fleet without vehicles has no sales and no target of its own.
            double carTarget = cars.Count > 1 ? sc.ComputeTarget(cars, "C", cy) : 0;
            // A fleet list holding only the placeholder has a count of 1, so its target is 0.
            double trkTarget = trucks.Count > 1 ? sc.ComputeTarget(trucks, "T", cy) : 0;
            // With two fleets, the combined target is built from both fleet targets, so these must
            // be computed first. The low limits below depend on all three targets.
            double target = two ? sc.Compute2FWTarget(cars, carTarget, trucks, trkTarget, cy) : sc.ComputeTarget(all, "A", cy);
            double carLL = two ? sc.ComputeLLTarget(target, cars, carTarget, trucks, trkTarget, "C", cy) : 0;
            double trkLL = two ? sc.ComputeLLTarget(target, cars, carTarget, trucks, trkTarget, "T", cy) : 0;

            if (two)
            {
                // Each fleet's packages are ranked against its own target. A single combined fleet
                // is ranked against the combined target.
                RankPackages(cars, cy, carTarget);
                RankPackages(trucks, cy, trkTarget);
            }
            else RankPackages(all, cy, target);

            // The starting averages are taken after ranking and before any package is applied;
            // they are reported as "start" in the log.
            double carStart = mf.ComputeAvgCo2(cars, 0, cy, "tt"), trkStart = mf.ComputeAvgCo2(trucks, 0, cy, "tt");
            double start = Average(mf, all, cars, carStart, trucks, trkStart, cy, two);
            // The averages carry over from step to step; only applying a package changes them.
            double carAvg = carStart, trkAvg = trkStart, avg = start;
            int step = 0;
            bool met;
            while (true)
            {
                // The call's return value is not used; the next lines read mf.isTargetMet instead.
                mf.IsTargetMet(avg, target);
                // With two fleets, neither may stay more than the trading limit above its own target.
                bool carOver = two && !mf.IsFleetLowLimMet(carAvg, carTarget + sc.tradeLimit);
                bool trkOver = two && !mf.IsFleetLowLimMet(trkAvg, trkTarget + sc.tradeLimit);
                met = mf.isTargetMet && !carOver && !trkOver;
                if (met) break;
                List<Model.Vehicle> pool = all;
                // A fleet past its low limit takes no more packages: its extra credit could not be traded.
                if (two)
                    pool = Join(carOver || (!mf.isTargetMet && !mf.IsFleetLowLimMet(carAvg, carLL)) ? cars : null,
                                trkOver || (!mf.isTargetMet && !mf.IsFleetLowLimMet(trkAvg, trkLL)) ? trucks : null);
                // If neither fleet qualifies for the pool, Join returns only the placeholder. The
                // count is then 1, and the loop ends with the target unmet.
                if (pool.Count < 2) break;
                Model.Vehicle v = pool[mf.FindTopVehicle(pool)];
                if (mf.AreAllPacksUsed(pool)) break;
                // A negative index means this vehicle has no package left, so it is marked spent
                // and the loop picks again.
                int k = v.GetNextTechPack(v.TechPacks);
                if (k < 0)
                {
                    v.AllPacksUsed = true;
                    continue;
                }
                // The vehicle's weighted CO2 is read before ApplyPackage moves its last package
                // forward, so the log and VH2 can show the change.
                double co2Before = v.Co2t[v.GetLastTechPack(v.TechPacks), SWT, 0];
                ApplyPackage(v, k, cy);
                step++;
                // The step number records the order in which this package was applied.
                v.Step[k] = step;

                // Both fleet averages are recomputed after every package, because the
                // trading-limit and low-limit checks of the next pass read them.
                carAvg = mf.ComputeAvgCo2(cars, 0, cy, "tt");
                trkAvg = mf.ComputeAvgCo2(trucks, 0, cy, "tt");
                avg = Average(mf, all, cars, carAvg, trucks, trkAvg, cy, two);
                double cost = TechCost(all, cy);
                Model.StepResult sr = new Model.StepResult();
                sr.step = step;
                sr.target = target;
                sr.fleetType = two ? v.fleetType : "A";
                sr.Update(v);
                sr.Add(sid, mfr, cy, sr.fleetType, target, carAvg, trkAvg, avg, cost);
                if (settings.log_vehsteps == "y")
                    log.WriteLine("    step {0,3}  vehicle {1} {2}  package {3} at share {4:0.00}  CO2 {5:0.00} -> {6:0.00}  fleet average {7:0.00}",
                        step, v.indexNo, v.model, v.TechPacks[k].packNo, v.TechPacks[k].Cap, co2Before, v.Co2t[k, SWT, 0], avg);
                // Step rows are always gathered; they reach VH2.xls only if log_vhsteps is "y",
                // which is a different toggle from the log_vehsteps that gates the log line above.
                vhSteps.Add(new object[] { cy, mfr, v.fleetType, step, v.indexNo, v.model, v.TechPacks[k].packNo, v.TechPacks[k].Cap, co2Before, v.Co2t[k, SWT, 0], v.TechPacks[k].TotCost });
            }

            // Per fleet: summary slot, label, vehicles, target and starting average.
            var fleets = new List<Tuple<int, string, List<Model.Vehicle>, double, double>>();
            if (two)
            {
                fleets.Add(Tuple.Create(CARF, "C", cars, carTarget, carStart));
                fleets.Add(Tuple.Create(TRKF, "T", trucks, trkTarget, trkStart));
            }
            // The combined fleet is always added, so there are three entries with two fleets and
            // one with a single fleet.
            fleets.Add(Tuple.Create(ALLF, two ? "C+T" : "A", all, target, start));

            double[] sales = new double[3], totCost = new double[3], co2 = new double[3], kwh = new double[3];
            // With a single fleet, the car and truck slots carry the combined target.
            double[] trg = { two ? carTarget : target, two ? trkTarget : target, target };
            List<Model.Vehicle>[] byFleet = { cars, trucks, all };
            // The slots are filled in order, car then truck then combined, because the combined
            // kWh/mi of two fleets reads kwh[CARF] and kwh[TRKF] from the earlier passes.
            for (int f = 0; f < 3; f++)
            {
                sales[f] = byFleet[f].Skip(1).Sum(v => v.cycleSales[cy]);
                totCost[f] = TechCost(byFleet[f], cy);
                // The combined CO2 is the loop's final average, which is mile-weighted when there
                // are two fleets, rather than a plain average over all vehicles.
                co2[f] = f == ALLF ? avg : mf.ComputeAvgCo2(byFleet[f], 0, cy, "tt");
                kwh[f] = f == ALLF && two ? mf.Compute2FWAvgkWhMi(cars, kwh[CARF], trucks, kwh[TRKF], cy) : mf.ComputeAvgkWhmi(byFleet[f], 0, cy);
                Summary.ssales[f, cy - 1, m, sid] = sales[f];
                Summary.sTotCost[f, cy - 1, m, sid] = totCost[f];
                // A fleet with no sales gets a per-vehicle cost of 0 instead of a division by
                // zero.
                Summary.sTechCost[f, cy - 1, m, sid] = sales[f] > 0 ? totCost[f] / sales[f] : 0;
                Summary.sCO2trg[f, cy - 1, m, sid] = trg[f];
                Summary.sCO2avg[f, cy - 1, m, sid] = co2[f];
                Summary.skWhMiavg[f, cy - 1, m, sid] = kwh[f];
            }

            foreach (var fl in fleets)
            {
                int f = fl.Item1;
                // Fleet targets are compared at two decimals: for example, a final 150.004 against
                // a target of 150.001 rounds to 150.00 on both sides and counts as met. The
                // combined result uses the loop's met, which also includes the trading limits.
                bool fleetMet = f == ALLF ? met : Math.Round(co2[f], 2) <= Math.Round(fl.Item4, 2);
                // Steps are counted as the number of applied packages over the fleet's vehicles.
                int steps = fl.Item3.Skip(1).Sum(v => v.TechPacks.Count(tp => tp.Used));
                log.WriteLine("Cycle {0}  {1,-16} fleet {2,-3}  target {3,8:0.00}  start {4,8:0.00}  final {5,8:0.00}  met {6,-3}  steps {7,3}  tech cost {8,12:0}",
                    cy, mfr, fl.Item2, fl.Item4, fl.Item5, co2[f], fleetMet ? "yes" : "no", steps, totCost[f]);
                // A CRT record is added for the combined fleet in both modes. A CR record is added
                // for each of cars and trucks, or for the single "A" fleet when there is only one.
                if (f == ALLF) Convergence.AddCRT(mfr, fl.Item4 - co2[f], fleetMet);
                if (f != ALLF || !two) Convergence.AddCR(fl.Item2, mfr, fl.Item4 - co2[f], fleetMet);
                // With two fleets, the combined row is not written on its own; each fleet's row
                // already carries the combined columns.
                if (f == ALLF && two) continue;
                // Each row holds the fleet's own car or truck columns and the maker's combined ones.
                bool car = f != TRKF, trk = f != CARF;
                new Model.CycleResult().Add(sid, mfr, cy, fl.Item2,
                    car ? sales[CARF] : 0, trk ? sales[TRKF] : 0, sales[ALLF],
                    car ? totCost[CARF] : 0, trk ? totCost[TRKF] : 0, totCost[ALLF],
                    car ? Summary.sTechCost[CARF, cy - 1, m, sid] : 0, trk ? Summary.sTechCost[TRKF, cy - 1, m, sid] : 0, Summary.sTechCost[ALLF, cy - 1, m, sid],
                    car ? trg[CARF] : 0, trk ? trg[TRKF] : 0, trg[ALLF],
                    car ? co2[CARF] : 0, trk ? co2[TRKF] : 0, co2[ALLF],
                    car ? kwh[CARF] : 0, trk ? kwh[TRKF] : 0, kwh[ALLF]);
            }
            // Vehicle rows are gathered after the results, from the final share matrices.
            CollectVehicleOutputs(all, cy, mfr);
        }

        /// <summary>
        /// Fills each vehicle's package rows from the technology file and its TEB (tailpipe CO2),
        /// CEB (kWh/mi) and OEB (other CO2) values, ranks them by TARF and reorders the rows cheapest
        /// first. A package whose TEB is blank (negative) gets TARF -1 and is never applied.
        /// </summary>
        private void RankPackages(List<Model.Vehicle> vehicles, int cy, double target)
        {
            // Sales are read from slot 1 onward, skipping the placeholder, and each vehicle's
            // share of them feeds the fine computation. If the total is 0, every share is 0.
            double fleetSales = vehicles.Skip(1).Sum(v => v.cycleSales[cy]);
            for (int i = 1; i < vehicles.Count; i++)
            {
                Model.Vehicle v = vehicles[i];
                // Package slot 0 is the vehicle's base, so packages run from 1 to np.
                int np = v.TechPacks.Count - 1;
                maxPacks = Math.Max(maxPacks, np);
                // The base row starts with the vehicle's own kWh/mi, EC, in both the new and the
                // weighted column.
                v.kWhMi[0, NEW, 0] = v.kWhMi[0, SWT, 0] = v.EC;
                double lifeVMT = v.fleetType == "T" ? sc.Econs.lifeTrkVMT : sc.Econs.lifeCarVMT;
                var packs = new List<Tuple<Model.TechPack, double, double, double>>();
                for (int p = 1; p <= np; p++)
                {
                    Model.TechPack tp = new Model.TechPack();
                    tp.GetForCycleAndTypeNoAndPackNo(cy, v.typeNo, p);
                    // A package past the end of the TEB array is treated as blank and gets -1.
                    double teb = p < v.TEB.Length ? v.TEB[p] : -1;
                    // A missing or negative CEB falls back to the vehicle's EC, and a missing or
                    // negative OEB falls back to 0.
                    double ceb = p < v.CEB.Length && v.CEB[p] >= 0 ? v.CEB[p] : v.EC;
                    double oeb = p < v.OEB.Length && v.OEB[p] >= 0 ? v.OEB[p] : 0;
                    tp.EffCost = tp.Cost;
                    if (teb < 0) tp.TARF = -1;
                    else
                    {
                        double fine = tp.ComputeCAFEfine(sc.Econs.fine, v.tpCo2r, teb, v.fuelTyper, tp.fuelType, tp.ELC,
                            fleetSales > 0 ? v.cycleSales[cy] / fleetSales : 0, target);
                        // The reduction passed in is the vehicle's CO2 less the package's tailpipe
                        // and other CO2 together.
                        tp.TARF = tp.ComputeTARF(sc.TARFoption, cy, sc.Econs, tp.Cost, v.tpCo2r, teb, v.tpCo2r - (teb + oeb), v.VMT,
                            lifeVMT, v.fuelTyper, tp.fuelType, v.EC, ceb, fine, 0, oeb);
                    }
                    packs.Add(Tuple.Create(tp, teb, ceb, oeb));
                }
                // Cheapest first; packages that may not be applied go last, in their own order.
                packs = packs.OrderBy(t => t.Item1.TARF == -1 ? 1 : 0).ThenBy(t => t.Item1.TARF == -1 ? 0 : t.Item1.TARF).ToList();
                // The sorted packages are written back into slots 1..np along with their TEB, CEB
                // and OEB, so every array stays aligned by slot.
                for (int k = 1; k <= np; k++)
                {
                    var t = packs[k - 1];
                    v.TechPacks[k] = t.Item1;
                    v.TEB[k] = t.Item2;
                    v.CEB[k] = t.Item3;
                    v.OEB[k] = t.Item4;
                    // A blank TEB (-1) is stored as 0 tailpipe CO2.
                    v.tpCo2t[k, NEW, 0] = Math.Max(t.Item2, 0);
                    v.crCo2t[k, NEW] = t.Item4;
                    v.kWhMi[k, NEW, 0] = t.Item3;
                    // The new CO2 of a package is its tailpipe value plus its other CO2.
                    v.Co2t[k, NEW, 0] = v.tpCo2t[k, NEW, 0] + v.crCo2t[k, NEW];
                    v.fuelType[k] = t.Item1.fuelType;
                    v.refrigType[k] = t.Item1.refrigType;
                }
            }
        }

        /// <summary>
        /// Puts the package's cap share of the vehicle's sales on package k and the rest on the mix
        /// reached so far, then recomputes the vehicle's weighted values.
        /// </summary>
        private static void ApplyPackage(Model.Vehicle v, int k, int cy)
        {
            // The row of the last applied package holds the current sales mix, and the new row k
            // is built from it.
            int last = v.GetLastTechPack(v.TechPacks);
            double cap = v.TechPacks[k].Cap;
            // The mix reached so far is scaled down by 1 - cap, and package k takes cap. For
            // example, row last {0: 0.6, 2: 0.4} with cap 0.5 gives row k {0: 0.3, 2: 0.2, k:
            // 0.5}, so a row that summed to 1 still does.
            for (int n = 0; n <= last; n++)
                v.TechPackSFx[k, n] = (1 - cap) * v.TechPackSFx[last, n];
            v.TechPackSFx[k, k] = cap;
            // Only the cap share of the cycle's sales is counted as the package's sales, and its
            // total cost is based on that share.
            v.Sales[k] = v.cycleSales[cy] * cap;
            v.TechPacks[k].TotCost = v.TechPacks[k].Cost * v.Sales[k];
            v.ApplyTechPack(k, v);
            // Used marks the package as applied; the per-fleet step counts in RunManufacturer read
            // this flag.
            v.TechPacks[k].Used = true;
        }

        // The maker's average: the combined fleet's, or the mile-weighted one of the car and truck averages.
        private static double Average(Model.Manufacturer mf, List<Model.Vehicle> all, List<Model.Vehicle> cars, double carAvg,
                                      List<Model.Vehicle> trucks, double trkAvg, int cy, bool two)
        {
            return two ? mf.Compute2FWAvgCo2(cars, carAvg, trucks, trkAvg, cy) : mf.ComputeAvgCo2(all, 0, cy, "tt");
        }

        // Total technology cost of a fleet: each vehicle's sales times the average cost of its mix.
        private static double TechCost(List<Model.Vehicle> vehicles, int cy)
        {
            // The cost comes from the average cost of the vehicle's last applied package, which is
            // its current mix.
            return vehicles.Skip(1).Sum(v => v.cycleSales[cy] * v.TechPacks[v.GetLastTechPack(v.TechPacks)].AvgCost);
        }

        // A 1-based vehicle list (slot 0 a placeholder) holding the given vehicles, skipping slot 0 of lists.
        private static List<Model.Vehicle> Join(IEnumerable<Model.Vehicle> a, List<Model.Vehicle> b)
        {
            List<Model.Vehicle> list = new List<Model.Vehicle> { new Model.Vehicle() };
            // A List is taken to be 1-based, so its slot 0 is dropped. Any other sequence, such as
            // a Where result, is added whole.
            if (a != null) list.AddRange(a is List<Model.Vehicle> ? a.Skip(1) : a);
            if (b != null) list.AddRange(b.Skip(1));
            return list;
        }

        /// <summary>
        /// Adds one final row per vehicle, plus one sales row, one array-values row and one
        /// share-matrix row for each of its package slots. Package sales are cycle sales times that
        /// slot's share in the row of the last applied package.
        /// </summary>
        private void CollectVehicleOutputs(List<Model.Vehicle> vehicles, int cy, string mfr)
        {
            foreach (Model.Vehicle v in vehicles.Skip(1))
            {
                int last = v.GetLastTechPack(v.TechPacks);
                vhFinal.Add(new object[] { cy, mfr, v.fleetType, v.indexNo, v.model, v.TechPacks[last].packNo, v.Co2t[0, SWT, 0], v.Co2t[last, SWT, 0], v.TechPacks[last].AvgCost });
                object[] sfxRow;
                for (int k = 0; k < v.TechPacks.Count; k++)
                {
                    packSales.Add(new object[] { cy, mfr, v.indexNo, v.model, k, v.TechPacks[k].packNo, v.cycleSales[cy] * v.TechPackSFx[last, k] });
                    arrayValues.Add(new object[] { cy, mfr, v.indexNo, k, v.TechPacks[k].packNo, v.Co2t[k, NEW, 0], v.Co2t[k, SWT, 0], v.kWhMi[k, NEW, 0], v.kWhMi[k, SWT, 0] });
                    // Each share row is 4 + the vehicle's slot count wide, so rows differ in
                    // length; the TechPackSFx header is sized by maxPacks.
                    sfxRow = new object[4 + v.TechPacks.Count];
                    sfxRow[0] = cy; sfxRow[1] = mfr; sfxRow[2] = v.indexNo; sfxRow[3] = k;
                    for (int n = 0; n < v.TechPacks.Count; n++) sfxRow[4 + n] = v.TechPackSFx[k, n];
                    packSFx.Add(sfxRow);
                }
            }
        }

        /// <summary>
        /// Writes the outputs that the Log menu asks for into the scenario's folder.
        /// </summary>
        private void WriteOutputs(int sid)
        {
            // Each table is written to its own .xls file in the scenario folder, and only when its
            // toggle is exactly "y".
            Workbook wb = new Workbook();
            string dir = DataAccess.Scenario.scenarioPath;
            if (settings.log_results == "y") WriteTable(wb, dir + "Results.xls", "Results", DataHandler.dsVGHG.StepResult, sid);
            if (settings.log_cycleresults == "y") WriteTable(wb, dir + "CycleResults.xls", "CycleResults", DataHandler.dsVGHG.CycleResult, sid);
            if (settings.log_vhfinal == "y")
                wb.WriteTable(dir + "VH1.xls", "VH1", new[] { "Cycle", "Manufacturer", "Fleet", "Index No", "Model", "Final Package", "Base CO2", "Final CO2", "Avg Tech Cost" }, vhFinal);
            if (settings.log_vhsteps == "y")
                wb.WriteTable(dir + "VH2.xls", "VH2", new[] { "Cycle", "Manufacturer", "Fleet", "Step", "Index No", "Model", "Package", "Share", "CO2 Before", "CO2 After", "Package Cost" }, vhSteps);
            if (settings.log_techpacksales == "y")
                wb.WriteTable(dir + "TechPackSales.xls", "TechPackSales", new[] { "Cycle", "Manufacturer", "Index No", "Model", "Row", "Package", "Sales" }, packSales);
            if (settings.log_techpacksfx == "y")
                wb.WriteTable(dir + "TechPackSFx.xls", "TechPackSFx", new[] { "Cycle", "Manufacturer", "Index No", "Row" }.Concat(Enumerable.Range(0, maxPacks + 1).Select(n => "Share " + n)).ToArray(), packSFx);
            if (settings.log_ArrayValues == "y")
                wb.WriteTable(dir + "ArrayValues.xls", "ArrayValues", new[] { "Cycle", "Manufacturer", "Index No", "Row", "Package", "CO2 New", "CO2 Weighted", "kWh/mi New", "kWh/mi Weighted" }, arrayValues);
        }

        private static void WriteTable(Workbook wb, string file, string sheet, DataTable table, int sid)
        {
            // Only the rows of this scenario are written. Double values stay numeric, and every
            // other value, integers included, is written as text.
            wb.WriteTable(file, sheet, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray(),
                table.Select("[ScenarioID] = '" + sid + "'").Select(r => r.ItemArray.Select(x => x is double ? x : (object)x.ToString()).ToArray()));
        }
    }
}
