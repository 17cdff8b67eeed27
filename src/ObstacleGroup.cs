/*
 * A group of obstacles revealed together: the clouds of every CloudField with the same group
 * number. An open group's obstacles may be cleared; its clouds thin to fog when it opens. Group -1
 * holds the clouds that belong to no group.
 */
using System.Collections.Generic;

public class ObstacleGroup
{
	public int group;
	public bool open;
	public bool disableAutoOpen;
	public List<Cloud> clouds = new List<Cloud>();
	/// <summary>
	/// Active obstacles of the group at the last check, -1 before the first; LevelManager opens the
	/// next group when this falls from above 0 to 0.
	/// </summary>
	public int remaining = -1;

	public ObstacleGroup(int group)
	{
		this.group = group;
	}
}
