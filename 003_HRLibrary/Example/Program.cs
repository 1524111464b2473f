/*
 * Example caller of HRLibrary: with "id name level [bonus]" on the command line it shows that
 * employee, otherwise two sample employees and one made with no arguments. For each it prints
 * Print(), ToString() and the salary without and with the bonus.
 */
namespace HRLibraryExample
{
    using System;
    using System.Text;
    using HRLibrary;

    public class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            if (args.Length == 3 || args.Length == 4) {
                Show(new Employee(args[0], args[1], int.Parse(args[2])), args.Length == 4 ? int.Parse(args[3]) : 0);
                return 0;
            }
            if (args.Length != 0) {
                Console.WriteLine("Usage: HRLibraryExample.exe [id name level [bonus]]");
                return 1;
            }
            Show(new Employee("A001", "王小明", 3), 0);
            Show(new Employee("A002", "李小華", 2), 1000);
            Show(new Employee(), 0);
            return 0;
        }

        private static void Show(Employee employee, int bonus)
        {
            Console.WriteLine(employee.Print());
            Console.WriteLine(employee.ToString());
            Console.WriteLine("ComputeSalary() = " + employee.ComputeSalary() + ", ComputeSalary(" + bonus + ") = " + employee.ComputeSalary(bonus));
        }
    }
}
