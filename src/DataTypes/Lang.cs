/*
 * Holds one localisation row, a key and its Russian, English, German, French and Spanish texts,
 * as six public strings; the empty constructor leaves them all null, while the other copies each
 * argument into its matching field.
 */
using UnityEngine;

namespace DataTypes 
{
	public class Lang
	{
		public string id;
		public string ru;
		public string en;
		public string de;
		public string fr;
		public string es;

		public Lang()	{}
		public Lang(string id, string ru, string en, string de, string fr, string es)
		{
			this.id 			= id;
			this.ru 			= ru;
			this.en 			= en;
			this.de 			= de;
			this.fr 			= fr;
			this.es 			= es;
		}
	}
}
