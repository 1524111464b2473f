/*
 * Start of RssReader. Given a feed's title and URL it logs the visit in RSSLog; given nothing it
 * lists the log, newest last. The connection comes from the provider that the config names for
 * the UserLogConnectionString setting.
 */
namespace RssReader
{
    using System;
    using System.Configuration;
    using System.Data.Common;
    using System.Linq;

    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 0 && args.Length != 2) {
                Console.WriteLine("Usage: RssReader.exe [title url]   (with no arguments the log is listed)");
                return 1;
            }
            var setting = ConfigurationManager.ConnectionStrings["RssReader.Properties.Settings.UserLogConnectionString"];
            var connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            connection.ConnectionString = setting.ConnectionString;
            using (var db = new RSSUserLogDataContext(connection)) {
                if (args.Length == 2) {
                    var entry = new RSSLog { rss_title = args[0], rss_url = args[1] };
                    db.RSSLog.InsertOnSubmit(entry);
                    db.SubmitChanges();
                    Console.WriteLine("Logged " + Format(entry));
                }
                else {
                    foreach (var entry in db.RSSLog.OrderBy(r => r.log_id)) {
                        Console.WriteLine(Format(entry));
                    }
                }
            }
            return 0;
        }

        private static string Format(RSSLog entry)
        {
            return entry.log_id + "\t" + entry.rss_title + "\t" + entry.rss_url + "\t" + entry.log_time.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
