#pragma warning disable 1591

namespace bridarex
{
	public partial class Resource
	{
		
		public partial class Id
		{
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			public const int abc_config_activityDefaultDur = 2131427328;
			
			public const int abc_config_activityShortDur = 2131427329;
			
			public const int ail__connection_timeout_ms = 2131427330;
			
			public const int ail__lru_available_memory_reciprical = 2131427331;
			
			public const int ail__read_timeout_ms = 2131427332;
			
			public const int ail__thread_pool_size = 2131427333;
			
			public const int app_bar_elevation_anim_duration = 2131427334;
			
			public const int bottom_sheet_slide_duration = 2131427335;
			
			public const int cancel_button_image_alpha = 2131427336;
			
			public const int config_tooltipAnimTime = 2131427337;
			
			public const int design_snackbar_text_max_lines = 2131427338;
			
			public const int design_tab_indicator_anim_duration_ms = 2131427339;
			
			public const int google_play_services_version = 2131427340;
			
			public const int hide_password_duration = 2131427341;
			
			public const int m3_badge_max_number = 2131427342;
			
			public const int m3_btn_anim_delay_ms = 2131427343;
			
			public const int m3_btn_anim_duration_ms = 2131427344;
			
			public const int m3_card_anim_delay_ms = 2131427345;
			
			public const int m3_card_anim_duration_ms = 2131427346;
			
			public const int m3_chip_anim_duration = 2131427347;
			
			public const int m3_sys_motion_duration_extra_long1 = 2131427348;
			
			public const int m3_sys_motion_duration_extra_long2 = 2131427349;
			
			public const int m3_sys_motion_duration_extra_long3 = 2131427350;
			
			public const int m3_sys_motion_duration_extra_long4 = 2131427351;
			
			public const int m3_sys_motion_duration_long1 = 2131427352;
			
			public const int m3_sys_motion_duration_long2 = 2131427353;
			
			public const int m3_sys_motion_duration_long3 = 2131427354;
			
			public const int m3_sys_motion_duration_long4 = 2131427355;
			
			public const int m3_sys_motion_duration_medium1 = 2131427356;
			
			public const int m3_sys_motion_duration_medium2 = 2131427357;
			
			public const int m3_sys_motion_duration_medium3 = 2131427358;
			
			public const int m3_sys_motion_duration_medium4 = 2131427359;
			
			public const int m3_sys_motion_duration_short1 = 2131427360;
			
			public const int m3_sys_motion_duration_short2 = 2131427361;
			
			public const int m3_sys_motion_duration_short3 = 2131427362;
			
			public const int m3_sys_motion_duration_short4 = 2131427363;
			
			public const int m3_sys_motion_path = 2131427364;
			
			public const int m3_sys_shape_corner_extra_large_corner_family = 2131427365;
			
			public const int m3_sys_shape_corner_extra_small_corner_family = 2131427366;
			
			public const int m3_sys_shape_corner_full_corner_family = 2131427367;
			
			public const int m3_sys_shape_corner_large_corner_family = 2131427368;
			
			public const int m3_sys_shape_corner_medium_corner_family = 2131427369;
			
			public const int m3_sys_shape_corner_small_corner_family = 2131427370;
			
			public const int material_motion_duration_long_1 = 2131427371;
			
			public const int material_motion_duration_long_2 = 2131427372;
			
			public const int material_motion_duration_medium_1 = 2131427373;
			
			public const int material_motion_duration_medium_2 = 2131427374;
			
			public const int material_motion_duration_short_1 = 2131427375;
			
			public const int material_motion_duration_short_2 = 2131427376;
			
			public const int material_motion_path = 2131427377;
			
			public const int mtrl_badge_max_character_count = 2131427378;
			
			public const int mtrl_btn_anim_delay_ms = 2131427379;
			
			public const int mtrl_btn_anim_duration_ms = 2131427380;
			
			public const int mtrl_calendar_header_orientation = 2131427381;
			
			public const int mtrl_calendar_selection_text_lines = 2131427382;
			
			public const int mtrl_calendar_year_selector_span = 2131427383;
			
			public const int mtrl_card_anim_delay_ms = 2131427384;
			
			public const int mtrl_card_anim_duration_ms = 2131427385;
			
			public const int mtrl_chip_anim_duration = 2131427386;
			
			public const int mtrl_switch_thumb_motion_duration = 2131427387;
			
			public const int mtrl_switch_thumb_post_morphing_duration = 2131427388;
			
			public const int mtrl_switch_thumb_pre_morphing_duration = 2131427389;
			
			public const int mtrl_switch_thumb_pressed_duration = 2131427390;
			
			public const int mtrl_switch_thumb_viewport_center_coordinate = 2131427391;
			
			public const int mtrl_switch_thumb_viewport_size = 2131427392;
			
			public const int mtrl_switch_track_viewport_height = 2131427393;
			
			public const int mtrl_switch_track_viewport_width = 2131427394;
			
			public const int mtrl_tab_indicator_anim_duration_ms = 2131427395;
			
			public const int mtrl_view_gone = 2131427396;
			
			public const int mtrl_view_invisible = 2131427397;
			
			public const int mtrl_view_visible = 2131427398;
			
			public const int preferences_detail_pane_weight = 2131427399;
			
			public const int preferences_header_pane_weight = 2131427400;
			
			public const int show_password_duration = 2131427401;
			
			public const int status_bar_notification_info_maxnum = 2131427402;
			public const int torging_margintop = 2131427403;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Interpolator
		{
			
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131492864;
			
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131492865;
			
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131492866;
			
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131492867;
			
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131492868;
			
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131492869;
			
			public const int fast_out_slow_in = 2131492870;
			
			public const int m3_sys_motion_easing_emphasized = 2131492871;
			
			public const int m3_sys_motion_easing_emphasized_accelerate = 2131492872;
			
			public const int m3_sys_motion_easing_emphasized_decelerate = 2131492873;
			
			public const int m3_sys_motion_easing_linear = 2131492874;
			
			public const int m3_sys_motion_easing_standard = 2131492875;
			
			public const int m3_sys_motion_easing_standard_accelerate = 2131492876;
			
			public const int m3_sys_motion_easing_standard_decelerate = 2131492877;
			
			public const int mtrl_fast_out_linear_in = 2131492878;
			
			public const int mtrl_fast_out_slow_in = 2131492879;
			
			public const int mtrl_linear = 2131492880;
			
			public const int mtrl_linear_out_slow_in = 2131492881;
			
			static Interpolator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator()
			{
			}
		}
		
		public class Layout
		{
			
			public const int abc_action_bar_title_item = 2131558400;
			
			public const int abc_action_bar_up_container = 2131558401;
			
			public const int abc_action_menu_item_layout = 2131558402;
			
			public const int abc_action_menu_layout = 2131558403;
			
			public const int abc_action_mode_bar = 2131558404;
			
			public const int abc_action_mode_close_item_material = 2131558405;
			
			public const int abc_activity_chooser_view = 2131558406;
			
			public const int abc_activity_chooser_view_list_item = 2131558407;
			
			public const int abc_alert_dialog_button_bar_material = 2131558408;
			
			public const int abc_alert_dialog_material = 2131558409;
			
			public const int abc_alert_dialog_title_material = 2131558410;
			
			public const int abc_cascading_menu_item_layout = 2131558411;
			
			public const int abc_dialog_title_material = 2131558412;
			
			public const int abc_expanded_menu_layout = 2131558413;
			
			public const int abc_list_menu_item_checkbox = 2131558414;
			
			public const int abc_list_menu_item_icon = 2131558415;
			
			public const int abc_list_menu_item_layout = 2131558416;
			
			public const int abc_list_menu_item_radio = 2131558417;
			
			public const int abc_popup_menu_header_item_layout = 2131558418;
			
			public const int abc_popup_menu_item_layout = 2131558419;
			
			public const int abc_screen_content_include = 2131558420;
			
			public const int abc_screen_simple = 2131558421;
			
			public const int abc_screen_simple_overlay_action_mode = 2131558422;
			
			public const int abc_screen_toolbar = 2131558423;
			
			public const int abc_search_dropdown_item_icons_2line = 2131558424;
			
			public const int abc_search_view = 2131558425;
			
			public const int abc_select_dialog_material = 2131558426;
			
			public const int abc_tooltip = 2131558427;
			
			public const int Acivity_View_News = 2131558428;
			
			public const int ActivityCreateUslovie = 2131558452;
			
			public const int Activity_All_View = 2131558429;
			
			public const int Activity_Appereance = 2131558430;
			
			public const int Activity_Choose_Instrument = 2131558431;
			
			public const int Activity_Current_Lesson = 2131558432;
			
			public const int Activity_Filter_Setings = 2131558433;
			
			public const int Activity_Filter_With_Tab = 2131558434;
			
			public const int Activity_FullScreen_Video = 2131558435;
			
			public const int Activity_History_Kotirovka = 2131558436;
			
			public const int Activity_LanguageRegion = 2131558437;
			
			public const int Activity_Oferta = 2131558438;
			
			public const int Activity_Open_Accaunt = 2131558439;
			
			public const int Activity_Open_Accaunt_Euro = 2131558440;
			
			public const int Activity_Patttern_Theory = 2131558441;
			
			public const int Activity_Personal_Data = 2131558442;
			
			public const int Activity_Personal_Data_Euro = 2131558443;
			
			public const int Activity_Personal_Data_EuroNew = 2131558444;
			
			public const int Activity_Personal_Datanew = 2131558445;
			
			public const int Activity_Preview_Avtor_Tag = 2131558446;
			
			public const int Activity_Start_Page = 2131558447;
			
			public const int Activity_Start_Subscribe = 2131558448;
			
			public const int Activity_Testing = 2131558449;
			
			public const int Activity_Type_List = 2131558450;
			
			public const int Activity_View_Analitika_By_Id = 2131558451;
			
			public const int ActivtyVersionApp = 2131558453;
			
			public const int Add_New_Privace = 2131558454;
			
			public const int ayp_default_player_ui = 2131558455;
			
			public const int ayp_empty_layout = 2131558456;
			
			public const int ayp_menu_item = 2131558457;
			
			public const int ayp_player_menu = 2131558458;
			
			public const int Chart_View = 2131558459;
			
			public const int Crypto_Attention = 2131558460;
			
			public const int custom_dialog = 2131558461;
			
			public const int custom_marker_view = 2131558462;
			
			public const int design_bottom_navigation_item = 2131558463;
			
			public const int design_bottom_sheet_dialog = 2131558464;
			
			public const int design_layout_snackbar = 2131558465;
			
			public const int design_layout_snackbar_include = 2131558466;
			
			public const int design_layout_tab_icon = 2131558467;
			
			public const int design_layout_tab_text = 2131558468;
			
			public const int design_menu_item_action_area = 2131558469;
			
			public const int design_navigation_item = 2131558470;
			
			public const int design_navigation_item_header = 2131558471;
			
			public const int design_navigation_item_separator = 2131558472;
			
			public const int design_navigation_item_subheader = 2131558473;
			
			public const int design_navigation_menu = 2131558474;
			
			public const int design_navigation_menu_item = 2131558475;
			
			public const int design_text_input_end_icon = 2131558476;
			
			public const int design_text_input_start_icon = 2131558477;
			
			public const int Dialog_Crypto = 2131558478;
			
			public const int Dialog_Euro = 2131558479;
			
			public const int dialog_palitra = 2131558480;
			
			public const int Dialog_Rate = 2131558481;
			
			public const int Dialog_Setting_Instrument_Graphic = 2131558482;
			
			public const int DialogIndicatorSettings = 2131558483;
			
			public const int drawable_item_indicator = 2131558484;
			
			public const int Error_Open_Schet = 2131558485;
			
			public const int expand_button = 2131558486;
			
			public const int FooterRecyclerNews = 2131558487;
			
			public const int Fragment_Calendar_Main = 2131558488;
			
			public const int Fragment_Chart = 2131558489;
			
			public const int Fragment_Detail_Kotirovka = 2131558490;
			
			public const int Fragment_Full_Screen_Image = 2131558491;
			
			public const int Fragment_Glossariy = 2131558492;
			
			public const int Fragment_Konverter_Main = 2131558493;
			
			public const int Fragment_News_All = 2131558494;
			
			public const int Fragment_News_Kotirovki = 2131558495;
			
			public const int Fragment_News_Main_Euro = 2131558496;
			
			public const int Fragment_News_Recycler = 2131558497;
			
			public const int Fragment_Other = 2131558498;
			
			public const int Fragment_Pattern_About_View = 2131558499;
			
			public const int Fragment_Signal_Filter = 2131558500;
			
			public const int Fragment_Subscriben = 2131558501;
			
			public const int Fragment_Watch_Main = 2131558502;
			
			public const int FrameCalendar = 2131558503;
			
			public const int FrameChartInfo = 2131558504;
			
			public const int FrameChartInfoLand = 2131558505;
			
			public const int FrameChartInterval = 2131558506;
			
			public const int FrameChartPaint = 2131558507;
			
			public const int FrameChartPaintLand = 2131558508;
			
			public const int FrameCreateNotification = 2131558509;
			
			public const int FrameEuroPin = 2131558510;
			
			public const int FrameGlossary = 2131558511;
			
			public const int FrameHistoryKotirovka = 2131558512;
			
			public const int FrameLastStep = 2131558513;
			
			public const int FrameOpenSchet = 2131558514;
			
			public const int FramePattern = 2131558515;
			
			public const int FrameQuoteNotification = 2131558516;
			
			public const int FrameSignal = 2131558517;
			
			public const int FrameSortAnalitika = 2131558518;
			
			public const int FrameViewQuote = 2131558519;
			
			public const int HeaderAdapter = 2131558520;
			
			public const int image_frame = 2131558521;
			
			public const int ime_base_split_test_activity = 2131558522;
			
			public const int ime_secondary_split_test_activity = 2131558523;
			
			public const int IndicatorChartLayCombo = 2131558524;
			
			public const int IndicatorLayMainChart = 2131558525;
			
			public const int Item_Analitika = 2131558526;
			
			public const int Item_Analitika_View = 2131558527;
			
			public const int Item_Analitika_With_Promo = 2131558528;
			
			public const int Item_Books_Main = 2131558530;
			
			public const int Item_Book_View = 2131558529;
			
			public const int Item_Calendar = 2131558531;
			
			public const int Item_Calendar_Country = 2131558532;
			
			public const int Item_Chart_Recycler = 2131558533;
			
			public const int Item_Chart_Top_Control = 2131558534;
			
			public const int Item_Country_Registration = 2131558535;
			
			public const int Item_Dialog_Indicator_Settings = 2131558536;
			
			public const int Item_Dialog_Konverter = 2131558537;
			
			public const int Item_Filter = 2131558538;
			
			public const int Item_Filter_Important = 2131558539;
			
			public const int Item_Filter_Pattern = 2131558540;
			
			public const int Item_Filter_Settins = 2131558541;
			
			public const int Item_Forum = 2131558542;
			
			public const int Item_Forum_View = 2131558543;
			
			public const int Item_Glossariy = 2131558544;
			
			public const int Item_Graphic_Instrument_Setting = 2131558545;
			
			public const int Item_image_arrow_title_desc = 2131558546;
			
			public const int Item_Indicator_Pair = 2131558547;
			
			public const int Item_Konverter_Main = 2131558548;
			
			public const int Item_Kotirovka_Average = 2131558549;
			
			public const int Item_Kotirovka_Indicator = 2131558550;
			
			public const int Item_Kotirovka_Pivot = 2131558551;
			
			public const int Item_Kotirovki = 2131558552;
			
			public const int Item_Kotirovki_Add = 2131558553;
			
			public const int Item_Kotirovki_History = 2131558554;
			
			public const int Item_Kotirovki_History_First = 2131558555;
			
			public const int Item_Kotirovki_Short = 2131558556;
			
			public const int Item_Lessons = 2131558557;
			
			public const int Item_Like = 2131558558;
			
			public const int Item_News_Forex = 2131558559;
			
			public const int Item_News_View_Forex = 2131558560;
			
			public const int Item_News_View_Photo = 2131558561;
			
			public const int Item_News_View_Photo_With_Date = 2131558562;
			
			public const int Item_News_View_Prime = 2131558563;
			
			public const int Item_News_View_Video = 2131558564;
			
			public const int Item_Next_Article = 2131558565;
			
			public const int Item_other = 2131558566;
			
			public const int Item_Pattern = 2131558567;
			
			public const int Item_Pattern_About = 2131558568;
			
			public const int Item_Preview_Kotirovki = 2131558569;
			
			public const int Item_Procent_Rates = 2131558570;
			
			public const int Item_Promo = 2131558571;
			
			public const int Item_Rezult_Test = 2131558572;
			
			public const int Item_Selector = 2131558573;
			
			public const int Item_Selector_Sub = 2131558574;
			
			public const int Item_Settings = 2131558575;
			
			public const int Item_Signals = 2131558576;
			
			public const int Item_Spinner_Graphic_Line = 2131558577;
			
			public const int Item_Tab_Layout = 2131558578;
			
			public const int Item_Test = 2131558579;
			
			public const int Item_Thems_Lesson = 2131558580;
			
			public const int Item_toggle_title_desc = 2131558581;
			
			public const int Item_Video_Lesson = 2131558582;
			
			public const int Item_Watch_Birga = 2131558583;
			
			public const int Item_Watch_City = 2131558584;
			
			public const int ItemPlatform = 2131558585;
			
			public const int ItemSubLayer = 2131558586;
			
			public const int LessonWebiew = 2131558587;
			
			public const int List_Of_Calendars = 2131558588;
			
			public const int List_Of_Crypto_News = 2131558589;
			
			public const int List_Of_Forex_News = 2131558590;
			
			public const int List_Of_Forum_News = 2131558591;
			
			public const int List_Of_Fresh_News = 2131558592;
			
			public const int List_Of_Lessons = 2131558593;
			
			public const int List_Of_Lessons_Themes = 2131558594;
			
			public const int List_Of_Patterns = 2131558595;
			
			public const int List_Of_Photo_News = 2131558596;
			
			public const int List_Of_Quotes = 2131558597;
			
			public const int List_Of_Quotes_Lite = 2131558598;
			
			public const int List_Of_Quotes_Short = 2131558599;
			
			public const int List_Of_Rates = 2131558600;
			
			public const int List_of_Signals = 2131558601;
			
			public const int List_of_Top_News = 2131558602;
			
			public const int List_Of_Tv_News = 2131558603;
			
			public const int Loading_Open_Schet = 2131558604;
			
			public const int m3_alert_dialog = 2131558605;
			
			public const int m3_alert_dialog_actions = 2131558606;
			
			public const int m3_alert_dialog_title = 2131558607;
			
			public const int m3_auto_complete_simple_item = 2131558608;
			
			public const int m3_side_sheet_dialog = 2131558609;
			
			public const int material_chip_input_combo = 2131558610;
			
			public const int material_clock_display = 2131558611;
			
			public const int material_clock_display_divider = 2131558612;
			
			public const int material_clock_period_toggle = 2131558613;
			
			public const int material_clock_period_toggle_land = 2131558614;
			
			public const int material_clockface_textview = 2131558615;
			
			public const int material_clockface_view = 2131558616;
			
			public const int material_radial_view_group = 2131558617;
			
			public const int material_textinput_timepicker = 2131558618;
			
			public const int material_time_chip = 2131558619;
			
			public const int material_time_input = 2131558620;
			
			public const int material_timepicker = 2131558621;
			
			public const int material_timepicker_dialog = 2131558622;
			
			public const int material_timepicker_textinput_display = 2131558623;
			
			public const int mtrl_alert_dialog = 2131558624;
			
			public const int mtrl_alert_dialog_actions = 2131558625;
			
			public const int mtrl_alert_dialog_title = 2131558626;
			
			public const int mtrl_alert_select_dialog_item = 2131558627;
			
			public const int mtrl_alert_select_dialog_multichoice = 2131558628;
			
			public const int mtrl_alert_select_dialog_singlechoice = 2131558629;
			
			public const int mtrl_auto_complete_simple_item = 2131558630;
			
			public const int mtrl_calendar_day = 2131558631;
			
			public const int mtrl_calendar_day_of_week = 2131558632;
			
			public const int mtrl_calendar_days_of_week = 2131558633;
			
			public const int mtrl_calendar_horizontal = 2131558634;
			
			public const int mtrl_calendar_month = 2131558635;
			
			public const int mtrl_calendar_month_labeled = 2131558636;
			
			public const int mtrl_calendar_month_navigation = 2131558637;
			
			public const int mtrl_calendar_months = 2131558638;
			
			public const int mtrl_calendar_vertical = 2131558639;
			
			public const int mtrl_calendar_year = 2131558640;
			
			public const int mtrl_layout_snackbar = 2131558641;
			
			public const int mtrl_layout_snackbar_include = 2131558642;
			
			public const int mtrl_navigation_rail_item = 2131558643;
			
			public const int mtrl_picker_actions = 2131558644;
			
			public const int mtrl_picker_dialog = 2131558645;
			
			public const int mtrl_picker_fullscreen = 2131558646;
			
			public const int mtrl_picker_header_dialog = 2131558647;
			
			public const int mtrl_picker_header_fullscreen = 2131558648;
			
			public const int mtrl_picker_header_selection_text = 2131558649;
			
			public const int mtrl_picker_header_title_text = 2131558650;
			
			public const int mtrl_picker_header_toggle = 2131558651;
			
			public const int mtrl_picker_text_input_date = 2131558652;
			
			public const int mtrl_picker_text_input_date_range = 2131558653;
			
			public const int mtrl_search_bar = 2131558654;
			
			public const int mtrl_search_view = 2131558655;
			
			public const int NewSubParametr = 2131558656;
			
			public const int notification_action = 2131558657;
			
			public const int notification_action_tombstone = 2131558658;
			
			public const int notification_media_action = 2131558659;
			
			public const int notification_media_cancel_action = 2131558660;
			
			public const int notification_template_big_media = 2131558661;
			
			public const int notification_template_big_media_custom = 2131558662;
			
			public const int notification_template_big_media_narrow = 2131558663;
			
			public const int notification_template_big_media_narrow_custom = 2131558664;
			
			public const int notification_template_custom_big = 2131558665;
			
			public const int notification_template_icon_group = 2131558666;
			
			public const int notification_template_lines_media = 2131558667;
			
			public const int notification_template_media = 2131558668;
			
			public const int notification_template_media_custom = 2131558669;
			
			public const int notification_template_part_chronometer = 2131558670;
			
			public const int notification_template_part_time = 2131558671;
			
			public const int PhotoViewDialog = 2131558672;
			
			public const int preference = 2131558673;
			
			public const int preference_category = 2131558674;
			
			public const int preference_category_material = 2131558675;
			
			public const int preference_dialog_edittext = 2131558676;
			
			public const int preference_dropdown = 2131558677;
			
			public const int preference_dropdown_material = 2131558678;
			
			public const int preference_information = 2131558679;
			
			public const int preference_information_material = 2131558680;
			
			public const int preference_list_fragment = 2131558681;
			
			public const int preference_material = 2131558682;
			
			public const int preference_recyclerview = 2131558683;
			
			public const int preference_widget_checkbox = 2131558684;
			
			public const int preference_widget_seekbar = 2131558685;
			
			public const int preference_widget_seekbar_material = 2131558686;
			
			public const int preference_widget_switch = 2131558687;
			
			public const int preference_widget_switch_compat = 2131558688;
			
			public const int PromoOpenSchet = 2131558689;
			
			public const int ReloadLay = 2131558690;
			
			public const int select_dialog_item_material = 2131558691;
			
			public const int select_dialog_multichoice_material = 2131558692;
			
			public const int select_dialog_singlechoice_material = 2131558693;
			
			public const int Settings = 2131558694;
			
			public const int Skeleton_Chart = 2131558695;
			
			public const int Skeleton_Info_Quote = 2131558696;
			
			public const int Skeleton_Info_Quote_Detail = 2131558697;
			
			public const int Skeleton_Item_Calendar = 2131558698;
			
			public const int Skeleton_Item_Forex = 2131558699;
			
			public const int Skeleton_Item_ForexTV = 2131558700;
			
			public const int Skeleton_Item_ForexTv_Short = 2131558701;
			
			public const int Skeleton_Item_Forum = 2131558702;
			
			public const int Skeleton_Item_History_Quotes = 2131558703;
			
			public const int Skeleton_Item_Lesson = 2131558704;
			
			public const int Skeleton_Item_Lessons_Detail = 2131558705;
			
			public const int Skeleton_Item_News_With_One_Tag = 2131558706;
			
			public const int Skeleton_Item_News_With_One_Tag_Short = 2131558707;
			
			public const int Skeleton_Item_News_With_Tags = 2131558708;
			
			public const int Skeleton_Item_News_With_Tags_Short = 2131558709;
			
			public const int Skeleton_Item_Pattern = 2131558710;
			
			public const int Skeleton_Item_Pattern_Short = 2131558711;
			
			public const int Skeleton_Item_Quote = 2131558712;
			
			public const int Skeleton_Item_Quote_Lite = 2131558713;
			
			public const int Skeleton_Item_Quote_Short = 2131558714;
			
			public const int Skeleton_Item_Rates = 2131558715;
			
			public const int Skeleton_Item_Signal = 2131558716;
			
			public const int Skeleton_Item_Watch = 2131558717;
			
			public const int Skeleton_View_News = 2131558718;
			
			public const int spinneritem = 2131558719;
			
			public const int SubInNews = 2131558720;
			
			public const int SubscribeItem = 2131558721;
			
			public const int support_simple_spinner_dropdown_item = 2131558722;
			
			public const int Toast = 2131558723;
			
			public const int WebView = 2131558724;
			
			public const int WindowAverage = 2131558725;
			
			public const int WindowIndicator = 2131558726;
			
			public const int WindowMain = 2131558727;
			
			public const int WindowPivot = 2131558728;
			public const int CryptoFragment = 2131558729;
			public const int DescriptionFragment = 2131558730;
			public const int ForexFragment = 2131558731;
			public const int List_of_Books = 2131558732;
			public const int MQuote = 2131558733;
			public const int MyToast = 2131558734;
			public const int ParamsDialog = 2131558735;
			public const int ParamsDialogLine = 2131558736;
			public const int SortCalendar1 = 2131558737;
			public const int SortPattern1 = 2131558738;
			public const int _AlertPopupBaseMessageView = 2131558739;
			public const int _SetPropertyAppActivity = 2131558740;
			public const int act_homewindow = 2131558741;
			public const int activity_FullScreenChart = 2131558742;
			public const int activity_demodialog = 2131558743;
			public const int activity_filter_for_analitika = 2131558744;
			public const int activity_filterinstrument = 2131558745;
			public const int activity_glossary_view = 2131558746;
			public const int activity_view_new = 2131558747;
			public const int activity_view_recommended_book = 2131558748;
			public const int add_criterias = 2131558749;
			public const int add_kotirovka_modal_tab = 2131558750;
			public const int analitas_item = 2131558751;
			public const int analitic_element = 2131558752;
			public const int analitic_tab = 2131558753;
			public const int bottom_call_previously = 2131558754;
			public const int box_line = 2131558755;
			public const int box_lines = 2131558756;
			public const int carditem_fresh_news = 2131558757;
			public const int carditem_fresh_news_preview = 2131558758;
			public const int carditem_fresh_news_preview_first = 2131558759;
			public const int chart_indicator = 2131558760;
			public const int chart_layout = 2131558761;
			public const int choice_2_filter_languages_setting_view = 2131558762;
			public const int choose_color = 2131558763;
			public const int create_new_doing_subscribe = 2131558764;
			public const int create_new_subscribe = 2131558765;
			public const int date_carousel_calendar = 2131558766;
			public const int dialog_testing = 2131558767;
			public const int diolog_euro_message = 2131558768;
			public const int error_open_account = 2131558769;
			public const int error_view = 2131558770;
			public const int figures_item = 2131558771;
			public const int formal_list_of_lessons = 2131558772;
			public const int formal_list_of_lessons_them = 2131558773;
			public const int fragment_detail = 2131558774;
			public const int fragment_main_patterns = 2131558775;
			public const int fragment_open_acc = 2131558776;
			public const int fragment_other = 2131558777;
			public const int fragment_post = 2131558778;
			public const int fragment_view_news = 2131558779;
			public const int full_screen_img = 2131558780;
			public const int header_calendar_news_patterns = 2131558781;
			public const int header_textview1 = 2131558782;
			public const int holder_pattern = 2131558783;
			public const int horizontal_layout_cells = 2131558784;
			public const int indicator_settings_form = 2131558785;
			public const int instrument_averen = 2131558786;
			public const int instrument_costom = 2131558787;
			public const int instrument_costoms_element = 2131558788;
			public const int instrument_indikator = 2131558789;
			public const int instrument_pivot_element = 2131558790;
			public const int instrument_pivotpoints = 2131558791;
			public const int item_book_new = 2131558792;
			public const int item_chart_analitika = 2131558793;
			public const int item_chart_full_info = 2131558794;
			public const int item_dialog_signal = 2131558795;
			public const int item_dialog_single_radio_button = 2131558796;
			public const int item_forex_watch = 2131558797;
			public const int item_forex_watchlist_brga = 2131558798;
			public const int item_glossariy = 2131558799;
			public const int item_glossary_pagedialogs = 2131558800;
			public const int item_grapihc_control_size_ = 2131558801;
			public const int item_popup_constructor = 2131558802;
			public const int item_technical = 2131558803;
			public const int item_technical_extended = 2131558804;
			public const int itemcarouselview = 2131558805;
			public const int itemerrorcarouselview = 2131558806;
			public const int iteminstumentfilter = 2131558807;
			public const int itemlist_nosignal = 2131558808;
			public const int itemlist_signal = 2131558809;
			public const int kotirovka_container_signal_nointernet = 2131558810;
			public const int kotirovka_grid = 2131558811;
			public const int kotirovka_grid_v2 = 2131558812;
			public const int layout_fragment_calendar = 2131558813;
			public const int layout_fragment_main_calendar = 2131558814;
			public const int layout_fragment_pattern = 2131558815;
			public const int layout_toast2 = 2131558816;
			public const int lesson_item = 2131558817;
			public const int like_panel = 2131558818;
			public const int list_economyrussia = 2131558819;
			public const int list_footer_viewflipper = 2131558820;
			public const int list_forum = 2131558821;
			public const int list_news = 2131558822;
			public const int list_of_analitic_news = 2131558823;
			public const int list_other_operation = 2131558824;
			public const int list_pattern = 2131558825;
			public const int list_rates_view = 2131558826;
			public const int listnews = 2131558827;
			public const int listnews_top = 2131558828;
			public const int listsubscribe = 2131558829;
			public const int listsubscribe_item = 2131558830;
			public const int main_forecasting_help = 2131558831;
			public const int market_news_tag = 2131558832;
			public const int modal_calendar = 2131558833;
			public const int modal_choise_oferta = 2131558834;
			public const int modal_content_kotirovka_tab = 2131558835;
			public const int modal_custom = 2131558836;
			public const int modal_open_acc2 = 2131558837;
			public const int modal_openaccount = 2131558838;
			public const int modal_signal = 2131558839;
			public const int modal_sms_confirm = 2131558840;
			public const int my_element = 2131558841;
			public const int my_textview_quotes = 2131558842;
			public const int my_textview_quotes_list_short = 2131558843;
			public const int my_toast = 2131558844;
			public const int new_empty_view_layout = 2131558845;
			public const int news1image = 2131558846;
			public const int news_day_bar = 2131558847;
			public const int next_news = 2131558848;
			public const int open_acc_mini_block = 2131558849;
			public const int pattern_analitic_element = 2131558850;
			public const int personal_data_check = 2131558851;
			public const int personaldatainput_for_open_account = 2131558852;
			public const int personaldatainput_for_open_account_euro = 2131558853;
			public const int pnl_CoinConvertersV11 = 2131558854;
			public const int preview_kotirovka_container = 2131558855;
			public const int preview_kotirovka_container_list = 2131558856;
			public const int progresarticle = 2131558857;
			public const int promotion_open_count = 2131558858;
			public const int pupup_filter_analititca = 2131558859;
			public const int quote_section_header = 2131558860;
			public const int rate_item = 2131558861;
			public const int rate_send_dialog = 2131558862;
			public const int recycleview_footer = 2131558863;
			public const int remove_promo_with_callback = 2131558864;
			public const int scheta = 2131558865;
			public const int select_interest_lorem = 2131558866;
			public const int selected_lesson = 2131558867;
			public const int selected_lesson_detail = 2131558868;
			public const int selected_lesson_video = 2131558869;
			public const int selector_subscribe = 2131558870;
			public const int selectornews_regionlist_item = 2131558871;
			public const int signal = 2131558872;
			public const int smol_quote_item = 2131558873;
			public const int sp_cr_b_n = 2131558874;
			public const int sp_cr_up_item = 2131558875;
			public const int spinner_item = 2131558876;
			public const int sponserold_item = 2131558877;
			public const int subscripe_signal_small = 2131558878;
			public const int tab_kotirovki = 2131558879;
			public const int tab_kotirovki_overlay = 2131558880;
			public const int toast = 2131558881;
			public const int toast_doc_updated = 2131558882;
			public const int turnir = 2131558883;
			public const int view_bottomsheetintervallayout = 2131558884;
			public const int view_forex_watch_list = 2131558885;
			public const int view_land_option_chart = 2131558886;
			public const int view_landchartoptionslayout = 2131558887;
			public const int view_modal_calendar = 2131558888;
			public const int view_opened_acc = 2131558889;
			public const int view_simpleindicator = 2131558890;
			public const int view_simplelandindicators = 2131558891;
			public const int view_subscribe = 2131558892;
			public const int window_app_version = 2131558893;
			public const int window_change_theme = 2131558894;
			public const int window_may_short = 2131558895;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class Menu
		{
			
			public const int add = 2131689472;
			
			public const int filter = 2131689473;
			
			public const int navigation = 2131689474;
			
			public const int notification = 2131689475;
			
			public const int search = 2131689476;
			
			public const int sort = 2131689477;
			public const int activity_filter = 2131689478;
			public const int home_page = 2131689479;
			public const int icon_search = 2131689480;
			public const int menu_calendar = 2131689481;
			public const int patterns_menu = 2131689482;
			public const int signals_menu = 2131689483;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public class Mipmap
		{
			
			public const int ic_launcher = 2131755008;
			
			public const int ic_launcher_background = 2131755009;
			
			public const int ic_launcher_foreground = 2131755010;
			
			public const int ic_launcher_round = 2131755011;
			public const int AUD = 2131755012;
			public const int BTC = 2131755013;
			public const int CAD = 2131755014;
			public const int CHF = 2131755015;
			public const int CZK = 2131755016;
			public const int DKK = 2131755017;
			public const int ETH = 2131755018;
			public const int EUR = 2131755019;
			public const int GBP = 2131755020;
			public const int HKD = 2131755021;
			public const int HUF = 2131755022;
			public const int INR = 2131755023;
			public const int JPY = 2131755024;
			public const int LTC = 2131755025;
			public const int MXN = 2131755026;
			public const int NOK = 2131755027;
			public const int NZD = 2131755028;
			public const int PLN = 2131755029;
			public const int RUR = 2131755030;
			public const int SEK = 2131755031;
			public const int SGD = 2131755032;
			public const int USD = 2131755033;
			public const int XRP = 2131755034;
			public const int ZAR = 2131755035;
			public const int amphibia = 2131755036;
			public const int ant = 2131755037;
			public const int bird = 2131755038;
			public const int boarder = 2131755039;
			public const int bridarex_aud = 2131755040;
			public const int bridarex_bitcoin = 2131755041;
			public const int bridarex_cad = 2131755042;
			public const int bridarex_chf = 2131755043;
			public const int bridarex_czk = 2131755044;
			public const int bridarex_dkk = 2131755045;
			public const int bridarex_ethereum = 2131755046;
			public const int bridarex_eur = 2131755047;
			public const int bridarex_gbp = 2131755048;
			public const int bridarex_gold = 2131755049;
			public const int bridarex_hkd = 2131755050;
			public const int bridarex_huf = 2131755051;
			public const int bridarex_inr = 2131755052;
			public const int bridarex_jpy = 2131755053;
			public const int bridarex_litecoin = 2131755054;
			public const int bridarex_mxn = 2131755055;
			public const int bridarex_nok = 2131755056;
			public const int bridarex_nzd = 2131755057;
			public const int bridarex_other = 2131755058;
			public const int bridarex_pln = 2131755059;
			public const int bridarex_ripple = 2131755060;
			public const int bridarex_rur = 2131755061;
			public const int bridarex_sek = 2131755062;
			public const int bridarex_sgd = 2131755063;
			public const int bridarex_silver = 2131755064;
			public const int bridarex_usd = 2131755065;
			public const int bridarex_zar = 2131755066;
			public const int bull = 2131755067;
			public const int cat = 2131755068;
			public const int chameleon = 2131755069;
			public const int chicken = 2131755070;
			public const int cow = 2131755071;
			public const int cow2 = 2131755072;
			public const int crocodile = 2131755073;
			public const int dino = 2131755074;
			public const int duck = 2131755075;
			public const int elephant = 2131755076;
			public const int falcon = 2131755077;
			public const int fat = 2131755078;
			public const int fish = 2131755079;
			public const int futures = 2131755080;
			public const int giraffe = 2131755081;
			public const int goat = 2131755082;
			public const int gold = 2131755083;
			public const int goose = 2131755084;
			public const int goose2 = 2131755085;
			public const int gorilla = 2131755086;
			public const int hamster = 2131755087;
			public const int horse = 2131755088;
			public const int ic_launcher_simple = 2131755089;
			public const int image_book_0 = 2131755090;
			public const int image_book_1 = 2131755091;
			public const int image_book_10 = 2131755092;
			public const int image_book_11 = 2131755093;
			public const int image_book_11_1 = 2131755094;
			public const int image_book_12 = 2131755095;
			public const int image_book_12_1 = 2131755096;
			public const int image_book_13 = 2131755097;
			public const int image_book_13_1 = 2131755098;
			public const int image_book_13_2 = 2131755099;
			public const int image_book_14 = 2131755100;
			public const int image_book_15 = 2131755101;
			public const int image_book_16 = 2131755102;
			public const int image_book_1_1 = 2131755103;
			public const int image_book_2 = 2131755104;
			public const int image_book_2_1 = 2131755105;
			public const int image_book_3 = 2131755106;
			public const int image_book_4 = 2131755107;
			public const int image_book_4_1 = 2131755108;
			public const int image_book_5 = 2131755109;
			public const int image_book_5_1 = 2131755110;
			public const int image_book_6 = 2131755111;
			public const int image_book_6_1 = 2131755112;
			public const int image_book_7 = 2131755113;
			public const int image_book_7_1 = 2131755114;
			public const int image_book_8 = 2131755115;
			public const int image_book_8_1 = 2131755116;
			public const int image_book_9 = 2131755117;
			public const int locust = 2131755118;
			public const int owl = 2131755119;
			public const int pig = 2131755120;
			public const int pinguin = 2131755121;
			public const int puppy = 2131755122;
			public const int rhino = 2131755123;
			public const int rhino2 = 2131755124;
			public const int rhino3 = 2131755125;
			public const int rooster = 2131755126;
			public const int rooster2 = 2131755127;
			public const int silver = 2131755128;
			public const int snake = 2131755129;
			public const int spider = 2131755130;
			public const int turtle = 2131755131;
			public const int turtle2 = 2131755132;
			public const int unknown = 2131755133;
			public const int unknown1 = 2131755134;
			public const int unknown2 = 2131755135;
			public const int unknown3 = 2131755136;
			public const int unknown4 = 2131755137;
			public const int unknown5 = 2131755138;
			public const int unknown6 = 2131755139;
			public const int wing = 2131755140;
			public const int worm = 2131755141;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
		}
		
		public class Raw
		{
			
			public const int analytics_filter = 2131886080;
			
			public const int analytics_news = 2131886081;
			
			public const int ayp_youtube_player = 2131886082;
			
			public const int calendar_error = 2131886083;
			
			public const int calendar_filter = 2131886084;
			
			public const int connection_error = 2131886085;
			
			public const int crypto_news = 2131886086;
			
			public const int external_link = 2131886087;
			
			public const int firebase_common_keep = 2131886088;
			
			public const int forex_news = 2131886089;
			
			public const int forum_news = 2131886090;
			
			public const int fun_news = 2131886091;
			
			public const int fx_loader = 2131886092;
			
			public const int fx_logo_launch = 2131886093;
			
			public const int no_notifications = 2131886094;
			
			public const int oops_error = 2131886095;
			
			public const int photo_news = 2131886096;
			
			public const int quotes_error = 2131886097;
			
			public const int recent_news = 2131886098;
			
			public const int technical_error = 2131886099;
			
			public const int theme_selection = 2131886100;
			
			public const int top_news = 2131886101;
			
			public const int tv_news = 2131886102;
			
			public const int welcome_cat = 2131886103;
			public const int analitics_forecasts = 2131886104;
			public const int calendarnointernet = 2131886105;
			public const int conversion = 2131886106;
			public const int empty = 2131886107;
			public const int empty_info = 2131886108;
			public const int empty_news = 2131886109;
			public const int empty_state_analytics = 2131886110;
			public const int error_async = 2131886111;
			public const int error_info = 2131886112;
			public const int fresh_new = 2131886113;
			public const int gateway = 2131886114;
			public const int mob_error = 2131886115;
			public const int never_again = 2131886116;
			public const int new_video = 2131886117;
			public const int news_crypto_err = 2131886118;
			public const int news_entertainment = 2131886119;
			public const int news_forex = 2131886120;
			public const int news_forum = 2131886121;
			public const int news_russia = 2131886122;
			public const int no_connect_to_server = 2131886123;
			public const int noinfo = 2131886124;
			public const int nointernet = 2131886125;
			public const int noresult = 2131886126;
			public const int one_with_all = 2131886127;
			public const int photo_items = 2131886128;
			public const int servers = 2131886129;
			public const int soc_503 = 2131886130;
			public const int technicalworks = 2131886131;
			public const int top_new = 2131886132;
			public const int weather_thunderline = 2131886133;
			public const int wifi = 2131886134;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
		
		public class Plurals
		{
			
			public const int mtrl_badge_content_description = 2131820544;
			
			static Plurals()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals()
			{
			}
		}
	}
}
#pragma warning restore 1591
