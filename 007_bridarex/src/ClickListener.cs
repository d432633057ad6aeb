
/*
 * Adapts a parameterless action to IClickListener, invoking it on each click.
 */
namespace bridarex
{
	public class ClickListener : IClickListener
	{
		System.Action action;
		public ClickListener(System.Action _action)
		{
			action = _action;
		}
		public void onClick(Android.Views.View view, int position)
		{
			// View and position are ignored, so every click runs the same action.
			action();
		}
	}
}
