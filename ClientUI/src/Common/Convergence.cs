using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One convergence record of a run: how far a maker's fleet is below its target (Targetval,
    /// negative when above) and whether the target was met. The run adds a record per maker and
    /// fleet (CR list) and per maker over all fleets (CRT list) each cycle; CCMInterface.testConverge
    /// reads and then removes them. A list is null until a record is added.
    /// </summary>
    public class Convergence
    {
        private static List<Convergence> crList;
        private static List<Convergence> crtList;

        public string Fleettype { get; set; }
        public string Mfname { get; set; }
        public double Targetval { get; set; }
        public bool Targetmet { get; set; }

        public static List<Convergence> GetCRList() { return crList; }
        public static void RemoveCRList() { crList = null; }
        public static List<Convergence> GetCRTList() { return crtList; }
        public static void RemoveCRTList() { crtList = null; }

        public static void AddCR(string fleettype, string mfname, double targetval, bool targetmet)
        {
            if (crList == null) crList = new List<Convergence>();
            crList.Add(new Convergence { Fleettype = fleettype, Mfname = mfname, Targetval = targetval, Targetmet = targetmet });
        }

        public static void AddCRT(string mfname, double targetval, bool targetmet)
        {
            if (crtList == null) crtList = new List<Convergence>();
            crtList.Add(new Convergence { Fleettype = "All", Mfname = mfname, Targetval = targetval, Targetmet = targetmet });
        }
    }
}
