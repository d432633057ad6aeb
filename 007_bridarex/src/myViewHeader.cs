/*
 * ViewHolder that registers itself as its item view's click listener and passes each click, with
 * the holder's adapter position, to the supplied IClickListener when one is set.
 */
using AndroidX.RecyclerView.Widget;
using Android.Views;

namespace bridarex
{
    public class myViewHeader : RecyclerView.ViewHolder, View.IOnClickListener
    {

        public IClickListener listener;

        public myViewHeader(View _view, IClickListener _listener) : base(_view)
        {
            listener = _listener;
            _view.SetOnClickListener(this);

        }

        public void OnClick(View v)
        {
            if (listener != null)
            {
                listener.onClick(v, AdapterPosition);
            }
        }
    }
}
