/*
 * Drives the game through a Shell built per test: each Run sends scripted commands such as wait,
 * type, click, press, move, release, tap, key, screen and world, and the tests then check the
 * returned text, the live scene objects, PlayerPrefs and CloudVariables. Menu and Camp replay the
 * opening screens to reach a start state. Tests that check what is kept quit and build a new Shell
 * on the same dir. Timers are tested by writing backdated timestamps from Ago into saved state,
 * then calling Show or waiting so the panel reads them again.
 */
using CloudOnce;
using UnityEngine;
using Xunit;

// The HUD panels, the camp and the side panels, through the start's scene builders; then the
// rules of the production queue and the timing rules of gifts, chests, the offer and treasures.
public class PanelTests : GameTest
{

	/// <summary>
	/// Leaves a fresh shell at the main menu with one profile created.
	/// </summary>
	void Menu()
	{
		// Replaces the shell field, so a test works only with the shell built last; dir is the
		// folder a later restart reuses.
		shell = new Shell(dir);
		Run("wait 12", "type Ann", "click NewProfile/ok", "wait 2");
	}

	// A new profile in the camp, with the first daily gift claimed and the opening dialog closed.
	void Camp(string name = "Ann")
	{
		shell = new Shell(dir);
		// Play leads into the intro, which is skipped, and then on into the camp.
		Run("wait 12", "type " + name, "click NewProfile/ok", "wait 2", "click Menu/play", "wait 10", "click skip", "wait 10");
		// On the first arrival in the camp the daily gift opens, so it is claimed before the
		// dialog is continued. Every test that calls Camp starts with gift 1 already collected.
		Run("click DailyBonus/coin:100", "wait 2", "click talk/continueButton", "wait 2");
	}

	/// <summary>
	/// A property rather than a cached field, so after a shell restart it returns whichever GameUI
	/// instance is current.
	/// </summary>
	static GameUI UI { get { return GameUI.instance; } }

	/// <summary>
	/// The panels own this block under the global scope; tests write into it directly, and the
	/// panel sees the changes the next time it reads them.
	/// </summary>
	static GuidSavedState Global(string id) { return UI.AssignGuid("global", id); }

	/// <summary>
	/// Changes the first entry with the key, or appends one when none exists. For example, Set(gs,
	/// "playtime", "299000") on a list without playtime adds a single entry.
	/// </summary>
	static void Set(GuidSavedState gs, string key, string val)
	{
		var s = gs.state.Find(x => x.key == key);
		if (s == null)
			gs.state.Add(s = new GuidState { key = key });
		s.val = val;
	}

	/// <summary>
	/// Only checks that the key is present and ignores its value; ready and collected flags are
	/// tested this way.
	/// </summary>
	static bool Has(GuidSavedState gs, string key) { return gs.state.Exists(x => x.key == key); }

	/// <summary>
	/// Returns a time that many seconds before the backend clock, written as DateTime.ToBinary in
	/// decimal text. For example, Ago(301) is 301 seconds before Backend.currentTime.
	/// </summary>
	static string Ago(double seconds) { return Backend.currentTime.AddSeconds(-seconds).ToBinary().ToString(); }

	/// <summary>
	/// GameObject.Find returns null when no active object has the name, so a wrong name fails here
	/// with a null reference.
	/// </summary>
	static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	// ---- jobs ----

	[Fact]
	public void DeletingTheActiveProfileActivatesTheFirstLeftAndTheLastAsksForANewOne()
	{
		Menu();
		// A second profile is created from the profiles window and becomes the active one as index
		// 1.
		Run("click Menu/profiles", "wait 1", "click Profiles/create", "wait 1", "click NewProfile/ok", "wait 2");
		Assert.Equal(1, PlayerPrefs.GetInt("ActiveProfile"));
		// Deleting the active profile 1 makes profile 0, the first one left, active.
		Run("click content/1/delete", "wait 1", "click MessageBox/ok", "wait 1");
		Assert.False(PlayerPrefs.HasKey("1_Name"));
		Assert.Equal(0, PlayerPrefs.GetInt("ActiveProfile"));
		// Deleting the last profile removes ActiveProfile and all of profile 0's keys. The
		// new-profile panel then appears without a close button, so a name has to be given.
		string s = Run("click content/0/delete", "wait 1", "click MessageBox/ok", "wait 1", "screen");
		Assert.False(PlayerPrefs.HasKey("ActiveProfile") || PlayerPrefs.HasKey("0_Name") || PlayerPrefs.HasKey("0_Coins"));
		Assert.Contains("NewProfile/ok", s);
		Assert.DoesNotContain("NewProfile/close", s);
	}

	[Fact]
	public void InventoryListsItemsAndShowsTooltipWhilePressed()
	{
		Camp();
		UI.AddItem("wood", 3);
		// The test expects this item to stay out of the inventory list.
		UI.AddItem("canusebomb");
		string s = Run("click UI/inventorybig", "wait 1", "screen");
		Assert.Contains("content/wood/count \"3\"", s);
		Assert.DoesNotContain("canusebomb", s);
		// The pointer is held without release, so the tooltip is checked while it is pressed.
		// Release followed by Escape closes both the tooltip and the panel.
		s = Run("press content/wood", "screen");
		Assert.Contains("Inventory/tooltip \"Wood\"", s);
		s = Run("release", "key Escape", "wait 1", "screen");
		Assert.DoesNotContain("tooltip", s);
		Assert.DoesNotContain("Inventory/", s);
	}

	// Holds the pointer on a world object, moves it to a world point and lets go.
	void Drag(string name, Vector3 to)
	{
		// Converts the world point to screen pixels with the main camera and truncates them to
		// whole numbers for the move command. The short wait lets the drop settle before the next
		// command.
		Vector3 p = Camera.main.WorldToScreenPoint(to);
		Run("press " + name, "move " + (int)p.x + " " + (int)p.y, "release", "wait 0.2");
	}

	[Fact]
	public void CampItemIsPlacedFromTheInventoryMovedAndAfterARestartBoxedBack()
	{
		Camp();
		// The placing task is added first so that placing the wagon completes it.
		UI.AddTask("task_placewagon");
		UI.AddItem("wagon");
		// Clicking the item spawns the wagon in move mode. Accept places it, uses up the item and
		// records it under key 1 of the camp's campobjects state.
		Run("click UI/inventorybig", "wait 1", "click content/wagon", "wait 1");
		var wagon = GameObject.Find("wagon");
		Run("click move/accept", "wait 1");
		Assert.Equal(0, UI.GetItemCount("wagon"));
		Assert.Contains("task_placewagon", UI.gameData.completeTasks);
		Assert.Equal("wagon", UI.GetSceneState("camp").state.Find(g => g.guid == "campobjects").state.Find(x => x.key == "1").val);

		// Held still, the wagon goes into move mode; on the tent the accept button is greyed and
		// refuses, on free ground it takes.
		var mo = wagon.GetComponent<MoveableObject>();
		// A press held for 1.5 seconds enters move mode, whereas the short tap further down opens
		// the wagon's production panel instead.
		Run("press wagon", "wait 1.5", "release", "wait 0.5");
		Assert.True(mo.IsMoving());
		Drag("wagon", GameObject.Find("tent").transform.position);
		// An alpha of 0.2, to two decimals, marks the accept button as greyed while the wagon
		// overlaps the tent.
		Assert.Equal(0.2f, Find<UnityEngine.UI.Image>("move/accept").color.a, 2);
		Run("click move/accept", "wait 0.5");
		Assert.True(mo.IsMoving());
		// Dropped at (0.1, 0, 1.1), the wagon ends at (0.5, 0.5, 1.5), so the placed position is
		// adjusted from the raw drop point.
		Drag("wagon", new Vector3(0.1f, 0, 1.1f));
		Run("click move/accept", "wait 1");
		Assert.False(mo.IsMoving());
		Assert.Equal(new Vector3(0.5f, 0.5f, 1.5f), wagon.transform.position);

		// The wagon's quest good is listed only while a task needs it.
		string s = Run("wait 1", "tap wagon", "wait 1", "screen");
		Assert.Contains("products/phoenixfeather", s);
		Assert.DoesNotContain("products/cannonball", s);
		UI.AddTask("task_loadcatapult");
		// Clicking the panel background closes it. Once task_loadcatapult is added, the reopened
		// panel lists cannonball.
		Assert.Contains("products/cannonball", Run("click Produce/bg", "wait 1", "tap wagon", "wait 1", "screen"));
		Run("click Produce/bg", "wait 1");

		// After a restart the wagon is back in the camp.
		Run("quit");
		shell = new Shell(dir);
		// The new Shell reuses dir, so the profile is loaded and no name is asked. The daily gift
		// opens again here and is closed.
		Run("wait 12", "click Menu/play", "wait 8", "click DailyBonus/close", "wait 1");
		wagon = GameObject.Find("wagon");
		Assert.Equal(new Vector3(0.5f, 0.5f, 1.5f), wagon.transform.position);

		// Box destroys the wagon and returns it to the inventory. Unity's overloaded == makes the
		// destroyed reference compare equal to null, and the campobjects count drops to 0.
		Run("press wagon", "wait 1.5", "release", "wait 0.5", "click move/box", "wait 1");
		Assert.True(wagon == null);
		Assert.Equal(1, UI.GetItemCount("wagon"));
		Assert.Equal("0", UI.GetSceneState("camp").state.Find(g => g.guid == "campobjects").state.Find(x => x.key == "count").val);
	}

	[Fact]
	public void TheCauldronShowsItsOwnRecipeAfterTheTentsPanel()
	{
		Camp();
		UI.AddItem("cauldron");
		// Placed the same way as the wagon. The tent's panel is opened and closed first, so the
		// check shows the cauldron panel does not keep the tent's content.
		Run("click UI/inventorybig", "wait 1", "click content/cauldron", "wait 1", "click move/accept", "wait 2");
		Run("tap tent", "wait 1", "click Produce/bg", "wait 1");
		string s = Run("tap cauldron", "wait 1", "screen");
		Assert.Contains("Produce/title \"Cauldron\"", s);
		Assert.Contains("Produce/products/fertilizer", s);
		// The two ingredient rows read held/needed, with nothing held yet.
		Assert.Contains("recipe/item(Clone)/count \"0/2\"", s);
		Assert.Contains("recipe/item(Clone)/count \"0/1\"", s);
	}

	[Fact]
	public void TentProducesRopeFromDraggedFlaxAndHandsItOver()
	{
		Camp();
		UI.AddItem("flax", 2);
		// With 2 flax in hand, the rope recipe row reads 2/2.
		string s = Run("tap tent", "wait 1", "click Produce/products/rope", "wait 1", "screen");
		Assert.Contains("recipe/item(Clone)/count \"2/2\"", s);
		// Dragging the recipe row to screen point (1500, 540) starts the rope and takes both flax.
		Run("press recipe/item(Clone)", "move 1500 540", "release", "wait 1");
		Assert.Equal(0, UI.GetItemCount("flax"));
		Assert.Contains("slots/slot(Clone)/finish/count \"2\"", Run("wait 1", "screen"));

		// The queue is kept across a restart.
		Run("quit");
		shell = new Shell(dir);
		// This time the camp opens with the talk dialog instead of the gift, because the first
		// gift was already claimed in Camp.
		Run("wait 12", "click Menu/play", "wait 8", "click talk/continueButton", "wait 2", "tap tent", "wait 1.5");
		// The panel rebuilds its slots each second; the click falls between two rebuilds.
		Run("click slot(Clone)/finish", "wait 1.5", "click slots/slot(Clone)", "wait 3");
		// A new profile starts with 10 crystals, so 8 means the finish click cost 2. The speed-up
		// test sees the same price, 5 to 3.
		Assert.Equal(8, CloudVariables.Crystals);
		Assert.Equal(1, UI.GetItemCount("rope"));
	}

	[Fact]
	public void CheatKeySchedulesEnergyProductionAndGiftNotifications()
	{
		// With the CHEATS name the key shortcuts act; P prints the notifications it schedules.
		Camp("CHEATS");
		CloudVariables.Energy = 40;
		UI.AddItem("grass");
		var tent = Find<ProductionSite>("tent");
		// Energy is raised and grass given so the tent can start water, its first product, which
		// leaves a running production to notify about.
		tent.Produce(tent.products[0], Vector3.zero);
		string s = Run("key P");
		Assert.Contains("notification 1001 at", s);
		Assert.Contains("Water: Water is ready", s);
		Assert.Contains("notification 1022 at", s);
		Assert.Contains("Gift: ", s);
	}

	[Fact]
	public void ShopBundleIsPaidInCoinsAndGranted()
	{
		Camp();
		// 300 coins covers the pack. The balance of 50 after the purchase gives a price of 250.
		CloudVariables.Coins = 300;
		int crystals = CloudVariables.Crystals, energy = CloudVariables.Energy;
		// A screen's completion callback runs at its own close and not again when a purchase
		// closes every bank screen.
		int completed = 0;
		// The callback is counted so the test can tell how many times it runs.
		UI.bankEnergy.Show(() => completed++);
		Run("wait 1", "click BankEnergy/close", "wait 1");
		Assert.Equal(1, completed);
		// The crystal plus button opens the bank, where the starter pack offers a coin button.
		Assert.Contains("Bank/com.rensato.mostarterpack/coinButton [button]", Run("click Currency/addCrystals", "wait 2", "screen"));
		// The purchase grants 100 crystals, 100 energy and 20 fertilizer. completed stays 1, so
		// closing the bank screens does not run the callback a second time.
		Run("click Bank/com.rensato.mostarterpack/coinButton", "wait 3");
		Assert.Equal(50, CloudVariables.Coins);
		Assert.Equal(crystals + 100, CloudVariables.Crystals);
		Assert.Equal(energy + 100, CloudVariables.Energy);
		Assert.Equal(20, UI.GetItemCount("fertilizer"));
		Assert.Equal(1, completed);
	}

	[Fact]
	public void FirstDailyGiftOpensOnArrivalAndPaysOut()
	{
		// Built without Camp so the first gift is still unclaimed. No name is typed, so the
		// profile keeps the input's default.
		shell = new Shell(dir);
		string s = Run("wait 12", "click NewProfile/ok", "wait 2", "click Menu/play", "wait 10", "click skip", "wait 10", "screen");
		Assert.Contains("DailyBonus/coin:100/day \"Day 1\"", s);
		var gifts = UI.dailyBonus.gifts;
		// Day 1's gift shows its open face and day 2's its closed one.
		Assert.True(gifts[0].transform.Find("open").gameObject.activeSelf && gifts[1].transform.Find("closed").gameObject.activeSelf);
		int coins = CloudVariables.Coins;
		// Claiming pays 100 coins and closes the panel.
		s = Run("click DailyBonus/coin:100", "wait 3", "screen");
		Assert.Equal(coins + 100, CloudVariables.Coins);
		Assert.DoesNotContain("DailyBonus/", s);
	}

	[Fact]
	public void AdventurerChestOpensAfterFiveMinutesOfPlay()
	{
		Camp();
		// The chest panel stays open while its saved playtime is changed, so it picks up the new
		// value as it runs.
		Run("click UI/chest", "wait 1");
		var gs = Global("AdventurerChest");
		// Read against the five minutes, 299000 works as milliseconds. After the 0.5 s wait the
		// total is about 299500, still short of 300000, so ready1 is absent; after the further
		// second it passes and ready1 is set.
		Set(gs, "playtime", "299000");
		Run("wait 0.5");
		Assert.False(Has(gs, "ready1"));
		int coins = CloudVariables.Coins;
		Run("wait 1", "click Adventurer/coin:50,star:10", "wait 2");
		Assert.True(Has(gs, "ready1"));
		Assert.False(Has(gs, "ready2"));
		Assert.Equal(coins + 50, CloudVariables.Coins);
		// The second chest is not ready yet, so clicking it pays nothing.
		Run("click Adventurer/coin:100,fertilizer:1", "wait 2");
		Assert.Equal(coins + 50, CloudVariables.Coins);

		// Held, a chest shows its loot in the tooltip, which goes with all its rows on release.
		string s = Run("press Adventurer/coin:100,fertilizer:1", "wait 0.5", "screen");
		Assert.Contains("Adventurer/tooltip/content/reward(Clone)/count \" x 100\"", s);
		Assert.DoesNotContain("reward(Clone)", Run("release", "wait 0.5", "screen"));
	}

	[Fact]
	public void OfferOpensFromItsButtonWithTheCountdown()
	{
		Camp();
		CloudVariables.Lvl = 3;
		UI.splendid.Show();
		string s = Run("wait 1", "click UI/splendidButton", "wait 1", "screen");
		// A fresh offer counts down from 24 hours. About two seconds in, after two one-second
		// waits, the display reads 23:59:5x.
		Assert.Matches("Splendid/remainingTime \"23:59:5\\d\"", s);

		// Its bundle is bought there with coins, and is no slot of the crystal bank.
		string slot = UI.splendid.GetComponentInChildren<BankSlot>().name;
		Assert.EndsWith(".mosplendid", slot);
		Assert.DoesNotContain(UI.bank.basicSlots, b => b.name == slot);
		Assert.DoesNotContain(UI.bank.extraSlots, b => b.name == slot);
		int coins = CloudVariables.Coins, crystals = CloudVariables.Crystals;
		Run("click Splendid/" + slot + "/coinButton", "wait 3");
		// The bundle costs 100 coins and grants 5000 coins and 100 crystals.
		Assert.Equal(coins - 100 + 5000, CloudVariables.Coins);
		Assert.Equal(crystals + 100, CloudVariables.Crystals);
	}

	[Fact]
	public void TreasureBoardSwipesCollectsAndRests()
	{
		Camp();
		// The board opens with its help first; once the help is closed, 150 moves are shown.
		Assert.Contains("Treasures/help/closeHelp [button]", Run("tap treasures", "wait 2", "screen"));
		string s = Run("click Treasures/help/closeHelp", "screen");
		Assert.DoesNotContain("closeHelp", s);
		Assert.Contains("Treasures/movesCount \"150\"", s);
		// A swipe to the right uses one move.
		s = Run("press Treasures", "move 1500 540", "release", "wait 1", "screen");
		Assert.Contains("Treasures/movesCount \"149\"", s);
		// A second swipe while the first still moves the tiles is not taken.
		s = Run("press Treasures", "move 300 540", "release", "press Treasures", "move 1500 540", "release", "wait 1", "screen");
		Assert.Contains("Treasures/movesCount \"148\"", s);
		var g = Find<Guid>("treasures");
		// moves is set to 1, and the board is closed and reopened so that the next swipe uses the
		// last move.
		g.Add("moves", "1");
		Run("click Treasures/close", "wait 2", "click talk/continueButton", "wait 2", "tap treasures", "wait 2");
		Run("press Treasures", "move 300 540", "release", "wait 1");
		int coins = CloudVariables.Coins, exp = CloudVariables.Exp;
		// With no moves left, nomoremoves pays out coins or exp and starts the rest timer. While
		// the timer runs, tapping the board does not open it.
		Run("click Treasures/nomoremoves", "wait 3");
		Assert.True(CloudVariables.Exp > exp || CloudVariables.Coins > coins);
		Assert.True(g.Contains("treasuresDelayStart"));
		s = Run("tap treasures", "wait 2", "screen");
		Assert.DoesNotContain("Treasures/", s);
	}

	[Fact]
	public void RateCommandOpensTheReviewPage()
	{
		Camp("CHEATS");
		// Tab opens the cheat console, and the typed command runs on Return.
		string s = Run("key Tab", "type rate", "key Return");
		Assert.Contains("store: review page opened", s);
	}

	[Fact]
	public void CampDecorMovesFollowsShowsInTurnAndStaysPinned()
	{
		Camp();
		// world lists object paths with their positions; editornote objects are expected to be
		// absent during play.
		string w = Run("world");
		Assert.DoesNotContain("editornote", w);
		Assert.Contains("level/shadow (-1, 0.01, -3)", w);
		Assert.Contains("treasures/marker (-3, 1, 2)", w);
		Assert.Contains("treasures/sparkle (-3, 1.5, 2)", w);
		// Within half a second, the shadow follows the hero to the same x and z at height 0.01.
		GameObject.Find("level/girl").GetComponent<Hero>().Teleport(new Vector3(2, 0, 1));
		var sparkle = GameObject.Find("treasures/sparkle");
		// The sparkle is hidden by hand and expected to be shown again within the same half
		// second, and the foam is expected to have moved.
		sparkle.SetActive(false);
		var foam = GameObject.Find("level/foam").transform;
		Vector3 from = foam.position;
		w = Run("wait 0.5", "world");
		Assert.Contains("level/shadow (2, 0.01, 1)", w);
		Assert.True(sparkle.activeSelf);
		Assert.NotEqual(from, foam.position);
	}

	// ---- rules ----

	[Fact]
	public void ProductionQueueWaitsTakesWholeRecipesAndSpeedsUpOnlyWhenPaid()
	{
		Camp();
		var tent = Find<ProductionSite>("tent");
		// products[0] is water and products[1] is rope, as the name checks below confirm.
		Product water = tent.products[0], rope = tent.products[1];
		UI.AddItem("flax", 3);
		// Rope takes 2 flax. The first call uses 2 of the 3, the second finds only 1 and queues
		// nothing, so one slot is used and one flax is left.
		tent.Produce(rope, Vector3.zero);
		tent.Produce(rope, Vector3.zero);
		Assert.Equal(1, tent.GetCurrentSlots());
		Assert.Equal(1, UI.GetItemCount("flax"));
		UI.AddItem("grass");
		// Water queues behind the rope at index 1: not producing, not complete, and holding its
		// full 10 seconds.
		tent.Produce(water, Vector3.zero);
		var waiting = tent.GetProductState(1);
		Assert.Equal("water", waiting.name);
		Assert.False(waiting.producing || waiting.complete);
		Assert.Equal(10, waiting.remainingTime.TotalSeconds);
		Assert.Null(tent.GetProductState(2));

		// After Take(0) on the unfinished rope, GetCurrentSlots reports 2 and the rope is still at
		// index 0 for the speed-up.
		tent.Take(0);
		Assert.Equal(2, tent.GetCurrentSlots());
		// A speed-up costs 2 crystals. With 1 crystal it fails and charges nothing; with 5 it
		// succeeds, leaves 3 and completes only slot 0.
		CloudVariables.Crystals = 1;
		Assert.False(tent.SpeedUp(0));
		Assert.Equal(1, CloudVariables.Crystals);
		CloudVariables.Crystals = 5;
		Assert.True(tent.SpeedUp(0));
		Assert.Equal(3, CloudVariables.Crystals);
		Assert.True(tent.GetProductState(0).complete);
		Assert.False(tent.GetProductState(1).complete);

		// Taking the finished rope hands it over and moves water to the front. Water then starts
		// producing, with 9 to 10 of its 10 seconds left to allow for elapsed time.
		tent.Take(0);
		Assert.Equal(1, UI.GetItemCount("rope"));
		var next = tent.GetProductState(0);
		Assert.Equal("water", next.name);
		Assert.True(next.producing && !next.complete);
		Assert.InRange(next.remainingTime.TotalSeconds, 9, 10);
	}

	[Fact]
	public void GiftsGetReadyOnePeriodApartAndANewCycleFollowsTheLast()
	{
		Camp();
		var db = UI.dailyBonus;
		// Right after the first claim no further gift is due, so Show keeps the panel hidden.
		db.Show();
		Assert.False(db.gameObject.activeSelf);
		// A start 2.5 periods back makes gifts 1 to 3 ready but not the 4th: gift n needs n-1
		// periods, and 2.5 covers 0, 1 and 2.
		db.guid.Add("start", Ago(2.5 * DailyBonus.timeForEachGift));
		db.Show();
		Assert.True(db.guid.Contains("ready3"));
		Assert.False(db.guid.Contains("ready4"));
		Assert.True(db.gameObject.activeSelf);

		// With every gift collected, Show begins a new cycle: the collected flags are cleared and
		// only ready1 is set.
		db.gameObject.SetActive(false);
		for (int i = 1; i <= db.gifts.Length; i++)
			db.guid.Add("collected" + i);
		db.Show();
		Assert.False(db.guid.Contains("collected1"));
		Assert.True(db.guid.Contains("ready1"));
		Assert.False(db.guid.Contains("ready2"));
	}

	[Fact]
	public void OfferReopensAfterFiveMinutesThenRestsThreeDaysOnceItsDayIsOver()
	{
		Camp();
		CloudVariables.Lvl = 3;
		var sp = UI.splendid;
		sp.Show();
		// A second Show while the offer is open still leaves it open.
		sp.Show();
		Assert.True(sp.gameObject.activeSelf);
		Run("wait 1");
		sp.Close();
		Run("wait 1");
		var gs = Global("Spendid");
		// Once closed, the offer stays hidden until its start lies more than five minutes back;
		// 301 seconds reopens it.
		sp.Show();
		Assert.False(sp.gameObject.activeSelf);
		Set(gs, "start", Ago(301));
		sp.Show();
		Assert.True(sp.gameObject.activeSelf);

		// An end one second back means the offer's day is over. Closing the panel then sets the
		// pref to 1, and Show records next and hides both the offer and its button.
		Set(gs, "end", Ago(1));
		Run("wait 1", "click Splendid/close", "wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("com.rensato.mosplendid"));
		sp.Show();
		Assert.True(Has(gs, "next"));
		Assert.False(sp.gameObject.activeSelf || UI.splendidButton.gameObject.activeSelf);
		// Once next lies 72 hours and one second back, Show resets the pref to 0 and opens the
		// offer again.
		Set(gs, "next", Ago(72 * 3600 + 1));
		sp.Show();
		Assert.Equal(0, PlayerPrefs.GetInt("com.rensato.mosplendid"));
		Assert.True(sp.gameObject.activeSelf);
	}

	[Fact]
	public void TreasureRestsTenMinutes()
	{
		Camp();
		var g = Find<Guid>("treasures");
		// A rest started 9 minutes ago keeps the board shut. At 10 minutes and one second, the
		// delay key is removed within a two-second wait and the board opens.
		g.Add("treasuresDelayStart", Ago(9 * 60));
		Run("wait 2", "tap treasures", "wait 1");
		Assert.False(UI.treasures.gameObject.activeSelf);
		g.Add("treasuresDelayStart", Ago(10 * 60 + 1));
		Run("wait 2");
		Assert.False(g.Contains("treasuresDelayStart"));
		Run("tap treasures", "wait 1");
		Assert.True(UI.treasures.gameObject.activeSelf);
	}
}
