// The battle scene: the match-3 board (Grid) with its piece template, the move-limited level,
// one player hero per piece colour on the left and the enemy on the right, whose health and
// damage are those of the map's enemy the battle is for (LevelManager.battleHealth/battleDamage).
// The board's pieces are UI objects Grid/piece_x_y 100 pixels apart around the screen's centre;
// each shows its colour (and - | * for the special pieces).
using UnityEngine;
using UnityEngine.UI;

public static class Battle
{
    static readonly string[] heroes = { "dwarf", "girl", "mage", "elf", "fairy" };

    public static void Register()
    {
        EngineHost.Register("battle", Build);
    }

    static void Build()
    {
        Scenes.Camera().transform.position = new Vector3(0, 0, -10);

        var level = new GameObject("Level").AddComponent<LevelMoves>();
        level.numMoves = 10;
        // A battle is won by beating the enemy: no score reaches this when the moves run out.
        level.targetScore = int.MaxValue;

        var piece = Scenes.Obj("piece", null, 0, 0, 100, 100);
        piece.AddComponent<Text>();
        piece.AddComponent<GamePiece>();
        piece.SetActive(false);

        var grid = Scenes.Obj("Grid", null, 660, 240, 700, 700).AddComponent<Grid>();
        grid.level = level;
        grid.piecePrefab = piece.GetComponent<GamePiece>();

        for (int i = 0; i < heroes.Length; i++)
            Hero(heroes[i], new Vector3(-11, 3 - i * 1.5f, 0)).colorId = i;

        var enemy = Hero("enemy", new Vector3(10, 0, 0));
        enemy.enemy = true;
        enemy.health = LevelManager.battleHealth;
        enemy.damageAmount = LevelManager.battleDamage;
        enemy.hitCount = 1;
    }

    static BattleHero Hero(string name, Vector3 pos)
    {
        var go = new GameObject(name);
        go.transform.position = pos;
        go.AddComponent<Animator>();
        var hero = go.AddComponent<BattleHero>();
        hero.hitCount = 3;
        return hero;
    }
}
