// Stand-in for IKVM's java.util, java.util.prefs and java.text: dates on System.DateTime, and
// preferences kept in a small file per node under the user's application-data folder.
namespace java.util
{
    using global::System;

    public interface EventListener
    {
    }

    public class Date : java.lang.Object
    {
        internal readonly DateTime time;

        internal Date(DateTime time)
        {
            this.time = time;
        }
    }

    public class Calendar : java.lang.Object
    {
        private DateTime time = DateTime.Now;

        public static Calendar getInstance() => new Calendar();

        public bool before(object when) => when is Calendar c && this.time < c.time;

        public bool after(object when) => when is Calendar c && this.time > c.time;

        public Date getTime() => new Date(this.time);

        public void setTime(Date date) => this.time = date.time;
    }
}

namespace java.util.prefs
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.IO;
    using global::System.Linq;

    /// <summary>
    /// One node: its keys live in java-prefs/&lt;path&gt;/prefs.txt under the application-data
    /// folder, one escaped key=value a line; put writes the file at once.
    /// </summary>
    public class Preferences : java.lang.Object
    {
        private readonly string path;

        private readonly string file;

        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        private Preferences(string path)
        {
            this.path = path;
            this.file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "java-prefs" + path, "prefs.txt");
            if (File.Exists(this.file))
            {
                foreach (string[] pair in File.ReadAllLines(this.file).Select(line => line.Split('=')))
                {
                    this.values[Uri.UnescapeDataString(pair[0])] = Uri.UnescapeDataString(pair[1]);
                }
            }
        }

        public static Preferences userRoot() => new Preferences("");

        /// <summary>
        /// Each call gives a new node that reads the file once, whereas Java gives the same node
        /// for a path; put writes the file from that node's own keys.
        /// </summary>
        public Preferences node(string pathName) => new Preferences(pathName.StartsWith("/") ? pathName : this.path + "/" + pathName);

        public string get(string key, string def) => this.values.TryGetValue(key, out string value) ? value : def;

        public void put(string key, string value)
        {
            this.values[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(this.file));
            File.WriteAllLines(this.file, this.values.Select(pair => Uri.EscapeDataString(pair.Key) + "=" + Uri.EscapeDataString(pair.Value)));
        }
    }
}

namespace java.text
{
    using global::System;
    using global::System.Globalization;
    using global::java.util;

    public class SimpleDateFormat : java.lang.Object
    {
        private readonly string pattern;

        public SimpleDateFormat(string pattern)
        {
            this.pattern = pattern;
        }

        /// <summary>
        /// TryParseExact needs the whole string to match the pattern, whereas Java's parse is
        /// lenient by default and ignores text after the date.
        /// </summary>
        public Date parse(string source) => DateTime.TryParseExact(source, this.pattern, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime time)
            ? new Date(time)
            : throw new ParseException("Unparseable date: \"" + source + "\"", 0);

        public string format(Date date) => date.time.ToString(this.pattern, CultureInfo.InvariantCulture);
    }

    public class ParseException : java.lang.Exception
    {
        public ParseException(string s, int errorOffset) : base(s)
        {
        }
    }
}
