 
/*
 * Adds a private department integer to Employee; the inherited ToString does not show it.
 */
namespace HRApplication 
{
    public class Manager : Employee {
        private int department = 0;
    }
}
