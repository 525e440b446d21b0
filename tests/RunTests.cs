using System.IO;
using DataAccess;
using Xunit;

namespace Tests
{
    public class RunTests
    {
        [Fact]
        public void RunningTheSampleWritesALogPerScenario()
        {
            string input = Sample.Input();
            string out1 = Sample.Run(input, 1);
            string log1 = File.ReadAllText(out1 + "Combined Fleet.log");
            System.Console.WriteLine(log1);
            string out2 = Sample.Run(input, 2);
            string log2 = File.ReadAllText(out2 + "Cars and Trucks.log");
            System.Console.WriteLine(log2);
        }
    }
}
