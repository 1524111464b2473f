 
/*
 * Adds a private bonus integer to Employee; the inherited ToString leaves it out.
 */
namespace HRApplication 
{
    public class Sales : Employee {
        private int bonus = 0;
    }
}
