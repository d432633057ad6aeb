// Opening an account, run from HomeWindow on the device with the backend replacement.
using System;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using bridarex;
using bridarex.OpenAcc;
using Device;
using Xunit;

namespace Tests
{
    public class OtherLaterJobTests
    {
        static void Type(string id, string text, bool done = false)
        {
            var e = (EditText)Phone.Find(id);
            e.Text = text;
            if (done) e.OnEditorAction(ImeAction.Done);
            Phone.Settle();
        }

        /// <summary>Lets the app settle until the condition holds (network answers come back on the UI queue).</summary>
        static void Until(Func<bool> done)
        {
            for (int i = 0; i < 20 && !done(); i++) Phone.Settle();
            Assert.True(done());
        }

        /// <summary>Quotes → EURUSD → trade → the open-account sheet → the form.</summary>
        static void OpenForm(bool euro = false, bool noRegion = false)
        {
            Screen.Start();
            Phone.Tap("navigation_quote");
            Until(() => Phone.Find("parentLayout:1") != null);
            Phone.Tap("parentLayout:1");
            Until(() => Phone.Find("btntorging") != null);
            Phone.Tap("btntorging");
            if (euro) Manager_Configuration.is_euro = true;   // as after the region's promo answer carries a message
            Android.Net.ConnectivityManager.Connected = !noRegion;   // offline, the region lookup fails
            Phone.Tap("open_account");
            Android.Net.ConnectivityManager.Connected = true;
            Assert.IsType<PersonalDataInputForOpenAccount>(Host.TopActivity);
        }

        /// <summary>Fills phone, last name and e-mail, registers and creates the offered account.</summary>
        static void SendForm()
        {
            Type("main_input_select_phone", "+447700900123");
            Type("main_input_last_name", "Smith");
            Type("input_email", "smith@mail.example", done: true);
            Phone.Tap("account_register");
            Host.Advance(TimeSpan.FromSeconds(2));
            Phone.Settle();
            Phone.Tap("view_4");
            Phone.Tap("account_create");
        }

        [Fact]
        public void OpenAccountSendsTheFormAndShowsTheAccount()
        {
            OpenForm();
            // The region (gb) preselects its country and its phone code.
            Assert.Equal("United Kingdom", ((EditText)Phone.Find("main_input_select")).Text);
            Assert.Equal("+44", ((EditText)Phone.Find("main_input_select_phone")).Text);
            SendForm();
            Until(() => Host.TopActivity is AccountOpenedView);
            Assert.Equal("Broker-Real", Screen.Texts("account_server").Single());
            Assert.Matches("^7[0-9]{6}$", Screen.Texts("account_login").Single());
            Phone.Tap("back");   // the account screen reports "is_opened" and the form closes with it
            Assert.IsNotType<PersonalDataInputForOpenAccount>(Host.TopActivity);
        }
    
        [Fact]
        public void EuAccountIsVerifiedWithTheSmsCode()
        {
            OpenForm(euro: true);
            Type("main_input_select_phone", "+447700900123");
            Type("main_input_first_name", "Anna");
            Type("main_input_last_name", "Smith");
            Type("input_email", "anna@mail.example", done: true);
            Phone.Tap("account_register");
            Until(() => Phone.Find("text_phone") != null);
            Assert.Equal("+447700900123", Screen.Texts("text_phone").Single());
            Type("input_pin", "0000");
            Until(() => Phone.Find("text_error_pin") != null);
            Type("input_pin", "0123"); // the backend's code: the phone's last 4 digits
            Until(() => Host.TopActivity is AccountOpenedForEuroView);
            Phone.Tap("account_link");
            Assert.Matches(@"^https://www\.broker-europe\.example/client/welcome\?id=\d+$", Host.ExternalIntents.Last().Data.ToString());
            Phone.Tap("back");
        }

        [Fact]
        public void FormChecksKeepTheButtonOffAndServerRejectionsShowUnderTheField()
        {
            OpenForm();
            Type("main_input_select_phone", "+447700900123");
            Type("main_input_last_name", "Smith");
            Type("input_email", "smith.mail.example", done: true);   // no '@'
            Assert.True(Phone.Find("hint_error_3").IsShown);
            Phone.Tap("account_register");
            Host.Advance(TimeSpan.FromSeconds(2));
            Phone.Settle();
            Assert.Null(Phone.Find("account_create"));                // no offer sheet

            Type("input_email", "smith@mail.c0", done: true);         // passes the form, not the server
            Assert.False(Phone.Find("hint_error_3")?.IsShown ?? false);
            Phone.Tap("account_register");
            Host.Advance(TimeSpan.FromSeconds(2));
            Phone.Settle();
            Phone.Tap("view_4");
            Phone.Tap("account_create");
            Until(() => Phone.Find("hint_error_3") != null);
            Assert.Equal("Check your email address", ((TextView)Phone.Find("hint_error_3")).Text);
            Phone.Tap("back");

            // Without the region no country is chosen: the form goes without one and the server's refusal shows.
            OpenForm(noRegion: true);
            Assert.Equal("", ((EditText)Phone.Find("main_input_select")).Text);
            SendForm();
            Until(() => Phone.Find("error_ok") != null);
        }
    }
}
