/*
 * Looks up one manufacturer and cycle in the shared Credit table and keeps its car and truck CO2
 * values; a missed lookup leaves the earlier values unchanged.
 */
namespace DataAccess
{

  public class Credit
  {
    private double _carCo2;
    public double carCo2  {  get {  return _carCo2;  }  }

    private double _trkCo2;
    public double trkCo2   {  get {  return _trkCo2;  }  }

    public Credit()   {  }

    public void GetForManufacturerAndCycle(string name, int cy)
    {
      VGHGDS ds= DataHandler.dsVGHG;
      VGHGDS.CreditRow row= ds.Credit.FindByManufacturerCycle(name, cy);
      if (row != null)
      {
        _carCo2=  row.CarCo2;
        _trkCo2=  row.TrkCo2;
      }
    }

  }   // ends Class Credit

}   // ends namespace
