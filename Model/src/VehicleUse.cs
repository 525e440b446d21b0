namespace Model
{
    public class VehicleUse : DataAccess.VehicleUse
    {
        // Parameterless constructor - needed for dependency injection
        public VehicleUse()
        {
            // Do nothing for now
        }

    }        // end of VehicleUse
}
