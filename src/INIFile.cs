/*
 * Stores and reads key=value settings grouped under [section] headers in a text file, and loads
 * the whole file again on every call. Write finds the section header regardless of case. It then
 * replaces the first matching key inside that section, or inserts a new key before the next
 * header, or adds a new section at the end, and rewrites the file. Read scans lines in order and
 * returns the trimmed value of the first match, or an empty string when the file, section or key
 * is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace program
{
    /// <summary>
    /// Reads and writes the [section] key=value lines of config.ini in managed code.
    /// </summary>
    public class INIFile
    {
        public string path;

        public INIFile(string INIPath)
        {
            path = INIPath;
        }

        public void Write(string Section, string Key, string Value)
        {
            List<string> linie = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int sekcja = linie.FindIndex(l => l.Trim().Equals("[" + Section + "]", StringComparison.OrdinalIgnoreCase));
            if (sekcja < 0)
            {
                linie.Add("[" + Section + "]");
                linie.Add(Key + "=" + Value);
            }
            else
            {
                int koniec = sekcja + 1;
                // A section ends at the next line starting with "[" or at the end of the file, so
                // koniec becomes the insertion point: with the header at 0, keys at 1–2 and the
                // next header at 3, a new key goes in at 3.
                while (koniec < linie.Count && !linie[koniec].Trim().StartsWith("["))
                {
                    if (linie[koniec].Split('=')[0].Trim().Equals(Key, StringComparison.OrdinalIgnoreCase))
                    {
                        linie[koniec] = Key + "=" + Value;
                        File.WriteAllLines(path, linie);
                        return;
                    }
                    koniec++;
                }
                linie.Insert(koniec, Key + "=" + Value);
            }
            File.WriteAllLines(path, linie);
        }

        public string Read(string Section, string Key)
        {
            if (!File.Exists(path)) return "";
            bool wSekcji = false;
            foreach (string linia in File.ReadAllLines(path))
            {
                string l = linia.Trim();
                if (l.StartsWith("["))
                {
                    // Every header resets wSekcji, so keys under a different later section never
                    // match.
                    wSekcji = l.Equals("[" + Section + "]", StringComparison.OrdinalIgnoreCase);
                }
                else if (wSekcji && l.Contains("=") && l.Substring(0, l.IndexOf('=')).Trim().Equals(Key, StringComparison.OrdinalIgnoreCase))
                {
                    // The value is everything after the first '=', so a value may itself contain
                    // '='.
                    return l.Substring(l.IndexOf('=') + 1).Trim();
                }
            }
            return "";
        }
    }
}
