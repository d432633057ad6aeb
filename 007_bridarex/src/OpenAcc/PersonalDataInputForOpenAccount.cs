/*
 * Collects the data needed to open a trading account (country, phone, email, names and, in EU
 * mode, a title) and submits it. OnCreate picks the EU or standard layout, and initView wires
 * every field handler while getCountryCode fills the country list in the background. checkTextst
 * checks the fields after each edit and sets the register button's Tag to 1 (enabled) or 0, and
 * the click handler acts only on 1. startOpenSchet sends the create request and keeps the raw
 * reply in lastResultCodeRequest. In standard mode it then opens AccountOpenedView; in EU mode it
 * shows an SMS modal whose four-digit PIN goes to sendPin, while myTimer gates the resend link. If
 * the window is gone when the result arrives, createNotification reports the outcome as a system
 * notification instead.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using App.Rive.Runtime.Kotlin;
using App.Rive.Runtime.Kotlin.Core;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using Firebase.Analytics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using bridarex.OpenAcc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace bridarex.OpenAcc
{
    /// <summary>
    /// ScreenSize and Keyboard changes do not recreate the activity, so fields such as
    /// lastResultCodeRequest, id and timer survive a rotation or keyboard change. SingleTask reuses
    /// a running instance when the notification from createNotification is tapped.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Keyboard, LaunchMode = LaunchMode.SingleTask, Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan)]
    public class PersonalDataInputForOpenAccount : SwipeDismissBaseActivity, IClickListener
    {
        /// <summary>
        /// Digits-only phone from the previous EU submit, e.g. "44201234". The next submit compares
        /// against it to decide whether to repeat the create request, and the SMS modal shows it
        /// behind a "+".
        /// </summary>
        private string lastphone = "";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The user's theme is applied before base.OnCreate and SetContentView so the inflated
            // views resolve its attributes; AppTheme_Black keeps the theme declared on the
            // activity attribute.
            if (Manager_Configuration.user_Settings.tema != Resource.Style.AppTheme_Black)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
                
            }
            base.OnCreate(savedInstanceState);
            // The two layouts must both contain every id that initView uses outside its EU branch,
            // such as the phone, email, last-name and register views.
            if (Manager_Configuration.is_euro)
            {
                SetContentView(Resource.Layout.personaldatainput_for_open_account_euro);
            }
            else
            {
                SetContentView(Resource.Layout.personaldatainput_for_open_account);
            }
          
            // Must follow SetContentView, because initView looks up views in the inflated layout.
            initView();
        }
        /// <summary>
        /// Offer text downloaded by loadOferta on a background thread; it stays null until the
        /// download ends, so an early tap on the offer link passes a null extra.
        /// </summary>
        string oferta;
        /// <summary>
        /// One countdown shared across showings of the SMS modal; a timer that is still running is
        /// rebound to the new modal instead of restarted, so the two-minute wait is not reset.
        /// </summary>
        myTimer timer;
        /// <summary>
        /// Status bar color captured just before startOpenSchet dims the bar.
        /// </summary>
        Android.Graphics.Color old1;
        /// <summary>
        /// Navigation bar color captured before dimming; every path that hides the overlay restores
        /// the bar from it.
        /// </summary>
        Android.Graphics.Color old2;
        /// <summary>
        /// Counts down the wait before a PIN can be resent. Each tick writes the remaining "mm:ss"
        /// into the resend TextView. On finish it writes timer_end, colors the text with the action
        /// color and sets the view's Tag to 1, the value the resend click handler requires.
        /// </summary>
        class myTimer : Android.OS.CountDownTimer
        {
            Android.Widget.TextView text;
            Java.Text.SimpleDateFormat formatter;
            Android.Graphics.Color color2;
            Android.Graphics.Color color_blue;
            string textleft;
            /// <summary>
            /// True from construction until OnFinish runs; startOpenSchet reads it to choose
            /// between reusing this timer and creating a new one.
            /// </summary>
            public bool isWork;
            /// <summary>
            /// mili is the total length and countdown the tick interval, both in milliseconds;
            /// callers pass 120000 and 1000, about one tick a second for two minutes. The
            /// constructor does not start the timer, so callers must call Start.
            /// </summary>
            public myTimer(long mili, long countdown, Android.Widget.TextView text) : base(mili, countdown)
            {
                this.text = text;
                isWork = true;
                setText(text);
            }

            /// <summary>
            /// Binds the timer to a (possibly new) TextView and reads its colors from that view's
            /// theme. It also sets the view's text color to second_text_color right away, which the
            /// timer_left label keeps.
            /// </summary>
            public void setText(Android.Widget.TextView text)
            {
                this.text = text;
                formatter = new Java.Text.SimpleDateFormat("mm:ss", Java.Util.Locale.Default);
                Android.Util.TypedValue typedValue = new Android.Util.TypedValue();
                // The same TypedValue is reused, so each color must be read from Data right after
                // its own ResolveAttribute call.
                this.text.Context.Theme.ResolveAttribute(Resource.Attribute.new_bg_color_action, typedValue, true);
                color_blue = new Android.Graphics.Color(typedValue.Data);
                this.text.Context.Theme.ResolveAttribute(Resource.Attribute.second_text_color, typedValue, true);
                this.text.SetTextColor(new Android.Graphics.Color(typedValue.Data));
                this.text.Context.Theme.ResolveAttribute(Resource.Attribute.main_text_color, typedValue, true);
                color2 = new Android.Graphics.Color(typedValue.Data);
                textleft = text.Context.Resources.GetString(Resource.String.timer_left);
            }
            /// <summary>
            /// If writing to the view throws NullReferenceException or NotSupportedException, the
            /// timer is cancelled and still marked as not working, so the next modal creates a
            /// fresh one.
            /// </summary>
            public override void OnFinish()
            {
                try
                {
                    text.SetText(Resource.String.timer_end);
                    text.SetTextColor(color_blue);
                    // Unlocks the resend click handler, which checks for Tag 1 before it sends
                    // again.
                    text.Tag = 1;
                    isWork = false;
                }
                catch (System.NullReferenceException)
                {
                    Cancel();
                    isWork = false;
                }catch(NotSupportedException) {
                    Cancel();
                    isWork = false;
                }
            }

            /// <summary>
            /// Formats the remaining milliseconds as minutes and seconds, e.g. 95000 gives "01:35".
            /// Exceptions from a view that can no longer be updated are swallowed, so a late tick
            /// does nothing.
            /// </summary>
            public override void OnTick(long millisUntilFinished)
            {
                try
                {
                    string time = "  " + formatter.Format(new Java.Util.Date(millisUntilFinished));
                    SpannableString ss = new SpannableString(textleft + time);
                    // The span starts at textleft.Length, so only the appended part, the two
                    // spaces plus the time, gets color2. With a 10-character label and "  01:35"
                    // it covers indexes 10 to 17.
                    ss.SetSpan(new ForegroundColorSpan(color2), textleft.Length, ss.Length(), 0);
                    text.TextFormatted = ss;
                }catch(System.NullReferenceException)
                {
                }
                catch (NotSupportedException)
                {
                }
            }
        }

        /// <summary>
        /// Two requests run on a background thread: the first gets the user's region code, the
        /// second the country list in the user's language. The list is an object keyed by locale,
        /// and the entry whose key equals the region code becomes selectedCountry and
        /// lastCountryPosition. Code after the await runs on the UI thread and builds the list, the
        /// country field and the phone prefix from the results.
        /// </summary>
        private async void getCountryCode()
        {
             // Both locals are written inside the background lambda and read after the await;
             // countryNumbers left null means the list is never shown.
             string number_phone = "";
             CountryNumber[] countryNumbers = null;
            await Task.Run(() => {
                MT5Request mT5Request = new MT5Request();
                string result = "";
               
                    string result1 = mT5Request.GetSyncMT5Request(this, "https://region.broker.example/show-my-region?_format=json", "result");
                    // A null or empty reply, or one without "code", leaves result empty, and the
                    // lambda then returns before the country list is requested.
                    if (result1 != "" && result1 != null)
                    {
                        try
                        {
                            // The code is lowercased so it can match the lowercase keys of the
                            // country list, e.g. "GB" becomes "gb".
                            JObject jsonObject = JObject.Parse(result1);
                            JToken? token_code = jsonObject["code"];
                            if (token_code != null)
                            result = token_code.ToString().ToLower();
                        }
                        catch (JsonReaderException)
                        {
                          
                        }
                    }

                    // This return only ends the lambda; countryNumbers is still null, so the
                    // method stops at the null check after the await.
                    if (result == "") 
                    {
                        return; 
                    }
               

                string json2 = mT5Request.GetSyncMT5Request(this, "https://region.broker.example/get-countries-list?_format=json&_lang=" + Manager_Configuration.user_Settings.language, "result","");
            
                try
                {
                    JObject jsonObject = JObject.Parse(json2);
                    // The order of the object's properties sets the list order and therefore the
                    // index stored in lastCountryPosition.
                    List<string> propertyNames2 = jsonObject.Properties().Select(p => p.Name).ToList();
                    countryNumbers = new CountryNumber[propertyNames2.Count];
                    JToken? countryAttribute;
                   
                    for (int i = 0; i < propertyNames2.Count; ++i)
                    {
                        JToken country_info = jsonObject[propertyNames2[i]]!;
                        CountryNumber countryNumber = new CountryNumber();
                        countryNumber.name = country_info!["name"]!.ToString();
                        countryNumber.phone_code = country_info!["phone_code"]!.ToString();
                        countryNumber.flag_circle = country_info!["flag_circle"]!.ToString();
                        countryNumber.locale = propertyNames2[i];
                        countryNumbers[i] = countryNumber;
                    
                        // When no key matches, selectedCountry stays null and lastCountryPosition
                        // keeps its default 0, so the country field later shows the first entry's
                        // name.
                        if (countryNumber.locale == result)
                        {
                            selectedCountry = countryNumber;
                            lastCountryPosition = i;
                            
                        }

                    }

                    // Non-null exactly when some key equalled the region code, so
                    // lastCountryPosition then points at that entry.
                    countryAttribute = jsonObject[result]; 
                    if (countryAttribute != null)
                    {
                        // All digits of the country's phone code are taken behind a '+', e.g. "+44"
                        // gives "+44" (the TextChanged handler adds '+' only to one typed digit).
                        number_phone = "+" + Regex.Replace(countryNumbers[lastCountryPosition].phone_code, @"\D", "");
            
                    }
                }
                catch (JsonReaderException)
                {
                }
                return;
            });
            // Null when the region lookup gave nothing or the list failed to parse before the
            // array was allocated.
            if (countryNumbers == null)
            {
                return;
            }
            DividerItemDecoration decor = new DividerItemDecoration(this, (int)Orientation.Vertical);
            decor.Drawable = AndroidX.Core.Content.ContextCompat.GetDrawable(this, Resource.Drawable.custom_divider);
            FindViewById<RecyclerView>(Resource.Id.recycler_country_list).AddItemDecoration(decor);
            // The adapter gets this activity, the selected index and the full array; this activity
            // is also passed as the last argument, matching its IClickListener role.
            FindViewById<RecyclerView>(Resource.Id.recycler_country_list).SetAdapter(new CountryAdapter(this, lastCountryPosition, countryNumbers,this));

            // The name is set before the TextChanged handler is attached, so the prefill does not
            // filter the list.
            FindViewById<EditText>(Resource.Id.main_input_select).Text = countryNumbers[lastCountryPosition].name; 
            // Every later edit of the country field filters the adapter by the full field text,
            // including text set by onClick.
            FindViewById<EditText>(Resource.Id.main_input_select).TextChanged += (s, e) =>
            {
                ((FindViewById<RecyclerView>(Resource.Id.recycler_country_list)!.GetAdapter()) as CountryAdapter)!.Search(e.Text.ToString());
            };

            if (FindViewById<EditText>(Resource.Id.main_input_select_phone) != null)
            {
                // Prefills the phone field with "+" and the country's code digits; an empty string
                // when no country was detected.
                FindViewById<EditText>(Resource.Id.main_input_select_phone).Text = number_phone;
            }

        }
        /// <summary>
        /// Index of the chosen country in the list; 0 until detection or a tap sets it.
        /// </summary>
        int lastCountryPosition;
        /// <summary>
        /// Set by detection or by onClick; startOpenSchet sends its locale with the create request.
        /// </summary>
        CountryNumber selectedCountry;
        /// <summary>
        /// Wires all form handlers. The country lookup starts first and finishes later on its own.
        /// The EU branch adds the title spinner, legal links and first-name checks; the standard
        /// branch starts the offer download and adds the offer link. The shared part wires the
        /// register button, phone formatting and field checks. The handlers cast the register
        /// button's Tag to int, so it is set to 0 at the end, before any input can arrive.
        /// </summary>
        private void initView()
        {
            getCountryCode();
            
            if (Manager_Configuration.is_euro)
            {
                FindViewById<TextView>(Resource.Id.account_register).SetText(Resource.String.persanal_data_input_modal_head);
                Spinner spinner = FindViewById<Spinner>(Resource.Id.prefix_spinner);
                // Three titles by default; with the Russian language only two are offered, Mister
                // and Missis.
                string[] one = new string[] { Resources.GetString(Resource.String.Mister), Resources.GetString(Resource.String.Miss), Resources.GetString(Resource.String.Missis) };
                if (Manager_Configuration.user_Settings.language=="ru")
                {
                    one = new string[] { Resources.GetString(Resource.String.Mister), Resources.GetString(Resource.String.Missis) };
                }
                ArrayAdapter adapter = new ArrayAdapter(this, Resource.Layout.spinner_item, one);
                adapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
                ChangeSwipeControl(true,FindViewById(Resource.Id.include_header));

               
                // Position 0, the first title, uses the fname hint, and any other position uses
                // fname_female.
                spinner.ItemSelected += (s, e) =>
                {
                    if (e.Position == 0)
                    {
                        FindViewById<EditText>(Resource.Id.main_input_first_name).Hint = Resources.GetString(Resource.String.fname);
                    }
                    else
                    {
                        FindViewById<EditText>(Resource.Id.main_input_first_name).Hint = Resources.GetString(Resource.String.fname_female);
                    }
                };
                spinner.Adapter = adapter;
                // Each legal link opens its document through an ACTION_VIEW intent handled by
                // another app.
                FindViewById<TextView>(Resource.Id.terms__link).Click += (s, e) =>
                {
                    Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://www.broker.example/downloads/legal_documentation_eu/terms_and_conditions.pdf"));
                    StartActivity(i);
                };
                FindViewById<TextView>(Resource.Id.pripol_link).Click += (s, e) => {
                    Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://www.broker.example/downloads/legal_documentation_eu/privacy_policy.pdf"));
                    StartActivity(i);
                };
                FindViewById<TextView>(Resource.Id.risk_link).Click += (s, e) => {
                    Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://www.broker.example/downloads/legal_documentation_eu/risk_disclosure.pdf"));
                    StartActivity(i);
                };

                // Below API 23 the three links show the plain eu_* strings instead of the layout's
                // text.
                if ((int)Build.VERSION.SdkInt < 23)
                {
                    FindViewById<TextView>(Resource.Id.terms__link).Text = Resources.GetString(Resource.String.eu_terms);
                    FindViewById<TextView>(Resource.Id.pripol_link).Text = Resources.GetString(Resource.String.eu_privacy);
                    FindViewById<TextView>(Resource.Id.risk_link).Text = Resources.GetString(Resource.String.eu_risk);
                }

                // Next or Done checks the form and moves focus to the last name. checkTextst runs
                // first, so the Tag read below already reflects the current fields. The error hint
                // shows only while the button is disabled and the field is empty.
                FindViewById<EditText>(Resource.Id.main_input_first_name).EditorAction += (s, e) =>
                {
                    if (e.ActionId == ImeAction.Next || e.ActionId == ImeAction.Done)
                    {
                        checkTextst(false);
                        FindViewById<EditText>(Resource.Id.main_input_last_name).RequestFocus();
                    }
                    if((int)FindViewById<TextView>(Resource.Id.account_register).Tag == 0 && FindViewById<EditText>(Resource.Id.main_input_first_name).Text == "") 
                    {
                        FindViewById(Resource.Id.hint_error_2).Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        FindViewById(Resource.Id.hint_error_2).Visibility = ViewStates.Gone;
                    }
                };

                // Next or Done on the country field hides the keyboard through checkTextst(true).
                FindViewById<EditText>(Resource.Id.main_input_select).EditorAction += (s, e) =>
                {
                    if (e.ActionId == ImeAction.Next || e.ActionId == ImeAction.Done)
                    {
                        checkTextst(true);
                    }
                };

                // Here the hint uses the Tag from the previous check, because checkTextst runs
                // after the hint decision.
                FindViewById<EditText>(Resource.Id.main_input_first_name).FocusChange += (s, e) =>
                {
                    if (!e.HasFocus)
                    {
                      if ((int)FindViewById<TextView>(Resource.Id.account_register).Tag == 0 && FindViewById<EditText>(Resource.Id.main_input_first_name).Text == "")
                        {
                            FindViewById(Resource.Id.hint_error_2).Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            FindViewById(Resource.Id.hint_error_2).Visibility = ViewStates.Gone;
                        }
                    }
                    checkTextst(false);
                };

               

            }
            else
            {
                // Standard mode starts the offer download early so the text is usually ready
                // before the user opens it.
                loadOferta();
                string setbug = FindViewById<TextView>(Resource.Id.account_register).Text;
                // Keeps the first character and lowercases the rest, e.g. "OPEN ACCOUNT" becomes
                // "Open account". The button text must not be empty, or Substring throws.
                FindViewById<TextView>(Resource.Id.account_register).Text = setbug.Substring(0, 1) + setbug.Substring(1, setbug.Length - 1).ToLower();
                // Passes the downloaded offer text to the offer screen, with a slide-in from the
                // right.
                FindViewById<TextView>(Resource.Id.oferta).Click += (s, e) =>
                {
                    Intent i = new Intent(this, typeof(OfertaForOpenAccountView));
                    i.PutExtra("oferta", oferta);
                    this.StartActivity(i);
                    this.OverridePendingTransition(Resource.Animation.slide_in_right, 0);

                };

                FindViewById<TextView>(Resource.Id.oferta).Text = Resources.GetString(Resource.String.softwareauth1);

            }
            ChangeSwipeControl(true, FindViewById(Resource.Id.include_header));
            // The button acts only when checkTextst has set Tag to 1. EU mode builds the create
            // request at once from the form. Standard mode shows a 1.5-second progress state and
            // then a modal with the offer and account options, whose own button sends the request.
            FindViewById(Resource.Id.account_register).Click += (s, e) =>
            {

                if ((int)FindViewById<TextView>(Resource.Id.account_register).Tag == 1)
                {
                    if (Manager_Configuration.is_euro)
                    {
                        JObject body_json = new JObject();

                        // The spinner's localized text is mapped to a request code: Mister gives
                        // "Mr", Missis gives "Ms" and any other title gives "Mrs".
                        string title_mr = ((FindViewById<Spinner>(Resource.Id.prefix_spinner))!.SelectedItem!).ToString();

                        string titlestrang = "Mrs";
                        if (title_mr == Resources.GetString(Resource.String.Mister))
                        {
                            titlestrang = "Mr";
                        }else if(title_mr == Resources.GetString(Resource.String.Missis))
                        {
                            titlestrang = "Ms";
                        }

                        body_json["title"] = titlestrang;
                        // Removes every non-word character and underscore, leaving letters and
                        // digits: "+44 (20) 1234" gives "44201234".
                        string filteredValue = Regex.Replace(((EditText)FindViewById(Resource.Id.main_input_select_phone)).Text, @"\W|_", "");
                        body_json["phone"] = filteredValue;
                        body_json["lastName"] = ((EditText)FindViewById(Resource.Id.main_input_last_name)).Text;
                        body_json["email"] = ((EditText)FindViewById(Resource.Id.input_email)).Text;
                        body_json["firstName"] = ((EditText)FindViewById(Resource.Id.main_input_first_name)).Text;

                        JObject body_customFields = new JObject();
                        // The referrer code from default shared preferences goes under
                        // customFields as custom_ib_aff_code.
                        body_customFields["custom_ib_aff_code"] = Manager_Configuration.getReferrer(PreferenceManager.GetDefaultSharedPreferences(this));
                        body_json["customFields"] = (body_customFields);

                        // isSamePhone is computed before lastphone is updated on the next line;
                        // swapping the two lines would make every submit count as the same phone.
                        startOpenSchet(body_json, filteredValue == lastphone);
                        lastphone = filteredValue;
                    }
                    else
                    {
                        // Switches the button to its pressed look, sets Tag 0 so further taps are
                        // ignored and clears the text so the progress animation shows in its
                        // place.
                        var outValue = new TypedValue();
                        Theme.ResolveAttribute(Resource.Attribute.button_bg_color_pressed, outValue, true);

                        ViewCompat.SetBackgroundTintList(FindViewById<TextView>(Resource.Id.account_register), Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(outValue.Data)));

                        Theme.ResolveAttribute(Resource.Attribute.button_text_color_pressed, outValue, true);
                        FindViewById<TextView>(Resource.Id.account_register).SetTextColor(new Android.Graphics.Color(outValue.Data));
                        FindViewById<TextView>(Resource.Id.account_register).Tag = 0;
                        FindViewById<TextView>(Resource.Id.account_register).Text = "";
                        FindViewById<TextView>(Resource.Id.account_register).Elevation = 0;

                        FindViewById(Resource.Id.progress_process).Visibility = ViewStates.Visible;
                        FindViewById<RiveAnimationView>(Resource.Id.progress_process).Play(Loop.Auto, Direction.Forwards);

                        // After 1500 ms the button gets its enabled look and Tag 1 back, and the
                        // offer and options modal is inflated and shown.
                        FindViewById<RiveAnimationView>(Resource.Id.progress_process).PostDelayed(() => 
                        {
                            FindViewById(Resource.Id.progress_process).Visibility = ViewStates.Gone;
                            FindViewById<TextView>(Resource.Id.account_register).SetText(Resource.String.continue_download);
                            FindViewById<RiveAnimationView>(Resource.Id.progress_process).Stop();

                            Theme.ResolveAttribute(Resource.Attribute.new_bg_color_action, outValue, true);

                            ViewCompat.SetBackgroundTintList(FindViewById<TextView>(Resource.Id.account_register), Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(outValue.Data)));


                            FindViewById<TextView>(Resource.Id.account_register).SetTextColor(Color.Argb(222, 255, 255, 255));
                            FindViewById<TextView>(Resource.Id.account_register).Tag = 1;
                            FindViewById<TextView>(Resource.Id.account_register).Elevation = Resources.GetDimension(Resource.Dimension.button_elevation_other);


                            // The modal is inflated without a parent; its views are looked up
                            // through convertView, while account_create is looked up from the
                            // activity.
                            View convertView = LayoutInflater.From(this).Inflate(Resource.Layout.modal_choise_oferta, null, false);


                            createModalView(convertView as AndroidX.CoordinatorLayout.Widget.CoordinatorLayout, null);


                            string text__oferta = Resources.GetString(Resource.String.softwareauth1);

                            convertView.FindViewById<TextView>(Resource.Id.oferta).Text = text__oferta;
                            convertView.FindViewById<TextView>(Resource.Id.oferta).Click += delegate
                            {
                                Intent i = new Intent(this, typeof(OfertaForOpenAccountView));
                                i.PutExtra("oferta", oferta);
                                this.StartActivity(i);
                                this.OverridePendingTransition(Resource.Animation.slide_in_right, 0);
                            };

                            // Opens the bonus agreement page for the configured domain and the
                            // user's language in another app.
                            convertView.FindViewById(Resource.Id.bonus).Click += delegate
                            {
                                Intent intent = new Intent(Intent.ActionView);
                                intent.AddFlags(ActivityFlags.NewTask);
                                intent.SetData(Android.Net.Uri.Parse("https://secure." + Manager_Configuration.brirara_domen + "/agreements/startupbonus.html?lang=" + Manager_Configuration.user_Settings.language));
                                StartActivity(intent);
                            };




                            // The whole row toggles its switch, so tapping the label works like
                            // tapping the switch.
                            convertView.FindViewById(Resource.Id.view_5).Click += delegate
                            {
                                convertView.FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.switch_1).Checked = !convertView.FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.switch_1).Checked;
                            };
                            convertView.FindViewById(Resource.Id.view_6).Click += delegate
                            {
                                convertView.FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.switch_2).Checked = !convertView.FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.switch_2).Checked;
                            };

                            // Toggles the offer checkbox and recolors account_create: the disabled
                            // tint with white at alpha 62 when unchecked, the action tint with
                            // white at alpha 222 when checked.
                            convertView.FindViewById(Resource.Id.view_4).Click += delegate
                            {
                                convertView.FindViewById<CheckBox>(Resource.Id.check_ofreta_open).Checked = !convertView.FindViewById<CheckBox>(Resource.Id.check_ofreta_open).Checked;
                                if (!convertView.FindViewById<CheckBox>(Resource.Id.check_ofreta_open).Checked)
                                {

                                    TypedValue outValue2 = new TypedValue();
                                    Theme.ResolveAttribute(Resource.Attribute.button_bg_color_disable, outValue2, true);

                                    ViewCompat.SetBackgroundTintList(FindViewById<TextView>(Resource.Id.account_create), Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(outValue2.Data)));


                                    FindViewById<TextView>(Resource.Id.account_create).SetTextColor(Color.Argb(62, 255, 255, 255));

                                }
                                else
                                {
                                    TypedValue outValue2 = new TypedValue();
                                    Theme.ResolveAttribute(Resource.Attribute.new_bg_color_action, outValue2, true);

                                    ViewCompat.SetBackgroundTintList(FindViewById<TextView>(Resource.Id.account_create), Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(outValue2.Data)));


                                    FindViewById<TextView>(Resource.Id.account_create).SetTextColor(Color.Argb(222, 255, 255, 255));
                                }
                            };


                            // Does nothing while the offer checkbox is unchecked, whatever the
                            // button looks like.
                            convertView.FindViewById(Resource.Id.account_create).Click += delegate
                           {
                               if (!convertView.FindViewById<CheckBox>(Resource.Id.check_ofreta_open).Checked)
                               {
                                   return;

                               }
                               // This request uses different keys from the EU one: Email,
                               // digits-only Phone, and Name taken from the last-name field.
                               JObject jsonObject = new JObject();
                               jsonObject["Email"] = ((EditText)FindViewById(Resource.Id.input_email)).Text;
                               jsonObject["Phone"] = Regex.Replace(((EditText)FindViewById(Resource.Id.main_input_select_phone)).Text, @"\W|_", "");

                               jsonObject["Name"] = ((EditText)FindViewById(Resource.Id.main_input_last_name)).Text;

                               // IsUltraLowSpreadAccount is added only when switch_1 is on, so the
                               // key is absent otherwise rather than false.
                               jsonObject["IsForNdb"] = convertView.FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.switch_1).Checked;
                               if (convertView.FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.switch_1).Checked)
                               {
                                   jsonObject["IsUltraLowSpreadAccount"] = true;
                               }
                               jsonObject["SendEducationalLetter"] = convertView.FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.switch_2).Checked;

                               // The modal hides over 300 ms, and isSamePhone is passed as false
                               // so the create request is always sent.
                               FindViewById<ModalLayout>(Resource.Id.modal_f).hideModalView(300, true);
                               startOpenSchet(jsonObject, false);

                           };

                        }, 1500);


                    }
                }

            };

            // Keeps a leading "+". Typing one character into an empty field (start 0, one added)
            // rewrites "7" as "+7" with the caret after the digit. The rewrite itself reports two
            // added characters, so it does not loop. onClick assigning a one-digit code such as
            // "7" also matches and gives "+7", while longer prefills like "+44" pass unchanged. A
            // text of just "+" is left alone.
            FindViewById<EditText>(Resource.Id.main_input_select_phone).TextChanged += (s, e) =>
            {
                if (e.Text.ToString() != "+")
                {
                    if (e.Start == 0 && e.AfterCount == 1)
                    {
                        FindViewById<EditText>(Resource.Id.main_input_select_phone).SetText("+" + e.Text?.ToString(), TextView.BufferType.Normal);
                        FindViewById<EditText>(Resource.Id.main_input_select_phone).SetSelection(2);
                    }
                    else if (e.Start == 1 && e.AfterCount == 0)
                    {
                        // A deletion at index 1 with nothing added, e.g. backspace on "+7", clears
                        // the whole field so no lone "+" remains.
                        FindViewById<EditText>(Resource.Id.main_input_select_phone).Text = "";
                    }
                }
            };

            // Done hides the keyboard and checks the form; any other action sends Next to the
            // last-name field.
            FindViewById<EditText>(Resource.Id.main_input_select_phone).EditorAction += (s, e) =>
            {
                if (e.ActionId == ImeAction.Done)
                {
                    checkTextst(true);
                }
                else
                {
                    FindViewById<EditText>(Resource.Id.main_input_last_name).OnEditorAction(ImeAction.Next);
                }

                // While the button is disabled, a phone of 5 characters or fewer shows the error,
                // e.g. "+4412"; "+44123" passes this check.
                if ((int)FindViewById<TextView>(Resource.Id.account_register).Tag == 0)
                {
                    if (FindViewById<EditText>(Resource.Id.main_input_select_phone).Text == ""
                        || FindViewById<EditText>(Resource.Id.main_input_select_phone).Text.Length <= 5)
                    {
                        FindViewById<TextView>(Resource.Id.hint_error_5).SetText(Resource.String.error_phone);
                        FindViewById(Resource.Id.hint_error_5).Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        FindViewById(Resource.Id.hint_error_5).Visibility = ViewStates.Gone;
                    }
                }
                else
                {
                    FindViewById(Resource.Id.hint_error_5).Visibility = ViewStates.Gone;
                }
            };

            // Next or Done checks the form. Focus is then requested for the email field and right
            // after for the phone field, so it ends on the phone field.
            FindViewById<EditText>(Resource.Id.input_email).EditorAction += (s, e) =>
            {
                if (e.ActionId == ImeAction.Done || e.ActionId == ImeAction.Next)
                {
                    checkTextst(false);
                }

                FindViewById<EditText>(Resource.Id.input_email).RequestFocus();
                FindViewById<EditText>(Resource.Id.main_input_select_phone).RequestFocus();

                        if ((int)FindViewById<TextView>(Resource.Id.account_register).Tag == 0)
                        {
                            if (FindViewById<EditText>(Resource.Id.input_email).Text == ""
                                || FindViewById<EditText>(Resource.Id.input_email).Text.Length <= 5
                                || !Regex.IsMatch(FindViewById<EditText>(Resource.Id.input_email).Text, @"\S+@\S+\.\w+"))
                            {
                                FindViewById(Resource.Id.hint_error_3).Visibility = ViewStates.Visible;
                                FindViewById<TextView>(Resource.Id.hint_error_3).SetText(Resource.String.error_phone);
                            }
                            else
                            {
                                FindViewById(Resource.Id.hint_error_3).Visibility = ViewStates.Gone;
                            }
                        }
                    else
                    {
                                FindViewById(Resource.Id.hint_error_3).Visibility = ViewStates.Gone;
                            } 
            };

            // Next or Done checks the form and moves focus to the email field; the hint shows only
            // while the button is disabled and the last name is empty.
            FindViewById<EditText>(Resource.Id.main_input_last_name).EditorAction += (s, e) =>
            {
                if (e.ActionId == ImeAction.Done || e.ActionId == ImeAction.Next)
                {
                    checkTextst(false);
                    FindViewById<EditText>(Resource.Id.input_email).RequestFocus();
                }
                        if ((int)FindViewById<TextView>(Resource.Id.account_register).Tag == 0 && FindViewById<EditText>(Resource.Id.main_input_last_name).Text == "")
                        {
                            FindViewById(Resource.Id.hint_error_4).Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            FindViewById(Resource.Id.hint_error_4).Visibility = ViewStates.Gone;
                        }
            };

            // Losing focus collapses the country list from its current height over 400 ms. Gaining
            // focus expands it to recyclerview_country_list_size over 300 ms.
            FindViewById<EditText>(Resource.Id.main_input_select).FocusChange += (s, e) =>
            {
                if (!e.HasFocus)
                {
                    ShowAnimation showAnimation = new ShowAnimation(FindViewById(Resource.Id.recycler_country_list),
                         FindViewById(Resource.Id.recycler_country_list)!.Height,true, true);
                    showAnimation.Duration = 400;
                    showAnimation.Interpolator = new DecelerateInterpolator();
                    FindViewById(Resource.Id.recycler_country_list)!.StartAnimation(showAnimation);
                }
                else
                {

                    ShowAnimation showAnimation = new ShowAnimation(FindViewById(Resource.Id.recycler_country_list),
                        Resources.GetDimension(Resource.Dimension.recyclerview_country_list_size),false, true);
                    showAnimation.Duration = 300;
                    showAnimation.Interpolator = new DecelerateInterpolator();
                    FindViewById(Resource.Id.recycler_country_list)!.StartAnimation(showAnimation);

                    // Runs once the 300 ms expand animation has ended, so the scroll uses the
                    // list's new size.
                    FindViewById(Resource.Id.recycler_country_list).PostDelayed(() =>
                    {
                        // The measured height is used as the target offset; the scroll view stops
                        // at the bottom of its content, bringing the opened list into view.
                        int scrollY =    FindViewById<ScrollView>(Resource.Id.scrollview_personal_data_input_for_open_account).MeasuredHeight;
                        FindViewById<ScrollView>(Resource.Id.scrollview_personal_data_input_for_open_account).SmoothScrollTo(0, scrollY);

                        FindViewById<ScrollView>(Resource.Id.scrollview_personal_data_input_for_open_account).RequestLayout();
                    }, 300);
                    
                }

            };

            // On blur the email gets the same length and pattern check as in its editor action;
            // checkTextst then runs whether the field lost or gained focus.
            FindViewById<EditText>(Resource.Id.input_email).FocusChange += (s, e) =>
            {
                if (!e.HasFocus)
                {
                            if ((int)FindViewById<TextView>(Resource.Id.account_register).Tag == 0)
                            {
                                if (FindViewById<EditText>(Resource.Id.input_email).Text == ""
                                    || FindViewById<EditText>(Resource.Id.input_email).Text.Length <= 5
                                    || !Regex.IsMatch(FindViewById<EditText>(Resource.Id.input_email).Text, @"\S+@\S+\.\w+"))
                                {
                                    FindViewById(Resource.Id.hint_error_3).Visibility = ViewStates.Visible;
                                    FindViewById<TextView>(Resource.Id.hint_error_3).SetText(Resource.String.error_phone);
                                }
                                else
                                {
                                    FindViewById(Resource.Id.hint_error_3).Visibility = ViewStates.Gone;
                                }
                            }
                            else
                            {
                                FindViewById(Resource.Id.hint_error_3).Visibility = ViewStates.Gone;
                            }
                }
                checkTextst(false);
            };

            // On blur an empty last name shows hint_error_4 while the button is disabled;
            // checkTextst runs on every focus change.
            FindViewById<EditText>(Resource.Id.main_input_last_name).FocusChange += (s, e) =>
            {
                if (!e.HasFocus)
                {
                    if ((int)FindViewById<TextView>(Resource.Id.account_register).Tag == 0 && FindViewById<EditText>(Resource.Id.main_input_last_name).Text == "")
                    {
                        FindViewById(Resource.Id.hint_error_4).Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        FindViewById(Resource.Id.hint_error_4).Visibility = ViewStates.Gone;
                    }
                }
                checkTextst(false);
            };

            // On blur the phone needs at least 7 characters, e.g. "+441234". The Done handler
            // above accepts 6 and checkTextst accepts 6.
            FindViewById<EditText>(Resource.Id.main_input_select_phone).FocusChange += (s, e) =>
            {
                if (!e.HasFocus)
                {
                    if ((int)FindViewById<TextView>(Resource.Id.account_register).Tag == 0)
                    {
                        if (FindViewById<EditText>(Resource.Id.main_input_select_phone).Text == ""
                            || FindViewById<EditText>(Resource.Id.main_input_select_phone).Text.Length < 7)
                        {
                            FindViewById<TextView>(Resource.Id.hint_error_5).SetText(Resource.String.error_phone);
                            FindViewById(Resource.Id.hint_error_5).Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            FindViewById(Resource.Id.hint_error_5).Visibility = ViewStates.Gone;
                        }
                    }
                    else
                    {
                        FindViewById(Resource.Id.hint_error_5).Visibility = ViewStates.Gone;
                    }
                }
                checkTextst(false);


            };

            // The button starts inert; the handlers cast this Tag to int, so it must hold a number
            // before any input arrives.
            FindViewById<TextView>(Resource.Id.account_register).Tag = 0;

        }

        /// <summary>
        /// Measures the keyboard as the root view's height minus the bottom of the visible frame.
        /// Below 15% of the height it counts as closed and swipe_view slides back to y 0 over 300
        /// ms.
        /// </summary>
        private void handlerKeypad(object sender, EventArgs args)
        {
            View decorView = Window.DecorView;
            View rootView = decorView.RootView;
            Rect rect = new Rect();
            rootView.GetWindowVisibleDisplayFrame(rect);
            int Height = rootView.Height;

            int keypadHeight = Height - rect.Bottom;

            // Example: a 2000 px root with the visible frame ending at 1950 gives 50, under the
            // 300 px limit, so the keyboard counts as closed.
            if (keypadHeight < Height * 0.15)
            {

                // keypad is closed
                AnimatorSet set = new AnimatorSet();

                int duration = 300;

                set.PlayTogether(ObjectAnimator.OfFloat(swipe_view, "y", 0));
                set.SetInterpolator(new LinearInterpolator());
                set.SetDuration((long)duration);

                set.Start();

            }
        }

        /// <summary>
        /// Clears HomeWindow.block_open_view_activity so another view activity can be opened, turns
        /// off swipe control and finishes.
        /// </summary>
        public override void CloseActivity()
        {
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);
            Finish();
        }

        /// <summary>
        /// While the request overlay is visible, Back only hides it and restores the bar colors;
        /// otherwise it closes the activity.
        /// </summary>
        [Obsolete]
        public override void OnBackPressed()
        {
            if (FindViewById((Resource.Id.login_pass)).Visibility == ViewStates.Visible)
            {
                FindViewById<RelativeLayout>(Resource.Id.relative_connect_acc).Visibility = ViewStates.Gone;
                FindViewById<RelativeLayout>(Resource.Id.login_pass).Visibility = ViewStates.Gone;

                var outValue = new TypedValue();
                Theme.ResolveAttribute(Resource.Attribute.main_bg_color, outValue, true);


                Window.SetStatusBarColor(new Color(outValue.Data));
                Window.SetNavigationBarColor(old2);
            }
            else
                CloseActivity();
        }

        /// <summary>
        /// Both result screens can return "is_opened"; when true this form closes as well. The
        /// request code is not checked.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (data != null)
            {
                if (data.GetBooleanExtra("is_opened", false))
                {
                    CloseActivity();
                }
            }
        }
        /// <summary>
        /// Shows a dimmed overlay while the create request runs. It sends the request unless the
        /// same phone got a usable reply before, then hides the overlay. For a new phone it turns
        /// error replies into field hints or an error dialog. Otherwise it continues to the success
        /// screen (standard mode) or the SMS modal (EU mode). If the window is gone, or a lookup
        /// yields null, the catch blocks post a notification instead.
        /// </summary>
        async void startOpenSchet(JObject obj, bool isSamePhone)
        {
            Android.Views.Animations.Animation  popupShow2s =  Android.Views.Animations.AnimationUtils.LoadAnimation(this, Resource.Animation.scale_in);
            // Tapping the overlay hides it early and restores the bars; the request keeps running.
            FindViewById<RelativeLayout>(Resource.Id.login_pass).Click += (s, e) =>
            {
                FindViewById<RelativeLayout>(Resource.Id.relative_connect_acc).Visibility = ViewStates.Gone;
                FindViewById<RelativeLayout>(Resource.Id.login_pass).Visibility = ViewStates.Gone;

                var outValue = new TypedValue();
                Theme.ResolveAttribute(Resource.Attribute.main_bg_color, outValue, true);


                Window.SetStatusBarColor(new Color(outValue.Data));
                Window.SetNavigationBarColor(old2);
            };
            FindViewById<RelativeLayout>(Resource.Id.relative_connect_acc).Visibility = ViewStates.Visible;
            FindViewById<RelativeLayout>(Resource.Id.login_pass).Visibility = ViewStates.Visible;
            FindViewById<RelativeLayout>(Resource.Id.relative_connect_acc).StartAnimation(popupShow2s);

            // The current bar color is saved before the delayed dim below changes it.
            old1 = new Color(Window.StatusBarColor);
            // The status bar is dimmed after a 100 ms sleep on a worker thread, posted back to the
            // UI thread; the navigation bar is dimmed at once.
            Task.Run(() =>
            {
                System.Threading.Thread.Sleep(100);
                RunOnUiThread(() =>
                {
                    // Black at alpha 187 of 255, about 73% opaque, matching the navigation bar.
                    Window.SetStatusBarColor(new Color(0, 0, 0, 187));
                });
            });

            old2 = new Color(Window.NavigationBarColor);

            Window.SetNavigationBarColor(new Color(0, 0, 0, 187));



            // The create request is skipped only when the phone matches the previous attempt and
            // the last reply held no error marker; a reply that carried "Message", "error" or "Too
            // Many Requests" is always retried, and so is an attempt whose reply has not come yet.
            // Without a selected country the locale is empty.
            if (!isSamePhone || lastResultCodeRequest == null || lastResultCodeRequest.Contains("Message") || lastResultCodeRequest.Contains("error")
                || lastResultCodeRequest.Contains("Too Many Requests"))
            {
                // The network call runs off the UI thread; its raw reply is kept in the field so a
                // later submit with the same phone can reuse it.
                await Task.Run(() => { lastResultCodeRequest = DownLoadService.OpenSchet(this, obj, selectedCountry?.locale ?? ""); });
            }

            // A null reply becomes "", so the Contains checks below can run.
            if(lastResultCodeRequest==null)
            {
                lastResultCodeRequest = "";
            }
            JObject jsonObject = null;
            try
            {
                // The overlay is hidden only if it is still shown; the user may already have
                // dismissed it.
                if (FindViewById<RelativeLayout>(Resource.Id.relative_connect_acc).Visibility == ViewStates.Visible)
                {
                    FindViewById<RelativeLayout>(Resource.Id.login_pass).Visibility = ViewStates.Gone;
                    FindViewById<RelativeLayout>(Resource.Id.relative_connect_acc).Visibility = ViewStates.Gone;

                    var outValue = new TypedValue();
                    Theme.ResolveAttribute(Resource.Attribute.main_bg_color, outValue, true);


                    Window.SetStatusBarColor(new Color(outValue.Data));
                    Window.SetNavigationBarColor(old2);
                }

                // Error replies are inspected only for a new phone number; with the same number
                // the code goes straight to the result handling.
                if (!isSamePhone)
                {
                    
                    if (lastResultCodeRequest == "" || lastResultCodeRequest.Contains("Message")
                    || lastResultCodeRequest.Contains("error") || lastResultCodeRequest.Contains("Too Many Requests"))
                    {
                        bool isthis = false;
                        // An error naming "phone" goes to the phone hint and one naming "mail" to
                        // the email hint; "phone" is checked first. In both cases no dialog is
                        // shown.
                        if (lastResultCodeRequest.Contains("phone"))
                        {
                            if (FindViewById(Resource.Id.hint_error_5) != null)
                            {
                                isthis = true;

                                FindViewById<TextView>(Resource.Id.hint_error_5).SetText(Resource.String.error_phone_networkutils);
                                FindViewById<TextView>(Resource.Id.hint_error_5).Visibility = ViewStates.Visible;

                            }

                        }
                        else if (lastResultCodeRequest.Contains("mail"))
                        {
                            if (FindViewById(Resource.Id.hint_error_3) != null)
                            {
                                isthis = true;
                                FindViewById<TextView>(Resource.Id.hint_error_3).SetText(Resource.String.error_email_networkutils);
                                FindViewById<TextView>(Resource.Id.hint_error_3).Visibility = ViewStates.Visible;

                            }
                        }

                        // When a field hint took the error, the method stops here and the user
                        // corrects the field.
                        if (isthis)
                        {
                            return;
                        }

                        // Any other error shows a cancelable dialog; tapping its background or the
                        // OK button dismisses it.
                        Dialog dialog = new Dialog(this);
                        dialog.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));
                        dialog.SetCancelable(true);
                        dialog.SetContentView(Resource.Layout.error_open_account);
                        dialog.FindViewById(Resource.Id.relativeLayout1).Click += (s, b) =>
                        {
                            dialog.Dismiss();
                        };
                        dialog.Show();
                        // In EU mode a reply mentioning "country" replaces the dialog text with
                        // error_country.
                        if (Manager_Configuration.is_euro && lastResultCodeRequest.Contains("country"))
                        {
                            dialog.FindViewById<TextView>(Resource.Id.yes_history_alert_2).SetText(Resource.String.error_country);
                            
                        }
                        dialog.FindViewById(Resource.Id.error_ok).Click += (s, b) =>
                        {
                            dialog.Dismiss();
                        };
                        Android.Views.Animations.Animation?  popupShow2 = Android.Views.Animations.AnimationUtils.LoadAnimation(this, Resource.Animation.scale_in);
                        ((ViewGroup)dialog.FindViewById<RelativeLayout>(Resource.Id.relativeLayout1)).GetChildAt(0).StartAnimation(popupShow2);

                        return;
                    }
                }

                // The length check skips replies of two characters or fewer, e.g. "{}". The
                // account id read from result.id is kept in id for sendPin.
                if (lastResultCodeRequest.Length > 2 && Manager_Configuration.is_euro)
                {
                    id = (JObject.Parse(lastResultCodeRequest)["result"]!["id"])?.ToString() ?? "";
                }
               
                // Standard mode logs the Open_account analytics event and passes Login, Password
                // and Server to AccountOpenedView; a missing key becomes "".
                if (!Manager_Configuration.is_euro)
                {

                    Bundle bundle = new Bundle();
                    bundle.PutBoolean("Open_account", true);
                    FirebaseAnalytics.GetInstance(this).LogEvent("Open_account", bundle);
                    jsonObject = JObject.Parse(lastResultCodeRequest);

                    Intent intent1 = new Intent(ApplicationContext, typeof(AccountOpenedView));
                    intent1.PutExtra("login", (jsonObject["Login"])?.ToString() ?? "");
                    intent1.PutExtra("pass", (jsonObject["Password"])?.ToString() ?? "");
                    intent1.PutExtra("server", (jsonObject["Server"])?.ToString() ?? "");
                    // Request code 3; OnActivityResult closes this form when the result carries
                    // is_opened.
                    StartActivityForResult(intent1,3);
                    this.OverridePendingTransition(Resource.Animation.slide_in_right, 0);

                }
                else
                {
                    // EU mode shows the SMS modal and hides the form behind it; the delegate given
                    // to createModalView makes the form visible again.
                    View convertView = LayoutInflater.From(this).Inflate(Resource.Layout.modal_sms_confirm, null, false);

                    FindViewById(Resource.Id.register_container).Visibility = ViewStates.Gone;
                   
                    createModalView(convertView as AndroidX.CoordinatorLayout.Widget.CoordinatorLayout, null, delegate() {
                        FindViewById(Resource.Id.register_container).Visibility = ViewStates.Visible;
                    });

                    // lastphone holds digits only, so "44201234" shows as "+44201234".
                    convertView.FindViewById<TextView>(Resource.Id.text_phone).Text = "+" + lastphone;
                    // The resend link starts disabled; only myTimer.OnFinish sets Tag 1.
                    convertView.FindViewById<TextView>(Resource.Id.send_pin_repeat).Tag = 0;

                    // Works only after the countdown ends. The new timer rebinds the view's
                    // colors, Tag 0 blocks further taps, and the stored create reply is sent to
                    // reSendPin before the next two minutes start.
                    convertView.FindViewById<TextView>(Resource.Id.send_pin_repeat).Click += (s, e) =>
                    {
                        if ((int)convertView.FindViewById<TextView>(Resource.Id.send_pin_repeat).Tag == 1)
                        {
                            timer = new myTimer(120000, 1000, convertView.FindViewById<TextView>(Resource.Id.send_pin_repeat));
                            (s as TextView)!.Tag = 0;
                            reSendPin(JObject.Parse(lastResultCodeRequest));
                            timer.Start();
                        }

                    };

                    // A missing or finished timer is replaced and started; a running one is only
                    // pointed at this modal's resend view, so the countdown continues where it
                    // was.
                    if (timer == null)
                    {
                        timer = new myTimer(120000, 1000, convertView.FindViewById<TextView>(Resource.Id.send_pin_repeat));
                        timer.Start();
                    }
                    else
                    {
                        if (!timer.isWork)
                        {
                            timer = new myTimer(120000, 1000, convertView.FindViewById<TextView>(Resource.Id.send_pin_repeat));
                            timer.Start();
                        }
                        else
                        {
                            timer.setText(convertView.FindViewById<TextView>(Resource.Id.send_pin_repeat));

                        }
                    }

                    // Mirrors the hidden PIN field into the four boxes one character each. Empty
                    // text or more than four characters clears all boxes. Exactly four characters
                    // sends the code.
                    convertView.FindViewById<EditText>(Resource.Id.input_pin).TextChanged += (e, t) =>
                      {

                          if ((t.Text).ToString().Length == 1)
                          {
                              convertView.FindViewById<TextView>(Resource.Id.pin1)!.Text = (t.Text).ToString();
                              convertView.FindViewById<TextView>(Resource.Id.pin2)!.Text = "";
                              convertView.FindViewById<TextView>(Resource.Id.pin3)!.Text = "";
                              convertView.FindViewById<TextView>(Resource.Id.pin4)!.Text = "";
                          }
                          else if ((t.Text).ToString().Length == 2)
                          {
                              convertView.FindViewById<TextView>(Resource.Id.pin1)!.Text = (t.Text).ToString()![0].ToString() ?? "";
                              convertView.FindViewById<TextView>(Resource.Id.pin2)!.Text = (t.Text).ToString()![1].ToString() ?? "";
                              convertView.FindViewById<TextView>(Resource.Id.pin3)!.Text = "";
                              convertView.FindViewById<TextView>(Resource.Id.pin4)!.Text = "";
                          }
                          else if ((t.Text).ToString().Length == 3)
                          {
                              convertView.FindViewById<TextView>(Resource.Id.pin1)!.Text = (t.Text).ToString()![0].ToString() ?? "";
                              convertView.FindViewById<TextView>(Resource.Id.pin2)!.Text = (t.Text).ToString()![1].ToString() ?? "";
                              convertView.FindViewById<TextView>(Resource.Id.pin3)!.Text = (t.Text).ToString()![2].ToString() ?? "";
                              convertView.FindViewById<TextView>(Resource.Id.pin4)!.Text = "";
                          }
                          else if ((t.Text).ToString().Length == 4)
                          {
                              convertView.FindViewById<TextView>(Resource.Id.pin1)!.Text = (t.Text).ToString()![0].ToString() ?? "";
                              convertView.FindViewById<TextView>(Resource.Id.pin2)!.Text = (t.Text).ToString()![1].ToString() ?? "";
                              convertView.FindViewById<TextView>(Resource.Id.pin3)!.Text = (t.Text).ToString()![2].ToString() ?? "";
                              convertView.FindViewById<TextView>(Resource.Id.pin4)!.Text = (t.Text).ToString()![3].ToString() ?? "";

                              // Example: typing "1234" fills pin1 to pin4 and sends {"id": id,
                              // "code": "1234"}. Deleting and retyping the fourth digit sends
                              // again.
                              JObject jsonObject1 = new JObject();
                              jsonObject1["id"] = id;
                              jsonObject1["code"] = (t.Text)?.ToString() ?? "";
                              sendPin(jsonObject1);
                          }
                          else
                          {
                              convertView.FindViewById<TextView>(Resource.Id.pin1)!.Text = "";
                              convertView.FindViewById<TextView>(Resource.Id.pin2)!.Text = "";
                              convertView.FindViewById<TextView>(Resource.Id.pin3)!.Text = "";
                              convertView.FindViewById<TextView>(Resource.Id.pin4)!.Text = "";
                          }

                      };
                }
            }
            catch(WindowManagerBadTokenException)
            {
                // jsonObject is only assigned on the non-EU path; without it no account was
                // opened.
                if (jsonObject == null || lastResultCodeRequest == "" || lastResultCodeRequest.Contains("Message")
                    || lastResultCodeRequest.Contains("error") || lastResultCodeRequest.Contains("Too Many Requests"))
                {
                    // No account data is available, so the failure notification carries "0" as its
                    // payload.
                    createNotification(Resource.String.error_open_account, Resource.String.text_not_opened_account, "0");
                }
                else
                {
                    Bundle bundle = new Bundle();
                    bundle.PutBoolean("Open_account", true);
                    FirebaseAnalytics.GetInstance(this).LogEvent("Open_account", bundle);

                  
                    // The payload joins login, password and server with ';', e.g. "123;p;s".
                    createNotification(Resource.String.account_opened, Resource.String.text_opened_account, (jsonObject["Login"])?.ToString() + ";" + (jsonObject["Password"])?.ToString() + ";" + (jsonObject["Server"])?.ToString());
                }
            }catch(System.NullReferenceException)
            {
                if (jsonObject == null || lastResultCodeRequest == "" || lastResultCodeRequest.Contains("Message")
                   || lastResultCodeRequest.Contains("error") || lastResultCodeRequest.Contains("Too Many Requests"))
                {
                    createNotification(Resource.String.error_open_account, Resource.String.text_not_opened_account, "0");
                }
                else
                {
                    Bundle bundle = new Bundle();
                    bundle.PutBoolean("Open_account", true);
                    FirebaseAnalytics.GetInstance(this).LogEvent("Open_account", bundle);

                    createNotification(Resource.String.account_opened, Resource.String.text_opened_account, (jsonObject["Login"])?.ToString() + ";" + (jsonObject["Password"])?.ToString() + ";" + (jsonObject["Server"])?.ToString());
                }
            }
        }
        /// <summary>
        /// Raw reply of the latest create request, kept across submits; null before the first one,
        /// "" after an empty reply.
        /// </summary>
        string lastResultCodeRequest;

        /// <summary>
        /// Takes the "result" object of the stored create reply and posts it to the resend endpoint
        /// on a worker thread; the reply is not shown to the user.
        /// </summary>
        private async void reSendPin(JObject obj)
        {
            string result = "";

            await Task.Run(() => {

                MT5Request mT5Request = new MT5Request();
                result = (mT5Request.sendPin("eu-user-resend-sms?_format=json",
                        JObject.Parse(((obj["result"])?.ToString() ?? ""))));
            });
            if (result.Contains("error") || !result.Contains("result"))
            {

            }
        }
        /// <summary>
        /// Account id from the EU create reply, sent with the PIN; "" until a reply has been
        /// parsed.
        /// </summary>
        string id = "";
        /// <summary>
        /// Shows the opening dialog, then posts the id and code on a worker thread. A reply
        /// containing "result" and no "error" counts as success and opens AccountOpenedForEuroView
        /// with result.url. Any other reply clears the PIN so the user can type it again.
        /// </summary>
        private async void sendPin(JObject obj)
        {
            Dialog? dialog = new Dialog(this);
            dialog.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));
            dialog.SetContentView(Resource.Layout.view_opened_acc);
            if (Manager_Configuration.is_euro)
            {
                dialog.FindViewById<TextView>(Resource.Id.text_6).SetText(Resource.String.text_opening_modal_euro);

            }
            dialog.Show();
            Android.Views.Animations.Animation  popupShow2s = Android.Views.Animations.AnimationUtils.LoadAnimation(this, Resource.Animation.scale_in);
            ((ViewGroup)dialog.FindViewById<RelativeLayout>(Resource.Id.relativeLayout1)).GetChildAt(0).StartAnimation(popupShow2s);

            string result = "";
            await Task.Run(() => {
                
                MT5Request mT5Request = new MT5Request();
                result = (mT5Request.sendPin("eu-user-verify?_format=json", obj));

            });

            JObject jsonObject = new JObject();
            try
            {
                // Both tests are needed: a reply with "error" fails even if it also contains
                // "result".
                if (!result.Contains("error") && result.Contains("result"))
                {
                    if (dialog != null)
                        dialog.Dismiss();
                   
                    closeModalView();

                    jsonObject = JObject.Parse(result);
                    Intent intent1 = new Intent(this, typeof(AccountOpenedForEuroView));
                    intent1.PutExtra("link", ((jsonObject["result"])!["url"])?.ToString() ?? "");
                    // Request code 0; OnActivityResult closes this form when is_opened comes back
                    // true.
                    StartActivityForResult(intent1, 0);
                    this.OverridePendingTransition(Resource.Animation.slide_in_right, 0);
                }
                else
                {
                    if (dialog != null)
                        dialog.Dismiss();

                    // The boxes are cleared only while pin1 can be found from the activity.
                    // Clearing input_pin also fires its TextChanged with empty text, which clears
                    // the boxes again.
                    if (FindViewById<TextView>(Resource.Id.pin1) != null)
                    {
                        FindViewById<EditText>(Resource.Id.input_pin).Text = "";
                        FindViewById<TextView>(Resource.Id.pin1).Text = "";
                        FindViewById<TextView>(Resource.Id.pin2).Text = "";
                        FindViewById<TextView>(Resource.Id.pin3).Text = "";
                        FindViewById<TextView>(Resource.Id.pin4).Text = "";
                    }
                    FindViewById<TextView>(Resource.Id.text_error_pin).Visibility = ViewStates.Visible;
                }
            }
            catch(WindowManagerBadTokenException)
            {
                // A reply that is empty or contains "Message" or "error" gives the failure
                // notification; anything else is reported as opened, with the authentication pane
                // text and the url.
                if (result == "" || result.Contains("Message") || result.Contains("error"))
                {
                    createNotification(Resource.String.error_open_account, Resource.String.text_not_opened_account, "0");

                }
                else
                {
                    Bundle bundle = new Bundle();
                    bundle.PutBoolean("Open_account", true);
                    FirebaseAnalytics.GetInstance(this).LogEvent("Open_account", bundle);

                    createNotification(Resource.String.account_opened, Resource.String.text_not_starting_trading, Resources.GetString(Resource.String.account_authentication_pane)+" "+ ((jsonObject["result"])!["url"])?.ToString() ?? "");
                }
            }
            catch (System.NullReferenceException)
            {
                if (result == "" || result.Contains("Message") || result.Contains("error"))
                {
                    createNotification(Resource.String.error_open_account, Resource.String.text_not_opened_account, "0");

                }
                else
                {
                    Bundle bundle = new Bundle();
                    bundle.PutBoolean("Open_account", true);
                    FirebaseAnalytics.GetInstance(this).LogEvent("Open_account", bundle);

                    createNotification(Resource.String.account_opened, Resource.String.text_not_starting_trading, Resources.GetString(Resource.String.account_authentication_pane) + " " + ((jsonObject["result"])!["url"])?.ToString() ?? "");
                }
            }
        }

        /// <summary>
        /// Posts a notification that reopens this activity with the "loginpass" extra set to
        /// result. Below API 26 it uses id 5 and no channel; from API 26 it creates a
        /// high-importance channel and uses id 3. Each version replaces its own earlier
        /// notification because the id is fixed.
        /// </summary>
        private void createNotification(int id_tittle, int id_text, string result)
        {
            Intent intent = new Intent(ApplicationContext, typeof(PersonalDataInputForOpenAccount));
            intent.PutExtra("loginpass", result);
            // ClearTop removes activities above an existing instance of this activity when the
            // notification is tapped.
            intent.AddFlags(ActivityFlags.ClearTop);
            // UpdateCurrent replaces the extras of a matching pending intent with this call's
            // result; Immutable stops receivers from changing it.
            PendingIntent pendingIntent = PendingIntent.GetActivity(ApplicationContext, 0, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);
            var notificationManager = NotificationManagerCompat.From(ApplicationContext);

            if ((int)Build.VERSION.SdkInt < 26)
            {
                var builder = new NotificationCompat.Builder(ApplicationContext);

                Intent intentAlarm = new Intent(ApplicationContext, typeof(AlarmReceiver));


                // Milliseconds since the Unix epoch in UTC, cut to whole seconds: 1.5 s past a
                // second gives the value of that whole second times 1000.
                TimeSpan span = DateTime.UtcNow - (new DateTime(1970, 1, 1));

                long when = ((long)span.TotalSeconds) * 1000;


                Android.Graphics.Bitmap? icon = BitmapFactory.DecodeResource(ApplicationContext.Resources, Resource.Drawable.icon);

                // Defaults 3 combines the default sound (1) and default vibration (2).
                builder.SetContentIntent(pendingIntent).SetSmallIcon(Resource.Drawable.notification_ic).
                    SetContentTitle(ApplicationContext.Resources.GetString(id_tittle))
                            .SetContentText(ApplicationContext.Resources.GetString(id_text))
                            .SetDefaults(3).SetWhen(when)
                            .SetLargeIcon(icon);
                var notification = builder.Build();
                notificationManager.Notify( 5, notification);
            }
            else
            {
                string CHANNEL_ID = ApplicationContext.Resources.GetString(Resource.String.channel_p_id);


                // The channel id string is also used as the channel's visible name; creating a
                // channel that already exists leaves it unchanged.
                NotificationChannel mChannel = new NotificationChannel(CHANNEL_ID,
                ApplicationContext.Resources.GetString(Resource.String.channel_p_id),
                NotificationImportance.High);

                ((NotificationManager)ApplicationContext.GetSystemService(Context.NotificationService)).CreateNotificationChannel(mChannel);


                NotificationCompat.Builder builder = new NotificationCompat.Builder(ApplicationContext, CHANNEL_ID);

                TimeSpan span = DateTime.UtcNow - (new DateTime(1970, 1, 1));

                long when = ((long)span.TotalSeconds) * 1000;


                Android.Graphics.Bitmap? icon = BitmapFactory.DecodeResource(ApplicationContext.Resources, Resource.Drawable.icon);

                builder.SetContentIntent(pendingIntent).SetSmallIcon(Resource.Drawable.notification_ic).
                    SetContentTitle(ApplicationContext.Resources.GetString(id_tittle))
                            .SetContentText(ApplicationContext.Resources.GetString(id_text))
                            .SetDefaults(3).SetWhen(when)
                            .SetLargeIcon(icon);
                var notification = builder.Build();
                notificationManager.Notify( 3, notification);

            }
        }

        /// <summary>
        /// Recomputes whether the form can be sent and styles the register button to match; hide
        /// also closes the keyboard when a view has focus.
        /// </summary>
        private void checkTextst(bool hide)
        {
            if (hide)
            {
                InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                if (CurrentFocus != null)
                    imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, 0);
            }
            if (FindViewById<EditText>(Resource.Id.main_input_select_phone).Text != ""
                        && FindViewById<EditText>(Resource.Id.main_input_select_phone).Text.Length > 5
                        && FindViewById<EditText>(Resource.Id.input_email).Text != ""
                        && FindViewById<EditText>(Resource.Id.input_email).Text.Length > 5
                        && Regex.IsMatch(FindViewById<EditText>(Resource.Id.input_email).Text, @"\S+@\S+\.\w+")
                        && FindViewById<EditText>(Resource.Id.main_input_last_name).Text != "")
            {
                // EU mode also requires a first name; standard mode does not.
                if (!Manager_Configuration.is_euro || (Manager_Configuration.is_euro && FindViewById<EditText>(Resource.Id.main_input_first_name).Text!="") )
                {
                    TypedValue outValue2 = new TypedValue();
                    Theme.ResolveAttribute(Resource.Attribute.new_bg_color_action, outValue2, true);

                    ViewCompat.SetBackgroundTintList(FindViewById<TextView>(Resource.Id.account_register), Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(outValue2.Data)));


                    FindViewById<TextView>(Resource.Id.account_register).SetTextColor(Android.Graphics.Color.Argb(222, 255, 255, 255));
                    // Tag 1 is what the register click handler checks before it sends.
                    FindViewById<TextView>(Resource.Id.account_register).Tag = 1;
                    FindViewById<TextView>(Resource.Id.account_register).Elevation = Resources.GetDimension(Resource.Dimension.button_elevation_other);
                    return;
                }
            }

            // Reached whenever any rule fails: pressed colors, Tag 0 and no elevation make the
            // button inert.
            TypedValue outValue = new TypedValue();
            Theme.ResolveAttribute(Resource.Attribute.button_bg_color_pressed, outValue, true);

            ViewCompat.SetBackgroundTintList(FindViewById<TextView>(Resource.Id.account_register), Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(outValue.Data)));

            Theme.ResolveAttribute(Resource.Attribute.button_text_color_pressed, outValue, true);
            FindViewById<TextView>(Resource.Id.account_register).SetTextColor(new Android.Graphics.Color(outValue.Data));
            FindViewById<TextView>(Resource.Id.account_register).Tag = 0;
            FindViewById<TextView>(Resource.Id.account_register).Elevation = 0;


        }

        /// <summary>
        /// Cancelling the timer stops ticks from writing into views of a destroyed activity.
        /// </summary>
        protected override void OnDestroy()
        {
            if (timer != null)
            {
                timer.Cancel();
            }
            base.OnDestroy();
        }


        /// <summary>
        /// Stores the downloaded offer text only; nothing in the UI changes when it arrives.
        /// </summary>
        private async void loadOferta()
        {
            await Task.Run(() => {
                oferta = DownLoadService.getOferta(this);
            });
        }

        /// <summary>
        /// Called with a tapped country row. Its shown name, its phone code text and the locale
        /// kept in the phone view's Tag replace selectedCountry. The fields are filled, the list
        /// collapses over 400 ms, and focus moves to the phone field with the caret at the end.
        /// </summary>
        public void onClick(View view, int position)
        {
            lastCountryPosition = position;
            // A new CountryNumber is built from the row's views rather than taken from the
            // adapter's array, so flag_circle stays unset.
            selectedCountry = new CountryNumber();
            selectedCountry.name = view.FindViewById<TextView>(Resource.Id.main_input_select_tx).Text;
            selectedCountry.phone_code = view.FindViewById<TextView>(Resource.Id.main_input_select_tx_phone).Text;
            // OpenSchet later reads selectedCountry.locale; with no country selected or
            // detected it gets an empty locale.
            selectedCountry.locale = view.FindViewById<TextView>(Resource.Id.main_input_select_tx_phone).Tag.ToString(); 


            // Setting this text fires the country field's TextChanged, which filters the list by
            // the full country name.
            FindViewById<EditText>(Resource.Id.main_input_select).Text = selectedCountry.name;
            // A one-digit code such as "7" goes through the phone TextChanged handler and becomes
            // "+7"; longer codes are kept as they are.
            FindViewById<EditText>(Resource.Id.main_input_select_phone).Text = selectedCountry.phone_code;
            ShowAnimation showAnimation = new ShowAnimation(FindViewById(Resource.Id.recycler_country_list),
                        FindViewById(Resource.Id.recycler_country_list)!.Height, true, true);
            showAnimation.Duration = 400;
            showAnimation.Interpolator = new DecelerateInterpolator();
            FindViewById(Resource.Id.recycler_country_list)!.StartAnimation(showAnimation);


            // Focus moves to the phone field, and the caret goes after the last character so
            // typing continues the number.
            FindViewById<EditText>(Resource.Id.main_input_select_phone).RequestFocus();
            FindViewById<EditText>(Resource.Id.main_input_select_phone).SetSelection(FindViewById<EditText>(Resource.Id.main_input_select_phone).Text.Length);

        }
    }
}
