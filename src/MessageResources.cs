using System;
using System.Collections.Generic;
using System.IO;

namespace App.Tables
{
    /// <summary>
    /// The language table: texts by id, read from MessageResources.txt beside the program
    /// (one "id&lt;TAB&gt;text" line per text). An id that the file does not hold gives "".
    /// </summary>
    public class MessageResources
    {
        public const string FileName = "MessageResources.txt";

        private readonly Dictionary<int, string> texts = new Dictionary<int, string>();

        public MessageResources() : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName)) { }

        public MessageResources(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                int tab = line.IndexOf('\t');
                int id;
                if (tab > 0 && int.TryParse(line.Substring(0, tab), out id))
                    texts[id] = line.Substring(tab + 1);
            }
        }

        public string GetText(int id)
        {
            string text;
            return texts.TryGetValue(id, out text) ? text : "";
        }
    }
}
