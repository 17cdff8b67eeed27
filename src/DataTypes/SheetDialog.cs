/*
 * Holds the game's dialogue table as an array of Dialog rows that Init fills from literal data.
 * Rows can be reached by position, by id, through fixed named properties, by enumeration and by
 * random pick. Init must run before any lookup: until then _rows is an array of 107 null slots, so
 * Length already reports 107 while the id lookups would dereference null. The named properties and
 * the enumerator read _rows directly, so they always see whatever array Init last installed. Rows
 * link to one another only through their string ids, so ids, next values and the hard-coded
 * property indices must stay in step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace DataTypes
{
    /// <summary>
    /// Implements only the non-generic IEnumerable, so foreach over the sheet yields object and
    /// each item needs a cast to Dialog.
    /// </summary>
    public class SheetDialog : IEnumerable
    {
        /// <summary>
        /// Replaces _rows with a fresh array on every call, so calling it again discards any
        /// changes made through ToArray or through rows returned by the indexers. Row order here
        /// matters: each named property further down returns a fixed index, so inserting, removing
        /// or moving a row shifts the meaning of every property after it.
        /// </summary>
        public void Init()
        {
            // Each row passes six strings in the order listed in labels. The fourth value names
            // the id of the row that follows and is empty at the end of an exchange; for example
            // level1_elf_1 leads to level1_dwarf_2, then level1_elf_2, level1_girl_1 and
            // level1_elf_3, whose next is empty. The sixth value is a comma-separated list whose
            // entries are colon-separated tokens, such as delay:1:dialog:level1_dwarf_wolf1; this
            // class stores it as one string and never splits it.
            _rows = new Dialog[] {
                new Dialog("tutorial", "text1", "girl", "tutorial1", "", ""),
                new Dialog("tutorial1", "text2", "dwarf", "", "", "task:task_clearbushes,hint:areas/0/bushhint"),
                new Dialog("camp_dwarf_boar", "camp_dwarf_boar", "dwarf", "", "areas/1/boar", "task:task_fightboar"),
                new Dialog("buildcamp", "buildcamp", "dwarf", "", "areas/1/camp", "hintui:UI/tasks"),
                new Dialog("seeportal", "seeportal", "dwarf", "", "areas/7/wood", "hint:areas/7/wood,task:task_clearpassage"),
                new Dialog("portal", "portal", "dwarf", "", "level/arch", "hint:level/arch,enable:level/arch"),
                new Dialog("textenergy", "textenergy", "dwarfhint", "", "", "hint:berry,hint:meat"),
                new Dialog("level1_dwarf_1", "level1_dwarf_1", "dwarf", "", "", "hint:elf,task:task_findelf"),
                new Dialog("level1_elf_1", "level1_elf_1", "elf", "level1_dwarf_2", "", ""),
                new Dialog("level1_dwarf_2", "level1_dwarf_2", "dwarf", "level1_elf_2", "", ""),
                new Dialog("level1_elf_2", "level1_elf_2", "elf", "level1_girl_1", "", ""),
                new Dialog("level1_girl_1", "level1_girl_1", "girl", "level1_elf_3", "", ""),
                new Dialog("level1_elf_3", "level1_elf_3", "elf", "", "", "task:task_findmage,enablefog:3,hidefog:31,delay:1:dialog:level1_dwarf_wolf1,task:task_fightwolf"),
                new Dialog("level1_elf_4", "level1_elf_4", "elf", "level1_girl_2", "", ""),
                new Dialog("level1_girl_2", "level1_girl_2", "girl", "", "", "show:camp:campmage,show:camp:mageok,show:camp:magedead,show:camp:elf,hintui:UI/camp,onenter:camp:delay:1:dialog:camp_girl_1"),
                new Dialog("camp_girl_1", "camp_girl_1", "girl", "", "areas/1/camp", "hint:areas/1/camp,task:task_curemage,hide:level1:elf,hide:level1:mage"),
                new Dialog("camp_mage_1", "camp_mage_1", "mage", "camp_girl_2", "", ""),
                new Dialog("camp_girl_2", "camp_girl_2", "girl", "camp_mage_2", "", ""),
                new Dialog("camp_mage_2", "camp_mage_2", "mage", "camp_girl_3", "", ""),
                new Dialog("camp_girl_3", "camp_girl_3", "girl", "camp_mage_3", "", ""),
                new Dialog("camp_mage_3", "camp_mage_3", "mage", "camp_girl_4", "", ""),
                new Dialog("camp_girl_4", "camp_girl_4", "girl", "camp_mage_4", "", ""),
                new Dialog("camp_mage_4", "camp_mage_4", "mage", "", "", "task:task_findwagon,onenter:level1:hidefog:41,onenter:level1:dialog:level1_dwarf_3,hintui:UI/play,add:bomb,add:canusebomb"),
                new Dialog("level1_dwarf_3", "level1_dwarf_3", "dwarf", "", "level/bridge", "onenter:camp:dialog:camp_elf_1,camera:level/bridge,hintui:UI/camp,task:task_buildbridge1"),
                new Dialog("camp_elf_1", "camp_elf_1", "elf", "camp_mage_5", "", ""),
                new Dialog("camp_mage_5", "camp_mage_5", "mage", "", "areas/4/soilTarget", "hidefog:4,hint:areas/4/soilTarget,task:task_growflax,add:seedflax"),
                new Dialog("camp_mage_6", "camp_mage_6", "mage", "", "", "add:fertilizer:4,delay:1:activate:DefaultSoil4"),
                new Dialog("camp_girl_5", "camp_girl_5", "girl", "", "areas/1/camp", "hint:areas/1/camp,complete:task_growflax,task:task_makerope"),
                new Dialog("camp_dwarf_1", "camp_dwarf_1", "dwarf", "", "", "hintui:UI/play,complete:task_makerope"),
                new Dialog("level1_girl_3", "level1_girl_3", "girl", "", "", ""),
                new Dialog("camp_mage_7", "camp_mage_7", "mage", "camp_mage_71", "", ""),
                new Dialog("camp_mage_71", "camp_mage_71", "mage", "", "", "hidefog:3,hint:areas/3/ship,task:task_findportal"),
                new Dialog("level1_dwarf_wolf1", "level1_dwarf_wolf1", "dwarf", "", "areas/3/wolf", ""),
                new Dialog("level1_dwarf_wolf2", "level1_dwarf_wolf2", "dwarf", "", "areas/3/wolf", ""),
                new Dialog("level1_girl_wagon_1", "level1_girl_wagon_1", "girl", "", "", "hintui:UI/camp,complete:task_findwagon"),
                new Dialog("camp_mage_wagon_1", "camp_mage_wagon_1", "mage", "", "", "hintui:UI/inventory,add:wagon,task:task_placewagon"),
                new Dialog("camp_elf_campfire_1", "camp_elf_campfire_1", "elf", "camp_mage_campfire_1", "", ""),
                new Dialog("camp_mage_campfire_1", "camp_mage_campfire_1", "mage", "", "", "hintui:UI/inventory,add:campfire,task:task_placecampfire"),
                new Dialog("camp_mage_campfire_2", "camp_mage_campfire_2", "mage", "", "areas/4/soilTarget", "add:seedpotato,hint:areas/4/soilTarget,task:task_makemashedpotatoes"),
                new Dialog("camp_mage_cauldron_1", "camp_mage_cauldron_1", "mage", "", "areas/4/soilTarget", "add:seedmandragora,hint:areas/4/soilTarget,task:task_growmandragora"),
                new Dialog("camp_mage_cauldron_2", "camp_mage_cauldron_2", "mage", "", "", "hintui:UI/inventory,add:cauldron,complete:task_growmandragora,task:task_placecauldron"),
                new Dialog("camp_mage_cauldron_3", "camp_mage_cauldron_3", "mage", "", "", "hintui:UI/play"),
                new Dialog("camp_mage_cauldron_4", "camp_mage_cauldron_4", "mage", "", "cauldron", "hint:cauldron"),
                new Dialog("camp_mage_portal_1", "camp_mage_portal_1", "mage", "", "", "hintui:UI/play,rate"),
                new Dialog("level1_mage_portal_1", "level1_mage_portal_1", "mage", "", "areas/14/portal", "hintui:UI/camp,complete:task_findportal,task:task_openportal,onenter:camp:dialog:camp_mage_cauldron_1"),
                new Dialog("level1_mage_portal_2", "level1_mage_portal_2", "mage", "", "areas/14/portal", ""),
                new Dialog("level1_dwarf_ent", "level1_dwarf_ent", "dwarf", "", "areas/10/ent", "hint:areas/10/ent"),
                new Dialog("camp_mage_campfire_3", "camp_mage_campfire_3", "mage", "", "campfire", "hint:campfire"),
                new Dialog("camp_mage_campfire_4", "camp_mage_campfire_4", "mage", "", "wagon", "hint:wagon,task:task_tradefeather"),
                new Dialog("level2_girl_1", "level2_girl_1", "girl", "level2_dwarf_1", "", ""),
                new Dialog("level2_dwarf_1", "level2_dwarf_1", "dwarf", "", "", "task:task_findfairy,hint:fairy"),
                new Dialog("level2_fairy_1", "level2_fairy_1", "fairy", "level2_girl_2", "fairy", ""),
                new Dialog("level2_girl_2", "level2_girl_2", "girl", "level2_girl_3", "fairy", "move:fairy:fairytarget"),
                new Dialog("level2_girl_3", "level2_girl_3", "girl", "level2_dwarf_2", "", ""),
                new Dialog("level2_dwarf_2", "level2_dwarf_2", "dwarf", "", "", "task:task_extinguishfire"),
                new Dialog("level2_girl_4", "level2_girl_4", "girl", "", "", "task:task_findfairy2"),
                new Dialog("level2_girl_5", "level2_girl_5", "girl", "level2_fairy_2", "fairy", ""),
                new Dialog("level2_fairy_2", "level2_fairy_2", "fairy", "level2_girl_6", "fairy", ""),
                new Dialog("level2_girl_6", "level2_girl_6", "girl", "level2_fairy_3", "fairy", ""),
                new Dialog("level2_fairy_3", "level2_fairy_3", "fairy", "level2_fairy_4", "fairy", ""),
                new Dialog("level2_fairy_4", "level2_fairy_4", "fairy", "level2_dwarf_3", "fairy", ""),
                new Dialog("level2_dwarf_3", "level2_dwarf_3", "dwarf", "level2_fairy_5", "fairy", ""),
                new Dialog("level2_fairy_5", "level2_fairy_5", "fairy", "level2_girl_7", "fairyhouse", "task:task_fixhouse,hint:fairyhouse,enable:fairyhouse,follow:fairy:girl"),
                new Dialog("level2_girl_7", "level2_girl_7", "girl", "", "fairyhouse", "task:task_trade,hintui:UI/camp"),
                new Dialog("level2_fairy_6", "level2_fairy_6", "fairy", "", "fairyhouse", "task:task_collectiron1,hint:areas/5/iron1,enablefog:5"),
                new Dialog("level2_fairy_7", "level2_fairy_7", "fairy", "", "", "task:task_collectiron2,hint:areas/5/iron2,enablefog:8"),
                new Dialog("level2_fairy_8", "level2_fairy_8", "fairy", "", "", "task:task_collectiron3,hint:areas/5/iron3,enablefog:9"),
                new Dialog("level2_fairy_9", "level2_fairy_9", "fairy", "level2_fairy_10", "", ""),
                new Dialog("level2_fairy_10", "level2_fairy_10", "fairy", "", "", "task:task_fixboat,hint:boat,enablefog:7"),
                new Dialog("level2_fairy_11", "level2_fairy_11", "fairy", "", "boat", "move:girl:riverside,move:dwarf:riverside1,hidefog:7,task:task_findcompass1"),
                new Dialog("level2_fairy_12", "level2_fairy_12", "fairy", "", "fireent", "task:task_fightfireent,remove:task_findcompass1"),
                new Dialog("level2_fairy_13", "level2_fairy_13", "fairy", "", "compass", "task:task_findcompass2"),
                new Dialog("level2_fairy_14", "level2_fairy_14", "fairy", "", "compass", "task:task_fixcompass"),
                new Dialog("level2_fairy_15", "level2_fairy_15", "fairy", "level2_fairy_16", "compass", ""),
                new Dialog("level2_fairy_16", "level2_fairy_16", "fairy", "", "compass", "task:task_openportal_level2"),
                new Dialog("level3_dwarf_1", "level3_dwarf_1", "dwarf", "level3_girl_1", "", ""),
                new Dialog("level3_girl_1", "level3_girl_1", "girl", "", "", "task:task_findvendor,hint:vendor"),
                new Dialog("level3_vendor_1", "level3_vendor_1", "vendor", "level3_girl_2", "", ""),
                new Dialog("level3_girl_2", "level3_girl_2", "girl", "level3_vendor_2", "", ""),
                new Dialog("level3_vendor_2", "level3_vendor_2", "vendor", "level3_girl_3", "", ""),
                new Dialog("level3_girl_3", "level3_girl_3", "girl", "level3_vendor_3", "", ""),
                new Dialog("level3_vendor_3", "level3_vendor_3", "vendor", "", "", "task:task_findcaves,hint:task_findcaves"),
                new Dialog("level3_dwarf_2", "level3_dwarf_2", "dwarf", "level3_girl_4", "arch", ""),
                new Dialog("level3_girl_4", "level3_girl_4", "girl", "", "arch", "task:task_findcamel"),
                new Dialog("level3_girl_5", "level3_girl_5", "girl", "", "", "task:task_fightscorpion"),
                new Dialog("level3_girl_6", "level3_girl_6", "girl", "", "", ""),
                new Dialog("level3_girl_7", "level3_girl_7", "girl", "", "", ""),
                new Dialog("level3_vendor_5", "level3_vendor_5", "vendor", "level3_vendor_6", "", ""),
                new Dialog("level3_vendor_6", "level3_vendor_6", "vendor", "", "cactusflower1", "task:task_collectcactus,hidefog:17,enablefog:18,hint:cactusflower1,task:task_cactuscamel"),
                new Dialog("level3_vendor_7", "level3_vendor_7", "vendor", "", "", "task:task_cactusjuice,enablefog:20,hint:tent,hidefog:21"),
                new Dialog("level3_vendor_8", "level3_vendor_8", "vendor", "", "", "hint:camel"),
                new Dialog("level3_vendor_9", "level3_vendor_9", "vendor", "level3_girl_8", "gatepoint", "hint:gatepoint,hidefog:24"),
                new Dialog("level3_girl_8", "level3_girl_8", "girl", "level3_vendor_10", "gatepoint", ""),
                new Dialog("level3_vendor_10", "level3_vendor_10", "vendor", "level3_girl_11", "gatepoint", ""),
                new Dialog("level3_girl_11", "level3_girl_11", "girl", "level3_mage_1", "gatepoint", ""),
                new Dialog("level3_mage_1", "level3_mage_1", "mage", "", "gatepoint", "task:task_collectcactus2,task:task_cactusjuice2,task:task_tradekey,task:task_opengate"),
                new Dialog("level3_vendor_11", "level3_vendor_11", "vendor", "", "", "task:task_passtomb"),
                new Dialog("level3_girl_12", "level3_girl_12", "girl", "", "", "hintui:UI/camp"),
                new Dialog("level3_girl_13", "level3_girl_13", "girl", "", "", "task:task_findcatapult"),
                new Dialog("level3_girl_14", "level3_girl_14", "girl", "level3_goblin_1", "towerpoint", ""),
                new Dialog("level3_goblin_1", "level3_goblin_1", "goblinmage", "level3_girl_15", "towerpoint", ""),
                new Dialog("level3_girl_15", "level3_girl_15", "girl", "level3_goblin_2", "towerpoint", ""),
                new Dialog("level3_goblin_2", "level3_goblin_2", "goblinmage", "level3_mage_2", "towerpoint", ""),
                new Dialog("level3_mage_2", "level3_mage_2", "mage", "", "towerpoint", "task:task_makecannonball,task:task_loadcatapult"),
                new Dialog("level3_goblin_3", "level3_goblin_3", "goblinmage", "", "towerpoint", "task:task_destroygoblin"),
                new Dialog("level3_girl_16", "level3_girl_16", "girl", "", "portal", ""),
                new Dialog("level3_girl_17", "level3_girl_17", "girl", "", "icrystal", "")
            };
        }

        /// <summary>
        /// Fixed timestamp assigned on construction; nothing in this class reads it.
        /// </summary>
        public System.DateTime updated = new System.DateTime(2021, 8, 9, 6, 39, 59);
        /// <summary>
        /// One entry per column, each a type followed by a column name, in the same order as the
        /// constructor arguments in Init; nothing in this class reads it.
        /// </summary>
        public readonly string[] labels = {
            "string id",
            "string text",
            "string avatar",
            "string next",
            "string hint",
            "string script",
        };

        /// <summary>
        /// Returns a new enumerator on every call, so nested or repeated foreach loops each start
        /// from the first row.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new SheetEnumerator(this);
        }
        /// <summary>
        /// Reports the current array's size, which is 107 both before and after Init with the
        /// present data.
        /// </summary>
        public int Length { get { return _rows.Length;} }
        /// <summary>
        /// Indexes the array directly: an index outside 0 to Length - 1 throws
        /// IndexOutOfRangeException, and before Init every valid index yields null.
        /// </summary>
        public Dialog this[int index] { get { return _rows[index];} }
        /// <summary>
        /// Scans rows from index 0 with ordinal, case-sensitive string equality and returns the
        /// first match, so if two rows shared an id the later one could not be reached by id. An
        /// unknown id, including a next value that matches no row exactly, returns null rather than
        /// throwing. Each lookup costs up to 107 comparisons.
        /// </summary>
        public Dialog this[string id] { get {
                for (int a=0; a < _rows.Length; a++) {
                    if (_rows[a].id == id) return _rows[a];
                }
                return null;
            } 
        }
        /// <summary>
        /// Uses the same scan as the string indexer and returns true exactly when that indexer
        /// would return a row.
        /// </summary>
        public bool ContainsKey(string key)
        {
            for (int a=0; a < _rows.Length; a++) {
                if (_rows[a].id == key) return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the backing array itself, not a copy, so assigning into it changes what every
        /// accessor, lookup and enumerator of this sheet returns.
        /// </summary>
        public Dialog[] ToArray() { return _rows; }
        /// <summary>
        /// UnityEngine.Random.Range with int arguments excludes the upper bound, so the index lies
        /// between 0 and Length - 1 and every row, including the last, can be chosen.
        /// </summary>
        public Dialog Random()
        {
            return _rows[UnityEngine.Random.Range(0, _rows.Length)];
        }

        /// <summary>
        /// Sized to the row count so the named properties can index it before Init, though every
        /// slot is null until Init replaces the array.
        /// </summary>
        private Dialog[] _rows = new Dialog[107];

        #region Quick Column Accessors
        /// <summary>
        /// Each property returns a fixed index that must match the row's position in Init; for
        /// instance level3_girl_17 is the 107th row, so its property reads index 106. The indices
        /// are not checked against the row ids, so a reordered row silently changes which Dialog a
        /// property returns.
        /// </summary>
        public Dialog tutorial { get { return _rows[0]; } }
        public Dialog tutorial1 { get { return _rows[1]; } }
        public Dialog camp_dwarf_boar { get { return _rows[2]; } }
        public Dialog buildcamp { get { return _rows[3]; } }
        public Dialog seeportal { get { return _rows[4]; } }
        public Dialog portal { get { return _rows[5]; } }
        public Dialog textenergy { get { return _rows[6]; } }
        public Dialog level1_dwarf_1 { get { return _rows[7]; } }
        public Dialog level1_elf_1 { get { return _rows[8]; } }
        public Dialog level1_dwarf_2 { get { return _rows[9]; } }
        public Dialog level1_elf_2 { get { return _rows[10]; } }
        public Dialog level1_girl_1 { get { return _rows[11]; } }
        public Dialog level1_elf_3 { get { return _rows[12]; } }
        public Dialog level1_elf_4 { get { return _rows[13]; } }
        public Dialog level1_girl_2 { get { return _rows[14]; } }
        public Dialog camp_girl_1 { get { return _rows[15]; } }
        public Dialog camp_mage_1 { get { return _rows[16]; } }
        public Dialog camp_girl_2 { get { return _rows[17]; } }
        public Dialog camp_mage_2 { get { return _rows[18]; } }
        public Dialog camp_girl_3 { get { return _rows[19]; } }
        public Dialog camp_mage_3 { get { return _rows[20]; } }
        public Dialog camp_girl_4 { get { return _rows[21]; } }
        public Dialog camp_mage_4 { get { return _rows[22]; } }
        public Dialog level1_dwarf_3 { get { return _rows[23]; } }
        public Dialog camp_elf_1 { get { return _rows[24]; } }
        public Dialog camp_mage_5 { get { return _rows[25]; } }
        public Dialog camp_mage_6 { get { return _rows[26]; } }
        public Dialog camp_girl_5 { get { return _rows[27]; } }
        public Dialog camp_dwarf_1 { get { return _rows[28]; } }
        public Dialog level1_girl_3 { get { return _rows[29]; } }
        public Dialog camp_mage_7 { get { return _rows[30]; } }
        public Dialog camp_mage_71 { get { return _rows[31]; } }
        public Dialog level1_dwarf_wolf1 { get { return _rows[32]; } }
        public Dialog level1_dwarf_wolf2 { get { return _rows[33]; } }
        public Dialog level1_girl_wagon_1 { get { return _rows[34]; } }
        public Dialog camp_mage_wagon_1 { get { return _rows[35]; } }
        public Dialog camp_elf_campfire_1 { get { return _rows[36]; } }
        public Dialog camp_mage_campfire_1 { get { return _rows[37]; } }
        public Dialog camp_mage_campfire_2 { get { return _rows[38]; } }
        public Dialog camp_mage_cauldron_1 { get { return _rows[39]; } }
        public Dialog camp_mage_cauldron_2 { get { return _rows[40]; } }
        public Dialog camp_mage_cauldron_3 { get { return _rows[41]; } }
        public Dialog camp_mage_cauldron_4 { get { return _rows[42]; } }
        public Dialog camp_mage_portal_1 { get { return _rows[43]; } }
        public Dialog level1_mage_portal_1 { get { return _rows[44]; } }
        public Dialog level1_mage_portal_2 { get { return _rows[45]; } }
        public Dialog level1_dwarf_ent { get { return _rows[46]; } }
        public Dialog camp_mage_campfire_3 { get { return _rows[47]; } }
        public Dialog camp_mage_campfire_4 { get { return _rows[48]; } }
        public Dialog level2_girl_1 { get { return _rows[49]; } }
        public Dialog level2_dwarf_1 { get { return _rows[50]; } }
        public Dialog level2_fairy_1 { get { return _rows[51]; } }
        public Dialog level2_girl_2 { get { return _rows[52]; } }
        public Dialog level2_girl_3 { get { return _rows[53]; } }
        public Dialog level2_dwarf_2 { get { return _rows[54]; } }
        public Dialog level2_girl_4 { get { return _rows[55]; } }
        public Dialog level2_girl_5 { get { return _rows[56]; } }
        public Dialog level2_fairy_2 { get { return _rows[57]; } }
        public Dialog level2_girl_6 { get { return _rows[58]; } }
        public Dialog level2_fairy_3 { get { return _rows[59]; } }
        public Dialog level2_fairy_4 { get { return _rows[60]; } }
        public Dialog level2_dwarf_3 { get { return _rows[61]; } }
        public Dialog level2_fairy_5 { get { return _rows[62]; } }
        public Dialog level2_girl_7 { get { return _rows[63]; } }
        public Dialog level2_fairy_6 { get { return _rows[64]; } }
        public Dialog level2_fairy_7 { get { return _rows[65]; } }
        public Dialog level2_fairy_8 { get { return _rows[66]; } }
        public Dialog level2_fairy_9 { get { return _rows[67]; } }
        public Dialog level2_fairy_10 { get { return _rows[68]; } }
        public Dialog level2_fairy_11 { get { return _rows[69]; } }
        public Dialog level2_fairy_12 { get { return _rows[70]; } }
        public Dialog level2_fairy_13 { get { return _rows[71]; } }
        public Dialog level2_fairy_14 { get { return _rows[72]; } }
        public Dialog level2_fairy_15 { get { return _rows[73]; } }
        public Dialog level2_fairy_16 { get { return _rows[74]; } }
        public Dialog level3_dwarf_1 { get { return _rows[75]; } }
        public Dialog level3_girl_1 { get { return _rows[76]; } }
        public Dialog level3_vendor_1 { get { return _rows[77]; } }
        public Dialog level3_girl_2 { get { return _rows[78]; } }
        public Dialog level3_vendor_2 { get { return _rows[79]; } }
        public Dialog level3_girl_3 { get { return _rows[80]; } }
        public Dialog level3_vendor_3 { get { return _rows[81]; } }
        public Dialog level3_dwarf_2 { get { return _rows[82]; } }
        public Dialog level3_girl_4 { get { return _rows[83]; } }
        public Dialog level3_girl_5 { get { return _rows[84]; } }
        public Dialog level3_girl_6 { get { return _rows[85]; } }
        public Dialog level3_girl_7 { get { return _rows[86]; } }
        public Dialog level3_vendor_5 { get { return _rows[87]; } }
        public Dialog level3_vendor_6 { get { return _rows[88]; } }
        public Dialog level3_vendor_7 { get { return _rows[89]; } }
        public Dialog level3_vendor_8 { get { return _rows[90]; } }
        public Dialog level3_vendor_9 { get { return _rows[91]; } }
        public Dialog level3_girl_8 { get { return _rows[92]; } }
        public Dialog level3_vendor_10 { get { return _rows[93]; } }
        public Dialog level3_girl_11 { get { return _rows[94]; } }
        public Dialog level3_mage_1 { get { return _rows[95]; } }
        public Dialog level3_vendor_11 { get { return _rows[96]; } }
        public Dialog level3_girl_12 { get { return _rows[97]; } }
        public Dialog level3_girl_13 { get { return _rows[98]; } }
        public Dialog level3_girl_14 { get { return _rows[99]; } }
        public Dialog level3_goblin_1 { get { return _rows[100]; } }
        public Dialog level3_girl_15 { get { return _rows[101]; } }
        public Dialog level3_goblin_2 { get { return _rows[102]; } }
        public Dialog level3_mage_2 { get { return _rows[103]; } }
        public Dialog level3_goblin_3 { get { return _rows[104]; } }
        public Dialog level3_girl_16 { get { return _rows[105]; } }
        /// <summary>
        /// Highest valid index with the present data; a row appended in Init would need a new
        /// property reading index 107.
        /// </summary>
        public Dialog level3_girl_17 { get { return _rows[106]; } }

        #endregion

        #region Enumerator Type    
        /// <summary>
        /// Walks the owning sheet's array by position. It keeps a reference to the sheet rather
        /// than to the array, so it reads whatever _rows holds at each step, including a new array
        /// installed by Init during enumeration.
        /// </summary>
        private class SheetEnumerator : IEnumerator
        {
            SheetDialog t;
            /// <summary>
            /// Starts one before the first row, as IEnumerator requires, so the first MoveNext
            /// lands on index 0.
            /// </summary>
            int idx = -1;

            public SheetEnumerator(SheetDialog t)
            {
                this.t = t;
            }
            /// <summary>
            /// Advances only while a further row exists. With 107 rows it returns true 107 times,
            /// leaving idx at 0 through 106, then returns false; after that idx stays at 106 and
            /// Current keeps returning the last row.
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
            /// <summary>
            /// Moves back before the first row so the same enumerator can start over.
            /// </summary>
            public void Reset() { idx = -1; }
            /// <summary>
            /// Reading Current before the first MoveNext uses index -1 and throws
            /// IndexOutOfRangeException.
            /// </summary>
            public object Current { get { return t._rows[idx]; } }
        }
        #endregion
    }
}
