/*
 * Builds per-row mileage arrays for cars and trucks from the VehicleUse table of the shared
 * dataset and sums them into totals. Each entry is the row's VMT times its survival value. All the
 * work happens in the constructor, so the totals reflect the data at construction time.
 */
using System.Data;

namespace DataAccess
{
    public class VehicleUse
    {
        private double[] _carVMT;
        private double[] _truckVMT;
        private double _totCarVMT;
        private double _totTruckVMT;

        public VehicleUse()
        {
            VGHGDS ds = DataHandler.dsVGHG;
            VGHGDS.VehicleUseRow[] vur = (VGHGDS.VehicleUseRow[])ds.VehicleUse.Select();
            ParseMethods pm = new ParseMethods();
            // Each array gets one spare slot so rows fill indexes 1 through the row count; slot 0
            // stays 0.
            _carVMT = new double[vur.Length + 1];
            _truckVMT = new double[vur.Length + 1];
            int i = 1;
            foreach (VGHGDS.VehicleUseRow r in vur)
            {
                double vmt = 0;
                double survival = 0;
                double tvmt = 0;
                double tsurvival = 0;
                // An empty VMT or survival field leaves that value at 0, which makes the entry 0.
                // For example, CarVMT 15000 with CarSVR 0.9 gives 13500.
                if (r != null)
                {
                    if (!string.IsNullOrEmpty(r.CarVMT))
                        vmt = pm.ParseDbl(r.CarVMT, "Reference.xls", "CarVMT", ParseMethods.ErrorResp.HALT, 0);
                    if (!string.IsNullOrEmpty(r.TruckVMT))
                        tvmt = pm.ParseDbl(r.TruckVMT, "Reference.xls", "TruckVMT", ParseMethods.ErrorResp.HALT, 0);
                    if (!string.IsNullOrEmpty(r.CarSVR))
                        survival = pm.ParseDbl(r.CarSVR, "Reference.xls", "CarSVR", ParseMethods.ErrorResp.HALT, 0);
                    if (!string.IsNullOrEmpty(r.TruckSVR))
                        tsurvival = pm.ParseDbl(r.TruckSVR, "Reference.xls", "TruckSVR", ParseMethods.ErrorResp.HALT, 0);
                    _carVMT[i] = vmt * survival;
                    _truckVMT[i] = tvmt * tsurvival;
                    i++;
                }
            }
            _totCarVMT = 0;
            // The sums start at index 1, matching how the arrays were filled.
            for (i = 1; i < _carVMT.Length; i++)
                _totCarVMT += _carVMT[i];
            _totTruckVMT = 0;
            for (i = 1; i < _truckVMT.Length; i++)
                _totTruckVMT += _truckVMT[i];
        }
        public double[] carVMT
        {
            get
            {
                return _carVMT;
            }
            set
            {
                // Replacing the array does not recompute totCarVMT, which keeps the constructor's
                // sum; the same holds for truckVMT and its total.
                _carVMT = value;
            }
        }
        public double[] truckVMT
        {
            get
            {
                return _truckVMT;
            }
            set
            {
                _truckVMT = value;
            }
        }
        public double totCarVMT
        {
            get
            {
                return _totCarVMT;
            }
        }
        public double totTruckVMT
        {
            get
            {
                return _totTruckVMT;
            }
        }
    }
}
