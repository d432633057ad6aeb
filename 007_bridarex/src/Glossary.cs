/*
 * A glossary entry: a name paired with its description text.
 */
namespace bridarex
{
	class Glossary
	{
		public string desc { get; set; }
		public string name { get; set; }
	}
}
