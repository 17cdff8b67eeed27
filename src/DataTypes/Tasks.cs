/*
 * Holds one quest row as nine public strings; the empty constructor leaves them all null,
 * while the other copies each argument into its matching field.
 */
using UnityEngine;

namespace DataTypes 
{
	public class Tasks
	{
		public string id;
		public string type;
		public string scene;
		public string avatar;
		public string descRequirements;
		public string taskButton;
		public string requiements;
		public string crystals;
		public string reward;

		public Tasks()	{}
		public Tasks(string id, string type, string scene, string avatar, string descRequirements, string taskButton, string requiements, string crystals, string reward)
		{
			this.id 			= id;
			this.type 			= type;
			this.scene 			= scene;
			this.avatar 		= avatar;
			this.descRequirements	= descRequirements;
			this.taskButton		= taskButton;
			this.requiements	= requiements;
			this.crystals		= crystals;
			this.reward			= reward;
		}
	}
}
