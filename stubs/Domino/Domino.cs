// Stand-in for the Lotus Notes / Domino COM interop (Interop.Domino, part of the Notes client, which is not here).
// Notes counts as installed when OLMWIZARD_NOTES_DATA names an existing folder, its data folder (where relative
// database paths are taken); else Initialize fails, as it does with no Notes. A database is a file at its path of
// XML elements appended as they are given: <database>, then <acl>, saved <document>s (<item>s, <richtext> with its
// <text> and base64 <attachment>s, the note id) and <folderentry>s (folder name, note id). Read back by folder:
// Views holds one folder view per folder name, its documents in the order they were put in it (each at its last save).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Domino
{
    public enum ACLLEVEL
    {
        ACLLEVEL_NOACCESS = 0,
        ACLLEVEL_DEPOSITOR = 1,
        ACLLEVEL_READER = 2,
        ACLLEVEL_AUTHOR = 3,
        ACLLEVEL_EDITOR = 4,
        ACLLEVEL_DESIGNER = 5,
        ACLLEVEL_MANAGER = 6
    }

    public class NotesSession
    {
        private bool initialized;

        public void Initialize(string password)
        {
            if (!Directory.Exists(NotesDatabase.DataFolder()))
            {
                throw new InvalidOperationException("Lotus Notes is not installed here: no Notes data folder (OLMWIZARD_NOTES_DATA).");
            }
            initialized = true;
        }

        public string NotesVersion
        {
            get
            {
                CheckInitialized();
                return "Release 9.0.1";
            }
        }

        public NotesDatabase GetDatabase(string server, string dbfile, bool createOnFail)
        {
            CheckInitialized();
            var database = new NotesDatabase(server, dbfile, null);
            if (!File.Exists(database.FilePath))
            {
                if (!createOnFail)
                {
                    throw new FileNotFoundException("Database not found", database.FilePath);
                }
                database.Save();
            }
            return database;
        }

        private void CheckInitialized()
        {
            if (!initialized)
            {
                throw new InvalidOperationException("The Notes session is not initialized.");
            }
        }
    }

    public class NotesDatabase
    {
        private readonly string server;
        private readonly string template;
        private int notes;

        internal NotesDatabase(string server, string dbfile, string template)
        {
            this.server = server ?? string.Empty;
            this.template = template;
            FilePath = Path.IsPathRooted(dbfile) ? dbfile : Path.Combine(DataFolder(), dbfile);
        }

        internal string FilePath { get; }

        public NotesDatabase CreateFromTemplate(string server, string dbfile, bool inherit, int maxsize)
        {
            var database = new NotesDatabase(server, dbfile, FilePath);
            if (File.Exists(database.FilePath))
            {
                throw new IOException("Database already exists: " + database.FilePath);
            }
            database.Save();
            return database;
        }

        public void GrantAccess(string name, ACLLEVEL level)
        {
            Append(new XElement("acl", new XAttribute("name", name), new XAttribute("level", level)));
        }

        public NotesDocument CreateDocument()
        {
            return new NotesDocument(this);
        }

        public object Views
        {
            get
            {
                XElement file = XElement.Parse("<nsf>" + File.ReadAllText(FilePath) + "</nsf>");
                var documents = file.Elements("document").GroupBy(d => (string)d.Attribute("noteid")).ToDictionary(g => g.Key, g => g.Last());
                return file.Elements("folderentry").GroupBy(e => (string)e.Attribute("folder"))
                    .Select(g => (object)new NotesView(this, g.Key, g.Select(e => documents[(string)e.Attribute("noteid")]).ToList())).ToArray();
            }
        }

        internal void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllText(FilePath, string.Empty);
            Append(new XElement("database", new XAttribute("server", server), new XAttribute("template", template ?? string.Empty)));
        }

        internal void Append(XElement element)
        {
            File.AppendAllText(FilePath, element + Environment.NewLine);
        }

        // Numbered on from the documents the file holds (saved by an earlier opening).
        internal int NewNoteId()
        {
            if (notes == 0)
                notes = File.ReadLines(FilePath).Count(line => line.StartsWith("<document", StringComparison.Ordinal));
            return ++notes;
        }

        internal static string DataFolder()
        {
            return Environment.GetEnvironmentVariable("OLMWIZARD_NOTES_DATA") ?? string.Empty;
        }
    }

    public enum EMBED_TYPE
    {
        EMBED_ATTACHMENT = 1454
    }

    public class NotesView
    {
        private readonly NotesDatabase database;
        private readonly List<XElement> documents;

        internal NotesView(NotesDatabase database, string name, List<XElement> documents)
        {
            this.database = database;
            Name = name;
            this.documents = documents;
        }

        public string Name { get; }
        public bool IsFolder => true;

        public NotesDocument GetFirstDocument() => Document(0);

        // null after the last.
        public NotesDocument GetNextDocument(NotesDocument document) => Document(documents.IndexOf(document.Element) + 1);

        private NotesDocument Document(int index) => index < documents.Count ? new NotesDocument(database, documents[index]) : null;
    }

    public class NotesDocument
    {
        private readonly NotesDatabase database;
        private readonly XElement element = new XElement("document");
        private int noteId;

        internal NotesDocument(NotesDatabase database)
        {
            this.database = database;
        }

        internal NotesDocument(NotesDatabase database, XElement element)
        {
            this.database = database;
            this.element = element;
            noteId = (int)element.Attribute("noteid");
        }

        internal XElement Element => element;

        // The item's values (one here), as an array.
        public object GetItemValue(string name)
        {
            return element.Elements("item").Where(item => (string)item.Attribute("name") == name).Select(item => (object)item.Value).ToArray();
        }

        // A rich text item, or null.
        public object GetFirstItem(string name)
        {
            XElement item = element.Elements("richtext").FirstOrDefault(i => (string)i.Attribute("name") == name);
            return item == null ? null : new NotesRichTextItem(item);
        }

        public void ReplaceItemValue(string name, object value)
        {
            element.Elements().Where(item => (string)item.Attribute("name") == name).Remove();
            element.Add(new XElement("item", new XAttribute("name", name), value));
        }

        public NotesRichTextItem CreateRichTextItem(string name)
        {
            var item = new XElement("richtext", new XAttribute("name", name));
            element.Add(item);
            return new NotesRichTextItem(item);
        }

        public bool Save(bool force, bool createResponse)
        {
            if (noteId == 0)
            {
                noteId = database.NewNoteId();
            }
            element.SetAttributeValue("noteid", noteId);
            database.Append(element);
            return true;
        }

        public void PutInFolder(string name, bool createOnFail)
        {
            database.Append(new XElement("folderentry", new XAttribute("folder", name), new XAttribute("noteid", noteId)));
        }
    }

    public class NotesRichTextItem
    {
        private readonly XElement element;

        internal NotesRichTextItem(XElement element)
        {
            this.element = element;
        }

        public void AppendText(string text)
        {
            element.Add(new XElement("text", text));
        }

        public string GetUnformattedText()
        {
            return string.Join(Environment.NewLine, element.Elements("text").Select(text => text.Value));
        }

        public object EmbeddedObjects
        {
            get { return element.Elements("attachment").Select(attachment => (object)new NotesEmbeddedObject(attachment)).ToArray(); }
        }

        // An attachment takes the source file's name, as in Notes.
        public void EmbedObject(EMBED_TYPE type, string className, string source, string name)
        {
            element.Add(new XElement("attachment", new XAttribute("name", Path.GetFileName(source)), Convert.ToBase64String(File.ReadAllBytes(source))));
        }
    }

    public class NotesEmbeddedObject
    {
        private readonly XElement element;

        internal NotesEmbeddedObject(XElement element)
        {
            this.element = element;
        }

        public string Name => (string)element.Attribute("name");

        public void ExtractFile(string path)
        {
            File.WriteAllBytes(path, Convert.FromBase64String(element.Value));
        }
    }
}
