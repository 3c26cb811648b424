/*
 * Loads a text file made of bracketed section headers and "name = value" entries into an ordered
 * list of Section objects, lets callers add, insert, replace, remove or edit sections by name, and
 * writes the list back out. Parsing is split three ways: this class finds header lines, Section
 * turns its lines into entries, and SectionEntry holds each entry's value lines. Name lookups
 * ignore case and stop at the first match, so section order decides which section a name refers
 * to.
 */
using System;
using System.Windows.Forms;

using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceEditorCIP.LocalAdapter
{
    public class EDSEditor
    {
        /// <summary>
        /// Lines before the first header belong to no section and are dropped. Each header starts a
        /// new Section, and the lines gathered since the previous header are handed to that
        /// previous section before the switch.
        /// </summary>
        public EDSEditor(String FilePath)
        {
            LList<String> lines = AuthFile.ReadAllLines(FilePath).ToLList();
            Section section = null;
            LList<String> sectionLines = new LList<String>();
            _sections = new LList<Section>();

            foreach (String line in lines)
            {
                Section tmpSection = Section.Parse(line);
                if (tmpSection != null)
                {
                    if (section != null)
                    {
                        section.AddContent(sectionLines);
                        // The shared buffer can be cleared because Section.AddContent turns the
                        // lines into entries at once instead of keeping the list.
                        sectionLines.Clear();
                    }
                    section = tmpSection;
                    _sections.Add(section);
                }
                else
                {
                    if (section != null)
                    {
                        sectionLines.Add(line);
                    }
                }
            }
            // The last section has no following header to flush its lines, so they are handed over
            // here.
            if (section != null)
            {
                section.AddContent(sectionLines);
            }
        }

        /// <summary>
        /// Duplicate names are not checked: a second section with the same name is kept, and
        /// lookups by name only ever find the first one.
        /// </summary>
        public Boolean AddSection(Section section)
        {
            _sections.Add(section);
            return true;
        }

        public Boolean RemoveSection(String Name)
        {
            Boolean retVal = false;
            int index = IndexOf(Name);
            if (index >= 0)
            {
                _sections.RemoveAt(index);
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Only a negative index is rejected here; an index past the end is left to the list's own
        /// Insert.
        /// </summary>
        public Boolean InsertSection(int index, Section section)
        {
            Boolean retVal = false;
            if (index >= 0)
            {
                _sections.Insert(index, section);
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Matching ignores case under the invariant culture and returns the first match, or -1,
        /// which RemoveSection and ReplaceSection treat as "not found".
        /// </summary>
        public int IndexOf(String Name)
        {
            return _sections.FindIndex(item => { return item.Name.Equals(Name, StringComparison.InvariantCultureIgnoreCase); });
        }

        public Boolean ReplaceSection(String Name, Section section)
        {
            Boolean retVal = false;
            int index = IndexOf(Name);
            if (index >= 0)
            {
                _sections[index] = section;
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// The existing file is deleted before the new content is built, so a failure after that
        /// point leaves no file and returns false. Output is a '$' comment line naming the product,
        /// a blank line, then each section's text, which already ends with a line break and so
        /// leaves a blank line between sections.
        /// </summary>
        public Boolean Write(String FilePath)
        {
            Boolean retVal = true;
            try
            {
                if (AuthFile.Exists(FilePath))
                {
                    AuthFile.Delete(FilePath);
                }

                LList<String> lines = new LList<string>();

                lines.Add(String.Format(
                  "$Generated with {0} {1}",
                  Application.ProductName,
                  Application.ProductVersion));

                lines.Add(String.Empty);

                _sections.ForEach(section =>
                {
                    lines.AddRange(new LList<String>() { section.ToString() });
                });

                AuthFile.WriteAllLines(FilePath, lines);
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Function to forward setting of entries in a specified section to the section class.
        /// </summary>
        /// <param name="SectionName">The name of a section to be modified.</param>
        /// <param name="EntryName">The name of an entry in the section.</param>
        /// <param name="Value">The value of an entry in a section.</param>
        public void SetSectionEntry(String SectionName, String EntryName, String Value)
        {
            // A missing section is appended at the end, so an entry for an unknown section still
            // reaches the written file.
            Section sec = GetSection(SectionName);
            if (sec == null)
            {
                sec = new Section();
                sec.Name = SectionName;
                _sections.Add(sec);
            }
            sec.SetEntry(EntryName, Value);
        }

        /// <summary>
        /// Function to get a section from the Section structure.
        /// </summary>
        /// <param name="Name">Name of the section to retrieve.</param>
        /// <returns>Reference to the section found, or null if not found.</returns>
        public Section GetSection(String Name)
        {
            return _sections.Find(section =>
            {
                return section.Name.Equals(Name, StringComparison.InvariantCultureIgnoreCase);
            });
        }

        private LList<Section> _sections;
    }
}
