/*
 * Overrides ComputeScrollOffset to defer to the inherited mScroller and returns false, ending the
 * scroll, if that scroller has already been disposed.
 */
using System;
using Android.Content;
using Android.Widget;

namespace XamarinAndroidPhotoViewer
{
         public class IcsScroller : GingerScroller
	 {
	      public IcsScroller (Context context) : base (context)
	      {

	      }
		 public override bool ComputeScrollOffset()
		 {
			 try
			 {

				 return mScroller.ComputeScrollOffset();

			 }
			 catch (System.ObjectDisposedException)
			 {

				 return false;
			 }

		 }

	 }
}
