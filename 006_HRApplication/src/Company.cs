 
/*
 * Declares a company with two private integer fields, name and employees, each starting at zero.
 */
namespace HRApplication 
{
    public class Company {
        private int name = 0;
        private int employees = 0;
    }
}
