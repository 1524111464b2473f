/*
 * Models employees whose salary is a 20000 base plus 5000 per level. Print builds its text through
 * ComputeSalary, and the bonus overload adds the bonus to that same sum; Sales, Manager and
 * Company only declare fields.
 */
namespace HRLibrary
{
    public class Employee
    {
        private string id;
        private string name;
        private int level;
        private int baseSalary = 20000;

        public Employee(string id, string name, int level)
        {
            this.id = id;
            this.name = name;
            this.level = level;
        }

        /// <summary>
        /// Level stays at its default of 0, so ComputeSalary returns the base alone.
        /// </summary>
        public Employee()
        {
            id = "未設定";
            name = "未設定";
        }

        public string Id
        {
            get { return id; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        public override string ToString()
        {
            // Shows the base salary, not the computed total that Print shows.
            return "編號：" + id + ", 姓名：" + name + ", 職等：" + level + ", 底薪" + baseSalary + ".";
        }

        public int ComputeSalary()
        {
            // Example: level 3 gives 20000 + 15000 = 35000.
            return baseSalary + 5000 * level;
        }
        
        public string Print()
        {
            return "編號：" + id + ", 姓名：" + name + ", 職等：" + level + ", 薪資：" + ComputeSalary() + ".";
        }
        /// <summary>
        /// Example: level 2 with bonus 1000 gives 20000 + 10000 + 1000 = 31000.
        /// </summary>
        public int ComputeSalary(int bonus)
        {
            return baseSalary + 5000 * level + bonus;
        }
    }

    public class Sales : Employee
    {
        private int bonus;
    }

    public class Company
    {
        private int name;
        private int employees;
    }

    public class Manager : Employee
    {
        private int department;
    }
}
