/*
 * Defines the Bank row type and a sheet of store bundles that Init fills from literal data, with
 * the same access paths as the dialogue sheet: by position, by id, through fixed named properties,
 * by enumeration and by random pick. Each row pairs an id with a loot string and an integer price.
 * Init must run first, because until then _rows holds 27 null slots and the id lookups would
 * dereference them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace DataTypes
{
    /// <summary>
    /// Plain data row with public, mutable fields that any holder of a row can change.
    /// </summary>
    public class Bank
    {
        public string id;
        /// <summary>
        /// Comma-separated name:count pairs kept as one string; for example
        /// crystal:300,energy:300,bomb:1,fertilizer:20 lists four pairs, and this class never
        /// splits them.
        /// </summary>
        public string loot;
        /// <summary>
        /// Stored exactly as given; this class attaches no unit to it, and two rows carry 0.
        /// </summary>
        public int price;

        /// <summary>
        /// Leaves id and loot null and price 0.
        /// </summary>
        public Bank() { }
        public Bank(string id, string loot, int price) {
            this.id = id;
            this.loot = loot;
            this.price = price;
        }
    }

    public class SheetBank : IEnumerable
    {
        /// <summary>
        /// Rebuilds the array on every call, discarding earlier changes; row order must match the
        /// fixed indices of the named properties below.
        /// </summary>
        public void Init()
        {
            _rows = new Bank[] {
                new Bank("com.rensato.mostarterpack", "crystal:100,energy:100,fertilizer:20", 5),
                new Bank("com.rensato.mobasepack", "crystal:300,energy:300,bomb:1,fertilizer:20", 20),
                new Bank("com.rensato.mosuperpack", "crystal:600,energy:500,bomb:2,fertilizer:30,coin:5000", 40),
                new Bank("com.rensato.mohugepack", "crystal:1100,energy:1000,bomb:3,fertilizer:40,coin:10000", 65),
                new Bank("com.rensato.mo100", "crystal:100", 5),
                new Bank("com.rensato.mo250", "crystal:250", 12),
                new Bank("com.rensato.mo500", "crystal:500", 22),
                new Bank("com.rensato.mo1000", "crystal:1000", 40),
                new Bank("com.rensato.mo2000", "crystal:2000", 75),
                new Bank("com.rensato.mo3000", "crystal:3000", 100),
                new Bank("com.rensato.mosplendid", "crystal:100,energy:100,fertilizer:10,coin:5000", 2),
                new Bank("com.rensato.mocoins5000", "coin:5000,energy:100,fertilizer:20", 50),
                new Bank("com.rensato.mocoins25000", "coin:25000,bomb:1,fertilizer:10", 250),
                new Bank("com.rensato.mocoins500", "coin:500", 0),
                new Bank("com.rensato.mocoins10000", "coin:10000", 100),
                new Bank("com.rensato.mocoins30000", "coin:30000", 250),
                new Bank("com.rensato.mocoins65000", "coin:65000", 500),
                new Bank("com.rensato.moenergy500", "energy:500", 65),
                new Bank("com.rensato.moenergy250", "energy:250", 35),
                new Bank("com.rensato.moenergy100", "energy:100", 15),
                new Bank("com.rensato.moenergy30", "energy:30", 0),
                new Bank("com.rensato.mobomb1", "bomb:1", 25),
                new Bank("com.rensato.mobomb5", "bomb:5", 125),
                new Bank("com.rensato.mobomb25", "bomb:25", 500),
                new Bank("com.rensato.mofert5", "fertilizer:5", 10),
                new Bank("com.rensato.mofert10", "fertilizer:10", 18),
                new Bank("com.rensato.mofert50", "fertilizer:50", 80)
            };
        }

        public System.DateTime updated = new System.DateTime(2021, 8, 9, 6, 40, 0);
        public readonly string[] labels = {
            "string id",
            "string loot",
            "int price",
        };

        /// <summary>
        /// Returns a new enumerator each time, so every foreach starts from index 0.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new SheetEnumerator(this);
        }
        public int Length { get { return _rows.Length;} }
        public Bank this[int index] { get { return _rows[index];} }
        /// <summary>
        /// Linear, ordinal, case-sensitive scan that returns the first row whose id matches, or
        /// null when none does.
        /// </summary>
        public Bank this[string id] { get {
                for (int a=0; a < _rows.Length; a++) {
                    if (_rows[a].id == id) return _rows[a];
                }
                return null;
            } 
        }
        /// <summary>
        /// Returns true exactly when the string indexer would return a row.
        /// </summary>
        public bool ContainsKey(string key)
        {
            for (int a=0; a < _rows.Length; a++) {
                if (_rows[a].id == key) return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the live backing array rather than a copy, so edits through it affect every
        /// other accessor.
        /// </summary>
        public Bank[] ToArray() { return _rows; }
        public Bank Random()
        {
            // The int overload of Range excludes its upper bound, giving an index from 0 to 26
            // with the present rows.
            return _rows[UnityEngine.Random.Range(0, _rows.Length)];
        }

        private Bank[] _rows = new Bank[27];

        #region Quick Column Accessors
        /// <summary>
        /// Property names are the row ids with their dots removed, and each reads the index its row
        /// holds in Init, from 0 to 26; reordering rows there changes what these return.
        /// </summary>
        public Bank comrensatomostarterpack { get { return _rows[0]; } }
        public Bank comrensatomobasepack { get { return _rows[1]; } }
        public Bank comrensatomosuperpack { get { return _rows[2]; } }
        public Bank comrensatomohugepack { get { return _rows[3]; } }
        public Bank comrensatomo100 { get { return _rows[4]; } }
        public Bank comrensatomo250 { get { return _rows[5]; } }
        public Bank comrensatomo500 { get { return _rows[6]; } }
        public Bank comrensatomo1000 { get { return _rows[7]; } }
        public Bank comrensatomo2000 { get { return _rows[8]; } }
        public Bank comrensatomo3000 { get { return _rows[9]; } }
        public Bank comrensatomosplendid { get { return _rows[10]; } }
        public Bank comrensatomocoins5000 { get { return _rows[11]; } }
        public Bank comrensatomocoins25000 { get { return _rows[12]; } }
        public Bank comrensatomocoins500 { get { return _rows[13]; } }
        public Bank comrensatomocoins10000 { get { return _rows[14]; } }
        public Bank comrensatomocoins30000 { get { return _rows[15]; } }
        public Bank comrensatomocoins65000 { get { return _rows[16]; } }
        public Bank comrensatomoenergy500 { get { return _rows[17]; } }
        public Bank comrensatomoenergy250 { get { return _rows[18]; } }
        public Bank comrensatomoenergy100 { get { return _rows[19]; } }
        public Bank comrensatomoenergy30 { get { return _rows[20]; } }
        public Bank comrensatomobomb1 { get { return _rows[21]; } }
        public Bank comrensatomobomb5 { get { return _rows[22]; } }
        public Bank comrensatomobomb25 { get { return _rows[23]; } }
        public Bank comrensatomofert5 { get { return _rows[24]; } }
        public Bank comrensatomofert10 { get { return _rows[25]; } }
        public Bank comrensatomofert50 { get { return _rows[26]; } }

        #endregion

        #region Enumerator Type    
        private class SheetEnumerator : IEnumerator
        {
            SheetBank t;
            int idx = -1;

            public SheetEnumerator(SheetBank t)
            {
                this.t = t;
            }
            /// <summary>
            /// With 27 rows this returns true 27 times, covering indices 0 to 26, and false
            /// afterwards.
            /// </summary>
            public bool MoveNext()
            {
                if (idx < t._rows.Length - 1)
                {
                    idx++;
                    return true;
                }
                else
                    return false;
            }
            public void Reset() { idx = -1; }
            /// <summary>
            /// Reads the sheet's array at call time and throws IndexOutOfRangeException if used
            /// before the first MoveNext.
            /// </summary>
            public object Current { get { return t._rows[idx]; } }
        }
        #endregion
    }
}
