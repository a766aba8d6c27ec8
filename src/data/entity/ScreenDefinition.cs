/*
 * Reads a screen's XML definition from the Screens folder under the application base directory and
 * keeps it in a static per-form cache, so every later load of the same form ID returns the same
 * shared instance. The root's id and key attributes, each script's text, each grid's columns and
 * search script ID, and the event elements are copied into public tables. getScript, getEvent and
 * getTriggeredEvents then look things up in those tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace torrelio.data.entity
{
    /// <summary>
    /// 画面定義（Screens/画面ID.xml）：SQLスクリプト、グリッドの列、フォームイベント
    /// </summary>
    public class ScreenDefinition
    {
        /// <summary>
        /// Maps form ID to the loaded definition and is shared by all callers. The shown code never
        /// empties it, so a definition file is read at most once per process.
        /// </summary>
        private static Hashtable cache = new Hashtable();

        public string id;
        /// <summary>レコードのキー項目</summary>
        public string key;
        public Hashtable scripts = new Hashtable();
        /// <summary>グリッドID → GridColumn の一覧</summary>
        public Hashtable grids = new Hashtable();
        /// <summary>グリッドID → search() で読むスクリプトID</summary>
        public Hashtable gridSearch = new Hashtable();
        public List<XmlElement> events = new List<XmlElement>();

        public class GridColumn
        {
            public string id;
            public string title;
            public int width;
            /// <summary>text / money / check</summary>
            public string kind;
            public bool readOnly;
        }

        public static ScreenDefinition load(string formId)
        {
            ScreenDefinition def = (ScreenDefinition)cache[formId];
            if (def != null) return def;
            def = new ScreenDefinition();
            XmlDocument doc = new XmlDocument();
            // A missing file or malformed XML makes the load throw before anything is cached.
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Screens", formId + ".xml"));
            XmlElement root = doc.DocumentElement;
            def.id = root.GetAttribute("id");
            def.key = root.GetAttribute("key");
            foreach (XmlElement e in root.SelectNodes("script"))
            {
                def.scripts[e.GetAttribute("id")] = e.InnerText;
            }
            foreach (XmlElement g in root.SelectNodes("grid"))
            {
                List<GridColumn> cols = new List<GridColumn>();
                foreach (XmlElement c in g.SelectNodes("column"))
                {
                    GridColumn col = new GridColumn();
                    col.id = c.GetAttribute("id");
                    col.title = c.GetAttribute("title");
                    // width must be an integer: an empty or missing width attribute makes
                    // int.Parse throw, and the whole load fails.
                    col.width = int.Parse(c.GetAttribute("width"));
                    col.kind = c.GetAttribute("kind");
                    // Only the exact string "1" marks a column read-only.
                    col.readOnly = "1".Equals(c.GetAttribute("readonly"));
                    cols.Add(col);
                }
                def.grids[g.GetAttribute("id")] = cols;
                def.gridSearch[g.GetAttribute("id")] = g.GetAttribute("search");
            }
            foreach (XmlElement e in root.SelectNodes("event"))
            {
                def.events.Add(e);
            }
            cache[formId] = def;
            return def;
        }

        public string getScript(string scriptId)
        {
            string sql = (string)scripts[scriptId];
            // An unknown script ID fails loudly here, naming the screen and the script instead of
            // returning null.
            if (sql == null) throw new ArgumentException(id + ": no script " + scriptId);
            return sql;
        }

        public XmlElement getEvent(string eventId)
        {
            return events.Find(e => e.GetAttribute("id") == eventId);
        }

        /// <summary>trigger が項目ID（グリッドは grid.列）に一致するイベント</summary>
        public List<XmlElement> getTriggeredEvents(string trigger)
        {
            // trigger is a comma-separated list matched item by item with no trimming, so "a,b"
            // fires for "b" but "a, b" does not.
            return events.FindAll(e => Array.IndexOf(e.GetAttribute("trigger").Split(','), trigger) >= 0);
        }
    }
}
