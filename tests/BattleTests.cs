// The battle (job 37) through the start: from the camp's boar to the board and back; and the board's
// rules on a battle scene opened by Battle's builder: lines, undo, cascades, special pieces, the
// move limit. Boards are written top row first, one letter per colour (R G B Y P).
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Vars = CloudOnce.CloudVariables;

public class BattleTests : GameTest
{

	static GamePiece P(int x, int y) => Grid.instance.transform.Find("piece_" + x + "_" + y).GetComponent<GamePiece>();
	static BattleHero Enemy => GameObject.Find("enemy").GetComponent<BattleHero>();
	static LevelMoves Level => UnityEngine.Object.FindObjectsOfType<LevelMoves>()[0];
	static string Saved(string key) => GameUI.instance.AssignGuid("camp", "boar").state.Find(s => s.key == key)?.val;

	// Presses the piece at x,y and lets go on its neighbour dx,dy away.
	string Swap(int x, int y, int dx, int dy)
	{
		Vector3 to = P(x + dx, y + dy).transform.position;
		return Run("press Grid/piece_" + x + "_" + y, "move " + to.x + " " + to.y, "release", "wait 1");
	}

	// Rows from y = 0 up; a missing or null row keeps the base pattern, which has no line.
	static readonly string[] baseRows = { "RGBYPRG", "BYPRGBY", "PRGBYPR", "GBYPRGB", "YPRGBYP", "RGBYPRG", "BYPRGBY" };
	static void Board(params string[] rows)
	{
		for (int y = 0; y < 7; y++)
			for (int x = 0; x < 7; x++)
				P(x, y).color = (ColorType)"RGBYP".IndexOf((y < rows.Length && rows[y] != null ? rows[y] : baseRows[y])[x]);
	}

	static string Row(int y)
	{
		string s = "";
		for (int x = 0; x < 7; x++) s += "RGBYP"[(int)P(x, y).color];
		return s;
	}

	void EnterCamp()
	{
		shell = new Shell(dir);
		Run("wait 10", "type CHEATS", "click NewProfile/ok", "click Menu/play", "wait 5", "click skip", "wait 6");
		Run("wait 1.5", "click continueButton", "wait 1.5", "click continueButton", "wait 1");
	}

	// The camp, then straight into a battle against the camp's boar.
	void EnterBattle(int health = 100, int moves = 20)
	{
		EnterCamp();
		Grid.mapScene = "camp";
		LevelManager.battleGuid = "boar";
		LevelManager.battleHealth = health;
		LevelManager.battleDamage = 2;
		EngineHost.Open("battle");
		Level.numMoves = moves;
		UnityEngine.Random.InitState(7);
		Run("wait 1");
	}

	[Fact]
	public void Job37_FightTheBoarFromItsTaskPanelWinAndFindItGoneWithItsTaskDone()
	{
		EnterCamp();
		Run("click DailyBonus/close", "wait 1");
		Run("key Tab", "type enablefog:1", "key Return", "wait 2.5", "click continueButton", "wait 1");
		// A boar weakened to 1 health: one line of the dwarf's colour beats it.
		GameObject.Find("boar").GetComponent<EnergyObstacle>().energy = 1;
		Run("tap boar", "wait 0.5", "click energyUsage(Clone)", "wait 1", "click Task/taskComplete", "wait 8");
		Assert.Equal("battle", SceneManager.GetActiveScene().name);
		Assert.Equal(1, Enemy.health);
		Board("RRBYPRG", "BYRRGBY");
		Swap(2, 0, 0, 1);
		Assert.Contains("LevelUp/header \"Victory!\"", Run("screen"));
		Assert.Equal("-1", Saved("energy"));
		Assert.Equal("true", Saved("defeat"));
		Run("click LevelUp/claim", "wait 10");
		Assert.Equal("camp", SceneManager.GetActiveScene().name);
		Assert.Null(GameObject.Find("boar"));
		Assert.Contains("task_fightboar", GameUI.instance.gameData.completeTasks);
	}

	[Fact]
	public void ASwapWithoutALineIsUndoneAndALineClearsChargesItsHeroAndTheEnemyStrikesBack()
	{
		EnterBattle();
		Board("RRBYPRG", "BYRRGBY");
		int coins = Vars.Coins;
		string saved = Saved("energy");
		Swap(6, 6, 0, -1);
		Assert.Equal("BYPRGBY", Row(6));
		Assert.Equal(0, Level.currentScore);
		Assert.Equal(coins, Vars.Coins);
		Assert.Equal(saved, Saved("energy"));

		Swap(2, 0, 0, 1);
		Assert.True(Level.currentScore >= 3);
		Assert.True(Enemy.health <= 99);
		Assert.Equal(coins - 2 * 5, Vars.Coins);
		Assert.Equal(Enemy.health.ToString(), Saved("energy"));
	}

	[Fact]
	public void PiecesFallAndTheLinesTheyFormClearInTurn()
	{
		EnterBattle();
		Board("RRBYPRG", "BYRYGBY", "PYYBYPR");
		Swap(2, 0, 0, 1);
		// Row 0 cleared at x 0..2, row 1 fell into it and made YYY at x 1..3 in the new row 1.
		Assert.Equal("BYBYPRG", Row(0));
		Assert.True(Level.currentScore >= 6);
	}

	[Fact]
	public void ALineOfFourLeavesARowPieceThatClearsItsRow()
	{
		EnterBattle();
		Board("RRBRPRG", "BYRRGBY");
		Swap(2, 0, 0, 1);
		Assert.Contains("Grid/piece_2_0 \"RED-\"", Run("screen"));
		Assert.Equal("BYRRPRG", Row(0));
		var row = new GamePiece[7];
		for (int x = 0; x < 7; x++) row[x] = P(x, 0);
		Swap(4, 0, 1, 0);
		Assert.All(row, p => Assert.True(p == null));
	}

	[Fact]
	public void ALineOfFiveLeavesAColorPieceThatClearsItsColor()
	{
		EnterBattle();
		Board("RRBRRPG", "BYRRGBY");
		Swap(2, 0, 0, 1);
		Assert.Equal(ColorType.RED, P(2, 0).GetComponent<ClearColorPiece>().Color);
		Assert.Equal("BYRRGPG", Row(0));
		var reds = new System.Collections.Generic.List<GamePiece>();
		for (int x = 0; x < 7; x++)
			for (int y = 0; y < 7; y++)
				if (P(x, y).color == ColorType.RED) reds.Add(P(x, y));
		Swap(1, 0, 0, 1);
		Assert.All(reds, p => Assert.True(p == null));
	}

	[Fact]
	public void TheMovesRunOutLoseTheBattleAndTheMapKeepsTheEnemysHealth()
	{
		EnterBattle(moves: 2);
		Board("RRBYPRG", "BYRRGBY", null, null, null, "RGBYPPG");
		Swap(2, 0, 0, 1);
		Assert.DoesNotContain("No more", Run("screen"));
		Swap(6, 5, 0, -1);
		Assert.Contains("No more more moves", Run("screen"));
		int health = Enemy.health;
		Assert.True(health < 100);
		string row = Row(3);
		Swap(3, 3, 0, 1);
		Assert.Equal(row, Row(3));
		Run("click MessageBox/ok", "wait 8");
		Assert.Equal("camp", SceneManager.GetActiveScene().name);
		Assert.Equal(health, GameObject.Find("boar")?.GetComponent<EnergyObstacle>().energy ?? -99);
	}
}
