 
/*
 * Keeps four private integer fields for a staff member and joins them into one labeled text line.
 */
namespace HRApplication 
{
    public class Employee {
        private int id = 0;
        private int name = 0;
        private int level = 0;
        private int baseSalary = 0;

        public override string ToString()
        {
            return "編號：" + id + ", 姓名：" + name + ", 職等：" + level + ", 底薪" + baseSalary + ".";
        }
    }
}
