namespace DataAccess
{
    /// <summary>
    /// VehicleType Status (C#)
    /// - changes for 4.0.20 6-20-09
    /// </summary>
    public class VehicleType
    {

        private int _typeNo; //type number 
        private string _name; //name of vehicle type
        private string _fleetType; //type of fleet, car or truck

        /// <summary>
        /// constructor
        /// - no changes 5/15/09
        /// </summary>
        public VehicleType()
        {

        }
        /// <summary>
        /// add DataSet row
        /// </summary>
        public void Add()
        {
            VGHGDS ds = DataHandler.dsVGHG;
            // Only typeNo and name go into the row; fleetType is not stored, and a duplicate
            // typeNo follows the table's own key constraints.
            ds.VehicleType.AddVehicleTypeRow(this.typeNo.ToString(), this.name);
        }
        /// <summary>
        /// Properties: ID, name, etc.
        /// </summary>
        public int typeNo
        {
            get { return _typeNo; }
            set { _typeNo = value; }
        }
        public string fleetType
        {
            get { return _fleetType; }
            set { _fleetType = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

    }
}
