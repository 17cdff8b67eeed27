/*
 * Plain field holders for task UI, plus TaskListSlot. That class fills one task row from
 * Data.tasks, builds reward labels from the task's reward string, and wires its button either to
 * pay out the rewards and remove the task or to show hints. After the payout, Update shrinks the
 * row away and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TaskPointer : MonoBehaviour
{
    public string task;
}

public class TaskSlot : MonoBehaviour
{
    public Button icon;
    public Text iconCount;

    public Text desc;
    public Text buyCount;
    public Button buy;
    public GameObject check;
    public GameObject find;
}

public class TaskListSlot : MonoBehaviour
{
	public GameObject[] characters;
    public Transform rewardContent;
    public Transform rewardLabel;
    
    public Button complete;
    public GameObject completemission;
    public GameObject check;
    public Image[] completeIcon;

    public Text header;

	public GameObject bgSlot;

    bool hide;

    /// <summary>
    /// Returns early, after hiding only the reward template, when the task id is unknown.
    /// </summary>
    public void Show(string _task, bool completed, UnityAction showTask)
    {
        rewardLabel.gameObject.SetActive(false);

        if (!Data.tasks.ContainsKey(_task)) return;

        DataTypes.Tasks task = Data.tasks[_task];
        foreach (GameObject go in characters)
        {
            if (go.name != task.avatar)
				go.SetActive(false);
        }

        foreach (Image typeIcon in completeIcon)
        {
            // Keeps the icon named after the task type, and hides every icon once the task is
            // completed.
            if (typeIcon.name != task.type | completed) typeIcon.gameObject.SetActive(false);
        }

        // Rewards look like item:count pairs separated by commas, and energy entries are skipped.
        // For "coin:50,rope", the labels are named coin:50 and rope:-1 and show " x 50" and an
        // empty count.
        string[] rewardArray = task.reward.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
        for (int a = 0; a < rewardArray.Length; a++)
        {
            string[] reward = rewardArray[a].Split(new string[] { ":" }, System.StringSplitOptions.RemoveEmptyEntries);

            if(reward[0] == "energy")
            {
                continue;
            }
            
            GameObject go = Instantiate(rewardLabel.gameObject);
            go.transform.Find("count").GetComponent<Text>().text = reward.Length > 1 ? " x " + reward[1] : "";
            go.name = reward[0];
            // The label name stores item and count so the click handler can read them back from
            // rewardContent.
            go.name += ":" + (reward.Length > 1 ? int.Parse(reward[1]) : -1);
			
            go.transform.SetParent(rewardContent);
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.gameObject.SetActive(true);

            Image icon = go.transform.Find("icon").GetComponent<Image>();
            Sprite frame = GameUI.instance.GetLootSprite(reward[0]);
            icon.sprite = frame;
            if (frame != null)
            {
                // Keeps the y scale and sets the width to the sprite's aspect ratio: a 64×32
                // sprite at y scale 1 gets x scale 2.
                icon.transform.localScale = new Vector3(icon.transform.localScale.y * frame.rect.width / frame.rect.height, icon.transform.localScale.y);
            }
        }

        completemission.SetActive(completed);
        check.SetActive(completed);

        complete.onClick.AddListener(delegate
        {
            if (completed)
            {
                hide = true;
                complete.gameObject.SetActive(false);

                int n = 0;
                foreach (Transform t in rewardContent)
                {
                    string[] rr = t.name.Split(new string[] { ":" }, System.StringSplitOptions.RemoveEmptyEntries);
					// Pays out one loot entry per child of rewardContent, using the count from its
					// name, or -1 when no count was given.
					GameUI.instance.AddLoot(t.position, rr[0], 1, rr.Length>1?int.Parse(rr[1]):-1);
                    n++;
                }

                bgSlot.SetActive(false);

                GameUI.instance.RemoveTask(_task);
            }
            else
            {
                // Only these task ids get a hint before the showTask callback runs.
                if (task.id == "task_makerope")
                {
                    LevelManager.instance.ShowHint(Vector3.zero, "rope", -1);
                }
                else if(task.id == "task_placecauldron" || task.id == "task_placewagon" || task.id == "task_placecampfire")
                {
                    GameUI.instance.ParseScript("hintui:UI/inventory", null);
                }
                
                showTask();
            }
        });

        header.text = LocalizedString.Localize(task.id);
    }

    float t;

    /// <summary>
    /// After the row is hidden, it waits one second, then eases toward zero scale and is destroyed
    /// once its x scale drops below 0.1.
    /// </summary>
    void Update()
    {
        if (hide)
        {
            t += Time.deltaTime;
            if (t > 1)
            {
                transform.localScale = Vector3.Lerp(transform.localScale, Vector3.zero, Time.deltaTime * 5);
                if(transform.localScale.x < 0.1f)
                    Destroy(gameObject);
            }
        }
    }
}
