/*
 * Manages the settings bar for the drawing tools placed on a chart. createGraphic turns a tool
 * icon id into a new CustomGraphic, adds it to the chart that cgraph supplies, and passes it to
 * congigCurrentGraphic. That method makes it the current graphic and fills the buttonsGroup bar
 * from its type, colour, size and typeface. The bar's click and editor handlers are attached once
 * and act on whatever currentGraphic holds when they fire; each edit is followed by a chart
 * Invalidate so the change is redrawn. closeControlSetting clears the current graphic, and the
 * nested adapter draws the line-size spinner.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content.Resources;
using AndroidX.Core.View;
using AndroidX.Core.Widget;
using Com.Github.Mikephil.Charting.Charts;
using Com.Github.Mikephil.Charting.Highlight;
using Com.Github.Mikephil.Charting.Model;
using MikePhil.Charting.Data;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace bridarex.Services
{
    class GraphicController
    {
        /// <summary>
        /// The graphic the bar is editing. It is null until congigCurrentGraphic runs and again
        /// after closeControlSetting. Every handler and both changeColor overloads dereference it
        /// without a null check.
        /// </summary>
        private CustomGraphic currentGraphic;
        /// <summary>
        /// Host callbacks: getChart for the chart that holds the graphics, closeKeyboard, and the
        /// ColorPickerClick handler shared by every paint button.
        /// </summary>
        private iGraphicControl cgraph;
        private Context context;

        /// <summary>
        /// Only stores the two collaborators; no graphic is current until createGraphic or
        /// congigCurrentGraphic runs.
        /// </summary>
        public GraphicController(iGraphicControl cgraph, Context context)
        {
            this.cgraph = cgraph;
            this.context = context;
        }
        /// <summary>
        /// The id is an index into ParamsInstr, the same index the parameters dialog stores as the
        /// Tag of each row's paint button. The current graphic must have a non-null ParamsInstr
        /// list.
        /// </summary>
        public void changeColor(int id, int color)
        {
            currentGraphic.ParamsInstr[id].Color = color;
        }
        /// <summary>
        /// Text graphics keep their colour in Textcolor and all other types in Backcolor, matching
        /// the split congigCurrentGraphic uses to tint the colour circle.
        /// </summary>
        public void changeColor(View view, Context context, int color)
        {
            if (currentGraphic.TypeCustomGraphic == TypeCustomGraphic.Text)
            {
                currentGraphic.Textcolor = color;
            }
            else
            {
                currentGraphic.Backcolor = color;
            }
            AppCompatSpinner spinner = view.FindViewById<AppCompatSpinner>(Resource.Id.sizeSpinner);
            // For non-text graphics the size spinner is re-synced from Textsize with the same
            // 1/2/4/other mapping as congigCurrentGraphic. For example, Textsize 4 selects
            // position 2, and any unlisted value selects position 3.
            if (currentGraphic.TypeCustomGraphic != TypeCustomGraphic.Text)
            {
                if (currentGraphic.Textsize == 1)
                    spinner.SetSelection(0);
                else if (currentGraphic.Textsize == 2)
                    spinner.SetSelection(1);
                else if (currentGraphic.Textsize == 4)
                    spinner.SetSelection(2);
                else
                    spinner.SetSelection(3);
            }

        }
        /// <summary>
        /// Does nothing when no graphic is current. Otherwise it drops the reference first and then
        /// runs the close button's own click listener, so the bar is closed by the same path as a
        /// user tap.
        /// </summary>
        public void closeControlSetting(View view)
        {
            if (currentGraphic != null)
            {
                currentGraphic = null;
                if (view != null)
                {
                    view.FindViewById(Resource.Id.closeGraphSettings).CallOnClick();
                }
            }
        }
        /// <summary>
        /// Makes p0 the current graphic and shapes the shared bar for its type. It wires the bar's
        /// listeners on the first call only, toggles which controls are visible, sets the type's
        /// name and icon, and loads the size spinner, text field, colour circle and bold/italic
        /// state. The parent must contain the buttonsGroup view.
        /// </summary>
        public void congigCurrentGraphic(CustomGraphic p0, RelativeLayout parent, Context context)
        {
            // Resolves the theme attribute into a colour that is used as the tint of an active
            // bold or italic button.
            TypedValue typedValue = new TypedValue();
            context.Theme.ResolveAttribute(Resource.Attribute.secondaryBackgroundColor, typedValue, true);
            Android.Graphics.Color blue_color = new Android.Graphics.Color(typedValue.Data);

            currentGraphic = p0;

            View buttonGroup = parent.FindViewById(Resource.Id.buttonsGroup);
            AppCompatSpinner spinner = null;
            buttonGroup.Visibility = ViewStates.Visible;
            // The bar's Tag acts as a once-only flag. Listeners attached here persist across later
            // calls, and since each reads the currentGraphic field at event time, they follow
            // whichever graphic was configured last.
            if (buttonGroup.Tag == null)
            {
                buttonGroup.Tag = 0;
                buttonGroup.FindViewById(Resource.Id.paintButton).Click += cgraph.ColorPickerClick;
                // The bar's paint button carries Tag 100, while paint buttons in the parameters
                // dialog carry their row index, so the shared ColorPickerClick handler receives
                // different tags from the two sources.
                buttonGroup.FindViewById(Resource.Id.paintButton).Tag = 100;

                // Asks the chart to remove its custom graphic and hides the bar. currentGraphic
                // itself is left as it was.
                buttonGroup.FindViewById(Resource.Id.deleteGraphic).Click += delegate (Object s1, EventArgs e1)
                {
                    cgraph.getChart().RemoveCustomGraphic();
                    buttonGroup.Visibility = ViewStates.Gone;
                };

                // Only the Done action commits the typed text. Other editor actions leave the
                // graphic unchanged.
                buttonGroup.FindViewById<EditText>(Resource.Id.textLabel).EditorAction += delegate (Object s, TextView.EditorActionEventArgs e)
                {
                    if (e.ActionId == ImeAction.Done)
                    {
                        currentGraphic.Text = buttonGroup.FindViewById<EditText>(Resource.Id.textLabel).Text;
                        cgraph.closeKeyboard();
                        cgraph.getChart().Invalidate();
                    }

                };
                // Builds a fresh dialog on every tap, with one row per ParamsInstr entry of the
                // current graphic. The button is shown only when ParamsInstr is non-null, which
                // the Count read below relies on.
                buttonGroup.FindViewById(Resource.Id.parametrs).Click += delegate (Object s, EventArgs e)
                {
                    LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
                    Dialog dialog = new Dialog(context);
                    // A transparent window background lets the layout's own shapes and the popup
                    // animation show without the default dialog frame.
                    dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));

                    dialog.SetContentView(Resource.Layout.ParamsDialog);
                    dialog.Show();
                    LinearLayout layout = dialog.FindViewById<LinearLayout>(Resource.Id.paramslayout);
                    Android.Views.Animations.Animation animation = AnimationUtils.LoadAnimation(context, Resource.Animation.popuplay_animation);
                    layout.StartAnimation(animation);

                    // The trp view fills the area around the panel, so tapping outside the rows
                    // dismisses the dialog.
                    RelativeLayout trp = dialog.FindViewById<RelativeLayout>(Resource.Id.trp);
                    trp.Click += delegate (Object s4, EventArgs e4)
                    {
                        dialog.Dismiss();
                    };

                    for (int i = 0; i < currentGraphic.ParamsInstr.Count; i++)
                    {
                        // Inflated with attachToRoot false so the row takes the panel's layout
                        // params. It is added explicitly at the end of the iteration.
                        View item = inflater.Inflate(Resource.Layout.ParamsDialogLine, layout, false);
                        // FanGann rows are shown read-only as ratios. The first five entries read
                        // as 1/value and the rest as value/1. For example, value 3 at index 2
                        // shows "1/3", and at index 6 shows "3/1".
                        if (currentGraphic.TypeCustomGraphic == TypeCustomGraphic.FanGann)
                        {
                            item.FindViewById<EditText>(Resource.Id.textLabel).Enabled = false;
                            if (i > 4)
                            {
                                item.FindViewById<EditText>(Resource.Id.textLabel).Text = currentGraphic.ParamsInstr[i].Value.ToString() + "/1";
                            }
                            else
                            {
                                item.FindViewById<EditText>(Resource.Id.textLabel).Text = "1/" + currentGraphic.ParamsInstr[i].Value.ToString();
                            }
                        }

                        else
                        {
                            item.FindViewById<EditText>(Resource.Id.textLabel).Text = currentGraphic.ParamsInstr[i].Value.ToString();
                        }

                        // Each row's controls carry their index i as Tag. The handlers below read
                        // it back from the sender to find the ParamsInstr entry, because the loop
                        // variable is not captured per row.
                        item.FindViewById<EditText>(Resource.Id.textLabel).Tag = i;


                        // Only the red, green and blue components are copied, so the swatch is
                        // drawn opaque whatever alpha the stored colour has.
                        item.FindViewById<ImageView>(Resource.Id.buttonPaint).SetImageDrawable(
                            new ColorCircleDrawable(new Android.Graphics.Color(Android.Graphics.Color.GetRedComponent(currentGraphic.ParamsInstr[i].Color), Android.Graphics.Color.GetGreenComponent(currentGraphic.ParamsInstr[i].Color), Android.Graphics.Color.GetBlueComponent(currentGraphic.ParamsInstr[i].Color))));
                        item.FindViewById(Resource.Id.buttonPaint).Click += cgraph.ColorPickerClick;

                        item.FindViewById(Resource.Id.buttonPaint).Tag = i;


                        item.FindViewById<CheckBox>(Resource.Id.isVisible).Checked = currentGraphic.ParamsInstr[i].Visible;
                        item.FindViewById<CheckBox>(Resource.Id.isVisible).Tag = i;
                        // Toggling the checkbox shows or hides the one level at the row's index
                        // and redraws at once.
                        item.FindViewById<CheckBox>(Resource.Id.isVisible).CheckedChange += delegate (Object s11, CompoundButton.CheckedChangeEventArgs e11)
                        {
                            currentGraphic.ParamsInstr[(int)((View)s11).Tag].Visible = e11.IsChecked;
                            cgraph.getChart().Invalidate();
                        };


                        // On Done, the text is parsed into the entry's Value. The graphic is then
                        // told its instrument changed so derived geometry is rebuilt before the
                        // redraw.
                        item.FindViewById<EditText>(Resource.Id.textLabel).EditorAction += delegate (Object s12, TextView.EditorActionEventArgs e12)
                        {
                            if (e12.ActionId == ImeAction.Done)
                            {
                                try
                                {
                                    // The culture is cloned so the separator change does not touch
                                    // the shared CurrentCulture instance, which may also be
                                    // read-only.
                                    CultureInfo culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
                                    culture.NumberFormat.NumberDecimalSeparator = ".";
                                    // Every non-word character becomes a dot before parsing. For
                                    // example, "0,618" becomes "0.618", which parses to 0.618
                                    // whatever the device locale.
                                    currentGraphic.ParamsInstr[(int)((View)s12).Tag].Value = float.Parse(Regex.Replace(((EditText)s12).Text ?? "", @"\W", "."), culture);
                                }
                                catch (System.FormatException)
                                {
                                    // Empty or unparsable text, such as "" or "1.2.3", resets the
                                    // value to 1 instead of leaving the old one.
                                    currentGraphic.ParamsInstr[(int)((View)s12).Tag].Value = 1;
                                }

                                cgraph.closeKeyboard();
                                currentGraphic.NotifyInstumentChange();
                                cgraph.getChart().Invalidate();
                            }

                        };
                        layout.AddView(item);
                    }
                };
                // The bold and italic buttons keep their on/off state in their Tags as 0 or 1.
                // Typeface is recomputed from both as bold plus twice italic: 0 plain, 1 bold, 2
                // italic, 3 both. This matches Android's TypefaceStyle values.
                buttonGroup.FindViewById(Resource.Id.bold).Click += delegate (Object s2, EventArgs e2)
                {
                    // The int casts require both Tags to be set. congigCurrentGraphic sets them
                    // for text graphics, the only type for which these buttons are visible.
                    if ((int)buttonGroup.FindViewById(Resource.Id.bold).Tag == 0)
                    {
                        buttonGroup.FindViewById<AppCompatImageView>(Resource.Id.bold).ImageTintList = Android.Content.Res.ColorStateList.ValueOf(blue_color);
                        buttonGroup.FindViewById(Resource.Id.bold).Tag = 1;
                        if ((int)buttonGroup.FindViewById(Resource.Id.italic).Tag == 0)
                        {
                            currentGraphic.Typeface = 1;//bold
                        }
                        else
                        {
                            currentGraphic.Typeface = 3;
                        }
                    }
                    else
                    {
                        buttonGroup.FindViewById<AppCompatImageView>(Resource.Id.bold).ImageTintList = null;
                        buttonGroup.FindViewById(Resource.Id.bold).Tag = 0;
                        if ((int)buttonGroup.FindViewById(Resource.Id.italic).Tag == 0)
                        {
                            currentGraphic.Typeface = 0;
                        }
                        else
                        {
                            currentGraphic.Typeface = 2;
                        }
                    }
                    cgraph.getChart().Invalidate();
                };

                // Mirror of the bold handler. Turning italic on while bold is on gives 3, and
                // turning it off with bold on gives 1.
                buttonGroup.FindViewById(Resource.Id.italic).Click += delegate (Object s2, EventArgs e2)
                {
                    if ((int)buttonGroup.FindViewById(Resource.Id.italic).Tag == 0)
                    {
                        buttonGroup.FindViewById<AppCompatImageView>(Resource.Id.italic).ImageTintList = Android.Content.Res.ColorStateList.ValueOf(blue_color);
                        buttonGroup.FindViewById(Resource.Id.italic).Tag = 1;
                        if ((int)buttonGroup.FindViewById(Resource.Id.bold).Tag == 0)
                        {
                            currentGraphic.Typeface = 2;
                        }
                        else
                        {
                            currentGraphic.Typeface = 3;
                        }
                    }
                    else
                    {
                        buttonGroup.FindViewById<AppCompatImageView>(Resource.Id.italic).ImageTintList = null;
                        buttonGroup.FindViewById(Resource.Id.italic).Tag = 0;
                        if ((int)buttonGroup.FindViewById(Resource.Id.bold).Tag == 0)
                        {
                            currentGraphic.Typeface = 0;
                        }
                        else
                        {
                            currentGraphic.Typeface = 1;
                        }
                    }
                    cgraph.getChart().Invalidate();
                };

            }

            // These five types are drawn from parameter levels, so the line-size control is hidden
            // for them.
            if (currentGraphic.TypeCustomGraphic == TypeCustomGraphic.ArcFibonachi ||
               currentGraphic.TypeCustomGraphic == TypeCustomGraphic.FanGann ||
              currentGraphic.TypeCustomGraphic == TypeCustomGraphic.ShapeFibonachi ||
              currentGraphic.TypeCustomGraphic == TypeCustomGraphic.BoxGunn ||
              currentGraphic.TypeCustomGraphic == TypeCustomGraphic.FibonachiCorrection)
            {
                buttonGroup.FindViewById(Resource.Id.sizeLayout).Visibility = ViewStates.Gone;
            }
            else
            {
                buttonGroup.FindViewById(Resource.Id.sizeLayout).Visibility = ViewStates.Visible;
            }

            if (currentGraphic.ParamsInstr != null)
            {
                buttonGroup.FindViewById(Resource.Id.parametrs).Visibility = ViewStates.Visible;
            }
            else
            {
                buttonGroup.FindViewById(Resource.Id.parametrs).Visibility = ViewStates.Gone;
            }

            // Chooses the bar's title and icon from the type name. The string arrays
            // graphics_names, m5, m6 and m7 are indexed by fixed positions. A type with no case
            // leaves name "" and icon 0.
            String type = p0.TypeCustomGraphic.Name();
            String name = "";
            buttonGroup.FindViewById(Resource.Id.textLabel).Visibility = ViewStates.Gone;
            int icon = 0;
            // Hides the text field for every type and re-shows it only in the Text case.
            switch (type)
            {
                case "Line":
                    // Line is split by angle, as createGraphic builds it. Angle 180 gives the
                    // horizontal entry, 90 gives the vertical one, and any other angle gives the
                    // ray entry.
                    if (p0.Angle == 180)
                    {
                        name = context.Resources.GetStringArray(Resource.Array.graphics_names)[1];
                        icon = Resource.Drawable.line_horisont_icon;
                        break;
                    }
                    if (p0.Angle == 90)
                    {
                        name = context.Resources.GetStringArray(Resource.Array.graphics_names)[2];
                        icon = Resource.Drawable.line_vertic_icon;
                        break;
                    }
                    name = context.Resources.GetStringArray(Resource.Array.graphics_names)[0];
                    icon = Resource.Drawable.line_ray_icon;
                    break;
                case "Rect":
                    name = context.Resources.GetStringArray(Resource.Array.m5)[0];
                    icon = Resource.Drawable.exampleline_96;
                    break;
                case "Shape":
                    name = context.Resources.GetStringArray(Resource.Array.m5)[2];
                    icon = Resource.Drawable.exampleline_92;
                    break;
                case "Ray":
                    // Ray angles 180 and 0 share one entry; every other angle uses the next one.
                    if (p0.Angle == 180 || p0.Angle == 0)
                    {
                        name = context.Resources.GetStringArray(Resource.Array.graphics_names)[6];
                        icon = Resource.Drawable.linedown2_82;
                        break;
                    }
                    name = context.Resources.GetStringArray(Resource.Array.graphics_names)[7];
                    icon = Resource.Drawable.linedown_80;
                    break;
                case "Oval":
                    name = context.Resources.GetStringArray(Resource.Array.m5)[1];
                    icon = Resource.Drawable.exampleline_87;
                    break;
                case "Cut":
                    name = context.Resources.GetStringArray(Resource.Array.graphics_names)[3];
                    icon = Resource.Drawable.exampleline_99;
                    break;
                case "Cross":
                    name = context.Resources.GetStringArray(Resource.Array.graphics_names)[4];
                    icon = Resource.Drawable.linedcros_83;
                    break;
                case "Arrow":
                    name = context.Resources.GetStringArray(Resource.Array.graphics_names)[5];
                    icon = Resource.Drawable.exampleline_81;
                    break;
                case "Text":
                    name = context.Resources.GetStringArray(Resource.Array.m7)[0];
                    buttonGroup.FindViewById(Resource.Id.textLabel).Visibility = ViewStates.Visible;
                    icon = Resource.Drawable.exampleline_108;
                    break;
                case "DisjointChannel":
                    name = context.Resources.GetStringArray(Resource.Array.graphics_names)[8];
                    icon = Resource.Drawable.exampleline_76;
                    break;
                case "ParallelChannel":
                    name = context.Resources.GetStringArray(Resource.Array.graphics_names)[9];
                    icon = Resource.Drawable.linedl_69;
                    break;
                case "ArcFibonachi":
                    name = context.Resources.GetStringArray(Resource.Array.m6)[6];
                    icon = Resource.Drawable.line_137;
                    break;
                case "FanGann":
                    name = context.Resources.GetStringArray(Resource.Array.m6)[0];
                    icon = Resource.Drawable.line_867;
                    break;
                // InclineFan shares the exampleline_87 icon with Oval. createGraphic turns that
                // icon into an Oval.
                case "InclineFan":
                    name = context.Resources.GetStringArray(Resource.Array.m6)[9];
                    icon = Resource.Drawable.exampleline_87;
                    break;
                case "Fork":
                    name = context.Resources.GetStringArray(Resource.Array.m6)[1];
                    icon = Resource.Drawable.line_75;
                    break;
                case "ShapeFibonachi":
                    name = context.Resources.GetStringArray(Resource.Array.m6)[5];
                    icon = Resource.Drawable.line_737;
                    break;
                case "BoxGunn":
                    name = context.Resources.GetStringArray(Resource.Array.m6)[8];
                    icon = Resource.Drawable.linef_35;
                    break;
                case "FibonachiCorrection":
                    name = context.Resources.GetStringArray(Resource.Array.m6)[7];
                    icon = Resource.Drawable.line_97;
                    break;
                case "ShifFork":
                    name = context.Resources.GetStringArray(Resource.Array.m6)[2];
                    icon = Resource.Drawable.line_47;
                    break;
                case "ChangedShifFork":
                    name = context.Resources.GetStringArray(Resource.Array.m6)[3];
                    icon = Resource.Drawable.line_47_2;
                    break;
                case "InsideFork":
                    name = context.Resources.GetStringArray(Resource.Array.m6)[4];
                    icon = Resource.Drawable.line_727;
                    break;

            }
            buttonGroup.FindViewById<TextView>(Resource.Id.tyteName).Text = name;
            buttonGroup.FindViewById<ImageView>(Resource.Id.icongView).SetImageResource(icon);


            // The spinner is reused across graphics, and its adapter is replaced below according
            // to the type.
            spinner = buttonGroup.FindViewById<AppCompatSpinner>(Resource.Id.sizeSpinner);

            // Writes the chosen position back as Textsize. Text graphics use seven font sizes,
            // from 26 at position 0 to 42 at position 6. Other types use line widths 1, 2, 4 and 6
            // for positions 0 to 3, with later positions falling to the last value.
            spinner.ItemSelected += (e, t) =>
            {
                if (currentGraphic.TypeCustomGraphic == TypeCustomGraphic.Text)
                {
                    if (t.Position == 0) currentGraphic.Textsize = 26;
                    else if (t.Position == 1) currentGraphic.Textsize = 28;
                    else if (t.Position == 2) currentGraphic.Textsize = 32;
                    else if (t.Position == 3) currentGraphic.Textsize = 36;
                    else if (t.Position == 4) currentGraphic.Textsize = 38;
                    else if (t.Position == 5) currentGraphic.Textsize = 40;
                    else currentGraphic.Textsize = 42;
                }
                else
                {
                    if (t.Position == 0) currentGraphic.Textsize = 1;
                    else if (t.Position == 1) currentGraphic.Textsize = 2;
                    else if (t.Position == 2) currentGraphic.Textsize = 4;
                    else currentGraphic.Textsize = 6;
                }
                cgraph.getChart().Invalidate();

            };
            // Text graphics get the taller bar, the font-size list, a right margin on the spinner
            // and visible bold/italic buttons. The other branch resets the margin and height and
            // hides those buttons.
            if (currentGraphic.TypeCustomGraphic == TypeCustomGraphic.Text)
            {

                
                var lp1 = buttonGroup.LayoutParameters;
                // The assignment back to LayoutParameters is what makes the view apply the new
                // height.
                lp1.Height = (int)context.Resources.GetDimension(Resource.Dimension.activity_graphic_control_and_text_height);
                buttonGroup.LayoutParameters = lp1;

                // The size entries come from the textSize_ array. Their order has to match the 26
                // to 42 position mapping in the ItemSelected handler.
                var adapter = ArrayAdapter.CreateFromResource(
                   context, Resource.Array.textSize_, Resource.Layout.support_simple_spinner_dropdown_item);

                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);


                spinner.Adapter = adapter;

                (spinner.LayoutParameters as ViewGroup.MarginLayoutParams).RightMargin = (int)context.Resources.GetDimension(Resource.Dimension.activity_graphic_control_and_text_size_margin_right);
                buttonGroup.FindViewById(Resource.Id.bold).Visibility = ViewStates.Visible;
                buttonGroup.FindViewById(Resource.Id.italic).Visibility = ViewStates.Visible;

                // Loads the current text and tints the colour circle with Textcolor. The other
                // branch tints it with Backcolor.
                buttonGroup.FindViewById<EditText>(Resource.Id.textLabel).Text = currentGraphic.Text;
                Android.Content.Res.ColorStateList colorStateList = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(currentGraphic.Textcolor));
                ViewCompat.SetBackgroundTintList(buttonGroup.FindViewById(Resource.Id.colorCirle), colorStateList);
                // Inverse of the ItemSelected mapping. For example, Textsize 36, the default for
                // new text graphics, selects position 3, and any unlisted size selects position 6.
                if (currentGraphic.Textsize == 26)
                {
                    spinner.SetSelection(0);
                }
                else if (currentGraphic.Textsize == 28)
                    spinner.SetSelection(1);
                else if (currentGraphic.Textsize == 32)
                    spinner.SetSelection(2);
                else if (currentGraphic.Textsize == 36)
                    spinner.SetSelection(3);
                else if (currentGraphic.Textsize == 38)
                    spinner.SetSelection(4);
                else
                    if (currentGraphic.Textsize == 40)
                    spinner.SetSelection(5);
                else
                    spinner.SetSelection(6);

                // Restores the bold/italic Tags and tints from Typeface, so the click handlers
                // start from the graphic's own state. Values 0, 1 and 2 are matched exactly, and
                // anything else counts as both bold and italic.
                if (currentGraphic.Typeface == 0)
                {
                    buttonGroup.FindViewById(Resource.Id.bold).Tag = 0;
                    buttonGroup.FindViewById(Resource.Id.italic).Tag = 0;
                    buttonGroup.FindViewById<AppCompatImageView>(Resource.Id.bold).ImageTintList = null;
                    buttonGroup.FindViewById<AppCompatImageView>(Resource.Id.italic).ImageTintList = null;
                }
                else if (currentGraphic.Typeface == 1)
                {
                    buttonGroup.FindViewById(Resource.Id.bold).Tag = 1;
                    buttonGroup.FindViewById(Resource.Id.italic).Tag = 0;
                    buttonGroup.FindViewById<AppCompatImageView>(Resource.Id.bold).ImageTintList = Android.Content.Res.ColorStateList.ValueOf(blue_color);
                    buttonGroup.FindViewById<AppCompatImageView>(Resource.Id.italic).ImageTintList = null;
                }
                else if (currentGraphic.Typeface == 2)
                {
                    buttonGroup.FindViewById<AppCompatImageView>(Resource.Id.bold).ImageTintList = null;
                    buttonGroup.FindViewById<AppCompatImageView>(Resource.Id.italic).ImageTintList = Android.Content.Res.ColorStateList.ValueOf(blue_color);
                    buttonGroup.FindViewById(Resource.Id.bold).Tag = 0;
                    buttonGroup.FindViewById(Resource.Id.italic).Tag = 1;
                }
                else
                {
                    buttonGroup.FindViewById<AppCompatImageView>(Resource.Id.bold).ImageTintList = Android.Content.Res.ColorStateList.ValueOf(blue_color);
                    buttonGroup.FindViewById<AppCompatImageView>(Resource.Id.italic).ImageTintList = Android.Content.Res.ColorStateList.ValueOf(blue_color);
                    buttonGroup.FindViewById(Resource.Id.bold).Tag = 1;
                    buttonGroup.FindViewById(Resource.Id.italic).Tag = 1;
                }
            }
            else
            {
                (spinner.LayoutParameters as ViewGroup.MarginLayoutParams).RightMargin = 0;
                var lp = buttonGroup.LayoutParameters;
                lp.Height = (int)context.Resources.GetDimension(Resource.Dimension.activity_graphic_control_height);
                buttonGroup.LayoutParameters = lp;
                buttonGroup.FindViewById(Resource.Id.bold).Visibility = ViewStates.Gone;
                buttonGroup.FindViewById(Resource.Id.italic).Visibility = ViewStates.Gone;
                // The adapter shows four size entries. Their positions 0 to 3 are the ones mapped
                // to Textsize 1, 2, 4 and 6.
                spinner.Adapter = new MyCustomAdapter(context, Resource.Layout.item_grapihc_control_size_, new string[] { "4", "6", "8", "10" });
                Android.Content.Res.ColorStateList colorStateList = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(currentGraphic.Backcolor));
                ViewCompat.SetBackgroundTintList(buttonGroup.FindViewById(Resource.Id.colorCirle), colorStateList);
                // Same mapping as in changeColor: Textsize 2 selects position 1, and any value
                // outside 1, 2 and 4 selects position 3.
                if (currentGraphic.Textsize == 1)
                    spinner.SetSelection(0);
                else if (currentGraphic.Textsize == 2)
                    spinner.SetSelection(1);
                else if (currentGraphic.Textsize == 4)
                    spinner.SetSelection(2);
                else
                    spinner.SetSelection(3);
            }

        }


        /// <summary>
        /// The id is the drawable of the chosen tool's icon, as the settings bar or the chart's drawing sheet shows it. An
        /// icon with no case leaves obj null.
        /// </summary>
        public void createGraphic(int id)
        {
            // The theme colour resolved here becomes the default colour of every graphic created
            // below.
            TypedValue typedValue = new TypedValue();
            context.Theme.ResolveAttribute(Resource.Attribute.secondaryBackgroundColor, typedValue, true);
            Android.Graphics.Color blue_color = new Android.Graphics.Color(typedValue.Data);

            CustomGraphic obj = null;

            // Each tool has two icon ids, one from each of the two icon sets, and both lead to the
            // same constructor call.
            switch (id)
            {
                case Resource.Drawable.exampleline_99://cut
                case Resource.Drawable.ic_figurex__1_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.Cut);
                    break;

                // The 180 and 90 arguments are the angles that congigCurrentGraphic later reads to
                // tell horizontal and vertical lines from the plain Line.
                case Resource.Drawable.line_horisont_icon://linehorisontal but y-180
                case Resource.Drawable.ic_figures__2_focus:
                    obj = new CustomGraphic(180, 5, blue_color.ToArgb(), TypeCustomGraphic.Line);
                    break;

                case Resource.Drawable.line_vertic_icon://line y-90
                case Resource.Drawable.ic_figures__3_focus:
                    obj = new CustomGraphic(90, 5, blue_color.ToArgb(), TypeCustomGraphic.Line);

                    break;

                case Resource.Drawable.line_ray_icon://line y-0
                case Resource.Drawable.ic_figures__4_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.Line);
                    break;

                case Resource.Drawable.linedcros_83://cross
                case Resource.Drawable.ic_figures__5_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.Cross);
                    break;

                case Resource.Drawable.exampleline_81://arrow to up
                case Resource.Drawable.ic_figures__6_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.Arrow);
                    break;

                // A Ray built with angle 180 maps back to the linedown2_82 icon in
                // congigCurrentGraphic. The one built without an angle uses the other Ray entry
                // unless its angle is 0 or 180.
                case Resource.Drawable.linedown2_82://ray y-180 and y-0
                case Resource.Drawable.ic_figures__7_focus:
                    obj = new CustomGraphic(180, 5, blue_color.ToArgb(), TypeCustomGraphic.Ray);
                    break;
                case Resource.Drawable.linedown_80:
                case Resource.Drawable.ic_figures__8_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.Ray);
                    break;

                case Resource.Drawable.exampleline_96://rect
                case Resource.Drawable.ic_figures_square_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.Rect);
                    break;

                case Resource.Drawable.exampleline_87://oval
                case Resource.Drawable.ic_figures_oval_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.Oval);
                    break;

                case Resource.Drawable.exampleline_92://shape
                case Resource.Drawable.ic_figures_circle_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.Shape);
                    break;

                case Resource.Drawable.exampleline_108://text
                case Resource.Drawable.ic_other_text_focus:
                    // Text graphics start with the text "Text", size 36 and italic style, so the
                    // bar opens with spinner position 3 and the italic button active.
                    obj = new CustomGraphic("Text", blue_color.ToArgb(), 36, (int)TypefaceStyle.Italic);
                    break;


                case Resource.Drawable.exampleline_76://two parallel line
                case Resource.Drawable.ic_figures__9_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.DisjointChannel);
                    break;

                case Resource.Drawable.linedl_69://two equal line
                case Resource.Drawable.ic_figures__10_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.ParallelChannel);
                    break;


                case Resource.Drawable.line_867:
                case Resource.Drawable.ic_figures__11_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.FanGann);
                    break;

                
                case Resource.Drawable.line_75:
                case Resource.Drawable.ic_figures__12_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.Fork);
                    break;

                case Resource.Drawable.line_47:
                case Resource.Drawable.ic_figures__13_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.ShifFork);
                    break;

                case Resource.Drawable.line_47_2:
                case Resource.Drawable.ic_figures__14_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.ChangedShifFork);
                    break;

                case Resource.Drawable.line_727:
                case Resource.Drawable.ic_figures__15_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.InsideFork);
                    break;

                case Resource.Drawable.linef_35:
                case Resource.Drawable.ic_figures__18_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.BoxGunn);
                    break;

                case Resource.Drawable.line_737:
                case Resource.Drawable.ic_figures__15_focus_1:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.ShapeFibonachi);
                    break;

                case Resource.Drawable.line_137:
                case Resource.Drawable.ic_figures__16_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.ArcFibonachi);
                    break;

                case Resource.Drawable.line_97:
                case Resource.Drawable.ic_figures__17_focus:
                    obj = new CustomGraphic(5, blue_color.ToArgb(), TypeCustomGraphic.FibonachiCorrection);
                    break;
            }
            // A NullReferenceException raised anywhere in this block is swallowed, so the rest of
            // the sequence is skipped silently. An InvalidCastException from the parent cast is
            // not caught.
            try
            {
                cgraph.getChart().AddCustomGraphic(obj);
                // Clears any highlighted chart value without calling the selection listener, so
                // the highlight does not compete with the new graphic.
                cgraph.getChart().HighlightValue(null, false);
                cgraph.getChart().Invalidate();

                // The chart's parent must be a RelativeLayout that holds the buttonsGroup bar. The
                // cast through object only satisfies the compiler and still fails at run time for
                // other parent types.
                congigCurrentGraphic(obj, (RelativeLayout)(object)cgraph.getChart().Parent, context);
            }
            catch (NullReferenceException) { }


        }

        /// <summary>
        /// Adapter for the line-size spinner. The closed spinner shows a circle image, and each
        /// dropdown row's vertical padding depends on its position.
        /// </summary>
        private class MyCustomAdapter : ArrayAdapter<string>
        {
            public MyCustomAdapter(Context context, int textViewResourceId, string[] obj)
            : base(context, textViewResourceId, obj)
            {
            }


            /// <summary>
            /// Dropdown rows go through getCustomView, so they get position-dependent padding. The
            /// collapsed view comes from GetView instead.
            /// </summary>
            public override View GetDropDownView(int position, View convertView,
              ViewGroup parent)
            {
                return getCustomView(position, convertView, parent);
            }

            /// <summary>
            /// Every position renders the same circle drawable, and a new view is created on each
            /// call.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                AppCompatImageView view = new AppCompatImageView(parent.Context);
                view.SetImageResource(Resource.Drawable.circle);
                return view;
            }

            /// <summary>
            /// Inflates a new row on every call instead of reusing convertView. The row's top and
            /// bottom padding is set from a dimension chosen by position.
            /// </summary>
            public View getCustomView(int position, View convertView, ViewGroup parent)
            {

                View containerView = LayoutInflater.From(Context).Inflate(Resource.Layout.item_grapihc_control_size_, parent, false);
                var lp = containerView.LayoutParameters;
                // Position 3 uses padding_spinner_size_4, 2 uses size_3 and 1 uses size_2.
                // Position 0, and any other value, uses size_1.
                if (position == 3)
                {

                    containerView.SetPadding(containerView.PaddingLeft,
                        (int)Context.Resources.GetDimension(Resource.Dimension.padding_spinner_size_4),
                        containerView.PaddingRight,
                        (int)Context.Resources.GetDimension(Resource.Dimension.padding_spinner_size_4));
                }
                else if (position == 2)
                {

                    containerView.SetPadding(containerView.PaddingLeft,
                        (int)Context.Resources.GetDimension(Resource.Dimension.padding_spinner_size_3),
                        containerView.PaddingRight,
                        (int)Context.Resources.GetDimension(Resource.Dimension.padding_spinner_size_3));
                }
                else if (position == 1)
                {
                    containerView.SetPadding(containerView.PaddingLeft,
                        (int)Context.Resources.GetDimension(Resource.Dimension.padding_spinner_size_2),
                        containerView.PaddingRight,
                        (int)Context.Resources.GetDimension(Resource.Dimension.padding_spinner_size_2));
                }
                else
                {
                    containerView.SetPadding(containerView.PaddingLeft,
                        (int)Context.Resources.GetDimension(Resource.Dimension.padding_spinner_size_1),
                        containerView.PaddingRight,
                        (int)Context.Resources.GetDimension(Resource.Dimension.padding_spinner_size_1));
                }

                // Re-applies the layout params captured right after inflation, leaving the row's
                // size as inflated against the parent.
                containerView.LayoutParameters = lp;
                return containerView;
            }
        }
    }
}
