// Stand-in for the Lotus Notes / Domino COM interop (Interop.Domino, part of the Notes client, which is not here):
// a session that opens once initialized and databases that keep what they are given in a text file at their path.
// Relative database paths are taken under the Notes data folder: OLMWIZARD_NOTES_DATA, else a folder in the temp dir.
using System;
using System.Collections.Generic;
using System.IO;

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
        private readonly List<string> acl = new List<string>();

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
            acl.RemoveAll(line => line.StartsWith(name + "=", StringComparison.OrdinalIgnoreCase));
            acl.Add(name + "=" + level);
            Save();
        }

        internal void Save()
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            Directory.CreateDirectory(folder);
            var lines = new List<string>();
            lines.Add("NotesDatabase stand-in");
            lines.Add("Server: " + server);
            lines.Add("Template: " + (template ?? string.Empty));
            foreach (string entry in acl)
            {
                lines.Add("ACL: " + entry);
            }
            File.WriteAllLines(FilePath, lines);
        }

        private static string DataFolder()
        {
            string folder = Environment.GetEnvironmentVariable("OLMWIZARD_NOTES_DATA");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Path.GetTempPath(), "OLMWizardNotesData");
            }
            return folder;
        }
    }
}
