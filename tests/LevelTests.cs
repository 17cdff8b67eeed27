// The level jobs through the start (Shell): a player's way from the menu into the camp, the cheat
// console (a profile named CHEATS) for scripts, then taps, clicks and waits; plus the rules of
// LevelManager (HaveCloud's cache, group opening) and of GameUI it relies on.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Vars = CloudOnce.CloudVariables;

/// <summary>
/// Each test drives a fresh game with text commands sent to the Shell, then checks the outcome
/// through the game's static singletons and CloudVariables rather than through the screen alone.
/// </summary>
public class LevelTests : GameTest
{

	static GameUI UI => GameUI.instance;
	static LevelManager LM => LevelManager.instance;
	/// <summary>
	/// Read live from the game data on each use, so a check after a command sees the task list as
	/// that command left it.
	/// </summary>
	static List<string> Current => GameUI.instance.gameData.currentTasks;
	/// <summary>
	/// Relies on GameObject.Find skipping inactive objects, so a hidden object counts as absent.
	/// </summary>
	static bool Active(string name) => GameObject.Find(name) != null;

	// New profile CHEATS, Play, the intro skipped, the tutorial dialogs continued: the camp with
	// task_clearbushes. A second start of the same data goes straight to the camp.
	void EnterCamp(bool first = true)
	{
		// A new Shell on the same folder finds the save left by the previous run, which is what
		// the second-start branch and the reload tests depend on.
		shell = new Shell(dir);
		if (first) Run("wait 10", "type CHEATS", "click NewProfile/ok", "click Menu/play", "wait 5", "click skip", "wait 6");
		else Run("wait 10", "click Menu/play", "wait 6");
		Assert.Equal("camp", SceneManager.GetActiveScene().name);
		Assert.True(LM.init);
		// The daily bonus panel is closed on both paths, before any tutorial dialog is continued.
		Run("click DailyBonus/close", "wait 1");
		if (first) Run("wait 1.5", "click continueButton", "wait 1.5", "click continueButton", "wait 1");
	}

	/// <summary>
	/// Tab opens the console, the script is a comma-separated list such as
	/// enablefog:1,task:task_buildcamp, and Return submits it; the half-second wait lets its
	/// effects apply before the caller checks them.
	/// </summary>
	void Cheat(string script) => Run("key Tab", "type " + script, "key Return", "wait 0.5");

	// Taps an obstacle, confirms on its energy label and waits for the hero and the progress.
	string Clear(string obstacle) => Run("tap " + obstacle, "wait 0.5", "click energyUsage(Clone)", "wait 8");

	[Fact]
	public void Job13_TheTutorialDialogsStartFromTheGirlsAppearScriptAndGiveTheFirstTask()
	{
		shell = new Shell(dir);
		// The same steps as a first EnterCamp, stopped before any dialog is continued so the
		// girl's line is still on screen.
		string s = Run("wait 10", "type CHEATS", "click NewProfile/ok", "click Menu/play", "wait 5", "click skip", "wait 6", "screen");
		Assert.Contains("talk/girl/text", s);
		Assert.Equal("tutorial", UI.gameData.currentDialog);
		s = Run("wait 1.5", "click continueButton", "wait 1.5", "screen");
		Assert.Contains("talk/dwarf/text", s);
		Run("click continueButton", "wait 1");
		Assert.Contains("task_clearbushes", Current);
		// Once the last dialog is continued, currentDialog is reset to an empty string.
		Assert.Equal("", UI.gameData.currentDialog);
	}

	[Fact]
	public void Job22_ClearingSpendsEnergyGrantsLootAndAShortageShowsTheEnergyDialog()
	{
		EnterCamp();
		int energy = Vars.Energy;
		Assert.Contains("energyUsage", Run("tap bush1", "wait 0.5", "screen"));
		Run("click energyUsage(Clone)", "wait 8");
		Assert.False(Active("bush1"));
		Assert.Equal(energy - 1, Vars.Energy);
		// One bush yields two wood and 50 experience.
		Assert.Equal(2, UI.GetItemCount("wood"));
		Assert.Equal(50, Vars.Exp);
		// With energy set straight to zero, the next clearing fails: the dwarf's hint dialog shows
		// instead and bush2 stays.
		Vars.Energy = 0;
		Assert.Contains("talk/dwarfhint/text", Clear("bush2") + Run("screen"));
		Assert.True(Active("bush2"));
	}

	// Taps an obstacle, confirms, and returns the world's line of the clearing effect once it shows.
	string Effect(string obstacle)
	{
		Run("tap " + obstacle, "wait 0.5", "click energyUsage(Clone)");
		// Polls in 0.1 s steps for up to 80 steps (8 s) for a world line starting with
		// effect(Clone); the caller gets an empty string if none shows.
		for (int i = 0; i < 80; i++)
			foreach (string line in Run("wait 0.1", "world").Split('\n'))
				if (line.StartsWith("effect(Clone)")) return line;
		return "";
	}

	[Fact]
	public void Job05_AClearedObstaclesEffectSoundsUnlessTheSoundSwitchIsOff()
	{
		EnterCamp();
		Assert.EndsWith("[sound]", Effect("bush1"));
		// The musicon toggle turns sound effects off, and the switch is stored as sfxoff = 1 in
		// PlayerPrefs.
		Run("wait 3", "click UI/settings", "wait 1", "click Options/musicon", "click Options/close", "wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("sfxoff"));
		string line = Effect("bush2");
		Assert.StartsWith("effect(Clone)", line);
		Assert.DoesNotContain("[sound]", line);
	}

	[Fact]
	public void CompleteTaskCountsTheObstaclesStillCarryingTheTask()
	{
		EnterCamp();
		Clear("bush1");
		// The task stays current while bush2 still carries it, and it moves to completeTasks only
		// when the last such obstacle is cleared.
		Assert.Contains("task_clearbushes", Current);
		Clear("bush2");
		Assert.DoesNotContain("task_clearbushes", Current);
		Assert.Contains("task_clearbushes", UI.gameData.completeTasks);
	}

	[Fact]
	public void Job18_BerriesAndMeatFlyToTheEnergyCounterAndAddEnergy()
	{
		EnterCamp();
		int energy = Vars.Energy;
		Clear("berry");
		Assert.Equal(energy - 1 + 10, Vars.Energy);
		Clear("meat");
		// Meat costs 2 energy and adds 15, so after both clearings: (e − 1 + 10) − 2 + 15 = e − 3
		// + 25.
		Assert.Equal(energy - 3 + 25, Vars.Energy);
	}

	[Fact]
	public void Job23_TheNextGroupOpensWhenTheLastObstacleGoesAndFogCommandsWork()
	{
		EnterCamp();
		// The boar under group 1 is listed with alpha 0 until its group opens; after that its
		// world line carries no alpha.
		Assert.Contains("areas/1/boar (1.5, 0, 6) alpha=0", Run("world"));
		Clear("bush1");
		// Group 1 stays closed while bush2 is left; it opens only after bush2 goes and 2 more
		// seconds pass.
		Assert.False(LM.CanDestroyCloudGroup(1));
		Clear("bush2");
		Run("wait 2");
		Assert.True(LM.CanDestroyCloudGroup(1));
		Assert.DoesNotContain("boar (1.5, 0, 6) alpha", Run("world"));
		// Opening the group also starts the dwarf's dialog about the boar.
		Assert.Equal("camp_dwarf_boar", UI.gameData.currentDialog);
		// Group 4 does not open by itself; enablefog thins it to fog, hidefog lifts it.
		Vector3 soil = GameObject.Find("soilTarget").transform.position;
		Assert.Equal(1f, LM.HaveCloud(soil));
		Cheat("enablefog:4");
		Assert.Equal(0.25f, LM.HaveCloud(soil));
		Cheat("hidefog:4");
		Assert.Equal(0f, LM.HaveCloud(soil));
		// A cloud gone to nothing on its sprite shows again when its cover comes back.
		var cloud = new Cloud { obstacle = new ObstacleGroup(4), alpha = 0 };
		var sprite = new GameObject("cloud").AddComponent<SpriteRenderer>();
		// Assigning a cloud whose alpha is already 0 turns its renderer off.
		cloud.Assign(sprite.gameObject);
		Assert.False(sprite.enabled);
		cloud.alpha = 1;
		// One Update with alpha back at 1 is enough to turn the renderer on again.
		cloud.Update(0.1f);
		Assert.True(sprite.enabled);
	}

	[Fact]
	public void AHeroAtRestUnderCloudsShowsWhenTheyLift()
	{
		EnterCamp();
		Cheat("nav:level1");
		Run("wait 8");
		// The elf waits under group 1; given a flat figure, it rests there with updates off.
		var elf = GameObject.Find("elf").GetComponent<Hero>();
		elf.impostor = new GameObject("impostor").AddComponent<SpriteRenderer>();
		elf.impostor.gameObject.SetActive(false);
		Run("wait 0.2");
		// Updates are turned off only after the impostor is set up, so the hero is at rest when
		// the fog changes.
		elf.disableUpdate = true;
		Run("wait 0.2");
		Assert.True(elf.impostor.gameObject.activeSelf);
		Assert.Equal(0f, elf.impostor.color.a);
		// Opening group 1 starts the elf's dialog, and the resting figure's alpha goes from 0 to 1
		// even though its updates are off.
		Cheat("enablefog:1");
		Assert.Equal("level1_elf_1", UI.gameData.currentDialog);
		Assert.Equal(1f, elf.impostor.color.a);
	}

	[Fact]
	public void HaveCloudsCacheChecksOnlyTheCachedCloudsAndEmptiesWhenTheyClear()
	{
		EnterCamp();
		Vector3 soil = GameObject.Find("soilTarget").transform.position;
		var cache = new List<Cloud>();
		Assert.Equal(1f, LM.HaveCloud(soil, cache));
		// The cache is filled with the clouds that cover the soil.
		Assert.NotEmpty(cache);
		// A clear spot measured with this cache still answers from the cached clouds.
		Assert.Equal(0f, LM.HaveCloud(new Vector3(-6, 0, -3)));
		Assert.Equal(1f, LM.HaveCloud(new Vector3(-6, 0, -3), cache));
		Cheat("hidefog:4");
		// Once hidefog:4 lifts the cached clouds, the same query answers 0 and empties the cache.
		Assert.Equal(0f, LM.HaveCloud(soil, cache));
		Assert.Empty(cache);
		// Border clouds of no group count only when asked for.
		Assert.Equal(0f, LM.HaveCloud(soil, null, false));
	}

	[Fact]
	public void AFieldWithDisableAutoOpenStaysClosedAndSavedGroupsReopenAfterAReload()
	{
		EnterCamp();
		Cheat("hide:camp:bush1,hide:camp:bush2");
		Run("wait 1");
		// Hiding both bushes opens group 1 the same way clearing them does.
		Assert.True(LM.CanDestroyCloudGroup(1));
		Cheat("hide:camp:boar,hide:camp:stump");
		Run("wait 1");
		// Hiding group 4's obstacles leaves that group closed.
		Assert.False(LM.CanDestroyCloudGroup(4));
		Cheat("hidefog:4");
		Run("quit");
		// After the reload, group 1 is still open and the fog hidden on group 4 is still gone, so
		// both came from the save.
		EnterCamp(false);
		Assert.True(LM.CanDestroyCloudGroup(1));
		Assert.Equal(0f, LM.HaveCloud(GameObject.Find("soilTarget").transform.position));
	}

	[Fact]
	public void HideShowAndOnenterAreKeptInTheSaveAndAppliedOnTheNextEntry()
	{
		EnterCamp();
		Cheat("hide:camp:well,hide:camp:gate,onenter:camp:task:task_trade,onenter:camp:add:water");
		// hide applies at once, but the onenter entries wait for the next entry into the scene:
		// the task is not given yet.
		Assert.False(Active("well"));
		Assert.DoesNotContain("task_trade", Current);
		Cheat("show:camp:gate");
		Assert.True(Active("gate"));
		Run("quit");
		EnterCamp(false);
		Assert.False(Active("well"));
		Assert.True(Active("gate"));
		Assert.Contains("task_trade", Current);
		// On re-entry the onenter scripts ran: task_trade is current and one water was added.
		Assert.Equal(1, UI.GetItemCount("water"));
		// After applying them, the camp's onenter entries are removed from its saved state, so
		// they do not run again.
		Assert.DoesNotContain(UI.GetSceneState("camp").state.Find(s => s.guid == "camp").state, s => s.key == "onenter");
	}

	[Fact]
	public void Job11_TheEnergyCounterFollowsSpendingAndRestoresForCrystals()
	{
		EnterCamp();
		Clear("bush1");
		Clear("bush2");
		// Two clearings at 1 energy each take a full 45 down to 43.
		Assert.Contains("Currency/addEnergy/energy \"43/45\"", Run("screen"));
		Run("click addEnergy", "click restoreEnergy", "wait 1");
		Assert.Equal(45, Vars.Energy);
		// Restoring fills energy back to the maximum of 45 and takes crystals, leaving 9.
		Assert.Equal(9, Vars.Crystals);
	}

	[Fact]
	public void Job11_EnergyComesBackOnePointAMinuteWhileAwayUpToTheMaximum()
	{
		EnterCamp();
		Run("quit");
		// Away two and a half minutes with 40: two points back, the third half a minute off.
		Vars.Energy = 40;
		// 150 seconds away at one point a minute gives 40 + 2 = 42; the last 30 seconds do not add
		// a point.
		Vars.EnergyStart = DateTime.Now.AddSeconds(-150).ToBinary();
		PlayerPrefs.Save();
		EnterCamp(false);
		Assert.Equal(42, Vars.Energy);
		Assert.Contains("Currency/addEnergy/energy \"42/45\"", Run("screen"));
		Run("quit");
		// Away ten minutes with 43: full at 45, and the clock stops.
		Vars.Energy = 43;
		Vars.EnergyStart = DateTime.Now.AddMinutes(-10).ToBinary();
		PlayerPrefs.Save();
		EnterCamp(false);
		Assert.Equal(45, Vars.Energy);
		// Energy capped at the maximum resets EnergyStart to 0, and the counter then shows only 45
		// without a maximum.
		Assert.Equal(0, Vars.EnergyStart);
		Assert.Contains("Currency/addEnergy/energy \"45\"", Run("screen"));
	}

	[Fact]
	public void Job12_StarsRaiseExperienceAndTheThresholdRaisesTheLevel()
	{
		EnterCamp();
		Clear("bush1");
		Assert.Equal(50, Vars.Exp);
		Assert.Contains("expFill fill=0.07", Run("screen"));
		// The panel's small star (StarAnimator) grows and fades in over its first second.
		Run("hold X 0.3");
		var star = GameObject.Find("LevelUp/smallstar");
		Assert.InRange(star.GetComponent<UnityEngine.UI.Image>().color.a, 0.01f, 0.5f);
		Assert.Contains("LevelUp/lvl \"2\"", Run("wait 3", "screen"));
		Assert.Equal(1, star.GetComponent<UnityEngine.UI.Image>().color.a);
		Assert.InRange(star.transform.localScale.x, 0.9f, 1.1f);
		Assert.Equal(2, Vars.Lvl);
		int coins = Vars.Coins;
		// Claiming the level-up reward pays 100 coins.
		Run("click LevelUp/claim", "wait 3");
		Assert.Equal(coins + 100, Vars.Coins);
	}

	[Fact]
	public void Job15_TheTaskListHintsAtOpenTasksAndPaysForCompletedOnes()
	{
		EnterCamp();
		Run("click UI/tasks", "wait 1");
		Run("click slot(Clone)/complete", "wait 1");
		// Pressing complete on a task that is not done yet shows the hint in the level instead of
		// paying.
		Assert.True(Active("level/hint"));
		Clear("bush1");
		Clear("bush2");
		int coins = Vars.Coins;
		Run("click UI/tasks", "wait 1", "click slot(Clone)/complete", "wait 3");
		Assert.Equal(coins + 100, Vars.Coins);
		// A claimed task is removed from completeTasks, so it cannot be paid twice.
		Assert.DoesNotContain("task_clearbushes", UI.gameData.completeTasks);
	}

	[Fact]
	public void Job16_TheFightTaskPanelStartsTheBattleForThatEnemy()
	{
		EnterCamp();
		Cheat("enablefog:1");
		// Continuing after the opened group's dialog leaves the boar ready to be tapped.
		Run("wait 2", "click continueButton", "wait 1");
		string s = Run("tap boar", "wait 0.5", "click energyUsage(Clone)", "wait 1", "screen");
		Assert.Contains("Task/header \"" + LocalizedString.Localize("task_fightboar"), s);
		Run("click taskComplete", "wait 8");
		Assert.Equal("battle", SceneManager.GetActiveScene().name);
		Assert.Equal("camp", Grid.mapScene);
		Assert.Equal("boar", LevelManager.battleGuid);
		// The battle takes the boar's energy (12 here) as the enemy's health and uses a damage of
		// 2.
		Assert.Equal(12, LevelManager.battleHealth);
		Assert.Equal(2, LevelManager.battleDamage);
	}

	[Fact]
	public void Job25_ASiteAppearsWhenItsAreaIsClearedAndIsBuiltThroughTheTaskPanel()
	{
		EnterCamp();
		Cheat("enablefog:1,task:task_buildcamp");
		Run("wait 2", "click continueButton", "wait 1");
		// The site stays hidden until the stump that clears its area is gone.
		Assert.False(Active("camp_site"));
		Clear("stump");
		Assert.True(Active("camp_site"));
		// After the stump the player holds 3 of the 20 wood needed.
		Assert.Contains("3/20", Run("tap camp", "wait 1", "screen"));
		UI.AddItem("wood", 20);
		UI.AddItem("grass", 30);
		// Task/blocker closes the panel, which is then reopened with the wood and grass added.
		Run("click Task/blocker", "wait 1", "tap camp", "wait 1", "click taskComplete", "wait 2");
		Assert.True(Active("camp_built"));
		Assert.Contains("task_buildcamp", UI.gameData.completeTasks);
		// 3 from the stump + 20 added − 20 spent on the build leaves 3 wood.
		Assert.Equal(0, UI.GetItemCount("wood") - 3);
	}

	[Fact]
	public void Job19_BuildingTheCampShowsPlayWhichTravelsToTheTasksLevel()
	{
		EnterCamp();
		Clear("bush1");
		Clear("bush2");
		Run("wait 2", "click continueButton", "wait 1");
		Clear("stump");
		Assert.Contains("talk/dwarf/text", Run("wait 2", "screen"));
		Assert.Contains("task_buildcamp", Current);
		// Play stays hidden until the camp is built.
		Assert.False(UI.play.gameObject.activeSelf);
		UI.AddItem("wood", 20);
		UI.AddItem("grass", 30);
		Run("click continueButton", "wait 1", "tap camp", "wait 1", "click taskComplete", "wait 2");
		Assert.Contains("task_buildcamp", UI.gameData.completeTasks);
		Assert.Contains("task_findelf", Current);
		Assert.True(UI.play.gameObject.activeSelf);
		Assert.Contains("GameUI/hintArrow [image]", Run("screen"));
		// Play refuses while tasks are open; both tasks are claimed in the task list before Play
		// travels to level1.
		Assert.Contains("Complete the tasks", Run("click UI/play", "wait 1", "screen"));
		Run("click MessageBox/ok", "wait 1", "click UI/tasks", "wait 1", "click slot(Clone)/complete", "wait 3");
		Run("click slot(Clone)/complete", "wait 3", "click TaskList/close", "wait 1", "click UI/play", "wait 8");
		Assert.Equal("level1", SceneManager.GetActiveScene().name);
		Assert.Contains("talk/dwarf/text", Run("screen"));
		Assert.Equal("level1_dwarf_1", UI.gameData.currentDialog);
	}

	[Fact]
	public void PlayRefusesWhileANewItemWaitsToBePlaced()
	{
		EnterCamp();
		Cheat("tutorial:1,task:task_findelf,add:wagon");
		Assert.Contains("place an item from your inventory", Run("wait 2", "click UI/play", "wait 1", "screen"));
		Run("click MessageBox/ok", "wait 1");
		Assert.Equal("camp", SceneManager.GetActiveScene().name);
		// add:wagon leaves a new item waiting in the inventory, which keeps the player in the
		// camp.
		Assert.True(UI.inventoryWindow.newItem.activeSelf);
	}

	[Fact]
	public void Job20_AHeroOffScreenGetsAPointerThatMovesTheCameraToHim()
	{
		EnterCamp();
		// Only the hero off screen gets a pointer; the girl, who is on screen, gets none.
		Assert.Contains("GameUI/mage/arrow", Run("screen"));
		Assert.DoesNotContain("GameUI/girl/arrow", Run("screen"));
		Run("click mage/arrow", "wait 3");
		// Clicking the pointer moves the camera towards the mage, whose position lies beyond x =
		// 20.
		Assert.True(Camera.main.transform.position.x > 20);
	}

	[Fact]
	public void Job24_AnInteractiveObjectRunsItsScriptOrAsksFirst()
	{
		EnterCamp();
		Run("tap well", "wait 0.5");
		// The well runs its script at once, with no question, and gives one water.
		Assert.Equal(1, UI.GetItemCount("water"));
		Run("wait 1", "tap gate", "wait 0.5");
		// The gate does nothing until it is enabled by script.
		Assert.False(UI.messageBox.gameObject.activeSelf);
		Cheat("enable:gate");
		int coins = Vars.Coins;
		Run("tap gate", "wait 0.5");
		Assert.True(UI.messageBox.gameObject.activeSelf);
		Run("click MessageBox/ok", "wait 3");
		// Once enabled, the gate asks first, and confirming pays 5 coins.
		Assert.Equal(coins + 5, Vars.Coins);
	}

	// Taps the plot, then drags the plant panel's tool onto it.
	void UseTool(string tool)
	{
		// Converts the plot's world position to screen pixels, so the drag ends over the plot.
		var soil = Camera.main.WorldToScreenPoint(GameObject.Find("DefaultSoil1").transform.position);
		Run("tap DefaultSoil1", "wait 0.5", "press " + tool, "wait 0.2", "move " + (int)soil.x + " " + (int)soil.y, "wait 0.2", "release", "wait 0.5");
	}

	[Fact]
	public void Job26_PlantForCoinsFertiliseAndHarvestWithTheSickleAndTheMagesDialogActivatesTheFourthPlot()
	{
		EnterCamp();
		Cheat("hidefog:4,add:seedflax");
		int coins = Vars.Coins;
		Assert.False(Active("DefaultSoil4"));
		UseTool("bg/flax");
		// Planting flax costs 10 coins.
		Assert.Equal(coins - 10, Vars.Coins);
		Assert.True(Active("DefaultSoil1/flax/flax0"));
		Assert.Equal("camp_mage_6", UI.gameData.currentDialog);
		Run("wait 1", "click continueButton", "wait 3");
		Assert.True(Active("DefaultSoil4"));
		Assert.Equal(4, UI.GetItemCount("fertilizer"));
		// The mage's fertilizer ripens the flax at once; the sickle then harvests it.
		UseTool("frame/fertilizer");
		// One use of fertilizer takes the count from 4 to 3 and moves the flax to its ripe stage,
		// flax2.
		Assert.Equal(3, UI.GetItemCount("fertilizer"));
		Assert.True(Active("DefaultSoil1/flax/flax2"));
		UseTool("bg/sickle");
		Assert.Equal(1, UI.GetItemCount("flax"));
		// The sickle harvest gives one flax and removes the plant from the plot.
		Assert.False(Active("DefaultSoil1/flax"));
	}

	[Fact]
	public void Job29_ABombDestroysTheObstaclesNearItAfterFiveSeconds()
	{
		EnterCamp();
		Cheat("tutorial:1,add:bomb,add:canusebomb");
		// The bomb lands where the camera looks: the level's origin, 1.5 from bush1, 3.2 from bush2.
		Cheat("camera:level");
		Run("wait 3", "click UI/bomb", "wait 0.5", "click accept", "wait 6");
		Assert.Equal(0, UI.GetItemCount("bomb"));
		Assert.False(Active("bush1"));
		Assert.True(Active("bush2"));
	}

	[Fact]
	public void Job30_ZoomPanAndGlideMoveTheCamera()
	{
		EnterCamp();
		Vector3 start = Camera.main.transform.position;
		Run("click UI/zoomin", "wait 1");
		// Zooming in lowers the camera by more than 1 unit.
		Assert.True(Camera.main.transform.position.y < start.y - 1);
		Vector3 zoomed = Camera.main.transform.position;
		Run("press UI", "move 300 300", "move 600 300", "release");
		// Dragging from x 300 to 600 moves the camera the other way, towards lower x.
		Assert.True(Camera.main.transform.position.x < zoomed.x - 1);
		Cheat("camera:mage");
		Run("wait 3");
		// camera:mage glides the camera over 3 seconds to the mage, at an x between 25 and 35.
		Assert.InRange(Camera.main.transform.position.x, 25f, 35f);
	}

	[Fact]
	public void Job31_TheCamelWalksWhereTheGroundIsClicked()
	{
		EnterCamp();
		Cheat("nav:level3");
		Run("wait 8");
		Assert.Equal("level3", SceneManager.GetActiveScene().name);
		// The level's two arrival dialogs are continued first, so the tap reaches the ground.
		Run("wait 1.5", "click continueButton", "wait 1.5", "click continueButton", "wait 1");
		Vector3 from = GameObject.Find("camel").transform.position;
		Run("tap ground", "wait 3");
		Vector3 to = GameObject.Find("camel").transform.position;
		// The camel has walked more than 1 unit towards the tapped ground.
		Assert.True((to - from).magnitude > 1);
	}
}
