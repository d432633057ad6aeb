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
