namespace bridarex
{
	internal class Analitika :MainNews
	{
		/// <summary>
		/// Shown on the first image to choose its layout; the enum order sets the integer value if
		/// stored as a number.
		/// </summary>
		public string type_name;
		public string description;
		public object author;
		public string video;
		public string first_image;
		public TypeofNews item_type;//тип отображения первой картинки
    }
    enum TypeofNews
    {
        video,
        news_img,
        analitika_img,
        analitika_text
    }
}
