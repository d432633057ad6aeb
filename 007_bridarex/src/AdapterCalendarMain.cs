/*
 * Supplies the calendar pager with six FragmentCalendar pages built once in the constructor, in
 * the order yesterday, soon, today, tomorrow, current_week, next_week. CreateFragment hands back
 * those same instances, so callers can reach the fragment the pager shows through mass by its
 * index.
 */
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;
using Math = System.Math;

namespace bridarex
{
    class AdapterCalendarMain : FragmentStateAdapter
    {
        public FragmentCalendar[] mass;

        public AdapterCalendarMain(FragmentManager fm, Lifecycle lifecycle) : base(fm, lifecycle)
        {
            if (mass == null)
            {
                mass = new[] { new FragmentCalendar() { period = "yesterday" }, new FragmentCalendar() { period = "soon" }, new FragmentCalendar() { period = "today" }, new FragmentCalendar() { period = "tomorrow" }, new FragmentCalendar() { period = "current_week" }, new FragmentCalendar() { period = "next_week" } };
            }
        }

        public override bool ContainsItem(long itemId)
        {
            return base.ContainsItem(itemId);
        }

        public override int ItemCount => mass.Length;

        public override Fragment CreateFragment(int p0)
        {
            return mass[p0];
        }
    }
}
