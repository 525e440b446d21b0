namespace Model {
    /// <summary>
    /// Copies one vehicle's state after its latest tech pack into a result row. Slot SWT of the
    /// second dimension and fuel slot 0 give the weighted values.
    /// </summary>
    public class StepResult: DataAccess.StepResult
    {
        private const int WT = 0; 
        private const int FWT = 0;
        private const int ORG = 1;
        private const int NEW = 2;
        private const int TRF = 3;
        private const int SWT = 5;

        public StepResult() { }

        /// <summary>
        /// If no pack is used yet, n is 0 and o is 0, so old and new values both come from the base
        /// row.
        /// </summary>
        public void Update(Vehicle v)
        {
            int n = v.GetLastTechPack(v.TechPacks);
            int o = v.GetPrevTechPack(n, v.TechPacks);
            base.indexNo = v.indexNo;
            base.Co2o = v.Co2t[o, SWT, 0];
            base.ECo = v.kWhMi[o, SWT, 0];
            base.Co2n = v.Co2t[n, SWT, 0];
            base.ECn = v.kWhMi[n, SWT, 0];
            base.techPackNo = n;
            base.techPackSales = v.Sales[n];
            base.techPackCost = v.TechPacks[n].TotCost;
        }
    }
}
