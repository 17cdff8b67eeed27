/*
 * Holds a fixed table of 57 quest rows and offers several ways to read it. Init fills the private
 * row array, and every later read goes to that same array, whether by position, by id, at random
 * or by enumeration. Init must run first, because until then the array holds 57 null slots. Each
 * row's id is also its lookup key, and each named property hard-codes the position that row takes
 * in Init.
 */
using System;
using System.Collections;
using UnityEngine;

namespace DataTypes 
{
	public class SheetTasks : IEnumerable
	{
		public DateTime	updated 	= new DateTime(2021, 8, 9, 6, 39, 58);
		/// <summary>
		/// Names the nine columns, each with its type, in the same order the rows in Init pass
		/// their values.
		/// </summary>
		public readonly string[] labels = new string[] {"string id","string type","string scene","string avatar","string descRequirements","string taskButton","string requiements","string crystals","string reward"};

		/// <summary>
		/// Sized at 57 so the length matches the table before Init, but every slot stays null until
		/// Init assigns a whole new array.
		/// </summary>
		private Tasks[] _rows = new Tasks[57];

		public void Init()
		{
			// Each row passes nine strings in the order of labels. Material and reward columns
			// hold comma-separated name:amount pairs such as wood:20,grass:30, and an empty string
			// means none. The sixth column, when set, is cure, fight or openportal. Because Init
			// assigns a new array instead of filling the old one, a second call drops any changes
			// made through ToArray.
			_rows = new Tasks[]
			{
				new Tasks("task_clearbushes","find","camp","dwarf","","","","","coin:100,star:250,energy:50"),
				new Tasks("task_buildcamp","build","camp","dwarf","","","wood:20,grass:30","","coin:100,star:250,energy:30"),
				new Tasks("task_findelf","find","level1","dwarf","","","","","coin:100,star:150,energy:20"),
				new Tasks("task_findmage","find","level1","elf","","","","","coin:200,star:100,energy:10"),
				new Tasks("task_curemage","cure","camp","girl","","cure","water:1","","coin:50,star:100,energy:20"),
				new Tasks("task_findwagon","find","level1","mage","","","","","coin:40,star:100,energy:10"),
				new Tasks("task_buildbridge1","build","level1","dwarf","","","wood:30,rope:4","","coin:40,star:100,energy:10"),
				new Tasks("task_growflax","build","camp","mage","","","","","coin:30,star:100,energy:10"),
				new Tasks("task_makerope","build","camp","girl","","","","","coin:30,star:100,energy:10"),
				new Tasks("task_fightboar","fight","camp","dwarf","","fight","","","coin:50,star:250,energy:50"),
				new Tasks("task_fightwolf","fight","level1","dwarf","","fight","","","coin:50,star:250,energy:20"),
				new Tasks("task_buildbridge2","build","level1","dwarf","","","wood:30,rope:4","","coin:40,star:100,energy:10"),
				new Tasks("task_findportal","find","level1","mage","","","","","coin:40,star:100,energy:10"),
				new Tasks("task_fightent","fight","level1","dwarf","","fight","","","coin:50,star:250,energy:20"),
				new Tasks("task_openportal","build","level1","mage","","openportal","potionofteleportation:1","","coin:40,star:100,energy:10"),
				new Tasks("task_growmandragora","build","camp","mage","","","","","coin:30,star:100"),
				new Tasks("task_clearpassage","build","camp","dwarf","","","","","coin:30,star:100"),
				new Tasks("task_buildbridge3","build","level2","dwarf","","","hook:1,wood:30,rope:4","","coin:30,star:100"),
				new Tasks("task_fightwolf2","fight","level2","dwarf","","fight","","","coin:30,star:100"),
				new Tasks("task_findfairy","find","level2","girl","","","","","coin:30,star:100"),
				new Tasks("task_extinguishfire","build","level2","dwarf","","","stonedust:2,water:5","","coin:30,star:100"),
				new Tasks("task_findfairy2","find","level2","girl","","","","","coin:30,star:100"),
				new Tasks("task_fixhouse","build","level2","fairy","","","cloth:1,water:5,stone:5","","coin:30,star:100"),
				new Tasks("task_trade","build","camp","girl","","","","","coin:30,star:100"),
				new Tasks("task_collectiron1","find","level2","fairy","","","","","coin:30,star:100"),
				new Tasks("task_collectiron2","find","level2","fairy","","","","","coin:30,star:100"),
				new Tasks("task_collectiron3","find","level2","fairy","","","","","coin:30,star:100"),
				new Tasks("task_fixboat","build","level2","fairy","","","nails:1,cloth:1,wood:5","","coin:30,star:100"),
				new Tasks("task_fightfireent","fight","level2","dwarf","","fight","","","coin:30,star:100"),
				new Tasks("task_findcompass1","find","level2","fairy","","","","","coin:30,star:100"),
				new Tasks("task_findcompass2","find","level2","fairy","","","","","coin:30,star:100"),
				new Tasks("task_fixcompass","build","level2","fairy","","","metal:25,quartz:1","","coin:30,star:100"),
				new Tasks("task_openportal_level2","build","level2","mage","","openportal","potionofteleportation:1","","coin:30,star:100"),
				new Tasks("task_makemashedpotatoes","build","camp","mage","","","","","coin:30,star:100"),
				new Tasks("task_tradefeather","build","camp","mage","","","","","coin:30,star:100"),
				new Tasks("task_placewagon","build","camp","mage","","","","","coin:30,star:100"),
				new Tasks("task_placecampfire","build","camp","mage","","","","","coin:30,star:100"),
				new Tasks("task_placecauldron","build","camp","mage","","","","","coin:30,star:100"),
				new Tasks("task_findvendor","find","level3","girl","","","","","coin:30,star:100"),
				new Tasks("task_findcaves","find","level3","vendor","","","","","coin:30,star:100"),
				new Tasks("task_findcamel","find","level3","vendor","","","","","coin:30,star:100"),
				new Tasks("task_fightscorpion","fight","level3","dwarf","","fight","","","coin:30,star:100"),
				new Tasks("task_cactusjuice","find","level3","vendor","","","","","coin:30,star:100"),
				new Tasks("task_collectcactus","find","level3","vendor","","","","","coin:30,star:100"),
				new Tasks("task_cactuscamel","cure","level3","vendor","","cure","cactusjuice:1","","coin:30,star:100"),
				new Tasks("task_tradekey","build","camp","mage","","","","","coin:30,star:100"),
				new Tasks("task_opengate","build","level3","vendor","","openportal","magickey:1","","coin:30,star:100"),
				new Tasks("task_buildbridge4","build","level3","dwarf","","","hook:1,wood:30,rope:4","","coin:30,star:100"),
				new Tasks("task_cactusjuice2","find","level3","mage","","","","","coin:30,star:100"),
				new Tasks("task_collectcactus2","find","level3","mage","","","","","coin:30,star:100"),
				new Tasks("task_passtomb","find","level3","girl","","","","","coin:30,star:100"),
				new Tasks("task_findcatapult","find","level3","girl","","","","","coin:30,star:100"),
				new Tasks("task_fightskeleton","fight","level3","girl","","fight","","","coin:30,star:100"),
				new Tasks("task_makecannonball","build","camp","mage","","","","","coin:30,star:100"),
				new Tasks("task_loadcatapult","build","level3","girl","","","cannonball:1","","coin:30,star:100"),
				new Tasks("task_openportal_level3","build","level3","mage","","openportal","potionofteleportation:1","","coin:30,star:100"),
				new Tasks("task_destroygoblin","fight","level3","girl","","fight","","","coin:30,star:100"),
			};
		}

		/// <summary>
		/// Each call creates a new enumerator with its own position, so repeated or nested foreach
		/// loops over the table don't disturb each other.
		/// </summary>
		public IEnumerator GetEnumerator() => new SheetEnumerator(this);
		public int Length {get{return _rows.Length;}}
		public Tasks this[int index] {get{return _rows[index];}}
		/// <summary>
		/// Scans the rows in order with ordinal, case-sensitive string equality and returns the
		/// first match, or null when no row has that id. For example, "task_findelf" returns row 2,
		/// while "Task_FindElf" returns null.
		/// </summary>
		public Tasks this[string id]
 		{
    		get
	    	{
				for(int i = 0; i < _rows.Length;i++)
				{
					if(_rows[i].id == id)
						return _rows[i];
				}
				return null;
			}
		}
		/// <summary>
		/// Uses the same scan and comparison as the id indexer, so it returns true exactly when
		/// that indexer would return a row.
		/// </summary>
		public bool ContainsKey(string key)
		{
			for(int i = 0; i < _rows.Length;i++)
			{
				if(_rows[i].id == key)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the live array, not a copy, so assigning into it changes what every other reader
		/// sees until Init runs again.
		/// </summary>
		public Tasks[] ToArray()
		{
			return _rows;
		}

		/// <summary>
		/// With int arguments UnityEngine.Random.Range excludes the upper bound, so with 57 rows
		/// the index runs from 0 to 56 and each row is equally likely.
		/// </summary>
		public Tasks Random()
		{
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}
		/// <summary>
		/// Each named property reads a fixed position that must match the row's place in Init.
		/// Inserting or reordering rows there moves every later property onto a different quest.
		/// For example, task_buildcamp is position 1 only because it is the second row.
		/// </summary>
		public Tasks task_clearbushes {get{ return _rows[0]; }}
		public Tasks task_buildcamp {get{ return _rows[1]; }}
		public Tasks task_findelf {get{ return _rows[2]; }}
		public Tasks task_findmage {get{ return _rows[3]; }}
		public Tasks task_curemage {get{ return _rows[4]; }}
		public Tasks task_findwagon {get{ return _rows[5]; }}
		public Tasks task_buildbridge1 {get{ return _rows[6]; }}
		public Tasks task_growflax {get{ return _rows[7]; }}
		public Tasks task_makerope {get{ return _rows[8]; }}
		public Tasks task_fightboar {get{ return _rows[9]; }}
		public Tasks task_fightwolf {get{ return _rows[10]; }}
		public Tasks task_buildbridge2 {get{ return _rows[11]; }}
		public Tasks task_findportal {get{ return _rows[12]; }}
		public Tasks task_fightent {get{ return _rows[13]; }}
		public Tasks task_openportal {get{ return _rows[14]; }}
		public Tasks task_growmandragora {get{ return _rows[15]; }}
		public Tasks task_clearpassage {get{ return _rows[16]; }}
		public Tasks task_buildbridge3 {get{ return _rows[17]; }}
		public Tasks task_fightwolf2 {get{ return _rows[18]; }}
		public Tasks task_findfairy {get{ return _rows[19]; }}
		public Tasks task_extinguishfire {get{ return _rows[20]; }}
		public Tasks task_findfairy2 {get{ return _rows[21]; }}
		public Tasks task_fixhouse {get{ return _rows[22]; }}
		public Tasks task_trade {get{ return _rows[23]; }}
		public Tasks task_collectiron1 {get{ return _rows[24]; }}
		public Tasks task_collectiron2 {get{ return _rows[25]; }}
		public Tasks task_collectiron3 {get{ return _rows[26]; }}
		public Tasks task_fixboat {get{ return _rows[27]; }}
		public Tasks task_fightfireent {get{ return _rows[28]; }}
		public Tasks task_findcompass1 {get{ return _rows[29]; }}
		public Tasks task_findcompass2 {get{ return _rows[30]; }}
		public Tasks task_fixcompass {get{ return _rows[31]; }}
		public Tasks task_openportal_level2 {get{ return _rows[32]; }}
		public Tasks task_makemashedpotatoes {get{ return _rows[33]; }}
		public Tasks task_tradefeather {get{ return _rows[34]; }}
		public Tasks task_placewagon {get{ return _rows[35]; }}
		public Tasks task_placecampfire {get{ return _rows[36]; }}
		public Tasks task_placecauldron {get{ return _rows[37]; }}
		public Tasks task_findvendor {get{ return _rows[38]; }}
		public Tasks task_findcaves {get{ return _rows[39]; }}
		public Tasks task_findcamel {get{ return _rows[40]; }}
		public Tasks task_fightscorpion {get{ return _rows[41]; }}
		public Tasks task_cactusjuice {get{ return _rows[42]; }}
		public Tasks task_collectcactus {get{ return _rows[43]; }}
		public Tasks task_cactuscamel {get{ return _rows[44]; }}
		public Tasks task_tradekey {get{ return _rows[45]; }}
		public Tasks task_opengate {get{ return _rows[46]; }}
		public Tasks task_buildbridge4 {get{ return _rows[47]; }}
		public Tasks task_cactusjuice2 {get{ return _rows[48]; }}
		public Tasks task_collectcactus2 {get{ return _rows[49]; }}
		public Tasks task_passtomb {get{ return _rows[50]; }}
		public Tasks task_findcatapult {get{ return _rows[51]; }}
		public Tasks task_fightskeleton {get{ return _rows[52]; }}
		public Tasks task_makecannonball {get{ return _rows[53]; }}
		public Tasks task_loadcatapult {get{ return _rows[54]; }}
		public Tasks task_openportal_level3 {get{ return _rows[55]; }}
		public Tasks task_destroygoblin {get{ return _rows[56]; }}

		/// <summary>
		/// Walks the rows array by index starting from -1, so Current is valid only after MoveNext
		/// has returned true.
		/// </summary>
		private class SheetEnumerator : IEnumerator 
		{
			private SheetTasks 	t;
			private int			idx = -1;

			public SheetEnumerator(SheetTasks t)
			{
				this.t = t;
			}
			public bool MoveNext()
			{
				// Moves on only while another row exists. With 57 rows it returns true 57 times,
				// leaving idx at 56, and after that it returns false without moving.
				if(idx < t._rows.Length - 1)
				{
					idx++;
					return true;
				}
				return false;
			}
			/// <summary>
			/// Puts the position back before the first row, so the next MoveNext yields row 0
			/// again.
			/// </summary>
			public void Reset()	{ idx = -1; }
			/// <summary>
			/// Reads through t._rows on every access, so it sees whichever array Init last
			/// assigned.
			/// </summary>
			public object Current {get {return t._rows[idx]; } }
		}
 	}
}
