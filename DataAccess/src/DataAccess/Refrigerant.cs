/*
 * Holds one refrigerant's type and GWP value, along with a fixed 27-slot table of constants
 * exposed through xLLY. GetByType fills type and GWP from the Refrigerant table of the shared
 * DataHandler.dsVGHG dataset. Add writes the current type and GWP back to that table as a new row,
 * so the two can be used as a read-then-write pair, or Add can follow direct property sets.
 */
using System;

namespace DataAccess
{
    public class Refrigerant
    {
        private string _type;
        private double _GWP;
        private double[] _xLLY;

        public Refrigerant()
        {
            // Slot 0 is never assigned and stays 0.0, so the table is filled from index 1 through
            // 26.
            _xLLY = new double[27];
            _xLLY[1] = 0.010574;
            _xLLY[2] = 0.015313;
            _xLLY[3] = 0.019966;
            _xLLY[4] = 0.024474;
            _xLLY[5] = 0.028771;
            _xLLY[6] = 0.032788;
            _xLLY[7] = 0.036452;
            _xLLY[8] = 0.044016;
            _xLLY[9] = 0.054962;
            _xLLY[10] = 0.068693;
            _xLLY[11] = 0.08452;
            _xLLY[12] = 0.080512;
            _xLLY[13] = 0.074708;
            _xLLY[14] = 0.069531;
            _xLLY[15] = 0.064558;
            _xLLY[16] = 0.059566;
            _xLLY[17] = 0.04815;
            _xLLY[18] = 0.039463;
            _xLLY[19] = 0.032726;
            _xLLY[20] = 0.027417;
            _xLLY[21] = 0.023146;
            _xLLY[22] = 0.017924;
            _xLLY[23] = 0.014082;
            _xLLY[24] = 0.011241;
            _xLLY[25] = 0.009063;
            _xLLY[26] = 0.007384;
        }

        public void GetByType(string type)
        {
            VGHGDS ds = DataHandler.dsVGHG;
            VGHGDS.RefrigerantRow r = ds.Refrigerant.FindByType(type);
            ParseMethods pm = new ParseMethods();
            // When no row matches the given type, type and GWP keep whatever values they already
            // held.
            if (r != null)
            {
                _type = r.Type;
                // The GWP column is text and is converted here, with the source sheet and column
                // names, a WARN response and a default of 0 passed along.
                _GWP = pm.ParseDbl(r.GWP, "Reference.xls", "GWP", ParseMethods.ErrorResp.WARN, 0);
            }
        }
        /// <summary>
        /// Writes the current type and GWP as a new row; GWP is stored as text with a point for
        /// the decimals, as ParseDbl reads it.
        /// </summary>
        public void Add()
        {
            VGHGDS ds = DataHandler.dsVGHG;
            ds.Refrigerant.AddRefrigerantRow(type, GWP.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        public double GWP
        {
            get
            {
                return _GWP;
            }
            set
            {
                _GWP = value;
            }
        }
        public double[] xLLY
        {
            get
            {
                return _xLLY;
            }
        }
    }
}
