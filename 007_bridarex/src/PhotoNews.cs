namespace bridarex
{
	//cтруктура новости из раздела график дня и новости
	class PhotoNews:MainNews
	{

		/// <summary>
		/// Hides the base class string body with an array of body parts.
		/// </summary>
		public body[] body;
		public string description;
		public object[] tags;
		public int lenght;
	}

}
