#pragma warning disable 1591

namespace bridarex {
	
	
	public partial class Resource {
		
		public partial class String {
			
			// aapt resource value: 0x7f130000
			public const int AT = 2131951616;
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f130001
			public const int LantaNor = 2131951617;
			
			// aapt resource value: 0x7f130002
			public const int LantaNor_open_desc = 2131951618;
			
			// aapt resource value: 0x7f130003
			public const int abc_action_bar_home_description = 2131951619;
			
			// aapt resource value: 0x7f130004
			public const int abc_action_bar_up_description = 2131951620;
			
			// aapt resource value: 0x7f130005
			public const int abc_action_menu_overflow_description = 2131951621;
			
			// aapt resource value: 0x7f130006
			public const int abc_action_mode_done = 2131951622;
			
			// aapt resource value: 0x7f130007
			public const int abc_activity_chooser_view_see_all = 2131951623;
			
			// aapt resource value: 0x7f130008
			public const int abc_activitychooserview_choose_application = 2131951624;
			
			// aapt resource value: 0x7f130009
			public const int abc_capital_off = 2131951625;
			
			// aapt resource value: 0x7f13000a
			public const int abc_capital_on = 2131951626;
			
			// aapt resource value: 0x7f13000b
			public const int abc_menu_alt_shortcut_label = 2131951627;
			
			// aapt resource value: 0x7f13000c
			public const int abc_menu_ctrl_shortcut_label = 2131951628;
			
			// aapt resource value: 0x7f13000d
			public const int abc_menu_delete_shortcut_label = 2131951629;
			
			// aapt resource value: 0x7f13000e
			public const int abc_menu_enter_shortcut_label = 2131951630;
			
			// aapt resource value: 0x7f13000f
			public const int abc_menu_function_shortcut_label = 2131951631;
			
			// aapt resource value: 0x7f130010
			public const int abc_menu_meta_shortcut_label = 2131951632;
			
			// aapt resource value: 0x7f130011
			public const int abc_menu_shift_shortcut_label = 2131951633;
			
			// aapt resource value: 0x7f130012
			public const int abc_menu_space_shortcut_label = 2131951634;
			
			// aapt resource value: 0x7f130013
			public const int abc_menu_sym_shortcut_label = 2131951635;
			
			// aapt resource value: 0x7f130014
			public const int abc_prepend_shortcut_label = 2131951636;
			
			// aapt resource value: 0x7f130015
			public const int abc_search_hint = 2131951637;
			
			// aapt resource value: 0x7f130016
			public const int abc_searchview_description_clear = 2131951638;
			
			// aapt resource value: 0x7f130017
			public const int abc_searchview_description_query = 2131951639;
			
			// aapt resource value: 0x7f130018
			public const int abc_searchview_description_search = 2131951640;
			
			// aapt resource value: 0x7f130019
			public const int abc_searchview_description_submit = 2131951641;
			
			// aapt resource value: 0x7f13001a
			public const int abc_searchview_description_voice = 2131951642;
			
			// aapt resource value: 0x7f13001b
			public const int abc_shareactionprovider_share_with = 2131951643;
			
			// aapt resource value: 0x7f13001c
			public const int abc_shareactionprovider_share_with_application = 2131951644;
			
			// aapt resource value: 0x7f13001d
			public const int abc_toolbar_collapse_description = 2131951645;
			
			// aapt resource value: 0x7f13001e
			public const int about_top_news = 2131951646;
			
			// aapt resource value: 0x7f13001f
			public const int aboutlike = 2131951647;
			
			// aapt resource value: 0x7f130020
			public const int actions = 2131951648;
			
			// aapt resource value: 0x7f130021
			public const int activetext = 2131951649;
			
			// aapt resource value: 0x7f130022
			public const int add_filter = 2131951650;
			
			// aapt resource value: 0x7f130023
			public const int adding_new_par = 2131951651;
			
			// aapt resource value: 0x7f130024
			public const int addpravilo = 2131951652;
			
			// aapt resource value: 0x7f130025
			public const int addsc = 2131951653;
			
			// aapt resource value: 0x7f130026
			public const int addusl = 2131951654;
			
			// aapt resource value: 0x7f130027
			public const int adx = 2131951655;
			
			// aapt resource value: 0x7f130028
			public const int all_all_analitika = 2131951656;
			
			// aapt resource value: 0x7f130029
			public const int all_all_calendar = 2131951657;
			
			// aapt resource value: 0x7f13002a
			public const int all_all_news = 2131951658;
			
			// aapt resource value: 0x7f13002b
			public const int all_all_pat = 2131951659;
			
			// aapt resource value: 0x7f13002c
			public const int all_all_patterns = 2131951660;
			
			// aapt resource value: 0x7f13002d
			public const int all_all_s_signal = 2131951661;
			
			// aapt resource value: 0x7f13002e
			public const int all_analitika = 2131951662;
			
			// aapt resource value: 0x7f13002f
			public const int all_avt = 2131951663;
			
			// aapt resource value: 0x7f130030
			public const int all_cal = 2131951664;
			
			// aapt resource value: 0x7f130031
			public const int all_calend = 2131951665;
			
			// aapt resource value: 0x7f130032
			public const int all_calendars = 2131951666;
			
			// aapt resource value: 0x7f130033
			public const int all_fig = 2131951667;
			
			// aapt resource value: 0x7f130034
			public const int all_instr = 2131951668;
			
			// aapt resource value: 0x7f130035
			public const int all_pat = 2131951669;
			
			// aapt resource value: 0x7f130036
			public const int all_pattern = 2131951670;
			
			// aapt resource value: 0x7f130037
			public const int all_patterns = 2131951671;
			
			// aapt resource value: 0x7f130038
			public const int all_s_signal = 2131951672;
			
			// aapt resource value: 0x7f130039
			public const int all_signal_desc = 2131951673;
			
			// aapt resource value: 0x7f13003a
			public const int all_sila = 2131951674;
			
			// aapt resource value: 0x7f13003b
			public const int all_sila_c = 2131951675;
			
			// aapt resource value: 0x7f13003c
			public const int all_stran = 2131951676;
			
			// aapt resource value: 0x7f13003d
			public const int all_tema = 2131951677;
			
			// aapt resource value: 0x7f13003e
			public const int all_timeframe = 2131951678;
			
			// aapt resource value: 0x7f13003f
			public const int all_trend = 2131951679;
			
			// aapt resource value: 0x7f130040
			public const int all_uslovie = 2131951680;
			
			// aapt resource value: 0x7f130041
			public const int all_vid_analiza = 2131951681;
			
			// aapt resource value: 0x7f130042
			public const int alligator = 2131951682;
			
			// aapt resource value: 0x7f130043
			public const int analitik_LantaNor = 2131951683;
			
			// aapt resource value: 0x7f130044
			public const int analiz1 = 2131951684;
			
			// aapt resource value: 0x7f130045
			public const int analiz3 = 2131951685;
			
			// aapt resource value: 0x7f130046
			public const int androidx_startup = 2131951686;
			
			// aapt resource value: 0x7f130047
			public const int ao = 2131951687;
			
			// aapt resource value: 0x7f130048
			public const int app_name = 2131951688;
			
			// aapt resource value: 0x7f130049
			public const int appbar_scrolling_view_behavior = 2131951689;
			
			// aapt resource value: 0x7f13004a
			public const int approve_offers = 2131951690;
			
			// aapt resource value: 0x7f13004b
			public const int appsoterperehod = 2131951691;
			
			// aapt resource value: 0x7f13004c
			public const int articles = 2131951692;
			
			// aapt resource value: 0x7f13004d
			public const int atr = 2131951693;
			
			// aapt resource value: 0x7f13004f
			public const int auto_start_new = 2131951695;
			
			// aapt resource value: 0x7f130050
			public const int autostart = 2131951696;
			
			// aapt resource value: 0x7f130051
			public const int availablein = 2131951697;
			
			// aapt resource value: 0x7f130052
			public const int avt = 2131951698;
			
			// aapt resource value: 0x7f130053
			public const int avt1 = 2131951699;
			
			// aapt resource value: 0x7f130054
			public const int avt3 = 2131951700;
			
			// aapt resource value: 0x7f130055
			public const int avtosetting = 2131951701;
			
			// aapt resource value: 0x7f130056
			public const int ayp_custom_action_left = 2131951702;
			
			// aapt resource value: 0x7f130057
			public const int ayp_custom_action_right = 2131951703;
			
			// aapt resource value: 0x7f130058
			public const int ayp_full_screen_button = 2131951704;
			
			// aapt resource value: 0x7f130059
			public const int ayp_live = 2131951705;
			
			// aapt resource value: 0x7f13005a
			public const int ayp_null_time = 2131951706;
			
			// aapt resource value: 0x7f13005b
			public const int ayp_open_video_in_youtube = 2131951707;
			
			// aapt resource value: 0x7f13005c
			public const int ayp_play_button = 2131951708;
			
			// aapt resource value: 0x7f13005d
			public const int bars = 2131951709;
			
			// aapt resource value: 0x7f13005e
			public const int bigthank = 2131951710;
			
			// aapt resource value: 0x7f13005f
			public const int billwilliams = 2131951711;
			
			// aapt resource value: 0x7f130060
			public const int blue = 2131951712;
			
			// aapt resource value: 0x7f130061
			public const int bottom_sheet_behavior = 2131951713;
			
			// aapt resource value: 0x7f130062
			public const int bottomsheet_action_collapse = 2131951714;
			
			// aapt resource value: 0x7f130063
			public const int bottomsheet_action_expand = 2131951715;
			
			// aapt resource value: 0x7f130064
			public const int bottomsheet_action_expand_halfway = 2131951716;
			
			// aapt resource value: 0x7f130065
			public const int bottomsheet_drag_handle_clicked = 2131951717;
			
			// aapt resource value: 0x7f130066
			public const int bottomsheet_drag_handle_content_description = 2131951718;
			
			// aapt resource value: 0x7f130067
			public const int brauserperehod = 2131951719;
			
			// aapt resource value: 0x7f130068
			public const int buld = 2131951720;
			
			// aapt resource value: 0x7f130069
			public const int buy = 2131951721;
			
			// aapt resource value: 0x7f13006a
			public const int buy_book = 2131951722;
			
			// aapt resource value: 0x7f13006b
			public const int buy_history = 2131951723;
			
			// aapt resource value: 0x7f13006c
			public const int buying = 2131951724;
			
			// aapt resource value: 0x7f13006d
			public const int call_notification_answer_action = 2131951725;
			
			// aapt resource value: 0x7f13006e
			public const int call_notification_answer_video_action = 2131951726;
			
			// aapt resource value: 0x7f13006f
			public const int call_notification_decline_action = 2131951727;
			
			// aapt resource value: 0x7f130070
			public const int call_notification_hang_up_action = 2131951728;
			
			// aapt resource value: 0x7f130071
			public const int call_notification_incoming_text = 2131951729;
			
			// aapt resource value: 0x7f130072
			public const int call_notification_ongoing_text = 2131951730;
			
			// aapt resource value: 0x7f130073
			public const int call_notification_screening_text = 2131951731;
			
			// aapt resource value: 0x7f130074
			public const int canceled = 2131951732;
			
			// aapt resource value: 0x7f130075
			public const int cci = 2131951733;
			
			// aapt resource value: 0x7f130076
			public const int cencel = 2131951734;
			
			// aapt resource value: 0x7f130077
			public const int cencel_sub = 2131951735;
			
			// aapt resource value: 0x7f130078
			public const int cfd_rus = 2131951736;
			
			// aapt resource value: 0x7f130079
			public const int cfg = 2131951737;
			
			// aapt resource value: 0x7f13007a
			public const int change_position = 2131951738;
			
			// aapt resource value: 0x7f13007b
			public const int character_counter_content_description = 2131951739;
			
			// aapt resource value: 0x7f13007c
			public const int character_counter_overflowed_content_description = 2131951740;
			
			// aapt resource value: 0x7f13007d
			public const int character_counter_pattern = 2131951741;
			
			// aapt resource value: 0x7f13007e
			public const int chart_24h = 2131951742;
			
			// aapt resource value: 0x7f13007f
			public const int chart_30d = 2131951743;
			
			// aapt resource value: 0x7f130080
			public const int chart_52w = 2131951744;
			
			// aapt resource value: 0x7f130081
			public const int chart_7d = 2131951745;
			
			// aapt resource value: 0x7f130082
			public const int chart_day_d = 2131951746;
			
			// aapt resource value: 0x7f130083
			public const int chart_open = 2131951747;
			
			// aapt resource value: 0x7f130084
			public const int check_conn = 2131951748;
			
			// aapt resource value: 0x7f130085
			public const int check_data = 2131951749;
			
			// aapt resource value: 0x7f130086
			public const int check_internet = 2131951750;
			
			// aapt resource value: 0x7f130087
			public const int chitat_na_forume = 2131951751;
			
			// aapt resource value: 0x7f130088
			public const int choose_instr = 2131951752;
			
			// aapt resource value: 0x7f130089
			public const int choose_instrmt = 2131951753;
			
			// aapt resource value: 0x7f13008a
			public const int choose_pair = 2131951754;
			
			// aapt resource value: 0x7f13008b
			public const int clear = 2131951755;
			
			// aapt resource value: 0x7f13008c
			public const int clear_all_sub_message = 2131951756;
			
			// aapt resource value: 0x7f13008d
			public const int clear_question = 2131951757;
			
			// aapt resource value: 0x7f13008e
			public const int clear_text_end_icon_content_description = 2131951758;
			
			// aapt resource value: 0x7f13008f
			public const int color_tema = 2131951759;
			
			// aapt resource value: 0x7f130090
			public const int color_tema_header = 2131951760;
			
			// aapt resource value: 0x7f130091
			public const int com_crashlytics_android_build_id = 2131951761;
			
			// aapt resource value: 0x7f130092
			public const int common_google_play_services_enable_button = 2131951762;
			
			// aapt resource value: 0x7f130093
			public const int common_google_play_services_enable_text = 2131951763;
			
			// aapt resource value: 0x7f130094
			public const int common_google_play_services_enable_title = 2131951764;
			
			// aapt resource value: 0x7f130095
			public const int common_google_play_services_install_button = 2131951765;
			
			// aapt resource value: 0x7f130096
			public const int common_google_play_services_install_text = 2131951766;
			
			// aapt resource value: 0x7f130097
			public const int common_google_play_services_install_title = 2131951767;
			
			// aapt resource value: 0x7f130098
			public const int common_google_play_services_notification_channel_name = 2131951768;
			
			// aapt resource value: 0x7f130099
			public const int common_google_play_services_notification_ticker = 2131951769;
			
			// aapt resource value: 0x7f13009a
			public const int common_google_play_services_unknown_issue = 2131951770;
			
			// aapt resource value: 0x7f13009b
			public const int common_google_play_services_unsupported_text = 2131951771;
			
			// aapt resource value: 0x7f13009c
			public const int common_google_play_services_update_button = 2131951772;
			
			// aapt resource value: 0x7f13009d
			public const int common_google_play_services_update_text = 2131951773;
			
			// aapt resource value: 0x7f13009e
			public const int common_google_play_services_update_title = 2131951774;
			
			// aapt resource value: 0x7f13009f
			public const int common_google_play_services_updating_text = 2131951775;
			
			// aapt resource value: 0x7f1300a0
			public const int common_google_play_services_wear_update_text = 2131951776;
			
			// aapt resource value: 0x7f1300a1
			public const int common_open_on_phone = 2131951777;
			
			// aapt resource value: 0x7f1300a2
			public const int common_signin_button_text = 2131951778;
			
			// aapt resource value: 0x7f1300a3
			public const int common_signin_button_text_long = 2131951779;
			
			// aapt resource value: 0x7f1300a4
			public const int complete_history = 2131951780;
			
			// aapt resource value: 0x7f1300a5
			public const int confirm = 2131951781;
			
			// aapt resource value: 0x7f1300a6
			public const int cont = 2131951782;
			
			// aapt resource value: 0x7f1300a8
			public const int copy = 2131951784;
			
			// aapt resource value: 0x7f1300a9
			public const int copy_data = 2131951785;
			
			// aapt resource value: 0x7f1300aa
			public const int copyed = 2131951786;
			
			// aapt resource value: 0x7f1300ab
			public const int countr = 2131951787;
			
			// aapt resource value: 0x7f1300ac
			public const int country1 = 2131951788;
			
			// aapt resource value: 0x7f1300ad
			public const int country3 = 2131951789;
			
			// aapt resource value: 0x7f1300ae
			public const int country_array = 2131951790;
			
			// aapt resource value: 0x7f1300af
			public const int create = 2131951791;
			
			// aapt resource value: 0x7f1300b0
			public const int create_notification = 2131951792;
			
			// aapt resource value: 0x7f1300b1
			public const int create_sub = 2131951793;
			
			// aapt resource value: 0x7f1300b2
			public const int creating_condition = 2131951794;
			
			// aapt resource value: 0x7f1300b3
			public const int crypto = 2131951795;
			
			// aapt resource value: 0x7f1300b4
			public const int cryptoNews_1 = 2131951796;
			
			// aapt resource value: 0x7f1300b5
			public const int cryptoNews_2 = 2131951797;
			
			// aapt resource value: 0x7f1300b6
			public const int cryptoNews_3 = 2131951798;
			
			// aapt resource value: 0x7f1300b7
			public const int current_curse_history = 2131951799;
			
			// aapt resource value: 0x7f1300b8
			public const int currnt = 2131951800;
			
			// aapt resource value: 0x7f1300b9
			public const int curse_represnt = 2131951801;
			
			// aapt resource value: 0x7f1300ba
			public const int curse_represnt_cell = 2131951802;
			
			// aapt resource value: 0x7f1300bb
			public const int dalee = 2131951803;
			
			// aapt resource value: 0x7f1300bc
			public const int dark = 2131951804;
			
			// aapt resource value: 0x7f1300bd
			public const int darkblue = 2131951805;
			
			// aapt resource value: 0x7f1300be
			public const int default_web_client_id = 2131951806;
			
			// aapt resource value: 0x7f1300bf
			public const int delete = 2131951807;
			
			// aapt resource value: 0x7f1300c0
			public const int delete_complete = 2131951808;
			
			// aapt resource value: 0x7f1300c1
			public const int delete_fron_portfolio = 2131951809;
			
			// aapt resource value: 0x7f1300c2
			public const int desc_form_news = 2131951810;
			
			// aapt resource value: 0x7f1300c3
			public const int desc_short_form_news = 2131951811;
			
			// aapt resource value: 0x7f1300c4
			public const int description = 2131951812;
			
			// aapt resource value: 0x7f1300c5
			public const int dmi = 2131951813;
			
			// aapt resource value: 0x7f1300c6
			public const int dmrk = 2131951814;
			
			// aapt resource value: 0x7f1300c7
			public const int done = 2131951815;
			
			// aapt resource value: 0x7f1300c8
			public const int dont_show = 2131951816;
			
			// aapt resource value: 0x7f1300c9
			public const int dont_show_new = 2131951817;
			
			// aapt resource value: 0x7f1300ca
			public const int drawing = 2131951818;
			
			// aapt resource value: 0x7f1300cb
			public const int early = 2131951819;
			
			// aapt resource value: 0x7f1300cc
			public const int eche = 2131951820;
			
			// aapt resource value: 0x7f1300cd
			public const int edit_goal = 2131951821;
			
			// aapt resource value: 0x7f1300ce
			public const int edit_history = 2131951822;
			
			// aapt resource value: 0x7f1300cf
			public const int ema = 2131951823;
			
			// aapt resource value: 0x7f1300d0
			public const int end_of_string = 2131951824;
			
			// aapt resource value: 0x7f1300d1
			public const int enter_mail = 2131951825;
			
			// aapt resource value: 0x7f1300d2
			public const int enter_mail_exp = 2131951826;
			
			// aapt resource value: 0x7f1300d3
			public const int enter_name = 2131951827;
			
			// aapt resource value: 0x7f1300d5
			public const int enter_name_pls = 2131951829;
			
			// aapt resource value: 0x7f1300d6
			public const int enter_phone = 2131951830;
			
			// aapt resource value: 0x7f1300d7
			public const int enter_phone_exp = 2131951831;
			
			// aapt resource value: 0x7f1300d8
			public const int envelope = 2131951832;
			
			// aapt resource value: 0x7f1300d9
			public const int eny_analiz = 2131951833;
			
			// aapt resource value: 0x7f1300da
			public const int eny_avtor = 2131951834;
			
			// aapt resource value: 0x7f1300db
			public const int eny_country = 2131951835;
			
			// aapt resource value: 0x7f1300dc
			public const int eny_fig = 2131951836;
			
			// aapt resource value: 0x7f1300dd
			public const int eny_imp = 2131951837;
			
			// aapt resource value: 0x7f1300de
			public const int eny_instr = 2131951838;
			
			// aapt resource value: 0x7f1300df
			public const int eny_sila = 2131951839;
			
			// aapt resource value: 0x7f1300e0
			public const int eny_teg = 2131951840;
			
			// aapt resource value: 0x7f1300e1
			public const int eny_time = 2131951841;
			
			// aapt resource value: 0x7f1300e2
			public const int eny_trend = 2131951842;
			
			// aapt resource value: 0x7f1300e3
			public const int err_open = 2131951843;
			
			// aapt resource value: 0x7f1300e4
			public const int error_a11y_label = 2131951844;
			
			// aapt resource value: 0x7f1300e5
			public const int error_analitik = 2131951845;
			
			// aapt resource value: 0x7f1300e6
			public const int error_analitika_filter = 2131951846;
			
			// aapt resource value: 0x7f1300e7
			public const int error_calendar = 2131951847;
			
			// aapt resource value: 0x7f1300e8
			public const int error_calendar_filter = 2131951848;
			
			// aapt resource value: 0x7f1300e9
			public const int error_crypto = 2131951849;
			
			// aapt resource value: 0x7f1300ea
			public const int error_enter = 2131951850;
			
			// aapt resource value: 0x7f1300eb
			public const int error_forex = 2131951851;
			
			// aapt resource value: 0x7f1300ec
			public const int error_forum = 2131951852;
			
			// aapt resource value: 0x7f1300ed
			public const int error_humor = 2131951853;
			
			// aapt resource value: 0x7f1300ee
			public const int error_icon_content_description = 2131951854;
			
			// aapt resource value: 0x7f1300ef
			public const int error_last = 2131951855;
			
			// aapt resource value: 0x7f1300f0
			public const int error_load_video = 2131951856;
			
			// aapt resource value: 0x7f1300f1
			public const int error_no_internet = 2131951857;
			
			// aapt resource value: 0x7f1300f2
			public const int error_other = 2131951858;
			
			// aapt resource value: 0x7f1300f3
			public const int error_patterns = 2131951859;
			
			// aapt resource value: 0x7f1300f4
			public const int error_photo = 2131951860;
			
			// aapt resource value: 0x7f1300f5
			public const int error_quotes = 2131951861;
			
			// aapt resource value: 0x7f1300f6
			public const int error_trend = 2131951862;
			
			// aapt resource value: 0x7f1300f7
			public const int error_tv = 2131951863;
			
			// aapt resource value: 0x7f1300f8
			public const int eu1 = 2131951864;
			
			// aapt resource value: 0x7f1300f9
			public const int eu10 = 2131951865;
			
			// aapt resource value: 0x7f1300fa
			public const int eu10_placeholder = 2131951866;
			
			// aapt resource value: 0x7f1300fb
			public const int eu11 = 2131951867;
			
			// aapt resource value: 0x7f1300fc
			public const int eu12 = 2131951868;
			
			// aapt resource value: 0x7f1300fd
			public const int eu13 = 2131951869;
			
			// aapt resource value: 0x7f1300fe
			public const int eu14 = 2131951870;
			
			// aapt resource value: 0x7f1300ff
			public const int eu15 = 2131951871;
			
			// aapt resource value: 0x7f130100
			public const int eu16 = 2131951872;
			
			// aapt resource value: 0x7f130101
			public const int eu17 = 2131951873;
			
			// aapt resource value: 0x7f130102
			public const int eu18 = 2131951874;
			
			// aapt resource value: 0x7f130103
			public const int eu19 = 2131951875;
			
			// aapt resource value: 0x7f130104
			public const int eu2 = 2131951876;
			
			// aapt resource value: 0x7f130105
			public const int eu20 = 2131951877;
			
			// aapt resource value: 0x7f130106
			public const int eu21 = 2131951878;
			
			// aapt resource value: 0x7f130107
			public const int eu22 = 2131951879;
			
			// aapt resource value: 0x7f130108
			public const int eu23 = 2131951880;
			
			// aapt resource value: 0x7f130109
			public const int eu24 = 2131951881;
			
			// aapt resource value: 0x7f13010a
			public const int eu25 = 2131951882;
			
			// aapt resource value: 0x7f13010b
			public const int eu26 = 2131951883;
			
			// aapt resource value: 0x7f13010c
			public const int eu27 = 2131951884;
			
			// aapt resource value: 0x7f13010d
			public const int eu28 = 2131951885;
			
			// aapt resource value: 0x7f13010e
			public const int eu29 = 2131951886;
			
			// aapt resource value: 0x7f13010f
			public const int eu3 = 2131951887;
			
			// aapt resource value: 0x7f130110
			public const int eu30 = 2131951888;
			
			// aapt resource value: 0x7f130111
			public const int eu31 = 2131951889;
			
			// aapt resource value: 0x7f130112
			public const int eu32 = 2131951890;
			
			// aapt resource value: 0x7f130113
			public const int eu33 = 2131951891;
			
			// aapt resource value: 0x7f130114
			public const int eu34 = 2131951892;
			
			// aapt resource value: 0x7f130115
			public const int eu35 = 2131951893;
			
			// aapt resource value: 0x7f130116
			public const int eu36 = 2131951894;
			
			// aapt resource value: 0x7f130117
			public const int eu37 = 2131951895;
			
			// aapt resource value: 0x7f130118
			public const int eu4 = 2131951896;
			
			// aapt resource value: 0x7f130119
			public const int eu5 = 2131951897;
			
			// aapt resource value: 0x7f13011a
			public const int eu6 = 2131951898;
			
			// aapt resource value: 0x7f13011b
			public const int eu7 = 2131951899;
			
			// aapt resource value: 0x7f13011c
			public const int eu8 = 2131951900;
			
			// aapt resource value: 0x7f13011d
			public const int eu9 = 2131951901;
			
			// aapt resource value: 0x7f13011e
			public const int eu99_placeholder = 2131951902;
			
			// aapt resource value: 0x7f13011f
			public const int eu9_placeholder = 2131951903;
			
			// aapt resource value: 0x7f130120
			public const int expand_button_title = 2131951904;
			
			// aapt resource value: 0x7f130121
			public const int exponent = 2131951905;
			
			// aapt resource value: 0x7f130122
			public const int exposed_dropdown_menu_content_description = 2131951906;
			
			// aapt resource value: 0x7f130123
			public const int fab_transformation_scrim_behavior = 2131951907;
			
			// aapt resource value: 0x7f130124
			public const int fab_transformation_sheet_behavior = 2131951908;
			
			// aapt resource value: 0x7f130125
			public const int fasttrade = 2131951909;
			
			// aapt resource value: 0x7f130126
			public const int fcm_fallback_notification_channel_label = 2131951910;
			
			// aapt resource value: 0x7f130127
			public const int fig1 = 2131951911;
			
			// aapt resource value: 0x7f130128
			public const int fig3 = 2131951912;
			
			// aapt resource value: 0x7f130129
			public const int fig_sub = 2131951913;
			
			// aapt resource value: 0x7f13012a
			public const int filter_analitik_avtors = 2131951914;
			
			// aapt resource value: 0x7f13012b
			public const int filter_analitik_tags1 = 2131951915;
			
			// aapt resource value: 0x7f13012c
			public const int filter_analitik_tags2 = 2131951916;
			
			// aapt resource value: 0x7f13012d
			public const int filter_analitik_types = 2131951917;
			
			// aapt resource value: 0x7f13012e
			public const int filter_signals = 2131951918;
			
			// aapt resource value: 0x7f13012f
			public const int filterapatternfigure = 2131951919;
			
			// aapt resource value: 0x7f130130
			public const int filterapatterninstr = 2131951920;
			
			// aapt resource value: 0x7f130131
			public const int filterapatterntimeframe = 2131951921;
			
			// aapt resource value: 0x7f130132
			public const int filtersignal = 2131951922;
			
			// aapt resource value: 0x7f130133
			public const int filtr = 2131951923;
			
			// aapt resource value: 0x7f130134
			public const int firebase_database_url = 2131951924;
			
			// aapt resource value: 0x7f130135
			public const int forex = 2131951925;
			
			// aapt resource value: 0x7f130136
			public const int form_news = 2131951926;
			
			// aapt resource value: 0x7f130137
			public const int forum_user = 2131951927;
			
			// aapt resource value: 0x7f130138
			public const int full_name = 2131951928;
			
			// aapt resource value: 0x7f130139
			public const int futures = 2131951929;
			
			// aapt resource value: 0x7f13013a
			public const int fx_secrt = 2131951930;
			
			// aapt resource value: 0x7f13013b
			public const int gcm_defaultSenderId = 2131951931;
			
			// aapt resource value: 0x7f13013c
			public const int geometr_figure = 2131951932;
			
			// aapt resource value: 0x7f13013d
			public const int get_bonus = 2131951933;
			
			// aapt resource value: 0x7f13013e
			public const int get_letter = 2131951934;
			
			// aapt resource value: 0x7f13013f
			public const int glossary = 2131951935;
			
			// aapt resource value: 0x7f130140
			public const int glossary_header = 2131951936;
			
			// aapt resource value: 0x7f130141
			public const int goal = 2131951937;
			
			// aapt resource value: 0x7f130142
			public const int goal_history = 2131951938;
			
			// aapt resource value: 0x7f130143
			public const int google_api_key = 2131951939;
			
			// aapt resource value: 0x7f130144
			public const int google_app_id = 2131951940;
			
			// aapt resource value: 0x7f130145
			public const int google_crash_reporting_api_key = 2131951941;
			
			// aapt resource value: 0x7f130146
			public const int google_storage_bucket = 2131951942;
			
			// aapt resource value: 0x7f130147
			public const int gotoifx = 2131951943;
			
			// aapt resource value: 0x7f130148
			public const int happy_open = 2131951944;
			
			// aapt resource value: 0x7f130149
			public const int happy_opens = 2131951945;
			
			// aapt resource value: 0x7f13014a
			public const int have_not_history = 2131951946;
			
			// aapt resource value: 0x7f13014b
			public const int have_not_new_signal = 2131951947;
			
			// aapt resource value: 0x7f13014c
			public const int have_not_signal = 2131951948;
			
			// aapt resource value: 0x7f13014d
			public const int havnotsub = 2131951949;
			
			// aapt resource value: 0x7f13014e
			public const int head_open_acc = 2131951950;
			
			// aapt resource value: 0x7f13014f
			public const int head_theme = 2131951951;
			
			// aapt resource value: 0x7f130150
			public const int head_trade = 2131951952;
			
			// aapt resource value: 0x7f130151
			public const int head_wev = 2131951953;
			
			// aapt resource value: 0x7f130152
			public const int header_chasi = 2131951954;
			
			// aapt resource value: 0x7f130153
			public const int header_converer = 2131951955;
			
			// aapt resource value: 0x7f130154
			public const int header_knigi = 2131951956;
			
			// aapt resource value: 0x7f130155
			public const int header_kotirovki = 2131951957;
			
			// aapt resource value: 0x7f130157
			public const int headerlike = 2131951959;
			
			// aapt resource value: 0x7f130158
			public const int hide_bottom_view_on_scroll_behavior = 2131951960;
			
			// aapt resource value: 0x7f130159
			public const int history_1 = 2131951961;
			
			// aapt resource value: 0x7f13015a
			public const int history_2 = 2131951962;
			
			// aapt resource value: 0x7f13015b
			public const int iUnderstand = 2131951963;
			
			// aapt resource value: 0x7f13015c
			public const int icon_content_description = 2131951964;
			
			// aapt resource value: 0x7f13015d
			public const int imp = 2131951965;
			
			// aapt resource value: 0x7f13015e
			public const int imp1 = 2131951966;
			
			// aapt resource value: 0x7f13015f
			public const int imp3 = 2131951967;
			
			// aapt resource value: 0x7f130160
			public const int inactivetext = 2131951968;
			
			// aapt resource value: 0x7f130161
			public const int ind_s = 2131951969;
			
			// aapt resource value: 0x7f130162
			public const int ind_s1 = 2131951970;
			
			// aapt resource value: 0x7f130163
			public const int ind_short = 2131951971;
			
			// aapt resource value: 0x7f130164
			public const int indicators = 2131951972;
			
			// aapt resource value: 0x7f130165
			public const int indicators_arr = 2131951973;
			
			// aapt resource value: 0x7f130166
			public const int indices = 2131951974;
			
			// aapt resource value: 0x7f130167
			public const int install = 2131951975;
			
			// aapt resource value: 0x7f130168
			public const int instr1 = 2131951976;
			
			// aapt resource value: 0x7f130169
			public const int instr3 = 2131951977;
			
			// aapt resource value: 0x7f13016a
			public const int instr_sub = 2131951978;
			
			// aapt resource value: 0x7f13016b
			public const int instruments_gunn = 2131951979;
			
			// aapt resource value: 0x7f13016c
			public const int interdface = 2131951980;
			
			// aapt resource value: 0x7f13016d
			public const int interval = 2131951981;
			
			// aapt resource value: 0x7f13016e
			public const int item_view_role_description = 2131951982;
			
			// aapt resource value: 0x7f13016f
			public const int koti_his = 2131951983;
			
			// aapt resource value: 0x7f130170
			public const int kurs = 2131951984;
			
			// aapt resource value: 0x7f130171
			public const int langandregion = 2131951985;
			
			// aapt resource value: 0x7f130172
			public const int later = 2131951986;
			
			// aapt resource value: 0x7f130173
			public const int lecension_about = 2131951987;
			
			// aapt resource value: 0x7f130174
			public const int lecension_head = 2131951988;
			
			// aapt resource value: 0x7f130175
			public const int less = 2131951989;
			
			// aapt resource value: 0x7f130176
			public const int lessons = 2131951990;
			
			// aapt resource value: 0x7f130177
			public const int lessons0 = 2131951991;
			
			// aapt resource value: 0x7f130178
			public const int lessons1 = 2131951992;
			
			// aapt resource value: 0x7f130179
			public const int lessons_list = 2131951993;
			
			// aapt resource value: 0x7f13017a
			public const int letter_desc = 2131951994;
			
			// aapt resource value: 0x7f13017b
			public const int letter_select = 2131951995;
			
			// aapt resource value: 0x7f13017c
			public const int light = 2131951996;
			
			// aapt resource value: 0x7f13017d
			public const int likeme = 2131951997;
			
			// aapt resource value: 0x7f13017f
			public const int line_trend = 2131951999;
			
			// aapt resource value: 0x7f130180
			public const int lines = 2131952000;
			
			// aapt resource value: 0x7f130181
			public const int loadterminal = 2131952001;
			
			// aapt resource value: 0x7f130182
			public const int loadwebsite = 2131952002;
			
			// aapt resource value: 0x7f130183
			public const int lost_connection = 2131952003;
			
			// aapt resource value: 0x7f130184
			public const int m3_exceed_max_badge_text_suffix = 2131952004;
			
			// aapt resource value: 0x7f130185
			public const int m3_ref_typeface_brand_medium = 2131952005;
			
			// aapt resource value: 0x7f130186
			public const int m3_ref_typeface_brand_regular = 2131952006;
			
			// aapt resource value: 0x7f130187
			public const int m3_ref_typeface_plain_medium = 2131952007;
			
			// aapt resource value: 0x7f130188
			public const int m3_ref_typeface_plain_regular = 2131952008;
			
			// aapt resource value: 0x7f130189
			public const int m3_sys_motion_easing_emphasized = 2131952009;
			
			// aapt resource value: 0x7f13018a
			public const int m3_sys_motion_easing_emphasized_accelerate = 2131952010;
			
			// aapt resource value: 0x7f13018b
			public const int m3_sys_motion_easing_emphasized_decelerate = 2131952011;
			
			// aapt resource value: 0x7f13018c
			public const int m3_sys_motion_easing_emphasized_path_data = 2131952012;
			
			// aapt resource value: 0x7f13018d
			public const int m3_sys_motion_easing_legacy = 2131952013;
			
			// aapt resource value: 0x7f13018e
			public const int m3_sys_motion_easing_legacy_accelerate = 2131952014;
			
			// aapt resource value: 0x7f13018f
			public const int m3_sys_motion_easing_legacy_decelerate = 2131952015;
			
			// aapt resource value: 0x7f130190
			public const int m3_sys_motion_easing_linear = 2131952016;
			
			// aapt resource value: 0x7f130191
			public const int m3_sys_motion_easing_standard = 2131952017;
			
			// aapt resource value: 0x7f130192
			public const int m3_sys_motion_easing_standard_accelerate = 2131952018;
			
			// aapt resource value: 0x7f130193
			public const int m3_sys_motion_easing_standard_decelerate = 2131952019;
			
			// aapt resource value: 0x7f130194
			public const int macd = 2131952020;
			
			// aapt resource value: 0x7f130197
			public const int main_w_calendar = 2131952023;
			
			// aapt resource value: 0x7f130198
			public const int main_w_kotirovki = 2131952024;
			
			// aapt resource value: 0x7f130199
			public const int material_clock_display_divider = 2131952025;
			
			// aapt resource value: 0x7f13019a
			public const int material_clock_toggle_content_description = 2131952026;
			
			// aapt resource value: 0x7f13019b
			public const int material_hour_24h_suffix = 2131952027;
			
			// aapt resource value: 0x7f13019c
			public const int material_hour_selection = 2131952028;
			
			// aapt resource value: 0x7f13019d
			public const int material_hour_suffix = 2131952029;
			
			// aapt resource value: 0x7f13019e
			public const int material_minute_selection = 2131952030;
			
			// aapt resource value: 0x7f13019f
			public const int material_minute_suffix = 2131952031;
			
			// aapt resource value: 0x7f1301a0
			public const int material_motion_easing_accelerated = 2131952032;
			
			// aapt resource value: 0x7f1301a1
			public const int material_motion_easing_decelerated = 2131952033;
			
			// aapt resource value: 0x7f1301a2
			public const int material_motion_easing_emphasized = 2131952034;
			
			// aapt resource value: 0x7f1301a3
			public const int material_motion_easing_linear = 2131952035;
			
			// aapt resource value: 0x7f1301a4
			public const int material_motion_easing_standard = 2131952036;
			
			// aapt resource value: 0x7f1301a5
			public const int material_slider_range_end = 2131952037;
			
			// aapt resource value: 0x7f1301a6
			public const int material_slider_range_start = 2131952038;
			
			// aapt resource value: 0x7f1301a7
			public const int material_slider_value = 2131952039;
			
			// aapt resource value: 0x7f1301a8
			public const int material_timepicker_am = 2131952040;
			
			// aapt resource value: 0x7f1301a9
			public const int material_timepicker_clock_mode_description = 2131952041;
			
			// aapt resource value: 0x7f1301aa
			public const int material_timepicker_hour = 2131952042;
			
			// aapt resource value: 0x7f1301ab
			public const int material_timepicker_minute = 2131952043;
			
			// aapt resource value: 0x7f1301ac
			public const int material_timepicker_pm = 2131952044;
			
			// aapt resource value: 0x7f1301ad
			public const int material_timepicker_select_time = 2131952045;
			
			// aapt resource value: 0x7f1301ae
			public const int material_timepicker_text_input_mode_description = 2131952046;
			
			// aapt resource value: 0x7f1301af
			public const int max_count_chart_graphics = 2131952047;
			
			// aapt resource value: 0x7f1301b0
			public const int max_indicators = 2131952048;
			
			// aapt resource value: 0x7f1301b1
			public const int max_twenty = 2131952049;
			
			// aapt resource value: 0x7f1301b2
			public const int meta5 = 2131952050;
			
			// aapt resource value: 0x7f1301b3
			public const int metals = 2131952051;
			
			// aapt resource value: 0x7f1301b4
			public const int mod_ter = 2131952052;
			
			// aapt resource value: 0x7f1301b5
			public const int moment = 2131952053;
			
			// aapt resource value: 0x7f1301b6
			public const int momentum = 2131952054;
			
			// aapt resource value: 0x7f1301b7
			public const int more = 2131952055;
			
			// aapt resource value: 0x7f1301b8
			public const int morearticles = 2131952056;
			
			// aapt resource value: 0x7f1301b9
			public const int movaverage = 2131952057;
			
			// aapt resource value: 0x7f1301ba
			public const int movaverage_short = 2131952058;
			
			// aapt resource value: 0x7f1301bb
			public const int mt_rec = 2131952059;
			
			// aapt resource value: 0x7f1301bc
			public const int mtrl_badge_numberless_content_description = 2131952060;
			
			// aapt resource value: 0x7f1301bd
			public const int mtrl_checkbox_button_icon_path_checked = 2131952061;
			
			// aapt resource value: 0x7f1301be
			public const int mtrl_checkbox_button_icon_path_group_name = 2131952062;
			
			// aapt resource value: 0x7f1301bf
			public const int mtrl_checkbox_button_icon_path_indeterminate = 2131952063;
			
			// aapt resource value: 0x7f1301c0
			public const int mtrl_checkbox_button_icon_path_name = 2131952064;
			
			// aapt resource value: 0x7f1301c1
			public const int mtrl_checkbox_button_path_checked = 2131952065;
			
			// aapt resource value: 0x7f1301c2
			public const int mtrl_checkbox_button_path_group_name = 2131952066;
			
			// aapt resource value: 0x7f1301c3
			public const int mtrl_checkbox_button_path_name = 2131952067;
			
			// aapt resource value: 0x7f1301c4
			public const int mtrl_checkbox_button_path_unchecked = 2131952068;
			
			// aapt resource value: 0x7f1301c5
			public const int mtrl_checkbox_state_description_checked = 2131952069;
			
			// aapt resource value: 0x7f1301c6
			public const int mtrl_checkbox_state_description_indeterminate = 2131952070;
			
			// aapt resource value: 0x7f1301c7
			public const int mtrl_checkbox_state_description_unchecked = 2131952071;
			
			// aapt resource value: 0x7f1301c8
			public const int mtrl_chip_close_icon_content_description = 2131952072;
			
			// aapt resource value: 0x7f1301c9
			public const int mtrl_exceed_max_badge_number_content_description = 2131952073;
			
			// aapt resource value: 0x7f1301ca
			public const int mtrl_exceed_max_badge_number_suffix = 2131952074;
			
			// aapt resource value: 0x7f1301cb
			public const int mtrl_picker_a11y_next_month = 2131952075;
			
			// aapt resource value: 0x7f1301cc
			public const int mtrl_picker_a11y_prev_month = 2131952076;
			
			// aapt resource value: 0x7f1301cd
			public const int mtrl_picker_announce_current_range_selection = 2131952077;
			
			// aapt resource value: 0x7f1301ce
			public const int mtrl_picker_announce_current_selection = 2131952078;
			
			// aapt resource value: 0x7f1301cf
			public const int mtrl_picker_announce_current_selection_none = 2131952079;
			
			// aapt resource value: 0x7f1301d0
			public const int mtrl_picker_cancel = 2131952080;
			
			// aapt resource value: 0x7f1301d1
			public const int mtrl_picker_confirm = 2131952081;
			
			// aapt resource value: 0x7f1301d2
			public const int mtrl_picker_date_header_selected = 2131952082;
			
			// aapt resource value: 0x7f1301d3
			public const int mtrl_picker_date_header_title = 2131952083;
			
			// aapt resource value: 0x7f1301d4
			public const int mtrl_picker_date_header_unselected = 2131952084;
			
			// aapt resource value: 0x7f1301d5
			public const int mtrl_picker_day_of_week_column_header = 2131952085;
			
			// aapt resource value: 0x7f1301d6
			public const int mtrl_picker_end_date_description = 2131952086;
			
			// aapt resource value: 0x7f1301d7
			public const int mtrl_picker_invalid_format = 2131952087;
			
			// aapt resource value: 0x7f1301d8
			public const int mtrl_picker_invalid_format_example = 2131952088;
			
			// aapt resource value: 0x7f1301d9
			public const int mtrl_picker_invalid_format_use = 2131952089;
			
			// aapt resource value: 0x7f1301da
			public const int mtrl_picker_invalid_range = 2131952090;
			
			// aapt resource value: 0x7f1301db
			public const int mtrl_picker_navigate_to_current_year_description = 2131952091;
			
			// aapt resource value: 0x7f1301dc
			public const int mtrl_picker_navigate_to_year_description = 2131952092;
			
			// aapt resource value: 0x7f1301dd
			public const int mtrl_picker_out_of_range = 2131952093;
			
			// aapt resource value: 0x7f1301de
			public const int mtrl_picker_range_header_only_end_selected = 2131952094;
			
			// aapt resource value: 0x7f1301df
			public const int mtrl_picker_range_header_only_start_selected = 2131952095;
			
			// aapt resource value: 0x7f1301e0
			public const int mtrl_picker_range_header_selected = 2131952096;
			
			// aapt resource value: 0x7f1301e1
			public const int mtrl_picker_range_header_title = 2131952097;
			
			// aapt resource value: 0x7f1301e2
			public const int mtrl_picker_range_header_unselected = 2131952098;
			
			// aapt resource value: 0x7f1301e3
			public const int mtrl_picker_save = 2131952099;
			
			// aapt resource value: 0x7f1301e4
			public const int mtrl_picker_start_date_description = 2131952100;
			
			// aapt resource value: 0x7f1301e5
			public const int mtrl_picker_text_input_date_hint = 2131952101;
			
			// aapt resource value: 0x7f1301e6
			public const int mtrl_picker_text_input_date_range_end_hint = 2131952102;
			
			// aapt resource value: 0x7f1301e7
			public const int mtrl_picker_text_input_date_range_start_hint = 2131952103;
			
			// aapt resource value: 0x7f1301e8
			public const int mtrl_picker_text_input_day_abbr = 2131952104;
			
			// aapt resource value: 0x7f1301e9
			public const int mtrl_picker_text_input_month_abbr = 2131952105;
			
			// aapt resource value: 0x7f1301ea
			public const int mtrl_picker_text_input_year_abbr = 2131952106;
			
			// aapt resource value: 0x7f1301eb
			public const int mtrl_picker_today_description = 2131952107;
			
			// aapt resource value: 0x7f1301ec
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131952108;
			
			// aapt resource value: 0x7f1301ed
			public const int mtrl_picker_toggle_to_day_selection = 2131952109;
			
			// aapt resource value: 0x7f1301ee
			public const int mtrl_picker_toggle_to_text_input_mode = 2131952110;
			
			// aapt resource value: 0x7f1301ef
			public const int mtrl_picker_toggle_to_year_selection = 2131952111;
			
			// aapt resource value: 0x7f1301f0
			public const int mtrl_switch_thumb_group_name = 2131952112;
			
			// aapt resource value: 0x7f1301f1
			public const int mtrl_switch_thumb_path_checked = 2131952113;
			
			// aapt resource value: 0x7f1301f2
			public const int mtrl_switch_thumb_path_morphing = 2131952114;
			
			// aapt resource value: 0x7f1301f3
			public const int mtrl_switch_thumb_path_name = 2131952115;
			
			// aapt resource value: 0x7f1301f4
			public const int mtrl_switch_thumb_path_pressed = 2131952116;
			
			// aapt resource value: 0x7f1301f5
			public const int mtrl_switch_thumb_path_unchecked = 2131952117;
			
			// aapt resource value: 0x7f1301f6
			public const int mtrl_switch_track_decoration_path = 2131952118;
			
			// aapt resource value: 0x7f1301f7
			public const int mtrl_switch_track_path = 2131952119;
			
			// aapt resource value: 0x7f1301f8
			public const int mtrl_timepicker_cancel = 2131952120;
			
			// aapt resource value: 0x7f1301f9
			public const int mtrl_timepicker_confirm = 2131952121;
			
			// aapt resource value: 0x7f1301fa
			public const int my_region = 2131952122;
			
			// aapt resource value: 0x7f1301fb
			public const int my_region_desc = 2131952123;
			
			// aapt resource value: 0x7f1301fc
			public const int name_condition = 2131952124;
			
			// aapt resource value: 0x7f1301fd
			public const int name_strategy = 2131952125;
			
			// aapt resource value: 0x7f1301fe
			public const int nav_inst = 2131952126;
			
			// aapt resource value: 0x7f1301ff
			public const int nav_settings = 2131952127;
			
			// aapt resource value: 0x7f130200
			public const int nav_torg = 2131952128;
			
			// aapt resource value: 0x7f130201
			public const int nedostup_razdel = 2131952129;
			
			// aapt resource value: 0x7f130202
			public const int net_pravil = 2131952130;
			
			// aapt resource value: 0x7f130203
			public const int net_uvedomleni = 2131952131;
			
			// aapt resource value: 0x7f130204
			public const int newheader_knigi = 2131952132;
			
			// aapt resource value: 0x7f130205
			public const int newheader_more = 2131952133;
			
			// aapt resource value: 0x7f130206
			public const int newheader_nastroyki = 2131952134;
			
			// aapt resource value: 0x7f130207
			public const int newheader_pattern = 2131952135;
			
			// aapt resource value: 0x7f130208
			public const int newheader_podpiski = 2131952136;
			
			// aapt resource value: 0x7f130209
			public const int newheader_trend = 2131952137;
			
			// aapt resource value: 0x7f13020a
			public const int next = 2131952138;
			
			// aapt resource value: 0x7f13020b
			public const int next_step = 2131952139;
			
			// aapt resource value: 0x7f13020c
			public const int niotfound = 2131952140;
			
			// aapt resource value: 0x7f13020d
			public const int niotfoundtry = 2131952141;
			
			// aapt resource value: 0x7f13020e
			public const int no_analitik = 2131952142;
			
			// aapt resource value: 0x7f13020f
			public const int no_conn = 2131952143;
			
			// aapt resource value: 0x7f130210
			public const int no_data = 2131952144;
			
			// aapt resource value: 0x7f130211
			public const int no_events = 2131952145;
			
			// aapt resource value: 0x7f130212
			public const int no_new_patterns = 2131952146;
			
			// aapt resource value: 0x7f130213
			public const int no_news = 2131952147;
			
			// aapt resource value: 0x7f130214
			public const int no_pass = 2131952148;
			
			// aapt resource value: 0x7f130216
			public const int no_referer = 2131952150;
			
			// aapt resource value: 0x7f130217
			public const int no_signals = 2131952151;
			
			// aapt resource value: 0x7f130218
			public const int no_sobitia = 2131952152;
			
			// aapt resource value: 0x7f130219
			public const int no_study = 2131952153;
			
			// aapt resource value: 0x7f13021a
			public const int no_subscriptions = 2131952154;
			
			// aapt resource value: 0x7f13021b
			public const int nocost = 2131952155;
			
			// aapt resource value: 0x7f13021c
			public const int not_alarm = 2131952156;
			
			// aapt resource value: 0x7f13021d
			public const int not_alarm_title = 2131952157;
			
			// aapt resource value: 0x7f13021e
			public const int not_available_app = 2131952158;
			
			// aapt resource value: 0x7f13021f
			public const int not_available_language = 2131952159;
			
			// aapt resource value: 0x7f130220
			public const int not_buy_book = 2131952160;
			
			// aapt resource value: 0x7f130221
			public const int not_faund = 2131952161;
			
			// aapt resource value: 0x7f130222
			public const int not_set = 2131952162;
			
			// aapt resource value: 0x7f130223
			public const int notavailable = 2131952163;
			
			// aapt resource value: 0x7f130224
			public const int notify_calendar = 2131952164;
			
			// aapt resource value: 0x7f130225
			public const int notify_history = 2131952165;
			
			// aapt resource value: 0x7f130226
			public const int notify_pattern = 2131952166;
			
			// aapt resource value: 0x7f130227
			public const int notify_signal = 2131952167;
			
			// aapt resource value: 0x7f130228
			public const int number_schet = 2131952168;
			
			// aapt resource value: 0x7f130229
			public const int obnovit = 2131952169;
			
			// aapt resource value: 0x7f13022a
			public const int oferta = 2131952170;
			
			// aapt resource value: 0x7f13022b
			public const int only_user = 2131952171;
			
			// aapt resource value: 0x7f13022c
			public const int open_acc_new = 2131952172;
			
			// aapt resource value: 0x7f13022d
			public const int open_bonus_doc = 2131952173;
			
			// aapt resource value: 0x7f13022e
			public const int open_chet = 2131952174;
			
			// aapt resource value: 0x7f13022f
			public const int open_docs = 2131952175;
			
			// aapt resource value: 0x7f130230
			public const int open_pub_doc = 2131952176;
			
			// aapt resource value: 0x7f130231
			public const int open_try_again = 2131952177;
			
			// aapt resource value: 0x7f130232
			public const int open_try_again_info = 2131952178;
			
			// aapt resource value: 0x7f130233
			public const int openning_acc = 2131952179;
			
			// aapt resource value: 0x7f130234
			public const int oscillator = 2131952180;
			
			// aapt resource value: 0x7f130235
			public const int otmena = 2131952181;
			
			// aapt resource value: 0x7f130236
			public const int pageof = 2131952182;
			
			// aapt resource value: 0x7f130237
			public const int params_for_sub = 2131952183;
			
			// aapt resource value: 0x7f130238
			public const int params_for_sub_desc = 2131952184;
			
			// aapt resource value: 0x7f13023a
			public const int pass_schet = 2131952186;
			
			// aapt resource value: 0x7f13023b
			public const int password_toggle_content_description = 2131952187;
			
			// aapt resource value: 0x7f13023c
			public const int path_password_eye = 2131952188;
			
			// aapt resource value: 0x7f13023d
			public const int path_password_eye_mask_strike_through = 2131952189;
			
			// aapt resource value: 0x7f13023e
			public const int path_password_eye_mask_visible = 2131952190;
			
			// aapt resource value: 0x7f13023f
			public const int path_password_strike_through = 2131952191;
			
			// aapt resource value: 0x7f130240
			public const int pattern = 2131952192;
			
			// aapt resource value: 0x7f130241
			public const int patternabout1 = 2131952193;
			
			// aapt resource value: 0x7f130242
			public const int patternabout2 = 2131952194;
			
			// aapt resource value: 0x7f130243
			public const int perehod = 2131952195;
			
			// aapt resource value: 0x7f130244
			public const int period = 2131952196;
			
			// aapt resource value: 0x7f130245
			public const int phone = 2131952197;
			
			// aapt resource value: 0x7f130246
			public const int photo_n = 2131952198;
			
			// aapt resource value: 0x7f130247
			public const int pivot_point = 2131952199;
			
			// aapt resource value: 0x7f130248
			public const int placeholder_phone = 2131952200;
			
			// aapt resource value: 0x7f130249
			public const int pleaselike = 2131952201;
			
			// aapt resource value: 0x7f13024a
			public const int podp = 2131952202;
			
			// aapt resource value: 0x7f13024b
			public const int podp1 = 2131952203;
			
			// aapt resource value: 0x7f13024c
			public const int podp2 = 2131952204;
			
			// aapt resource value: 0x7f13024d
			public const int podp3 = 2131952205;
			
			// aapt resource value: 0x7f13024e
			public const int podpisani = 2131952206;
			
			// aapt resource value: 0x7f13024f
			public const int podpisani_calendar = 2131952207;
			
			// aapt resource value: 0x7f130250
			public const int podpisani_patterns = 2131952208;
			
			// aapt resource value: 0x7f130251
			public const int poisk = 2131952209;
			
			// aapt resource value: 0x7f130252
			public const int popolnenie = 2131952210;
			
			// aapt resource value: 0x7f130253
			public const int popular_valuts = 2131952211;
			
			// aapt resource value: 0x7f130254
			public const int pozicii = 2131952212;
			
			// aapt resource value: 0x7f130255
			public const int pozicii_foind = 2131952213;
			
			// aapt resource value: 0x7f130256
			public const int preference_copied = 2131952214;
			
			// aapt resource value: 0x7f130257
			public const int prev = 2131952215;
			
			// aapt resource value: 0x7f130258
			public const int previus = 2131952216;
			
			// aapt resource value: 0x7f130259
			public const int prinat = 2131952217;
			
			// aapt resource value: 0x7f13025a
			public const int project_id = 2131952218;
			
			// aapt resource value: 0x7f13025b
			public const int promo_as = 2131952219;
			
			// aapt resource value: 0x7f13025c
			public const int promo_attention = 2131952220;
			
			// aapt resource value: 0x7f13025d
			public const int promo_start_trade = 2131952221;
			
			// aapt resource value: 0x7f13025e
			public const int promo_start_trade_light = 2131952222;
			
			// aapt resource value: 0x7f13025f
			public const int promo_start_trade_lolipop = 2131952223;
			
			// aapt resource value: 0x7f130260
			public const int quote_alarm_desc = 2131952224;
			
			// aapt resource value: 0x7f130261
			public const int rapiids = 2131952225;
			
			// aapt resource value: 0x7f130262
			public const int rateNo = 2131952226;
			
			// aapt resource value: 0x7f130263
			public const int rate_dialog_desc = 2131952227;
			
			// aapt resource value: 0x7f130264
			public const int rate_perehod = 2131952228;
			
			// aapt resource value: 0x7f130265
			public const int rc = 2131952229;
			
			// aapt resource value: 0x7f130266
			public const int referer = 2131952230;
			
			// aapt resource value: 0x7f130267
			public const int refererdesc = 2131952231;
			
			// aapt resource value: 0x7f130268
			public const int regex_string_forex_news = 2131952232;
			
			// aapt resource value: 0x7f130269
			public const int region_error_string_1 = 2131952233;
			
			// aapt resource value: 0x7f13026a
			public const int region_error_string_2 = 2131952234;
			
			// aapt resource value: 0x7f13026b
			public const int reload = 2131952235;
			
			// aapt resource value: 0x7f13026c
			public const int reload_app = 2131952236;
			
			// aapt resource value: 0x7f13026d
			public const int reload_btn = 2131952237;
			
			// aapt resource value: 0x7f13026e
			public const int remember = 2131952238;
			
			// aapt resource value: 0x7f13026f
			public const int repeat_text = 2131952239;
			
			// aapt resource value: 0x7f130270
			public const int represent = 2131952240;
			
			// aapt resource value: 0x7f130276
			public const int s_analitika = 2131952246;
			
			// aapt resource value: 0x7f130272
			public const int result_test = 2131952242;
			
			// aapt resource value: 0x7f130273
			public const int result_test_complete = 2131952243;
			
			// aapt resource value: 0x7f130274
			public const int rsi = 2131952244;
			
			// aapt resource value: 0x7f130275
			public const int rule_sub = 2131952245;
			
			// aapt resource value: 0x7f130277
			public const int s_calendar = 2131952247;
			
			// aapt resource value: 0x7f130278
			public const int s_crypt = 2131952248;
			
			// aapt resource value: 0x7f130279
			public const int s_forex = 2131952249;
			
			// aapt resource value: 0x7f13027a
			public const int s_forum = 2131952250;
			
			// aapt resource value: 0x7f13027b
			public const int s_humor = 2131952251;
			
			// aapt resource value: 0x7f13027c
			public const int s_last = 2131952252;
			
			// aapt resource value: 0x7f13027d
			public const int s_news = 2131952253;
			
			// aapt resource value: 0x7f13027e
			public const int s_patern = 2131952254;
			
			// aapt resource value: 0x7f13027f
			public const int s_photo = 2131952255;
			
			// aapt resource value: 0x7f130280
			public const int s_rus = 2131952256;
			
			// aapt resource value: 0x7f130281
			public const int s_signal = 2131952257;
			
			// aapt resource value: 0x7f130282
			public const int s_tv = 2131952258;
			
			// aapt resource value: 0x7f130283
			public const int save = 2131952259;
			
			// aapt resource value: 0x7f130284
			public const int search_menu_title = 2131952260;
			
			// aapt resource value: 0x7f130285
			public const int searchbar_scrolling_view_behavior = 2131952261;
			
			// aapt resource value: 0x7f130286
			public const int searchview_clear_text_content_description = 2131952262;
			
			// aapt resource value: 0x7f130287
			public const int searchview_navigation_content_description = 2131952263;
			
			// aapt resource value: 0x7f130288
			public const int secelted = 2131952264;
			
			// aapt resource value: 0x7f13028a
			public const int sell = 2131952266;
			
			// aapt resource value: 0x7f13028b
			public const int sell_history = 2131952267;
			
			// aapt resource value: 0x7f13028c
			public const int selling = 2131952268;
			
			// aapt resource value: 0x7f13028d
			public const int server_net = 2131952269;
			
			// aapt resource value: 0x7f13028e
			public const int service_tecushego = 2131952270;
			
			// aapt resource value: 0x7f13028f
			public const int service_ucazanogo = 2131952271;
			
			// aapt resource value: 0x7f130290
			public const int sessia_americ = 2131952272;
			
			// aapt resource value: 0x7f130291
			public const int sessia_asian = 2131952273;
			
			// aapt resource value: 0x7f130292
			public const int sessia_euro = 2131952274;
			
			// aapt resource value: 0x7f130293
			public const int sessia_ocean = 2131952275;
			
			// aapt resource value: 0x7f130294
			public const int setting_lang_ui = 2131952276;
			
			// aapt resource value: 0x7f130295
			public const int setting_referrer = 2131952277;
			
			// aapt resource value: 0x7f130296
			public const int setting_referrer_about = 2131952278;
			
			// aapt resource value: 0x7f130297
			public const int setting_referrer_not_set = 2131952279;
			
			// aapt resource value: 0x7f130298
			public const int setting_text_utc = 2131952280;
			
			// aapt resource value: 0x7f130299
			public const int setting_uved = 2131952281;
			
			// aapt resource value: 0x7f13029a
			public const int settingoff = 2131952282;
			
			// aapt resource value: 0x7f13029b
			public const int settingon = 2131952283;
			
			// aapt resource value: 0x7f13029c
			public const int settings_reload = 2131952284;
			
			// aapt resource value: 0x7f13029d
			public const int short_form_info_news = 2131952285;
			
			// aapt resource value: 0x7f13029e
			public const int short_form_news = 2131952286;
			
			// aapt resource value: 0x7f13029f
			public const int side_sheet_accessibility_pane_title = 2131952287;
			
			// aapt resource value: 0x7f1302a0
			public const int side_sheet_behavior = 2131952288;
			
			// aapt resource value: 0x7f1302a1
			public const int signal_buy = 2131952289;
			
			// aapt resource value: 0x7f1302a2
			public const int signal_filtr_signal = 2131952290;
			
			// aapt resource value: 0x7f1302a3
			public const int signal_s = 2131952291;
			
			// aapt resource value: 0x7f1302a4
			public const int signal_sell = 2131952292;
			
			// aapt resource value: 0x7f1302a5
			public const int sila1 = 2131952293;
			
			// aapt resource value: 0x7f1302a6
			public const int sila3 = 2131952294;
			
			// aapt resource value: 0x7f1302a7
			public const int sila_sub = 2131952295;
			
			// aapt resource value: 0x7f1302a8
			public const int simple = 2131952296;
			
			// aapt resource value: 0x7f1302a9
			public const int sma = 2131952297;
			
			// aapt resource value: 0x7f1302aa
			public const int smnth = 2131952298;
			
			// aapt resource value: 0x7f1302ab
			public const int smoothed = 2131952299;
			
			// aapt resource value: 0x7f1302ac
			public const int sorting = 2131952300;
			
			// aapt resource value: 0x7f1302ad
			public const int stand = 2131952301;
			
			// aapt resource value: 0x7f1302ae
			public const int start_page = 2131952302;
			
			// aapt resource value: 0x7f1302af
			public const int start_page_desc = 2131952303;
			
			// aapt resource value: 0x7f1302b0
			public const int start_page_item = 2131952304;
			
			// aapt resource value: 0x7f1302b1
			public const int status_bar_notification_info_overflow = 2131952305;
			
			// aapt resource value: 0x7f1302b2
			public const int stochastic = 2131952306;
			
			// aapt resource value: 0x7f1302b3
			public const int string_bridarex = 2131952307;
			
			// aapt resource value: 0x7f1302b5
			public const int study = 2131952309;
			
			// aapt resource value: 0x7f1302b6
			public const int sub_from_news = 2131952310;
			
			// aapt resource value: 0x7f1302b7
			public const int sub_from_news_2 = 2131952311;
			
			// aapt resource value: 0x7f1302b8
			public const int sub_from_news_3 = 2131952312;
			
			// aapt resource value: 0x7f1302b9
			public const int subscribe = 2131952313;
			
			// aapt resource value: 0x7f1302ba
			public const int subscriben = 2131952314;
			
			// aapt resource value: 0x7f1302bb
			public const int subscriben_analitik = 2131952315;
			
			// aapt resource value: 0x7f1302bc
			public const int subscriben_calendar = 2131952316;
			
			// aapt resource value: 0x7f1302bd
			public const int subscriben_news = 2131952317;
			
			// aapt resource value: 0x7f1302be
			public const int subscriben_pattern = 2131952318;
			
			// aapt resource value: 0x7f1302bf
			public const int subscriben_signal = 2131952319;
			
			// aapt resource value: 0x7f1302c0
			public const int summary = 2131952320;
			
			// aapt resource value: 0x7f1302c1
			public const int summary_collapsed_preference_list = 2131952321;
			
			// aapt resource value: 0x7f1302c2
			public const int sys_notify = 2131952322;
			
			// aapt resource value: 0x7f1302c3
			public const int sys_notify_crypto = 2131952323;
			
			// aapt resource value: 0x7f1302c4
			public const int sys_notify_crypto2 = 2131952324;
			
			// aapt resource value: 0x7f1302c5
			public const int sys_notify_desc = 2131952325;
			
			// aapt resource value: 0x7f1302c6
			public const int taptoclose = 2131952326;
			
			// aapt resource value: 0x7f1302c7
			public const int teh_analiz = 2131952327;
			
			// aapt resource value: 0x7f1302c8
			public const int tek = 2131952328;
			
			// aapt resource value: 0x7f1302c9
			public const int tek_uved = 2131952329;
			
			// aapt resource value: 0x7f1302ca
			public const int tek_uved_for = 2131952330;
			
			// aapt resource value: 0x7f1302cb
			public const int tema = 2131952331;
			
			// aapt resource value: 0x7f1302cc
			public const int tema1 = 2131952332;
			
			// aapt resource value: 0x7f1302cd
			public const int tema3 = 2131952333;
			
			// aapt resource value: 0x7f1302ce
			public const int tema_r = 2131952334;
			
			// aapt resource value: 0x7f1302cf
			public const int testing = 2131952335;
			
			// aapt resource value: 0x7f1302d0
			public const int themeabout = 2131952336;
			
			// aapt resource value: 0x7f1302d1
			public const int time1 = 2131952337;
			
			// aapt resource value: 0x7f1302d2
			public const int time3 = 2131952338;
			
			// aapt resource value: 0x7f1302d3
			public const int time_sub = 2131952339;
			
			// aapt resource value: 0x7f1302d4
			public const int time_utc = 2131952340;
			
			// aapt resource value: 0x7f1302d8
			public const int tittle_gph_figures = 2131952344;
			
			// aapt resource value: 0x7f1302d9
			public const int tittle_gph_instruments = 2131952345;
			
			// aapt resource value: 0x7f1302da
			public const int tittle_gph_lines = 2131952346;
			
			// aapt resource value: 0x7f1302db
			public const int tittle_gph_others = 2131952347;
			
			// aapt resource value: 0x7f1302dc
			public const int today = 2131952348;
			
			// aapt resource value: 0x7f1302dd
			public const int today_header = 2131952349;
			
			// aapt resource value: 0x7f1302de
			public const int tomorrow = 2131952350;
			
			// aapt resource value: 0x7f1302df
			public const int tomorrow_header = 2131952351;
			
			// aapt resource value: 0x7f1302e0
			public const int top_10 = 2131952352;
			
			// aapt resource value: 0x7f1302e1
			public const int trade = 2131952353;
			
			// aapt resource value: 0x7f1302e2
			public const int trade_info = 2131952354;
			
			// aapt resource value: 0x7f1302e3
			public const int trade_mogete = 2131952355;
			
			// aapt resource value: 0x7f1302e4
			public const int trade_platforms = 2131952356;
			
			// aapt resource value: 0x7f1302e5
			public const int trade_server = 2131952357;
			
			// aapt resource value: 0x7f1302e6
			public const int trade_server_info = 2131952358;
			
			// aapt resource value: 0x7f1302e7
			public const int trend1 = 2131952359;
			
			// aapt resource value: 0x7f1302e8
			public const int trend3 = 2131952360;
			
			// aapt resource value: 0x7f1302e9
			public const int trend_sub = 2131952361;
			
			// aapt resource value: 0x7f1302ea
			public const int trendsname = 2131952362;
			
			// aapt resource value: 0x7f1302ec
			public const int type = 2131952364;
			
			// aapt resource value: 0x7f1302ed
			public const int type_sub = 2131952365;
			
			// aapt resource value: 0x7f1302ee
			public const int uo = 2131952366;
			
			// aapt resource value: 0x7f1302ef
			public const int update = 2131952367;
			
			// aapt resource value: 0x7f1302f0
			public const int updating = 2131952368;
			
			// aapt resource value: 0x7f1302f2
			public const int uslovie = 2131952370;
			
			// aapt resource value: 0x7f1302f3
			public const int v7_preference_off = 2131952371;
			
			// aapt resource value: 0x7f1302f4
			public const int v7_preference_on = 2131952372;
			
			// aapt resource value: 0x7f1302f5
			public const int valu = 2131952373;
			
			// aapt resource value: 0x7f1302f6
			public const int value = 2131952374;
			
			// aapt resource value: 0x7f1302f7
			public const int version = 2131952375;
			
			// aapt resource value: 0x7f1302f8
			public const int version_desc = 2131952376;
			
			// aapt resource value: 0x7f1302f9
			public const int vid_analiza = 2131952377;
			
			// aapt resource value: 0x7f1302fb
			public const int wait_history = 2131952379;
			
			// aapt resource value: 0x7f1302fc
			public const int wait_pls = 2131952380;
			
			// aapt resource value: 0x7f1302fd
			public const int watch_do_ocr = 2131952381;
			
			// aapt resource value: 0x7f1302fe
			public const int watch_do_zacr = 2131952382;
			
			// aapt resource value: 0x7f1302ff
			public const int watches = 2131952383;
			
			// aapt resource value: 0x7f130300
			public const int web_desc = 2131952384;
			
			// aapt resource value: 0x7f130301
			public const int web_ter = 2131952385;
			
			// aapt resource value: 0x7f130302
			public const int web_trans = 2131952386;
			
			// aapt resource value: 0x7f130303
			public const int will = 2131952387;
			
			// aapt resource value: 0x7f130304
			public const int xiaomistring = 2131952388;
			
			// aapt resource value: 0x7f130305
			public const int yerstarday = 2131952389;
			
			// aapt resource value: 0x7f130306
			public const int yerstarday_header = 2131952390;
			
			// aapt resource value: 0x7f130307
			public const int yes = 2131952391;
			
			// aapt resource value: 0x7f130308
			public const int yes_pass = 2131952392;
			
			// aapt resource value: 0x7f130309
			public const int you_redirect = 2131952393;
			
			// aapt resource value: 0x7f13030a
			public const int you_register = 2131952394;
			
			// aapt resource value: 0x7f13030b
			public const int yourcondition = 2131952395;
		}
	}
}
#pragma warning restore 1591
