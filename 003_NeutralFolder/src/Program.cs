/*
 * Copies every file listed under "tasks" in settings.json from each command-line name's download
 * folder into the tasks folder, printing each one.
 */
using System;
using System.IO;
using System.Web.Script.Serialization;

namespace Neutral_Folder
{
    partial class Program
    {
        /// <summary>
        /// Filled by Main before any copying starts.
        /// </summary>
        public static dynamic json;

        static void Main(string[] args)
        {
            json = new JavaScriptSerializer().Deserialize<dynamic>(File.ReadAllText("settings.json"));
            foreach(string name in args)
            {
                GetScheduledTask(name);
            }
        }

        public static string IsThisBatch(string file)
        {
            return file.ToLower().EndsWith(".bat") ? " (batch file)" : "";
        }

        public static void GetScheduledTask(string name)
        {
            foreach(string file in json["tasks"].Values)
            {
                Console.WriteLine("tasks\\" + name + "\\" + file + IsThisBatch(file));
                // Paths are joined by plain concatenation, so pathDownload and pathTasks need a
                // trailing separator; true overwrites existing files.
                File.Copy(json["pathDownload"] + name + "\\" + file, json["pathTasks"] + file, true);
            }
        }
    }
}
