using System;
using System.IO;

namespace Neutral_Folder
{
    partial class Program
    {
        public static dynamic json;

        public static void GetScheduledTask(string name)
        {
            foreach(string file in json["tasks"].Values)
            {
                Console.WriteLine("tasks\\" + name + "\\" + file + IsThisBatch(file));
                // Both configured paths must end in a separator; existing targets are overwritten.
                File.Copy(json["pathDownload"] + name + "\\" + file, json["pathTasks"] + file, true);
            }
        }
    }
}
