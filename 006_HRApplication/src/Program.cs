/*
 * Start of HRApplication: creates an Employee, a Manager and a Sales, prints each, and creates a
 * Company.
 */
namespace HRApplication
{
    using System;
    using System.Text;

    public class Program
    {
        public static void Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            Console.WriteLine(new Employee());
            Console.WriteLine(new Manager());
            Console.WriteLine(new Sales());
            new Company();
        }
    }
}
