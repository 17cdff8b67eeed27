/*
 * The match-3 board of a battle. Start fills xDim by yDim cells with pieces of random colours and
 * no line. The player presses one piece and lets go on a neighbour to swap them: a swap that makes
 * no line of three or more of one colour is undone; otherwise the lines clear, the pieces above
 * fall, new ones fill in from the top, and lines formed by the fall clear in turn. A line of 4
 * leaves a ClearLinePiece in its place, a line of 5 or more a ClearColorPiece. Every cleared piece
 * scores one point and charges the hero of its colour. After the move a beaten enemy side wins the
 * battle, else the enemies charge and strike back; then the outcome is saved and the level counts
 * the move.
 * Pieces are UI objects named piece_x_y under the grid: the grid's position is the screen point of
 * cell 0_0, and cells lie cellSize pixels apart, x to the right and y up.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Grid : MonoBehaviour
{
    public static Grid instance;

    /// <summary>
    /// The scene the battle was started from and goes back to.
    /// </summary>
    public static string mapScene;

    public int xDim = 7;
    public int yDim = 7;
    public float cellSize = 100;
    public Level level;

    /// <summary>
    /// Inactive template of a piece; the grid adds the ClearablePiece of the kind it spawns.
    /// </summary>
    public GamePiece piecePrefab;

    GamePiece[,] pieces;
    List<BattleHero> heroes = new List<BattleHero>();
    /// <summary>
    /// Pieces cleared per colour since the last Collect.
    /// </summary>
    int[] collected;
    GamePiece pressed;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this) instance = null;
    }

    void Start()
    {
        heroes.AddRange(FindObjectsOfType<BattleHero>());
        collected = new int[System.Enum.GetValues(typeof(ColorType)).Length];
        pieces = new GamePiece[xDim, yDim];

        for (int x = 0; x < xDim; x++)
        {
            for (int y = 0; y < yDim; y++)
            {
                ColorType color;
                do color = RandomColor(); while (MakesLine(x, y, color));
                Spawn<ClearablePiece>(x, y, color, "");
            }
        }
    }

    void Update()
    {
        if (level.gameOver) return;

        if (Input.GetMouseButtonDown(0))
            pressed = PieceAt(Input.mousePosition);

        if (Input.GetMouseButtonUp(0) && pressed != null)
        {
            GamePiece other = PieceAt(Input.mousePosition);
            if (other != null && System.Math.Abs(other.X - pressed.X) + System.Math.Abs(other.Y - pressed.Y) == 1)
                Swap(pressed, other);
            pressed = null;
        }
    }

    /// <summary>
    /// Writes the outcome to the map's saved state: the enemy obstacle's Guid gets the enemy's
    /// remaining health as its energy, or -1 and defeat once the enemy is beaten.
    /// </summary>
    public void Save()
    {
        BattleHero foe = heroes.Find(h => h.enemy);
        Guid guid = new Guid();
        guid.Assign(GameUI.instance.AssignGuid(mapScene, LevelManager.battleGuid));
        if (foe.health > 0)
        {
            guid.Add("energy", foe.health.ToString());
        }
        else
        {
            guid.Add("energy", "-1");
            guid.Add("defeat");
        }
        GameUI.instance.needSave = true;
    }

    public void ClearRow(int y)
    {
        for (int x = 0; x < xDim; x++)
            ClearPiece(x, y);
    }

    public void ClearColumn(int x)
    {
        for (int y = 0; y < yDim; y++)
            ClearPiece(x, y);
    }

    public void ClearColor(ColorType color, float delay)
    {
        for (int x = 0; x < xDim; x++)
            for (int y = 0; y < yDim; y++)
                if (pieces[x, y] != null && pieces[x, y].color == color)
                    ClearPiece(x, y, delay);
    }

    void Swap(GamePiece a, GamePiece b)
    {
        int ax = a.X, ay = a.Y;
        Place(a, b.X, b.Y);
        Place(b, ax, ay);

        List<List<GamePiece>> lines = FindLines();
        if (lines.Count == 0)
        {
            Place(b, a.X, a.Y);
            Place(a, ax, ay);
            return;
        }

        while (lines.Count > 0)
        {
            ClearLines(lines, a, b);
            Collect();
            Fall();
            lines = FindLines();
            a = b = null;
        }

        List<BattleHero> players = heroes.FindAll(h => !h.enemy);
        List<BattleHero> foes = heroes.FindAll(h => h.enemy && h.health > 0);
        if (foes.Count == 0)
        {
            level.GameWin();
        }
        else
        {
            foreach (BattleHero foe in foes)
            {
                foe.enemies = players;
                foe.Charge(1, true);
            }
        }

        Save();
        level.OnMove();
    }

    /// <summary>
    /// Every run of three or more pieces of one colour in a row or a column.
    /// </summary>
    List<List<GamePiece>> FindLines()
    {
        List<List<GamePiece>> lines = new List<List<GamePiece>>();
        for (int y = 0; y < yDim; y++)
            FindRuns(lines, 0, y, 1, 0, xDim);
        for (int x = 0; x < xDim; x++)
            FindRuns(lines, x, 0, 0, 1, yDim);
        return lines;
    }

    void FindRuns(List<List<GamePiece>> lines, int x, int y, int dx, int dy, int length)
    {
        List<GamePiece> run = new List<GamePiece>();
        for (int i = 0; i <= length; i++)
        {
            GamePiece p = i < length ? pieces[x + dx * i, y + dy * i] : null;
            if (p != null && run.Count > 0 && p.color == run[0].color)
            {
                run.Add(p);
                continue;
            }
            if (run.Count >= 3) lines.Add(run);
            run = new List<GamePiece>();
            if (p != null) run.Add(p);
        }
    }

    /// <summary>
    /// Clears the lines, then puts the special piece of each line of 4 or more in the cell of the
    /// swapped piece when that is in the line, else of its first piece. A line of 4 that lies in a
    /// row clears a row.
    /// </summary>
    void ClearLines(List<List<GamePiece>> lines, GamePiece a, GamePiece b)
    {
        List<(int x, int y, ColorType color, bool row, int size)> specials = new List<(int x, int y, ColorType color, bool row, int size)>();
        foreach (List<GamePiece> line in lines)
        {
            if (line.Count < 4) continue;
            GamePiece at = line.Contains(a) ? a : line.Contains(b) ? b : line[0];
            specials.Add((at.X, at.Y, at.color, line[0].Y == line[1].Y, line.Count));
        }

        foreach (List<GamePiece> line in lines)
            foreach (GamePiece p in line)
                ClearPiece(p.X, p.Y);

        foreach (var s in specials)
        {
            if (pieces[s.x, s.y] != null) continue;
            if (s.size == 4)
                Spawn<ClearLinePiece>(s.x, s.y, s.color, s.row ? "-" : "|").isRow = s.row;
            else
                Spawn<ClearColorPiece>(s.x, s.y, s.color, "*").Color = s.color;
        }
    }

    /// <summary>
    /// Takes the piece off the board, counts it and clears it; an empty cell is left as it is.
    /// </summary>
    void ClearPiece(int x, int y, float delay = 0f)
    {
        GamePiece p = pieces[x, y];
        if (p == null) return;
        pieces[x, y] = null;
        collected[(int)p.color]++;
        p.GetComponent<ClearablePiece>().Clear(delay);
    }

    /// <summary>
    /// Scores the pieces cleared since the last call and charges the hero of each colour, while an
    /// enemy is still standing.
    /// </summary>
    void Collect()
    {
        List<BattleHero> foes = heroes.FindAll(h => h.enemy && h.health > 0);
        for (int c = 0; c < collected.Length; c++)
        {
            level.currentScore += collected[c];
            if (collected[c] > 0 && foes.Count > 0)
            {
                foreach (BattleHero hero in heroes)
                {
                    if (hero.enemy || hero.colorId != c) continue;
                    hero.enemies = foes;
                    hero.Charge(collected[c], false);
                }
            }
            collected[c] = 0;
        }
    }

    /// <summary>
    /// Lets the pieces of each column fall into the empty cells below them and fills the top.
    /// </summary>
    void Fall()
    {
        for (int x = 0; x < xDim; x++)
        {
            int free = 0;
            for (int y = 0; y < yDim; y++)
            {
                GamePiece p = pieces[x, y];
                if (p == null) continue;
                pieces[x, y] = null;
                Place(p, x, free++);
            }
            while (free < yDim)
                Spawn<ClearablePiece>(x, free++, RandomColor(), "");
        }
    }

    T Spawn<T>(int x, int y, ColorType color, string mark) where T : ClearablePiece
    {
        GamePiece p = Instantiate(piecePrefab);
        p.transform.SetParent(transform);
        p.gameObject.SetActive(true);
        p.GridRef = this;
        p.color = color;
        Text label = p.GetComponent<Text>();
        if (label != null) label.text = color.ToString() + mark;
        Place(p, x, y);
        return p.gameObject.AddComponent<T>();
    }

    void Place(GamePiece p, int x, int y)
    {
        pieces[x, y] = p;
        p.X = x;
        p.Y = y;
        p.name = "piece_" + x + "_" + y;
        p.transform.position = transform.position + new Vector3(x * cellSize, y * cellSize, 0);
    }

    GamePiece PieceAt(Vector3 screen)
    {
        Vector3 cell = (screen - transform.position) / cellSize;
        int x = (int)System.Math.Round(cell.x), y = (int)System.Math.Round(cell.y);
        if (x < 0 || y < 0 || x >= xDim || y >= yDim) return null;
        return pieces[x, y];
    }

    bool MakesLine(int x, int y, ColorType color)
    {
        return x >= 2 && pieces[x - 1, y].color == color && pieces[x - 2, y].color == color
            || y >= 2 && pieces[x, y - 1].color == color && pieces[x, y - 2].color == color;
    }

    ColorType RandomColor()
    {
        return (ColorType)UnityEngine.Random.Range(0, collected.Length);
    }
}
