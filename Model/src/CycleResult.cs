/*
 * Fills a cycle result row: Update copies the scenario's cycles value into the inherited cycle
 * field.
 */
namespace Model {
    public class CycleResult: DataAccess.CycleResult
    {
        private const int WT = 0;
        public CycleResult() { }

        public void Update(Vehicle v, Manufacturer mf, Scenario sc)
        {
            int n = v.GetLastTechPack(v.TechPacks);
            int o = v.GetPrevTechPack(n, v.TechPacks);
            base.cycle = sc.cycles;
        }
    }
}
