using System;

namespace DataAccess
{
    /// <summary>
    /// Technology Package Status (C#)
    /// - no changes for 4.0.17 8-5-08
    /// </summary>
    public class TechPack
    {
        private int _cycle; //cycle count
        private int _typeNo; //type number (car, truck)
        private int _packNo; //package number
        private string _packDesc; //description of tech package
        private string _packAbbr; //abbreviation for tech package
        private double _Cap; //horsepower capacity
        private double _AIE; //incremental efficiency
        private double _Cost; //incremental cost
        private string _fuelType; //gasoline, diesel, ethanol, hydrogen
        private int _techApp; //short or long wheelbase
        private double _ELC; //electrification factor for HEV
        private double _credit; //air conditioning credit
        private double _refrigEff; //air conditioning improvment
        private string _refrigType; //none, new, or reuse

        /// <summary>
        /// get count of technology packages for combination of cycle and type number
        /// - no changes 5/15/09
        /// </summary>
        ///<param name="cy"></param>
        ///<param name="typeNo"></param>
        public int GetPackCountForCycleAndTypeNo(int cy, int typeNo)
        {
            VGHGDS ds = DataHandler.dsVGHG;
            // Cycle is compared as a number but typeNo as quoted text, which matches how the key
            // lookup below takes typeNo as a string.
            string selectClause = "[Cycle]= " + cy + " And [typeNo]= '" + typeNo.ToString() + "'";
            VGHGDS.TechPackRow[] r = (VGHGDS.TechPackRow[])(ds.TechPack.Select(selectClause));
            return r.Length;
        }
        /// <summary>
        /// GetFuelCountForCycle
        /// </summary>
        ///<param name="cy"></param>
        public int GetFuelCountForCycle(int cy)
        {
            //get the fueltype array
            VGHGDS ds = DataHandler.dsVGHG;
            // Counts distinct fuel types among all packages of the cycle, across every type
            // number.
            string selectClause = "[Cycle]= " + cy;
            VGHGDS.TechPackRow[] r = (VGHGDS.TechPackRow[])(ds.TechPack.Select(selectClause));

            System.Collections.ArrayList fuelList =
                new System.Collections.ArrayList();

            for (int i = 0; i < r.Length; i++)
            {
                string fT = r[i].FuelType;
                if (!fuelList.Contains(fT))
                {
                    fuelList.Add(fT);
                }
            }
            // The count equals the length of GetFuelTypesForCycle for the same cycle, since both
            // build the same distinct list.
            return fuelList.Count;
        }
        /// <summary>
        /// GetFuelTypesForCycle
        /// </summary>
        ///<param name="cy"></param>
        public Array GetFuelTypesForCycle(int cy)
        {
            //get the fueltype array
            VGHGDS ds = DataHandler.dsVGHG;
            string selectClause = "[Cycle]= " + cy;
            VGHGDS.TechPackRow[] r = (VGHGDS.TechPackRow[])(ds.TechPack.Select(selectClause));
            System.Collections.ArrayList fuelList =
                new System.Collections.ArrayList();
            for (int i = 0; i < r.Length; i++)
            {
                string fT = r[i].FuelType;
                if (!fuelList.Contains(fT))
                {
                    fuelList.Add(fT);
                }
            }
            // Order follows the first appearance in the selected rows, not an alphabetical sort.
            string[] fuelTypes = (string[])fuelList.ToArray(typeof(string));
            return fuelTypes;
        }
        /// <summary>
        /// get a specific technology package for given cycle, type, and package number
        /// </summary>
        ///<param name="cy"></param>
        ///<param name="typeNo"></param>
        ///<param name="packNo"></param>
        public void GetForCycleAndTypeNoAndPackNo(int cy, int typeNo, int packNo)
        {
            VGHGDS ds = DataHandler.dsVGHG;
            VGHGDS.TechPackRow row = ds.TechPack.FindByCycletypeNopackNo(cy, typeNo.ToString(), packNo.ToString());

            ParseMethods parseTh = new ParseMethods();
            // When no package matches the key, fields keep their previous values.
            if (row != null)
            {
                _cycle = row.Cycle;
                // Technology values use WARN rather than HALT, so bad cells give the fallback 0
                // and the run goes on; Credit uses IGNORE.
                _typeNo = parseTh.ParseInt(row.typeNo, "Technology.xls", "typeNo", ParseMethods.ErrorResp.WARN, 0);
                _packNo = parseTh.ParseInt(row.packNo, "Technology.xls", "packNo", ParseMethods.ErrorResp.WARN, 0);
                _packDesc = row.packDesc;
                _packAbbr = row.packAbbr;
                _Cap = parseTh.ParseDbl(row.Cap, "Technology.xls", "Cap", ParseMethods.ErrorResp.WARN, 0);
                _AIE = parseTh.ParseDbl(row.AIE, "Technology.xls", "AIE", ParseMethods.ErrorResp.WARN, 0);
                _Cost = parseTh.ParseDbl(row.Cost, "Technology.xls", "Cost", ParseMethods.ErrorResp.WARN, 0);
                _fuelType = row.FuelType;
                _techApp = parseTh.ParseInt(row.TechApp, "Technology.xls", "TechApp", ParseMethods.ErrorResp.WARN, 0);
                _ELC = parseTh.ParseDbl(row.ELConv, "Technology.xls", "ElConv", ParseMethods.ErrorResp.WARN, 0);
                _credit = parseTh.ParseDbl(row.Credit, "Technology.xls", "Credit", ParseMethods.ErrorResp.IGNORE, 0);
                _refrigEff = parseTh.ParseDbl(row.RefrigEff, "Technology.xls", "RefrigEff", ParseMethods.ErrorResp.WARN, 0);
                _refrigType = row.RefrigType;
            }
        }
        /// <summary>
        /// Is the given string a number?
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool isNumber(string s)
        {
            // A null s throws here; an empty string returns false on the next line.
            int sLen = s.Length;

            if (sLen == 0) return false;
            int spaces = 0;
            int nonDigits = 0;  //spaces, signs and decimal points

            for (int i = 0; i < sLen; i++)
            {
                bool isNum = false;
                char c = s[i];
                if (c == '0') isNum = true;
                else if (c == '1') isNum = true;
                else if (c == '2') isNum = true;
                else if (c == '3') isNum = true;
                else if (c == '4') isNum = true;
                else if (c == '5') isNum = true;
                else if (c == '6') isNum = true;
                else if (c == '7') isNum = true;
                else if (c == '8') isNum = true;
                else if (c == '9') isNum = true;
                else if (c == ' ') { isNum = true; spaces++; nonDigits++; }
                else if (c == '.' && sLen > 1) { isNum = true; nonDigits++; }
                else if (c == '-' && i == 0) { isNum = true; nonDigits++; }
                else if (c == '+' && i == 0) { isNum = true; nonDigits++; }

                if (!isNum) return false;
            }

            // All spaces, or only spaces, signs and points, is not a number; e.g. "-." or "  "
            // return false.
            if (spaces == sLen) return false;
            if (nonDigits == sLen) return false;
            // At most two signs or points in total, and one point, are allowed, so "-1.5" passes
            // but "1.2.3" fails.
            if (nonDigits - spaces > 2) return false;
            if (s.IndexOf('.') != s.LastIndexOf('.')) return false;

            return true;
        }

        /// <summary>
        /// Properties: cycle, Cap, etc.
        /// </summary>
        public int cycle
        {
            get { return _cycle; }
        }
        public int typeNo
        {
            get { return _typeNo; }
        }
        public int packNo
        {
            get { return _packNo; }
        }
        public string packDesc
        {
            get { return _packDesc; }
        }
        public string packAbbr
        {
            get { return _packAbbr; }
        }
        public double Cap
        {
            set { _Cap = value; }
            get { return _Cap; }
        }
        public double AIE
        {
            get { return _AIE; }
        }

        public double Cost
        {
            get { return _Cost; }
        }
        public string fuelType
        {
            get { return _fuelType; }
            set { _fuelType = value; }
        }
        public int techApp
        {
            get { return _techApp; }
        }
        public double ELC
        {
            get { return _ELC; }
        }
        public double credit
        {
            get { return _credit; }
        }
        public double refrigEff
        {
            get { return _refrigEff; }
        }
        public string refrigType
        {
            get { return _refrigType; }
        }
    }
}
