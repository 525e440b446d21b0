using System;
using System.Reflection;

namespace DataAccess
{
    public class AssemblyInfo
    {
        Type myType;
        public AssemblyInfo()
        {
            myType = typeof(DataHandler);
        }

        public string Product
        {
            get
            {
                Type attType = typeof(AssemblyProductAttribute);
                object[] atts = myType.Assembly.GetCustomAttributes(attType, false);
                AssemblyProductAttribute a =
                    (AssemblyProductAttribute)atts[0];
                return a.Product;
            }
        }
        public string Title
        {
            get
            {
                Type attType = typeof(AssemblyTitleAttribute);
                object[] atts = myType.Assembly.GetCustomAttributes(attType, false);
                AssemblyTitleAttribute a =
                    (AssemblyTitleAttribute)atts[0];
                return a.Title;
            }
        }
        public string Version
        {

            get
            {
                return myType.Assembly.GetName().Version.ToString();
            }
        }
    }
}
