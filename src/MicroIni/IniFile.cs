/*
 * Keeps an INI-style text file in memory as an ordered list of named sections, each holding a
 * sorted key-to-value map. The constructor loads the file at once. SetValue, RemoveKey, AddSection
 * and RemoveSection change only memory until Save rewrites the whole file, and Reload throws away
 * unsaved edits. Section names are stored with their opening and closing delimiter characters, and
 * lookups wrap the requested name the same way and compare upper-cased text. SelectSection,
 * TryReadEntry and AdvanceEntry share a cursor over one section's entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections;

namespace MicroIni
{
    class IniFile
    {

        /// <summary>
        /// Path fixed at construction and used by both LoadFile and Save.
        /// </summary>
        private string nomeFile;
        /// <summary>
        /// The section the cursor walks; LoadFile also uses it as the target for key lines, so
        /// after a load it points at the last header read.
        /// </summary>
        private IniSection sezioneCorrente;
        /// <summary>
        /// Both delimiters come from DataTables, so a section header is any trimmed line that
        /// starts with the first and ends with the second.
        /// </summary>
        private char delimitatoreInIniziale = (char)DataTables.GetIntElement(18);
        private char delimitatoreInFinale = (char)DataTables.GetIntElement(19);
        /// <summary>
        /// Stays -1 until a section is selected, which makes AdvanceEntry return false before
        /// sezioneCorrente is touched.
        /// </summary>
        private int rigaCorrente = -1;
        private string chiaveCorrente = "";
        private string valoreCorrente = "";
        /// <summary>
        /// Duplicate section names can arrive only from a loaded file; SetValue, RemoveKey and the
        /// cursor use the first match, while GetValue moves on to later matches when the key is
        /// missing.
        /// </summary>
        private List<IniSection> m_sezioni = new List<IniSection>();

        public IniFile(string nomeFile)
        {
            this.nomeFile = nomeFile;
            // A missing file leaves the object empty, while errors while reading throw out of the
            // constructor.
            this.LoadFile();
        }
        public void ClearSections()
        {
            // Affects memory only; the file changes only when Save runs.
            m_sezioni.Clear();
        }
        /// <summary>
        /// Does nothing if a section with that name already exists, compared without regard to
        /// case.
        /// </summary>
        public void AddSection(string sezione)
        {
            if (!this.SectionExists(sezione))
            {
                IniSection uSezione = new IniSection();
                uSezione.Name = delimitatoreInIniziale + sezione + delimitatoreInFinale;
                uSezione.Values.Clear();
                m_sezioni.Add(uSezione);
            }
        }
        public string FilePath { get { return nomeFile; } }
        /// <summary>
        /// Hands out the live list, so changes made through it are exactly what Save writes.
        /// </summary>
        public List<IniSection> Sections { get { return m_sezioni; } }
        /// <summary>
        /// The key and value are trimmed before storing, but the section name is not.
        /// </summary>
        public void SetValue(string sezione, string chiave, string valore)
        {
            string uChiave = chiave.Trim();
            string uValore = valore.Trim();
            if (!SectionExists(sezione))
            {
                // bisogna creare la sezione
                AddSection(sezione);
            }


            // The position cannot be -1 here, since the section was just ensured; with duplicate
            // names the first one is updated.
            IniSection uSezione = m_sezioni[this.getPosizioneSezione(sezione)];
            if (uSezione.Values.ContainsKey(uChiave))
            {
                uSezione.Values[uChiave] = uValore;
            }
            else
            {
                uSezione.Values.Add(uChiave, uValore);
            }
        }
        /// <summary>
        /// A missing section, a missing key, a null stored value or an empty stored value all give
        /// valoreDefault. The key is matched as given, untrimmed and case-sensitive. Because the
        /// result is trimmed, valoreDefault must not be null. Example: a stored "" with default " 5
        /// " returns "5".
        /// </summary>
        public string GetValue(string sezione, string chiave, string valoreDefault)
        {
            string valore = valoreDefault;
            foreach (IniSection riga in m_sezioni)
            {
                // Section names compare without regard to case, as in SectionExists and
                // getPosizioneSezione.
                if (riga.Name.ToUpper() == (delimitatoreInIniziale + sezione + delimitatoreInFinale).ToUpper())
                {
                    try
                    {
                        // A missing key throws KeyNotFoundException, which is caught below, and
                        // the loop goes on to any later section with the same name.
                        valore = riga.Values[chiave].ToString();
                        break;
                    }
                    catch
                    {
                        valore = valoreDefault;
                    }
                }
            }
            if (valore == "") { valore = valoreDefault; }
            return valore.Trim();
        }
        /// <summary>
        /// The key is trimmed to match how SetValue stored it; an unknown section or key is
        /// ignored.
        /// </summary>
        public void RemoveKey(string sezione, string chiave)
        {
            IniSection uSezione;
            chiave = chiave.Trim();

            if (this.SectionExists(sezione))
            {
                uSezione = m_sezioni[this.getPosizioneSezione(sezione)];
                if (uSezione.Values.ContainsKey(chiave))
                {
                    uSezione.Values.Remove(chiave);
                }
            }
        }
        public bool Save()
        {
            return this.salvaSezioni();
        }
        /// <summary>
        /// LoadFile clears every in-memory section first, so unsaved edits are lost.
        /// </summary>
        public bool Reload()
        {
            return this.LoadFile();
        }
        /// <summary>
        /// Reads the entry at rigaCorrente and then moves past it. After SelectSection, the first
        /// call yields the first key. After TryReadEntry, which reads index 0 without moving, the
        /// first call yields that same key again.
        /// </summary>
        public bool AdvanceEntry()
        {
            // se sono fuori dall'array torna false, altrimenti true
            if (rigaCorrente < 0 || rigaCorrente >= sezioneCorrente.Values.Count)
            {
                return false;
            }
            // A SortedList's Keys come in sorted key order, not in the order they appeared in the
            // file.
            chiaveCorrente = sezioneCorrente.Values.Keys[rigaCorrente];
            valoreCorrente = sezioneCorrente.Values[chiaveCorrente].ToString();
            rigaCorrente++;
            return true;
        }
        /// <summary>
        /// Removes only the first section whose name matches.
        /// </summary>
        public void RemoveSection(string sezione)
        {
            if (this.SectionExists(sezione))
            {
                IniSection uSezione = Sections[this.getPosizioneSezione(sezione)];
                Sections.Remove(uSezione);
            }
        }
        /// <summary>
        /// Selects the section and reads its first entry without moving the row. An empty section
        /// stays selected but returns false, because Keys[0] throws.
        /// </summary>
        public bool TryReadEntry(string sezione)
        {
            bool valoreTrovato = false;
            if (SelectSection(sezione))
            {
                rigaCorrente = 0;
                try
                {
                    chiaveCorrente = sezioneCorrente.Values.Keys[rigaCorrente];
                    valoreCorrente = sezioneCorrente.Values[chiaveCorrente].ToString();
                    valoreTrovato = true;
                }
                catch
                { }
            }
            return valoreTrovato;
        }
        public string CurrentKey { get { return chiaveCorrente; } }
        public string CurrentValue { get { return valoreCorrente; } }
        public bool LoadFile()
        {
            // Returns false only when the file does not exist; read errors propagate once the
            // finally block disposes the reader.
            bool successo = false;
            m_sezioni.Clear();

            if (File.Exists(nomeFile))
            {
                // The true argument lets the reader detect the encoding from a byte-order mark,
                // matching the UTF-16 file that salvaFile writes.
                StreamReader sr = new StreamReader(nomeFile, true);
                try
                {
                    string rigaLetta;

                    while (!sr.EndOfStream)
                    {
                        rigaLetta = sr.ReadLine().Trim();

                        // se inizia per delimitatoreIniziale allora è una riga "sezione"
                        if (rigaLetta.StartsWith(this.delimitatoreInIniziale.ToString()) && rigaLetta.EndsWith(this.delimitatoreInFinale.ToString()))
                        {
                            IniSection nuovaSezione = new IniSection();

                            // eseguo assegnazione del riferimento
                            sezioneCorrente = nuovaSezione;

                            nuovaSezione.Values.Clear();
                            // The header keeps its delimiters, so Save can write it back
                            // unchanged.
                            nuovaSezione.Name = rigaLetta;
                            m_sezioni.Add(nuovaSezione);
                        }
                        else
                        {
                            // Key lines split at the first separator. IndexOf > 0 skips lines with
                            // no separator or with an empty key. Example: with separator S,
                            // "aSbSc" gives key "a" and value "bSc".
                            char separatore = (char)DataTables.GetIntElement(30);
                            if (rigaLetta.IndexOf(separatore) > 0)
                            {
                                string chiave = rigaLetta.Substring(0, rigaLetta.IndexOf(separatore)).Trim();
                                string valore = rigaLetta.Substring(rigaLetta.IndexOf(separatore) + 1).Trim();

                                try
                                {
                                    // Before any header, sezioneCorrente is null or points to a
                                    // section from before the clear, so IndexOf gives -1, the
                                    // indexer throws, and the catch drops the line. A repeated key
                                    // makes Add throw, so its first value wins.
                                    m_sezioni[m_sezioni.IndexOf(sezioneCorrente)].Values.Add(chiave, valore);
                                }
                                catch
                                { }
                            }
                        }
                    }
                    sr.Close();
                    successo = true;
                }
                finally { if (sr != null) sr.Dispose(); }
            }
            return successo;
        }
        public bool SectionExists(string sezione)
        {
            bool trovata = false;
            foreach (IniSection myRow in m_sezioni)
            {
                string mySez = this.delimitatoreInIniziale + sezione + this.delimitatoreInFinale;
                if (myRow.Name.ToUpper() == mySez.ToUpper())
                { trovata = true; break; }
            }
            return trovata;
        }
        /// <summary>
        /// The key is compared as given, neither trimmed nor case-folded.
        /// </summary>
        public bool KeyExists(string sezione, string chiave)
        {
            bool valoreTrovato = false;
            if (this.SectionExists(sezione))
            {
                if (m_sezioni[getPosizioneSezione(sezione)].Values.ContainsKey(chiave))
                { valoreTrovato = true; }
            }
            return valoreTrovato;
        }
        /// <summary>
        /// Returns the index of the first stored name that equals the wrapped name ignoring case,
        /// or -1.
        /// </summary>
        private int getPosizioneSezione(string sezione)
        {
            int posizione = -1;

            for (int i = 0; i <= m_sezioni.Count - 1; i++)
            {
                string mySez = this.delimitatoreInIniziale + sezione + this.delimitatoreInFinale;
                if (m_sezioni[i].Name.ToUpper() == mySez.ToUpper())
                {
                    posizione = i;
                    break;
                }
            }

            return posizione;
        }
        /// <summary>
        /// Turns the zero-based index into a one-based position, keeping -1 for an absent section.
        /// </summary>
        private int getPosizioneInLista(string sezione)
        {
            int posizione = getPosizioneSezione(sezione);
            if (posizione >= 0 && posizione < m_sezioni.Count)
            {
                return posizione + 1;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Name includes the delimiters, and ToString returns it, so a section shows as its header
        /// line.
        /// </summary>
        public class IniSection
        {

            public IniSection()
            {

            }

            public override string ToString()
            {
                return this.Name;
            }

            public string Name = "";
            /// <summary>
            /// LoadFile and SetValue store strings here; Save writes each value through ToString.
            /// </summary>
            public SortedList<string, object> Values = new SortedList<string, object>();
        }

        /// <summary>
        /// Clears the current key and value even when the section is missing, and in that case
        /// leaves the previous section and row in place.
        /// </summary>
        public bool SelectSection(string sezione)
        {
            int posizione = this.getPosizioneSezione(sezione);
            chiaveCorrente = valoreCorrente = "";
            if (posizione < 0)
            {
                return false;
            }

            rigaCorrente = 0;
            sezioneCorrente = m_sezioni[posizione];
            return true;
        }

        /// <summary>
        /// Only what LoadFile kept or callers added is written, so lines that LoadFile skipped are
        /// gone after Save, and keys come out in sorted order.
        /// </summary>
        private bool salvaSezioni()
        {
            bool successo = false;

            try
            {
                string testo = "";
                foreach (IniSection sezione in m_sezioni)
                {
                    // Each header and each entry line ends with the two characters from DataTables
                    // entries 38 and 21.
                    testo = testo + sezione.Name + (char)DataTables.GetIntElement(38) + (char)DataTables.GetIntElement(21);
                    foreach (KeyValuePair<string, object> coppia in sezione.Values)
                    {
                        // Key and value are joined with a resource string rather than the
                        // DataTables character that LoadFile splits on; a null value throws, and
                        // Save returns false.
                        testo = testo + coppia.Key + ResourceStrings.GetString(18223) + coppia.Value.ToString() + (char)DataTables.GetIntElement(38) + (char)DataTables.GetIntElement(21);
                    }
                }
                // Trim removes whitespace only at the two ends of the whole text.
                testo = testo.Trim();
                successo = this.salvaFile(nomeFile, testo);
            }
            catch
            {
                successo = false;
            }

            return successo;
        }

        /// <summary>
        /// Returns the whole file text, or an empty string when the file is missing.
        /// </summary>
        private string leggiTesto(string nomeFile)
        {
            string testo = "";

            if (File.Exists(nomeFile))
            {
                StreamReader objReader = new StreamReader(nomeFile, true);
                try
                {
                    testo = objReader.ReadToEnd();
                    objReader.Close();
                }
                finally { if (objReader != null) objReader.Dispose(); }
            }

            return testo;
        }

        /// <summary>
        /// Replaces the file with the text, written as UTF-16 through Encoding.Unicode with its
        /// byte-order mark; any exception makes it return false.
        /// </summary>
        private bool salvaFile(string nomeFile, string testo)
        {
            bool successo = false;

            try
            {
                if (File.Exists(nomeFile))
                {
                    File.Delete(nomeFile);
                }

                StreamWriter objWriter = new StreamWriter(nomeFile, false, Encoding.Unicode);
                try
                {
                    objWriter.Write(testo);
                    objWriter.Close();
                }
                finally { if (objWriter != null) objWriter.Dispose(); }

                successo = true;
            }
            catch
            {
                successo = false;
            }

            return successo;
        }
        /// <summary>
        /// Moves a file by copying and then deleting, overwriting any destination. Returns false
        /// when the source is missing or any step throws.
        /// </summary>
        private bool spostaFile(string fileSorgente, string fileDestinazione)
        {
            bool successo = false;

            try
            {
                if (File.Exists(fileSorgente))
                {
                    if (File.Exists(fileDestinazione))
                    {
                        File.Delete(fileDestinazione);
                    }
                    File.Copy(fileSorgente, fileDestinazione);
                    File.Delete(fileSorgente);
                    successo = true;
                }
            }
            catch
            {
                successo = false;
            }

            return successo;
        }
    }
}
