/*
 * Holds one line of dialogue as six public strings; the empty constructor leaves them all null,
 * while the other copies each argument into its matching field.
 */
using UnityEngine;

namespace DataTypes 
{
	public class Dialog
	{
		public string id;
		public string text;
		public string avatar;
		public string next;
		public string hint;
		public string script;

		public Dialog()	{}
		public Dialog(string id, string text, string avatar, string next, string hint, string script)
		{
			this.id 			= id;
			this.text 			= text;
			this.avatar 		= avatar;
			this.next 			= next;
			this.hint 			= hint;
			this.script			= script;
		}
	}
}
