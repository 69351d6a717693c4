/*
 * Keeps two separate counts, primary and secondary, for each accepted word, and judges whether a
 * word's count is high relative to the average. An accepted word has at least two characters and
 * starts with a CJK unified ideograph. A Hashtable index maps each word to the same entry object
 * held in the statistics list, so lookups and increments act on one shared object. Load or Reset
 * must run before words are added, because only they create the statistics object.
 */
namespace StringDictionaries
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using tPiZEqCA66dHNj0yEK;
    using MU6dfHRoYI8yCJy525;

    internal class StringDictionary
    {
        /// <summary>
        /// C1duIjeJRB sums NwMu2eDWV1 over all entries, and wJAu70VSf5 counts the entries where it
        /// is above zero; gcOuEupjqk and uTeuXasj1v do the same for LrVuvlE3wD.
        /// </summary>
        private TdOQiLAaHUdiuK5EI2 statistics;
        /// <summary>
        /// The index is not saved; Load rebuilds it from the entry list.
        /// </summary>
        private Hashtable index;

        public StringDictionary()
        {
            this.index = new Hashtable();
        }

        public void Reset()
        {
            this.index = new Hashtable();
            this.statistics = new TdOQiLAaHUdiuK5EI2();
        }

        public void Save(string path)
        {
            Stream stream = (Stream) KTDictSeg.General.CSerialization.SerializeBinary(this.statistics);
            // Rewinds the serialized stream to its start before handing it to the writer.
            stream.Position = 0L;
            KTDictSeg.General.CFile.WriteStream(path, (MemoryStream) stream);
        }

        public void Load(string path)
        {
            try
            {
                List<atGF1CrH3RcdcReUI0> list = new List<atGF1CrH3RcdcReUI0>();
                if (!File.Exists(path))
                {
                    // A missing file gives an empty dictionary instead of an error.
                    this.Reset();
                    return;
                }
                Stream stream = (Stream) KTDictSeg.General.CFile.ReadFileToStream(path);
                stream.Position = 0L;
                object obj2;
                KTDictSeg.General.CSerialization.DeserializeBinary(stream, out obj2);
                this.statistics = (TdOQiLAaHUdiuK5EI2) obj2;
                // The stored totals are dropped and recomputed from the entries kept below, so
                // they match the filtered list.
                this.statistics.gcOuEupjqk = 0L;
                this.statistics.uTeuXasj1v = 0;
                this.statistics.C1duIjeJRB = 0L;
                this.statistics.wJAu70VSf5 = 0;
                foreach (atGF1CrH3RcdcReUI0 entry in this.statistics.iXsuPjRahn)
                {
                    // Entries that fail the word test are removed from the list.
                    if (!IsChineseWord((string) entry.tk6uOSHpHg))
                    {
                        continue;
                    }
                    list.Add(entry);
                    if (entry.LrVuvlE3wD > 0L)
                    {
                        this.statistics.gcOuEupjqk += entry.LrVuvlE3wD;
                        this.statistics.uTeuXasj1v++;
                    }
                    if (entry.NwMu2eDWV1 > 0L)
                    {
                        this.statistics.C1duIjeJRB += entry.NwMu2eDWV1;
                        this.statistics.wJAu70VSf5++;
                    }
                }
                this.statistics.iXsuPjRahn = list;
            }
            catch
            {
                // Any read, deserialize or cast failure leaves empty statistics; the index is not
                // cleared here, so earlier entries stay in it.
                this.statistics = new TdOQiLAaHUdiuK5EI2();
            }
            foreach (atGF1CrH3RcdcReUI0 entry in this.statistics.iXsuPjRahn)
            {
                // If the list holds a word twice, the index keeps the last entry, though both were
                // counted in the totals.
                this.index[entry.tk6uOSHpHg] = entry;
            }
        }

        public void AddPrimaryWord(string word)
        {
            if (!IsChineseWord(word))
            {
                return;
            }
            atGF1CrH3RcdcReUI0 entry = (atGF1CrH3RcdcReUI0) this.index[word];
            // For an existing word only the total grows; the distinct tally rises only when a new
            // entry is made.
            if (entry != null)
            {
                entry.NwMu2eDWV1++;
                this.statistics.C1duIjeJRB += 1L;
                return;
            }
            entry = new atGF1CrH3RcdcReUI0();
            entry.tk6uOSHpHg = word;
            entry.NwMu2eDWV1 = 1L;
            entry.LrVuvlE3wD = 0L;
            this.statistics.iXsuPjRahn.Add(entry);
            this.index[entry.tk6uOSHpHg] = entry;
            this.statistics.wJAu70VSf5++;
            this.statistics.C1duIjeJRB += 1L;
        }

        public void AddSecondaryWord(string word)
        {
            if (!IsChineseWord(word))
            {
                return;
            }
            atGF1CrH3RcdcReUI0 entry = (atGF1CrH3RcdcReUI0) this.index[word];
            if (entry != null)
            {
                entry.LrVuvlE3wD++;
                this.statistics.gcOuEupjqk += 1L;
                return;
            }
            entry = new atGF1CrH3RcdcReUI0();
            entry.tk6uOSHpHg = word;
            entry.NwMu2eDWV1 = 0L;
            entry.LrVuvlE3wD = 1L;
            this.statistics.iXsuPjRahn.Add(entry);
            this.index[entry.tk6uOSHpHg] = entry;
            this.statistics.uTeuXasj1v++;
            this.statistics.gcOuEupjqk += 1L;
        }

        public bool IsRarerSecondary(string first, string second)
        {
            atGF1CrH3RcdcReUI0 firstEntry = Find(first);
            atGF1CrH3RcdcReUI0 secondEntry = Find(second);
            if (secondEntry == null)
            {
                return false;
            }
            // A missing first word counts as zero, so a missing first and a second at 3 gives
            // true; a missing second always gives false.
            long firstCount = (firstEntry != null) ? firstEntry.LrVuvlE3wD : 0L;
            return firstCount < secondEntry.LrVuvlE3wD;
        }

        public atGF1CrH3RcdcReUI0 Find(string word)
        {
            return (atGF1CrH3RcdcReUI0) this.index[word];
        }

        public bool IsFrequentSecondary(string word)
        {
            atGF1CrH3RcdcReUI0 entry = this.Find(word);
            if (entry == null)
            {
                return false;
            }
            if (this.statistics.uTeuXasj1v == 0)
            {
                return false;
            }
            // The threshold is five times the mean secondary count per counted word, using integer
            // division.
            if (entry.LrVuvlE3wD < this.statistics.gcOuEupjqk * 5L / this.statistics.uTeuXasj1v)
            {
                return false;
            }
            return true;
        }

        public bool IsFrequentPrimary(string word)
        {
            atGF1CrH3RcdcReUI0 entry = this.Find(word);
            if (entry == null)
            {
                return false;
            }
            if (this.statistics.wJAu70VSf5 == 0)
            {
                return false;
            }
            // Example: C1duIjeJRB 40 and wJAu70VSf5 8 give 40*5/8 = 25, so a count of 24 returns
            // false and 25 returns true.
            if (entry.NwMu2eDWV1 < this.statistics.C1duIjeJRB * 5L / this.statistics.wJAu70VSf5)
            {
                return false;
            }
            return true;
        }

        private static bool IsChineseWord(string word)
        {
            // Requires a length above one and a first character in U+4E00..U+9FA5.
            return word.Length > 1 && word[0] >= '\u4e00' && word[0] <= '\u9fa5';
        }
    }
}
