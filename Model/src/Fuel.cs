namespace Model
{
    public class Fuel : DataAccess.Fuel
    {
        // Parameterless constructor - needed for dependency injection
        public Fuel()
        {
            // Do nothing for now
        }

        // Compute average price over the payback period for the compliance date
        public double ComputeAvgPrice(double payback, int cy)
        {
            double oilPrice = 0.0, ravgOilPrice = 0.0;
          
            for (int i = 1; i <= payback; i++)
            {
                // Prices are stored in 5-year blocks, so cycle cy starts at offset (cy-1)*5. With
                // cy=2 and payback 3, it reads entries 6 to 8.
                oilPrice += base.price[i + (cy-1) * 5];      // oil price per 5 years
            }

            // A payback of zero returns 0 instead of dividing.
            if (System.Math.Abs(payback) > 0)
            {
                ravgOilPrice = oilPrice / payback;
            }

            return ravgOilPrice;
        }

    }        // end of Fuel



}
