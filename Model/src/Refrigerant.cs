namespace Model
{
    public class Refrigerant : DataAccess.Refrigerant
    {
        // Parameterless constructor - needed for dependency injection
        public Refrigerant()
        {
            // Do nothing for now
        }

        public double ComputeCo2Eqv(string rfType, double lifeLK, Economics econ, double[] VMT)
        {
            double ltCo2Eqv = 0;
            double NUUM = 0, DEEM = 0, DeltaCo2 = 0;


            // Compute the equivalent Co2 PVT for the 
            // full lifetime
            for (int i = 1; i < VMT.Length; i++)
            {
                // DEEM is the discounted lifetime miles and NUUM is the discounted xLLY; both sums
                // start at index 1.
                DEEM += VMT[i] * econ.DRc[i];
            }

            // Compute NUUM
            for (int i = 1; i < base.xLLY.Length; i++)
            {
                NUUM += base.xLLY[i] * econ.DRc[i];
            }

            // GetByType loads the base GWP as a side effect, so GWP is read right after it.
            base.GetByType(rfType);     // Get the refrigerant Global Warming Potential
            DeltaCo2 = base.GWP;

            // Result = leak amount x discounted xLLY x GWP per discounted mile.
            ltCo2Eqv = (lifeLK) * NUUM * DeltaCo2 / DEEM;

            return ltCo2Eqv;
        }
        public double ComputeGWPFactor(string rfTypen, string rfTypeo)
        {

            // New refrigerant weighting
            base.GetByType(rfTypen);
            double rfnfactor = base.GWP;

            // Old refrigerant weighting
            base.GetByType(rfTypeo);
            double rfofactor = base.GWP;


            // The second GetByType overwrites GWP, so the new value must be saved before it. A
            // zero old GWP gives infinity.
            double fGWP = rfnfactor / rfofactor;          // Factor factor

            return fGWP;
        }
    }        // end of Refrigerant
}
