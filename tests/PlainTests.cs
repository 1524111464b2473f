using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;
using Xunit;

namespace Tests
{
    public class PlainTests
    {
        [Fact]
        public void HRLibrary_salary_rules_and_Print()
        {
            // A grade-3 employee with no extra amount earns 35000. A grade-2 employee given 1000
            // earns 31000.
            var employee = new HRLibrary.Employee("A001", "王小明", 3);
            Assert.Equal(35000, employee.ComputeSalary());
            Assert.Equal(31000, new HRLibrary.Employee("A002", "李小華", 2).ComputeSalary(1000));
            Assert.Equal("編號：A001, 姓名：王小明, 職等：3, 薪資：35000.", employee.Print());
            // An employee built with no arguments prints placeholder text, grade 0 and a base of
            // 20000.
            Assert.Equal("編號：未設定, 姓名：未設定, 職等：0, 底薪20000.", new HRLibrary.Employee().ToString());
        }

        [Fact]
        public void HRApplication_start_prints_its_three_employees()
        {
            // Output is decoded as UTF-8 without a byte order mark, so the Chinese labels compare
            // exactly.
            var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HRApplication.exe")) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = new UTF8Encoding(false) };
            var process = Process.Start(start);
            // Reading to the end before waiting keeps the child process from blocking on a full
            // output pipe.
            var output = process.StandardOutput.ReadToEnd();
            Assert.True(process.WaitForExit(60000));
            // Split returns one more piece than there are matches, so subtracting one counts the
            // printed lines.
            Assert.Equal(3, output.Split(new[] { "編號：0, 姓名：0, 職等：0, 底薪0." }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void RssReader_logs_two_visits_and_reads_them_back_with_database_ids_and_times()
        {
            // A new file for each run means the inserted rows are the only rows, and their ids
            // start at 1.
            var file = Path.Combine(Path.GetTempPath(), "UserLog-" + Guid.NewGuid() + ".db");
            using (var schema = new SqliteConnection("Data Source=" + file)) {
                schema.Open();
                new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RSSLog.sql")), schema).ExecuteNonQuery();
            }
            var connection = SqlServerStandIn.SqlServerStandInFactory.Instance.CreateConnection();
            connection.ConnectionString = "Data Source=" + file;
            using (var db = new RssReader.RSSUserLogDataContext(connection)) {
                // Only title and url are set, so the ids and times checked below come from the
                // schema or the data context.
                db.RSSLog.InsertOnSubmit(new RssReader.RSSLog { rss_title = "Mono", rss_url = "https://mono.example/feed" });
                db.RSSLog.InsertOnSubmit(new RssReader.RSSLog { rss_title = "Debian", rss_url = "https://debian.example/feed" });
                db.SubmitChanges();
            }
            // A second context reads the rows back from the file instead of from the first
            // context's objects.
            using (var db = new RssReader.RSSUserLogDataContext(connection)) {
                var entries = db.RSSLog.OrderBy(r => r.log_id).ToList();
                Assert.Equal(new[] { 1, 2 }, entries.Select(e => e.log_id));
                Assert.Equal(new[] { "Mono", "Debian" }, entries.Select(e => e.rss_title));
                Assert.All(entries, e => Assert.InRange(e.log_time, DateTime.UtcNow.AddMinutes(-5), DateTime.UtcNow.AddMinutes(5)));
            }
            File.Delete(file);
        }

        [Fact]
        public void RssReader_with_only_a_title_prints_how_to_call_it()
        {
            int code = 0;
            // The lambda stores Main's return value in code, which is then checked as exit status
            // 1.
            Assert.Contains("Usage", ConsoleRun.With("", () => code = RssReader.Program.Main(new[] { "title" })));
            Assert.Equal(1, code);
        }
    }
}
