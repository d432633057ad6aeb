namespace bridarex
{
	internal class Analitika :MainNews
	{
		/// <summary>
		/// Shown on the first image to choose its layout.
		/// </summary>
		public string type_name;
		public string description;
		public object author;
		public string video;
		public string first_image;
		public TypeofNews item_type;//тип отображения первой картинки
    }
    class TypeofNews { public Android.Graphics.Color color; public int img; public int img_big; }
}
