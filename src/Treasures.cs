/*
 * Runs a four-by-four merge board. Show prepares the panel and its 16 slots. Update waits for the
 * opening animation to finish, then either restores a saved board from guid or seeds two fresh
 * tiles, and turns mouse drags into Swipe coroutines. Swipe slides every tile one cell per pass
 * for four passes, merges equal tiles through UpdateTile, spawns a new id-0 tile, spends a move
 * and writes the whole board back to guid. When moves reach zero the nomoremoves button appears,
 * and Collect turns each tile into stars or coins, clears the saved board and closes the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Linq;

public class TreasurePos
{
	public int x;
	public int y;
}

/// <summary>
/// x,y is the cell a tile occupies. tx,ty is its animation target during a swipe pass and equals
/// x,y at rest. id indexes icons and rises by one on each merge.
/// </summary>
public class TreasureTile
{
	public int x;
	public int y;
    public int tx;
	public int ty;
    public float t;
    public int id;
    public GameObject go;
}

public class Treasures : MonoBehaviour
{
    /// <summary>
    /// Holds every live tile. During a swipe, a cell can hold two tiles between the move step and
    /// the merge step.
    /// </summary>
    public List<TreasureTile> tiles = new List<TreasureTile>();
    
    public GameObject slot;
    
    public GameObject help;
    public Button closeHelp;
    
    public Transform content;
    public Button close;
    
    public GameObject[] icons;

    public Text movesCount;
    public Button nomoremoves;

    CanvasGroup cg;

    /// <summary>
    /// Move budget for a fresh board. A restored board takes its saved count instead.
    /// </summary>
    int defaultMoves = 150;

    int moves;

    void Start()
    {
        // Icons and slot are only prefab templates cloned by AddTile and Show, so the originals
        // stay hidden.
        foreach(GameObject go in icons)
        {
            go.SetActive(false);
        }
        
        slot.SetActive(false);
        
                
        gameObject.SetActive(false);
        
        nomoremoves.gameObject.SetActive(false);
        
        close.onClick.AddListener(delegate
        {
            Close();
        });
        nomoremoves.onClick.AddListener(Collect);

        moves = defaultMoves;
        
        closeHelp.onClick.AddListener(delegate
        {
            help.SetActive(false);
        });
    }
    
    /// <summary>
    /// Pays out each tile by id: ids 0–3 give 5, 10, 15 or 20 stars, and ids 4–7 give 40, 80, 120
    /// or 160 coins. Any other id leaves item empty with count 1.
    /// </summary>
    void Collect()
    {
        foreach (TreasureTile tile in tiles)
        {
            string item = "";
            int count = 1;
            
            switch(tile.id)
            {
                case 0:
                    item = "star";
                    count = 5;
                    break;
                case 1:
                    item = "star";
                    count = 10;
                    break;
                case 2:
                    item = "star";
                    count = 15;
                    break;
                case 3:
                    item = "star";
                    count = 20;
                    break;

                case 4:
                    item = "coin";
                    count = 40;
                    break;
                case 5:
                    item = "coin";
                    count = 80;
                    break;
                case 6:
                    item = "coin";
                    count = 120;
                    break;
                case 7:
                    item = "coin";
                    count = 160;
                    break;
            }
            
            GameUI.instance.AddLoot(tile.go.transform.position, item, -1, count);
            Destroy(tile.go);
        }
        
        Close();
        
        tiles.Clear();
        
        // Dropping tilescount makes the next Update after Show seed a fresh board instead of
        // restoring this one.
        guid.Remove("tilescount");
        guid.Add("treasuresDelayStart", Backend.currentTime.ToBinary().ToString());
        
        nomoremoves.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the panel through UIAnimation.Hide without forcing it. While the show fade is still
    /// running (alpha below 1), the panel stays open, but the tiles are already cleared.
    /// </summary>
    public void Close()
    {
        foreach (TreasureTile tile in tiles)
        {
            StartCoroutine(Disappear(tile.go));
        }
        tiles.Clear();

        GetComponentInChildren<UIAnimation>().Hide(delegate ()
        {
            gameObject.SetActive(false);
            LevelManager.instance.clickDelay = 0.5f;
            GameUI.instance.uiContainer.SetActive(true);
            GameUI.instance.uiCurrency.SetActive(true);

            // This dialog is shown only on the first close, because the key is recorded right
            // after showing it.
            if(!guid.Contains("camp_mage_portal_1"))
            {
                GameUI.instance.ShowDialog("camp_mage_portal_1");
                guid.Add("camp_mage_portal_1");
            }
        }, false);
    }

    Guid guid;

    /// <summary>
    /// Reuses the 16 slot objects if they already exist. It destroys any old tile objects and
    /// resets init so Update rebuilds the board once the show animation completes.
    /// </summary>
    public void Show(Guid _guid)
    {
        nomoremoves.gameObject.SetActive(false);

        if(content.childCount==0)
        {
            // Slot children are ordered row-major, so cell (x,y) is child y*4+x throughout this
            // class.
            for(int a=0;a<16;a++)
            {
                GameObject slotInstance = Instantiate(slot);
                slotInstance.SetActive(true);

                slotInstance.transform.SetParent(content);
                slotInstance.transform.localScale = Vector3.one;
                slotInstance.transform.localPosition = Vector3.zero;
            }
        }
        
        guid = _guid;
        
        gameObject.SetActive(true);
        GameUI.instance.uiContainer.SetActive(false);
        GameUI.instance.uiCurrency.SetActive(false);

        GetComponentInChildren<UIAnimation>().Show();
        
        touch = false;
        moving = false;
        this.init = false;
        
        foreach (TreasureTile tile in tiles)
        {
            Destroy(tile.go);
        }
        tiles.Clear();

        help.SetActive(false);

        // The help overlay appears only the first time, on a guid without the treasures_help key.
        if(!guid.Contains("treasures_help"))
        {
            guid.Add("treasures_help");
            help.SetActive(true);
        }
    }

    /// <summary>
    /// Creates tile t at cell (x,y). It places the tile at the slot's world position and parents it
    /// to the panel rather than to content, so the tiles can move freely between slots.
    /// </summary>
    void AddTile(int x, int y, int t)
    {
        TreasureTile stile = new TreasureTile();
        stile.go = Instantiate(icons[t]);
        stile.go.SetActive(true);
        stile.go.transform.SetParent(gameObject.transform);
        stile.go.transform.position = content.GetChild(y*4+x).transform.position;
        // Restores the prefab's scale after reparenting. Appear then grows the tile from zero to
        // this scale.
        stile.go.transform.localScale = icons[t].transform.localScale;
        stile.x = x;
        stile.tx = x;
        stile.y = y;
        stile.ty = y;
        stile.id = t;
        tiles.Add(stile);

        StartCoroutine(Appear(stile.go));
    }

    /// <summary>
    /// Counts the other tiles sharing self's cell. Return values: -1 means a merge happened (only
    /// with change), 2 means exactly one same-id neighbour, 1 means the cell is free, and 0 means
    /// blocked. For example, an id-2 tile on a cell holding one id-2 tile returns 2, and with
    /// change both are replaced by an id-3 tile.
    /// </summary>
    int UpdateTile(TreasureTile self, bool change = false)
    {
        int tilesCount = 0;
        bool found = false;
        
        foreach (TreasureTile other in tiles)
        {
            if (other != self && other.x == self.x && other.y == self.y)
            {
                tilesCount++;
                if(other.id == self.id)
                {
                    found = true;
                    if(change)
                    {
                        // This alters tiles, so the immediate return is what keeps the caller's
                        // foreach loop valid.
                        tiles.Remove(self);
                        tiles.Remove(other);
                        
                        StartCoroutine(Disappear(other.go));
                        StartCoroutine(Disappear(self.go));
                                            
                        AddTile(self.x, self.y, other.id+1);
                        
                        return -1; //remove this - we moved into other and getted other + 1
                    } 
                }
            }
        }

        if (tilesCount == 1 & found) return 2; //collect
        if (tilesCount == 0) return 1; //dont collect, because we moved into free place
        return 0; //dont move, because we moved into more than one, or existing item
    }

    /// <summary>
    /// Grows the scale from 0 to full at ten units per second, which takes about 0.1 s.
    /// </summary>
    IEnumerator Appear(GameObject go)
    {
        Vector3 scale = go.transform.localScale;
        float t = 0;
        while (t < 1)
        {
            t += Time.deltaTime * 10;
            if (t > 1) t = 1;
            
            go.transform.localScale = scale * t;
            
            yield return new WaitForFixedUpdate ();
        }
    }

    IEnumerator Disappear(GameObject go)
    {
        Vector3 scale = go.transform.localScale;
        float t = 1;
        while (t>0)
        {
            t -= Time.deltaTime * 10;
            if (t < 0) t = 0;

            go.transform.localScale = scale * t;

            yield return new WaitForFixedUpdate ();
            
        }
        // Hides the object at once and destroys it five seconds later.
        go.SetActive(false);
        Destroy(go, 5);
    }

    void Update ()
    {
        if (Input.GetKeyDown (KeyCode.Escape))
            Close();
        
        if(help.activeSelf) help.transform.SetAsLastSibling();
        
        // Forced off every frame while the panel runs, because Close turns these back on only in
        // its callback.
        GameUI.instance.uiContainer.SetActive(false);
        GameUI.instance.uiCurrency.SetActive(false);
        
        // The board is built only after the show fade finishes (alpha reaches 1), and only once
        // per Show.
        if(!init && !GetComponentInChildren<UIAnimation>().IsShowing())
        {
            if(guid.Contains("tilescount"))
            {
                foreach (TreasureTile tile in tiles)
                {
                    Destroy(tile.go);
                }
                tiles.Clear();

                // Saved layout: tilescount N, then tx0..tx(N-1), ty0.., t0.. and moves, as written
                // at the end of Swipe.
                int count = int.Parse(guid.Get("tilescount", ""));
                for(int n=0;n<count;n++)
                {
                    int tx = int.Parse(guid.Get("tx"+n, ""));
                    int ty = int.Parse(guid.Get("ty"+n, ""));
                    int tt = int.Parse(guid.Get("t"+n, ""));
					AddTile(tx, ty, tt);
                }
                
                moves = int.Parse(guid.Get("moves", ""));
            }
            else
            {
                // Range with ints excludes the upper bound, so the first tile lands in row 0 or 1
                // and the second always in row 2.
                AddTile(UnityEngine.Random.Range(0, 4), UnityEngine.Random.Range(0, 2),  0);
                AddTile(UnityEngine.Random.Range(0, 4), UnityEngine.Random.Range(2, 3),  0);
                
                moves = defaultMoves;
            }
            
            init = true;
        }

        nomoremoves.gameObject.SetActive(moves<=0);
        if(nomoremoves.gameObject.activeSelf) nomoremoves.transform.SetAsLastSibling();
        
        movesCount.text = moves.ToString();
        // The counter turns red once five or fewer moves remain.
        movesCount.color = moves>5?Color.green:Color.red;

        if (Input.GetMouseButtonDown(0) && moves>0 && !nomoremoves.gameObject.activeSelf && !moving)
        {
            touchPos = Input.mousePosition;
            touch = true;
        }

        if(touch)
        {
            Vector3 dv = Input.mousePosition - touchPos;
            
            // A drag counts as a swipe only after it passes a tenth of the screen width.
            // Horizontal movement is checked first.
            float minSwipePixels = Camera.main.pixelWidth/10;
            
            if (dv.x > minSwipePixels)
            {
                StartCoroutine(Swipe(1, 0));
            }
            else if (dv.x < -minSwipePixels)
            {
                StartCoroutine(Swipe(-1, 0));
            }
            else if (dv.y < -minSwipePixels)
            {
                // Mouse y grows upward, so dragging down (negative dy on screen) moves tiles
                // toward higher row indices.
                StartCoroutine(Swipe(0, 1));
            }
            else if (dv.y > minSwipePixels)
            {
                StartCoroutine(Swipe(0, -1));
            }
        }
    }
	
    bool touch;
    bool init;
    
    Vector3 touchPos;

    bool moving;
    
    /// <summary>
    /// Each pass tries to step every tile one cell in (dx,dy), animates the step, then merges. Four
    /// passes are enough to cross the whole grid.
    /// </summary>
    IEnumerator Swipe(int dx, int dy)
    {
        moving = true;
        
        // Clearing touch first keeps one drag from starting more than one swipe.
        touch = false;

        for(int ti=0;ti<4;ti++)
        {
            foreach (TreasureTile t in tiles)
            {
                int sx = t.x;
                int sy = t.y;
                
                t.x += dx;
                t.y += dy;
                
                // A step is refused if it leaves the grid or hits a blocked cell. A same-id
                // neighbour (return 2) is allowed, so the two tiles can merge.
                if (t.x<0 || t.x>3 || t.y<0 || t.y>3 || UpdateTile(t)==0)
                {
                    t.x -= dx;
                    t.y -= dy;
                }
                
                // Only the target is kept. x,y revert so later tiles in this pass are tested
                // against pre-move positions, and the animation runs from x,y to tx,ty.
                if(sx!= t.x || sy!= t.y)
                {
					t.tx = t.x;
					t.ty = t.y;
                    t.x = sx;
                    t.y = sy;
                }
            }

            float p = 0;

            // Each step lasts about 1/20 s, and positions are lerped between slot positions.
            while (p < 1)
            {
                p += Time.deltaTime * 20;
                if (p > 1) p = 1;

                foreach (TreasureTile t in tiles)
                {
                    Vector3 from = content.GetChild(t.y*4+t.x).transform.position;
                    Vector3 to = content.GetChild(t.ty*4+t.tx).transform.position;
                    t.go.transform.position = (to - from) * p + from;
                }
                
                yield return new WaitForFixedUpdate ();
            }
            
            // Commits the targets, restoring tx==x and ty==y.
            foreach (TreasureTile t in tiles)
            {
                t.x = t.tx;
                t.y = t.ty;
            }

            //remove all visible collected
            
            bool removed = true;
            int c = 0;
            // Merges one pair at a time and restarts the scan after each merge. The counter caps
            // the loop at 100 rounds.
            while(removed && c++<100)
            {
                removed = false;
                foreach (TreasureTile t in tiles)
                {
                    if(UpdateTile(t, true) == -1)
                    {
                        removed = true;
                        break;
                    }
                }
            }
        }
        
        // Free cells are computed before the new tile spawns, so a board that fills up only ends
        // the game on the next swipe.
        var freeSlots = new List<TreasurePos>();
        for(int x=0;x<4;x++)
        for(int y=0;y<4;y++)
        {
            var tp = new TreasurePos();
            tp.x = x;
            tp.y = y;
            freeSlots.Add(tp);
        }
        
        foreach (TreasureTile t in tiles)
        {
            var k = freeSlots.Find(np => np.x == t.x && np.y == t.y);
            if (k != null) freeSlots.Remove(k);
            
        }
        
        moves--;
        // The move count never goes below zero.
        if(moves<0) moves = 0;
        
        if(freeSlots.Count > 0)
        {
            var freeSlot = freeSlots[UnityEngine.Random.Range(0, freeSlots.Count)];
            AddTile(freeSlot.x, freeSlot.y,  0);
        }
        else
        {
            // With no free cell to spawn into, the game ends; Update then shows nomoremoves.
            moves = 0;
        }
        
        
        moving = false;
        
        // Overwrites the full save each swipe. Keys with indices beyond the new count stay stored,
        // but they are never read because loading is bounded by tilescount.
        guid.Add("tilescount", tiles.Count.ToString());
        for(int n=0;n<tiles.Count;n++)
        {
            guid.Add("tx"+n, tiles[n].x.ToString());
            guid.Add("ty"+n, tiles[n].y.ToString());
		    guid.Add("t"+n, tiles[n].id.ToString());
        }
        guid.Add("moves", moves.ToString());

        GameUI.instance.needSave = true;
    }
}
