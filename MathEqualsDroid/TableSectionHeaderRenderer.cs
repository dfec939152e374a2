using System;
using Android.Views;
using MathEquals;
using MathEquals.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(TableSectionHeader), typeof(TableSectionHeaderRenderer))]

public class TableSectionHeaderRenderer : TextCellRenderer
{
    public TableSectionHeaderRenderer()
    {
    }

    /// <summary>
    /// Empty-text header cells are collapsed so a table section with no title takes no space.
    /// </summary>
    protected override global::Android.Views.View GetCellCore(Cell item, global::Android.Views.View convertView, ViewGroup parent, Android.Content.Context context)
    {
        // Assumes the base renderer returns a ViewGroup; any other view type becomes null and the
        // empty-text branch would throw. A recycled view that was collapsed has lost its children,
        // so the base renderer builds a new one instead.
        var cellView = base.GetCellCore(item, convertView != null && convertView.Visibility == ViewStates.Gone ? null : convertView, parent, context) as ViewGroup;

        // Assumes item is a TextCell; any other cell type makes this cast null and throws.
        if (String.IsNullOrEmpty((item as TextCell).Text))
        {
            cellView.Visibility = ViewStates.Gone;

            // Removing at index 0 until none remain empties the container without indexes shifting
            // under a forward loop.
            while (cellView.ChildCount > 0)
            {
                cellView.RemoveViewAt(0);
            }

            // Gone alone can leave a recycled view holding its old minimum height and padding, so
            // both are zeroed as well.
            cellView.SetMinimumHeight(0);
            cellView.SetPadding(0, 0, 0, 0);
        }

        return cellView;
    }
}
