/*
 * Holds plain data shapes: a tag's name and id, and a description with three image sizes.
 */
namespace bridarex{
	internal class tags{
		public string name;
		public int id;
	}
	internal class body{
		public string description;
		public string medium;
		public string small;
		public string big;
	}
}
