/*
 * Reads fuel rows from the shared DataHandler.dsVGHG data set, which has to be loaded before any
 * member here runs, since even the constructor counts its Fuel rows. GetIndex and GetType map
 * between a fuel type name and its Index column, and each returns a fallback (0 or an empty
 * string) when nothing matches. GetByType fills the fields for one fuel, parsing each cell through
 * ParseMethods, and builds a 40-year price schedule from twenty yearly prices plus two flat
 * extensions. The accessors only expose what the last successful GetByType stored.
 */
using System.Data;
using System;

namespace DataAccess
{
  public class Fuel
  {
// Fields  
    private int         _index;
    private string      _type;
    private double      _ED;
    private double      _CD;
    private double      _CAFEEqvx;
    private double[]    _price;
    /// <summary>
    /// Number of Fuel rows at construction time; later changes to the table do not update it.
    /// </summary>
    private int         _Count;

// Accessors
    public int index  {  get {  return _index;  }  }

    public string  type  {   get  {  return _type;   }  }

    public double  ED     {  get {  return _ED;      }   }

    public double  CD     {  get {  return _CD;      }   }

    public double CAFEEqvx  { get { return _CAFEEqvx; }  }

    public double[] price { get { return _price; } }

    public int Count       { get { return _Count; } }

/********************************************************************************************
          constructor    Fuel
********************************************************************************************/
    public Fuel ()
    {
      _Count= GetCount();
    }

/********************************************************************************************
          GetIndex:  (by fuel type)
********************************************************************************************/
    public int GetIndex(string type)
    {
      VGHGDS ds= DataHandler.dsVGHG;

      // Doubling apostrophes keeps the type value inside the quoted DataTable filter literal; for
      // example a'b becomes [FuelType]= 'a''b'. A null type is treated as an empty string.
      string predicate= "[FuelType]= '"+(type ?? "").Replace("'", "''") + "' ";
      // 0 is returned when no row matches, so callers cannot tell a missing type from a row whose
      // Index is 0.
      int       index= 0;

      VGHGDS.FuelRow[] rows = (VGHGDS.FuelRow[])ds.Fuel.Select(predicate);
      if (rows.Length >0) 
      {
        // If several rows share a type name, the first row Select returns wins.
        VGHGDS.FuelRow row = rows[0];
        index= row.Index;
      }
      return index;              
    }

/********************************************************************************************
          GetFuelType
********************************************************************************************/
    public string GetType(int index)
    {
      VGHGDS ds= DataHandler.dsVGHG;

      string predicate= "[Index]= " + index;
      // An unknown index yields the empty string rather than null.
      string   type= "";

      VGHGDS.FuelRow[] rows = (VGHGDS.FuelRow[])ds.Fuel.Select(predicate);
      if (rows.Length >0) 
      {
        VGHGDS.FuelRow row = rows[0];
        type= row.FuelType;
      }
      return type;              
    }

/********************************************************************************************
          GetCount:  (The Number of Fuel Types)
********************************************************************************************/
   public int GetCount ()
   {   VGHGDS  ds= DataHandler.dsVGHG;

        // select all rows
       VGHGDS.FuelRow[] rows = (VGHGDS.FuelRow[])ds.Fuel.Select();

       return rows.Length;
   }

/********************************************************************************************
       GetByType:  Load Fuel Class Fields
********************************************************************************************/
    public void  GetByType(string type)
    {  
      VGHGDS ds= DataHandler.dsVGHG;
      string predicate= "[FuelType]= '"+(type ?? "").Replace("'", "''") + "' ";
      VGHGDS.FuelRow[] rows = (VGHGDS.FuelRow[])ds.Fuel.Select(predicate);
      ParseMethods PM= new ParseMethods();
      if (rows.Length >0) 
      {
        VGHGDS.FuelRow row = rows[0];
        _index=   row.Index;
        // Stores the argument as given rather than re-reading the row's FuelType.
        _type=    type;
        // With HALT, a bad cell sets the Fatal and Halt_Scenario flags and yields 0, but this
        // method keeps going and still stores that 0.
        _ED=      PM.ParseDbl(row.EnergyDensity,"Fuel.xls","EnergyDensity",ParseMethods.ErrorResp.HALT);
        _CD=      PM.ParseDbl(row.CarbonDensity,"Fuel.xls","CarbonDensity",ParseMethods.ErrorResp.HALT);
        // No file or variable name and the IGNORE default, so a blank or non-numeric factor
        // silently becomes 0 with no flag set.
        _CAFEEqvx=   PM.ParseDbl(row.CAFEEquivFactor);

        double   Price21to30, Price31to40;
        // Years 21 to 30 repeat the year-20 price raised by 0.5 percent, and years 31 to 40 repeat
        // it raised by 1 percent; for a year-20 price of 2.00 that gives 2.01 and 2.02.
        Price21to30=  PM.ParseDbl(row.PriceYear20,"Fuel.xls","PriceYear20",ParseMethods.ErrorResp.HALT) * 1.005;
        Price31to40=    PM.ParseDbl(row.PriceYear20,"Fuel.xls","PriceYear20",ParseMethods.ErrorResp.HALT) * 1.01;
        // 41 slots so that x[year] holds the price for years 1 to 40; slot 0 is never written and
        // stays 0.
        double[] x  =new double[41];
        x[ 1] = PM.ParseDbl(row.PriceYear1, "Fuel.xls","PriceYear1", ParseMethods.ErrorResp.HALT);
        x[ 2] = PM.ParseDbl(row.PriceYear2, "Fuel.xls","PriceYear2", ParseMethods.ErrorResp.HALT);
        x[ 3] = PM.ParseDbl(row.PriceYear3, "Fuel.xls","PriceYear3", ParseMethods.ErrorResp.HALT);
        x[ 4] = PM.ParseDbl(row.PriceYear4, "Fuel.xls","PriceYear4", ParseMethods.ErrorResp.HALT);
        x[ 5] = PM.ParseDbl(row.PriceYear5, "Fuel.xls","PriceYear5", ParseMethods.ErrorResp.HALT);
        x[ 6] = PM.ParseDbl(row.PriceYear6, "Fuel.xls","PriceYear6", ParseMethods.ErrorResp.HALT);
        x[ 7] = PM.ParseDbl(row.PriceYear7, "Fuel.xls","PriceYear7", ParseMethods.ErrorResp.HALT);
        x[ 8] = PM.ParseDbl(row.PriceYear8, "Fuel.xls","PriceYear8", ParseMethods.ErrorResp.HALT);
        x[ 9] = PM.ParseDbl(row.PriceYear9, "Fuel.xls","PriceYear9", ParseMethods.ErrorResp.HALT);
        x[10] = PM.ParseDbl(row.PriceYear10,"Fuel.xls","PriceYear10",ParseMethods.ErrorResp.HALT);
        x[11] = PM.ParseDbl(row.PriceYear11,"Fuel.xls","PriceYear11",ParseMethods.ErrorResp.HALT);
        x[12] = PM.ParseDbl(row.PriceYear12,"Fuel.xls","PriceYear12",ParseMethods.ErrorResp.HALT);
        x[13] = PM.ParseDbl(row.PriceYear13,"Fuel.xls","PriceYear13",ParseMethods.ErrorResp.HALT);
        x[14] = PM.ParseDbl(row.PriceYear14,"Fuel.xls","PriceYear14",ParseMethods.ErrorResp.HALT);
        x[15] = PM.ParseDbl(row.PriceYear15,"Fuel.xls","PriceYear15",ParseMethods.ErrorResp.HALT);
        x[16] = PM.ParseDbl(row.PriceYear16,"Fuel.xls","PriceYear16",ParseMethods.ErrorResp.HALT);
        x[17] = PM.ParseDbl(row.PriceYear17,"Fuel.xls","PriceYear17",ParseMethods.ErrorResp.HALT);
        x[18] = PM.ParseDbl(row.PriceYear18,"Fuel.xls","PriceYear18",ParseMethods.ErrorResp.HALT);
        x[19] = PM.ParseDbl(row.PriceYear19,"Fuel.xls","PriceYear19",ParseMethods.ErrorResp.HALT);
        x[20] = PM.ParseDbl(row.PriceYear20,"Fuel.xls","PriceYear20",ParseMethods.ErrorResp.HALT);
        x[21]= Price21to30;
        x[22]= Price21to30;
        x[23]= Price21to30;
        x[24]= Price21to30;
        x[25]= Price21to30;
        x[26]= Price21to30;
        x[27]= Price21to30;
        x[28]= Price21to30;
        x[29]= Price21to30;
        x[30]= Price21to30;
        x[31]= Price31to40;
        x[32]= Price31to40;
        x[33]= Price31to40;
        x[34]= Price31to40;
        x[35]= Price31to40;
        x[36]= Price31to40;
        x[37]= Price31to40;
        x[38]= Price31to40;
        x[39]= Price31to40;
        x[40]= Price31to40;
        // Replaces the array reference, so an array obtained earlier from price keeps its old
        // values.
        _price=x;
         
      }  else {
        // An unknown type only logs and raises the Fatal flag; the fields keep whatever an earlier
        // call loaded.
        Common.TraceLogger.l.TraceError ("\r\tERROR: Unrecognized Fuel Type \"" +type+"\" in GetByType\r");
        Persistent.Flags.Fatal= true;
      }
   }
  }  // end class Fuel
}   // ends namespace
